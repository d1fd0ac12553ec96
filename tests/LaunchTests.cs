/*
 * Opens the launcher in a fresh game folder against a local server and checks launching: the
 * command line the options produce, a single game process across repeated clicks, the error logged
 * when the executable is missing, the borderless timer's lifetime, and the launcher update, which
 * hands over to the updater or logs a failed download.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Crysis_Wars_Launcher;
using Xunit;

namespace Launcher.Tests
{
    public class LaunchTests
    {
        // A game folder with the stand-in game at the config's version
        private static frmMain openInstalled()
        {
            Folders.game();
            Folders.installGame();
            // Equal to the server's 7, so updateRequired is false.
            File.WriteAllText("version.txt", "7");
            return UI.open(Folders.server(7));
        }

        [Fact]
        public void launchStartsGameWithOptionsOnce()
        {
            UI.run(() =>
            {
                frmMain form = openInstalled();
                UI.field<CheckBox>(form, "chk64bit").Checked = false;
                UI.field<CheckBox>(form, "chkdx10").Checked = false;
                UI.click(form, "cmdLaunch");
                Process game = UI.field<Process>(form, "gameProcess");
                try
                {
                    // The cleared 64-bit and DirectX 10 boxes show up as Bin32 and -dx9, and -mod
                    // Falcon comes from that setting's default after Reset.
                    UI.pump(() => UI.processes("Bin32\\Crysis.exe -dx9 -mod Falcon").Count == 1, 10);
                    // A second click while the game runs must keep the same process and start no
                    // other.
                    UI.click(form, "cmdLaunch");
                    Assert.Same(game, UI.field<Process>(form, "gameProcess"));
                    Assert.Single(UI.processes("Crysis.exe -dx9"));
                }
                finally
                {
                    // Runs even when an assertion fails, so no game process outlives the test.
                    game.Kill();
                }
            });
        }

        [Fact]
        public void launchWithoutGameLogsError()
        {
            UI.run(() =>
            {
                frmMain form = openInstalled();
                // Removes the executable that the default 64-bit choice points to.
                Directory.Delete("Bin64", true);
                UI.click(form, "cmdLaunch");

                Assert.StartsWith("Unable to launch game: ", UI.log(form)[UI.log(form).Count - 1]);
                Assert.Null(UI.field<Process>(form, "gameProcess"));
            });
        }

        [Fact]
        public void borderlessTimerRunsWhileGameRuns()
        {
            UI.run(() =>
            {
                frmMain form = openInstalled();
                UI.field<CheckBox>(form, "chkBorderlessWindow").Checked = true;
                UI.click(form, "cmdLaunch");
                Timer timer = UI.field<Timer>(form, "windowFixTimer");
                // Pumps messages for 1.5 seconds so the timer has had time to tick while the game
                // runs.
                DateTime ticked = DateTime.Now.AddSeconds(1.5);
                UI.pump(() => DateTime.Now > ticked);
                Assert.True(timer.Enabled);

                UI.field<Process>(form, "gameProcess").Kill();
                // Once the game process is gone, the timer must switch itself off within 10
                // seconds.
                UI.pump(() => !timer.Enabled, 10);
            });
        }

        // A server that names a newer launcher and holds the updater, and the launcher update where asked; returns its URL
        private static string newerLauncherServer(bool archive)
        {
            // 99.0 is newer than the launcher's own assembly version, which starts the launcher
            // update.
            string server = new Uri(Folders.server(7, "99.0")).LocalPath;
            File.Copy(Path.Combine(UI.TestFolder, "Crysis Wars Launcher Updater.exe"), Path.Combine(server, "Crysis Wars Launcher Updater.exe"));
            if (archive)
            {
                using (ZipArchive zip = ZipFile.Open(Path.Combine(server, "launcher_update.zip"), ZipArchiveMode.Create))
                {
                    zip.CreateEntryFromFile(Path.Combine(UI.TestFolder, "Crysis Wars Launcher.exe"), "Crysis Wars Launcher.exe");
                }
            }
            return new Uri(server).AbsoluteUri + "/";
        }

        [Fact]
        public void newerLauncherStartsUpdaterAndCloses()
        {
            UI.run(() =>
            {
                Folders.game();
                frmMain form = UI.open();
                form.useHttp = true;
                form.baseUrl = newerLauncherServer(true);
                UI.click(form, "cmdUpdateCheck");
                UI.pump(() => form.IsDisposed);

                // The updater must receive this process's id, which is the launcher's, and -http
                // because useHttp was set.
                string updater = "Crysis Wars Launcher Updater.exe " + Process.GetCurrentProcess().Id + " -http";
                UI.pump(() => UI.processes(updater).Count == 1, 10);
                Process.GetProcessById(UI.processes(updater)[0]).Kill();
                // The launcher archive must have been downloaded into the game folder before the
                // launcher closed.
                Assert.True(File.Exists("launcher_update.zip"));
            });
        }

        [Fact]
        public void launcherUpdateDownloadErrorIsLoggedAndLauncherStays()
        {
            UI.run(() =>
            {
                Folders.game();
                // This server has no launcher_update.zip, so the download fails; the last log line
                // must name the file and the window must stay open.
                frmMain form = UI.open(newerLauncherServer(false));
                UI.pump(() => UI.log(form).Last().StartsWith("Error downloading launcher update: "));
                Assert.Contains("launcher_update.zip", UI.log(form).Last());
                Assert.False(form.IsDisposed);
            });
        }
    }
}
