namespace ValdaLor.Controls
{
    /// <summary>
    /// How the completion combo boxes read the typed text: as plain text, with the wildcards * and
    /// ?, or as a regular expression.
    /// </summary>
    public enum StringMatchingMethod
    {
        NoWildcards,
        UseWildcards,
        UseRegexs
    }
}
