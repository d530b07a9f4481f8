namespace DeepUnzip
{
    partial class frmDeepUnzip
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
            this.cmdExit = new System.Windows.Forms.Button();
            this.cmdGo = new System.Windows.Forms.Button();
            this.cmdBrowseDest = new System.Windows.Forms.Button();
            this.txtDestination = new System.Windows.Forms.TextBox();
            this.lblDestination = new System.Windows.Forms.Label();
            this.cmdBrowseSource = new System.Windows.Forms.Button();
            this.lblSource = new System.Windows.Forms.Label();
            this.txtSourceFolder = new System.Windows.Forms.TextBox();
            this.ttip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lstMessages = new System.Windows.Forms.ListBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdExit
            // 
            this.cmdExit.Location = new System.Drawing.Point(14, 81);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(75, 23);
            this.cmdExit.TabIndex = 22;
            this.cmdExit.Text = "E&xit";
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // cmdGo
            // 
            this.cmdGo.Location = new System.Drawing.Point(334, 81);
            this.cmdGo.Name = "cmdGo";
            this.cmdGo.Size = new System.Drawing.Size(75, 24);
            this.cmdGo.TabIndex = 21;
            this.cmdGo.Text = "&Go";
            this.cmdGo.UseVisualStyleBackColor = true;
            this.cmdGo.Click += new System.EventHandler(this.cmdGo_Click);
            // 
            // cmdBrowseDest
            // 
            this.cmdBrowseDest.Location = new System.Drawing.Point(335, 45);
            this.cmdBrowseDest.Name = "cmdBrowseDest";
            this.cmdBrowseDest.Size = new System.Drawing.Size(75, 23);
            this.cmdBrowseDest.TabIndex = 20;
            this.cmdBrowseDest.Text = "B&rowse";
            this.cmdBrowseDest.UseVisualStyleBackColor = true;
            this.cmdBrowseDest.Click += new System.EventHandler(this.BrowseDialogClick);
            // 
            // txtDestination
            // 
            this.txtDestination.Location = new System.Drawing.Point(84, 47);
            this.txtDestination.Name = "txtDestination";
            this.txtDestination.Size = new System.Drawing.Size(244, 20);
            this.txtDestination.TabIndex = 19;
            // 
            // lblDestination
            // 
            this.lblDestination.AutoSize = true;
            this.lblDestination.Location = new System.Drawing.Point(15, 50);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(63, 13);
            this.lblDestination.TabIndex = 18;
            this.lblDestination.Text = "&Destination:";
            // 
            // cmdBrowseSource
            // 
            this.cmdBrowseSource.Location = new System.Drawing.Point(335, 9);
            this.cmdBrowseSource.Name = "cmdBrowseSource";
            this.cmdBrowseSource.Size = new System.Drawing.Size(75, 23);
            this.cmdBrowseSource.TabIndex = 17;
            this.cmdBrowseSource.Text = "&Browse";
            this.cmdBrowseSource.UseVisualStyleBackColor = true;
            this.cmdBrowseSource.Click += new System.EventHandler(this.BrowseDialogClick);
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.Location = new System.Drawing.Point(11, 14);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(73, 13);
            this.lblSource.TabIndex = 16;
            this.lblSource.Text = "&Source Folder";
            // 
            // txtSourceFolder
            // 
            this.txtSourceFolder.Location = new System.Drawing.Point(84, 12);
            this.txtSourceFolder.Name = "txtSourceFolder";
            this.txtSourceFolder.Size = new System.Drawing.Size(244, 20);
            this.txtSourceFolder.TabIndex = 15;
            this.ttip.SetToolTip(this.txtSourceFolder, "Source Folder to scan.");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lstMessages);
            this.groupBox1.Location = new System.Drawing.Point(2, 111);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(408, 223);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Messages";
            // 
            // lstMessages
            // 
            this.lstMessages.FormattingEnabled = true;
            this.lstMessages.Location = new System.Drawing.Point(7, 20);
            this.lstMessages.Name = "lstMessages";
            this.lstMessages.Size = new System.Drawing.Size(395, 199);
            this.lstMessages.TabIndex = 0;
            // 
            // frmDeepUnzip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 335);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.cmdGo);
            this.Controls.Add(this.cmdBrowseDest);
            this.Controls.Add(this.txtDestination);
            this.Controls.Add(this.lblDestination);
            this.Controls.Add(this.cmdBrowseSource);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.txtSourceFolder);
            this.Name = "frmDeepUnzip";
            this.Text = "JaltaVan DeepUnzip";
            this.Load += new System.EventHandler(this.frmDeepUnzip_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.Button cmdGo;
        private System.Windows.Forms.Button cmdBrowseDest;
        private System.Windows.Forms.TextBox txtDestination;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.Button cmdBrowseSource;
        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.TextBox txtSourceFolder;
        private System.Windows.Forms.ToolTip ttip;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox lstMessages;
    }
}
