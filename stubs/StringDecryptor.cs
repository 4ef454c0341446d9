// Stand-in for the obfuscator's string runtime, which is not part of this project's code.
// The program's own strings stay hidden: every id gives an empty string. No table, no text,
// no decoder.
internal static class StringDecryptor
{
    public static string DecodeString(int id)
    {
        return string.Empty;
    }
}
