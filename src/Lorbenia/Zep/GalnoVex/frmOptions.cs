namespace Lorbenia.Zep.GalnoVex
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public sealed partial class frmOptions : Form
    {
        private bool frmLoaded = false;
        private List<Config.TsaServer> currentSettings;
        private Hashtable currentPolicySettings;
        private int currentErrorsCount = 0;
        private int shownTspIndex = -1;

        public frmOptions()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Form_Load
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void frmOptions_Load(object sender, EventArgs e)
        {
            try
            {
                //General panel
                this.SetSigningMode(Config.General.Mode);
                this.txtOrganization.Text = Config.General.Organization;
                this.SetHashMethod(this.cmbSignatureHash, Config.General.HashMethod);
                this.txtCountry.Text = Config.General.Country;
                this.txtCity.Text = Config.General.City;
                this.txtDepartment.Text = Config.General.Department;
                this.txtTimestampServerHost.Text = Config.Timestamp.ServerHost;
                this.txtTimestampServerName.Text = Config.Timestamp.ServerName;
                this.cmbTimeout.SelectedIndex = Config.Timestamp.Timeout;

                //TSP servers panel
                this.shownTspIndex = -1;
                // The list is a copy, so adding or removing servers does not touch Config until
                // OK. The server objects themselves are the same instances as in
                // Config.TsaServers, so field edits reach them directly.
                this.currentSettings = new List<Config.TsaServer>(Config.TsaServers);
                // This is the same table object as Config.Policies, not a copy. Edits made
                // here stay in place until Cancel or a failed save reloads the settings.
                this.currentPolicySettings = Config.Policies;
                for (int i = 0; i < this.currentSettings.Count; i++)
                {
                    this.cmbSelectTspServer.Items.Add(this.currentSettings[i].Name);
                    // When several servers are enabled, the last one wins. When none is enabled,
                    // the index stays at -1 and nothing is selected.
                    if (this.currentSettings[i].IsEnabled)
                    {
                        this.shownTspIndex = i;
                    }
                }
                // This assignment raises the selection handler while frmLoaded is still false. The
                // form is filled from this server without saving anything first and without
                // enabling OK.
                this.cmbSelectTspServer.SelectedIndex = this.shownTspIndex;

                //Proxy panel
                this.txtProxyAddress.Text = Config.Proxy.Address;
                this.txtProxyUser.Text = Config.Proxy.User;

                PasswordDecoder passwordDecoder = new PasswordDecoder();
                this.txtProxyPassword.Text = passwordDecoder.Decrypt(Config.Proxy.Password);
                this.txtProxyPort.Text = Config.Proxy.Port;
                // The flag is set last, so change events raised while the form is being filled do
                // not enable OK.
                this.frmLoaded = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringDecryptor.DecodeString(111653334) + Environment.NewLine + Environment.NewLine + StringDecryptor.DecodeString(111653197) + ex.Message, StringDecryptor.DecodeString(111655519), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// btnOptionsOK Button Event
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void btnOptionsOK_Click(object sender, EventArgs e)
        {
            try
            {
                //trigger required fields validation
                this.ValidateChildren();
                if (this.currentErrorsCount != 0)
                {
                    // One message is used for a single error and another for several.
                    MessageBox.Show(StringDecryptor.DecodeString(111653214) + (this.currentErrorsCount == 1 ? StringDecryptor.DecodeString(111654536) : StringDecryptor.DecodeString(111653233)), StringDecryptor.DecodeString(111655519), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                this.WriteCurrentConfiguration();
                string exceptionMessage;
                if (!Config.SaveSettings(out exceptionMessage))
                {
                    // A failed save goes through the same catch as any other error, which reloads
                    // the stored settings.
                    throw new Exception(exceptionMessage);
                }

                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringDecryptor.DecodeString(111654559) + Environment.NewLine + Environment.NewLine + StringDecryptor.DecodeString(111653197) + ex.Message, StringDecryptor.DecodeString(111655519), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Reloading drops the partly written values from WriteCurrentConfiguration, but
                // the dialog stays open.
                Config.LoadSettings();
            }
        }

        /// <summary>
        /// btnOptionsCancel Button Event
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void btnOptionsCancel_Click(object sender, EventArgs e)
        {
            //discard changes by reloading the options from disk
            Config.LoadSettings();
        }

        /// <summary>
        /// Invoked on settings changed
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void OnSettingsChanged(object sender, EventArgs e)
        {
            if (this.frmLoaded)
            {
                this.btnOptionsOK.Enabled = true;
            }
        }

        /// <summary>
        /// Selects all text on enter
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void ControlGotFocus(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        /// <summary>
        /// Open file dialog for the TSA certificate
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void btnBrowseCertificate_Click(object sender, EventArgs e)
        {
            this.openFile.FileName = this.txtTsaCertPath.Text;
            if (this.openFile.ShowDialog() == DialogResult.OK)
            {
                this.txtTsaCertPath.Text = this.openFile.FileName;
            }
        }

        /// <summary>
        /// txtTimestampPolicy Control Got Focus Event
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void txtTimestampPolicy_GotFocus(object sender, EventArgs e)
        {
            // The text is selected only when it still begins with the decoded prefix, so typing
            // replaces it.
            if (this.txtTimestampPolicy.Text.StartsWith(StringDecryptor.DecodeString(111654612)))
            {
                this.txtTimestampPolicy.SelectAll();
            }
        }

        /// <summary>
        /// rbCertificateFile Radio Button Changed Event
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void rbCertificateFile_CheckedChanged(object sender, EventArgs e)
        {
            if (this.frmLoaded)
            {
                this.btnOptionsOK.Enabled = true;
            }

            // A file certificate uses the path and password fields, and a store certificate uses
            // the subject and picker instead. Exactly one group is enabled at a time.
            if (this.rbCertificateFile.Checked)
            {
                this.txtTsaCertPath.Enabled = true;
                this.btnBrowseCertificate.Enabled = true;
                this.txtTsaCertPassword.Enabled = true;
                this.txtCertificateSubject.Enabled = false;
                this.btnSelectCertificate.Enabled = false;
                return;
            }

            this.txtTsaCertPath.Enabled = false;
            this.btnBrowseCertificate.Enabled = false;
            this.txtTsaCertPassword.Enabled = false;
            this.txtCertificateSubject.Enabled = true;
            this.btnSelectCertificate.Enabled = true;
        }

        /// <summary>
        /// Sets the signing mode option
        /// </summary>
        /// <param name="mode">Config signing mode</param>
        private void SetSigningMode(Config.SigningMode mode)
        {
            // Modes outside these two cases leave the selection unchanged.
            switch (mode)
            {
                case Config.SigningMode.Full:
                    this.cmbSigningMode.SelectedIndex = 0;
                    break;
                case Config.SigningMode.Basic:
                    this.cmbSigningMode.SelectedIndex = 1;
                    break;
            }
        }

        /// <summary>
        /// Gets the signing mode option
        /// </summary>
        /// <returns>Signing mode</returns>
        private Config.SigningMode GetSigningMode()
        {
            // Any index other than 0, including -1 when nothing is selected, maps to Basic.
            switch (this.cmbSigningMode.SelectedIndex)
            {
                case 0:
                    return Config.SigningMode.Full;
                case 1:
                    return Config.SigningMode.Basic;
                default:
                    return Config.SigningMode.Basic;
            }
        }

        /// <summary>
        /// Shows or hides the fields used by the full signing mode
        /// </summary>
        /// <param name="visible">Visibility</param>
        private void SetExtendedFieldsVisible(bool visible)
        {
            this.lblDepartment.Visible = visible;
            this.txtDepartment.Visible = visible;
            this.lblCountry.Visible = visible;
            this.txtCountry.Visible = visible;
            this.lblCity.Visible = visible;
            this.txtCity.Visible = visible;
        }

        /// <summary>
        /// cmbSigningMode Changed Event
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void cmbSigningMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.frmLoaded)
            {
                this.btnOptionsOK.Enabled = true;
            }

            // Department, country and city are shown only in Full mode. Their values are still
            // kept and saved in Basic mode.
            this.SetExtendedFieldsVisible(this.GetSigningMode() == Config.SigningMode.Full);
        }

        /// <summary>
        /// Selects the hash method in a combo box
        /// </summary>
        /// <param name="comboBox">ComboBox</param>
        /// <param name="unformatedText">unformated text</param>
        private void SetHashMethod(ComboBox comboBox, string unformatedText)
        {
            // The match is case-insensitive. Several stored spellings map to one display item, and
            // unknown or empty text falls back to the default item.
            string hashMethod = unformatedText.ToLower();
            string displayText;
            if (hashMethod == StringDecryptor.DecodeString(111654636) || hashMethod == StringDecryptor.DecodeString(111654625) || hashMethod == StringDecryptor.DecodeString(111654645) || hashMethod == StringDecryptor.DecodeString(111654411))
            {
                displayText = StringDecryptor.DecodeString(111654685);
            }
            else if (hashMethod == StringDecryptor.DecodeString(111654462) || hashMethod == StringDecryptor.DecodeString(111654449) || hashMethod == StringDecryptor.DecodeString(111654467))
            {
                displayText = StringDecryptor.DecodeString(111654673);
            }
            else if (hashMethod == StringDecryptor.DecodeString(111654517) || hashMethod == StringDecryptor.DecodeString(111654792) || hashMethod == StringDecryptor.DecodeString(111654810))
            {
                displayText = StringDecryptor.DecodeString(111654691);
            }
            else if (hashMethod == StringDecryptor.DecodeString(111654854) || hashMethod == StringDecryptor.DecodeString(111654873) || hashMethod == StringDecryptor.DecodeString(111654891))
            {
                displayText = StringDecryptor.DecodeString(111654709);
            }
            else
            {
                displayText = StringDecryptor.DecodeString(111654673);
            }

            // FindStringExact returns -1 when no item matches, which leaves nothing selected.
            comboBox.SelectedIndex = comboBox.FindStringExact(displayText);
        }

        /// <summary>
        /// Returns the config hash method for a combo box text
        /// </summary>
        /// <param name="unformatedText">unformated text</param>
        /// <returns>Formated string</returns>
        private string GetHashMethod(string unformatedText)
        {
            // This maps a display item to its stored spelling. Every other input, including an
            // empty string, gives the default spelling.
            string hashMethod = unformatedText.ToLower();
            if (hashMethod == StringDecryptor.DecodeString(111654625))
            {
                return StringDecryptor.DecodeString(111654411);
            }
            if (hashMethod == StringDecryptor.DecodeString(111654449))
            {
                return StringDecryptor.DecodeString(111654467);
            }
            if (hashMethod == StringDecryptor.DecodeString(111654792))
            {
                return StringDecryptor.DecodeString(111654810);
            }
            if (hashMethod == StringDecryptor.DecodeString(111654873))
            {
                return StringDecryptor.DecodeString(111654891);
            }

            return StringDecryptor.DecodeString(111654467);
        }

        /// <summary>
        /// cmbSelectTspServer Changed Event
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void cmbSelectTspServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.frmLoaded)
                {
                    this.btnOptionsOK.Enabled = true;
                    //Save previously active TSP
                    this.StoreTspServerForm(this.shownTspIndex);
                }

                if (this.cmbSelectTspServer.SelectedIndex != -1)
                {
                    this.tlpTspServerSelected.Enabled = true;

                    // The index comes from the combo box, so the combo items must stay in the same
                    // order as currentSettings.
                    Config.TsaServer tspServer = this.currentSettings[this.cmbSelectTspServer.SelectedIndex];

                    //TSP selection data
                    this.txtTsaUrl.Text = tspServer.Url;
                    this.SetHashMethod(this.cmbTspCertHashMethod, tspServer.HashMethod);
                    this.chkUsesNonce.Checked = tspServer.UsesNonce;
                    this.txtTsaCertPath.Text = tspServer.PfxFilename;

                    PasswordDecoder passwordDecoder = new PasswordDecoder();
                    // The password is stored encrypted and is shown here decrypted. It is
                    // encrypted again when the form is saved back.
                    this.txtTsaCertPassword.Text = passwordDecoder.Decrypt(tspServer.PfxPassword);

                    this.txtCertificateSubject.Text = tspServer.CertificateSubject;
                    // The Tag carries two values joined by the decoded separator, and
                    // StoreTspServerForm splits them again. Both parts must be present even
                    // when they are empty.
                    this.txtCertificateSubject.Tag = tspServer.CertificateIssuer + StringDecryptor.DecodeString(111654727) + tspServer.CertificateSerialNumber;

                    if (tspServer.CertLocation == Config.TsaServer.TsaCertLocations.Pfx)
                    {
                        this.rbCertificateFile.Checked = true;
                    }
                    else
                    {
                        this.rbCertificateStore.Checked = true;
                    }

                    this.txtTimestampPolicy.Text = tspServer.TimestampPolicy;

                    // The policy table is keyed by the server's timestamp policy. A missing key gives
                    // null here, and the next line throws into the catch below.
                    Config.CertificateInfo policySettings = (Config.CertificateInfo)this.currentPolicySettings[tspServer.TimestampPolicy];

                    this.txtValidFrom.Text = policySettings.ValidFrom.ToString();
                    this.txtValidTo.Text = policySettings.ValidTo.ToString();

                    this.lbPolicyRequirements.Items.Clear();
                    this.lbPolicyRequirements.Items.AddRange(policySettings.Requirements.ToArray());

                    // This index is kept as "the server whose data is on screen". Leave, Delete
                    // and the next switch all depend on it.
                    this.shownTspIndex = this.cmbSelectTspServer.SelectedIndex;
                }
                else
                {
                    this.cmbSelectTspServer.Text = string.Empty;

                    this.txtTsaUrl.Text = string.Empty;
                    this.SetHashMethod(this.cmbTspCertHashMethod, string.Empty);
                    this.chkUsesNonce.Checked = false;
                    this.txtTsaCertPath.Text = string.Empty;
                    this.txtTsaCertPassword.Text = string.Empty;
                    this.txtCertificateSubject.Text = string.Empty;
                    // The Tag is set to the separator alone, so that a later split still yields
                    // two empty parts.
                    this.txtCertificateSubject.Tag = StringDecryptor.DecodeString(111654727);
                    this.rbCertificateFile.Checked = true;
                    this.txtTimestampPolicy.Text = string.Empty;
                    this.txtValidFrom.Text = string.Empty;
                    this.txtValidTo.Text = string.Empty;
                    this.lbPolicyRequirements.Items.Clear();

                    this.tlpTspServerSelected.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringDecryptor.DecodeString(111653334) + Environment.NewLine + Environment.NewLine + StringDecryptor.DecodeString(111653197) + ex.Message, StringDecryptor.DecodeString(111655519), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// cmbSelectTspServer Text Update Event
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void cmbSelectTspServer_TextUpdate(object sender, EventArgs e)
        {
            if (this.frmLoaded)
            {
                this.btnOptionsOK.Enabled = true;
            }
        }

        /// <summary>
        /// tspServerAdd_Click Button Event
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void tspServerAdd_Click(object sender, EventArgs e)
        {
            // The new server gets defaults, and its timestamp policy is the key of its policy
            // entry, which is created below.
            this.currentSettings.Add(new Config.TsaServer()
            {
                Name = StringDecryptor.DecodeString(111654750),
                Url = StringDecryptor.DecodeString(111654758),
                HashMethod = this.GetHashMethod(string.Empty),
                UsesNonce = false,
                CertLocation = Config.TsaServer.TsaCertLocations.Pfx,
                PfxFilename = string.Empty,
                PfxPassword = string.Empty,
                CertificateIssuer = string.Empty,
                CertificateSerialNumber = string.Empty,
                CertificateSubject = string.Empty,
                TimestampPolicy = StringDecryptor.DecodeString(111654775),
            });

            var newPolicySettings = new Config.CertificateInfo
            {
                TimestampPolicy = this.currentSettings.Last().TimestampPolicy,
                TsaServerUrl = null,
                ValidFrom = DateTime.MinValue,
                ValidTo = DateTime.MaxValue,
                Requirements = new List<string> { StringDecryptor.DecodeString(111654411), StringDecryptor.DecodeString(111654060), StringDecryptor.DecodeString(111654467), StringDecryptor.DecodeString(111654107), StringDecryptor.DecodeString(111654891), StringDecryptor.DecodeString(111653891) },
                HashMethod = this.GetHashMethod(string.Empty)
            };

            // The default key is the same for every added server. A second add reuses the first
            // entry instead of throwing on a duplicate key.
            if (!this.currentPolicySettings.ContainsKey(newPolicySettings.TimestampPolicy))
            {
                this.currentPolicySettings.Add(newPolicySettings.TimestampPolicy, newPolicySettings);
            }

            this.cmbSelectTspServer.Items.Add(this.currentSettings.Last().Name);
            this.btnOptionsOK.Enabled = true;

            // Selecting the new item raises SelectedIndexChanged, which saves the previous server
            // and loads this one into the form.
            this.cmbSelectTspServer.SelectedIndex = this.cmbSelectTspServer.Items.Count - 1;
            this.cmbSelectTspServer.SelectAll();
        }

        /// <summary>
        /// tspServerDelete_Click Button Event
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void tspServerDelete_Click(object sender, EventArgs e)
        {
            if (this.cmbSelectTspServer.SelectedIndex == -1)
            {
                return;
            }

            if (MessageBox.Show(StringDecryptor.DecodeString(111653963), StringDecryptor.DecodeString(111654302), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // Removed by position: another server may have the same name.
                this.cmbSelectTspServer.Items.RemoveAt(this.cmbSelectTspServer.SelectedIndex);

                // The policy entry is removed before the server, because the key is read from the
                // server being removed.
                this.RemoveUnsharedPolicy(this.shownTspIndex);

                this.currentSettings.Remove(this.currentSettings[this.shownTspIndex]);

                if (this.cmbSelectTspServer.Items.Count > 0)
                {
                   // The index is cleared before reselecting, so the change handler does not save
                   // form data into a removed or shifted slot.
                   this.shownTspIndex = -1;
                   this.cmbSelectTspServer.SelectedIndex = 0;
                   return;
                }

                // With no servers left, the change handler is called directly to empty and disable
                // the server panel.
                this.shownTspIndex = -1;
                this.cmbSelectTspServer_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// cmbSelectTspServer Leave Event, renames the active TSP
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void cmbSelectTspServer_Leave(object sender, EventArgs e)
        {
            // Typing in the combo box only changes its text. The text becomes the server's name,
            // and its list item, when focus leaves or the list drops down.
            if (this.shownTspIndex != -1)
            {
                this.currentSettings[this.shownTspIndex].Name = this.cmbSelectTspServer.Text;
                this.cmbSelectTspServer.Items[this.shownTspIndex] = this.cmbSelectTspServer.Text;
                // Replacing the item can reset the selection, so the selection is restored to the
                // same server.
                this.cmbSelectTspServer.SelectedIndex = this.shownTspIndex;
            }
        }

        /// <summary>
        /// cmbSelectTspServer Drop Down Event
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void cmbSelectTspServer_DropDown(object sender, EventArgs e)
        {
            this.cmbSelectTspServer_Leave(null, null);
        }

        /// <summary>
        /// btnSelectCertificate_Click Event
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void btnSelectCertificate_Click(object sender, EventArgs e)
        {
            using (var querywindow = new CertificateForm(false))
            {
                if (querywindow.ShowDialog() == DialogResult.OK)
                {
                    this.txtCertificateSubject.Text = querywindow.GetSelectedSubject();
                    this.txtCertificateSubject.Tag = querywindow.GetSelectedIssuer() + StringDecryptor.DecodeString(111654727) + querywindow.GetSelectedSerial();
                }
            }
        }

        /// <summary>
        /// btnAdd_Click Event
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (InputForm query = new InputForm())
            {
                // Entries are added only when the dialog is confirmed, and duplicates already in
                // the list are skipped.
                if (query.ShowDialog() == DialogResult.OK && !this.lbPolicyRequirements.Items.Contains(query.GetEnteredText()))
                {
                    this.lbPolicyRequirements.Items.Add(query.GetEnteredText());
                }
            }
        }

        /// <summary>
        /// btnDelete_Click Event
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.lbPolicyRequirements.SelectedItem != null)
            {
                this.lbPolicyRequirements.Items.Remove(this.lbPolicyRequirements.SelectedItem);
            }
        }

        /// <summary>
        /// lbPolicyRequirements_KeyDown Event
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void lbPolicyRequirements_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                this.btnDelete_Click(null, null);
            }
        }

        /// <summary>
        /// RequiredTextBox_Validating Validation Event
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void RequiredTextBox_Validating(object sender, CancelEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            if (string.IsNullOrWhiteSpace(txt.Text))
            {
                this.SetError(txt, StringDecryptor.DecodeString(111654304));
            }
            else
            {
                this.SetError(txt, string.Empty);
            }
        }

        /// <summary>
        /// UrlTextBox_Validating Validation Event
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void UrlTextBox_Validating(object sender, CancelEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Controls tagged with the decoded marker must be filled in. Untagged controls may be
            // left empty, and their error is cleared when they are.
            if (txt.Tag != null && txt.Tag.ToString() == StringDecryptor.DecodeString(111654387))
            {
                this.RequiredTextBox_Validating(sender, e);
            }
            else if (string.IsNullOrWhiteSpace(txt.Text))
            {
                this.SetError(txt, string.Empty);
            }

            // Any non-empty text must parse as an absolute Uri. This check overrides the result of
            // the required check above.
            if (!string.IsNullOrWhiteSpace(txt.Text))
            {
                try
                {
                    Uri documentUri = new Uri(txt.Text);
                    this.SetError(txt, string.Empty);
                }
                catch
                {
                    this.SetError(txt, StringDecryptor.DecodeString(111654155));
                }
            }
        }

        /// <summary>
        /// PathTextBox_Validating Validation Event
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void PathTextBox_Validating(object sender, CancelEventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // This follows the same required rule as the URL check, but text is matched against
            // the decoded pattern instead of being parsed as a Uri.
            if (txt.Tag != null && txt.Tag.ToString() == StringDecryptor.DecodeString(111654387))
            {
                this.RequiredTextBox_Validating(sender, e);
            }
            else if (string.IsNullOrWhiteSpace(txt.Text))
            {
                this.SetError(txt, string.Empty);
            }

            if (!string.IsNullOrWhiteSpace(txt.Text))
            {
                Regex pathRegex = new Regex(StringDecryptor.DecodeString(111654254));
                if (pathRegex.IsMatch(txt.Text))
                {
                    this.SetError(txt, string.Empty);
                }
                else
                {
                    this.SetError(txt, StringDecryptor.DecodeString(111654261));
                }
            }
        }

        /// <summary>
        /// DateTextBox_Validating Validation Event
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void DateTextBox_Validating(object sender, CancelEventArgs e)
        {
            // The date check runs after the required check and overrides its result. Empty text
            // fails to parse, so the error is kept.
            this.RequiredTextBox_Validating(sender, e);
            TextBox txt = (TextBox)sender;

            try
            {
                DateTime.Parse(txt.Text);
                this.SetError(txt, string.Empty);
            }
            catch
            {
                this.SetError(txt, StringDecryptor.DecodeString(111643158));
            }
        }

        /// <summary>
        /// ListBox_Validating Validation Event
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void ListBox_Validating(object sender, CancelEventArgs e)
        {
            // The handler serves both the policy list and the server combo box. Each of them must
            // hold at least one item.
            if (sender is ListBox)
            {
                ListBox lb = (ListBox)sender;
                if (lb.Items.Count == 0)
                {
                    this.SetError(lb, StringDecryptor.DecodeString(111643541));
                }
                else
                {
                    this.SetError(lb, string.Empty);
                }
            }
            else if (sender is ComboBox)
            {
                ComboBox cb = (ComboBox)sender;
                if (cb.Items.Count == 0)
                {
                    this.SetError(cb, StringDecryptor.DecodeString(111643541));
                }
                else
                {
                    this.SetError(cb, string.Empty);
                }
            }
        }

        /// <summary>
        /// Sets or clears validation error message
        /// </summary>
        /// <param name="c">Control</param>
        /// <param name="s">Error message</param>
        private void SetError(Control c, string s)
        {
            // The count moves only when a control changes between having an error and having none.
            // Setting the same state twice leaves it unchanged, so currentErrorsCount equals the
            // number of controls that show an error.
            if (s == string.Empty)
            {
                if (this.errorProvider.GetError(c) != string.Empty)
                {
                    this.currentErrorsCount--;
                }
            }
            else
            {
                if (this.errorProvider.GetError(c) == string.Empty)
                {
                    this.currentErrorsCount++;
                }
            }

            this.errorProvider.SetError(c, s);
        }

        /// <summary>
        /// PaneL Hover Effect
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void Pnl_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pnl = (PictureBox)sender;
            pnl.BackColor = Color.FromArgb(100, Color.LightGray);
            pnl.BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// PaneL Hover Effect
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void Pnl_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pnl = (PictureBox)sender;
            pnl.BackColor = this.BackColor;
            pnl.BorderStyle = BorderStyle.None;
        }

        /// <summary>
        /// Stores the form data of a TSP-Server
        /// </summary>
        /// <param name="index">TSP Config Index</param>
        private void StoreTspServerForm(int index)
        {
            // An index of -1 means there is no server on screen, so there is nothing to save.
            if (index == -1)
            {
                return;
            }

            this.currentSettings[index].Name = this.cmbSelectTspServer.Items[index].ToString();
            this.currentSettings[index].Url = this.txtTsaUrl.Text;
            // SelectedItem must not be null here. With nothing selected, ToString throws.
            this.currentSettings[index].HashMethod = this.GetHashMethod(this.cmbTspCertHashMethod.SelectedItem.ToString());
            this.currentSettings[index].UsesNonce = this.chkUsesNonce.Checked;
            if (this.rbCertificateFile.Checked)
            {
                this.currentSettings[index].CertLocation = Config.TsaServer.TsaCertLocations.Pfx;
            }
            else
            {
                this.currentSettings[index].CertLocation = Config.TsaServer.TsaCertLocations.CertStore;
            }

            this.currentSettings[index].PfxFilename = this.txtTsaCertPath.Text;
            this.currentSettings[index].CertificateSubject = this.txtCertificateSubject.Text;

            // The Tag holds two parts joined by a separator when a server is shown or a
            // certificate is picked, and this split needs both parts, so parts [0] and [1] must
            // exist. The first is the issuer and the second the serial number.
            string[] certificateParts = ((string)this.txtCertificateSubject.Tag).Split(new char[] { '♦' });
            this.currentSettings[index].CertificateIssuer = certificateParts[0];
            this.currentSettings[index].CertificateSerialNumber = certificateParts[1];

            PasswordDecoder passwordDecoder = new PasswordDecoder();
            this.currentSettings[index].PfxPassword = passwordDecoder.Encrypt(this.txtTsaCertPassword.Text);

            // When the policy text changed to a key not yet in the table, the entry is moved under
            // the new key. It keeps the old TsaServerUrl and takes the dates, requirements and hash
            // method from the form. If the new key already exists, the existing entry under the
            // old key is updated instead, in the block below.
            if (this.currentSettings[index].TimestampPolicy != this.txtTimestampPolicy.Text && !this.currentPolicySettings.ContainsKey(this.txtTimestampPolicy.Text))
            {
                Config.CertificateInfo movedPolicySettings = new Config.CertificateInfo()
                {
                    TimestampPolicy = this.txtTimestampPolicy.Text,
                    TsaServerUrl = ((Config.CertificateInfo)this.currentPolicySettings[this.currentSettings[index].TimestampPolicy]).TsaServerUrl,
                    ValidFrom = DateTime.Parse(this.txtValidFrom.Text),
                    ValidTo = DateTime.Parse(this.txtValidTo.Text),
                    Requirements = new List<string>(this.lbPolicyRequirements.Items.Cast<object>().Select(e => e.ToString()).ToArray()),
                    HashMethod = this.GetHashMethod(this.cmbTspCertHashMethod.SelectedItem.ToString())
                };

                // The old key is removed before TimestampPolicy is changed, because it is the
                // lookup key for this server's entry.
                this.RemoveUnsharedPolicy(index);
                this.currentSettings[index].TimestampPolicy = movedPolicySettings.TimestampPolicy;
                this.currentPolicySettings.Add(movedPolicySettings.TimestampPolicy, movedPolicySettings);
                return;
            }

            // The entry must exist under TimestampPolicy. The cast yields null for a missing key, and
            // the assignments that follow would then throw.
            Config.CertificateInfo policySettings = (Config.CertificateInfo)this.currentPolicySettings[this.currentSettings[index].TimestampPolicy];
            // DateTime.Parse throws on text that does not parse. The date validators only flag
            // such text and do not stop this call.
            policySettings.ValidFrom = DateTime.Parse(this.txtValidFrom.Text);
            policySettings.ValidTo = DateTime.Parse(this.txtValidTo.Text);
            policySettings.Requirements = new List<string>(this.lbPolicyRequirements.Items.Cast<object>().Select(e => e.ToString()).ToArray());
            policySettings.HashMethod = this.GetHashMethod(this.cmbTspCertHashMethod.SelectedItem.ToString());
        }

        /// <summary>
        /// Removes the policy entry of a server unless another server uses it too; servers added
        /// with defaults share one entry.
        /// </summary>
        /// <param name="index">TSP Config Index</param>
        private void RemoveUnsharedPolicy(int index)
        {
            if (this.currentSettings.Count(server => server.TimestampPolicy == this.currentSettings[index].TimestampPolicy) == 1)
            {
                this.currentPolicySettings.Remove(this.currentSettings[index].TimestampPolicy);
            }
        }

        /// <summary>
        /// Write Current Configuration
        /// </summary>
        private void WriteCurrentConfiguration()
        {
            //General panel
            Config.General = new Config.GeneralSettings()
            {
                Mode = this.GetSigningMode(),
                HashMethod = this.GetHashMethod(this.cmbSignatureHash.SelectedItem.ToString()),
                Organization = this.txtOrganization.Text,
                Department = this.txtDepartment.Text,
                City = this.txtCity.Text,
                Country = this.txtCountry.Text
            };

            //Timestamp settings
            Config.Timestamp = new Config.TimestampSettings()
            {
                ServerName = this.txtTimestampServerName.Text,
                ServerHost = this.txtTimestampServerHost.Text,
                Timeout = this.cmbTimeout.SelectedIndex
            };

            //TSP Servers panel
            this.StoreTspServerForm(this.cmbSelectTspServer.SelectedIndex);
            // The edited list replaces the stored one, and exactly the selected server is marked
            // enabled. When nothing is selected, every server ends up disabled.
            Config.TsaServers = this.currentSettings;
            for (int i = 0; i < Config.TsaServers.Count; i++)
            {
                Config.TsaServers[i].IsEnabled = i == this.cmbSelectTspServer.SelectedIndex;
            }

            Config.Policies = this.currentPolicySettings;

            //Proxy panel
            Config.Proxy.Address = this.txtProxyAddress.Text;
            Config.Proxy.User = this.txtProxyUser.Text;
            PasswordDecoder passwordDecoder = new PasswordDecoder();
            // The proxy password is encrypted again before it is stored.
            Config.Proxy.Password = passwordDecoder.Encrypt(this.txtProxyPassword.Text);
            Config.Proxy.Port = this.txtProxyPort.Text;
        }
    }
}
