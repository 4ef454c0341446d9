/*
 * Loads the application's settings from two XML files in the startup directory into static fields,
 * and writes them back. The static constructor calls LoadSettings, which reads app.config into
 * General, Timestamp, TsaServers and Proxy, and reads certificateFiles.config into the Policies
 * table. SaveSettings writes the same fields to ".new" files, backs up each original to a temp
 * file, then copies the new file over it. On an exception it restores whichever originals it had
 * already backed up, and in every case it deletes the temp and ".new" files. SaveSettings depends
 * on LoadSettings having run first, because that call sets configDirectory and every field
 * SaveSettings reads.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Lorbenia.Zep.GalnoVex
{
    internal static partial class Config
    {
        /// <summary>
        /// Holds the result of the LoadSettings call made in the static constructor.
        /// </summary>
        private static bool configInitialized;
        /// <summary>
        /// LoadSettings sets this to the WinForms startup path. Both config files and their ".new"
        /// copies are resolved against it, so SaveSettings needs LoadSettings to have run first.
        /// </summary>
        private static string configDirectory;
        /// <summary>
        /// Fixed in the static constructor. It is used both as the AssemblyVersion attribute and as
        /// the namespace URI of certificateFiles.config, so load and save agree on it.
        /// </summary>
        private static string loadedCertificateFilesAssemblyVersion;

        /// <summary>
        /// Runs once, before the first use of any member of Config. Any exception from
        /// LoadSettings, such as a missing file or malformed XML, reaches callers wrapped in a
        /// TypeInitializationException.
        /// </summary>
        static Config()
        {
            configInitialized = false;
            loadedCertificateFilesAssemblyVersion = "1.1.0.4";

            // configInitialized was just set to false, so LoadSettings runs here whenever the
            // constructor runs.
            if (!configInitialized)
            {
                configInitialized = LoadSettings();
            }
        }

        #region XML to objects

        /// <summary>
        /// Each LoadSettings call replaces these objects with new instances instead of updating
        /// them, so references held elsewhere keep the earlier values.
        /// </summary>
        public static GeneralSettings General;
        public static TimestampSettings Timestamp;

        public static List<TsaServer> TsaServers;
        /// <summary>
        /// Maps a string key (the Version text of an entry, or its TsaServerUrl when Version is
        /// absent) to a CertificateInfo.
        /// </summary>
        public static Hashtable Policies;
        public static SignerSettings Proxy;

        //class holding the general settings
        internal sealed class GeneralSettings
        {
            /// <summary>
            /// Filled by Enum.TryParse, so it keeps the enum's default value when the stored text
            /// cannot be parsed.
            /// </summary>
            public SigningMode Mode;
            public string HashMethod;
            public string Organization;
            public string Department;
            public string City;
            public string Country;
        }

        //class holding the default time-stamp settings
        internal sealed class TimestampSettings
        {
            public string ServerName;
            public string ServerHost;
            /// <summary>
            /// Set to -1 when the Timeout element is missing or blank, and saved back as "-1".
            /// </summary>
            public int Timeout;
        }

        //class holding the proxy settings, stored in the signer section
        internal sealed class SignerSettings
        {
            public string Address;
            public string User;
            public string Password;
            public string Port;
        }

        //class holding a tsa server
        internal sealed class TsaServer
        {
            public string Name;
            public bool IsEnabled;
            public string Url;
            public bool UsesNonce;
            public string HashMethod;
            /// <summary>
            /// A missing or unparsable location is loaded as Pfx.
            /// </summary>
            internal enum TsaCertLocations { Pfx, CertStore };
            public TsaCertLocations CertLocation;
            public string PfxFilename;
            public string PfxPassword;
            public string CertificateIssuer;
            public string CertificateSerialNumber;
            public string CertificateSubject;
            public string TimestampPolicy;
        }

        //class holding the settings of a timestamp policy
        internal sealed class CertificateInfo
        {
            public string TimestampPolicy;
            public string TsaServerUrl;
            /// <summary>
            /// Held in local time. It is converted to UTC text on save and back to local time on
            /// load.
            /// </summary>
            public DateTime ValidFrom;
            public DateTime ValidTo;
            /// <summary>
            /// The CertificateFilename texts of the entry, kept in document order.
            /// </summary>
            public List<string> Requirements;
            public string HashMethod;
        }

        #endregion

        public static bool SaveSettings(out string error)
        {
            // GetTempFileName creates an empty file at once, so both backup files exist even if
            // nothing is copied into them. The finally block removes them.
            string backup_configFile = Path.GetTempFileName();
            string backup_certificateFilesFile = Path.GetTempFileName();
            bool configBackedUp = false;
            bool certificateFilesBackedUp = false;
            // Declared outside the try block so that the catch block can still close whichever
            // writer was open.
            XmlTextWriter xmlTextWriter = null;

            try
            {
                // The out parameter is assigned first thing in the try block; the catch block
                // overwrites it with the message text.
                error = String.Empty;

                //zapsání do kopie konfiguračních souborů
                xmlTextWriter = new XmlTextWriter(Path.Combine(configDirectory, "app.config.new"), System.Text.Encoding.UTF8);
                xmlTextWriter.Formatting = Formatting.Indented;
                xmlTextWriter.IndentChar = '\t';
                xmlTextWriter.Indentation = 1;
                xmlTextWriter.WriteStartDocument();
                xmlTextWriter.WriteStartElement("configuration");

                xmlTextWriter.WriteStartElement("appSettings");
                    // LoadSettings reads each of these element names back into the same field, so
                    // any pairing here must be changed on both sides together.
                    xmlTextWriter.WriteElementString("SigningLevel", General.Mode.ToString());
                    xmlTextWriter.WriteElementString(StringDecryptor.DecodeString(111651383), General.HashMethod);
                    xmlTextWriter.WriteElementString("ProxyIp", General.Organization);
                    xmlTextWriter.WriteElementString("ProxyPort", General.Department);
                    xmlTextWriter.WriteElementString("ProxyLogin", General.City);
                    xmlTextWriter.WriteElementString("ProxyPassword", General.Country);
                xmlTextWriter.WriteEndElement(); //appSettings

                xmlTextWriter.WriteStartElement("tsaSettings");
                    xmlTextWriter.WriteElementString("Name", Timestamp.ServerName);
                    xmlTextWriter.WriteElementString("Url", Timestamp.ServerHost);
                    // int.ToString uses the current culture; for typical values such as 30 this
                    // produces plain digits that Convert.ToInt32 reads back on load.
                    xmlTextWriter.WriteElementString("Timeout", Timestamp.Timeout.ToString());
                xmlTextWriter.WriteEndElement(); //tsaSettings
                
                xmlTextWriter.WriteStartElement("tsaServers");

                // If TsaServers or any other settings object is null, the exception that follows
                // sends control to the rollback in the catch block.
                foreach (TsaServer tsaServer in TsaServers)
                {
                    xmlTextWriter.WriteStartElement("tsaServer");
                        xmlTextWriter.WriteElementString("Name", tsaServer.Name);
                        // bool.ToString produces "True" or "False", which Convert.ToBoolean in
                        // GetBoolValue parses back.
                        xmlTextWriter.WriteElementString("VerifyCertificate", tsaServer.IsEnabled.ToString());
                        xmlTextWriter.WriteElementString("VerifyCertificateThumbprint", tsaServer.Url);
                        xmlTextWriter.WriteElementString("AuthenticateClientCertificate", tsaServer.UsesNonce.ToString());
                        xmlTextWriter.WriteElementString(StringDecryptor.DecodeString(111651383), tsaServer.HashMethod);
                        // Writes the enum member name, which Enum.Parse turns back into the member
                        // on load.
                        xmlTextWriter.WriteElementString("TsaCertLocation", tsaServer.CertLocation.ToString());
                        xmlTextWriter.WriteElementString("PfxFilename", tsaServer.PfxFilename);
                        xmlTextWriter.WriteElementString("PfxPassword", tsaServer.PfxPassword);
                        xmlTextWriter.WriteElementString("StoreName", tsaServer.CertificateIssuer);
                        xmlTextWriter.WriteElementString("HashingAlgorithm", tsaServer.CertificateSerialNumber);
                        xmlTextWriter.WriteElementString("DefaultPolicyOid", tsaServer.CertificateSubject);
                        xmlTextWriter.WriteElementString("NONCE_SIZE", tsaServer.TimestampPolicy);
                    xmlTextWriter.WriteEndElement(); //tsaServer
                }
                xmlTextWriter.WriteEndElement(); //tsaServers

                // The element names of this section match the ones LoadSettings reads into Proxy.
                xmlTextWriter.WriteStartElement(StringDecryptor.DecodeString(111651071));
                    xmlTextWriter.WriteElementString(StringDecryptor.DecodeString(111650827), Proxy.Address);
                    xmlTextWriter.WriteElementString(StringDecryptor.DecodeString(111650817), Proxy.User);
                    xmlTextWriter.WriteElementString(StringDecryptor.DecodeString(111650838), Proxy.Password);
                    xmlTextWriter.WriteElementString(StringDecryptor.DecodeString(111650855), Proxy.Port);
                xmlTextWriter.WriteEndElement(); //signer

                xmlTextWriter.WriteEndElement(); //configuration            
                // Close flushes the ".new" file and releases it, so it can be copied immediately
                // afterwards.
                xmlTextWriter.Close();

                //backup files
                File.Copy(Path.Combine(configDirectory, "app.config"), backup_configFile, true);
                // The flag is set only after the backup copy succeeds, so the catch block restores
                // app.config only when a real backup exists.
                configBackedUp = true;
                // If this overwrite fails, configBackedUp is already true and the catch block
                // copies the original app.config back.
                File.Copy(Path.Combine(configDirectory, "app.config.new"), Path.Combine(configDirectory, "app.config"), true);

                //soubor s certifikáty
                xmlTextWriter = new XmlTextWriter(Path.Combine(configDirectory, "certificateFiles.config.new"), System.Text.Encoding.UTF8);
                // Uses the same layout as app.config: indented by one tab per level.
                xmlTextWriter.Formatting = Formatting.Indented;
                xmlTextWriter.IndentChar = '\t';
                xmlTextWriter.Indentation = 1;
                xmlTextWriter.WriteStartDocument();
                // Written in the namespace that LoadSettings reads the entries from.
                xmlTextWriter.WriteStartElement("certificateFiles", loadedCertificateFilesAssemblyVersion);
                xmlTextWriter.WriteAttributeString("AssemblyVersion", loadedCertificateFilesAssemblyVersion);

                // Hashtable enumeration order is unspecified, so entries may come out in a
                // different order than they were loaded.
                foreach (DictionaryEntry item in Policies)
                {
                    // If no server has a matching TimestampPolicy, Find returns null and reading
                    // Name throws. That sends the save into the catch block, which restores
                    // app.config.
                    CertificateInfo policySettings = (CertificateInfo)item.Value;
                    xmlTextWriter.WriteStartElement("certificateFile");
                    // The table is keyed by each server's timestamp policy; the comment names
                    // that server.
                    xmlTextWriter.WriteComment(TsaServers.Find(server => server.TimestampPolicy == policySettings.TimestampPolicy).Name);
                    xmlTextWriter.WriteElementString("Version", policySettings.TimestampPolicy);
                    // Both dates are written as UTC text with five fractional digits. LoadSettings
                    // parses them with DateTime.Parse and converts them back to local time.
                    xmlTextWriter.WriteElementString("DatePublishFromUTC", policySettings.ValidFrom.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss.fffff"));
                    xmlTextWriter.WriteElementString("DateNextPublishFromUTC", policySettings.ValidTo.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss.fffff"));
                    xmlTextWriter.WriteStartElement("CertificateFilenames");
                    foreach (string requirement in policySettings.Requirements)
                    {
                        xmlTextWriter.WriteElementString("CertificateFilename", requirement);
                    }
                    xmlTextWriter.WriteEndElement();
                    // HashMethod is stored in the Signature element, the same element LoadSettings
                    // reads it from.
                    xmlTextWriter.WriteElementString("Signature", policySettings.HashMethod);
                    xmlTextWriter.WriteEndElement();
                }
                xmlTextWriter.WriteEndElement();
                xmlTextWriter.Close();

                // app.config has already been replaced at this point. A failure here or in the
                // next copy therefore restores both files, as long as their backup flags are set.
                File.Copy(Path.Combine(configDirectory, "certificateFiles.config"), backup_certificateFilesFile, true);
                certificateFilesBackedUp = true;
                File.Copy(Path.Combine(configDirectory, "certificateFiles.config.new"), Path.Combine(configDirectory, "certificateFiles.config"), true);
                // The finally block still runs after this return and removes the temp and ".new"
                // files.
                return true;
            }
            catch (System.Exception e)
            {
                // Combines the fixed text from DecodeString(111651123) with the exception message
                // for the caller.
                error = StringDecryptor.DecodeString(111651123) + e.Message;
                try
                {
                    // Each original is restored only if its own backup finished. A file whose
                    // backup never happened was not overwritten.
                    if (configBackedUp)
                        File.Copy(backup_configFile, Path.Combine(configDirectory, "app.config"), true); 
                    if (certificateFilesBackedUp)
                        File.Copy(backup_certificateFilesFile, Path.Combine(configDirectory, "certificateFiles.config"), true); 
                    // The writer the exception left open is closed, so that its ".new" file can be
                    // deleted below.
                    xmlTextWriter.Close();
                }
                catch
                {

                }
                // Any failure inside the rollback is swallowed by the empty catch, so the caller
                // gets false in either case.
                return false;
            }
            finally
            {
                // Runs on both the success and failure paths. Each delete has its own try block,
                // so one locked file does not stop the rest from being removed.
                List<string> list = new List<string>();
                list.Add(backup_configFile);
                list.Add(backup_certificateFilesFile);
                list.Add(Path.Combine(configDirectory, "certificateFiles.config.new"));
                list.Add(Path.Combine(configDirectory, "app.config.new"));

                foreach (string fn in list)
                {
                    try
                    {
                        if (File.Exists(fn))
                            File.Delete(fn);
                    }
                    catch
                    {
                    }
                }
            }            
        }


        public static bool LoadSettings()
        {
            // All file paths in both methods are resolved against this directory.
            configDirectory = System.Windows.Forms.Application.StartupPath;

            #region xml configfiles to objects
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external resources such as DTDs or entities referenced from the
            // file are not fetched while loading.
            xmlDoc.XmlResolver = null;
            // Throws if app.config is missing or is not well-formed XML. Nothing is caught here,
            // so the exception reaches the caller.
            xmlDoc.Load(Path.Combine(configDirectory, "app.config"));

            // If this section is absent, sectionSettings is null and the GetValue calls below
            // throw NullReferenceException.
            XmlNode sectionSettings = xmlDoc.SelectSingleNode("/configuration/appSettings");
                General = new GeneralSettings
                {
                    HashMethod = GetValue(sectionSettings, StringDecryptor.DecodeString(111651383)),
                    Organization = GetValue(sectionSettings, "ProxyIp"),
                    Department = GetValue(sectionSettings, "ProxyPort"),
                    City = GetValue(sectionSettings, "ProxyLogin"),
                    Country = GetValue(sectionSettings, "ProxyPassword")
				};
                // The return value is ignored. Empty or unrecognized text leaves Mode at the
                // enum's default value, and TryParse also accepts numeric strings.
                Enum.TryParse<SigningMode>(GetValue(sectionSettings, "SigningLevel"), out General.Mode);

            XmlNode sectionTsaSettings = xmlDoc.SelectSingleNode("/configuration/tsaSettings");
                // Timeout comes from GetIntValue, so a missing or blank element gives -1, and
                // non-numeric text throws.
                Timestamp = new TimestampSettings
                {
                    ServerName = GetValue(sectionTsaSettings, "Name"),
                    ServerHost = GetValue(sectionTsaSettings, "Url"),
                    Timeout = GetIntValue(sectionTsaSettings, "Timeout"),
                };

            XmlNodeList tsaServersNode = xmlDoc.SelectNodes("/configuration/tsaServers/tsaServer");
            
            // A new list replaces the old one on each load, so servers from an earlier load are
            // not kept.
            TsaServers = new List<TsaServer>();
            foreach (XmlNode item in tsaServersNode)
            {
                
                // Missing text fields become empty strings. A present boolean element with text
                // other than true or false makes Convert.ToBoolean throw FormatException.
                TsaServer tsaServer = new TsaServer
                {
                        Name = GetValue(item, "Name"),
                        IsEnabled = GetBoolValue(item, "VerifyCertificate"),
                        Url = GetValue(item, "VerifyCertificateThumbprint"),
                        UsesNonce = GetBoolValue(item, "AuthenticateClientCertificate"),
                        HashMethod = GetValue(item, StringDecryptor.DecodeString(111651383)),
                        PfxFilename = GetValue(item, "PfxFilename"),
                        PfxPassword = GetValue(item, "PfxPassword"),
						CertificateIssuer = GetValue(item, "StoreName"),
                        CertificateSerialNumber = GetValue(item, "HashingAlgorithm"),
                        CertificateSubject = GetValue(item, "DefaultPolicyOid"),
                        TimestampPolicy = GetValue(item, "NONCE_SIZE")
                };
                
                try
                {
					// Enum.Parse throws on an empty string (element missing) or on an unknown,
					// case-mismatched name, and the catch below then chooses Pfx.
					tsaServer.CertLocation = (TsaServer.TsaCertLocations)Enum.Parse(typeof(TsaServer.TsaCertLocations), GetValue(item, "TsaCertLocation"));
                }
                catch
                {
                    tsaServer.CertLocation = TsaServer.TsaCertLocations.Pfx;
                }
                
                TsaServers.Add(tsaServer);
            }

            //certificate files
            XmlDocument certDoc = new XmlDocument();
            certDoc.XmlResolver = null;

            // Throws if certificateFiles.config is missing. When that happens, Policies and Proxy
            // keep their values from any earlier load.
            certDoc.Load(Path.Combine(configDirectory, "certificateFiles.config"));
            XmlNodeList certSettings;         
           
        
            XmlNamespaceManager xmlnsMgr;
            {
                xmlnsMgr = new XmlNamespaceManager(certDoc.NameTable);
                // The version string is used as the namespace URI. Certificate entries are found
                // only if their elements are in exactly this namespace; otherwise Policies
                // stays empty.
                xmlnsMgr.AddNamespace("myAppSettings", loadedCertificateFilesAssemblyVersion);
                
                // Both the root element and its child entries must be in the registered namespace
                // for this path to match.
                certSettings = certDoc.SelectNodes("/myAppSettings:certificateFiles/myAppSettings:certificateFile", xmlnsMgr);

                Policies = new Hashtable();

                foreach (XmlNode item in certSettings)
                {
                    // If an entry has neither a Version nor a TsaServerUrl element, the second
                    // lookup returns null and reading InnerText throws.
                    string key = item.SelectSingleNode("myAppSettings:Version", xmlnsMgr) != null ? item.SelectSingleNode("myAppSettings:Version", xmlnsMgr).InnerText : item.SelectSingleNode("myAppSettings:TsaServerUrl", xmlnsMgr).InnerText;
                    List<string> requirements = new List<string>();

                    foreach (XmlNode node in item.SelectNodes("myAppSettings:CertificateFilenames/myAppSettings:CertificateFilename", xmlnsMgr))
                    {
                        requirements.Add(node.InnerText);
                    }
                    
                    {
                        // DateTime.Parse uses the current culture and returns an unspecified kind,
                        // which ToLocalTime treats as UTC. The saved UTC text therefore becomes
                        // local time here. A missing date or Signature element throws.
                        CertificateInfo policySettings = new CertificateInfo
                        {
                            TimestampPolicy = key,
                            TsaServerUrl = item.SelectSingleNode("myAppSettings:TsaServerUrl", xmlnsMgr) == null ? null : item.SelectSingleNode("myAppSettings:TsaServerUrl", xmlnsMgr).InnerText,
                            ValidFrom = DateTime.Parse(item.SelectSingleNode("myAppSettings:DatePublishFromUTC", xmlnsMgr).InnerText).ToLocalTime(),
                            ValidTo = DateTime.Parse(item.SelectSingleNode("myAppSettings:DateNextPublishFromUTC", xmlnsMgr).InnerText).ToLocalTime(),
                            Requirements = requirements,

                            HashMethod = item.SelectSingleNode("myAppSettings:Signature", xmlnsMgr).InnerText
                        };
                        // Hashtable.Add throws ArgumentException when two entries produce the same
                        // key, which aborts the whole load.
                        Policies.Add(key, policySettings);
                    }
                }                    

                // The proxy settings are read from app.config (xmlDoc), not from the certificate
                // file, even though it comes after the certificate parsing.
                XmlNode nodeSettings = xmlDoc.SelectSingleNode(StringDecryptor.DecodeString(111652789));
                // The element names read here match the ones SaveSettings writes into its fourth
                // section.
                Proxy = new SignerSettings
                {
                    Address = GetValue(nodeSettings, StringDecryptor.DecodeString(111650827)),
                    User = GetValue(nodeSettings, StringDecryptor.DecodeString(111650817)),
                    Password = GetValue(nodeSettings, StringDecryptor.DecodeString(111650838)),
                    Port = GetValue(nodeSettings, StringDecryptor.DecodeString(111650855))
				};

                // Only true is returned; every failure surfaces as an exception instead of false.
                return true;
            }
        }

        #region pomocny metody func
        /// <summary>
        /// Evaluates name as an XPath relative to node and returns the element's text, or an empty
        /// string when it is missing. A null node throws.
        /// </summary>
        private static string GetValue(XmlNode node, string name)
        {
            XmlNode nt = node.SelectSingleNode(name);
            if (nt == null)
                return string.Empty;
            return nt.InnerText;
        }

        /// <summary>
        /// Returns -1 for a missing or whitespace-only element. Otherwise the text is converted
        /// with Convert.ToInt32, so "30" gives 30, "abc" throws FormatException, and "99999999999"
        /// throws OverflowException.
        /// </summary>
        private static int GetIntValue(XmlNode node, string name)
        {
            XmlNode nt = node.SelectSingleNode(name);
            if (nt == null || string.IsNullOrWhiteSpace(nt.InnerText))
                return -1;
            return Convert.ToInt32(nt.InnerText);
        }

        /// <summary>
        /// Returns false for a missing or blank element. Otherwise Convert.ToBoolean accepts "true"
        /// or "false" in any letter case, so "False" gives false, while "1" throws FormatException.
        /// </summary>
        private static bool GetBoolValue(XmlNode node, string name)
        {
            XmlNode nt = node.SelectSingleNode(name);
            if (nt == null || string.IsNullOrWhiteSpace(nt.InnerText))
                return false;
            return Convert.ToBoolean(nt.InnerText);
        }
		
		#endregion
				
		#endregion
    }
}
