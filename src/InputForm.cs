/*
 * Asks for one line of text in a modal dialog. OK stays disabled until the box holds a non-blank
 * value, and clicking OK copies the text so the caller can read it with GetEnteredText after the
 * dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
public sealed class InputForm : Form
{
	private string enteredText;

	private IContainer components;

	private TextBox inputTextBox;

	private Button cancelButton;

	private Button okButton;

	private Label inputLabel;

	private Label promptLabel;

	public InputForm()
	{
		this.InitializeComponent();
	}

	public string GetEnteredText()
	{
		// Returns null unless OK was clicked, so a cancelled dialog yields null.
		return this.enteredText;
	}

	private void OkButton_Click(object sender, EventArgs e)
	{
		this.enteredText = this.inputTextBox.Text;
	}

	private void InputTextBox_TextChanged(object sender, EventArgs e)
	{
		if (string.IsNullOrWhiteSpace(this.inputTextBox.Text))
		{
			this.okButton.Enabled = false;
		}
		else
		{
			this.okButton.Enabled = true;
		}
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
		this.inputTextBox = new TextBox();
		this.cancelButton = new Button();
		this.okButton = new Button();
		this.inputLabel = new Label();
		this.promptLabel = new Label();
		SuspendLayout();
		this.inputTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.inputTextBox.BorderStyle = BorderStyle.FixedSingle;
		this.inputTextBox.Font = new Font(StringDecryptor.DecodeString(111649420), 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.inputTextBox.Location = new Point(120, 60);
		this.inputTextBox.Name = StringDecryptor.DecodeString(111649642);
		this.inputTextBox.Size = new Size(313, 22);
		this.inputTextBox.TabIndex = 2;
		this.inputTextBox.TextChanged += InputTextBox_TextChanged;
		this.cancelButton.DialogResult = DialogResult.Cancel;
		this.cancelButton.Location = new Point(358, 98);
		this.cancelButton.Name = StringDecryptor.DecodeString(111652120);
		this.cancelButton.Size = new Size(75, 25);
		this.cancelButton.TabIndex = 4;
		this.cancelButton.Text = StringDecryptor.DecodeString(111649653);
		this.cancelButton.UseVisualStyleBackColor = true;
		this.okButton.DialogResult = DialogResult.OK;
		this.okButton.Enabled = false;
		this.okButton.Location = new Point(277, 98);
		this.okButton.Name = StringDecryptor.DecodeString(111648898);
		this.okButton.Size = new Size(75, 25);
		this.okButton.TabIndex = 3;
		this.okButton.Text = StringDecryptor.DecodeString(111648917);
		this.okButton.UseVisualStyleBackColor = true;
		this.okButton.Click += OkButton_Click;
		this.inputLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.inputLabel.AutoSize = true;
		this.inputLabel.Font = new Font(StringDecryptor.DecodeString(111649420), 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.inputLabel.Location = new Point(12, 62);
		this.inputLabel.Margin = new Padding(3, 0, 10, 0);
		this.inputLabel.Name = StringDecryptor.DecodeString(111648930);
		this.inputLabel.Size = new Size(95, 14);
		this.inputLabel.TabIndex = 1;
		this.inputLabel.Text = StringDecryptor.DecodeString(111648971);
		this.promptLabel.AutoSize = true;
		this.promptLabel.Font = new Font(StringDecryptor.DecodeString(111649420), 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.promptLabel.Location = new Point(12, 20);
		this.promptLabel.Margin = new Padding(10, 11, 10, 11);
		this.promptLabel.Name = StringDecryptor.DecodeString(111648979);
		this.promptLabel.Size = new Size(341, 14);
		this.promptLabel.TabIndex = 0;
		this.promptLabel.Text = StringDecryptor.DecodeString(111649020);
		base.AcceptButton = this.okButton;
		base.AutoScaleDimensions = new SizeF(6f, 14f);
		base.AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = SystemColors.Window;
		base.CancelButton = this.cancelButton;
		base.ClientSize = new Size(445, 136);
		base.Controls.Add(this.promptLabel);
		base.Controls.Add(this.inputLabel);
		base.Controls.Add(this.okButton);
		base.Controls.Add(this.cancelButton);
		base.Controls.Add(this.inputTextBox);
		this.Font = new Font(StringDecryptor.DecodeString(111649420), 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
		base.FormBorderStyle = FormBorderStyle.FixedDialog;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = StringDecryptor.DecodeString(111648823);
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = StringDecryptor.DecodeString(111648855);
		ResumeLayout(false);
		PerformLayout();
	}
}
