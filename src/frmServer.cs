/*
 * Window that downloads a server archive from the main form's base URL, unpacks it into the
 * application folder, deletes the Server folder and starts the server manager inside it. A
 * download click starts an asynchronous fetch of cwserver.zip; progress events drive the bar, and
 * the completion handler checks the file size, clears the old Server folder through delete,
 * extracts and removes the archive. The downloading flag, shared by the click and completion
 * handlers, makes further clicks do nothing until a download finishes. All captions and error
 * texts come from the main form's msg lookup.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Windows.Forms;

namespace Crysis_Wars_Launcher
{
    public partial class frmServer : Form
    {
        // The main form
        private frmMain mainForm;
        // true while downloading server files
        private bool downloading = false;

        // Constructor
        public frmServer(frmMain theMainForm)
        {
            InitializeComponent();

            // Store main form
            mainForm = theMainForm;
        }

        // Download Server Files clicked
        void cmdServerFiles_Click(object sender, EventArgs e)
        {
            // The flag stays true from the start of a download until its completion handler runs,
            // so repeated clicks cannot start parallel downloads into the same file.
            if (downloading)
            {
                return;
            }

            // Clear progress bar
            pBarServer.Value = 0;

            using (WebClient client = new WebClient())
            {
                // Handlers are attached before DownloadFileAsync is called, so no progress or
                // completion event is missed.
                client.DownloadProgressChanged += client_DownloadProgressChanged;
                client.DownloadFileCompleted += client_DownloadFileCompleted;
                try
                {      
                    // The old archive is removed first so the completion size check only sees the
                    // new download; the relative name resolves against the current directory, not
                    // StartupPath.
                    if (File.Exists("cwserver.zip"))
                    {
                        File.Delete("cwserver.zip");
                    }

                    downloading = true;
                    client.DownloadFileAsync(new System.Uri(mainForm.baseUrl + "/cwserver.zip"), "cwserver.zip");
                }
                catch (Exception ex)
                {
                    // Only errors thrown while starting the download land here; failures during
                    // the transfer arrive through e.Error in the completion handler.
                    MessageBox.Show(this, mainForm.msg.Get(Message.ServerFiles_Error) + ex.Message, "Download Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    downloading = false;
                }
            }
        }

        // Deletes server files
        private void delete()
        {
            try
            {
                // Recursive delete removes the whole Server folder; a missing folder is not an
                // error, and a failed delete is shown rather than thrown.
                if (Directory.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "Server"))
                {
                    Directory.Delete(Application.StartupPath + Path.DirectorySeparatorChar + "Server", true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, mainForm.msg.Get(Message.DeleteServerFile_Error) + ex.Message, "Delete Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Delete Server Files clicked
        void cmdDelete_Click(object sender, EventArgs e)
        {
            delete();
        }

        // Launch Server Manager clicked
        private void cmdLaunchServer_Click(object sender, EventArgs e)
        {
            // Launch relies on the Server folder that extraction produces; its absence is reported
            // as not downloaded.
            if (!Directory.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "Server"))
            {
                MessageBox.Show(this, mainForm.msg.Get(Message.ServerNotDownloaded), "Launch Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Process proc = new Process();
            proc.StartInfo.WorkingDirectory = Application.StartupPath + Path.DirectorySeparatorChar + "Server";
            proc.StartInfo.FileName = Application.StartupPath + Path.DirectorySeparatorChar + "Server" + Path.DirectorySeparatorChar + "Crysis Wars Server Manager.exe";
            proc.StartInfo.UseShellExecute = true;
            try
            {
                proc.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, mainForm.msg.Get(Message.ServerManager_Error) + ex.Message, "Launch Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } 
        }

        // Archive DownloadProgressChanged event
        void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // ProgressPercentage fits the bar's default range of 0 to 100.
            pBarServer.Value = e.ProgressPercentage;
        }

        // Archive download completed
        void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // The flag is reset before the early return so another download can be started.
            if (e.Error != null)
            {
                MessageBox.Show(this, mainForm.msg.Get(Message.ServerFiles_Error) + e.Error.Message, "Download Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                downloading = false;
                return;
            }

            FileInfo fi = new FileInfo("cwserver.zip");
            // A file under 1024 bytes is not extracted; for example a 512 byte reply is reported
            // with its size and left on disk.
            if (fi != null && fi.Length < 1024) // it's likely an html error page
            {
                MessageBox.Show(this, mainForm.msg.Get(Message.ServerFiles_Error_Size) + fi.Length.ToString() + " Bytes", "Download Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Cleanup
                delete();

                // The old Server folder is removed first because ExtractToDirectory throws if a
                // file it would write already exists.
                try
                {
                    // Extract it
                    ZipFile.ExtractToDirectory("cwserver.zip", Application.StartupPath);

                    // Cleanup
                    File.Delete("cwserver.zip");

                    // The archive is deleted only after extraction succeeds; on an extraction
                    // error it stays in place.
                    MessageBox.Show(mainForm.msg.Get(Message.ServerFiles_DownloadDone));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, mainForm.msg.Get(Message.ServerFiles_ExtractDone_Error) + ex.Message, "Extract Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Reached on both the size-check and extraction paths, so downloading is possible
            // again.
            downloading = false;
        }

        private void frmServer_Load(object sender, EventArgs e)
        {
            ApplyLocalizedText();
        }

        /// <summary>
        /// Reads each caption from the main form's msg lookup, replacing the designer's default
        /// texts; also run on Load.
        /// </summary>
        public void ApplyLocalizedText()
        {
            this.Text = mainForm.msg.Get(Message.ServerFiles);
            cmdServerFiles.Text = mainForm.msg.Get(Message.ServerFiles_DownloadText);
            cmdDelete.Text = mainForm.msg.Get(Message.ServerFiles_DeleteText);
            cmdLaunchServer.Text = mainForm.msg.Get(Message.ServerFiles_LaunchText);
        }
    }
}
