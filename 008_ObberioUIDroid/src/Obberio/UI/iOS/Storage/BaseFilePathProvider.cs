using System;
using Obberio.UI.Storage;

namespace Obberio.UI.iOS.Storage
{
    /// <summary>
    /// Base file provider
    /// </summary>
    public class BaseFilePathProvider : IBaseFilePathProvider
    {
        /// <summary>
        /// Gets the configured base file path
        /// </summary>
        /// <returns>Base file path</returns>
        public string Get()
        {
            // Resolves to the platform's documents folder for the current user, without adding any
            // subfolder.
            return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        }
    }
}
