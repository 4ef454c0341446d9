/*
 * Runs a three-page wizard: pick input files, sign them through COM components found by ProgID,
 * then show and save the result. The constructor builds the licence box, and the Shown handler
 * runs a chain of checks that either enables signing or leaves a message in lastError for the link
 * to show. btnSign_Click chooses OldSignFiles or NewSignFiles from Config.General.Mode. Each
 * returns success plus an out string that holds either the signed content or error text built up
 * line by line. Signed content stays in signedPdfFileContent until export writes it or a reset
 * clears it. Every tab change goes through UpdateButtons, which sets the navigation buttons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;

using Microsoft.Win32;
using Lorbenia.Licensing.Client;
using Lorbenia.Licensing.Client.Dol;
using Lorbenia.Licensing.Localization;

namespace Lorbenia.Zep.GalnoVex
{
    public sealed partial class frmMain : Form
    {
        /// <summary>
        /// Created in InitLicenseBox during construction and used by IsLicenseValid, so it must
        /// exist before Shown fires or the options dialog is accepted.
        /// </summary>
        private DotNetLicenseBox licenseBox;

        /// <summary>
        /// Set only after a successful signing run and emptied by a reset. Export writes it as text
        /// in OldMobileSign mode and base64-decodes it into bytes in NewMobileSign mode.
        /// </summary>
        private string signedPdfFileContent = string.Empty;
        /// <summary>
        /// Each failing check overwrites it, and a passing check never clears it. It therefore
        /// holds the message of the most recent failure, and linkBugReportClicked shows it as is.
        /// </summary>
        private string lastError = string.Empty;

        public frmMain()
        {
            // Must come first because every following line reads or changes controls the designer
            // creates.
            InitializeComponent();

            try
            {
                // The |= adds TLS 1.0, 1.1 and 1.2 to the enabled protocols without dropping any
                // already set. If the runtime rejects a value, NotSupportedException is swallowed
                // and the form still opens with the default protocols.
                System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
            }
            catch (NotSupportedException)
            {
            }

            // Moves the tab control up by 25 pixels and the next line makes it 25 pixels taller,
            // so its bottom edge stays put. Example: Top 0 becomes -25 and height 242 becomes 267,
            // still ending at 242. The pages sit at y=28 inside the control, so most of the flat
            // header strip ends up above pnContent's visible area.
            tabControl.Top -= 25;
            tabControl.Size = new Size(tabControl.Size.Width, tabControl.Size.Height + 25);
            // UpdateButtons ignores its arguments, so nulls are enough; with SelectedIndex 0 it
            // disables Prev and Reset and enables Next.
            UpdateButtons(null, null);
            // The result panel and its buttons stay hidden and disabled until btnSign_Click fills
            // them.
            pnOutResult.Visible = false;
            btnOut2.Enabled = false;
            btnExportResultToDisk.Enabled = false;
            // Runs in the constructor so licenseBox is ready before frmMain_Shown calls
            // IsLicenseValid. An exception from GetTempPath inside it is not caught here and
            // leaves the constructor.
            InitLicenseBox();
        }

        #region event handlers

        private void frmMain_Shown(object sender, EventArgs e)
        {
            // The && chain stops at the first failing check, so lastError holds that check's
            // message. The order matters: the licence box stores its files in the temp folder, so
            // the folder is created first. CheckMobileSigningServices reads the signing mode,
            // so the configuration is loaded before it.
            btnSign.Enabled = CreateTempDir() && IsLicenseValid() && LoadConfig() && CheckMobileSigningServices();

            // The error label and the link are shown together whenever any check in the chain
            // failed; the link is how the user reaches lastError.
            if (!btnSign.Enabled)
            {
                lbLicenseError.Visible = true;
                linkLicense.Visible = true;
            }
            else
            {
                lbLicenseError.Visible = false;
                linkLicense.Visible = false;
            }
        }

        // A kártya megjelenítésének vezérlése
        private void UpdateButtons(object sender, EventArgs e)
        {
            // Első kártyán
            if (tabControl.SelectedIndex == 0)
            {
                // On the first page only Next is active. btnNext_Click still refuses to move on
                // while the file box is blank.
                btnPrev.Enabled = false;
                btnNext.Enabled = true;
                btnReset.Enabled = false;
            }

            // Aláíró kártyán
            else if (tabControl.SelectedIndex == tabControl.TabPages.Count - 2)
            {
                // This is the page at index Count-2, the signing page. Next is off because moving
                // on happens only through btnSign_Click, and btnNext_Click would not advance from
                // here anyway.
                btnPrev.Enabled = true;
                btnNext.Enabled = false;
                btnReset.Enabled = true;
            }

            // Eredmény kártyán
            else if (tabControl.SelectedIndex == tabControl.TabPages.Count - 1)
            {
                // All three are off on the last page. The user leaves it with btnOut2, which
                // resets the wizard and sets SelectedIndex back to 0.
                btnPrev.Enabled = false;
                btnNext.Enabled = false;
                btnReset.Enabled = false;
            }

            // Köztesekben
            else
            {
                btnPrev.Enabled = true;
                btnNext.Enabled = true;
                btnReset.Enabled = true;
            }
        }

        private bool CreateTempDir()
        {
            try
            {
                // GetTempPath can throw when no base folder is found. The catch below turns that,
                // like any create failure, into false plus a message.
                string tempDir = GetTempPath();
                if (!Directory.Exists(tempDir))
                {
                    Directory.CreateDirectory(tempDir);
                }
                return true;
            }
            catch (Exception e)
            {
                // Message layout: a fixed headline, a blank line, a fixed label, then the full
                // exception text including the stack trace.
                lastError = StringDecryptor.DecodeString(111649180)
                    + Environment.NewLine + Environment.NewLine
                    + StringDecryptor.DecodeString(111649037)
                    + Environment.NewLine + e.ToString();
                return false;
            }       
        }

        /// <summary>
        /// Only reads the signing mode, so any exception raised while loading the
        /// configuration becomes false with the exception text in lastError. The local variable is
        /// not used afterwards.
        /// </summary>
        private bool LoadConfig()
        {
            try
            {
                Config.SigningMode signingMode = Config.General.Mode;
                return true;
            }
            catch (Exception e)
            {
                // Same layout as in CreateTempDir: headline, blank line, label, then the full
                // exception text.
                lastError = StringDecryptor.DecodeString(111649049)
                    + Environment.NewLine + Environment.NewLine
                    + StringDecryptor.DecodeString(111649037)
                    + Environment.NewLine + e.ToString();
                return false;
            }
        }

        // Ellenőrizzük hogy be van-e telepítve a mobileSign service
        private bool CheckMobileSigningServices()
        {
            try
            {
                // Every mode other than OldMobileSign probes the second pair of ProgIDs, so an
                // unknown mode is checked as the new one.
                if (Config.General.Mode == Config.SigningMode.OldMobileSign)
                {
                    // With throwOnError set to true, an unregistered ProgID throws instead of
                    // returning null, and the catch turns that into false.
                    Type signCommand = Type.GetTypeFromProgID(StringDecryptor.DecodeString(111649120), true);
                    Type mobileSignService = Type.GetTypeFromProgID(StringDecryptor.DecodeString(111650443), true);
                    // Reads the third parameter's type of a named method only to prove the method
                    // exists with at least three parameters. A missing method gives null and a
                    // NullReferenceException; fewer parameters gives an index exception; both are
                    // caught.
                    Type licenseType = signCommand.GetMethod(StringDecryptor.DecodeString(111650455)).GetParameters()[2].ParameterType;
                }
                else
                {
                    Type newSignCommand = Type.GetTypeFromProgID(StringDecryptor.DecodeString(111650493), true);
                    Type newMobileSignService = Type.GetTypeFromProgID(StringDecryptor.DecodeString(111650502), true);
                    Type licenseType = newSignCommand.GetMethod(StringDecryptor.DecodeString(111650455)).GetParameters()[2].ParameterType;
                }      

                return true;
            }
            catch (Exception)
            {
                // Only a fixed message is stored. The exception's details are dropped, unlike in
                // CreateTempDir and LoadConfig.
                lastError = StringDecryptor.DecodeString(111650512);
                return false;
            }
        }

        private bool IsLicenseValid()
        {
            try
            {
                List<LicenseParameters> parameters;
                // The license parameters returned through the out argument are not used; only the
                // boolean matters.
                bool valid = licenseBox.ValidateLicense(out parameters, null);

                if (!valid)
                {
                    // Migration is tried first. Activation runs only when migration returns false,
                    // so a migration that succeeds but still fails revalidation never leads to
                    // activation.
                    if (licenseBox.MigrateLicense())
                    {
                        valid = licenseBox.ValidateLicense(out parameters, null);
                    }
                    else if (licenseBox.ActivateLicense(null, null))
                    {
                        valid = licenseBox.ValidateLicense(out parameters, null);
                    }
                }
                if (!valid)
                {
                    // Set only when the final validation result is false, after any migration or
                    // activation attempt.
                    lastError = StringDecryptor.DecodeString(111650359);
                }

                return valid;
            }
            catch (Exception e)
            {
                // Unlike the invalid-licence case, the full exception text is appended to a fixed
                // prefix here.
                lastError = StringDecryptor.DecodeString(111650700) + e.ToString();
                return false;
            }
        }

        #region sign

        /// <summary>
        /// Signing path for OldMobileSign. It resolves both COM types separately so the error names
        /// which one is missing, then adds one command per input file to the service. Next it runs
        /// the signing call and, when the checkbox is ticked, the timestamp exchange. Every failure
        /// appends a newline and a message to signedPdfContent and returns false. On success
        /// signedPdfContent is replaced by the service's result.
        /// </summary>
        private bool OldSignFiles(out string signedPdfContent)
        {
            Type signCommand = null, mobileSignService = null;

            // Starts empty so every failure branch can append to it. A failure therefore always
            // begins with a newline.
            signedPdfContent = string.Empty;

            try
            {
                signCommand = Type.GetTypeFromProgID(StringDecryptor.DecodeString(111649120), true);
            }
            catch (Exception mex)
            {
                signedPdfContent += Environment.NewLine;
                signedPdfContent += StringDecryptor.DecodeString(111650751) + mex.Message;
                return false;
            }

            try
            {
                mobileSignService = Type.GetTypeFromProgID(StringDecryptor.DecodeString(111650443), true);
            }
            catch (Exception mex)
            {
                signedPdfContent += Environment.NewLine;
                signedPdfContent += StringDecryptor.DecodeString(111650760) + mex.Message;
                return false;
            }

            try
            {
                // Besides proving the method exists, licenseType is the enum type that
                // dabs3ServerType is parsed into for each command.
                Type licenseType = signCommand.GetMethod(StringDecryptor.DecodeString(111650455)).GetParameters()[2].ParameterType;

                object mobileSignObj = Activator.CreateInstance(mobileSignService);
                object signCommandObj = Activator.CreateInstance(signCommand);

                string dabs3ServerType = string.Empty;
                // Timeout 0 and 1 select two fixed names, and every other value, negative ones
                // included, selects the third. If a name is not a member of licenseType,
                // Enum.Parse throws and the outer catch reports it.
                switch (Config.Timestamp.Timeout)
                {
                    case 0:
                        dabs3ServerType = StringDecryptor.DecodeString(111650770);
                        break;

                    case 1:
                        dabs3ServerType = StringDecryptor.DecodeString(111650786);
                        break;

                    default:
                        dabs3ServerType = StringDecryptor.DecodeString(111650802);
                        break;
                }

                // cnt counts only files that pass the check, so command names are numbered without
                // gaps. Example: lines "a.pdf", "", "b.pdf" give numbers 1 and 2.
                int cnt = 0;
                // Browse and drag-drop end every path with a newline, so Lines has an empty last
                // entry. The whitespace check skips it, and File.Exists skips paths that no longer
                // exist.
                foreach (string file in txtInFile.Lines)
                {
                    if (!string.IsNullOrWhiteSpace(file) && File.Exists(file))
                    {
                        cnt++;
                        // Argument order: a name built from cnt and the current time, the
                        // timestamp server name, the whole file read into memory as base64, an
                        // empty string, the server host, the parsed enum value, and true.
                        object command = signCommand.InvokeMember(
                                                    StringDecryptor.DecodeString(111650614),
                                                    BindingFlags.InvokeMethod, null, signCommandObj,
                                                    new object[] { StringDecryptor.DecodeString(111650565) + cnt + StringDecryptor.DecodeString(111650580) + DateTime.Now.ToString(StringDecryptor.DecodeString(111650604)),
                                                                   Config.Timestamp.ServerName,
                                                                   Convert.ToBase64String(File.ReadAllBytes(file)),
                                                                   string.Empty,
                                                                   Config.Timestamp.ServerHost,
                                                                   Enum.Parse(licenseType, dabs3ServerType),
                                                                   true});

                        // A null command means the builder failed. The error text is then read
                        // from a property of the command object by reflection.
                        if (command == null)
                        {
                            signedPdfContent += Environment.NewLine;
                            signedPdfContent += StringDecryptor.DecodeString(111650627) + signCommand.InvokeMember(StringDecryptor.DecodeString(111650670), BindingFlags.GetProperty, null, signCommandObj, null).ToString();
                            return false;
                        }

                        // The service returns an int where 0 means the command was added; any
                        // other value stops the run, and the service's own error property is
                        // appended.
                        if ((int)mobileSignService.InvokeMember(StringDecryptor.DecodeString(111650683), BindingFlags.InvokeMethod, null, mobileSignObj, new object[] { command }) != 0)
                        {
                            signedPdfContent += Environment.NewLine;
                            signedPdfContent += StringDecryptor.DecodeString(111649931) + mobileSignService.InvokeMember(StringDecryptor.DecodeString(111650670), BindingFlags.GetProperty, null, mobileSignObj, null).ToString();
                            return false;
                        }
                    }
                }

                object[] arguments;
                // Six arguments, adding department, city and country, in OldMobileSign mode; three
                // otherwise. The first argument is a fixed prefix plus the current time in a fixed
                // format.
                if (Config.General.Mode == Config.SigningMode.OldMobileSign)
                {
                    arguments = new object[] { StringDecryptor.DecodeString(111649945) + DateTime.Now.ToString(StringDecryptor.DecodeString(111649961)), 
                                               Config.General.HashMethod, 
                                               Config.General.Organization, 
                                               Config.General.Department, 
                                               Config.General.City, 
                                               Config.General.Country };
                }
                else
                {
                    arguments = new object[] { StringDecryptor.DecodeString(111649945) + DateTime.Now.ToString(StringDecryptor.DecodeString(111649961)), 
                                               Config.General.HashMethod, 
                                               Config.General.Organization };
                }

                // A configuration call with one fixed string, made before the signing call. Its
                // return value is not checked.
                mobileSignService.InvokeMember(StringDecryptor.DecodeString(111649969), BindingFlags.InvokeMethod, null, mobileSignObj, new object[] { StringDecryptor.DecodeString(111650006) });

                // The signing call returns 0 on success; any other value goes to the else branch
                // near the end, which reports the service's error property.
                if ((int)mobileSignService.InvokeMember(StringDecryptor.DecodeString(111650025), BindingFlags.InvokeMethod, null, mobileSignObj, arguments) == 0)
                {
                    if (chkTimestampSign.Checked)
                    {
                        // An optional file in the application folder. If it exists it is zipped
                        // and sent to the service before the timestamp request; if not, this step
                        // is skipped and timestamping continues.
                        string fileName = Path.Combine(Application.StartupPath, StringDecryptor.DecodeString(111651113));
                        if (File.Exists(fileName))
                        {
                            byte[] timestampZipContent;

                            using (MemoryStream timestampZipBody = new MemoryStream())
                            {
                                // timestampZipContent is read with ToArray only after the writer's
                                // using block ends, so anything the writer emits on disposal is in
                                // the bytes.
                                using (ZipWriter zipWriter = ZipWriter.Create(timestampZipBody, string.Empty))
                                {
                                    // Read as UTF-8 and turned back into UTF-8 bytes; the zip
                                    // entry gets the same name as the source file.
                                    string timestampBody = File.ReadAllText(fileName, Encoding.UTF8);

                                    using (MemoryStream bodyStream = new MemoryStream(Encoding.UTF8.GetBytes(timestampBody)))
                                    {
                                        zipWriter.AddStream(ZipWriter.CompressionMethod.Deflate, StringDecryptor.DecodeString(111651113), bodyStream, DateTime.Now, null);
                                    }
                                }

                                timestampZipContent = timestampZipBody.ToArray();
                            }

                            string timestampZipBase64 = Convert.ToBase64String(timestampZipContent);

                            // The zip travels as a base64 string; a nonzero return stops the run
                            // with the service's error text.
                            if ((int)mobileSignService.InvokeMember(StringDecryptor.DecodeString(111650044), BindingFlags.InvokeMethod, null, mobileSignObj, new object[] { timestampZipBase64 }) != 0)
                            {
                                signedPdfContent += Environment.NewLine;
                                signedPdfContent += StringDecryptor.DecodeString(111649796) + mobileSignService.InvokeMember(StringDecryptor.DecodeString(111650670), BindingFlags.GetProperty, null, mobileSignObj, null).ToString();
                                return false;
                            }
                        }

                        // Find returns the first server with IsEnabled set, or null when none is
                        // enabled. In that case the member access on the next line throws, and the
                        // outer catch reports it.
                        Config.TsaServer tsaServer = Config.TsaServers.Find(x => x.IsEnabled);
                        // The service builds the timestamp request from the server's policy and
                        // hash method. A null result means it could not build one.
                        byte[] timestampQueryData = (byte[])mobileSignService.InvokeMember(StringDecryptor.DecodeString(111649834), BindingFlags.InvokeMethod, null, mobileSignObj, new object[] { tsaServer.TimestampPolicy, tsaServer.HashMethod });
                        if (timestampQueryData == null)
                        {
                            signedPdfContent += Environment.NewLine;
                            signedPdfContent += StringDecryptor.DecodeString(111649863) + mobileSignService.InvokeMember(StringDecryptor.DecodeString(111650670), BindingFlags.GetProperty, null, mobileSignObj, null).ToString();
                            return false;
                        }

                        // Three ways to post the request: a PFX file, if named and present, wins;
                        // otherwise a certificate picked from the store by issuer and serial
                        // number; otherwise the post runs with certificateCollection still null.
                        X509Certificate2Collection certificateCollection = null;
                        byte[] timestampReplyData = null;
                        SignatureServiceClient tsaClient = new SignatureServiceClient(tsaServer.UsesNonce);
                        // PfxPassword holds the certificate file's password encrypted. PersistKeySet
                        // with UserKeySet keeps the imported private key in the current user's key
                        // store after the process ends.
                        if (!string.IsNullOrWhiteSpace(tsaServer.PfxFilename) && File.Exists(tsaServer.PfxFilename))
                        {
                            byte[] certificateContent = File.ReadAllBytes(tsaServer.PfxFilename);
                            PasswordDecoder tsaServerCertificatePasswordDecoder = new PasswordDecoder();
                            certificateCollection = new X509Certificate2Collection();
                            certificateCollection.Import(certificateContent, tsaServerCertificatePasswordDecoder.Decrypt(tsaServer.PfxPassword), X509KeyStorageFlags.UserKeySet | X509KeyStorageFlags.PersistKeySet);
                            timestampReplyData = tsaClient.PostWithCertificates(timestampQueryData, certificateCollection, tsaServer.Url);
                        }
                        else if (!string.IsNullOrWhiteSpace(tsaServer.CertificateSerialNumber))
                        {
                            timestampReplyData = tsaClient.PostWithCertificateFromStore(timestampQueryData, tsaServer.CertificateIssuer, tsaServer.CertificateSerialNumber, tsaServer.Url);
                        }
                        else
                        {
                            timestampReplyData = tsaClient.PostWithCertificates(timestampQueryData, certificateCollection, tsaServer.Url);
                        }

                        // A null reply means the post failed; tsaClient.GetLastError supplies the
                        // reason.
                        if (timestampReplyData == null)
                        {
                            signedPdfContent += Environment.NewLine;
                            signedPdfContent += StringDecryptor.DecodeString(111649890) + tsaClient.GetLastError();
                            return false;
                        }

                        // The reply bytes go to the service with a null second argument; 0 means
                        // they were applied.
                        if ((int)mobileSignService.InvokeMember(StringDecryptor.DecodeString(111650189), BindingFlags.InvokeMethod, null, mobileSignObj, new object[] { timestampReplyData, null }) != 0)
                        {
                            signedPdfContent += Environment.NewLine;
                            signedPdfContent += StringDecryptor.DecodeString(111650199) + mobileSignService.InvokeMember(StringDecryptor.DecodeString(111650670), BindingFlags.GetProperty, null, mobileSignObj, null).ToString();
                            return false;
                        }

                        // The timestamped result is read from a property and replaces any text in
                        // signedPdfContent. A blank or whitespace-only value counts as failure,
                        // and the error text is appended after it.
                        signedPdfContent = mobileSignService.InvokeMember(StringDecryptor.DecodeString(111650239), BindingFlags.GetProperty, null, mobileSignObj, null).ToString();
                        if (string.IsNullOrWhiteSpace(signedPdfContent))
                        {
                            signedPdfContent += Environment.NewLine;
                            signedPdfContent += StringDecryptor.DecodeString(111650263) + mobileSignService.InvokeMember(StringDecryptor.DecodeString(111650670), BindingFlags.GetProperty, null, mobileSignObj, null).ToString();
                            return false;
                        }
                    }
                    else
                    {
                        // Without timestamping, a different property supplies the result, and it
                        // is not checked for being empty.
                        signedPdfContent = mobileSignService.InvokeMember(StringDecryptor.DecodeString(111650061), BindingFlags.GetProperty, null, mobileSignObj, null).ToString();
                    }
                }
                else
                {
                    signedPdfContent += Environment.NewLine;
                    signedPdfContent += StringDecryptor.DecodeString(111650065) + mobileSignService.InvokeMember(StringDecryptor.DecodeString(111650670), BindingFlags.GetProperty, null, mobileSignObj, null).ToString();
                    return false;
                }
            }
            catch (Exception e)
            {
                // Only the exception message is kept, without a stack trace, unlike the start-up
                // checks that store e.ToString().
                signedPdfContent += Environment.NewLine;
                signedPdfContent += StringDecryptor.DecodeString(111650082) + e.Message;
                return false;
            }

            // Reached only when no branch returned false, with signedPdfContent holding the
            // service's result.
            return true;
        }

        /// <summary>
        /// Same flow as OldSignFiles but with the second pair of ProgIDs, different member names
        /// for the signing call, the reply call and the result properties, and a looser file
        /// filter. Every failure likewise appends a newline and a message and returns false.
        /// </summary>
        private bool NewSignFiles(out string signedPdfContent)
        {
            Type newSignCommand = null, newMobileSignService = null;

            signedPdfContent = string.Empty;

            try
            {
                newSignCommand = Type.GetTypeFromProgID(StringDecryptor.DecodeString(111650493), true);
            }
            catch (Exception mex)
            {
                signedPdfContent += Environment.NewLine;
                signedPdfContent += StringDecryptor.DecodeString(111650099) + mex.Message;
                return false;
            }

            try
            {
                newMobileSignService = Type.GetTypeFromProgID(StringDecryptor.DecodeString(111650502), true);
            }
            catch (Exception mex)
            {
                signedPdfContent += Environment.NewLine;
                signedPdfContent += StringDecryptor.DecodeString(111650138) + mex.Message;
                return false;
            }

            try
            {
                Type licenseType = newSignCommand.GetMethod(StringDecryptor.DecodeString(111650455)).GetParameters()[2].ParameterType;

                object newMobileSignObj = Activator.CreateInstance(newMobileSignService);
                object newSignCommandObj = Activator.CreateInstance(newSignCommand);

                string dabs3ServerType = string.Empty;
                switch (Config.Timestamp.Timeout)
                {
                    case 0:
                        dabs3ServerType = StringDecryptor.DecodeString(111650770);
                        break;

                    case 1:
                        dabs3ServerType = StringDecryptor.DecodeString(111650786);
                        break;

                    default:
                        dabs3ServerType = StringDecryptor.DecodeString(111650802);
                        break;
                }

                int cnt = 0;
                foreach (string file in txtInFile.Lines)
                {
                    // Unlike OldSignFiles, only null or empty lines are skipped. A whitespace-only
                    // or missing path reaches File.ReadAllBytes, which throws, and the outer catch
                    // ends the whole run. The trailing empty line is still skipped.
                    if (!string.IsNullOrEmpty(file))
                    {
                        cnt++;

                        object command = newSignCommand.InvokeMember(
                            StringDecryptor.DecodeString(111650614),
                            BindingFlags.InvokeMethod, null, newSignCommandObj,
                            new object[] { StringDecryptor.DecodeString(111650565) + cnt + StringDecryptor.DecodeString(111650580) + DateTime.Now.ToString(StringDecryptor.DecodeString(111650604)),
                                           Config.Timestamp.ServerName,
                                           Convert.ToBase64String(File.ReadAllBytes(file)),
                                           string.Empty,
                                           Config.Timestamp.ServerHost,
                                           Enum.Parse(licenseType, dabs3ServerType),
                                           true});

                        if (command == null)
                        {
                            signedPdfContent += Environment.NewLine;
                            signedPdfContent += StringDecryptor.DecodeString(111650627) + newSignCommand.InvokeMember(StringDecryptor.DecodeString(111650670), BindingFlags.GetProperty, null, newSignCommandObj, null).ToString();
                            return false;
                        }

                        if ((int)newMobileSignService.InvokeMember(StringDecryptor.DecodeString(111650683), BindingFlags.InvokeMethod, null, newMobileSignObj, new object[] { command }) != 0)
                        {
                            signedPdfContent += Environment.NewLine;
                            signedPdfContent += StringDecryptor.DecodeString(111649931) + newMobileSignService.InvokeMember(StringDecryptor.DecodeString(111650670), BindingFlags.GetProperty, null, newMobileSignObj, null).ToString();
                            return false;
                        }
                    }
                }

                object[] arguments;
                if (Config.General.Mode == Config.SigningMode.OldMobileSign)
                {
                    arguments = new object[] { StringDecryptor.DecodeString(111649945) + DateTime.Now.ToString(StringDecryptor.DecodeString(111649961)), 
                                               Config.General.HashMethod, 
                                               Config.General.Organization, 
                                               Config.General.Department, 
                                               Config.General.City, 
                                               Config.General.Country };
                }
                else
                {
                    arguments = new object[] { StringDecryptor.DecodeString(111649945) + DateTime.Now.ToString(StringDecryptor.DecodeString(111649961)), 
                                               Config.General.HashMethod, 
                                               Config.General.Organization };
                }

                newMobileSignService.InvokeMember(StringDecryptor.DecodeString(111649969), BindingFlags.InvokeMethod, null, newMobileSignObj, new object[] { StringDecryptor.DecodeString(111650006) });

                // The signing call uses a different member name than in OldSignFiles; the argument
                // set still depends on the mode.
                if ((int)newMobileSignService.InvokeMember(StringDecryptor.DecodeString(111650146), BindingFlags.InvokeMethod, null, newMobileSignObj, arguments) == 0)
                {
                    if (chkTimestampSign.Checked)
                    {
                        string fileName = Path.Combine(Application.StartupPath, StringDecryptor.DecodeString(111651113));
                        if (File.Exists(fileName))
                        {
                            byte[] timestampZipContent;

                            using (MemoryStream timestampZipBody = new MemoryStream())
                            {
                                using (ZipWriter zipWriter = ZipWriter.Create(timestampZipBody, string.Empty))
                                {
                                    string timestampBody = File.ReadAllText(fileName, Encoding.UTF8);

                                    using (MemoryStream bodyStream = new MemoryStream(Encoding.UTF8.GetBytes(timestampBody)))
                                    {
                                        zipWriter.AddStream(ZipWriter.CompressionMethod.Deflate, StringDecryptor.DecodeString(111651113), bodyStream, DateTime.Now, null);
                                    }
                                }

                                timestampZipContent = timestampZipBody.ToArray();
                            }

                            string timestampZipBase64 = Convert.ToBase64String(timestampZipContent);

                            if ((int)newMobileSignService.InvokeMember(StringDecryptor.DecodeString(111650044), BindingFlags.InvokeMethod, null, newMobileSignObj, new object[] { timestampZipBase64 }) != 0)
                            {
                                signedPdfContent += Environment.NewLine;
                                signedPdfContent += StringDecryptor.DecodeString(111649796) + newMobileSignService.InvokeMember(StringDecryptor.DecodeString(111650670), BindingFlags.GetProperty, null, newMobileSignObj, null).ToString();
                                return false;
                            }
                        }

                        // As in OldSignFiles, no enabled server gives null here, and the next
                        // line's access throws into the outer catch.
                        Config.TsaServer tsaServer = Config.TsaServers.Find(x => x.IsEnabled);

                        byte[] timestampQueryData = (byte[])newMobileSignService.InvokeMember(StringDecryptor.DecodeString(111649834),
                                                                                              BindingFlags.InvokeMethod, null,
                                                                                              newMobileSignObj,
                                                                                              new object[] { tsaServer.TimestampPolicy, tsaServer.HashMethod });
                        if (timestampQueryData == null)
                        {
                            signedPdfContent += Environment.NewLine;
                            signedPdfContent += StringDecryptor.DecodeString(111649863) + newMobileSignService.InvokeMember(StringDecryptor.DecodeString(111650670), BindingFlags.GetProperty, null, newMobileSignObj, null).ToString();
                            return false;
                        }

                        X509Certificate2Collection certificateCollection = null;
                        byte[] timestampReplyData = null;

                        SignatureServiceClient tsaClient = new SignatureServiceClient(tsaServer.UsesNonce);

                        if (!string.IsNullOrWhiteSpace(tsaServer.PfxFilename) && File.Exists(tsaServer.PfxFilename))
                        {
                            byte[] certificateContent = File.ReadAllBytes(tsaServer.PfxFilename);
                            PasswordDecoder tsaServerCertificatePasswordDecoder = new PasswordDecoder();
                            certificateCollection = new X509Certificate2Collection();
                            certificateCollection.Import(certificateContent, tsaServerCertificatePasswordDecoder.Decrypt(tsaServer.PfxPassword), X509KeyStorageFlags.UserKeySet | X509KeyStorageFlags.PersistKeySet);
                            timestampReplyData = tsaClient.PostWithCertificates(timestampQueryData, certificateCollection, tsaServer.Url);
                        }
                        else if (!string.IsNullOrWhiteSpace(tsaServer.CertificateSerialNumber))
                        {
                            timestampReplyData = tsaClient.PostWithCertificateFromStore(timestampQueryData, tsaServer.CertificateIssuer, tsaServer.CertificateSerialNumber, tsaServer.Url);
                        }
                        else
                        {
                            timestampReplyData = tsaClient.PostWithCertificates(timestampQueryData, certificateCollection, tsaServer.Url);
                        }

                        if (timestampReplyData == null)
                        {
                            signedPdfContent += Environment.NewLine;
                            signedPdfContent += StringDecryptor.DecodeString(111649890) + tsaClient.GetLastError();
                            return false;
                        }

                        // Applies the timestamp reply under this component's own member name; 0
                        // means success.
                        if ((int)newMobileSignService.InvokeMember(StringDecryptor.DecodeString(111650167),
                                                                   BindingFlags.InvokeMethod,
                                                                   null,
                                                                   newMobileSignObj,
                                                                   new object[] { timestampReplyData, null }) != 0)
                        {
                            signedPdfContent += Environment.NewLine;
                            signedPdfContent += StringDecryptor.DecodeString(111650199) + newMobileSignService.InvokeMember(StringDecryptor.DecodeString(111650670), BindingFlags.GetProperty, null, newMobileSignObj, null).ToString();
                            return false;
                        }

                        // The result property name differs from the old path; a whitespace-only
                        // value counts as failure.
                        signedPdfContent = newMobileSignService.InvokeMember(StringDecryptor.DecodeString(111655583),
                                                                             BindingFlags.GetProperty,
                                                                             null,
                                                                             newMobileSignObj,
                                                                             null).ToString();

                        if (string.IsNullOrWhiteSpace(signedPdfContent))
                        {
                            signedPdfContent += Environment.NewLine;
                            signedPdfContent += StringDecryptor.DecodeString(111655629) + newMobileSignService.InvokeMember(StringDecryptor.DecodeString(111650670), BindingFlags.GetProperty, null, newMobileSignObj, null).ToString();
                            return false;
                        }
                    }
                    else
                    {
                        // Non-timestamped result, read without an emptiness check.
                        signedPdfContent = newMobileSignService.InvokeMember(StringDecryptor.DecodeString(111655673),
                                                                             BindingFlags.GetProperty,
                                                                             null,
                                                                             newMobileSignObj,
                                                                             null).ToString();
                    }
                }
                else
                {
                    signedPdfContent += Environment.NewLine;
                    signedPdfContent += StringDecryptor.DecodeString(111655443) + newMobileSignService.InvokeMember(StringDecryptor.DecodeString(111650670), BindingFlags.GetProperty, null, newMobileSignObj, null).ToString();
                    return false;
                }
            }
            catch (Exception e)
            {
                signedPdfContent += Environment.NewLine;
                signedPdfContent += StringDecryptor.DecodeString(111655462) + e.Message;
                return false;
            }

            return true;
        }

        #endregion

        private void txtInFile_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // FileDrop data is an array of full paths; a drop that carries no paths gives
                // null, and nothing is added.
                Array droppedFiles = (Array)e.Data.GetData(DataFormats.FileDrop);

                if (droppedFiles != null)
                {
                    for (int i = 0; i < droppedFiles.GetLength(0); i++)
                    {
                        // Each path is appended with a trailing newline, the same format
                        // btnBrowse_Click uses. Paths already in the box are kept, so a file
                        // dropped twice is listed twice.
                        txtInFile.Text += droppedFiles.GetValue(i).ToString() + Environment.NewLine;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a box instead of escaping the drag handler.
                MessageBox.Show(this, StringDecryptor.DecodeString(111655477) + ex.Message, StringDecryptor.DecodeString(111655519), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtInFile_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Only the first dropped path's extension decides, compared lowercased against a
                // fixed extension. Other files in the same drop are not checked.
                string filename = ((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
                if (Path.GetExtension(filename).ToLower() != StringDecryptor.DecodeString(111655507))
                {
                    e.Effect = DragDropEffects.None;
                }
                else
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // A null sender skips the confirmation; btnOut2_Click relies on this. When asked, the
            // default button is the second one, so pressing Enter does not reset.
            if (sender == null || MessageBox.Show(this, StringDecryptor.DecodeString(111655528), StringDecryptor.DecodeString(111655873), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                txtInFile.Text = string.Empty;
                lbOutFileInfo.Text = string.Empty;
                pictureBoxStatus.Image = null;
                pnOutResult.Visible = false;
                // Setting the index raises SelectedIndexChanged, so UpdateButtons sets the buttons
                // for the first page.
                tabControl.SelectedIndex = 0;
                // Cleared so a later export cannot write the previous run's content.
                signedPdfFileContent = string.Empty;
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // With three pages Count-2 is 1, so only index 0 advances; from the signing page,
            // moving on happens through btnSign_Click.
            if (tabControl.SelectedIndex < tabControl.TabPages.Count - 2)
            {
                if (tabControl.SelectedIndex == 0)
                {
                    // Trim makes a box that holds only whitespace or newlines count as empty.
                    if (string.IsNullOrEmpty(txtInFile.Text.Trim()))
                    {
                        MessageBox.Show(this, StringDecryptor.DecodeString(111655919), StringDecryptor.DecodeString(111655873), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else if (tabControl.SelectedIndex == 1)
                {
                    string errorMessage = string.Empty;
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        MessageBox.Show(this, errorMessage, StringDecryptor.DecodeString(111655873), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                // Raising the index fires SelectedIndexChanged, which calls UpdateButtons.
                tabControl.SelectedIndex++;
            }
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            // The guard keeps the index from going below 0.
            if (tabControl.SelectedIndex > 0)
            {
                tabControl.SelectedIndex--;
            }
        }

        private void btnSign_Click(object sender, EventArgs e)
        {
            string signedPdfContent = string.Empty;
            bool result = false;

            // If the mode is neither value, result stays false and the failure text shown below
            // has nothing after the label.
            if (Config.General.Mode == Config.SigningMode.OldMobileSign)
            {
                result = OldSignFiles(out signedPdfContent);
            }
            else if (Config.General.Mode == Config.SigningMode.NewMobileSign)
            {
                result = NewSignFiles(out signedPdfContent);
            }
            
            if (result)
            {
                lbOutFileInfo.Text = StringDecryptor.DecodeString(111655696)
                    + Environment.NewLine + Environment.NewLine
                    + StringDecryptor.DecodeString(111655787);

                pictureBoxStatus.Image = ImageResources.Ok64();

                btnOut2.Enabled = true;
                btnExportResultToDisk.Enabled = true;

                // Stored only on success; on failure the previous value, normally empty after a
                // reset, is left unchanged.
                this.signedPdfFileContent = signedPdfContent;

                btnPrev.Enabled = false;
                btnReset.Enabled = false;
            }
            else
            {
                lbOutFileInfo.Text = StringDecryptor.DecodeString(111654964)
                    + Environment.NewLine + Environment.NewLine
                    + StringDecryptor.DecodeString(111649037)
                    + Environment.NewLine + signedPdfContent;

                pictureBoxStatus.Image = ImageResources.Error64();

                // After a failure only the button that resets is enabled, because there is nothing
                // to export.
                btnOut2.Enabled = true;
                btnExportResultToDisk.Enabled = false;
            }

            pnOutResult.Visible = true;
            // Jumping to the last page fires UpdateButtons, which disables Prev, Next and Reset on
            // that page.
            tabControl.SelectedIndex = (tabControl.TabPages.Count - 1);
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The dialog allows multi-select. Each chosen path is appended with a newline after
            // any paths already listed.
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                foreach (string file in openFileDialog.FileNames)
                {
                    txtInFile.Text += file + Environment.NewLine;
                }
            }
        }

        private void btnOut2_Click(object sender, EventArgs e)
        {
            // Passing null as sender resets without the confirmation question.
            btnReset_Click(null, null);
        }

        private void InitLicenseBox()
        {
            LicenseBoxConfiguration productConfiguration = new LicenseBoxConfiguration();
            productConfiguration.Product = new ProductDefinition
            {
                ID = 6,
                Name = StringDecryptor.DecodeString(111656583),
                MajorVersion = 1,
                MinorVersion = 0,
                EncryptionKey = StringDecryptor.DecodeString(111656596),
                PersistenceKey = StringDecryptor.DecodeString(111656612)
            };
            productConfiguration.PublicKey = StringDecryptor.DecodeString(111656663);
            // The same folder CreateTempDir makes at Shown, which is why that check runs before
            // IsLicenseValid.
            productConfiguration.LicenseFilesPath = GetTempPath();
            productConfiguration.OfflineModeDisabled = true;
            // default gives the enum's zero value.
            productConfiguration.Language = default(SupportedLanguages);
            productConfiguration.EshopUrl = StringDecryptor.DecodeString(111656925);
            productConfiguration.CommunicationEncryptionKey = StringDecryptor.DecodeString(111656954);

            licenseBox = new DotNetLicenseBox(productConfiguration);
            licenseBox.Owner = this;
        }

        /// <summary>
        /// Finds the base folder from a registry value under the current user, or, if that is
        /// missing or blank, from LocalApplicationData. It then goes up one folder, or two when the
        /// OS major version is 6 or more, and appends three fixed segments. Example:
        /// "C:\Users\name\AppData\Local" goes up to "C:\Users\name\AppData" and then, on major
        /// version 6 or later, to "C:\Users\name", before the segments are added.
        /// </summary>
        private static string GetTempPath()
        {
            string result = null;

            RegistryKey softwareKey = Registry.CurrentUser.OpenSubKey(StringDecryptor.DecodeString(111656749));
            if (softwareKey != null)
            {
                // The default of string.Empty turns a missing value into the LocalApplicationData
                // fallback below.
                result = softwareKey.GetValue(StringDecryptor.DecodeString(111656806), string.Empty).ToString();
            }
            if (string.IsNullOrWhiteSpace(result))
            {
                result = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            }
            if (string.IsNullOrWhiteSpace(result))
            {
                // Thrown only when both sources are blank. CreateTempDir catches it;
                // InitLicenseBox lets it leave the constructor.
                throw new Exception(StringDecryptor.DecodeString(111656818));
            }

            string parentFolder = Directory.GetParent(result).FullName;

            if (Environment.OSVersion.Version.Major >= 6)
            {
                parentFolder = Directory.GetParent(parentFolder).FullName;
            }

            return Path.Combine(parentFolder, StringDecryptor.DecodeString(111656126), StringDecryptor.DecodeString(111656113), StringDecryptor.DecodeString(111656128));
        }

        private void btnExportResultToDisk_Click(object sender, EventArgs e)
        {
            // Both branches build the suggested name from the first input line only, even when
            // several files were signed. The name is the file's stem, a fixed separator, the
            // extension with a fixed substring removed, and a fixed suffix, and it is placed in
            // the first file's folder.
            if (Config.General.Mode == Config.SigningMode.OldMobileSign)
            {
                saveFileDialog.Filter = StringDecryptor.DecodeString(111655296);

                string fileName = Path.GetFileName(txtInFile.Lines[0].Replace(Environment.NewLine, string.Empty));
                string folderName = Path.GetDirectoryName(txtInFile.Lines[0]);

                fileName = Path.GetFileNameWithoutExtension(fileName) + StringDecryptor.DecodeString(111650580) + Path.GetExtension(fileName).Replace(StringDecryptor.DecodeString(111655415), string.Empty) + StringDecryptor.DecodeString(111655183);

                saveFileDialog.FileName = Path.Combine(folderName, fileName);

                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Old mode stores the service's result as a string, so it is written as text.
                    File.WriteAllText(saveFileDialog.FileName, signedPdfFileContent);
                }
            }
            else if (Config.General.Mode == Config.SigningMode.NewMobileSign)
            {
                saveFileDialog.Filter = StringDecryptor.DecodeString(111655171);

                string fileName = Path.GetFileName(txtInFile.Lines[0].Replace(Environment.NewLine, string.Empty));
                string folderName = Path.GetDirectoryName(txtInFile.Lines[0]);

                fileName = Path.GetFileNameWithoutExtension(fileName) + StringDecryptor.DecodeString(111650580) + Path.GetExtension(fileName).Replace(StringDecryptor.DecodeString(111655415), string.Empty) + StringDecryptor.DecodeString(111655284);

                saveFileDialog.FileName = Path.Combine(folderName, fileName);

                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // New mode stores base64, so it is decoded to bytes first. Content that is not
                    // valid base64 makes FromBase64String throw here.
                    File.WriteAllBytes(saveFileDialog.FileName, Convert.FromBase64String(signedPdfFileContent));
                }
            }
        }

        private void pictureBox_MouseEnter(object sender, EventArgs e)
        {
            // Shared by both picture boxes, so the sender gives the box under the mouse.
            PictureBox pictureBox = (PictureBox)sender;
            // A half-transparent light gray (alpha 100) plus a border marks the box under the
            // mouse.
            pictureBox.BackColor = Color.FromArgb(100, Color.LightGray);
            pictureBox.BorderStyle = BorderStyle.FixedSingle;
        }

        private void pictureBox_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pictureBox = (PictureBox)sender;
            // Restores the tab control's colour, which is the same Window colour the designer
            // gives both picture boxes.
            pictureBox.BackColor = tabControl.BackColor;
            pictureBox.BorderStyle = BorderStyle.None;
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            using (frmOptions optionsDialog = new frmOptions())
            {
                // Only btnSign.Enabled changes here. The error label and link keep their Shown
                // state, and lastError changes only if a check fails.
                if (optionsDialog.ShowDialog() == DialogResult.OK)
                {
                    // After the options are accepted, the licence and component checks run again.
                    btnSign.Enabled = IsLicenseValid() && CheckMobileSigningServices();
                }
            }
        }

        private void pictureBoxHelp_Click(object sender, EventArgs e)
        {
            // The About box's action ends the application.
            using (AboutForm aboutForm = new AboutForm(Application.Exit))
            {
                aboutForm.ShowDialog(this);
            }
        }

        #endregion

        private void linkBugReportClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the message left by the most recent failing check; it is empty if nothing has
            // failed yet.
            MessageBox.Show(lastError, StringDecryptor.DecodeString(111656145), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
