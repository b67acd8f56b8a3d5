using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace Obberio.Tests
{
    /// <summary>
    /// Points the app-data folder of this test assembly at a new temporary folder before any test runs,
    /// so that the settings and cache a test run stores start empty, as on a fresh install.
    /// </summary>
    internal static class AppDataIsolation
    {
        [ModuleInitializer]
        internal static void Isolate()
        {
            var folder = Path.Combine(Path.GetTempPath(), "obberio-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
        }
    }
}
