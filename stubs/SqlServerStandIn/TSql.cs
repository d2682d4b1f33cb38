// SQL Server stand-in: rewrites the T-SQL that this library produces (LINQ to SQL output, its raw SQL and the db/
// scripts) into SQLite. Not a T-SQL engine: only the forms met here are handled.
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

static class TSql
{
    static readonly Regex StatementStart = new Regex(@"^\s*(SELECT|INSERT|UPDATE|DELETE|CREATE|DROP|ALTER)\b", RegexOptions.IgnoreCase);

    // Splits a script at GO lines and semicolons.
    public static IEnumerable<string> SplitScript(string script)
    {
        foreach (string part in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            foreach (string statement in SplitBatch(part))
                yield return statement;
    }

    // Splits a batch into statements: at semicolons, and at a line that starts a new statement at depth 0
    // (T-SQL needs no separator; LINQ to SQL puts an INSERT and its SELECT on separate lines).
    public static List<string> SplitBatch(string batch)
    {
        var result = new List<string>();
        var current = new StringBuilder();
        int depth = 0;
        bool inString = false;
        string[] lines = batch.Replace("\r\n", "\n").Split('\n');
        foreach (string line in lines)
        {
            if (!inString && depth == 0 && StatementStart.IsMatch(line) && current.ToString().Trim().Length > 0
                && !Regex.IsMatch(current.ToString(), @"(UNION|ALL|EXCEPT|INTERSECT|\()\s*$", RegexOptions.IgnoreCase))
            {
                result.Add(current.ToString());
                current.Clear();
            }
            foreach (char c in line)
            {
                if (c == '\'') inString = !inString;
                else if (!inString && c == '(') depth++;
                else if (!inString && c == ')') depth--;
                if (!inString && depth == 0 && c == ';')
                {
                    result.Add(current.ToString());
                    current.Clear();
                    continue;
                }
                current.Append(c);
            }
            current.Append('\n');
        }
        result.Add(current.ToString());
        return result.Where(s => Regex.Replace(s, @"--[^\n]*", "").Trim().Length > 0).ToList();
    }

    public static string Translate(string sql)
    {
        sql = Regex.Replace(sql, @"\[dbo\]\.|\bdbo\.", "", RegexOptions.IgnoreCase);
        sql = DropUnicodePrefix(sql);
        // The seed and increment of IDENTITY are dropped: SQLite numbering starts at 1 and steps
        // by 1, where SQL Server honours values such as IDENTITY(100,10).
        sql = Regex.Replace(sql, @"\b(\[?\w+\]?)\s+int\s+IDENTITY\s*(\(\s*\d+\s*,\s*\d+\s*\))?", "$1 INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
        // (MAX) is removed and other lengths stay, but SQLite enforces none of them, so a value
        // longer than VarChar(50) is stored whole instead of failing as in SQL Server.
        sql = Regex.Replace(sql, @"\((MAX)\)", "", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\b(NON)?CLUSTERED\b", "", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"SCOPE_IDENTITY\(\)|@@IDENTITY", "last_insert_rowid()", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"@@ROWCOUNT", "changes()", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\bGETDATE\(\)", "strftime('%Y-%m-%d %H:%M:%f','now','localtime')", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\bCOUNT_BIG\(", "COUNT(", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\bISNULL\(", "ifnull(", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\bSUBSTRING\(", "substr(", RegexOptions.IgnoreCase);
        // SQL Server's LEN ignores trailing spaces and SQLite's length counts them, so 'ab  '
        // gives 2 there and 4 here.
        sql = Regex.Replace(sql, @"\bLEN\(", "length(", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"(\[\w+\])\s+AS\s+\(\s*CONVERT\s*\(\s*(\w+)", "$1 $2 AS (CONVERT($2", RegexOptions.IgnoreCase);
        sql = RewriteCharIndex(sql);
        sql = RewriteConvert(sql);
        sql = RewriteTop(sql);
        return sql;
    }

    // CONVERT(Type, expr) -> CAST(expr AS affinity), or the date part of the text for Date.
    static string RewriteConvert(string sql)
    {
        var m = Regex.Match(sql, @"\bCONVERT\s*\(\s*(\w+)(\s*\([^)]*\))?\s*,", RegexOptions.IgnoreCase);
        while (m.Success)
        {
            int start = m.Index + m.Length;
            int end = MatchingParen(sql, sql.IndexOf('(', m.Index));
            string expr = sql.Substring(start, end - start);
            int style = TopLevelComma(expr);
            // The style argument of CONVERT is dropped, so formats that SQL Server picks by style
            // are not applied.
            if (style >= 0) expr = expr.Substring(0, style);
            string type = m.Groups[1].Value.ToLowerInvariant();
            string replacement = type switch
            {
                "date" => "substr(" + expr + ",1,10)",
                "datetime" or "datetime2" or "smalldatetime" or "time" => "(" + expr + ")",
                "int" or "bigint" or "smallint" or "tinyint" or "bit" => "CAST(" + expr + " AS INTEGER)",
                "decimal" or "numeric" or "float" or "real" or "money" => "CAST(" + expr + " AS REAL)",
                _ => "CAST(" + expr + " AS TEXT)",
            };
            sql = sql.Substring(0, m.Index) + replacement + sql.Substring(end + 1);
            m = Regex.Match(sql, @"\bCONVERT\s*\(\s*(\w+)(\s*\([^)]*\))?\s*,", RegexOptions.IgnoreCase);
        }
        return sql;
    }

    // N'text' -> 'text', outside string literals only
    static string DropUnicodePrefix(string sql)
    {
        var result = new StringBuilder();
        bool inString = false;
        for (int i = 0; i < sql.Length; i++)
        {
            char c = sql[i];
            if (!inString && (c == 'N' || c == 'n') && i + 1 < sql.Length && sql[i + 1] == '\'' && (i == 0 || !char.IsLetterOrDigit(sql[i - 1]) && sql[i - 1] != '_'))
                continue;
            if (c == '\'') inString = !inString;
            result.Append(c);
        }
        return result.ToString();
    }

    // CHARINDEX(find, text) -> instr(text, find)
    static string RewriteCharIndex(string sql)
    {
        var m = Regex.Match(sql, @"\bCHARINDEX\s*\(", RegexOptions.IgnoreCase);
        while (m.Success)
        {
            int open = m.Index + m.Length - 1;
            int end = MatchingParen(sql, open);
            string args = sql.Substring(open + 1, end - open - 1);
            int comma = TopLevelComma(args);
            sql = sql.Substring(0, m.Index) + "instr(" + args.Substring(comma + 1) + ", " + args.Substring(0, comma) + ")" + sql.Substring(end + 1);
            m = Regex.Match(sql, @"\bCHARINDEX\s*\(", RegexOptions.IgnoreCase);
        }
        return sql;
    }

    // SELECT TOP (n) ... -> SELECT ... LIMIT n, at the end of the SELECT's own parenthesis level.
    static string RewriteTop(string sql)
    {
        // Only a number or a parameter is taken as the count; PERCENT and WITH TIES, which SQL
        // Server accepts after TOP, are not handled.
        var top = new Regex(@"\bTOP\s*(\(\s*(\d+|@\w+)\s*\)|(\d+))", RegexOptions.IgnoreCase);
        var m = top.Match(sql);
        while (m.Success)
        {
            string n = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
            int end = ScopeEnd(sql, m.Index);
            sql = sql.Substring(0, end) + " LIMIT " + n + " " + sql.Substring(end);
            sql = sql.Remove(m.Index, m.Length);
            m = top.Match(sql);
        }
        return sql;
    }

    static int ScopeEnd(string sql, int from)
    {
        int depth = 0;
        bool inString = false;
        for (int i = from; i < sql.Length; i++)
        {
            char c = sql[i];
            if (c == '\'') inString = !inString;
            else if (inString) continue;
            else if (c == '(') depth++;
            else if (c == ')') { if (depth == 0) return i; depth--; }
        }
        return sql.TrimEnd().Length;
    }

    static int MatchingParen(string sql, int open)
    {
        int end = ScopeEnd(sql, open + 1);
        if (end >= sql.Length || sql[end] != ')')
            throw new FormatException("Unbalanced parenthesis in: " + sql);
        return end;
    }

    static int TopLevelComma(string expr)
    {
        int depth = 0;
        bool inString = false;
        for (int i = 0; i < expr.Length; i++)
        {
            char c = expr[i];
            if (c == '\'') inString = !inString;
            else if (inString) continue;
            else if (c == '(') depth++;
            else if (c == ')') depth--;
            else if (c == ',' && depth == 0) return i;
        }
        return -1;
    }

    // The SQL Server type that the outer select list gives each result column, where an item says it
    // (CONVERT(Type, ...), COUNT(...)); null where the column's declared type or its values tell.
    public static List<string> ResultTypeHints(string tsql)
    {
        var hints = new List<string>();
        var m = Regex.Match(tsql, @"^\s*SELECT\s+(DISTINCT\s+)?(TOP\s*(\([^)]*\)|\d+)\s+)?", RegexOptions.IgnoreCase);
        if (!m.Success) return hints;
        string rest = tsql.Substring(m.Length);
        int depth = 0, itemStart = 0;
        bool inString = false;
        for (int i = 0; i <= rest.Length; i++)
        {
            char c = i < rest.Length ? rest[i] : ',';
            bool atFrom = depth == 0 && !inString && i < rest.Length && Regex.IsMatch(rest.Substring(i, Math.Min(6, rest.Length - i)), @"^\sFROM\b", RegexOptions.IgnoreCase);
            if (c == '\'') inString = !inString;
            else if (inString) continue;
            else if (c == '(') depth++;
            else if (c == ')') depth--;
            if ((c == ',' && depth == 0) || atFrom || i == rest.Length)
            {
                string item = rest.Substring(itemStart, Math.Min(i, rest.Length) - itemStart).Trim();
                var conv = Regex.Match(item, @"^CONVERT\s*\(\s*(\w+)", RegexOptions.IgnoreCase);
                if (conv.Success) hints.Add(conv.Groups[1].Value);
                else if (Regex.IsMatch(item, @"^COUNT\s*\(", RegexOptions.IgnoreCase)) hints.Add("int");
                else if (Regex.IsMatch(item, @"^COUNT_BIG\s*\(", RegexOptions.IgnoreCase)) hints.Add("bigint");
                else hints.Add(null);
                itemStart = i + 1;
                if (atFrom || i == rest.Length) break;
            }
        }
        return hints;
    }
}
