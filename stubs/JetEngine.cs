// Stands in for the Microsoft Jet engine (the Access data file the product was written for).
// The data file here is SQLite (Mono.Data.Sqlite); DMLService (and stubs/OleDb.cs, for an older version's
// .mdb) passes every statement of the given Access-dialect SQL through J_Translate before it runs, and
// J_Register adds the Access built-ins that this SQL calls and SQLite lacks. What the given SQL needs
// from Jet, and nothing more:
//   - #MM/dd/yyyy# date literals (Jet reads #dd/MM/yyyy# when the first part cannot be a month)
//     -> 'yyyy-MM-dd HH:mm:ss', the form in which dates are stored;
//   - '+' joining text next to a quoted literal (COMPANY_NAME + ' [' + TAN_NO + ']') -> '||';
//   - ISNULL(x) with one argument and LEFT(text, n): registered below; as both names are SQLite
//     key words, a call is written "ISNULL"( / "LEFT"( so that SQLite takes it as a function.
// IIF(condition, a, b) is an SQLite built-in (3.32 and later) and needs nothing.
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Jet
{
    public static class JetEngine
    {
        private static bool blnRegistered = false;
        private static readonly Regex rgxDate = new Regex(@"^#\s*(\d{1,2})/(\d{1,2})/(\d{4})\s*#");
        private static readonly Regex rgxFunction = new Regex(@"^(ISNULL|LEFT)\s*\(", RegexOptions.IgnoreCase);

        /// <summary>Registers the Access functions with SQLite; call before a connection opens.</summary>
        public static void J_Register()
        {
            if (blnRegistered) return;
            SqliteFunction.RegisterFunction(typeof(JetIsNull));
            SqliteFunction.RegisterFunction(typeof(JetLeft));
            blnRegistered = true;
        }

        /// <summary>Rewrites the Access forms listed at the top of this file; text inside quotes is left alone.</summary>
        public static string J_Translate(string sqlText)
        {
            if (sqlText == null) return null;
            StringBuilder sb = new StringBuilder(sqlText.Length + 16);
            int i = 0;
            while (i < sqlText.Length)
            {
                char c = sqlText[i];
                if (c == '\'' || c == '"')
                {
                    int j = i + 1;
                    while (j < sqlText.Length && !(sqlText[j] == c && (j + 1 >= sqlText.Length || sqlText[j + 1] != c)))
                        j += (sqlText[j] == c) ? 2 : 1;
                    sb.Append(sqlText, i, Math.Min(j + 1, sqlText.Length) - i);
                    i = j + 1;
                    continue;
                }
                if (c == '#')
                {
                    Match m = rgxDate.Match(sqlText.Substring(i));
                    if (m.Success)
                    {
                        int month = int.Parse(m.Groups[1].Value), day = int.Parse(m.Groups[2].Value);
                        if (month > 12) { int t = month; month = day; day = t; }
                        sb.Append("'").Append(new DateTime(int.Parse(m.Groups[3].Value), month, day).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)).Append("'");
                        i += m.Length;
                        continue;
                    }
                }
                if (c == '+' && (J_LastNonSpace(sb) == '\'' || J_NextNonSpace(sqlText, i + 1) == '\''))
                {
                    sb.Append("||");
                    i++;
                    continue;
                }
                if ((c == 'I' || c == 'i' || c == 'L' || c == 'l') && (i == 0 || !(char.IsLetterOrDigit(sqlText[i - 1]) || sqlText[i - 1] == '_' || sqlText[i - 1] == '.')))
                {
                    Match m = rgxFunction.Match(sqlText.Substring(i, Math.Min(sqlText.Length - i, 12)));
                    if (m.Success)
                    {
                        sb.Append('"').Append(m.Groups[1].Value.ToUpper()).Append("\"(");
                        i += m.Length;
                        continue;
                    }
                }
                sb.Append(c);
                i++;
            }
            return sb.ToString();
        }

        private static char J_LastNonSpace(StringBuilder sb)
        {
            for (int k = sb.Length - 1; k >= 0; k--)
                if (!char.IsWhiteSpace(sb[k])) return sb[k];
            return '\0';
        }

        private static char J_NextNonSpace(string text, int start)
        {
            for (int k = start; k < text.Length; k++)
                if (!char.IsWhiteSpace(text[k])) return text[k];
            return '\0';
        }

        // ISNULL(x): true when x is Null.
        [SqliteFunction(Name = "ISNULL", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class JetIsNull : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return args[0] == null || args[0] is DBNull;
            }
        }

        // LEFT(text, n): the first n characters of text; Null stays Null.
        [SqliteFunction(Name = "LEFT", Arguments = 2, FuncType = FunctionType.Scalar)]
        private class JetLeft : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] == null || args[0] is DBNull) return DBNull.Value;
                string text = Convert.ToString(args[0], CultureInfo.InvariantCulture);
                int length = Convert.ToInt32(args[1], CultureInfo.InvariantCulture);
                return text.Length <= length ? text : text.Substring(0, length);
            }
        }
    }
}
