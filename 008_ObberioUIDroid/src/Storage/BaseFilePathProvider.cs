/*
 * Returns the app's personal folder, which on Android is its private files directory, as the base
 * path for stored files.
 */
using System;
using Obberio.UI.Storage;

namespace Obberio.UI.Droid.Storage
{
    public class BaseFilePathProvider : IBaseFilePathProvider
    {
        public string Get()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }
    }
}
