/*
 * Exercises the update, repair and version display of the main window against a local server
 * folder from Folders.server, and checks FileValidator directly. Folders.server takes a version
 * number and returns a URL passed to UI.open. Folders.GameFiles maps relative paths to the bytes
 * expected after an install or repair. Update and repair run in the background, so each test pumps
 * until their completion line is in the log before asserting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Crysis_Wars_Launcher;
using Xunit;

namespace Launcher.Tests
{
    public class UpdateTests
    {
        [Fact]
        public void updateCheckShowsVersionsAndFindsNewVersion()
        {
            UI.run(() =>
            {
                Folders.game();
                // A fresh game folder shows installed version 0 while the server offers 20261213,
                // which is then logged as a new version.
                frmMain form = UI.open(Folders.server(20261213));

                Assert.Equal("0", UI.field<Label>(form, "lblInstalledVersion").Text);
                Assert.Equal("20261213", UI.field<Label>(form, "lblLatestVersion").Text);
                Assert.Contains("New version found: 20261213", UI.log(form));
            });
        }

        [Fact]
        public void installUpdateExtractsArchiveAndRecordsVersion()
        {
            UI.run(() =>
            {
                Folders.game();
                frmMain form = UI.open(Folders.server(7));
                UI.click(form, "cmdUpdate");
                // Files are checked only after the completion line appears.
                UI.pump(() => UI.log(form).Contains("Update complete"));

                foreach (KeyValuePair<string, byte[]> file in Folders.GameFiles)
                {
                    Assert.Equal(file.Value, File.ReadAllBytes(file.Key));
                }
                // The downloaded archive is removed after extraction.
                Assert.False(File.Exists("crysiswars.zip"));
                Assert.Equal("7", UI.field<Label>(form, "lblInstalledVersion").Text);
                Assert.True(form.Controls["cmdLaunch"].Enabled);

                UI.click(form, "cmdUpdate");
                // With version 7 installed and 7 offered, a second update only logs that the
                // version is current.
                Assert.Equal("Currently installed version is up to date", UI.log(form)[UI.log(form).Count - 1]);
            });
        }

        [Fact]
        public void repairDownloadsOnlyInvalidFiles()
        {
            UI.run(() =>
            {
                Folders.game();
                foreach (KeyValuePair<string, byte[]> file in Folders.GameFiles)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(file.Key));
                    File.WriteAllBytes(file.Key, file.Value);
                }
                // One file is changed and one deleted, so exactly two files fail validation and
                // only those two are downloaded, in the order the assertion below expects.
                File.WriteAllText("Game/Levels/Mesh.pak", "changed");
                File.Delete("Mods/Falcon/Falcon.pak");
                frmMain form = UI.open(Folders.server(7));
                UI.click(form, "cmdRepair");
                UI.pump(() => UI.log(form).Contains("Repair complete"));

                List<string> log = UI.log(form);
                Assert.Contains("Validating: Game/Localized/German.lng", log);
                Assert.Contains("Validation complete: 2 files failed validation", log);
                Assert.Equal(new[] { "Downloading file: Game/Levels/Mesh.pak", "Downloading file: Mods/Falcon/Falcon.pak" }, log.FindAll(line => line.StartsWith("Downloading file: ")));
                foreach (KeyValuePair<string, byte[]> file in Folders.GameFiles)
                {
                    Assert.Equal(file.Value, File.ReadAllBytes(file.Key));
                }
                Assert.Equal("7", UI.field<Label>(form, "lblInstalledVersion").Text);
            });
        }

        [Fact]
        public void unreachableConfigLeavesVersionsUnknownAndUpdateLocked()
        {
            UI.run(() =>
            {
                Folders.game();
                // The URL names a temp folder that is never created, so fetching the config fails.
                frmMain form = UI.open(new Uri(Path.Combine(Path.GetTempPath(), "no-update-server")).AbsoluteUri + "/");

                Assert.Contains(UI.log(form), line => line.StartsWith("Error downloading config: "));
                Assert.Equal("Unknown", UI.field<Label>(form, "lblInstalledVersion").Text);
                Assert.Equal("Unknown", UI.field<Label>(form, "lblLatestVersion").Text);
                // With no known versions, Update and Repair both stay disabled.
                Assert.False(form.Controls["cmdUpdate"].Enabled);
                Assert.False(form.Controls["cmdRepair"].Enabled);
            });
        }

        [Fact]
        public void tooSmallArchiveFailsUpdate()
        {
            UI.run(() =>
            {
                Folders.game();
                string url = Folders.server(7);
                // Overwriting the archive with 9 bytes of text makes it too small; the installed
                // version stays 0 and Update stays enabled for another try.
                File.WriteAllText(Path.Combine(new Uri(url).LocalPath, "crysiswars.zip"), "Not found");
                frmMain form = UI.open(url);
                UI.click(form, "cmdUpdate");
                UI.pump(() => UI.log(form).Contains("Update failed"));

                Assert.Contains("Error: crysiswars.zip is too small", UI.log(form));
                Assert.Equal("0", UI.field<Label>(form, "lblInstalledVersion").Text);
                Assert.True(form.Controls["cmdUpdate"].Enabled);
            });
        }

        [Fact]
        public void fileOfRightSizeAndWrongMd5IsInvalid()
        {
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, Folders.bytes(100, 1));

            // Both validators are given the right size of 100, so only the MD5 decides: the hash
            // of the same generated bytes passes, while bytes built with a different second
            // argument give a hash that fails.
            Assert.True(new FileValidator(path, 100, Folders.md5(Folders.bytes(100, 1))).isValid());
            Assert.False(new FileValidator(path, 100, Folders.md5(Folders.bytes(100, 2))).isValid());
        }
    }
}
