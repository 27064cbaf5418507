// Stand-in for the Access engine (System.Data.OleDb): reads SQL as Access does and hands SQLite
// the same statement in its own terms. It rewrites only what SQLite does not accept: #date#
// literals, '?' and '@name' placeholders (bound by position), '&' and '+' joining text,
// SELECT TOP n, parenthesised UNION members and their own ORDER BY; the Access functions the
// program's SQL calls (DateDiff, Format, Str, Day, Month, Year) are registered as SQLite
// functions. Dates are stored as text in one sortable form, "yyyy-MM-dd HH:mm:ss", whatever form
// the program writes them in, and read back as DateTime.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal static class AccessSql
    {
        const string Stored = "yyyy-MM-dd HH:mm:ss";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly Regex StoredForm = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$");
        static readonly Regex YearFirst = new Regex(@"^\s*(\d{4})\s*[/.-]\s*(\d{1,2})\s*[/.-]\s*(\d{1,2})(?:[ T]+(.+?))?\s*$");
        static readonly Regex YearLast = new Regex(@"^\s*(\d{1,2})\s*[/.-]\s*(\d{1,2})\s*[/.-]\s*(\d{4}|\d{2})(?:\s+(.+?))?\s*$");
        static readonly Regex TimePart = new Regex(@"^(\d{1,2}):(\d{1,2})(?::(\d{1,2})(?:\.\d+)?)?\s*([AaPp][Mm])?$");

        // ---- values --------------------------------------------------------------------------

        // A parameter value as it is stored: dates (DateTime or text in a date form) in the
        // sortable form, decimals as double.
        internal static object ToDb(object v)
        {
            if (v == null || v == DBNull.Value) return DBNull.Value;
            if (v is DateTime) return ((DateTime)v).ToString(Stored, Inv);
            if (v is decimal) return (double)(decimal)v;
            string s = v as string;
            if (s != null)
            {
                DateTime d;
                if (TryDate(s, out d)) return d.ToString(Stored, Inv);
            }
            return v;
        }

        // A value read from SQLite as OleDb gives it: whole numbers as Int32 where they fit,
        // dates as DateTime.
        internal static object FromDb(object v)
        {
            if (v is long)
            {
                long l = (long)v;
                if (l >= int.MinValue && l <= int.MaxValue) return (int)l;
            }
            else if (v is float) return (double)(float)v;
            else if (v is decimal) return (double)(decimal)v;
            else
            {
                string s = v as string;
                if (s != null && StoredForm.IsMatch(s))
                    return DateTime.ParseExact(s, Stored, Inv);
            }
            return v;
        }

        // Reads a date written as yyyy/MM/dd, dd/MM/yyyy, dd/MM/yy, the culture's
        // DateTime.ToString() or the stored form. Day and month read day first, as the program
        // writes them (also between # marks), or in the culture's order when a time follows
        // (DateTime.ToString()); the other order is tried when the first gives no date.
        internal static bool TryDate(string s, out DateTime d)
        {
            d = DateTime.MinValue;
            int year, a, b;
            string time;
            Match m = YearFirst.Match(s);
            if (m.Success)
            {
                year = int.Parse(m.Groups[1].Value);
                return Make(year, int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value), m.Groups[4].Value, out d);
            }
            m = YearLast.Match(s);
            if (!m.Success) return false;
            a = int.Parse(m.Groups[1].Value);
            b = int.Parse(m.Groups[2].Value);
            year = int.Parse(m.Groups[3].Value);
            if (m.Groups[3].Value.Length == 2) year = CultureInfo.CurrentCulture.Calendar.ToFourDigitYear(year);
            time = m.Groups[4].Value;
            bool monthFirst = time.Length > 0 &&
                CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.TrimStart().StartsWith("M", StringComparison.OrdinalIgnoreCase);
            return monthFirst
                ? Make(year, a, b, time, out d) || Make(year, b, a, time, out d)
                : Make(year, b, a, time, out d) || Make(year, a, b, time, out d);
        }

        static bool Make(int year, int month, int day, string time, out DateTime d)
        {
            d = DateTime.MinValue;
            if (month < 1 || month > 12 || day < 1 || year < 1 || year > 9999 || day > DateTime.DaysInMonth(year, month))
                return false;
            int h = 0, n = 0, sec = 0;
            if (!string.IsNullOrEmpty(time))
            {
                Match t = TimePart.Match(time.Trim());
                if (!t.Success) return false;
                h = int.Parse(t.Groups[1].Value);
                n = int.Parse(t.Groups[2].Value);
                if (t.Groups[3].Success) sec = int.Parse(t.Groups[3].Value);
                if (t.Groups[4].Success)
                {
                    bool pm = char.ToUpperInvariant(t.Groups[4].Value[0]) == 'P';
                    if (h == 12) h = 0;
                    if (pm) h += 12;
                }
                if (h > 23 || n > 59 || sec > 59) return false;
            }
            d = new DateTime(year, month, day, h, n, sec);
            return true;
        }

        // A function argument read as a date (stored form, other date text, or a number of days
        // since 1899-12-30 as Access counts them).
        static bool ArgDate(object v, out DateTime d)
        {
            d = DateTime.MinValue;
            if (v == null || v == DBNull.Value) return false;
            if (v is DateTime) { d = (DateTime)v; return true; }
            if (v is long || v is double) { d = DateTime.FromOADate(Convert.ToDouble(v)); return true; }
            return TryDate(Convert.ToString(v, Inv), out d);
        }

        // ---- SQL text ------------------------------------------------------------------------

        enum K { Space, Text, Date, Name, Number, Param, Symbol }

        struct Tok
        {
            public K Kind;
            public string Text;
            public Tok(K kind, string text) { Kind = kind; Text = text; }
        }

        static List<Tok> Lex(string sql)
        {
            var toks = new List<Tok>();
            int i = 0, n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                int j = i + 1;
                if (char.IsWhiteSpace(c))
                {
                    while (j < n && char.IsWhiteSpace(sql[j])) j++;
                    toks.Add(new Tok(K.Space, sql.Substring(i, j - i)));
                }
                else if (c == '\'' || c == '"')
                {
                    // Access reads "..." as text too.
                    var sb = new StringBuilder();
                    while (j < n)
                    {
                        if (sql[j] == c)
                        {
                            if (j + 1 < n && sql[j + 1] == c) { sb.Append(c); j += 2; continue; }
                            j++;
                            break;
                        }
                        sb.Append(sql[j++]);
                    }
                    toks.Add(new Tok(K.Text, sb.ToString()));
                }
                else if (c == '#')
                {
                    while (j < n && sql[j] != '#') j++;
                    toks.Add(new Tok(K.Date, sql.Substring(i + 1, Math.Min(j, n) - i - 1)));
                    j = Math.Min(j + 1, n);
                }
                else if (c == '[')
                {
                    while (j < n && sql[j] != ']') j++;
                    j = Math.Min(j + 1, n);
                    toks.Add(new Tok(K.Name, sql.Substring(i, j - i)));
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    while (j < n && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_')) j++;
                    toks.Add(new Tok(K.Name, sql.Substring(i, j - i)));
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
                {
                    while (j < n && (char.IsLetterOrDigit(sql[j]) || sql[j] == '.')) j++;
                    toks.Add(new Tok(K.Number, sql.Substring(i, j - i)));
                }
                else if (c == '?')
                {
                    toks.Add(new Tok(K.Param, "?"));
                }
                else if (c == '@')
                {
                    while (j < n && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_')) j++;
                    toks.Add(new Tok(K.Param, sql.Substring(i, j - i)));
                }
                else
                {
                    toks.Add(new Tok(K.Symbol, c.ToString()));
                }
                i = j;
            }
            return toks;
        }

        static bool Is(Tok t, string word)
        {
            return t.Kind == K.Name && string.Equals(t.Text, word, StringComparison.OrdinalIgnoreCase);
        }

        static bool IsSym(Tok t, string s)
        {
            return t.Kind == K.Symbol && t.Text == s;
        }

        // Index of the next (dir 1) or previous (dir -1) token that is not space, or -1.
        static int Near(List<Tok> t, int i, int dir)
        {
            for (i += dir; i >= 0 && i < t.Count; i += dir)
                if (t[i].Kind != K.Space) return i;
            return -1;
        }

        static int Match(List<Tok> t, int open)
        {
            int depth = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (IsSym(t[i], "(")) depth++;
                else if (IsSym(t[i], ")") && --depth == 0) return i;
            }
            return -1;
        }

        static int MatchBack(List<Tok> t, int close)
        {
            int depth = 0;
            for (int i = close; i >= 0; i--)
            {
                if (IsSym(t[i], ")")) depth++;
                else if (IsSym(t[i], "(") && --depth == 0) return i;
            }
            return -1;
        }

        static readonly HashSet<string> TextFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "str", "format", "cstr", "trim", "ltrim", "rtrim", "ucase", "lcase", "left", "right", "mid" };

        // Whether the operand that ends at token i (looking left) or starts there (looking
        // right) is text: a text literal or a call of a function that gives text.
        static bool TextOperand(List<Tok> t, int i, int dir)
        {
            if (i < 0) return false;
            if (t[i].Kind == K.Text) return true;
            if (dir < 0 && IsSym(t[i], ")"))
            {
                int open = MatchBack(t, i);
                int f = open < 0 ? -1 : Near(t, open, -1);
                return f >= 0 && t[f].Kind == K.Name && TextFunctions.Contains(t[f].Text);
            }
            if (dir > 0 && t[i].Kind == K.Name && TextFunctions.Contains(t[i].Text))
            {
                int p = Near(t, i, 1);
                return p >= 0 && IsSym(t[p], "(");
            }
            return false;
        }

        static string Quote(string s)
        {
            return "'" + s.Replace("'", "''") + "'";
        }

        // The statement as SQLite takes it; slots is the number of placeholders, which are
        // renamed @p0, @p1, ... in order of appearance.
        internal static string Translate(string sql, out int slots)
        {
            List<Tok> t = Lex(sql ?? "");
            slots = 0;
            var drop = new bool[t.Count];
            var after = new string[t.Count];
            string tail = null;

            for (int i = 0; i < t.Count; i++)
            {
                Tok k = t[i];
                DateTime d;
                switch (k.Kind)
                {
                    case K.Param:
                        t[i] = new Tok(K.Param, "@p" + slots++);
                        break;
                    case K.Date:
                        if (TryDate(k.Text, out d)) t[i] = new Tok(K.Text, d.ToString(Stored, Inv));
                        else t[i] = new Tok(K.Text, k.Text.Trim());
                        break;
                    case K.Text:
                        if (TryDate(k.Text, out d)) t[i] = new Tok(K.Text, d.ToString(Stored, Inv));
                        break;
                    case K.Symbol:
                        if (k.Text == "&")
                            t[i] = new Tok(K.Symbol, "||");
                        else if (k.Text == "+" && (TextOperand(t, Near(t, i, -1), -1) || TextOperand(t, Near(t, i, 1), 1)))
                            t[i] = new Tok(K.Symbol, "||");
                        else if (k.Text == "(")
                        {
                            // (select ...) union (select ...): SQLite takes the members bare.
                            int s = Near(t, i, 1), close = Match(t, i);
                            if (s < 0 || close < 0 || !Is(t[s], "select")) break;
                            int before = Near(t, i, -1), next = Near(t, close, 1);
                            if (before >= 0 && Is(t[before], "all")) before = Near(t, before, -1);
                            bool member = (before >= 0 && Is(t[before], "union")) || (next >= 0 && Is(t[next], "union"));
                            if (member) drop[i] = drop[close] = true;
                        }
                        break;
                    case K.Name:
                        if (Is(k, "top"))
                        {
                            // select [distinct] top n ... : a limit at the end of that select.
                            int prev = Near(t, i, -1), num = Near(t, i, 1);
                            if (prev < 0 || num < 0 || t[num].Kind != K.Number) break;
                            if (!Is(t[prev], "select") && !Is(t[prev], "distinct")) break;
                            drop[i] = drop[num] = true;
                            int depth = 0, end = t.Count;
                            for (int j = num + 1; j < t.Count; j++)
                            {
                                if (IsSym(t[j], "(")) depth++;
                                else if (IsSym(t[j], ")") && --depth < 0) { end = j; break; }
                            }
                            string limit = " LIMIT " + t[num].Text + " ";
                            if (end == t.Count) tail = limit;
                            else after[end - 1] = (after[end - 1] ?? "") + limit;
                        }
                        break;
                }
            }

            // A union member before the last keeps no order by of its own: SQLite refuses it
            // there, and the order of the whole comes from the last one.
            for (int u = 0; u < t.Count; u++)
            {
                if (drop[u] || !Is(t[u], "union")) continue;
                int depth = 0, order = -1;
                for (int j = u - 1; j >= 0; j--)
                {
                    if (drop[j]) continue;
                    if (IsSym(t[j], ")")) depth++;
                    else if (IsSym(t[j], "(") && --depth < 0) break;
                    else if (depth == 0 && Is(t[j], "union")) break;
                    else if (depth == 0 && Is(t[j], "order")) order = j;
                }
                for (int j = order; j >= 0 && j < u; j++) drop[j] = true;
            }

            var sb = new StringBuilder();
            for (int i = 0; i < t.Count; i++)
            {
                if (!drop[i]) sb.Append(t[i].Kind == K.Text ? Quote(t[i].Text) : t[i].Text);
                else sb.Append(' ');
                if (after[i] != null) sb.Append(after[i]);
            }
            string result = sb.ToString();
            if (tail != null) result = result.TrimEnd().TrimEnd(';') + tail;
            return result;
        }

        // ---- functions -----------------------------------------------------------------------

        static bool registered;

        internal static void Register()
        {
            lock (Inv)
            {
                if (registered) return;
                registered = true;
                foreach (Type f in typeof(AccessSql).GetNestedTypes(System.Reflection.BindingFlags.NonPublic))
                    if (!f.IsAbstract && f.IsSubclassOf(typeof(SqliteFunction))) SqliteFunction.RegisterFunction(f);
            }
        }

        [SqliteFunction(Name = "datediff", Arguments = 3, FuncType = FunctionType.Scalar)]
        class DateDiffFunction : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                DateTime x, y;
                if (!ArgDate(a[1], out x) || !ArgDate(a[2], out y)) return DBNull.Value;
                switch (Convert.ToString(a[0], Inv).ToLowerInvariant())
                {
                    case "yyyy": return (long)(y.Year - x.Year);
                    case "q": return (long)((y.Year - x.Year) * 4 + (y.Month - 1) / 3 - (x.Month - 1) / 3);
                    case "m": return (long)((y.Year - x.Year) * 12 + y.Month - x.Month);
                    case "ww":
                    case "w": return (long)Math.Floor((y.Date - x.Date).TotalDays / 7);
                    case "h": return (long)Math.Floor((y - x).TotalHours);
                    case "n": return (long)Math.Floor((y - x).TotalMinutes);
                    case "s": return (long)Math.Floor((y - x).TotalSeconds);
                    default: return (long)(y.Date - x.Date).TotalDays;
                }
            }
        }

        // Format of a date, with Access's format text: 'dd/MM/yyyy' and the like.
        [SqliteFunction(Name = "format", Arguments = 2, FuncType = FunctionType.Scalar)]
        class FormatFunction : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                DateTime d;
                if (!ArgDate(a[0], out d)) return a[0];
                return d.ToString(DateFormat(Convert.ToString(a[1], Inv)), Inv);
            }

            // Access date format text in .NET terms: m is month, or minute right after an hour;
            // n is minute; h is the 24-hour clock.
            static string DateFormat(string f)
            {
                var sb = new StringBuilder();
                bool hour = false;
                foreach (char c in f)
                {
                    char l = char.ToLowerInvariant(c);
                    if (l == 'm') sb.Append(hour ? 'm' : 'M');
                    else if (l == 'n') sb.Append('m');
                    else if (l == 'h') { sb.Append('H'); hour = true; continue; }
                    else if (l == 'y' || l == 'd' || l == 's') sb.Append(l);
                    else if (char.IsLetter(c)) sb.Append('\\').Append(c);
                    else if (c == '/' || c == ':' || c == '\\') { sb.Append('\\').Append(c); continue; }
                    else sb.Append(c);
                    if (l != 'm') hour = false;
                }
                return sb.ToString();
            }
        }

        // Str gives a number as text with a leading space for the sign when it is not negative.
        [SqliteFunction(Name = "str", Arguments = 1, FuncType = FunctionType.Scalar)]
        class StrFunction : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (a[0] == null || a[0] == DBNull.Value) return DBNull.Value;
                double v = Convert.ToDouble(a[0], Inv);
                string s = v.ToString(Inv);
                return v < 0 ? s : " " + s;
            }
        }

        abstract class DatePartFunction : SqliteFunction
        {
            protected abstract int Part(DateTime d);
            public override object Invoke(object[] a)
            {
                DateTime d;
                return ArgDate(a[0], out d) ? (object)(long)Part(d) : DBNull.Value;
            }
        }

        [SqliteFunction(Name = "day", Arguments = 1, FuncType = FunctionType.Scalar)]
        class DayFunction : DatePartFunction { protected override int Part(DateTime d) { return d.Day; } }

        [SqliteFunction(Name = "month", Arguments = 1, FuncType = FunctionType.Scalar)]
        class MonthFunction : DatePartFunction { protected override int Part(DateTime d) { return d.Month; } }

        [SqliteFunction(Name = "year", Arguments = 1, FuncType = FunctionType.Scalar)]
        class YearFunction : DatePartFunction { protected override int Part(DateTime d) { return d.Year; } }
    }
}
