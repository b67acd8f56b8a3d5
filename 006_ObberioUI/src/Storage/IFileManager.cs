/*
 * File storage contract exposing base, database and cache paths; bytes travel as
 * ReadOnlyMemory<byte> in both directions, saving and loading each come in sync and async forms,
 * and path arguments carry JetBrains PathReference annotations for IDE checks.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using JetBrains.Annotations;

namespace Obberio.UI.Storage;

public interface IFileManager
{
    string BasePath { get; }
    string DatabasePath { get; }
    string CachePath { get; }
    void CreateFolderIfNotExists([PathReference] string folder);
    void SaveBytes([PathReference] string fullPath, ReadOnlyMemory<byte> bytes);
    Task SaveBytesAsync([PathReference] string fullPath, ReadOnlyMemory<byte> bytes);
    ReadOnlyMemory<byte> LoadBytes([PathReference] string fullPath);
    Task<ReadOnlyMemory<byte>> LoadBytesAsync([PathReference] string fullPath);
    bool Exists([PathReference] string fullPath);
    /// <summary>
    /// Returns a nullable DateTime, so callers must handle a null modified time.
    /// </summary>
    DateTime? Modified([PathReference] string fullPath);
    void Delete([PathReference] string fullPath);
    void DeleteFolder([PathReference] string fullPath);
    /// <summary>
    /// Returns the names of cached files as a List&lt;string&gt;, unlike the single-path members
    /// above.
    /// </summary>
    List<string> CacheFileNames();
}
