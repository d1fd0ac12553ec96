/*
 * Drives the main launcher window to check how it picks its language on first start, how a
 * language change relabels open windows and copies game language files, how settings persist
 * across starts, and how it falls back when settings or a language are unusable. Each window test
 * runs its body inside UI.run, prepares a folder with Folders.game and opens frmMain with UI.open.
 * Controls are read by name from Controls, or through UI.field for members the window holds. The
 * settings tests share one settings store through UI.settings and reload it so a new window reads
 * what was stored.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Crysis_Wars_Launcher;
using Xunit;

namespace Launcher.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void firstStartTakesSystemLanguageLogsVersionAndChecksForUpdates()
        {
            UI.run(() =>
            {
                Folders.game();
                // The culture is set before UI.open so the window sees a German system culture on
                // this first start; set afterward, the German expectations below would not hold.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                frmMain form = UI.open();

                // The combo index is compared with the Language enum value, so the combo items
                // must stay in the same order as the enum.
                Assert.Equal((int)Language.German, UI.field<ComboBox>(form, "languageSelectBox").SelectedIndex);
                Assert.Equal("Reparatur", form.Controls["cmdRepair"].Text);
                // Log entry 0 is the version line and entry 1 the update-check message, already in
                // German; StartsWith leaves room for text after the version.
                Assert.StartsWith("Crysis Wars Launcher v1.0.0.0", UI.log(form)[0]);
                Assert.Equal("Suche nach Updates...", UI.log(form)[1]);
            });
        }

        [Fact]
        public void languagePickRelabelsWindowsAndCopiesCompleteGameLanguage()
        {
            UI.run(() =>
            {
                Folders.game();
                Directory.CreateDirectory("Game/Localized");
                // German gets its .lng and both paks, but Spanish lacks Spanish1.pak, so only
                // German is a complete set. Each file's content is its own name, so reading
                // Default.lng shows which file was copied over it.
                foreach (string file in new[] { "German.lng", "German.pak", "German1.pak", "Spanish.lng", "Spanish.pak" })
                {
                    File.WriteAllText("Game/Localized/" + file, file);
                }
                frmMain form = UI.open();
                // The server window is opened first so the test can check that a language pick
                // also relabels a second window that is already open.
                UI.click(form, "cmdServerFiles");
                // Single throws unless exactly one frmServer is open.
                frmServer serverForm = Application.OpenForms.OfType<frmServer>().Single();
                ComboBox languages = UI.field<ComboBox>(form, "languageSelectBox");

                languages.SelectedIndex = (int)Language.German;
                Assert.Equal("Reparatur", form.Controls["cmdRepair"].Text);
                Assert.Equal("Herunterladen", serverForm.Controls["cmdServerFiles"].Text);
                // Default.lng holding the text German.lng proves German.lng was copied over it.
                Assert.Equal("German.lng", File.ReadAllText("Game/Localized/Default.lng"));

                // Spanish1.pak is missing
                languages.SelectedIndex = (int)Language.Spanish;
                Assert.Equal("Reparar", form.Controls["cmdRepair"].Text);
                // The labels switch to Spanish, but Default.lng still holds German.lng, so the
                // incomplete Spanish set was not copied.
                Assert.Equal("German.lng", File.ReadAllText("Game/Localized/Default.lng"));
            });
        }

        [Fact]
        public void settingsAreSavedOnExitAndRestoredAtNextStart()
        {
            UI.run(() =>
            {
                Folders.game();
                frmMain form = UI.open();
                UI.field<CheckBox>(form, "chk64bit").Checked = false;
                UI.field<CheckBox>(form, "chkdx10").Checked = false;
                UI.field<CheckBox>(form, "chkFalcon").Checked = false;
                UI.field<CheckBox>(form, "chkBorderlessWindow").Checked = true;
                UI.field<ComboBox>(form, "languageSelectBox").SelectedIndex = (int)Language.Italian;
                // Settings are expected to be saved on exit; the disposed check confirms the
                // window really closed.
                UI.click(form, "cmdExit");
                Assert.True(form.IsDisposed);

                // Reload drops the values in memory, so the second window can only see the saved
                // values, not the ones the first window set.
                UI.settings.Reload();
                form = UI.open();
                Assert.False(UI.field<CheckBox>(form, "chk64bit").Checked);
                Assert.False(UI.field<CheckBox>(form, "chkdx10").Checked);
                Assert.False(UI.field<CheckBox>(form, "chkFalcon").Checked);
                Assert.True(UI.field<CheckBox>(form, "chkBorderlessWindow").Checked);
                Assert.Equal((int)Language.Italian, UI.field<ComboBox>(form, "languageSelectBox").SelectedIndex);
            });
        }

        [Fact]
        public void unreadableSettingsAreLoggedAndStartGoesOn()
        {
            UI.run(() =>
            {
                Folders.game();
                // the settings file is the one that saving a changed setting writes
                UI.settings["language"] = 0;
                UI.settings.Save();
                // Of all user.config files under local application data, the one with the newest
                // write time is taken as the file that Save just wrote.
                string file = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", SearchOption.AllDirectories)
                    .OrderBy(File.GetLastWriteTimeUtc).Last();
                string saved = File.ReadAllText(file);
                // Text that is not valid XML leaves the stored settings unreadable.
                File.WriteAllText(file, "garbage<<");
                try
                {
                    UI.settings.Reload();
                    frmMain form = UI.open();

                    // The read failure is logged ahead of the version line, and the labels fall
                    // back to English.
                    Assert.Equal("Failed to read launcher settings", UI.log(form)[0]);
                    Assert.StartsWith("Crysis Wars Launcher v", UI.log(form)[1]);
                    Assert.Equal("Repair", form.Controls["cmdRepair"].Text);
                    Assert.Equal("Unknown", UI.field<Label>(form, "lblLatestVersion").Text);
                }
                finally
                {
                    // Restoring and reloading in finally means later tests, which use the same
                    // settings file, start from readable settings even if an assertion failed.
                    File.WriteAllText(file, saved);
                    UI.settings.Reload();
                }
            });
        }

        [Fact]
        public void messagesFallBackToFirstLanguageForNegativeLanguage()
        {
            // The out-of-range language -1 still yields the English text.
            Assert.Equal("Unknown", new Messages((Language)(-1)).Get(Crysis_Wars_Launcher.Message.Unknown));
        }
    }
}
