/// <summary>
/// Text forms of settings values as the INI file writes them.
/// </summary>
internal static class StringUtils
{
    public static string BoolToYesNo(bool value)
    {
        return value ? "YES" : "NO";
    }
}
