using System;
using System.IO;
using System.Reflection;
using AndroidStandIn;
using Xunit;

namespace Obberio.UI.Droid.Tests
{
    /// <summary>
    /// The app launched once on the stand-in device, as the launcher starts it. The device, Forms and the
    /// container are process-wide, so the tests that use them run one at a time in this collection.
    /// </summary>
    public sealed class AppOnDevice : IDisposable
    {
        public AppOnDevice()
        {
            MainThread.Attach();
            // A freshly installed app: its own empty data folder.
            AndroidDevice.DataDirectory = Path.Combine(Path.GetTempPath(), "obberio-droid-tests-" + Guid.NewGuid().ToString("N"));
            AndroidDevice.Launch(Assembly.Load("Obberio.UI.Droid"));
            Settle();
        }

        public void Dispose()
        {
            AndroidDevice.TopActivity?.Finish();
            Directory.Delete(AndroidDevice.DataDirectory, true);
        }

        /// <summary>Makes the calling test thread the main thread and runs the queued work until it settles.</summary>
        public static void Settle()
        {
            MainThread.Attach();
            MainThread.RunUntilIdle(TimeSpan.FromMilliseconds(200));
            Display.Refresh();
        }

        public static void RunUntil(Func<bool> condition)
        {
            MainThread.Attach();
            Assert.True(MainThread.RunUntil(condition, TimeSpan.FromSeconds(10)), "timed out");
        }
    }

    [CollectionDefinition(Name)]
    public sealed class DeviceCollection : ICollectionFixture<AppOnDevice>
    {
        public const string Name = "device";
    }
}
