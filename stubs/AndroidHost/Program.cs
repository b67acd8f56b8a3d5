// Stand-in for the Android device the app runs on: launches the app as the launcher does (its
// MainLauncher activity) and is the display, as text. Commands, one a line on standard input:
//   tap <text>  type <field> <text>  pick <field> <item>  back  show  push <json>  contact <first> [<last>] <number>  photo <file>  quit
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using AndroidStandIn;

namespace AndroidHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            MainThread.Attach();
            // The device keeps the app's data between runs, as a phone does.
            AndroidDevice.DataDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "AndroidStandIn", "data");
            // The app's personal folder (its files, such as the chat store) is in the device's data folder, as on a phone.
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", Directory.CreateDirectory(AndroidDevice.DataDirectory).FullName);
            var lines = new BlockingCollection<string>();
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                    lines.Add(line);
                lines.CompleteAdding();
            }) { IsBackground = true }.Start();

            var screen = new Screen(Console.Out);
            Run(() => AndroidDevice.Launch(Assembly.Load("Obberio.UI.Droid")));
            screen.Print();

            while (AndroidDevice.TopActivity != null)
            {
                string command;
                while (!lines.TryTake(out command, 0))
                {
                    if (lines.IsCompleted)
                        return 0;
                    Run(() => MainThread.RunOne(TimeSpan.FromMilliseconds(50)));
                    screen.PrintIfChanged();
                }
                if (command.Trim() == "quit")
                    break;
                Run(() => screen.Execute(command));
                screen.Print();
            }
            return 0;
        }

        /// <summary>Runs the step, then the main thread's work until it settles (at most 2 s: a timer that repeats sooner never
        /// lets it settle, and a phone takes the next touch all the same); a crash is printed, not fatal here.</summary>
        static void Run(Action step)
        {
            try
            {
                step();
                var settling = Stopwatch.StartNew();
                while (settling.Elapsed < TimeSpan.FromSeconds(2) && MainThread.RunOne(TimeSpan.FromMilliseconds(300))) { }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("FATAL EXCEPTION: " + e);
                Console.WriteLine($"FATAL EXCEPTION: {e.GetBaseException().GetType().Name}: {e.GetBaseException().Message}");
            }
        }
    }
}
