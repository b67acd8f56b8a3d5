/*
 * Declares one parameterless Get that returns a base file path as a string.
 */
using JetBrains.Annotations;

namespace Obberio.UI.Storage;

public interface IBaseFilePathProvider
{
    string Get();
}
