// Part of the System.Data.OleDb stand-in: turns the Jet SQL the program writes into SQLite's.
// Only what the program's readable SQL needs: every ? and @name placeholder becomes a positional
// ?, & (Jet's string concatenation) and a + beside a 'quoted' text become ||, SELECT TOP n becomes LIMIT n, DELETE * FROM
// becomes DELETE FROM, a bare Transaction after FROM/JOIN/INTO/UPDATE (a table name to Jet, a
// keyword to SQLite) becomes [Transaction]. Quoted text, [bracketed], `quoted` or "quoted" names and -- comments are
// left alone.
using System.Collections.Generic;
using System.Text;

namespace System.Data.OleDb
{
    internal static class JetSql
    {
        public static string Translate(string sql)
        {
            var output = new StringBuilder(sql.Length + 16);
            // Each TOP waits for the end of its SELECT: the ')' closing its depth or the end.
            var pendingTops = new List<KeyValuePair<int, string>>();
            int depth = 0;
            int i = 0;
            string lastWord = "";
            while (i < sql.Length)
            {
                char c = sql[i];
                // Double-quoted text is copied as is: Jet reads it as a string, SQLite as a column
                // name first and as a string only when no such column exists.
                if (c == '\'' || c == '"' || c == '`' || c == '[')
                {
                    char close = c == '[' ? ']' : c;
                    int end = sql.IndexOf(close, i + 1);
                    end = end < 0 ? sql.Length - 1 : end;
                    output.Append(sql, i, end - i + 1);
                    i = end + 1;
                }
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    int end = sql.IndexOf('\n', i);
                    end = end < 0 ? sql.Length : end;
                    output.Append(sql, i, end - i);
                    i = end;
                }
                else if (c == '@' && i + 1 < sql.Length && IsWordChar(sql[i + 1]))
                {
                    i++;
                    while (i < sql.Length && IsWordChar(sql[i]))
                        i++;
                    output.Append('?');
                }
                else if (c == '&' || (c == '+' && (output.ToString().TrimEnd().EndsWith("'") || SkipSpace(sql, i + 1) < sql.Length && sql[SkipSpace(sql, i + 1)] == '\'')))
                {
                    output.Append("||");
                    i++;
                }
                else if (c == '(')
                {
                    depth++;
                    output.Append(c);
                    i++;
                }
                else if (c == ')')
                {
                    AppendLimits(output, pendingTops, depth);
                    depth--;
                    output.Append(c);
                    i++;
                }
                else if (IsWordChar(c) && (i == 0 || !IsWordChar(sql[i - 1])))
                {
                    int start = i;
                    while (i < sql.Length && IsWordChar(sql[i]))
                        i++;
                    string word = sql.Substring(start, i - start);
                    if (word.Equals("Transaction", StringComparison.OrdinalIgnoreCase) && IsTableKeyword(lastWord))
                        output.Append('[').Append(word).Append(']');
                    else
                        output.Append(word);
                    lastWord = word;
                    if (word.Equals("SELECT", StringComparison.OrdinalIgnoreCase))
                        i = SkipTop(sql, i, output, pendingTops, depth);
                    else if (word.Equals("DELETE", StringComparison.OrdinalIgnoreCase))
                        i = SkipDeleteStar(sql, i);
                }
                else
                {
                    output.Append(c);
                    i++;
                }
            }
            string result = output.ToString();
            if (pendingTops.Count > 0)
            {
                string body = result.TrimEnd();
                bool semicolon = body.EndsWith(";");
                output = new StringBuilder(semicolon ? body.Substring(0, body.Length - 1) : body);
                AppendLimits(output, pendingTops, 0);
                result = output.ToString() + (semicolon ? ";" : "");
            }
            return result;
        }

        /// <summary>After SELECT [DISTINCT]: drops TOP n and remembers n.</summary>
        private static int SkipTop(string sql, int i, StringBuilder output, List<KeyValuePair<int, string>> pendingTops, int depth)
        {
            int j = SkipSpace(sql, i);
            string word = ReadWord(sql, j);
            if (word.Equals("DISTINCT", StringComparison.OrdinalIgnoreCase))
            {
                output.Append(sql, i, j - i + word.Length);
                i = j + word.Length;
                j = SkipSpace(sql, i);
                word = ReadWord(sql, j);
            }
            if (!word.Equals("TOP", StringComparison.OrdinalIgnoreCase))
                return i;
            int k = SkipSpace(sql, j + 3);
            string count = ReadWord(sql, k);
            int n;
            if (count.Length == 0 || !int.TryParse(count, out n))
                return i;
            pendingTops.Add(new KeyValuePair<int, string>(depth, count));
            return k + count.Length;
        }

        /// <summary>After DELETE: drops the * of DELETE * FROM.</summary>
        private static int SkipDeleteStar(string sql, int i)
        {
            int j = SkipSpace(sql, i);
            if (j < sql.Length && sql[j] == '*' && ReadWord(sql, SkipSpace(sql, j + 1)).Equals("FROM", StringComparison.OrdinalIgnoreCase))
                return j + 1;
            return i;
        }

        private static void AppendLimits(StringBuilder output, List<KeyValuePair<int, string>> pendingTops, int depth)
        {
            for (int t = pendingTops.Count - 1; t >= 0; t--)
            {
                if (pendingTops[t].Key != depth)
                    continue;
                // LIMIT n gives at most n rows; Jet's TOP n also returns the rows tied with the
                // last one under ORDER BY.
                output.Append(" LIMIT ").Append(pendingTops[t].Value);
                pendingTops.RemoveAt(t);
            }
        }

        private static bool IsTableKeyword(string word)
        {
            foreach (string keyword in new[] { "FROM", "JOIN", "INTO", "UPDATE" })
                if (word.Equals(keyword, StringComparison.OrdinalIgnoreCase))
                    return true;
            return false;
        }

        private static int SkipSpace(string sql, int i)
        {
            while (i < sql.Length && char.IsWhiteSpace(sql[i]))
                i++;
            return i;
        }

        private static string ReadWord(string sql, int i)
        {
            int start = i;
            while (i < sql.Length && IsWordChar(sql[i]))
                i++;
            return sql.Substring(start, i - start);
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }
    }
}
