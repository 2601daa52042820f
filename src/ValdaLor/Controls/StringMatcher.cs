using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ValdaLor.Controls
{
    /// <summary>
    /// The matching of the completion combo boxes: the typed text becomes a regular expression
    /// (by the StringMatchingMethod), and an item matches when the expression is found in its
    /// text, ignoring case.
    /// </summary>
    internal static class StringMatcher
    {
        /// <summary>
        /// The expression for the typed text; null for an empty text. A regular expression that
        /// does not parse yet (while it is being typed, e.g. "a(") is taken as plain text.
        /// </summary>
        internal static Regex CreateRegex(string pattern, StringMatchingMethod method)
        {
            if (string.IsNullOrEmpty(pattern))
            {
                return null;
            }
            string expression = Regex.Escape(pattern);
            if (method == StringMatchingMethod.UseRegexs)
            {
                expression = pattern;
            }
            else if (method == StringMatchingMethod.UseWildcards)
            {
                expression = expression.Replace(@"\*", ".*").Replace(@"\?", ".");
            }
            try
            {
                return new Regex(expression, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            }
            catch (ArgumentException)
            {
                return new Regex(Regex.Escape(pattern), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            }
        }

        /// <summary>
        /// The item text cut into segments that alternate between unmatched and matched text, or
        /// null when the expression is not found in it.
        /// </summary>
        internal static StringMatch Match(string text, Regex regex)
        {
            text = text ?? "";
            if (!regex.IsMatch(text))
            {
                return null;
            }
            StringMatch result = new StringMatch { Text = text, Segments = new List<string>() };
            int position = 0;
            foreach (Match match in regex.Matches(text))
            {
                if (match.Length == 0)
                {
                    continue;
                }
                if (match.Index > position)
                {
                    result.Segments.Add(text.Substring(position, match.Index - position));
                }
                else if (result.Segments.Count > 0)
                {
                    // Touches the previous match: one matched segment.
                    result.Segments[result.Segments.Count - 1] += match.Value;
                    position = match.Index + match.Length;
                    continue;
                }
                else
                {
                    result.StartsOnMatch = true;
                }
                result.Segments.Add(match.Value);
                position = match.Index + match.Length;
            }
            if (position < text.Length)
            {
                result.Segments.Add(text.Substring(position));
            }
            return result;
        }
    }
}
