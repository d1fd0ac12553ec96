/*
 * Main launcher window. On load it restores saved checkbox and language choices, picks the update
 * server from command-line switches, and builds a ValidationConfig whose timestamps fill the
 * installed and latest labels. Install Update and Repair lock the controls and hand the work to
 * config. Repair first runs a BackgroundWorker that collects invalid files, then passes that list
 * to config.repairAll; updateComplete and repairComplete reset progress, refresh labels, reapply
 * the game language and unlock. Launch starts the game with flags from the checkboxes, and a timer
 * can restyle its window until it exits. updateLauncher fetches an updater and an archive, starts
 * the updater with this process id and closes; settings are saved on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Windows.Forms;

namespace Crysis_Wars_Launcher
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Null until a ValidationConfig constructor succeeds in updateCheck. Most handlers test it
        /// to decide whether update, repair and launch are possible.
        /// </summary>
        private ValidationConfig config;
        /// <summary>
        /// Built once in frmMain_Load from protocol plus host. It goes to ValidationConfig and
        /// prefixes both launcher-update downloads.
        /// </summary>
        public String baseUrl;
        /// <summary>
        /// Set by the -local and -http switches and forwarded to the updater process as the same
        /// switches.
        /// </summary>
        public bool useLocal = false;
        public bool useHttp = false;
        public String cdnUrl = "";
        /// <summary>
        /// Cleared by the -http switch.
        /// </summary>
        public bool enableCDN = true;
        private Version version;
        /// <summary>
        /// Written on the worker thread in fileCheckWorker_DoWork and read on the UI thread in
        /// RunWorkerCompleted, which only runs after DoWork has returned.
        /// </summary>
        private List<FileValidator> filesToRepair;
        /// <summary>
        /// At most one server-files window; a new one is made only when this is null or disposed.
        /// </summary>
        private frmServer serverForm;
        /// <summary>
        /// -1 means no language chosen yet. Otherwise it is both a languageSelectBox index and a
        /// Language value (the code casts freely between them), so the combo item order must match
        /// the enum values.
        /// </summary>
        private int langId = -1;
        /// <summary>
        /// Starts as English so messages logged before a language is selected still resolve;
        /// replaced on every language change.
        /// </summary>
        public Messages msg = new Messages(Language.English);
        /// <summary>
        /// The last game started, used to refuse a second launch and polled by windowFixTimer.
        /// </summary>
        private Process gameProcess = null;

        public frmMain()
        {
            // Applies process-wide to later WebClient connections, so it must be set before any
            // download.
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Runs first so langId holds the stored language before the check below. The 64-bit
            // box restored here is overridden on a 32-bit OS.
            loadSettings();
                

            if (!Environment.Is64BitOperatingSystem)
            {
                chk64bit.Enabled = false;
                chk64bit.Checked = false;
            }

            // Still -1 when settings gave no language or failed to read; the UI culture then
            // decides.
            if (langId == -1)
            {
                SetDefaultLanguage();
            }
            else
            {
                // Assigning SelectedIndex raises SelectedIndexChanged, which builds msg and
                // relabels the controls.
                languageSelectBox.SelectedIndex = langId;
            }

            version = typeof(frmMain).Assembly.GetName().Version;

            Log("Crysis Wars Launcher v" + version);

            
            // args[0] is the program path, so the loop also tests it; matching ignores case.
            // -local swaps only the host and -http swaps only the protocol, so passing both gives
            // the development host over plain http.
            String[] args = Environment.GetCommandLineArgs();
            String proto = "https://";
            String url = "update.gameportal.example/";
            if (args.Length > 1)
            {
                foreach (String arg in args)
                {
                    if (arg.ToLower() == "-local")
                    {
                        //Used for testing
                        url = "dev.gameportal.example/updates/";
                        useLocal = true;
                    }
                    else if (arg.ToLower() == "-http")
                    {
                        //Used for testing and old computers
                        proto = "http://";
                        enableCDN = false;
                        useHttp = true;
                    }
                }
            }
            baseUrl = proto + url;

            // unlockControls afterwards enables buttons according to whether config was built.
            lockControls();
            updateCheck();
            unlockControls();
        }

        private void SetDefaultLanguage()
        {
            // Only the two-letter ISO code is compared, so for example de-AT and de-CH both give
            // "de" and German. Any unlisted culture keeps English.
            Language def = Language.English;
            // fallback to english
            if (CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "es")
            {
                def = Language.Spanish;
            }
			else if (CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "ru")
            {
                def = Language.Russian;
            }
            else if (CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "de")
            {
                def = Language.German;
            }
            else if (CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "pl")
            {
                def = Language.Polish;
            }
            else if (CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "cs")
            {
                def = Language.Czech;
            }
            else if (CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "fr")
            {
                def = Language.French;
            }
            else if (CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "hu")
            {
                def = Language.Hungarian;
            }
            else if (CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "it")
            {
                def = Language.Italian;
            }
            // Stored so saveSettings persists it. The SelectedIndex assignment fires the change
            // handler as well.
            langId = (int)def;
            languageSelectBox.SelectedIndex = langId;
        }

        private void loadSettings()
        {
            // The first failing read skips the remaining ones: fields already set keep the stored
            // values, the rest keep the designer defaults.
            try
            {
                chk64bit.Checked = Properties.Settings.Default.use64bit;
                chkdx10.Checked = Properties.Settings.Default.usedx10;
                chkFalcon.Checked = Properties.Settings.Default.useFalcon;
                chkBorderlessWindow.Checked = Properties.Settings.Default.useBorderlessWindow;
                langId = Properties.Settings.Default.language;
            }
            catch (Exception)
            {
                Log(msg.Get(Message.FailedToReadSettings));
            }
        }

        private void saveSettings()
        {
            Properties.Settings.Default.use64bit = chk64bit.Checked;
            Properties.Settings.Default.usedx10 = chkdx10.Checked;
            Properties.Settings.Default.useFalcon = chkFalcon.Checked;
            Properties.Settings.Default.useBorderlessWindow = chkBorderlessWindow.Checked;
            Properties.Settings.Default.language = langId;
            // Called only from FormClosed, so changes are persisted only when the window closes.
            Properties.Settings.Default.Save();
        }
        
        private void updateCheck()
        {
            Log(msg.Get(Message.UpdateCheckStart));
            try
            {
                // If the constructor throws, config keeps its previous value (null on the first
                // run), so labels and buttons reflect the last successful check.
                config = new ValidationConfig(baseUrl, this);
                Log(msg.Get(Message.UpdateCheckComplete));
            }
            catch (Exception err)
            {
                Log("Error: " + err.Message);
            }
            updateVersionLabels();
        }

        private void updateVersionLabels()
        {
            // The label text matters beyond display: unlockControls and cmdUpdate_Click compare it
            // with Unknown, with "0" and with each other.
            if(config == null)
            {
                lblInstalledVersion.Text = msg.Get(Message.Unknown);
                lblLatestVersion.Text = msg.Get(Message.Unknown);
            }
            else
            {
                lblInstalledVersion.Text = config.getCurrentTimestamp().ToString();
                lblLatestVersion.Text = config.getNewTimestamp().ToString();
            }
        }

        /**
         * Launches the game
         */
        private void cmdLaunch_Click(object sender, EventArgs e)
        {
            // One game at a time: clicking while the previous process still runs does nothing.
            if (gameProcess != null && !gameProcess.HasExited)
            {
                return;
            }

            gameProcess = new Process();
            string args = "";
            // Relative paths, resolved against the current working directory.
            if (chk64bit.Checked)
            {
                gameProcess.StartInfo.FileName = @"Bin64\Crysis.exe";
            }
            else
            {
                gameProcess.StartInfo.FileName = @"Bin32\Crysis.exe";
            }

            // Flags are appended with trailing spaces and then trimmed. With DX10 unchecked and
            // the mod box checked, args becomes "-dx9 -mod Falcon"; with DX10 checked and the mod
            // box unchecked, it stays empty.
            if (!chkdx10.Checked)
            {
                args += "-dx9 ";
            }
            if (chkFalcon.Checked)
            {
                args += "-mod Falcon ";
            }
            args = args.Trim();
            gameProcess.StartInfo.Arguments = args;

            gameProcess.StartInfo.UseShellExecute = true;

            try
            {
                // On failure gameProcess returns to null, so the next click tries again.
                gameProcess.Start();
            }
            catch (Exception err)
            {
                gameProcess = null;
                Log(msg.Get(Message.UnableToLaunchGameError)+ err.Message);
                return;
            }

            // The timer is started only after a successful Start and stops itself once the game
            // exits.
            if (chkBorderlessWindow.Checked)
            {
                windowFixTimer.Enabled = true;
                windowFixTimer.Start();
            }
        }

        private void lockControls()
        {
            // Only the buttons that start network or file work, plus the language box, are
            // disabled. Exit, Server Files and the checkboxes stay usable.
            languageSelectBox.Enabled = false;
            cmdUpdateCheck.Enabled = false;
            cmdUpdate.Enabled = false;
            cmdRepair.Enabled = false;
            cmdLaunch.Enabled = false;
        }

        private void unlockControls()
        {
            languageSelectBox.Enabled = true;
            cmdUpdateCheck.Enabled = true;
            // Update and Repair need config. Launch also needs a known, nonzero installed
            // timestamp: if the label reads "0", Launch stays disabled.
            if (config != null)
            {
                cmdRepair.Enabled = true;
                cmdUpdate.Enabled = true;
                if (lblInstalledVersion.Text != msg.Get(Message.Unknown) && lblInstalledVersion.Text != "0")
                {
                    cmdLaunch.Enabled = true;
                }
            }
        }

        private void cmdUpdateCheck_Click(object sender, EventArgs e)
        {
            lockControls();
            updateCheck();
            unlockControls();
            // Checked after unlockControls, so the logged version comes from the label just
            // refreshed by updateCheck.
            if (config != null && config.updateRequired())
            {
                Log(msg.Get(Message.NewUpdateFound) + lblLatestVersion.Text);
            }
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdUpdate_Click(object sender, EventArgs e)
        {
            // Branch order: no config gives an error; equal, known labels mean nothing to do; an
            // installed timestamp of 0 with Support/CrysisNotices.rtf present runs a repair
            // instead; otherwise updateAll runs, with controls staying locked until
            // updateComplete.
            if(config == null)
            {
                Log(msg.Get(Message.ConfigNotFoundError_InstallUpdate));
            }
            else if(lblInstalledVersion.Text == lblLatestVersion.Text && lblInstalledVersion.Text != msg.Get(Message.Unknown))
            {
                Log(msg.Get(Message.NoPatchNeeded));
            }
            else if(config.getCurrentTimestamp() == 0 && File.Exists("Support" + Path.DirectorySeparatorChar + "CrysisNotices.rtf"))
            {
                repairStart();
            }
            else
            {
                lockControls();
                Log(msg.Get(Message.UpdateStart));
                config.updateAll();
            }
        }

        /// <summary>
        /// Resets both bars and refreshes the labels only on success. The game language is
        /// reapplied and the controls unlocked on failure as well.
        /// </summary>
        public void updateComplete(bool success)
        {
            pBar.Value = 0;
            pFile.Value = 0;
            if(success)
            {
                updateVersionLabels();
                Log(msg.Get(Message.UpdateComplete));
            }
            else
            {
                Log(msg.Get(Message.UpdateFail));
            }

            SetGameLanguage();

            unlockControls();
        }

        private void cmdRepair_Click(object sender, EventArgs e)
        {
            if(config == null)
            {
                Log(msg.Get(Message.ConfigNotFoundError_Repair));
            }
            else
            {
                repairStart();
            }
        }

        private void repairStart()
        {
            Log(msg.Get(Message.RepairStart));
            lockControls();
            // The 0–100 range matches the ProgressPercentage the worker reports to
            // fileCheckWorker_ProgressChanged.
            pBar.Minimum = 0;
            pBar.Value = 0;
            pBar.Maximum = 100;
            pBar.Step = 1;

            // RunWorkerAsync throws if the worker is already busy; lockControls above disables
            // Repair and Update, so they cannot start a second run.
            fileCheckWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Same shape as updateComplete, except the labels are refreshed after the success message.
        /// </summary>
        public void repairComplete(bool success)
        {
            pBar.Value = 0;
            pFile.Value = 0;
            if(success)
            {
                Log(msg.Get(Message.RepairComplete));
                updateVersionLabels();
            }
            else
            {
                Log(msg.Get(Message.RepairFail));
            }

            SetGameLanguage();

            unlockControls();
        }

        public void Log(string text)
        {
            // Lets worker threads log. Invoke marshals the call to the UI thread and blocks the
            // caller until the entry is added.
            if (this.InvokeRequired)
                this.Invoke((MethodInvoker)delegate { actuallyLog(text); });
            else
                actuallyLog(text);
        }

        private void actuallyLog(string text)
        {
            // Once the count exceeds 2000, the oldest entry is dropped before adding. At 2001
            // items one is removed and one added, so the list holds steady at 2001.
            if(lstLog.Items.Count > 2000)
            {
                lstLog.Items.RemoveAt(0);
            }
            lstLog.Items.Add(text);
            // Selecting the newest entry scrolls the list so it stays visible.
            lstLog.SetSelected(lstLog.Items.Count - 1, true);
        }

        private void fileCheckWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. The worker is passed so getInvalidFiles can report
            // progress (WorkerReportsProgress is on), and any exception here reaches
            // RunWorkerCompleted as e.Error.
            filesToRepair = config.getInvalidFiles((BackgroundWorker)sender);
        }

        private void fileCheckWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage must stay within the 0–100 range set in repairStart, or the
            // ProgressBar rejects the value.
            pBar.Value = e.ProgressPercentage;
        }

        private void fileCheckWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A validation error ends the repair as failed at once. Otherwise the controls stay
            // locked until repairComplete is called.
            if (e.Error != null)
            {
                Log(msg.Get(Message.FileValidationError) + e.Error.Message);
                repairComplete(false);
                return;
            }
            config.repairAll(filesToRepair);
        }

        /// <summary>
        /// Two steps. The updater executable is downloaded synchronously only when absent, so an
        /// existing copy is reused. The archive then downloads asynchronously, and
        /// client_DownloadFileCompleted starts the updater.
        /// </summary>
        public void updateLauncher()
        {
            lockControls();
            Log(msg.Get(Message.DownloadingLauncherUpdate));
            pFile.Value = 0;

            using (WebClient client = new WebClient())
            {
                try
                {
                    if (!File.Exists("Crysis Wars Launcher Updater.exe"))
                    {
                        client.DownloadFile(new Uri(baseUrl + "/Crysis Wars Launcher Updater.exe"), "Crysis Wars Launcher Updater.exe");
                    }
                }
                catch (Exception e)
                {
                    Log(msg.Get(Message.ErrorDownloadingUpdaterExe) + e.Message);
                    return;
                }

                client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
                client.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);
                try
                {
                    // The old archive is removed first, so the size check in the completion
                    // handler reads the new download.
                    if (File.Exists("launcher_update.zip"))
                    {
                        File.Delete("launcher_update.zip");
                    }

                    client.DownloadFileAsync(new Uri(baseUrl + "/launcher_update.zip"), "launcher_update.zip");
                }
                catch(Exception e)
                {
                    Log(msg.Get(Message.FailedToDownload) + e.Message);
                }
            }
        }

        // updating progress
        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Drives the per-file bar from the archive download's percentage.
            pFile.Value = e.ProgressPercentage;
        }

        // complete updating
        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // A download error, or an archive under 1024 bytes, counts as a failed download. A
            // 512-byte file, for example, logs the failure with "512 Bytes".
            if (e.Error != null)
            {
                Log(msg.Get(Message.FailedToDownload) + e.Error.Message);
                return;
            }

            FileInfo file = new FileInfo("launcher_update.zip");
            if (file.Length < 1024)
            {
                Log(msg.Get(Message.FailedToDownload) + msg.Get(Message.FileSizeIs) + file.Length + " Bytes");
                return;
            }

            Log(msg.Get(Message.UpdaterStart));
            Process proc = new Process();
            proc.StartInfo.FileName = "Crysis Wars Launcher Updater.exe";
            // The updater gets this process id as its first argument, followed by the active test
            // switches; for example "4321 -local -http".
            proc.StartInfo.Arguments = Process.GetCurrentProcess().Id.ToString();
            if (useLocal)
            {
                proc.StartInfo.Arguments += " -local";
            }
            if (useHttp)
            {
                proc.StartInfo.Arguments += " -http";
            }
            proc.StartInfo.UseShellExecute = true;
            proc.Start();

            // Closing raises FormClosed, which saves the settings.
            Close();
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            saveSettings();
        }

        private void cmdServerFiles_Click(object sender, EventArgs e)
        {
            // Repeated clicks while the window is open do nothing.
            if(serverForm == null || serverForm.IsDisposed)
            {
                serverForm = new frmServer(this);
                serverForm.Show();
            }
        }

        private void languageSelectBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 is ignored. Otherwise msg is rebuilt, every caption is relabelled,
            // the game language is switched, and an open server window retranslates its own text.
            if (languageSelectBox.SelectedIndex >= 0)
            {
                langId = languageSelectBox.SelectedIndex;
                Language lang = (Language)langId;
                msg = new Messages(lang);
                cmdUpdateCheck.Text = msg.Get(Message.MenuUpdateCheck);
                cmdUpdate.Text = msg.Get(Message.MenuPatchInstall);
                cmdRepair.Text = msg.Get(Message.MenuRepair);
                cmdExit.Text = msg.Get(Message.MenuExit);
                cmdLaunch.Text = msg.Get(Message.Launch);
                cmdServerFiles.Text = msg.Get(Message.ServerFiles);
                lblInstalledVersionCaption.Text = msg.Get(Message.InstalledVersion);
                lblLatestVersionCaption.Text = msg.Get(Message.LatestVersion);
                lblProgress.Text = msg.Get(Message.Progress);
                lblCurrentFile.Text = msg.Get(Message.CurrentFile);

                SetGameLanguage();

                if (serverForm != null)
                {
                    serverForm.ApplyLocalizedText();
                }
            }
        }

        public void SetGameLanguage()
        {
            // A relative path: without a Game/Localized folder under the working directory,
            // nothing changes.
            if (!Directory.Exists("Game" + Path.DirectorySeparatorChar + "Localized"))
            {
                return;
            }

            // The same langId-as-Language cast used by the combo handler.
            Language lang = (Language)langId;

            if (GameLanguageExists(lang))
            {
                SwitchGameLanguage(lang);
            }
        }

        /// <summary>
        /// Maps the language to a file base name and requires all three files. For German these are
        /// German.lng, German.pak and German1.pak; an unmapped value returns false.
        /// </summary>
        private bool GameLanguageExists(Language language)
        {
            String pakFile;
            switch (language)
            {
                default: 
                    return false;
                case Language.English:
                    pakFile = "English";
                    break;
                case Language.Spanish:
                    pakFile = "Spanish";
                    break;
                case Language.Russian:
                    pakFile = "Russian";
                    break;
                case Language.German:
                    pakFile = "German";
                    break;
                case Language.Polish:
                    pakFile = "Polish";
                    break;
                case Language.Czech:
                    pakFile = "Czech";
                    break;
                case Language.French:
                    pakFile = "French";
                    break;
                case Language.Hungarian:
                    pakFile = "Hungarian";
                    break;
                case Language.Italian:
                    pakFile = "Italian";
                    break;
            }

            return File.Exists("Game" + Path.DirectorySeparatorChar + "Localized" + Path.DirectorySeparatorChar + pakFile + ".lng")
                && File.Exists("Game" + Path.DirectorySeparatorChar + "Localized" + Path.DirectorySeparatorChar + pakFile + ".pak") 
                && File.Exists("Game" + Path.DirectorySeparatorChar + "Localized" + Path.DirectorySeparatorChar + pakFile + "1.pak") ;

        }

        /// <summary>
        /// Only the .lng file is copied, overwriting Default.lng; the .pak files are not touched.
        /// </summary>
        private void SwitchGameLanguage(Language language)
        {
            String pakFile;
            switch (language)
            {
                default:
                    return;
                case Language.English:
                    pakFile = "English";
                    break;
                case Language.Spanish:
                    pakFile = "Spanish";
                    break;
                case Language.Russian:
                    pakFile = "Russian";
                    break;
                case Language.German:
                    pakFile = "German";
                    break;
                case Language.Polish:
                    pakFile = "Polish";
                    break;
                case Language.Czech:
                    pakFile = "Czech";
                    break;
                case Language.French:
                    pakFile = "French";
                    break;
                case Language.Hungarian:
                    pakFile = "Hungarian";
                    break;
                case Language.Italian:
                    pakFile = "Italian";
                    break;
            }

            // Copy errors are swallowed, so Default.lng may keep the previous language without any
            // log entry.
            try
            {
                File.Copy("Game" + Path.DirectorySeparatorChar + "Localized" + Path.DirectorySeparatorChar + pakFile + ".lng",
                          "Game" + Path.DirectorySeparatorChar + "Localized" + Path.DirectorySeparatorChar + "Default.lng", true);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Runs config.finished on the UI thread whichever thread calls this, blocking the caller
        /// until it returns.
        /// </summary>
        public void extractZipFinished()
        {
            if (this.InvokeRequired)
                this.Invoke((MethodInvoker)delegate { config.finished(); });
            else
                config.finished();
        }
        
        /// <summary>
        /// Fires every 1000 ms (designer Interval). The style is reapplied each tick while the game
        /// runs; MainWindowHandle is zero until the game has a main window.
        /// </summary>
        private void windowFixTimer_Tick(object sender, EventArgs e)
        {
            if (gameProcess == null || gameProcess.HasExited)
            {
                windowFixTimer.Stop();
                windowFixTimer.Enabled = false;
                return;
            }

            BorderlessWindow.MakeWindowBorderless(gameProcess.MainWindowHandle);
        }
    }
}
