/*
 * Downloads validation.cfg at construction and parses its key=value lines into the latest version
 * number, an optional launcher version, a CDN address written onto the main form, and one
 * FileValidator per file line. The form then either replaces everything through updateAll, which
 * downloads the archive asynchronously, extracts it on a background thread and reports to
 * extractZipFinished, or checks files with getInvalidFiles on a worker and re-downloads the
 * failures one at a time through repairAll. Both paths write the new version to version.txt only
 * on success, so a failed run leaves the stored version as it was.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace Crysis_Wars_Launcher
{
    /**
     * The update server's config: the latest game and launcher versions, the CDN and every game file
     */
    public class ValidationConfig
    {
        /// <summary>
        /// These names are appended straight onto a URL, so the base URL must end with a slash; the
        /// archive and version names are also paths relative to the working folder, which is the
        /// game folder.
        /// </summary>
        private const String configFile = "validation.cfg";
        private const String archiveFile = "crysiswars.zip";
        // the installed version, in the game folder
        private const String versionFile = "version.txt";

        private frmMain mainForm;
        private String baseUrl;
        /// <summary>
        /// Stays 0 when the config has no version line, which then matches a missing version.txt.
        /// </summary>
        private long newTimestamp = 0;
        private List<FileValidator> files = new List<FileValidator>();
        /// <summary>
        /// State of the running repair, shared across download callbacks; a second repairAll while
        /// one runs would replace it.
        /// </summary>
        private List<FileValidator> filesToRepair;
        private int repairIndex;
        private bool repairSuccess;

        public ValidationConfig(String baseUrl, frmMain mainForm)
        {
            this.baseUrl = baseUrl;
            this.mainForm = mainForm;

            String config;
            using (WebClient client = new WebClient())
            {
                try
                {
                    // Synchronous, so the constructor blocks until the config arrives; a failure
                    // is logged and rethrown, leaving no object.
                    config = client.DownloadString(baseUrl + configFile);
                }
                catch (Exception e)
                {
                    mainForm.Log(mainForm.msg.Get(Message.FailedToDownload_ValidationError) + e.Message);
                    throw;
                }
            }

            Version launcherVersion = null;
            // Splitting on '\n' alone leaves any '\r' at line ends, which the Trim calls remove;
            // lines without '=' and unknown keys are skipped, and a repeated key overwrites the
            // earlier value, except file lines, which each add an entry.
            foreach (String line in config.Split('\n'))
            {
                int split = line.IndexOf('=');
                if (split < 0)
                {
                    continue;
                }

                // Only the first '=' splits, so 'a=b=c' gives key 'a' and value 'b=c'.
                String value = line.Substring(split + 1).Trim();
                switch (line.Substring(0, split).Trim())
                {
                    case "version":
                        newTimestamp = long.Parse(value);
                        break;
                    case "launcher":
                        launcherVersion = new Version(value);
                        break;
                    case "cdn":
                        mainForm.cdnUrl = value;
                        break;
                    case "file":
                        // A file line reads path|size|md5; fewer than three parts or a non-numeric
                        // size throws out of the constructor.
                        String[] parts = value.Split('|');
                        files.Add(new FileValidator(parts[0], long.Parse(parts[1]), parts[2]));
                        break;
                }
            }

            mainForm.Log(files.Count + mainForm.msg.Get(Message.FilesLoadedFromConfig));
            mainForm.Log(mainForm.msg.Get(Message.LatestVersionIs) + newTimestamp);

            // System.Version compares component by component, so 1.10 is newer than 1.9; without a
            // launcher line the check is skipped.
            if (launcherVersion != null && launcherVersion > typeof(frmMain).Assembly.GetName().Version)
            {
                mainForm.Log(mainForm.msg.Get(Message.NewLauncherVersion) + launcherVersion);
                mainForm.updateLauncher();
            }
        }

        /// <summary>
        /// A missing version.txt or text that doesn't parse as a long gives 0, since TryParse
        /// leaves 0 in timestamp on failure.
        /// </summary>
        public long getCurrentTimestamp()
        {
            long timestamp = 0;
            if (File.Exists(versionFile))
            {
                long.TryParse(File.ReadAllText(versionFile).Trim(), out timestamp);
            }
            return timestamp;
        }

        public long getNewTimestamp()
        {
            return newTimestamp;
        }

        public bool updateRequired()
        {
            // Any difference counts, including an installed version newer than the server's.
            return getCurrentTimestamp() != newTimestamp;
        }

        private String downloadUrl()
        {
            // The CDN is used only when the form enables it and cdnUrl is not empty.
            if (mainForm.enableCDN && mainForm.cdnUrl != "")
            {
                return mainForm.cdnUrl;
            }
            return baseUrl;
        }

        // creates the folder that a game file goes into
        private static void createFolder(String path)
        {
            String folder = Path.GetDirectoryName(path);
            if (folder != "")
            {
                Directory.CreateDirectory(folder);
            }
        }

        private WebClient createClient(AsyncCompletedEventHandler completed)
        {
            // Each download restarts the per-file bar at 0; the client made here is disposed by
            // its completion handler.
            mainForm.pFile.Value = 0;
            WebClient client = new WebClient();
            client.DownloadProgressChanged += client_DownloadProgressChanged;
            client.DownloadFileCompleted += completed;
            return client;
        }

        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            mainForm.pFile.Value = e.ProgressPercentage;
        }

        /**
         * Downloads the update archive and extracts it over the game folder
         */
        public void updateAll()
        {
            // Returns at once; archive_DownloadFileCompleted continues once the file is saved
            // under its own name in the working folder.
            createClient(archive_DownloadFileCompleted).DownloadFileAsync(new Uri(downloadUrl() + archiveFile), archiveFile);
        }

        private void archive_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            ((WebClient)sender).Dispose();
            if (e.Error != null)
            {
                mainForm.Log(mainForm.msg.Get(Message.ServerNotFound));
                mainForm.updateComplete(false);
                return;
            }
            // A download that succeeded but holds fewer than 1024 bytes is rejected before
            // extraction.
            if (new FileInfo(archiveFile).Length < 1024) // it's likely an html error page
            {
                mainForm.Log(mainForm.msg.Get(Message.ServerTooSmall));
                mainForm.updateComplete(false);
                return;
            }

            mainForm.Log(mainForm.msg.Get(Message.ExtractingFiles));
            // Extraction runs off the UI thread so the window keeps responding; as a background
            // thread it does not hold the process open.
            Thread extractThread = new Thread(extractArchive);
            extractThread.IsBackground = true;
            extractThread.Start();
        }

        private void extractArchive()
        {
            bool success = true;
            try
            {
                using (ZipArchive archive = ZipFile.OpenRead(archiveFile))
                {
                    int extracted = 0;
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        String path = entry.FullName;
                        // An entry with an empty Name is a folder entry such as 'Game/Levels/'.
                        if (entry.Name == "")
                        {
                            Directory.CreateDirectory(path);
                        }
                        else
                        {
                            createFolder(path);
                            // Overwriting a read-only file fails, so that attribute is cleared
                            // before extraction.
                            if (File.Exists(path) && (File.GetAttributes(path) & FileAttributes.ReadOnly) != 0)
                            {
                                mainForm.Log(mainForm.msg.Get(Message.RemovingReadonlyAttributes) + path);
                                File.SetAttributes(path, File.GetAttributes(path) & ~FileAttributes.ReadOnly);
                            }
                            entry.ExtractToFile(path, true);
                        }

                        extracted++;
                        // Folder entries count too: the second of 3 entries gives 2*100/3 = 66.
                        int percent = extracted * 100 / archive.Entries.Count;
                        // pBar belongs to the UI thread, so the change goes through Invoke, which
                        // waits until the UI thread has run it.
                        mainForm.Invoke((MethodInvoker)delegate { mainForm.pBar.Value = percent; });
                    }
                }
            }
            catch (Exception e)
            {
                mainForm.Log(mainForm.msg.Get(Message.Extract_Error) + e.Message);
                success = false;
            }

            try
            {
                File.Delete(archiveFile);
            }
            catch (Exception e)
            {
                mainForm.Log(mainForm.msg.Get(Message.DeleteFile_Error) + e.Message);
            }

            // Only a full extraction reaches extractZipFinished; any exception above abandons the
            // remaining entries and reports failure through updateComplete on the UI thread.
            if (success)
            {
                mainForm.extractZipFinished();
            }
            else
            {
                mainForm.Invoke((MethodInvoker)delegate { mainForm.updateComplete(false); });
            }
        }

        // Called on the UI thread once the update archive is extracted
        public void finished()
        {
            // The version is written before the form is told, so a later updateRequired already
            // sees the new value.
            saveCurrentTimestamp();
            mainForm.updateComplete(true);
        }

        private void saveCurrentTimestamp()
        {
            File.WriteAllText(versionFile, newTimestamp.ToString());
        }

        /**
         * Checks every file of the config, on the file check worker's thread
         */
        public List<FileValidator> getInvalidFiles(BackgroundWorker worker)
        {
            // Every configured file is checked, even after failures; a file whose check throws is
            // logged and counted invalid as well.
            List<FileValidator> invalidFiles = new List<FileValidator>();
            for (int i = 0; i < files.Count; i++)
            {
                mainForm.Log(mainForm.msg.Get(Message.Validating) + files[i].path);
                try
                {
                    if (!files[i].isValid())
                    {
                        invalidFiles.Add(files[i]);
                    }
                }
                catch (Exception e)
                {
                    mainForm.Log(mainForm.msg.Get(Message.FileValidationError) + e.Message);
                    invalidFiles.Add(files[i]);
                }
                // Sends a running percentage: with 3 files, 33, 66 and 100; with no files the loop
                // never divides.
                worker.ReportProgress((i + 1) * 100 / files.Count);
            }

            mainForm.Log(mainForm.msg.Get(Message.ValidationComplete) + invalidFiles.Count + mainForm.msg.Get(Message.ValidationCompleteFilesFailedValidation));
            return invalidFiles;
        }

        /**
         * Downloads the invalid files again, one after another
         */
        public void repairAll(List<FileValidator> invalidFiles)
        {
            mainForm.Log(invalidFiles.Count + mainForm.msg.Get(Message.FilesRequireUpdating));
            filesToRepair = invalidFiles;
            repairIndex = 0;
            repairSuccess = true;
            repairNext();
        }

        private void repairNext()
        {
            // Past the last file, which an empty list reaches at once with success: version.txt is
            // updated only if every download worked, and the form gets the result.
            if (repairIndex >= filesToRepair.Count)
            {
                if (repairSuccess)
                {
                    saveCurrentTimestamp();
                }
                mainForm.repairComplete(repairSuccess);
                return;
            }

            String path = filesToRepair[repairIndex].path;
            mainForm.Log(mainForm.msg.Get(Message.DownloadingFile) + path);
            // Shows the files finished before this one: index 1 of 4 gives 25.
            mainForm.pBar.Value = repairIndex * 100 / filesToRepair.Count;
            try
            {
                createFolder(path);
                // The file is saved at its config path under the working folder and fetched from
                // the base or CDN address plus that same path.
                createClient(file_DownloadFileCompleted).DownloadFileAsync(new Uri(downloadUrl() + path), path);
            }
            catch (Exception e)
            {
                // A failure while starting the download counts as a failed file and moves straight
                // on to the next.
                mainForm.Log(mainForm.msg.Get(Message.FailedToDownloadFile) + e.Message);
                repairSuccess = false;
                repairIndex++;
                repairNext();
            }
        }

        /// <summary>
        /// Runs after each file; a download error marks the repair failed, but the next file is
        /// still tried, so one chain of callbacks walks the whole list.
        /// </summary>
        private void file_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            ((WebClient)sender).Dispose();
            if (e.Error != null)
            {
                mainForm.Log(mainForm.msg.Get(Message.FailedToDownloadFile) + e.Error.Message);
                repairSuccess = false;
            }
            repairIndex++;
            repairNext();
        }
    }
}
