using System;
using System.ComponentModel;
using System.Drawing;

namespace Crysis_Wars_Launcher
{
    partial class frmServer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmServer));
            this.cmdServerFiles = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.pBarServer = new System.Windows.Forms.ProgressBar();
            this.cmdLaunchServer = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmdServerFiles
            // 
            this.cmdServerFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdServerFiles.Location = new System.Drawing.Point(12, 12);
            this.cmdServerFiles.Name = "cmdServerFiles";
            this.cmdServerFiles.Size = new System.Drawing.Size(129, 56);
            this.cmdServerFiles.TabIndex = 18;
            this.cmdServerFiles.Text = "Download";
            this.cmdServerFiles.UseVisualStyleBackColor = true;
            this.cmdServerFiles.Click += new System.EventHandler(this.cmdServerFiles_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDelete.Location = new System.Drawing.Point(147, 12);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(129, 56);
            this.cmdDelete.TabIndex = 19;
            this.cmdDelete.Text = "Delete";
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // pBarServer
            // 
            this.pBarServer.Location = new System.Drawing.Point(12, 74);
            this.pBarServer.Name = "pBarServer";
            this.pBarServer.Size = new System.Drawing.Size(498, 40);
            this.pBarServer.TabIndex = 20;
            // 
            // cmdLaunchServer
            // 
            this.cmdLaunchServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdLaunchServer.Location = new System.Drawing.Point(282, 12);
            this.cmdLaunchServer.Name = "cmdLaunchServer";
            this.cmdLaunchServer.Size = new System.Drawing.Size(228, 56);
            this.cmdLaunchServer.TabIndex = 21;
            this.cmdLaunchServer.Text = "Launch Server Manager";
            this.cmdLaunchServer.UseVisualStyleBackColor = true;
            this.cmdLaunchServer.Click += new System.EventHandler(this.cmdLaunchServer_Click);
            // 
            // frmServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 125);
            this.Controls.Add(this.cmdLaunchServer);
            this.Controls.Add(this.pBarServer);
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.cmdServerFiles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmServer";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Server Files";
            this.Load += new System.EventHandler(this.frmServer_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Button cmdServerFiles;
        private System.Windows.Forms.Button cmdDelete;
        public System.Windows.Forms.ProgressBar pBarServer;
        private System.Windows.Forms.Button cmdLaunchServer;
    }
}
