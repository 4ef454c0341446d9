namespace Lorbenia.Zep.GalnoVex
{
    using System.Drawing;
    using System.Windows.Forms;

    public sealed partial class frmOptions
    {
        private System.ComponentModel.IContainer components = null;
        private TabControl tabOptions;
        private TabPage tabGeneral;
        private TabPage tabTspServers;
        private TabPage tabProxy;
        private Label lblSignatureHash;
        private TextBox txtOrganization;
        private Label lblOrganization;
        private ComboBox cmbTimeout;
        private Label lblGeneralHeader;
        private TextBox txtCity;
        private TextBox txtCountry;
        private Label lblTimeout;
        private Label lblCity;
        private Label lblCountry;
        private ComboBox cmbSignatureHash;
        private Label lblTimestampHeader;
        private TextBox txtDepartment;
        private Label lblDepartment;
        private TextBox txtTimestampServerName;
        private TextBox txtTimestampServerHost;
        private Label lblTimestampServerName;
        private Label lblTimestampServerHost;
        private Label lblTspHeader;
        private Label lblSelectTspServer;
        private Panel tlpTspServerSelected;
        private ComboBox cmbTspCertHashMethod;
        private Label lblTspCertHashMethod;
        private TextBox txtTsaUrl;
        private Label lblTsaUrl;
        private ComboBox cmbSelectTspServer;
        private Button btnOptionsCancel;
        private Button btnOptionsOK;
        private Label lblUsesNonce;
        private CheckBox chkUsesNonce;
        private TextBox txtTsaCertPassword;
        private TextBox txtTsaCertPath;
        private Label lblTsaCertPassword;
        private Label lblTsaCertificate;
        private TextBox txtTimestampPolicy;
        private Label lblTimestampPolicy;
        private Label lblPolicyRequirements;
        private ListBox lbPolicyRequirements;
        private Label lblPolicyHeader;
        private TextBox txtValidTo;
        private TextBox txtValidFrom;
        private Label lblValidTo;
        private Label lblValidFrom;
        private Label lblProxyHeader;
        private TextBox txtProxyPort;
        private TextBox txtProxyPassword;
        private TextBox txtProxyUser;
        private Label lblProxyPort;
        private TextBox txtProxyAddress;
        private Label lblProxyPassword;
        private Label lblProxyUser;
        private Label lblProxyAddress;
        private PictureBox pnlDeleteTspServer;
        private PictureBox pnlAddTspServer;
        private PictureBox pnlDeletePolicyRequirement;
        private PictureBox pnlAddPolicyRequirement;
        private Button btnBrowseCertificate;
        private OpenFileDialog openFile;
        private ErrorProvider errorProvider;
        private ComboBox cmbSigningMode;
        private Label lblSigningMode;
        private Button btnSelectCertificate;
        private RadioButton rbCertificateStore;
        private RadioButton rbCertificateFile;
        private TextBox txtCertificateSubject;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabOptions = new TabControl();
            this.tabGeneral = new TabPage();
            this.cmbSignatureHash = new ComboBox();
            this.lblSignatureHash = new Label();
            this.txtOrganization = new TextBox();
            this.lblOrganization = new Label();
            this.cmbSigningMode = new ComboBox();
            this.cmbTimeout = new ComboBox();
            this.lblTimestampHeader = new Label();
            this.lblGeneralHeader = new Label();
            this.txtDepartment = new TextBox();
            this.txtTimestampServerName = new TextBox();
            this.txtTimestampServerHost = new TextBox();
            this.txtCity = new TextBox();
            this.txtCountry = new TextBox();
            this.lblDepartment = new Label();
            this.lblSigningMode = new Label();
            this.lblTimestampServerName = new Label();
            this.lblTimeout = new Label();
            this.lblTimestampServerHost = new Label();
            this.lblCity = new Label();
            this.lblCountry = new Label();
            this.tabTspServers = new TabPage();
            this.pnlDeleteTspServer = new PictureBox();
            this.pnlAddTspServer = new PictureBox();
            this.lblTspHeader = new Label();
            this.lblSelectTspServer = new Label();
            this.tlpTspServerSelected = new Panel();
            this.btnSelectCertificate = new Button();
            this.rbCertificateStore = new RadioButton();
            this.rbCertificateFile = new RadioButton();
            this.btnBrowseCertificate = new Button();
            this.pnlDeletePolicyRequirement = new PictureBox();
            this.lblPolicyRequirements = new Label();
            this.pnlAddPolicyRequirement = new PictureBox();
            this.lbPolicyRequirements = new ListBox();
            this.lblPolicyHeader = new Label();
            this.lblUsesNonce = new Label();
            this.chkUsesNonce = new CheckBox();
            this.txtTsaCertPassword = new TextBox();
            this.txtValidTo = new TextBox();
            this.txtValidFrom = new TextBox();
            this.lblValidTo = new Label();
            this.txtCertificateSubject = new TextBox();
            this.txtTsaCertPath = new TextBox();
            this.lblValidFrom = new Label();
            this.lblTsaCertPassword = new Label();
            this.lblTsaCertificate = new Label();
            this.txtTimestampPolicy = new TextBox();
            this.lblTimestampPolicy = new Label();
            this.cmbTspCertHashMethod = new ComboBox();
            this.lblTspCertHashMethod = new Label();
            this.txtTsaUrl = new TextBox();
            this.lblTsaUrl = new Label();
            this.cmbSelectTspServer = new ComboBox();
            this.tabProxy = new TabPage();
            this.txtProxyPort = new TextBox();
            this.txtProxyPassword = new TextBox();
            this.txtProxyUser = new TextBox();
            this.lblProxyPort = new Label();
            this.txtProxyAddress = new TextBox();
            this.lblProxyPassword = new Label();
            this.lblProxyUser = new Label();
            this.lblProxyAddress = new Label();
            this.lblProxyHeader = new Label();
            this.btnOptionsCancel = new Button();
            this.btnOptionsOK = new Button();
            this.openFile = new OpenFileDialog();
            this.errorProvider = new ErrorProvider(this.components);
            this.tabOptions.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabTspServers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDeleteTspServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAddTspServer)).BeginInit();
            this.tlpTspServerSelected.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDeletePolicyRequirement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAddPolicyRequirement)).BeginInit();
            this.tabProxy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            //
            // tabOptions
            //
            this.tabOptions.Controls.Add(this.tabGeneral);
            this.tabOptions.Controls.Add(this.tabTspServers);
            this.tabOptions.Controls.Add(this.tabProxy);
            this.tabOptions.Location = new Point(12, 12);
            this.tabOptions.Name = StringDecryptor.DecodeString(111643610);
            this.tabOptions.SelectedIndex = 0;
            this.tabOptions.Size = new Size(513, 484);
            this.tabOptions.TabIndex = 0;
            //
            // tabGeneral
            //
            this.tabGeneral.Controls.Add(this.cmbSignatureHash);
            this.tabGeneral.Controls.Add(this.lblSignatureHash);
            this.tabGeneral.Controls.Add(this.txtOrganization);
            this.tabGeneral.Controls.Add(this.lblOrganization);
            this.tabGeneral.Controls.Add(this.cmbSigningMode);
            this.tabGeneral.Controls.Add(this.cmbTimeout);
            this.tabGeneral.Controls.Add(this.lblTimestampHeader);
            this.tabGeneral.Controls.Add(this.lblGeneralHeader);
            this.tabGeneral.Controls.Add(this.txtDepartment);
            this.tabGeneral.Controls.Add(this.txtTimestampServerName);
            this.tabGeneral.Controls.Add(this.txtTimestampServerHost);
            this.tabGeneral.Controls.Add(this.txtCity);
            this.tabGeneral.Controls.Add(this.txtCountry);
            this.tabGeneral.Controls.Add(this.lblDepartment);
            this.tabGeneral.Controls.Add(this.lblSigningMode);
            this.tabGeneral.Controls.Add(this.lblTimestampServerName);
            this.tabGeneral.Controls.Add(this.lblTimeout);
            this.tabGeneral.Controls.Add(this.lblTimestampServerHost);
            this.tabGeneral.Controls.Add(this.lblCity);
            this.tabGeneral.Controls.Add(this.lblCountry);
            this.tabGeneral.Location = new Point(4, 23);
            this.tabGeneral.Name = StringDecryptor.DecodeString(111643627);
            this.tabGeneral.Padding = new Padding(3);
            this.tabGeneral.Size = new Size(505, 457);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Text = StringDecryptor.DecodeString(111643640);
            this.tabGeneral.UseVisualStyleBackColor = true;
            //
            // cmbSignatureHash
            //
            this.cmbSignatureHash.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSignatureHash.FormattingEnabled = true;
            this.cmbSignatureHash.Items.AddRange(new object[] { StringDecryptor.DecodeString(111654685), StringDecryptor.DecodeString(111654673), StringDecryptor.DecodeString(111654691), StringDecryptor.DecodeString(111654709) });
            this.cmbSignatureHash.Location = new Point(407, 88);
            this.cmbSignatureHash.Name = StringDecryptor.DecodeString(111643392);
            this.cmbSignatureHash.Size = new Size(77, 22);
            this.cmbSignatureHash.TabIndex = 10;
            this.cmbSignatureHash.SelectedIndexChanged += new System.EventHandler(this.OnSettingsChanged);
            //
            // lblSignatureHash
            //
            this.lblSignatureHash.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblSignatureHash.AutoSize = true;
            this.lblSignatureHash.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblSignatureHash.Location = new Point(295, 90);
            this.lblSignatureHash.Name = StringDecryptor.DecodeString(111643438);
            this.lblSignatureHash.Size = new Size(106, 14);
            this.lblSignatureHash.TabIndex = 9;
            this.lblSignatureHash.Text = StringDecryptor.DecodeString(111643454);
            //
            // txtOrganization
            //
            this.txtOrganization.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtOrganization.BorderStyle = BorderStyle.FixedSingle;
            this.txtOrganization.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.txtOrganization.Location = new Point(125, 88);
            this.txtOrganization.Name = StringDecryptor.DecodeString(111643475);
            this.txtOrganization.Size = new Size(152, 22);
            this.txtOrganization.TabIndex = 8;
            this.txtOrganization.Tag = StringDecryptor.DecodeString(111654387);
            this.txtOrganization.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            this.txtOrganization.Validating += new System.ComponentModel.CancelEventHandler(this.UrlTextBox_Validating);
            //
            // lblOrganization
            //
            this.lblOrganization.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblOrganization.AutoSize = true;
            this.lblOrganization.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblOrganization.Location = new Point(11, 90);
            this.lblOrganization.Margin = new Padding(3, 0, 10, 0);
            this.lblOrganization.Name = StringDecryptor.DecodeString(111643489);
            this.lblOrganization.Size = new Size(108, 14);
            this.lblOrganization.TabIndex = 7;
            this.lblOrganization.Text = StringDecryptor.DecodeString(111642766);
            //
            // cmbSigningMode
            //
            this.cmbSigningMode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbSigningMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSigningMode.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.cmbSigningMode.FormattingEnabled = true;
            this.cmbSigningMode.Items.AddRange(new object[] { StringDecryptor.DecodeString(111642773), StringDecryptor.DecodeString(111649768) });
            this.cmbSigningMode.Location = new Point(125, 60);
            this.cmbSigningMode.Name = StringDecryptor.DecodeString(111642784);
            this.cmbSigningMode.Size = new Size(359, 22);
            this.cmbSigningMode.TabIndex = 17;
            this.cmbSigningMode.SelectedIndexChanged += new System.EventHandler(this.cmbSigningMode_SelectedIndexChanged);
            //
            // cmbTimeout
            //
            this.cmbTimeout.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbTimeout.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTimeout.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.cmbTimeout.FormattingEnabled = true;
            this.cmbTimeout.Items.AddRange(new object[] { StringDecryptor.DecodeString(111642823), StringDecryptor.DecodeString(111642654), StringDecryptor.DecodeString(111642709) });
            this.cmbTimeout.Location = new Point(125, 310);
            this.cmbTimeout.Name = StringDecryptor.DecodeString(111643114);
            this.cmbTimeout.Size = new Size(359, 22);
            this.cmbTimeout.TabIndex = 17;
            this.cmbTimeout.SelectedIndexChanged += new System.EventHandler(this.OnSettingsChanged);
            //
            // lblTimestampHeader
            //
            this.lblTimestampHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTimestampHeader.AutoSize = true;
            this.lblTimestampHeader.Font = new Font(StringDecryptor.DecodeString(111649420), 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblTimestampHeader.ForeColor = SystemColors.HotTrack;
            this.lblTimestampHeader.Location = new Point(11, 218);
            this.lblTimestampHeader.Margin = new Padding(10, 0, 10, 10);
            this.lblTimestampHeader.Name = StringDecryptor.DecodeString(111643126);
            this.lblTimestampHeader.Size = new Size(450, 23);
            this.lblTimestampHeader.TabIndex = 11;
            this.lblTimestampHeader.Text = StringDecryptor.DecodeString(111642885);
            //
            // lblGeneralHeader
            //
            this.lblGeneralHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblGeneralHeader.AutoSize = true;
            this.lblGeneralHeader.Font = new Font(StringDecryptor.DecodeString(111649420), 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblGeneralHeader.ForeColor = SystemColors.HotTrack;
            this.lblGeneralHeader.Location = new Point(9, 21);
            this.lblGeneralHeader.Margin = new Padding(10, 0, 10, 10);
            this.lblGeneralHeader.Name = StringDecryptor.DecodeString(111642954);
            this.lblGeneralHeader.Size = new Size(332, 23);
            this.lblGeneralHeader.TabIndex = 0;
            this.lblGeneralHeader.Text = StringDecryptor.DecodeString(111642989);
            //
            // txtDepartment
            //
            this.txtDepartment.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtDepartment.BorderStyle = BorderStyle.FixedSingle;
            this.txtDepartment.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.txtDepartment.Location = new Point(125, 172);
            this.txtDepartment.Name = StringDecryptor.DecodeString(111644318);
            this.txtDepartment.Size = new Size(359, 22);
            this.txtDepartment.TabIndex = 6;
            this.txtDepartment.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            //
            // txtTimestampServerName
            //
            this.txtTimestampServerName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTimestampServerName.BorderStyle = BorderStyle.FixedSingle;
            this.txtTimestampServerName.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.txtTimestampServerName.Location = new Point(125, 282);
            this.txtTimestampServerName.Name = StringDecryptor.DecodeString(111644327);
            this.txtTimestampServerName.Size = new Size(359, 22);
            this.txtTimestampServerName.TabIndex = 15;
            this.txtTimestampServerName.Tag = StringDecryptor.DecodeString(111654387);
            this.txtTimestampServerName.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            this.txtTimestampServerName.Validating += new System.ComponentModel.CancelEventHandler(this.UrlTextBox_Validating);
            //
            // txtTimestampServerHost
            //
            this.txtTimestampServerHost.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTimestampServerHost.BorderStyle = BorderStyle.FixedSingle;
            this.txtTimestampServerHost.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.txtTimestampServerHost.Location = new Point(125, 254);
            this.txtTimestampServerHost.Name = StringDecryptor.DecodeString(111644337);
            this.txtTimestampServerHost.Size = new Size(359, 22);
            this.txtTimestampServerHost.TabIndex = 13;
            this.txtTimestampServerHost.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            this.txtTimestampServerHost.Validating += new System.ComponentModel.CancelEventHandler(this.RequiredTextBox_Validating);
            //
            // txtCity
            //
            this.txtCity.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCity.BorderStyle = BorderStyle.FixedSingle;
            this.txtCity.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.txtCity.Location = new Point(125, 144);
            this.txtCity.Name = StringDecryptor.DecodeString(111644378);
            this.txtCity.Size = new Size(359, 22);
            this.txtCity.TabIndex = 4;
            this.txtCity.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            this.txtCity.Validating += new System.ComponentModel.CancelEventHandler(this.UrlTextBox_Validating);
            //
            // txtCountry
            //
            this.txtCountry.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCountry.BorderStyle = BorderStyle.FixedSingle;
            this.txtCountry.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.txtCountry.Location = new Point(125, 116);
            this.txtCountry.Name = StringDecryptor.DecodeString(111644386);
            this.txtCountry.Size = new Size(359, 22);
            this.txtCountry.TabIndex = 2;
            this.txtCountry.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            //
            // lblDepartment
            //
            this.lblDepartment.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblDepartment.Location = new Point(12, 174);
            this.lblDepartment.Margin = new Padding(3, 0, 10, 0);
            this.lblDepartment.Name = StringDecryptor.DecodeString(111644162);
            this.lblDepartment.Size = new Size(58, 14);
            this.lblDepartment.TabIndex = 5;
            this.lblDepartment.Text = StringDecryptor.DecodeString(111644202);
            //
            // lblSigningMode
            //
            this.lblSigningMode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblSigningMode.AutoSize = true;
            this.lblSigningMode.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblSigningMode.Location = new Point(12, 63);
            this.lblSigningMode.Margin = new Padding(3, 0, 10, 0);
            this.lblSigningMode.Name = StringDecryptor.DecodeString(111644218);
            this.lblSigningMode.Size = new Size(93, 14);
            this.lblSigningMode.TabIndex = 16;
            this.lblSigningMode.Text = StringDecryptor.DecodeString(111644225);
            //
            // lblTimestampServerName
            //
            this.lblTimestampServerName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTimestampServerName.AutoSize = true;
            this.lblTimestampServerName.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblTimestampServerName.Location = new Point(12, 284);
            this.lblTimestampServerName.Margin = new Padding(3, 0, 10, 0);
            this.lblTimestampServerName.Name = StringDecryptor.DecodeString(111648930);
            this.lblTimestampServerName.Size = new Size(95, 14);
            this.lblTimestampServerName.TabIndex = 14;
            this.lblTimestampServerName.Text = StringDecryptor.DecodeString(111648971);
            //
            // lblTimeout
            //
            this.lblTimeout.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblTimeout.Location = new Point(12, 313);
            this.lblTimeout.Margin = new Padding(3, 0, 10, 0);
            this.lblTimeout.Name = StringDecryptor.DecodeString(111644268);
            this.lblTimeout.Size = new Size(83, 14);
            this.lblTimeout.TabIndex = 16;
            this.lblTimeout.Text = StringDecryptor.DecodeString(111644279);
            //
            // lblTimestampServerHost
            //
            this.lblTimestampServerHost.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTimestampServerHost.AutoSize = true;
            this.lblTimestampServerHost.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblTimestampServerHost.Location = new Point(12, 256);
            this.lblTimestampServerHost.Margin = new Padding(3, 0, 10, 0);
            this.lblTimestampServerHost.Name = StringDecryptor.DecodeString(111644547);
            this.lblTimestampServerHost.Size = new Size(60, 14);
            this.lblTimestampServerHost.TabIndex = 12;
            this.lblTimestampServerHost.Text = StringDecryptor.DecodeString(111644587);
            //
            // lblCity
            //
            this.lblCity.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblCity.AutoSize = true;
            this.lblCity.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblCity.Location = new Point(12, 146);
            this.lblCity.Margin = new Padding(3, 0, 10, 0);
            this.lblCity.Name = StringDecryptor.DecodeString(111644603);
            this.lblCity.Size = new Size(95, 14);
            this.lblCity.TabIndex = 3;
            this.lblCity.Text = StringDecryptor.DecodeString(111648971);
            //
            // lblCountry
            //
            this.lblCountry.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblCountry.AutoSize = true;
            this.lblCountry.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblCountry.Location = new Point(12, 118);
            this.lblCountry.Margin = new Padding(3, 0, 10, 0);
            this.lblCountry.Name = StringDecryptor.DecodeString(111644610);
            this.lblCountry.Size = new Size(76, 14);
            this.lblCountry.TabIndex = 1;
            this.lblCountry.Text = StringDecryptor.DecodeString(111644641);
            //
            // tabTspServers
            //
            this.tabTspServers.Controls.Add(this.pnlDeleteTspServer);
            this.tabTspServers.Controls.Add(this.pnlAddTspServer);
            this.tabTspServers.Controls.Add(this.lblTspHeader);
            this.tabTspServers.Controls.Add(this.lblSelectTspServer);
            this.tabTspServers.Controls.Add(this.tlpTspServerSelected);
            this.tabTspServers.Controls.Add(this.cmbSelectTspServer);
            this.tabTspServers.Location = new Point(4, 23);
            this.tabTspServers.Name = StringDecryptor.DecodeString(111644430);
            this.tabTspServers.Padding = new Padding(3);
            this.tabTspServers.Size = new Size(505, 457);
            this.tabTspServers.TabIndex = 1;
            this.tabTspServers.Text = StringDecryptor.DecodeString(111644417);
            this.tabTspServers.UseVisualStyleBackColor = true;
            //
            // pnlDeleteTspServer
            //
            this.pnlDeleteTspServer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pnlDeleteTspServer.BackColor = SystemColors.Window;
            this.pnlDeleteTspServer.Image = ImageResources.GetDeleteImage();
            this.pnlDeleteTspServer.Location = new Point(473, 56);
            this.pnlDeleteTspServer.Margin = new Padding(3, 3, 0, 3);
            this.pnlDeleteTspServer.Name = StringDecryptor.DecodeString(111644476);
            this.pnlDeleteTspServer.Size = new Size(23, 22);
            this.pnlDeleteTspServer.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pnlDeleteTspServer.TabIndex = 7;
            this.pnlDeleteTspServer.TabStop = false;
            this.pnlDeleteTspServer.Click += new System.EventHandler(this.tspServerDelete_Click);
            this.pnlDeleteTspServer.MouseEnter += new System.EventHandler(this.Pnl_MouseEnter);
            this.pnlDeleteTspServer.MouseLeave += new System.EventHandler(this.Pnl_MouseLeave);
            //
            // pnlAddTspServer
            //
            this.pnlAddTspServer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pnlAddTspServer.BackColor = SystemColors.Window;
            this.pnlAddTspServer.Image = ImageResources.GetAddImage();
            this.pnlAddTspServer.Location = new Point(444, 56);
            this.pnlAddTspServer.Margin = new Padding(3, 3, 0, 3);
            this.pnlAddTspServer.Name = StringDecryptor.DecodeString(111644487);
            this.pnlAddTspServer.Size = new Size(23, 22);
            this.pnlAddTspServer.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pnlAddTspServer.TabIndex = 6;
            this.pnlAddTspServer.TabStop = false;
            this.pnlAddTspServer.Click += new System.EventHandler(this.tspServerAdd_Click);
            this.pnlAddTspServer.MouseEnter += new System.EventHandler(this.Pnl_MouseEnter);
            this.pnlAddTspServer.MouseLeave += new System.EventHandler(this.Pnl_MouseLeave);
            //
            // lblTspHeader
            //
            this.lblTspHeader.AutoSize = true;
            this.lblTspHeader.Font = new Font(StringDecryptor.DecodeString(111649420), 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblTspHeader.ForeColor = SystemColors.HotTrack;
            this.lblTspHeader.Location = new Point(13, 13);
            this.lblTspHeader.Margin = new Padding(10);
            this.lblTspHeader.Name = StringDecryptor.DecodeString(111644498);
            this.lblTspHeader.Size = new Size(241, 23);
            this.lblTspHeader.TabIndex = 0;
            this.lblTspHeader.Text = StringDecryptor.DecodeString(111644513);
            //
            // lblSelectTspServer
            //
            this.lblSelectTspServer.AutoSize = true;
            this.lblSelectTspServer.Location = new Point(14, 59);
            this.lblSelectTspServer.Name = StringDecryptor.DecodeString(111643838);
            this.lblSelectTspServer.Size = new Size(131, 14);
            this.lblSelectTspServer.TabIndex = 1;
            this.lblSelectTspServer.Text = StringDecryptor.DecodeString(111643847);
            //
            // tlpTspServerSelected
            //
            this.tlpTspServerSelected.BorderStyle = BorderStyle.FixedSingle;
            this.tlpTspServerSelected.Controls.Add(this.btnSelectCertificate);
            this.tlpTspServerSelected.Controls.Add(this.rbCertificateStore);
            this.tlpTspServerSelected.Controls.Add(this.rbCertificateFile);
            this.tlpTspServerSelected.Controls.Add(this.btnBrowseCertificate);
            this.tlpTspServerSelected.Controls.Add(this.pnlDeletePolicyRequirement);
            this.tlpTspServerSelected.Controls.Add(this.lblPolicyRequirements);
            this.tlpTspServerSelected.Controls.Add(this.pnlAddPolicyRequirement);
            this.tlpTspServerSelected.Controls.Add(this.lbPolicyRequirements);
            this.tlpTspServerSelected.Controls.Add(this.lblPolicyHeader);
            this.tlpTspServerSelected.Controls.Add(this.lblUsesNonce);
            this.tlpTspServerSelected.Controls.Add(this.chkUsesNonce);
            this.tlpTspServerSelected.Controls.Add(this.txtTsaCertPassword);
            this.tlpTspServerSelected.Controls.Add(this.txtValidTo);
            this.tlpTspServerSelected.Controls.Add(this.txtValidFrom);
            this.tlpTspServerSelected.Controls.Add(this.lblValidTo);
            this.tlpTspServerSelected.Controls.Add(this.txtCertificateSubject);
            this.tlpTspServerSelected.Controls.Add(this.txtTsaCertPath);
            this.tlpTspServerSelected.Controls.Add(this.lblValidFrom);
            this.tlpTspServerSelected.Controls.Add(this.lblTsaCertPassword);
            this.tlpTspServerSelected.Controls.Add(this.lblTsaCertificate);
            this.tlpTspServerSelected.Controls.Add(this.txtTimestampPolicy);
            this.tlpTspServerSelected.Controls.Add(this.lblTimestampPolicy);
            this.tlpTspServerSelected.Controls.Add(this.cmbTspCertHashMethod);
            this.tlpTspServerSelected.Controls.Add(this.lblTspCertHashMethod);
            this.tlpTspServerSelected.Controls.Add(this.txtTsaUrl);
            this.tlpTspServerSelected.Controls.Add(this.lblTsaUrl);
            this.tlpTspServerSelected.Location = new Point(17, 91);
            this.tlpTspServerSelected.Margin = new Padding(10);
            this.tlpTspServerSelected.Name = StringDecryptor.DecodeString(111643890);
            this.tlpTspServerSelected.Size = new Size(479, 353);
            this.tlpTspServerSelected.TabIndex = 3;
            //
            // btnSelectCertificate
            //
            this.btnSelectCertificate.Location = new Point(400, 99);
            this.btnSelectCertificate.Name = StringDecryptor.DecodeString(111643679);
            this.btnSelectCertificate.Size = new Size(61, 23);
            this.btnSelectCertificate.TabIndex = 22;
            this.btnSelectCertificate.Text = StringDecryptor.DecodeString(111643683);
            this.btnSelectCertificate.UseVisualStyleBackColor = true;
            this.btnSelectCertificate.Click += new System.EventHandler(this.btnSelectCertificate_Click);
            //
            // rbCertificateStore
            //
            this.rbCertificateStore.AutoSize = true;
            this.rbCertificateStore.Location = new Point(112, 99);
            this.rbCertificateStore.Name = StringDecryptor.DecodeString(111643722);
            this.rbCertificateStore.Size = new Size(77, 18);
            this.rbCertificateStore.TabIndex = 21;
            this.rbCertificateStore.TabStop = true;
            this.rbCertificateStore.Text = StringDecryptor.DecodeString(111643736);
            this.rbCertificateStore.UseVisualStyleBackColor = true;
            //
            // rbCertificateFile
            //
            this.rbCertificateFile.AutoSize = true;
            this.rbCertificateFile.Location = new Point(112, 73);
            this.rbCertificateFile.Name = StringDecryptor.DecodeString(111643751);
            this.rbCertificateFile.Size = new Size(46, 18);
            this.rbCertificateFile.TabIndex = 20;
            this.rbCertificateFile.TabStop = true;
            this.rbCertificateFile.Text = StringDecryptor.DecodeString(111643771);
            this.rbCertificateFile.UseVisualStyleBackColor = true;
            this.rbCertificateFile.CheckedChanged += new System.EventHandler(this.rbCertificateFile_CheckedChanged);
            //
            // btnBrowseCertificate
            //
            this.btnBrowseCertificate.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.btnBrowseCertificate.Location = new Point(312, 70);
            this.btnBrowseCertificate.Name = StringDecryptor.DecodeString(111643760);
            this.btnBrowseCertificate.Size = new Size(24, 24);
            this.btnBrowseCertificate.TabIndex = 8;
            this.btnBrowseCertificate.Text = StringDecryptor.DecodeString(111644058);
            this.btnBrowseCertificate.UseVisualStyleBackColor = true;
            this.btnBrowseCertificate.Click += new System.EventHandler(this.btnBrowseCertificate_Click);
            //
            // pnlDeletePolicyRequirement
            //
            this.pnlDeletePolicyRequirement.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pnlDeletePolicyRequirement.BackColor = SystemColors.Window;
            this.pnlDeletePolicyRequirement.Image = ImageResources.GetDeleteImage();
            this.pnlDeletePolicyRequirement.Location = new Point(442, 283);
            this.pnlDeletePolicyRequirement.Margin = new Padding(3, 3, 0, 3);
            this.pnlDeletePolicyRequirement.Name = StringDecryptor.DecodeString(111644048);
            this.pnlDeletePolicyRequirement.Size = new Size(23, 22);
            this.pnlDeletePolicyRequirement.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pnlDeletePolicyRequirement.TabIndex = 7;
            this.pnlDeletePolicyRequirement.TabStop = false;
            this.pnlDeletePolicyRequirement.Click += new System.EventHandler(this.btnDelete_Click);
            this.pnlDeletePolicyRequirement.MouseEnter += new System.EventHandler(this.Pnl_MouseEnter);
            this.pnlDeletePolicyRequirement.MouseLeave += new System.EventHandler(this.Pnl_MouseLeave);
            //
            // lblPolicyRequirements
            //
            this.lblPolicyRequirements.AutoSize = true;
            this.lblPolicyRequirements.Location = new Point(13, 236);
            this.lblPolicyRequirements.Name = StringDecryptor.DecodeString(111644099);
            this.lblPolicyRequirements.Size = new Size(228, 14);
            this.lblPolicyRequirements.TabIndex = 18;
            this.lblPolicyRequirements.Text = StringDecryptor.DecodeString(111644151);
            //
            // pnlAddPolicyRequirement
            //
            this.pnlAddPolicyRequirement.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pnlAddPolicyRequirement.BackColor = SystemColors.Window;
            this.pnlAddPolicyRequirement.Image = ImageResources.GetAddImage();
            this.pnlAddPolicyRequirement.Location = new Point(442, 255);
            this.pnlAddPolicyRequirement.Margin = new Padding(3, 3, 0, 3);
            this.pnlAddPolicyRequirement.Name = StringDecryptor.DecodeString(111643970);
            this.pnlAddPolicyRequirement.Size = new Size(23, 22);
            this.pnlAddPolicyRequirement.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pnlAddPolicyRequirement.TabIndex = 6;
            this.pnlAddPolicyRequirement.TabStop = false;
            this.pnlAddPolicyRequirement.Click += new System.EventHandler(this.btnAdd_Click);
            this.pnlAddPolicyRequirement.MouseEnter += new System.EventHandler(this.Pnl_MouseEnter);
            this.pnlAddPolicyRequirement.MouseLeave += new System.EventHandler(this.Pnl_MouseLeave);
            //
            // lbPolicyRequirements
            //
            this.lbPolicyRequirements.FormattingEnabled = true;
            this.errorProvider.SetIconAlignment(this.lbPolicyRequirements, ErrorIconAlignment.BottomRight);
            this.lbPolicyRequirements.ItemHeight = 14;
            this.lbPolicyRequirements.Location = new Point(16, 255);
            this.lbPolicyRequirements.Margin = new Padding(3, 5, 3, 3);
            this.lbPolicyRequirements.Name = StringDecryptor.DecodeString(111644021);
            this.lbPolicyRequirements.Size = new Size(418, 88);
            this.lbPolicyRequirements.TabIndex = 19;
            this.lbPolicyRequirements.KeyDown += new KeyEventHandler(this.lbPolicyRequirements_KeyDown);
            this.lbPolicyRequirements.Validating += new System.ComponentModel.CancelEventHandler(this.ListBox_Validating);
            //
            // lblPolicyHeader
            //
            this.lblPolicyHeader.AutoSize = true;
            this.lblPolicyHeader.Font = new Font(StringDecryptor.DecodeString(111649420), 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblPolicyHeader.Location = new Point(15, 141);
            this.lblPolicyHeader.Margin = new Padding(10);
            this.lblPolicyHeader.Name = StringDecryptor.DecodeString(111648979);
            this.lblPolicyHeader.Size = new Size(236, 18);
            this.lblPolicyHeader.TabIndex = 11;
            this.lblPolicyHeader.Text = StringDecryptor.DecodeString(111641258);
            //
            // lblUsesNonce
            //
            this.lblUsesNonce.AutoSize = true;
            this.lblUsesNonce.Location = new Point(301, 45);
            this.lblUsesNonce.Name = StringDecryptor.DecodeString(111641339);
            this.lblUsesNonce.Size = new Size(139, 14);
            this.lblUsesNonce.TabIndex = 4;
            this.lblUsesNonce.Text = StringDecryptor.DecodeString(111641090);
            //
            // chkUsesNonce
            //
            this.chkUsesNonce.AutoSize = true;
            this.chkUsesNonce.Location = new Point(446, 46);
            this.chkUsesNonce.Name = StringDecryptor.DecodeString(111641165);
            this.chkUsesNonce.Size = new Size(15, 14);
            this.chkUsesNonce.TabIndex = 5;
            this.chkUsesNonce.UseVisualStyleBackColor = true;
            this.chkUsesNonce.CheckedChanged += new System.EventHandler(this.OnSettingsChanged);
            //
            // txtTsaCertPassword
            //
            this.txtTsaCertPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTsaCertPassword.BorderStyle = BorderStyle.FixedSingle;
            this.txtTsaCertPassword.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.txtTsaCertPassword.Location = new Point(394, 70);
            this.txtTsaCertPassword.Name = StringDecryptor.DecodeString(111641172);
            this.txtTsaCertPassword.Size = new Size(67, 22);
            this.txtTsaCertPassword.TabIndex = 10;
            this.txtTsaCertPassword.UseSystemPasswordChar = true;
            this.txtTsaCertPassword.Click += new System.EventHandler(this.ControlGotFocus);
            this.txtTsaCertPassword.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            this.txtTsaCertPassword.Enter += new System.EventHandler(this.ControlGotFocus);
            //
            // txtValidTo
            //
            this.txtValidTo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtValidTo.BorderStyle = BorderStyle.FixedSingle;
            this.txtValidTo.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.txtValidTo.Location = new Point(324, 202);
            this.txtValidTo.Name = StringDecryptor.DecodeString(111641213);
            this.txtValidTo.Size = new Size(139, 22);
            this.txtValidTo.TabIndex = 17;
            this.txtValidTo.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            this.txtValidTo.Validating += new System.ComponentModel.CancelEventHandler(this.DateTextBox_Validating);
            //
            // txtValidFrom
            //
            this.txtValidFrom.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtValidFrom.BorderStyle = BorderStyle.FixedSingle;
            this.txtValidFrom.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.txtValidFrom.Location = new Point(95, 200);
            this.txtValidFrom.Name = StringDecryptor.DecodeString(111641484);
            this.txtValidFrom.Size = new Size(129, 22);
            this.txtValidFrom.TabIndex = 15;
            this.txtValidFrom.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            this.txtValidFrom.Validating += new System.ComponentModel.CancelEventHandler(this.DateTextBox_Validating);
            //
            // lblValidTo
            //
            this.lblValidTo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblValidTo.AutoSize = true;
            this.lblValidTo.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblValidTo.Location = new Point(242, 204);
            this.lblValidTo.Margin = new Padding(3, 0, 10, 0);
            this.lblValidTo.Name = StringDecryptor.DecodeString(111641498);
            this.lblValidTo.Size = new Size(69, 14);
            this.lblValidTo.TabIndex = 16;
            this.lblValidTo.Text = StringDecryptor.DecodeString(111641512);
            //
            // txtCertificateSubject
            //
            this.txtCertificateSubject.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCertificateSubject.BorderStyle = BorderStyle.FixedSingle;
            this.txtCertificateSubject.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.txtCertificateSubject.Location = new Point(195, 99);
            this.txtCertificateSubject.Name = StringDecryptor.DecodeString(111641547);
            this.txtCertificateSubject.Size = new Size(199, 22);
            this.txtCertificateSubject.TabIndex = 7;
            this.txtCertificateSubject.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            //
            // txtTsaCertPath
            //
            this.txtTsaCertPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTsaCertPath.BorderStyle = BorderStyle.FixedSingle;
            this.txtTsaCertPath.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.txtTsaCertPath.Location = new Point(164, 71);
            this.txtTsaCertPath.Name = StringDecryptor.DecodeString(111641558);
            this.txtTsaCertPath.Size = new Size(142, 22);
            this.txtTsaCertPath.TabIndex = 7;
            this.txtTsaCertPath.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            //
            // lblValidFrom
            //
            this.lblValidFrom.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblValidFrom.AutoSize = true;
            this.lblValidFrom.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblValidFrom.Location = new Point(13, 202);
            this.lblValidFrom.Margin = new Padding(3, 0, 10, 0);
            this.lblValidFrom.Name = StringDecryptor.DecodeString(111641571);
            this.lblValidFrom.Size = new Size(69, 14);
            this.lblValidFrom.TabIndex = 14;
            this.lblValidFrom.Text = StringDecryptor.DecodeString(111641584);
            //
            // lblTsaCertPassword
            //
            this.lblTsaCertPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTsaCertPassword.AutoSize = true;
            this.lblTsaCertPassword.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblTsaCertPassword.Location = new Point(342, 72);
            this.lblTsaCertPassword.Margin = new Padding(3, 0, 10, 0);
            this.lblTsaCertPassword.Name = StringDecryptor.DecodeString(111641363);
            this.lblTsaCertPassword.Size = new Size(39, 14);
            this.lblTsaCertPassword.TabIndex = 9;
            this.lblTsaCertPassword.Text = StringDecryptor.DecodeString(111641403);
            //
            // lblTsaCertificate
            //
            this.lblTsaCertificate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTsaCertificate.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblTsaCertificate.Location = new Point(13, 72);
            this.lblTsaCertificate.Margin = new Padding(3, 0, 10, 0);
            this.lblTsaCertificate.Name = StringDecryptor.DecodeString(111641423);
            this.lblTsaCertificate.Size = new Size(88, 36);
            this.lblTsaCertificate.TabIndex = 6;
            this.lblTsaCertificate.Text = StringDecryptor.DecodeString(111641435);
            //
            // txtTimestampPolicy
            //
            this.txtTimestampPolicy.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTimestampPolicy.BorderStyle = BorderStyle.FixedSingle;
            this.txtTimestampPolicy.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.txtTimestampPolicy.Location = new Point(164, 172);
            this.txtTimestampPolicy.Name = StringDecryptor.DecodeString(111640706);
            this.txtTimestampPolicy.Size = new Size(299, 22);
            this.txtTimestampPolicy.TabIndex = 13;
            this.txtTimestampPolicy.Tag = StringDecryptor.DecodeString(111654387);
            this.txtTimestampPolicy.Click += new System.EventHandler(this.txtTimestampPolicy_GotFocus);
            this.txtTimestampPolicy.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            this.txtTimestampPolicy.Enter += new System.EventHandler(this.txtTimestampPolicy_GotFocus);
            this.txtTimestampPolicy.Validating += new System.ComponentModel.CancelEventHandler(this.PathTextBox_Validating);
            //
            // lblTimestampPolicy
            //
            this.lblTimestampPolicy.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTimestampPolicy.AutoSize = true;
            this.lblTimestampPolicy.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblTimestampPolicy.Location = new Point(13, 174);
            this.lblTimestampPolicy.Margin = new Padding(3, 0, 10, 0);
            this.lblTimestampPolicy.Name = StringDecryptor.DecodeString(111640750);
            this.lblTimestampPolicy.Size = new Size(138, 14);
            this.lblTimestampPolicy.TabIndex = 12;
            this.lblTimestampPolicy.Text = StringDecryptor.DecodeString(111640761);
            //
            // cmbTspCertHashMethod
            //
            this.cmbTspCertHashMethod.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTspCertHashMethod.FormattingEnabled = true;
            this.cmbTspCertHashMethod.Items.AddRange(new object[] { StringDecryptor.DecodeString(111654685), StringDecryptor.DecodeString(111654673), StringDecryptor.DecodeString(111654691), StringDecryptor.DecodeString(111654709) });
            this.cmbTspCertHashMethod.Location = new Point(126, 42);
            this.cmbTspCertHashMethod.Name = StringDecryptor.DecodeString(111640792);
            this.cmbTspCertHashMethod.Size = new Size(77, 22);
            this.cmbTspCertHashMethod.TabIndex = 3;
            this.cmbTspCertHashMethod.SelectedIndexChanged += new System.EventHandler(this.OnSettingsChanged);
            //
            // lblTspCertHashMethod
            //
            this.lblTspCertHashMethod.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTspCertHashMethod.AutoSize = true;
            this.lblTspCertHashMethod.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblTspCertHashMethod.Location = new Point(13, 45);
            this.lblTspCertHashMethod.Name = StringDecryptor.DecodeString(111649508);
            this.lblTspCertHashMethod.Size = new Size(106, 14);
            this.lblTspCertHashMethod.TabIndex = 2;
            this.lblTspCertHashMethod.Text = StringDecryptor.DecodeString(111643454);
            //
            // txtTsaUrl
            //
            this.txtTsaUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTsaUrl.BorderStyle = BorderStyle.FixedSingle;
            this.txtTsaUrl.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.txtTsaUrl.Location = new Point(126, 14);
            this.txtTsaUrl.Name = StringDecryptor.DecodeString(111640803);
            this.txtTsaUrl.Size = new Size(335, 22);
            this.txtTsaUrl.TabIndex = 1;
            this.txtTsaUrl.Tag = StringDecryptor.DecodeString(111654387);
            this.txtTsaUrl.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            this.txtTsaUrl.Validating += new System.ComponentModel.CancelEventHandler(this.UrlTextBox_Validating);
            //
            // lblTsaUrl
            //
            this.lblTsaUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTsaUrl.AutoSize = true;
            this.lblTsaUrl.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblTsaUrl.Location = new Point(13, 16);
            this.lblTsaUrl.Margin = new Padding(3, 0, 10, 0);
            this.lblTsaUrl.Name = StringDecryptor.DecodeString(111640590);
            this.lblTsaUrl.Size = new Size(88, 14);
            this.lblTsaUrl.TabIndex = 0;
            this.lblTsaUrl.Text = StringDecryptor.DecodeString(111640600);
            //
            // cmbSelectTspServer
            //
            this.cmbSelectTspServer.FormattingEnabled = true;
            this.cmbSelectTspServer.Location = new Point(158, 56);
            this.cmbSelectTspServer.Margin = new Padding(10, 10, 3, 3);
            this.cmbSelectTspServer.Name = StringDecryptor.DecodeString(111640611);
            this.cmbSelectTspServer.Size = new Size(270, 22);
            this.cmbSelectTspServer.TabIndex = 2;
            this.cmbSelectTspServer.DropDown += new System.EventHandler(this.cmbSelectTspServer_DropDown);
            this.cmbSelectTspServer.SelectedIndexChanged += new System.EventHandler(this.cmbSelectTspServer_SelectedIndexChanged);
            this.cmbSelectTspServer.TextUpdate += new System.EventHandler(this.cmbSelectTspServer_TextUpdate);
            this.cmbSelectTspServer.Leave += new System.EventHandler(this.cmbSelectTspServer_Leave);
            this.cmbSelectTspServer.Validating += new System.ComponentModel.CancelEventHandler(this.ListBox_Validating);
            //
            // tabProxy
            //
            this.tabProxy.Controls.Add(this.txtProxyPort);
            this.tabProxy.Controls.Add(this.txtProxyPassword);
            this.tabProxy.Controls.Add(this.txtProxyUser);
            this.tabProxy.Controls.Add(this.lblProxyPort);
            this.tabProxy.Controls.Add(this.txtProxyAddress);
            this.tabProxy.Controls.Add(this.lblProxyPassword);
            this.tabProxy.Controls.Add(this.lblProxyUser);
            this.tabProxy.Controls.Add(this.lblProxyAddress);
            this.tabProxy.Controls.Add(this.lblProxyHeader);
            this.tabProxy.Location = new Point(4, 23);
            this.tabProxy.Name = StringDecryptor.DecodeString(111640653);
            this.tabProxy.Padding = new Padding(3);
            this.tabProxy.Size = new Size(505, 457);
            this.tabProxy.TabIndex = 2;
            this.tabProxy.Text = StringDecryptor.DecodeString(111640670);
            this.tabProxy.UseVisualStyleBackColor = true;
            //
            // txtProxyPort
            //
            this.txtProxyPort.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtProxyPort.BorderStyle = BorderStyle.FixedSingle;
            this.txtProxyPort.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.txtProxyPort.Location = new Point(148, 133);
            this.txtProxyPort.Name = StringDecryptor.DecodeString(111640658);
            this.txtProxyPort.Size = new Size(340, 22);
            this.txtProxyPort.TabIndex = 8;
            this.txtProxyPort.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            //
            // txtProxyPassword
            //
            this.txtProxyPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtProxyPassword.BorderStyle = BorderStyle.FixedSingle;
            this.txtProxyPassword.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.txtProxyPassword.Location = new Point(148, 105);
            this.txtProxyPassword.Name = StringDecryptor.DecodeString(111640695);
            this.txtProxyPassword.Size = new Size(340, 22);
            this.txtProxyPassword.TabIndex = 6;
            this.txtProxyPassword.UseSystemPasswordChar = true;
            this.txtProxyPassword.Click += new System.EventHandler(this.ControlGotFocus);
            this.txtProxyPassword.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            this.txtProxyPassword.Enter += new System.EventHandler(this.ControlGotFocus);
            //
            // txtProxyUser
            //
            this.txtProxyUser.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtProxyUser.BorderStyle = BorderStyle.FixedSingle;
            this.txtProxyUser.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.txtProxyUser.Location = new Point(148, 77);
            this.txtProxyUser.Name = StringDecryptor.DecodeString(111640986);
            this.txtProxyUser.Size = new Size(340, 22);
            this.txtProxyUser.TabIndex = 4;
            this.txtProxyUser.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            //
            // lblProxyPort
            //
            this.lblProxyPort.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblProxyPort.AutoSize = true;
            this.lblProxyPort.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblProxyPort.Location = new Point(16, 135);
            this.lblProxyPort.Margin = new Padding(3, 0, 10, 0);
            this.lblProxyPort.Name = StringDecryptor.DecodeString(111640997);
            this.lblProxyPort.Size = new Size(53, 14);
            this.lblProxyPort.TabIndex = 7;
            this.lblProxyPort.Text = StringDecryptor.DecodeString(111641033);
            //
            // txtProxyAddress
            //
            this.txtProxyAddress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtProxyAddress.BorderStyle = BorderStyle.FixedSingle;
            this.txtProxyAddress.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.txtProxyAddress.Location = new Point(148, 49);
            this.txtProxyAddress.Name = StringDecryptor.DecodeString(111641052);
            this.txtProxyAddress.Size = new Size(340, 22);
            this.txtProxyAddress.TabIndex = 2;
            this.txtProxyAddress.TextChanged += new System.EventHandler(this.OnSettingsChanged);
            this.txtProxyAddress.Validating += new System.ComponentModel.CancelEventHandler(this.UrlTextBox_Validating);
            //
            // lblProxyPassword
            //
            this.lblProxyPassword.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblProxyPassword.AutoSize = true;
            this.lblProxyPassword.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblProxyPassword.Location = new Point(16, 107);
            this.lblProxyPassword.Margin = new Padding(3, 0, 10, 0);
            this.lblProxyPassword.Name = StringDecryptor.DecodeString(111641064);
            this.lblProxyPassword.Size = new Size(104, 14);
            this.lblProxyPassword.TabIndex = 5;
            this.lblProxyPassword.Text = StringDecryptor.DecodeString(111640842);
            //
            // lblProxyUser
            //
            this.lblProxyUser.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblProxyUser.AutoSize = true;
            this.lblProxyUser.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblProxyUser.Location = new Point(16, 79);
            this.lblProxyUser.Margin = new Padding(3, 0, 10, 0);
            this.lblProxyUser.Name = StringDecryptor.DecodeString(111640865);
            this.lblProxyUser.Size = new Size(103, 14);
            this.lblProxyUser.TabIndex = 3;
            this.lblProxyUser.Text = StringDecryptor.DecodeString(111640907);
            //
            // lblProxyAddress
            //
            this.lblProxyAddress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblProxyAddress.AutoSize = true;
            this.lblProxyAddress.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblProxyAddress.Location = new Point(16, 51);
            this.lblProxyAddress.Margin = new Padding(3, 0, 10, 0);
            this.lblProxyAddress.Name = StringDecryptor.DecodeString(111640932);
            this.lblProxyAddress.Size = new Size(119, 14);
            this.lblProxyAddress.TabIndex = 1;
            this.lblProxyAddress.Text = StringDecryptor.DecodeString(111642255);
            //
            // lblProxyHeader
            //
            this.lblProxyHeader.AutoSize = true;
            this.lblProxyHeader.Font = new Font(StringDecryptor.DecodeString(111649420), 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lblProxyHeader.ForeColor = SystemColors.HotTrack;
            this.lblProxyHeader.Location = new Point(13, 13);
            this.lblProxyHeader.Margin = new Padding(10);
            this.lblProxyHeader.Name = StringDecryptor.DecodeString(111649389);
            this.lblProxyHeader.Size = new Size(143, 23);
            this.lblProxyHeader.TabIndex = 0;
            this.lblProxyHeader.Text = StringDecryptor.DecodeString(111642260);
            //
            // btnOptionsCancel
            //
            this.btnOptionsCancel.DialogResult = DialogResult.Cancel;
            this.btnOptionsCancel.Location = new Point(450, 512);
            this.btnOptionsCancel.Name = StringDecryptor.DecodeString(111652120);
            this.btnOptionsCancel.Size = new Size(75, 23);
            this.btnOptionsCancel.TabIndex = 2;
            this.btnOptionsCancel.Text = StringDecryptor.DecodeString(111649653);
            this.btnOptionsCancel.UseVisualStyleBackColor = true;
            this.btnOptionsCancel.Click += new System.EventHandler(this.btnOptionsCancel_Click);
            //
            // btnOptionsOK
            //
            this.btnOptionsOK.Enabled = false;
            this.btnOptionsOK.Location = new Point(369, 512);
            this.btnOptionsOK.Name = StringDecryptor.DecodeString(111652961);
            this.btnOptionsOK.Size = new Size(75, 23);
            this.btnOptionsOK.TabIndex = 1;
            this.btnOptionsOK.Text = StringDecryptor.DecodeString(111652979);
            this.btnOptionsOK.UseVisualStyleBackColor = true;
            this.btnOptionsOK.Click += new System.EventHandler(this.btnOptionsOK_Click);
            //
            // openFile
            //
            this.openFile.Filter = StringDecryptor.DecodeString(111642301);
            //
            // errorProvider
            //
            this.errorProvider.ContainerControl = this;
            //
            // frmOptions
            //
            this.AutoScaleDimensions = new SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.CancelButton = this.btnOptionsCancel;
            this.ClientSize = new Size(537, 547);
            this.Controls.Add(this.btnOptionsOK);
            this.Controls.Add(this.btnOptionsCancel);
            this.Controls.Add(this.tabOptions);
            this.Font = new Font(StringDecryptor.DecodeString(111649420), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringDecryptor.DecodeString(111642144);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringDecryptor.DecodeString(111642191);
            this.Load += new System.EventHandler(this.frmOptions_Load);
            this.tabOptions.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tabTspServers.ResumeLayout(false);
            this.tabTspServers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDeleteTspServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAddTspServer)).EndInit();
            this.tlpTspServerSelected.ResumeLayout(false);
            this.tlpTspServerSelected.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDeletePolicyRequirement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAddPolicyRequirement)).EndInit();
            this.tabProxy.ResumeLayout(false);
            this.tabProxy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
