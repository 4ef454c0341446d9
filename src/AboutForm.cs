/*
 * Shows a fixed-size dialog with a logo, text labels and two buttons. The constructor builds the
 * controls and keeps a caller-supplied callback, Load fills in the assembly version, and the
 * action button hands control back through that callback.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
internal sealed class AboutForm : Form
{
	public delegate void ExitCallback();

	private AboutForm.ExitCallback exitCallback;

	private IContainer components;

	private PictureBox logoPictureBox;

	private Label titleLabel;

	private Label versionCaptionLabel;

	private Label versionLabel;

	private Label infoLabel;

	private Button closeButton;

	private Label detailLabel;

	private Label noteLabel;

	private Button actionButton;

	public AboutForm(AboutForm.ExitCallback callback)
	{
		InitializeComponent();
		this.exitCallback = callback;
	}

	private void AboutForm_Load(object sender, EventArgs e)
	{
		// IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so the appended suffix
		// depends on the bitness the program runs as.
		this.versionLabel.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString() + (IntPtr.Size == 4 ? StringDecryptor.DecodeString(111649478) : StringDecryptor.DecodeString(111649462));
	}

	private void ActionButton_Click(object sender, EventArgs e)
	{
		// This button sets no DialogResult, so the form stays open unless the callback closes it;
		// the close button, as CancelButton, closes the form on its own.
		this.exitCallback();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(AboutForm));
		this.logoPictureBox = new PictureBox();
		this.titleLabel = new Label();
		this.versionCaptionLabel = new Label();
		this.versionLabel = new Label();
		this.infoLabel = new Label();
		this.closeButton = new Button();
		this.detailLabel = new Label();
		this.noteLabel = new Label();
		this.actionButton = new Button();
		((ISupportInitialize)this.logoPictureBox).BeginInit();
		SuspendLayout();
		this.logoPictureBox.Image = ImageResources.GetLogo();
		this.logoPictureBox.Location = new Point(13, 14);
		this.logoPictureBox.Name = StringDecryptor.DecodeString(111649494);
		this.logoPictureBox.Size = new Size(32, 32);
		this.logoPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
		this.logoPictureBox.TabIndex = 0;
		this.logoPictureBox.TabStop = false;
		this.titleLabel.AutoSize = true;
		this.titleLabel.Font = new Font(StringDecryptor.DecodeString(111649420), 11.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.titleLabel.Location = new Point(55, 14);
		this.titleLabel.Name = StringDecryptor.DecodeString(111649508);
		this.titleLabel.Size = new Size(293, 18);
		this.titleLabel.TabIndex = 1;
		this.titleLabel.Text = StringDecryptor.DecodeString(111649527);
		this.versionCaptionLabel.AutoSize = true;
		this.versionCaptionLabel.Location = new Point(55, 43);
		this.versionCaptionLabel.Name = StringDecryptor.DecodeString(111649318);
		this.versionCaptionLabel.Size = new Size(43, 14);
		this.versionCaptionLabel.TabIndex = 2;
		this.versionCaptionLabel.Text = StringDecryptor.DecodeString(111649337);
		this.versionLabel.AutoSize = true;
		this.versionLabel.Location = new Point(102, 43);
		this.versionLabel.Name = StringDecryptor.DecodeString(111649355);
		this.versionLabel.Size = new Size(42, 14);
		this.versionLabel.TabIndex = 3;
		this.versionLabel.Text = StringDecryptor.DecodeString(111649370);
		this.infoLabel.AutoSize = true;
		this.infoLabel.Location = new Point(55, 57);
		this.infoLabel.Name = StringDecryptor.DecodeString(111649389);
		this.infoLabel.Size = new Size(109, 14);
		this.infoLabel.TabIndex = 4;
		this.infoLabel.Text = StringDecryptor.DecodeString(111649376);
		this.closeButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.closeButton.DialogResult = DialogResult.Cancel;
		this.closeButton.Location = new Point(273, 110);
		this.closeButton.Name = StringDecryptor.DecodeString(111649667);
		this.closeButton.Size = new Size(75, 23);
		this.closeButton.TabIndex = 5;
		this.closeButton.Text = StringDecryptor.DecodeString(111649684);
		this.closeButton.UseVisualStyleBackColor = true;
		this.detailLabel.AutoSize = true;
		this.detailLabel.Location = new Point(55, 71);
		this.detailLabel.Name = StringDecryptor.DecodeString(111649370);
		this.detailLabel.Size = new Size(195, 14);
		this.detailLabel.TabIndex = 6;
		this.detailLabel.Text = StringDecryptor.DecodeString(111649727);
		this.noteLabel.AutoSize = true;
		this.noteLabel.Location = new Point(164, 85);
		this.noteLabel.Name = StringDecryptor.DecodeString(111649749);
		this.noteLabel.Size = new Size(134, 14);
		this.noteLabel.TabIndex = 7;
		this.noteLabel.Text = StringDecryptor.DecodeString(111649768);
		this.actionButton.Location = new Point(13, 110);
		this.actionButton.Name = StringDecryptor.DecodeString(111649546);
		this.actionButton.Size = new Size(120, 23);
		this.actionButton.TabIndex = 8;
		this.actionButton.Text = StringDecryptor.DecodeString(111649555);
		this.actionButton.UseVisualStyleBackColor = true;
		this.actionButton.Click += ActionButton_Click;
		base.AutoScaleDimensions = new SizeF(6f, 14f);
		base.AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = Color.White;
		base.CancelButton = this.closeButton;
		base.ClientSize = new Size(360, 145);
		base.Controls.Add(this.actionButton);
		base.Controls.Add(this.noteLabel);
		base.Controls.Add(this.detailLabel);
		base.Controls.Add(this.closeButton);
		base.Controls.Add(this.infoLabel);
		base.Controls.Add(this.versionLabel);
		base.Controls.Add(this.versionCaptionLabel);
		base.Controls.Add(this.titleLabel);
		base.Controls.Add(this.logoPictureBox);
		this.Font = new Font(StringDecryptor.DecodeString(111649420), 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
		base.FormBorderStyle = FormBorderStyle.FixedSingle;
		base.Icon = (Icon)componentResourceManager.GetObject(StringDecryptor.DecodeString(111649596));
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringDecryptor.DecodeString(111649611);
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = StringDecryptor.DecodeString(111649628);
		base.Load += AboutForm_Load;
		((ISupportInitialize)this.logoPictureBox).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
