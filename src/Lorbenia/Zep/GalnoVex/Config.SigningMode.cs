namespace Lorbenia.Zep.GalnoVex
{
    internal static partial class Config
    {
        // One setting under two pairs of names: the options dialog calls the modes Full and
        // Basic, the signing code OldMobileSign and NewMobileSign. Full shows the three fields
        // that only the old service's call passes.
        internal enum SigningMode
        {
            Full = 0,
            OldMobileSign = Full,
            Basic = 1,
            NewMobileSign = Basic
        }
    }
}
