namespace Crysis_Wars_Launcher
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.cmdRepair = new System.Windows.Forms.Button();
            this.cmdUpdate = new System.Windows.Forms.Button();
            this.lstLog = new System.Windows.Forms.ListBox();
            this.lblInstalledVersionCaption = new System.Windows.Forms.Label();
            this.lblLatestVersionCaption = new System.Windows.Forms.Label();
            this.lblInstalledVersion = new System.Windows.Forms.Label();
            this.lblLatestVersion = new System.Windows.Forms.Label();
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdLaunch = new System.Windows.Forms.Button();
            this.pBar = new System.Windows.Forms.ProgressBar();
            this.lblProgress = new System.Windows.Forms.Label();
            this.lblCurrentFile = new System.Windows.Forms.Label();
            this.pFile = new System.Windows.Forms.ProgressBar();
            this.chkFalcon = new System.Windows.Forms.CheckBox();
            this.chkdx10 = new System.Windows.Forms.CheckBox();
            this.chk64bit = new System.Windows.Forms.CheckBox();
            this.fileCheckWorker = new System.ComponentModel.BackgroundWorker();
            this.cmdServerFiles = new System.Windows.Forms.Button();
            this.cmdUpdateCheck = new System.Windows.Forms.Button();
            this.languageSelectBox = new System.Windows.Forms.ComboBox();
            this.chkBorderlessWindow = new System.Windows.Forms.CheckBox();
            this.windowFixTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // cmdRepair
            // 
            this.cmdRepair.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRepair.Location = new System.Drawing.Point(580, 12);
            this.cmdRepair.Name = "cmdRepair";
            this.cmdRepair.Size = new System.Drawing.Size(125, 56);
            this.cmdRepair.TabIndex = 4;
            this.cmdRepair.Text = "Repair";
            this.cmdRepair.UseVisualStyleBackColor = true;
            this.cmdRepair.Click += new System.EventHandler(this.cmdRepair_Click);
            // 
            // cmdUpdate
            // 
            this.cmdUpdate.Enabled = false;
            this.cmdUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdUpdate.Location = new System.Drawing.Point(449, 12);
            this.cmdUpdate.Name = "cmdUpdate";
            this.cmdUpdate.Size = new System.Drawing.Size(125, 56);
            this.cmdUpdate.TabIndex = 3;
            this.cmdUpdate.Text = "Install Update";
            this.cmdUpdate.UseVisualStyleBackColor = true;
            this.cmdUpdate.Click += new System.EventHandler(this.cmdUpdate_Click);
            // 
            // lstLog
            // 
            this.lstLog.FormattingEnabled = true;
            this.lstLog.Location = new System.Drawing.Point(12, 166);
            this.lstLog.Name = "lstLog";
            this.lstLog.Size = new System.Drawing.Size(954, 420);
            this.lstLog.TabIndex = 7;
            // 
            // lblInstalledVersionCaption
            // 
            this.lblInstalledVersionCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstalledVersionCaption.Location = new System.Drawing.Point(12, 36);
            this.lblInstalledVersionCaption.Name = "lblInstalledVersionCaption";
            this.lblInstalledVersionCaption.Size = new System.Drawing.Size(166, 20);
            this.lblInstalledVersionCaption.TabIndex = 3;
            this.lblInstalledVersionCaption.Text = "Installed Version:";
            this.lblInstalledVersionCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLatestVersionCaption
            // 
            this.lblLatestVersionCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLatestVersionCaption.Location = new System.Drawing.Point(12, 57);
            this.lblLatestVersionCaption.Name = "lblLatestVersionCaption";
            this.lblLatestVersionCaption.Size = new System.Drawing.Size(166, 20);
            this.lblLatestVersionCaption.TabIndex = 4;
            this.lblLatestVersionCaption.Text = "Latest Version:";
            this.lblLatestVersionCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblInstalledVersion
            // 
            this.lblInstalledVersion.AutoSize = true;
            this.lblInstalledVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstalledVersion.Location = new System.Drawing.Point(184, 36);
            this.lblInstalledVersion.Name = "lblInstalledVersion";
            this.lblInstalledVersion.Size = new System.Drawing.Size(19, 20);
            this.lblInstalledVersion.TabIndex = 5;
            this.lblInstalledVersion.Text = "0";
            // 
            // lblLatestVersion
            // 
            this.lblLatestVersion.AutoSize = true;
            this.lblLatestVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLatestVersion.Location = new System.Drawing.Point(184, 57);
            this.lblLatestVersion.Name = "lblLatestVersion";
            this.lblLatestVersion.Size = new System.Drawing.Size(19, 20);
            this.lblLatestVersion.TabIndex = 6;
            this.lblLatestVersion.Text = "0";
            // 
            // cmdExit
            // 
            this.cmdExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdExit.Location = new System.Drawing.Point(842, 12);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(125, 56);
            this.cmdExit.TabIndex = 6;
            this.cmdExit.Text = "Exit";
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdLaunch
            // 
            this.cmdLaunch.Enabled = false;
            this.cmdLaunch.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdLaunch.Location = new System.Drawing.Point(341, 618);
            this.cmdLaunch.Name = "cmdLaunch";
            this.cmdLaunch.Size = new System.Drawing.Size(300, 53);
            this.cmdLaunch.TabIndex = 0;
            this.cmdLaunch.Text = "Launch";
            this.cmdLaunch.UseVisualStyleBackColor = true;
            this.cmdLaunch.Click += new System.EventHandler(this.cmdLaunch_Click);
            // 
            // pBar
            // 
            this.pBar.Location = new System.Drawing.Point(144, 80);
            this.pBar.Name = "pBar";
            this.pBar.Size = new System.Drawing.Size(822, 37);
            this.pBar.TabIndex = 10;
            // 
            // lblProgress
            // 
            this.lblProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgress.Location = new System.Drawing.Point(12, 80);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(126, 37);
            this.lblProgress.TabIndex = 11;
            this.lblProgress.Text = "Progress:";
            this.lblProgress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCurrentFile
            // 
            this.lblCurrentFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentFile.Location = new System.Drawing.Point(12, 123);
            this.lblCurrentFile.Name = "lblCurrentFile";
            this.lblCurrentFile.Size = new System.Drawing.Size(126, 37);
            this.lblCurrentFile.TabIndex = 12;
            this.lblCurrentFile.Text = "Current File:";
            this.lblCurrentFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pFile
            // 
            this.pFile.Location = new System.Drawing.Point(145, 123);
            this.pFile.Name = "pFile";
            this.pFile.Size = new System.Drawing.Size(822, 37);
            this.pFile.TabIndex = 13;
            // 
            // chkFalcon
            // 
            this.chkFalcon.AutoSize = true;
            this.chkFalcon.Checked = true;
            this.chkFalcon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFalcon.Location = new System.Drawing.Point(459, 595);
            this.chkFalcon.Name = "chkFalcon";
            this.chkFalcon.Size = new System.Drawing.Size(58, 17);
            this.chkFalcon.TabIndex = 15;
            this.chkFalcon.Text = "Falcon";
            this.chkFalcon.UseVisualStyleBackColor = true;
            // 
            // chkdx10
            // 
            this.chkdx10.AutoSize = true;
            this.chkdx10.Checked = true;
            this.chkdx10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkdx10.Location = new System.Drawing.Point(400, 595);
            this.chkdx10.Name = "chkdx10";
            this.chkdx10.Size = new System.Drawing.Size(53, 17);
            this.chkdx10.TabIndex = 16;
            this.chkdx10.Text = "DX10";
            this.chkdx10.UseVisualStyleBackColor = true;
            // 
            // chk64bit
            // 
            this.chk64bit.AutoSize = true;
            this.chk64bit.Checked = true;
            this.chk64bit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk64bit.Location = new System.Drawing.Point(342, 595);
            this.chk64bit.Name = "chk64bit";
            this.chk64bit.Size = new System.Drawing.Size(52, 17);
            this.chk64bit.TabIndex = 14;
            this.chk64bit.Text = "64-bit";
            this.chk64bit.UseVisualStyleBackColor = true;
            // 
            // fileCheckWorker
            // 
            this.fileCheckWorker.WorkerReportsProgress = true;
            this.fileCheckWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.fileCheckWorker_DoWork);
            this.fileCheckWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.fileCheckWorker_ProgressChanged);
            this.fileCheckWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.fileCheckWorker_RunWorkerCompleted);
            // 
            // cmdServerFiles
            // 
            this.cmdServerFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdServerFiles.Location = new System.Drawing.Point(711, 12);
            this.cmdServerFiles.Name = "cmdServerFiles";
            this.cmdServerFiles.Size = new System.Drawing.Size(125, 56);
            this.cmdServerFiles.TabIndex = 5;
            this.cmdServerFiles.Text = "Server Files";
            this.cmdServerFiles.UseVisualStyleBackColor = true;
            this.cmdServerFiles.Click += new System.EventHandler(this.cmdServerFiles_Click);
            // 
            // cmdUpdateCheck
            // 
            this.cmdUpdateCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdUpdateCheck.Location = new System.Drawing.Point(315, 12);
            this.cmdUpdateCheck.Name = "cmdUpdateCheck";
            this.cmdUpdateCheck.Size = new System.Drawing.Size(128, 56);
            this.cmdUpdateCheck.TabIndex = 2;
            this.cmdUpdateCheck.Text = "Update Check";
            this.cmdUpdateCheck.UseVisualStyleBackColor = true;
            this.cmdUpdateCheck.Click += new System.EventHandler(this.cmdUpdateCheck_Click);
            // 
            // languageSelectBox
            // 
            this.languageSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageSelectBox.FormattingEnabled = true;
            this.languageSelectBox.Items.AddRange(new object[] {
            "English",
            "Español",
            "Русский",
            "Deutsch",
            "Polski",
            "Česky",
            "Français",
            "Magyar",
            "Italiano"});
            this.languageSelectBox.Location = new System.Drawing.Point(12, 12);
            this.languageSelectBox.Name = "languageSelectBox";
            this.languageSelectBox.Size = new System.Drawing.Size(121, 21);
            this.languageSelectBox.TabIndex = 17;
            this.languageSelectBox.SelectedIndexChanged += new System.EventHandler(this.languageSelectBox_SelectedIndexChanged);
            // 
            // chkBorderlessWindow
            // 
            this.chkBorderlessWindow.AutoSize = true;
            this.chkBorderlessWindow.Location = new System.Drawing.Point(523, 595);
            this.chkBorderlessWindow.Name = "chkBorderlessWindow";
            this.chkBorderlessWindow.Size = new System.Drawing.Size(117, 17);
            this.chkBorderlessWindow.TabIndex = 18;
            this.chkBorderlessWindow.Text = "Borderless Window";
            this.chkBorderlessWindow.UseVisualStyleBackColor = true;
            // 
            // windowFixTimer
            // 
            this.windowFixTimer.Interval = 1000;
            this.windowFixTimer.Tick += new System.EventHandler(this.windowFixTimer_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(979, 681);
            this.Controls.Add(this.chkBorderlessWindow);
            this.Controls.Add(this.languageSelectBox);
            this.Controls.Add(this.cmdUpdateCheck);
            this.Controls.Add(this.cmdServerFiles);
            this.Controls.Add(this.chkdx10);
            this.Controls.Add(this.chkFalcon);
            this.Controls.Add(this.chk64bit);
            this.Controls.Add(this.pFile);
            this.Controls.Add(this.lblCurrentFile);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.pBar);
            this.Controls.Add(this.cmdLaunch);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.lblLatestVersion);
            this.Controls.Add(this.lblInstalledVersion);
            this.Controls.Add(this.lblLatestVersionCaption);
            this.Controls.Add(this.lblInstalledVersionCaption);
            this.Controls.Add(this.lstLog);
            this.Controls.Add(this.cmdUpdate);
            this.Controls.Add(this.cmdRepair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Crysis Wars Launcher";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button cmdRepair;
        private System.Windows.Forms.Button cmdUpdate;
        private System.Windows.Forms.ListBox lstLog;
        private System.Windows.Forms.Label lblInstalledVersionCaption;
        private System.Windows.Forms.Label lblLatestVersionCaption;
        private System.Windows.Forms.Label lblInstalledVersion;
        private System.Windows.Forms.Label lblLatestVersion;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.Button cmdLaunch;
        public System.Windows.Forms.ProgressBar pBar;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.Label lblCurrentFile;
        public System.Windows.Forms.ProgressBar pFile;
        private System.Windows.Forms.CheckBox chkFalcon;
        private System.Windows.Forms.CheckBox chkdx10;
        private System.Windows.Forms.CheckBox chk64bit;
        private System.ComponentModel.BackgroundWorker fileCheckWorker;
        private System.Windows.Forms.Button cmdServerFiles;
        private System.Windows.Forms.Button cmdUpdateCheck;
        private System.Windows.Forms.ComboBox languageSelectBox;
        private System.Windows.Forms.CheckBox chkBorderlessWindow;
        private System.Windows.Forms.Timer windowFixTimer;
    }
}
