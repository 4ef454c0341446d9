namespace Lorbenia.Zep.GalnoVex
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnContent;
        private System.Windows.Forms.Panel pnMain;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Label lbLicenseError;
        private StepTabControl tabControl;
        private System.Windows.Forms.TabPage tabPageInput;
        private System.Windows.Forms.PictureBox pictureBoxOptions;
        private System.Windows.Forms.PictureBox pictureBoxHelp;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtInFile;
        private System.Windows.Forms.Label lbInFileInfo;
        private System.Windows.Forms.Label lbInFileTitle;
        private System.Windows.Forms.TabPage tabPageSign;
        private System.Windows.Forms.CheckBox chkTimestampSign;
        private System.Windows.Forms.Button btnSign;
        private System.Windows.Forms.Label lbSignInfo;
        private System.Windows.Forms.Label lbSignTitle;
        private System.Windows.Forms.TabPage tabPageResult;
        private System.Windows.Forms.Label lbResultTitle;
        private System.Windows.Forms.Panel pnOutResult;
        private System.Windows.Forms.Button btnOut2;
        private System.Windows.Forms.PictureBox pictureBoxStatus;
        private System.Windows.Forms.Button btnExportResultToDisk;
        private System.Windows.Forms.TextBox lbOutFileInfo;
        private System.Windows.Forms.LinkLabel linkLicense;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.pnContent = new System.Windows.Forms.Panel();
            this.pnMain = new System.Windows.Forms.Panel();
            this.linkLicense = new System.Windows.Forms.LinkLabel();
            this.lbLicenseError = new System.Windows.Forms.Label();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tabControl = new StepTabControl();
            this.tabPageInput = new System.Windows.Forms.TabPage();
            this.pictureBoxOptions = new System.Windows.Forms.PictureBox();
            this.pictureBoxHelp = new System.Windows.Forms.PictureBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtInFile = new System.Windows.Forms.TextBox();
            this.lbInFileInfo = new System.Windows.Forms.Label();
            this.lbInFileTitle = new System.Windows.Forms.Label();
            this.tabPageSign = new System.Windows.Forms.TabPage();
            this.chkTimestampSign = new System.Windows.Forms.CheckBox();
            this.btnSign = new System.Windows.Forms.Button();
            this.lbSignInfo = new System.Windows.Forms.Label();
            this.lbSignTitle = new System.Windows.Forms.Label();
            this.tabPageResult = new System.Windows.Forms.TabPage();
            this.lbResultTitle = new System.Windows.Forms.Label();
            this.pnOutResult = new System.Windows.Forms.Panel();
            this.btnOut2 = new System.Windows.Forms.Button();
            this.pictureBoxStatus = new System.Windows.Forms.PictureBox();
            this.btnExportResultToDisk = new System.Windows.Forms.Button();
            this.lbOutFileInfo = new System.Windows.Forms.TextBox();
            this.pnContent.SuspendLayout();
            this.pnMain.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
            this.tabPageSign.SuspendLayout();
            this.tabPageResult.SuspendLayout();
            this.pnOutResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // pnContent
            // 
            this.pnContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnContent.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnContent.Controls.Add(this.tabControl);
            this.pnContent.Location = new System.Drawing.Point(0, 0);
            this.pnContent.Margin = new System.Windows.Forms.Padding(0);
            this.pnContent.Name = StringDecryptor.DecodeString(111656190);
            this.pnContent.Size = new System.Drawing.Size(516, 242);
            this.pnContent.TabIndex = 1;
            // 
            // pnMain
            // 
            this.pnMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnMain.Controls.Add(this.linkLicense);
            this.pnMain.Controls.Add(this.lbLicenseError);
            this.pnMain.Controls.Add(this.btnPrev);
            this.pnMain.Controls.Add(this.btnReset);
            this.pnMain.Controls.Add(this.btnNext);
            this.pnMain.Controls.Add(this.pnContent);
            this.pnMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMain.Location = new System.Drawing.Point(0, 0);
            this.pnMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnMain.Name = StringDecryptor.DecodeString(111655945);
            this.pnMain.Size = new System.Drawing.Size(518, 288);
            this.pnMain.TabIndex = 2;
            // 
            // linkLicense
            // 
            this.linkLicense.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLicense.AutoSize = true;
            this.linkLicense.Font = new System.Drawing.Font(StringDecryptor.DecodeString(111649420), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linkLicense.Location = new System.Drawing.Point(78, 262);
            this.linkLicense.Name = StringDecryptor.DecodeString(111655961);
            this.linkLicense.Size = new System.Drawing.Size(41, 14);
            this.linkLicense.TabIndex = 6;
            this.linkLicense.TabStop = true;
            this.linkLicense.Text = StringDecryptor.DecodeString(111655971);
            this.linkLicense.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkBugReportClicked);
            // 
            // lbLicenseError
            // 
            this.lbLicenseError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLicenseError.Font = new System.Drawing.Font(StringDecryptor.DecodeString(111649420), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbLicenseError.ForeColor = System.Drawing.Color.Firebrick;
            this.lbLicenseError.Location = new System.Drawing.Point(11, 248);
            this.lbLicenseError.Name = StringDecryptor.DecodeString(111655990);
            this.lbLicenseError.Size = new System.Drawing.Size(246, 30);
            this.lbLicenseError.TabIndex = 5;
            this.lbLicenseError.Text = StringDecryptor.DecodeString(111656007);
            // 
            // btnPrev
            // 
            this.btnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrev.Font = new System.Drawing.Font(StringDecryptor.DecodeString(111649420), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnPrev.Location = new System.Drawing.Point(263, 251);
            this.btnPrev.Name = StringDecryptor.DecodeString(111656382);
            this.btnPrev.Size = new System.Drawing.Size(75, 23);
            this.btnPrev.TabIndex = 4;
            this.btnPrev.Text = StringDecryptor.DecodeString(111656368);
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReset.Font = new System.Drawing.Font(StringDecryptor.DecodeString(111649420), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnReset.Location = new System.Drawing.Point(425, 251);
            this.btnReset.Name = StringDecryptor.DecodeString(111652120);
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 3;
            this.btnReset.Text = StringDecryptor.DecodeString(111649653);
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Font = new System.Drawing.Font(StringDecryptor.DecodeString(111649420), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnNext.Location = new System.Drawing.Point(344, 251);
            this.btnNext.Name = StringDecryptor.DecodeString(111656413);
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = StringDecryptor.DecodeString(111656431);
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = StringDecryptor.DecodeString(111656442);
            this.openFileDialog.Multiselect = true;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.SupportMultiDottedExtensions = true;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl.BackColor = System.Drawing.SystemColors.Window;
            this.tabControl.Controls.Add(this.tabPageInput);
            this.tabControl.Controls.Add(this.tabPageSign);
            this.tabControl.Controls.Add(this.tabPageResult);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl.Name = StringDecryptor.DecodeString(111656192);
            this.tabControl.Padding = new System.Drawing.Point(0, 0);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(517, 242);
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.UpdateButtons);
            // 
            // tabPageInput
            // 
            this.tabPageInput.Controls.Add(this.pictureBoxOptions);
            this.tabPageInput.Controls.Add(this.pictureBoxHelp);
            this.tabPageInput.Controls.Add(this.btnBrowse);
            this.tabPageInput.Controls.Add(this.txtInFile);
            this.tabPageInput.Controls.Add(this.lbInFileInfo);
            this.tabPageInput.Controls.Add(this.lbInFileTitle);
            this.tabPageInput.Location = new System.Drawing.Point(4, 28);
            this.tabPageInput.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageInput.Name = StringDecryptor.DecodeString(111656209);
            this.tabPageInput.Padding = new System.Windows.Forms.Padding(20, 20, 10, 20);
            this.tabPageInput.Size = new System.Drawing.Size(509, 210);
            this.tabPageInput.TabIndex = 0;
            this.tabPageInput.Text = StringDecryptor.DecodeString(111656209);
            this.tabPageInput.UseVisualStyleBackColor = true;
            // 
            // pictureBoxOptions
            // 
            this.pictureBoxOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxOptions.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBoxOptions.Image = ImageResources.Settings();
            this.pictureBoxOptions.Location = new System.Drawing.Point(460, 0);
            this.pictureBoxOptions.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.pictureBoxOptions.Name = StringDecryptor.DecodeString(111656250);
            this.pictureBoxOptions.Size = new System.Drawing.Size(23, 22);
            this.pictureBoxOptions.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxOptions.TabIndex = 5;
            this.pictureBoxOptions.TabStop = false;
            this.pictureBoxOptions.Click += new System.EventHandler(this.btnOptions_Click);
            this.pictureBoxOptions.MouseEnter += new System.EventHandler(this.pictureBox_MouseEnter);
            this.pictureBoxOptions.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            // 
            // pictureBoxHelp
            // 
            this.pictureBoxHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxHelp.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBoxHelp.Image = ImageResources.Help();
            this.pictureBoxHelp.Location = new System.Drawing.Point(486, 0);
            this.pictureBoxHelp.Name = StringDecryptor.DecodeString(111656266);
            this.pictureBoxHelp.Size = new System.Drawing.Size(23, 22);
            this.pictureBoxHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxHelp.TabIndex = 4;
            this.pictureBoxHelp.TabStop = false;
            this.pictureBoxHelp.Click += new System.EventHandler(this.pictureBoxHelp_Click);
            this.pictureBoxHelp.MouseEnter += new System.EventHandler(this.pictureBox_MouseEnter);
            this.pictureBoxHelp.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBrowse.Font = new System.Drawing.Font(StringDecryptor.DecodeString(111649420), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnBrowse.Location = new System.Drawing.Point(27, 164);
            this.btnBrowse.Name = StringDecryptor.DecodeString(111656284);
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = StringDecryptor.DecodeString(111656300);
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtInFile
            // 
            this.txtInFile.AllowDrop = true;
            this.txtInFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInFile.Font = new System.Drawing.Font(StringDecryptor.DecodeString(111649420), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtInFile.Location = new System.Drawing.Point(27, 90);
            this.txtInFile.Multiline = true;
            this.txtInFile.Name = StringDecryptor.DecodeString(111656313);
            this.txtInFile.ReadOnly = true;
            this.txtInFile.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtInFile.Size = new System.Drawing.Size(469, 68);
            this.txtInFile.TabIndex = 2;
            this.txtInFile.TabStop = false;
            this.txtInFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtInFile_DragDrop);
            this.txtInFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtInFile_DragEnter);
            // 
            // lbInFileInfo
            // 
            this.lbInFileInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbInFileInfo.AutoSize = true;
            this.lbInFileInfo.Font = new System.Drawing.Font(StringDecryptor.DecodeString(111649420), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbInFileInfo.Location = new System.Drawing.Point(23, 56);
            this.lbInFileInfo.Name = StringDecryptor.DecodeString(111653510);
            this.lbInFileInfo.Size = new System.Drawing.Size(425, 28);
            this.lbInFileInfo.TabIndex = 1;
            this.lbInFileInfo.Text = StringDecryptor.DecodeString(111653527);
            // 
            // lbInFileTitle
            // 
            this.lbInFileTitle.AutoSize = true;
            this.lbInFileTitle.Font = new System.Drawing.Font(StringDecryptor.DecodeString(111649420), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbInFileTitle.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbInFileTitle.Location = new System.Drawing.Point(23, 20);
            this.lbInFileTitle.Name = StringDecryptor.DecodeString(111653494);
            this.lbInFileTitle.Size = new System.Drawing.Size(252, 23);
            this.lbInFileTitle.TabIndex = 0;
            this.lbInFileTitle.Text = StringDecryptor.DecodeString(111653764);
            // 
            // tabPageSign
            // 
            this.tabPageSign.Controls.Add(this.chkTimestampSign);
            this.tabPageSign.Controls.Add(this.btnSign);
            this.tabPageSign.Controls.Add(this.lbSignInfo);
            this.tabPageSign.Controls.Add(this.lbSignTitle);
            this.tabPageSign.Location = new System.Drawing.Point(4, 28);
            this.tabPageSign.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageSign.Name = StringDecryptor.DecodeString(111653827);
            this.tabPageSign.Padding = new System.Windows.Forms.Padding(20, 20, 10, 20);
            this.tabPageSign.Size = new System.Drawing.Size(509, 210);
            this.tabPageSign.TabIndex = 2;
            this.tabPageSign.Text = StringDecryptor.DecodeString(111653827);
            this.tabPageSign.UseVisualStyleBackColor = true;
            // 
            // chkTimestampSign
            // 
            this.chkTimestampSign.AutoSize = true;
            this.chkTimestampSign.Checked = true;
            this.chkTimestampSign.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTimestampSign.Location = new System.Drawing.Point(104, 91);
            this.chkTimestampSign.Name = StringDecryptor.DecodeString(111653846);
            this.chkTimestampSign.Size = new System.Drawing.Size(181, 17);
            this.chkTimestampSign.TabIndex = 11;
            this.chkTimestampSign.Text = StringDecryptor.DecodeString(111653864);
            this.chkTimestampSign.UseVisualStyleBackColor = true;
            // 
            // btnSign
            // 
            this.btnSign.Font = new System.Drawing.Font(StringDecryptor.DecodeString(111649420), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnSign.Location = new System.Drawing.Point(23, 87);
            this.btnSign.Name = StringDecryptor.DecodeString(111653695);
            this.btnSign.Size = new System.Drawing.Size(75, 23);
            this.btnSign.TabIndex = 10;
            this.btnSign.Text = StringDecryptor.DecodeString(111653681);
            this.btnSign.UseVisualStyleBackColor = true;
            this.btnSign.Click += new System.EventHandler(this.btnSign_Click);
            // 
            // lbSignInfo
            // 
            this.lbSignInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSignInfo.AutoSize = true;
            this.lbSignInfo.Font = new System.Drawing.Font(StringDecryptor.DecodeString(111649420), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbSignInfo.Location = new System.Drawing.Point(23, 56);
            this.lbSignInfo.Name = StringDecryptor.DecodeString(111653722);
            this.lbSignInfo.Size = new System.Drawing.Size(337, 14);
            this.lbSignInfo.TabIndex = 9;
            this.lbSignInfo.Text = StringDecryptor.DecodeString(111653739);
            // 
            // lbSignTitle
            // 
            this.lbSignTitle.AutoSize = true;
            this.lbSignTitle.Font = new System.Drawing.Font(StringDecryptor.DecodeString(111649420), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbSignTitle.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbSignTitle.Location = new System.Drawing.Point(23, 20);
            this.lbSignTitle.Name = StringDecryptor.DecodeString(111653074);
            this.lbSignTitle.Size = new System.Drawing.Size(187, 23);
            this.lbSignTitle.TabIndex = 2;
            this.lbSignTitle.Text = StringDecryptor.DecodeString(111653088);
            // 
            // tabPageResult
            // 
            this.tabPageResult.Controls.Add(this.lbResultTitle);
            this.tabPageResult.Controls.Add(this.pnOutResult);
            this.tabPageResult.Location = new System.Drawing.Point(4, 28);
            this.tabPageResult.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageResult.Name = StringDecryptor.DecodeString(111652869);
            this.tabPageResult.Padding = new System.Windows.Forms.Padding(20, 20, 10, 20);
            this.tabPageResult.Size = new System.Drawing.Size(509, 210);
            this.tabPageResult.TabIndex = 3;
            this.tabPageResult.Text = StringDecryptor.DecodeString(111652869);
            this.tabPageResult.UseVisualStyleBackColor = true;
            // 
            // lbResultTitle
            // 
            this.lbResultTitle.AutoSize = true;
            this.lbResultTitle.Font = new System.Drawing.Font(StringDecryptor.DecodeString(111649420), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbResultTitle.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbResultTitle.Location = new System.Drawing.Point(23, 20);
            this.lbResultTitle.Name = StringDecryptor.DecodeString(111649508);
            this.lbResultTitle.Size = new System.Drawing.Size(168, 23);
            this.lbResultTitle.TabIndex = 16;
            this.lbResultTitle.Text = StringDecryptor.DecodeString(111652882);
            // 
            // pnOutResult
            // 
            this.pnOutResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnOutResult.Controls.Add(this.btnOut2);
            this.pnOutResult.Controls.Add(this.pictureBoxStatus);
            this.pnOutResult.Controls.Add(this.btnExportResultToDisk);
            this.pnOutResult.Controls.Add(this.lbOutFileInfo);
            this.pnOutResult.Location = new System.Drawing.Point(23, 63);
            this.pnOutResult.Margin = new System.Windows.Forms.Padding(0);
            this.pnOutResult.Name = StringDecryptor.DecodeString(111652920);
            this.pnOutResult.Size = new System.Drawing.Size(473, 147);
            this.pnOutResult.TabIndex = 15;
            // 
            // btnOut2
            // 
            this.btnOut2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOut2.Font = new System.Drawing.Font(StringDecryptor.DecodeString(111649420), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnOut2.Location = new System.Drawing.Point(317, 109);
            this.btnOut2.Name = StringDecryptor.DecodeString(111652936);
            this.btnOut2.Size = new System.Drawing.Size(75, 23);
            this.btnOut2.TabIndex = 14;
            this.btnOut2.Text = StringDecryptor.DecodeString(111652955);
            this.btnOut2.UseVisualStyleBackColor = true;
            this.btnOut2.Click += new System.EventHandler(this.btnOut2_Click);
            // 
            // pictureBoxStatus
            // 
            this.pictureBoxStatus.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxStatus.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxStatus.Name = StringDecryptor.DecodeString(111652944);
            this.pictureBoxStatus.Size = new System.Drawing.Size(48, 48);
            this.pictureBoxStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxStatus.TabIndex = 11;
            this.pictureBoxStatus.TabStop = false;
            // 
            // btnExportResultToDisk
            // 
            this.btnExportResultToDisk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportResultToDisk.Font = new System.Drawing.Font(StringDecryptor.DecodeString(111649420), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnExportResultToDisk.Location = new System.Drawing.Point(398, 109);
            this.btnExportResultToDisk.Name = StringDecryptor.DecodeString(111652961);
            this.btnExportResultToDisk.Size = new System.Drawing.Size(75, 23);
            this.btnExportResultToDisk.TabIndex = 13;
            this.btnExportResultToDisk.Text = StringDecryptor.DecodeString(111652979);
            this.btnExportResultToDisk.UseVisualStyleBackColor = true;
            this.btnExportResultToDisk.Click += new System.EventHandler(this.btnExportResultToDisk_Click);
            // 
            // lbOutFileInfo
            // 
            this.lbOutFileInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbOutFileInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbOutFileInfo.Font = new System.Drawing.Font(StringDecryptor.DecodeString(111649420), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbOutFileInfo.Location = new System.Drawing.Point(57, 0);
            this.lbOutFileInfo.Margin = new System.Windows.Forms.Padding(0);
            this.lbOutFileInfo.Multiline = true;
            this.lbOutFileInfo.Name = StringDecryptor.DecodeString(111653248);
            this.lbOutFileInfo.ReadOnly = true;
            this.lbOutFileInfo.Size = new System.Drawing.Size(416, 103);
            this.lbOutFileInfo.TabIndex = 12;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(518, 288);
            this.Controls.Add(this.pnMain);
            this.Font = new System.Drawing.Font(StringDecryptor.DecodeString(111649420), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringDecryptor.DecodeString(111649596))));
            this.MinimumSize = new System.Drawing.Size(534, 326);
            this.Name = StringDecryptor.DecodeString(111653265);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringDecryptor.DecodeString(111653283);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.pnContent.ResumeLayout(false);
            this.pnMain.ResumeLayout(false);
            this.pnMain.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPageInput.ResumeLayout(false);
            this.tabPageInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).EndInit();
            this.tabPageSign.ResumeLayout(false);
            this.tabPageSign.PerformLayout();
            this.tabPageResult.ResumeLayout(false);
            this.tabPageResult.PerformLayout();
            this.pnOutResult.ResumeLayout(false);
            this.pnOutResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStatus)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
