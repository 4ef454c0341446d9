// Stand-in for the maker's licence client, which no registry serves. It keeps the members that
// the program calls and always refuses: no licence validates, migrates or activates, whatever
// key, setting or date is given.
using System.Collections.Generic;
using System.Windows.Forms;
using Lorbenia.Licensing.Client.Dol;
using Lorbenia.Licensing.Localization;

namespace Lorbenia.Licensing.Client
{
    public sealed class ProductDefinition
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int MajorVersion { get; set; }
        public int MinorVersion { get; set; }
        public string EncryptionKey { get; set; }
        public string PersistenceKey { get; set; }
    }

    public sealed class LicenseBoxConfiguration
    {
        public ProductDefinition Product { get; set; }
        public string PublicKey { get; set; }
        public string LicenseFilesPath { get; set; }
        public bool OfflineModeDisabled { get; set; }
        public SupportedLanguages Language { get; set; }
        public string EshopUrl { get; set; }
        public string CommunicationEncryptionKey { get; set; }
    }

    public sealed class DotNetLicenseBox
    {
        public DotNetLicenseBox(LicenseBoxConfiguration configuration)
        {
        }

        public IWin32Window Owner { get; set; }

        public bool ValidateLicense(out List<LicenseParameters> parameters, string licenseKey)
        {
            parameters = new List<LicenseParameters>();
            return false;
        }

        public bool MigrateLicense()
        {
            return false;
        }

        public bool ActivateLicense(string licenseKey, string email)
        {
            return false;
        }
    }
}

namespace Lorbenia.Licensing.Client.Dol
{
    public sealed class LicenseParameters
    {
    }
}

namespace Lorbenia.Licensing.Localization
{
    public enum SupportedLanguages
    {
    }
}
