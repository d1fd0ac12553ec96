/*
 * Checks the server-files window: downloading and extracting the server archive, launching and
 * deleting the extracted server, and refusing an archive that is too small. openServerFiles builds
 * a fresh temp folder, lets the test write cwserver.zip into it, and points the main window's
 * baseUrl there before opening the server window. Message boxes are captured into a list, so each
 * test waits with UI.pump until the expected count has arrived.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Crysis_Wars_Launcher;
using Xunit;

namespace Launcher.Tests
{
    public class ServerFilesTests
    {
        // The launcher runs from its own folder, where the server window extracts its archive
        private static frmServer openServerFiles(Action<string> layOut)
        {
            // Relative paths such as cwserver.zip and Server resolve against this folder, so it
            // must be set before anything is downloaded.
            Environment.CurrentDirectory = Application.StartupPath;
            // A GUID-named folder keeps each test's archive apart from every other test.
            string server = Path.Combine(Path.GetTempPath(), "launcher-server-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(server);
            layOut(Path.Combine(server, "cwserver.zip"));
            frmMain form = UI.open();
            // The folder becomes a file URI with a trailing slash, so cwserver.zip resolves inside
            // it; it is set after the form opens and before the server window is requested.
            form.baseUrl = new Uri(server).AbsoluteUri + "/";
            UI.click(form, "cmdServerFiles");
            return Application.OpenForms.OfType<frmServer>().Single();
        }

        [Fact]
        public void serverFilesAreDownloadedStartedAndDeleted()
        {
            UI.run(() =>
            {
                frmServer window = openServerFiles(archive =>
                {
                    using (ZipArchive zip = ZipFile.Open(archive, ZipArchiveMode.Create))
                    {
                        // The single entry is a copy of the test Crysis.exe under the server
                        // manager's name, so launching it starts a real process.
                        zip.CreateEntryFromFile(Path.Combine(UI.TestFolder, "Crysis.exe"), "Server/Crysis Wars Server Manager.exe");
                    }
                });
                List<string> messages = UI.dismissMessageBoxes(window);
                UI.click(window, "cmdServerFiles");
                UI.pump(() => messages.Count == 1);
                Assert.Equal("Server files downloaded successfully!", messages[0]);
                Assert.False(File.Exists("cwserver.zip"));

                UI.click(window, "cmdLaunchServer");
                // Waits until exactly one process from that path is running, then kills it so it
                // doesn't outlive the test.
                UI.pump(() => UI.processes("Server/Crysis Wars Server Manager.exe").Count == 1, 10);
                Process.GetProcessById(UI.processes("Server/Crysis Wars Server Manager.exe")[0]).Kill();

                UI.click(window, "cmdDelete");
                Assert.False(Directory.Exists("Server"));
                UI.click(window, "cmdLaunchServer");
                UI.pump(() => messages.Count == 2);
                Assert.Equal("Download the server files first!", messages[1]);
            });
        }

        [Fact]
        public void tooSmallServerArchiveIsRefused()
        {
            UI.run(() =>
            {
                // "Not found" is 9 characters, giving a 9-byte archive; the window refuses it and
                // reports that size.
                frmServer window = openServerFiles(archive => File.WriteAllText(archive, "Not found"));
                List<string> messages = UI.dismissMessageBoxes(window);
                UI.click(window, "cmdServerFiles");
                UI.pump(() => messages.Count == 1);

                Assert.Equal("Error downloading server files: File size is 9 Bytes", messages[0]);
                Assert.False(Directory.Exists("Server"));
            });
        }
    }
}
