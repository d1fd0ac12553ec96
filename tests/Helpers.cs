using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Crysis_Wars_Launcher;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Launcher.Tests
{
    static class UI
    {
        public static readonly string TestFolder = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Queue of test bodies; the thread started in the static constructor takes them one at a
        /// time.
        /// </summary>
        private static readonly BlockingCollection<Action> tests = new BlockingCollection<Action>();

        // One thread with the Windows Forms synchronization context, as the launcher's UI thread, runs the tests
        static UI()
        {
            Thread thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // Blocks until a test is queued and never ends, so this thread serves the whole
                // run.
                foreach (Action test in tests.GetConsumingEnumerable())
                {
                    test();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void run(Action test)
        {
            Exception failure = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                tests.Add(() =>
                {
                    // Invariant culture fixes number formatting, and Reset returns the shared
                    // settings to their defaults, so no test sees another test's choices.
                    Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                    settings.Reset();
                    try
                    {
                        test();
                    }
                    catch (Exception e)
                    {
                        failure = e;
                    }
                    // Disposes every form left open, copying the list first because disposing
                    // removes forms from Application.OpenForms.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        form.Dispose();
                    }
                    done.Set();
                });
                // The calling thread waits here; a failure is rethrown wrapped, keeping the
                // original exception and its stack as the inner one.
                done.Wait();
            }
            if (failure != null)
            {
                throw new Exception(failure.Message, failure);
            }
        }

        // The launcher's saved settings
        public static ApplicationSettingsBase settings
        {
            get
            {
                // Settings is internal to the launcher assembly, so it is reached by name through
                // reflection.
                Type type = typeof(frmMain).Assembly.GetType("Crysis_Wars_Launcher.Properties.Settings");
                return (ApplicationSettingsBase)type.GetProperty("Default").GetValue(null);
            }
        }

        // Handles the window's messages until the condition holds
        public static void pump(Func<bool> until, int seconds = 30)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out");
                // DoEvents lets queued window messages and posted callbacks, such as download
                // completions, run on this thread; the assertion fails the test once the time
                // limit passes.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T field<T>(object owner, string name)
        {
            // A misspelt name makes GetField return null, so the call throws instead of returning
            // a default.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Finds only buttons placed directly on the form, by control name.
        /// </summary>
        public static void click(Form form, string button)
        {
            ((Button)form.Controls[button]).PerformClick();
        }

        public static List<string> log(frmMain form)
        {
            return field<ListBox>(form, "lstLog").Items.Cast<object>().Select(item => item.ToString()).ToList();
        }

        // Opens the main window as Program.Main does; with a base URL the update check runs again against it
        public static frmMain open(string baseUrl = null)
        {
            frmMain form = new frmMain();
            form.Show();
            if (baseUrl != null)
            {
                // Set before the click, so the update check it starts uses this server.
                form.baseUrl = baseUrl;
                click(form, "cmdUpdateCheck");
            }
            return form;
        }

        // Closes each message box as it opens, while the window is open, and keeps its text
        public static List<string> dismissMessageBoxes(Form window)
        {
            List<string> texts = new List<string>();
            // A Forms timer ticks on this UI thread, where it can close boxes that a modal call is
            // waiting on.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                // Message boxes are found by the type name of the form that shows them, and their
                // text is read from its private msgbox_text field.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add(field<string>(box, "msgbox_text"));
                    box.Close();
                }
            };
            timer.Start();
            window.Disposed += (sender, e) => timer.Dispose();
            return texts;
        }

        // The ids of the running processes whose command line holds the text
        public static List<int> processes(string commandLine)
        {
            List<int> found = new List<int>();
            // Reads the Linux process table: each numeric folder is a process id, and its cmdline
            // file holds the arguments separated by NUL bytes, turned into spaces here.
            foreach (string folder in Directory.GetDirectories("/proc"))
            {
                int id;
                try
                {
                    if (int.TryParse(Path.GetFileName(folder), out id) && File.ReadAllText(folder + "/cmdline").Replace('\0', ' ').Contains(commandLine))
                    {
                        found.Add(id);
                    }
                }
                catch (IOException)
                {
                    // the process has exited
                }
            }
            return found;
        }
    }

    static class Folders
    {
        // A new empty folder that becomes the working folder, the game folder
        public static string game()
        {
            string folder = Path.Combine(Path.GetTempPath(), "launcher-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Moving the working folder here makes the launcher's relative paths, such as
            // version.txt and downloaded game files, land in this folder.
            Environment.CurrentDirectory = folder;
            return folder;
        }

        /// <summary>
        /// Three files in nested folders, 2048, 100 and 300 bytes, enough to keep the archive above
        /// the launcher's 1024-byte floor.
        /// </summary>
        public static readonly Dictionary<string, byte[]> GameFiles = new Dictionary<string, byte[]>
        {
            { "Game/Levels/Mesh.pak", bytes(2048, 1) },
            { "Game/Localized/German.lng", bytes(100, 2) },
            { "Mods/Falcon/Falcon.pak", bytes(300, 3) },
        };

        public static byte[] bytes(int count, int seed)
        {
            byte[] data = new byte[count];
            new Random(seed).NextBytes(data);
            return data;
        }

        public static string md5(byte[] data)
        {
            // Uppercase hex without dashes, which FileValidator compares ignoring case.
            return BitConverter.ToString(MD5.Create().ComputeHash(data)).Replace("-", "");
        }

        // Lays out an update server in a new folder: each game file, the config and the update archive; returns its file:// URL
        public static string server(long version, string launcher = "1.0.0.0")
        {
            string folder = Path.Combine(Path.GetTempPath(), "launcher-server-" + Guid.NewGuid().ToString("N"));
            List<string> config = new List<string> { "version=" + version, "launcher=" + launcher };
            using (ZipArchive archive = ZipFile.Open(Path.Combine(Directory.CreateDirectory(folder).FullName, "crysiswars.zip"), ZipArchiveMode.Create))
            {
                foreach (KeyValuePair<string, byte[]> file in GameFiles)
                {
                    string path = Path.Combine(folder, file.Key);
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    File.WriteAllBytes(path, file.Value);
                    archive.CreateEntryFromFile(path, file.Key);
                    // One path|size|md5 line per file, the format the launcher's config parser
                    // splits.
                    config.Add("file=" + file.Key + "|" + file.Value.Length + "|" + md5(file.Value));
                }
            }
            File.WriteAllLines(Path.Combine(folder, "validation.cfg"), config);
            // The trailing slash is needed because the launcher appends file names straight onto
            // this URL.
            return new Uri(folder).AbsoluteUri + "/";
        }

        // The stand-in game as the 64- and 32-bit game executables
        public static void installGame()
        {
            foreach (string bits in new[] { "Bin64", "Bin32" })
            {
                Directory.CreateDirectory(bits);
                // Copies into Bin64 and Bin32 under the working folder, so game() must run first.
                File.Copy(Path.Combine(UI.TestFolder, "Crysis.exe"), Path.Combine(bits, "Crysis.exe"));
            }
        }
    }
}
