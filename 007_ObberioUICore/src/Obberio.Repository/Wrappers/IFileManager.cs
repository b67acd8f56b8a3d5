namespace Obberio.Repository.Wrappers
{
    /// <summary>
    /// Files under the app's own folder (BasePath).
    /// </summary>
    public interface IFileManager
    {
        string BasePath { get; }

        void SaveBytes(string fullPath, byte[] bytes);

        /// <summary>
        /// Null when there is no such file.
        /// </summary>
        byte[] LoadBytes(string fullPath);

        bool Exists(string fullPath);
    }
}
