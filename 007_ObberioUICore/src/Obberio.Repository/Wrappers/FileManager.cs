/*
 * Reads and writes whole files, for paths the caller builds under BasePath, the user's personal
 * folder.
 */
using System;
using System.IO;

namespace Obberio.Repository.Wrappers
{
    public class FileManager : IFileManager
    {
        public string BasePath => Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        public void SaveBytes(string fullPath, byte[] bytes)
        {
            // Missing folders on the path are created first, so a new subfolder does not make the
            // write fail.
            Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
            File.WriteAllBytes(fullPath, bytes);
        }

        /// <summary>
        /// Gives null, rather than throwing, when the file is missing.
        /// </summary>
        public byte[] LoadBytes(string fullPath) => File.Exists(fullPath) ? File.ReadAllBytes(fullPath) : null;

        public bool Exists(string fullPath) => File.Exists(fullPath);
    }
}
