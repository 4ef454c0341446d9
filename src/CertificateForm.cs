/// <summary>
/// Shows a modal picker of the current user's personal-store certificates that are valid now, have
/// a private key and allow digital signature or non-repudiation. The constructor builds the
/// controls and then fills the grid. Each single-row selection copies that row's serial, subject
/// and issuer into fields, which callers read through the public getters after the dialog closes
/// with OK.
/// </summary>
internal sealed class CertificateForm : System.Windows.Forms.Form
{
private string selectedSerial;
private string selectedIssuer;
private string selectedSubject;
private System.ComponentModel.IContainer components;
private System.Windows.Forms.TextBox textBoxInfo;
private System.Windows.Forms.DataGridView dataGridCertificates;
private System.Windows.Forms.Button btnOk;
private System.Windows.Forms.Button btnExtra;
private System.Windows.Forms.Button btnCancel;
private System.Windows.Forms.ToolTip toolTip;
private System.Windows.Forms.DataGridViewTextBoxColumn colSerial;
private System.Windows.Forms.DataGridViewTextBoxColumn colSubject;
private System.Windows.Forms.DataGridViewTextBoxColumn colIssuer;
private System.Windows.Forms.DataGridViewTextBoxColumn colValidTo;
public CertificateForm(bool allCertificates)
{
// Must run before LoadCertificates, which adds rows to the grid created here.
InitializeComponent();
LoadCertificates(allCertificates);
}
public string GetSelectedSerial()
{
return selectedSerial;
}
private void SetSelectedSerial(string value)
{
selectedSerial = value;
}
public string GetSelectedIssuer()
{
return selectedIssuer;
}
private void SetSelectedIssuer(string value)
{
selectedIssuer = value;
}
public string GetSelectedSubject()
{
return selectedSubject;
}
private void SetSelectedSubject(string value)
{
selectedSubject = value;
}
private void CertificateForm_Load(object sender, System.EventArgs e)
{
// Enables OK only if some row is already selected when the form first shows.
btnOk.Enabled = dataGridCertificates.SelectedRows.Count > 0;
}
private void btnExtra_Click(object sender, System.EventArgs e)
{
}
private void btnOk_Click(object sender, System.EventArgs e)
{
DialogResult = System.Windows.Forms.DialogResult.OK;
Close();
}
private void btnCancel_Click(object sender, System.EventArgs e)
{
DialogResult = System.Windows.Forms.DialogResult.Cancel;
Close();
}
private void dataGridCertificates_SelectionChanged(object sender, System.EventArgs e)
{
// Zero or several selected rows leave the fields holding the previous choice. Cell indexes 0, 1
// and 2 follow the serial, subject and issuer column order.
if (dataGridCertificates.SelectedRows.Count != 1)
{
return;
}
SetSelectedSerial(dataGridCertificates.SelectedRows[0].Cells[0].Value.ToString());
SetSelectedSubject(dataGridCertificates.SelectedRows[0].Cells[1].Value.ToString());
SetSelectedIssuer(dataGridCertificates.SelectedRows[0].Cells[2].Value.ToString());
}
private void dataGridCertificates_CellMouseDoubleClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
{
// Double-clicking any cell accepts the current selection just as OK does.
btnOk_Click(null, null);
}
private void LoadCertificates(bool allCertificates)
{
try
{
System.Security.Cryptography.X509Certificates.X509Certificate2 certificate;
string subjectName, issuerName;
string[] subjectParts, issuerParts;
System.Security.Cryptography.X509Certificates.X509Store store = new System.Security.Cryptography.X509Certificates.X509Store(System.Security.Cryptography.X509Certificates.StoreName.My, System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser);
store.Open(System.Security.Cryptography.X509Certificates.OpenFlags.ReadOnly);
System.Security.Cryptography.X509Certificates.X509KeyUsageExtension keyUsage;
System.Security.Cryptography.X509Certificates.X509Certificate2Enumerator enumerator = store.Certificates.GetEnumerator();
while (enumerator.MoveNext())
{
certificate = enumerator.Current;
// Keeps a certificate only if NotBefore <= now <= NotAfter, so one expiring yesterday or starting
// tomorrow is skipped.
if (!(certificate.NotAfter < System.DateTime.Now) && !(certificate.NotBefore > System.DateTime.Now) && certificate.HasPrivateKey)
{
// The extension is looked up by a decoded key and cast to X509KeyUsageExtension, and certificates
// without it are skipped.
keyUsage = (System.Security.Cryptography.X509Certificates.X509KeyUsageExtension)certificate.Extensions[StringDecryptor.DecodeString(111652843)];
if (keyUsage != null)
{
// Either flag bit is enough, so a certificate with NonRepudiation but not DigitalSignature is
// still listed.
if ((keyUsage.KeyUsages & System.Security.Cryptography.X509Certificates.X509KeyUsageFlags.DigitalSignature) != 0 || (keyUsage.KeyUsages & System.Security.Cryptography.X509Certificates.X509KeyUsageFlags.NonRepudiation) != 0)
{
subjectName = string.Empty;
issuerName = string.Empty;
// Format(true) puts each name component on its own line, and splitting on the two decoded
// separators with RemoveEmptyEntries leaves one "key=value" entry per component.
foreach (string subjectLine in certificate.SubjectName.Format(true).Split(new string[] {StringDecryptor.DecodeString(111652859), StringDecryptor.DecodeString(111652851)}, System.StringSplitOptions.RemoveEmptyEntries))
{
subjectParts = subjectLine.Split(new char[] {'='});
if (subjectParts[0].Trim() == StringDecryptor.DecodeString(111652619))
{
subjectName = subjectParts[1];
}
// The second key is only a fallback: the first key overwrites whatever is found, so it wins
// whichever order the components come in.
if (subjectName == string.Empty && subjectParts[0].Trim() == StringDecryptor.DecodeString(111652610))
{
subjectName = subjectParts[1];
}
}
foreach (string issuerLine in certificate.IssuerName.Format(true).Split(new string[] {StringDecryptor.DecodeString(111652859), StringDecryptor.DecodeString(111652851)}, System.StringSplitOptions.RemoveEmptyEntries))
{
issuerParts = issuerLine.Split(new char[] {'='});
if (issuerParts[0].Trim() == StringDecryptor.DecodeString(111652619))
{
issuerName = issuerParts[1];
}
if (issuerName == string.Empty && issuerParts[0].Trim() == StringDecryptor.DecodeString(111652610))
{
issuerName = issuerParts[1];
}
}
// Values go in grid column order, with the NotAfter DateTime feeding the valid-to column.
dataGridCertificates.Rows.Add(new object[] {certificate.SerialNumber, subjectName, issuerName, certificate.NotAfter});
}
}
}
}
store.Close();
// The decoded column name is the same one given to colSubject, so rows are sorted by subject, A to
// Z.
dataGridCertificates.Sort(dataGridCertificates.Columns[StringDecryptor.DecodeString(111652633)], System.ComponentModel.ListSortDirection.Ascending);
} catch (System.Exception)
{
}
}
protected override void Dispose(bool disposing)
{
// components owns the tooltip, so disposing it releases the tooltip as well.
if (disposing && components != null)
{
components.Dispose();
}
base.Dispose(disposing);
}
/// <summary>
/// Builds the grid with the serial column hidden, makes OK the Enter button and Cancel the Escape
/// button, and hides the extra button.
/// </summary>
private void InitializeComponent()
{
components = new System.ComponentModel.Container();
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CertificateForm));
textBoxInfo = new System.Windows.Forms.TextBox();
dataGridCertificates = new System.Windows.Forms.DataGridView();
colSerial = new System.Windows.Forms.DataGridViewTextBoxColumn();
colSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
colIssuer = new System.Windows.Forms.DataGridViewTextBoxColumn();
colValidTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
btnOk = new System.Windows.Forms.Button();
btnExtra = new System.Windows.Forms.Button();
btnCancel = new System.Windows.Forms.Button();
toolTip = new System.Windows.Forms.ToolTip(components);
((System.ComponentModel.ISupportInitialize)dataGridCertificates).BeginInit();
this.SuspendLayout();
textBoxInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
textBoxInfo.BackColor = System.Drawing.Color.White;
textBoxInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
textBoxInfo.Location = new System.Drawing.Point(12, 13);
textBoxInfo.Multiline = true;
textBoxInfo.Name = StringDecryptor.DecodeString(111652648);
textBoxInfo.ReadOnly = true;
textBoxInfo.Size = new System.Drawing.Size(561, 122);
textBoxInfo.TabIndex = 55;
textBoxInfo.TabStop = false;
textBoxInfo.Text = resources.GetString(StringDecryptor.DecodeString(111652661));
dataGridCertificates.AllowUserToAddRows = false;
dataGridCertificates.AllowUserToDeleteRows = false;
dataGridCertificates.AllowUserToResizeRows = false;
dataGridCertificates.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
dataGridCertificates.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
dataGridCertificates.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
dataGridCertificates.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
dataGridCertificates.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
dataGridCertificates.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {colSerial, colSubject, colIssuer, colValidTo});
dataGridCertificates.Location = new System.Drawing.Point(12, 122);
dataGridCertificates.MultiSelect = false;
dataGridCertificates.Name = StringDecryptor.DecodeString(111652701);
dataGridCertificates.ReadOnly = true;
dataGridCertificates.RowHeadersVisible = false;
dataGridCertificates.RowTemplate.Height = 18;
dataGridCertificates.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
dataGridCertificates.Size = new System.Drawing.Size(561, 258);
dataGridCertificates.TabIndex = 0;
dataGridCertificates.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(dataGridCertificates_CellMouseDoubleClick);
dataGridCertificates.SelectionChanged += new System.EventHandler(dataGridCertificates_SelectionChanged);
colSerial.HeaderText = StringDecryptor.DecodeString(111652712);
colSerial.Name = StringDecryptor.DecodeString(111651975);
colSerial.ReadOnly = true;
colSerial.Visible = false;
colSubject.HeaderText = StringDecryptor.DecodeString(111651985);
colSubject.Name = StringDecryptor.DecodeString(111652633);
colSubject.ReadOnly = true;
colIssuer.HeaderText = StringDecryptor.DecodeString(111652000);
colIssuer.Name = StringDecryptor.DecodeString(111652039);
colIssuer.ReadOnly = true;
colValidTo.FillWeight = 80f;
colValidTo.HeaderText = StringDecryptor.DecodeString(111652055);
colValidTo.Name = StringDecryptor.DecodeString(111652071);
colValidTo.ReadOnly = true;
btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
btnOk.Location = new System.Drawing.Point(417, 387);
btnOk.Name = StringDecryptor.DecodeString(111652086);
btnOk.Size = new System.Drawing.Size(75, 25);
btnOk.TabIndex = 2;
btnOk.Text = StringDecryptor.DecodeString(111651850);
toolTip.SetToolTip(btnOk, StringDecryptor.DecodeString(111651841));
btnOk.UseVisualStyleBackColor = true;
btnOk.Click += new System.EventHandler(btnOk_Click);
btnExtra.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
btnExtra.Location = new System.Drawing.Point(288, 387);
btnExtra.Name = StringDecryptor.DecodeString(111651920);
btnExtra.Size = new System.Drawing.Size(123, 25);
btnExtra.TabIndex = 1;
btnExtra.Text = StringDecryptor.DecodeString(111651966);
toolTip.SetToolTip(btnExtra, StringDecryptor.DecodeString(111652241));
btnExtra.UseVisualStyleBackColor = true;
btnExtra.Visible = false;
btnExtra.Click += new System.EventHandler(btnExtra_Click);
btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
btnCancel.Location = new System.Drawing.Point(498, 387);
btnCancel.Name = StringDecryptor.DecodeString(111652120);
btnCancel.Size = new System.Drawing.Size(75, 25);
btnCancel.TabIndex = 3;
btnCancel.Text = StringDecryptor.DecodeString(111652136);
toolTip.SetToolTip(btnCancel, StringDecryptor.DecodeString(111652155));
btnCancel.UseVisualStyleBackColor = true;
btnCancel.Click += new System.EventHandler(btnCancel_Click);
AcceptButton = btnOk;
this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 14f);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.BackColor = System.Drawing.Color.White;
CancelButton = btnCancel;
ClientSize = new System.Drawing.Size(585, 424);
this.Controls.Add(btnCancel);
this.Controls.Add(btnExtra);
this.Controls.Add(btnOk);
this.Controls.Add(dataGridCertificates);
this.Controls.Add(textBoxInfo);
this.Font = new System.Drawing.Font(StringDecryptor.DecodeString(111649420), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
MaximizeBox = false;
MinimizeBox = false;
this.MinimumSize = new System.Drawing.Size(470, 320);
this.Name = StringDecryptor.DecodeString(111649438);
ShowIcon = false;
ShowInTaskbar = false;
StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
this.Text = StringDecryptor.DecodeString(111649454);
Load += new System.EventHandler(CertificateForm_Load);
((System.ComponentModel.ISupportInitialize)dataGridCertificates).EndInit();
this.ResumeLayout(false);
this.PerformLayout();
}
}
