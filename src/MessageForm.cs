/*
 * Shows a read-only multiline text box with a close button; the constructor runs its argument
 * through PasswordDecoder.Decrypt and displays the result.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
public sealed class MessageForm : Form
{
	private IContainer components;

	private Button closeButton;

	private TextBox messageTextBox;

	public MessageForm(string text)
	{
		this.InitializeComponent();
		PasswordDecoder decoder = new PasswordDecoder();
		this.messageTextBox.Text = decoder.Decrypt(text);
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
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MessageForm));
		this.closeButton = new Button();
		this.messageTextBox = new TextBox();
		SuspendLayout();
		this.closeButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
		this.closeButton.DialogResult = DialogResult.Cancel;
		this.closeButton.Location = new Point(197, 146);
		this.closeButton.Name = StringDecryptor.DecodeString(111649667);
		this.closeButton.Size = new Size(75, 23);
		this.closeButton.TabIndex = 6;
		this.closeButton.Text = StringDecryptor.DecodeString(111649684);
		this.closeButton.UseVisualStyleBackColor = true;
		this.messageTextBox.AllowDrop = true;
		this.messageTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		this.messageTextBox.BorderStyle = BorderStyle.FixedSingle;
		this.messageTextBox.Font = new Font(StringDecryptor.DecodeString(111649420), 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.messageTextBox.Location = new Point(12, 12);
		this.messageTextBox.Multiline = true;
		this.messageTextBox.Name = StringDecryptor.DecodeString(111642206);
		this.messageTextBox.ReadOnly = true;
		this.messageTextBox.Size = new Size(260, 128);
		this.messageTextBox.TabIndex = 7;
		this.messageTextBox.TabStop = false;
		base.AutoScaleDimensions = new SizeF(6f, 14f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.CancelButton = this.closeButton;
		base.ClientSize = new Size(284, 181);
		base.Controls.Add(this.messageTextBox);
		base.Controls.Add(this.closeButton);
		this.Font = new Font(StringDecryptor.DecodeString(111649420), 9f);
		base.FormBorderStyle = FormBorderStyle.FixedSingle;
		base.Icon = (Icon)componentResourceManager.GetObject(StringDecryptor.DecodeString(111649596));
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringDecryptor.DecodeString(111642213);
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringDecryptor.DecodeString(111642230);
		ResumeLayout(false);
		PerformLayout();
	}
}
