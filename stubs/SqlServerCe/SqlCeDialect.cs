// Part of the stand-in for System.Data.SqlServerCe (see SqlServerCe.cs): turns the SQL Server
// Compact statements that IC sends into SQLite ones. It covers the forms the callers use:
// [bracketed] names, TOP (n), IDENTITY(s,i) columns, INFORMATION_SCHEMA.TABLES and .COLUMNS,
// ALTER TABLE ... ADD with several columns, ALTER COLUMN (type, NULL, IDENTITY seed),
// ADD CONSTRAINT ... FOREIGN KEY, a bare output-column name in ORDER BY, a trailing ';', and the
// datetime texts SQL Server Compact accepts ('yyyyMMdd HH:mm:ss:fff', 'yyyy/MM/dd HH:mm:ss' ...),
// which are all stored as 'yyyy-MM-dd HH:mm:ss.fff' so that they compare and read back as dates.
// Text columns compare without regard to case, as SQL Server Compact's do.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    internal static class SqlCeDialect
    {
        private const RegexOptions OPTIONS = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        private const string DATE_FORMAT = "yyyy-MM-dd HH:mm:ss.fff";
        private const char TOP_MARK = '\u0001';

        private static readonly Regex Bracketed = new Regex(@"\[(\w+)\]");
        private static readonly Regex TypeName = new Regex(@"^(bigint|int|smallint|tinyint|bit|nvarchar|nchar|ntext|datetime|float|real|money|numeric|image)$", OPTIONS);
        private static readonly Regex Top = new Regex(@"\bTOP\s*\(\s*(\d+)\s*\)", OPTIONS);
        private static readonly Regex InformationSchema = new Regex(@"\bINFORMATION_SCHEMA\s*\.\s*(TABLES|COLUMNS)\b", OPTIONS);
        private static readonly Regex DateText = new Regex(@"^\s*(\d{4})[-/]?(\d{2})[-/]?(\d{2})[ T](\d{1,2}):(\d{2})(?::(\d{2})(?:([:.])(\d{1,7}))?)?\s*$");
        private static readonly Regex Name = new Regex("^\"?(\\w+)\"?");
        private static readonly Regex Identity = new Regex(@"^(\S+)\s+\w+\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)(.*)$", OPTIONS);
        private static readonly Regex PrimaryKey = new Regex(@"(CONSTRAINT\s+\S+\s+)?PRIMARY\s+KEY(\s*\([^)]*\))?", OPTIONS);
        private static readonly Regex Constraint = new Regex(@"^(CONSTRAINT|PRIMARY|FOREIGN|UNIQUE|CHECK)\b", OPTIONS);
        private static readonly Regex TextType = new Regex(@"^\S+\s+n?(var)?char\b|^\S+\s+n?text\b", OPTIONS);
        private static readonly Regex Default = new Regex(@"\bDEFAULT\s*\(+\s*([^()]*?)\s*\)+|\bDEFAULT\s+('(?:[^']|'')*'|\S+)", OPTIONS);
        private static readonly Regex NotNull = new Regex(@"\bNOT\s+NULL\b", OPTIONS);

        private static readonly Regex SelectList = new Regex(@"^SELECT\s+(?:DISTINCT\s+)?(.*?)\s+FROM\s", OPTIONS);
        private static readonly Regex OrderBy = new Regex(@"\bORDER\s+BY\s+([^()']*)$", OPTIONS);
        private static readonly Regex CreateTable = new Regex("^CREATE\\s+TABLE\\s+(\"?\\w+\"?)\\s*\\((.*)\\)$", OPTIONS);
        private static readonly Regex AddConstraint = new Regex("^ALTER\\s+TABLE\\s+\"?(\\w+)\"?\\s+ADD\\s+(CONSTRAINT\\s+.*)$", OPTIONS);
        private static readonly Regex Reseed = new Regex("^ALTER\\s+TABLE\\s+\"?(\\w+)\"?\\s+ALTER\\s+COLUMN\\s+\\S+\\s+IDENTITY\\s*\\(\\s*(\\d+)\\s*,\\s*\\d+\\s*\\)$", OPTIONS);
        private static readonly Regex AlterColumn = new Regex("^ALTER\\s+TABLE\\s+\"?(\\w+)\"?\\s+ALTER\\s+COLUMN\\s+(.*)$", OPTIONS);
        private static readonly Regex AddColumns = new Regex("^ALTER\\s+TABLE\\s+(\"?\\w+\"?)\\s+ADD\\s+(?:COLUMN\\s+)?(.*)$", OPTIONS);

        /// <summary>
        /// Per connection: foreign keys are enforced, as SQL Server Compact does, and
        /// INFORMATION_SCHEMA.TABLES and .COLUMNS are views over SQLite's own catalogue.
        /// </summary>
        internal static void Prepare(SqliteConnection connection)
        {
            const string sql =
                "PRAGMA foreign_keys = ON;" +
                "CREATE TEMP VIEW IF NOT EXISTS INFORMATION_SCHEMA_TABLES AS SELECT m.name COLLATE NOCASE AS TABLE_NAME, 'TABLE' AS TABLE_TYPE" +
                " FROM main.sqlite_master AS m WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite!_%' ESCAPE '!';" +
                "CREATE TEMP VIEW IF NOT EXISTS INFORMATION_SCHEMA_COLUMNS AS SELECT m.name COLLATE NOCASE AS TABLE_NAME, c.name COLLATE NOCASE AS COLUMN_NAME," +
                " c.cid + 1 AS ORDINAL_POSITION, c.dflt_value AS COLUMN_DEFAULT, CASE WHEN c.\"notnull\" THEN 'NO' ELSE 'YES' END AS IS_NULLABLE," +
                " lower(trim(substr(c.type, 1, instr(c.type || '(', '(') - 1))) AS DATA_TYPE," +
                " CASE WHEN instr(c.type, '(') > 0 THEN CAST(substr(c.type, instr(c.type, '(') + 1) AS INTEGER) END AS CHARACTER_MAXIMUM_LENGTH" +
                " FROM main.sqlite_master AS m JOIN pragma_table_info(m.name) AS c WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite!_%' ESCAPE '!'";
            Execute(connection, sql);
        }

        /// <summary>
        /// The SQLite statements for one SQL Server Compact statement. Table changes that SQLite's
        /// ALTER TABLE lacks are made here, on the table's stored definition, and leave no statement.
        /// </summary>
        internal static List<string> ToSqlite(string sql, SqliteConnection connection)
        {
            string text = Rewrite(sql.Trim().TrimEnd(';').Trim());
            var statements = new List<string>();
            Match match;
            if ((match = CreateTable.Match(text)).Success)
            {
                List<string> parts = Split(match.Groups[2].Value);
                bool identity = parts.Exists(p => Identity.IsMatch(p));
                parts.RemoveAll(p => identity && Regex.IsMatch(p, @"^(CONSTRAINT\s+\S+\s+)?PRIMARY\s+KEY", OPTIONS));
                statements.Add("CREATE TABLE " + match.Groups[1].Value + " (" + string.Join(", ", parts.ConvertAll(Column)) + ")");
            }
            else if ((match = AddConstraint.Match(text)).Success)
            {
                string table = match.Groups[1].Value;
                string constraint = match.Groups[2].Value;
                EditTable(connection, table, parts => parts.Add(constraint), "SELECT COUNT(*) FROM pragma_foreign_key_check('" + table + "')");
            }
            else if ((match = Reseed.Match(text)).Success)
            {
                // The next identity value of the table becomes the seed.
                string table = match.Groups[1].Value;
                statements.Add("DELETE FROM sqlite_sequence WHERE name = '" + table + "'");
                statements.Add("INSERT INTO sqlite_sequence (name, seq) VALUES ('" + table + "', " + (long.Parse(match.Groups[2].Value) - 1) + ")");
            }
            else if ((match = AlterColumn.Match(text)).Success)
            {
                string table = match.Groups[1].Value;
                string definition = match.Groups[2].Value;
                string column = Name.Match(definition).Groups[1].Value;
                if (NotNull.IsMatch(definition) && Scalar(connection, "SELECT COUNT(*) FROM \"" + table + "\" WHERE \"" + column + "\" IS NULL") != "0")
                    throw new SqlCeException("The column cannot be NOT NULL: it holds NULL values. [ " + column + " ]", 25005, null);
                EditTable(connection, table, parts =>
                {
                    int index = parts.FindIndex(p => !Constraint.IsMatch(p) && string.Equals(Name.Match(p).Groups[1].Value, column, StringComparison.OrdinalIgnoreCase));
                    if (index < 0)
                        throw new SqlCeException("The column name is not valid. [ " + column + " ]", 25503, null);
                    Match oldDefault = Default.Match(parts[index]);
                    parts[index] = Column(definition + (oldDefault.Success && !Default.IsMatch(definition) ? " " + oldDefault.Value : string.Empty));
                }, null);
            }
            else if ((match = AddColumns.Match(text)).Success)
            {
                foreach (string column in Split(match.Groups[2].Value))
                    statements.Add("ALTER TABLE " + match.Groups[1].Value + " ADD COLUMN " + Column(column));
            }
            else
            {
                statements.Add(QualifyOrderBy(text));
            }
            return statements;
        }

        /// <summary>A parameter value as it is stored: dates in the one date format.</summary>
        internal static object Value(object value)
        {
            if (value is DateTime)
                return ((DateTime)value).ToString(DATE_FORMAT, CultureInfo.InvariantCulture);
            string text = value as string;
            return text != null ? Date(text) ?? text : value;
        }

        /// <summary>A SQL Server Compact date text in the stored date format, or null for any other text.</summary>
        private static string Date(string text)
        {
            Match match = DateText.Match(text);
            if (!match.Success)
                return null;
            Func<int, int> part = i => match.Groups[i].Success ? int.Parse(match.Groups[i].Value, CultureInfo.InvariantCulture) : 0;
            string fraction = match.Groups[8].Value;
            int milliseconds = match.Groups[7].Value == ":" ? part(8) : fraction.Length == 0 ? 0 : int.Parse((fraction + "00").Substring(0, 3), CultureInfo.InvariantCulture);
            if (part(1) < 1 || part(2) < 1 || part(2) > 12 || part(3) < 1 || part(3) > DateTime.DaysInMonth(part(1), part(2))
                || part(4) > 23 || part(5) > 59 || part(6) > 59 || milliseconds > 999)
                return null;
            return new DateTime(part(1), part(2), part(3), part(4), part(5), part(6), milliseconds).ToString(DATE_FORMAT, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Rewrites the text outside string literals ([names], INFORMATION_SCHEMA, TOP) and the date
        /// literals, then moves each TOP (n) to a LIMIT n at the end of its own SELECT.
        /// </summary>
        private static string Rewrite(string sql)
        {
            var result = new StringBuilder();
            int start = 0;
            while (start < sql.Length)
            {
                int quote = sql.IndexOf('\'', start);
                string code = quote < 0 ? sql.Substring(start) : sql.Substring(start, quote - start);
                code = Bracketed.Replace(code, m => TypeName.IsMatch(m.Groups[1].Value) ? m.Groups[1].Value : "\"" + m.Groups[1].Value + "\"");
                code = InformationSchema.Replace(code, m => "INFORMATION_SCHEMA_" + m.Groups[1].Value.ToUpperInvariant());
                result.Append(Top.Replace(code, m => TOP_MARK + m.Groups[1].Value + TOP_MARK));
                if (quote < 0)
                    break;
                int end = LiteralEnd(sql, quote);
                string literal = sql.Substring(quote + 1, end - quote - 1);
                string date = Date(literal);
                result.Append('\'').Append(date ?? literal).Append('\'');
                start = end + 1;
            }
            string text = result.ToString();
            for (int mark = text.IndexOf(TOP_MARK); mark >= 0; mark = text.IndexOf(TOP_MARK))
            {
                int close = text.IndexOf(TOP_MARK, mark + 1);
                string count = text.Substring(mark + 1, close - mark - 1);
                text = text.Remove(mark, close - mark + 1);
                int depth = 0;
                int at = mark;
                for (; at < text.Length && !(text[at] == ')' && depth == 0); at++)
                {
                    if (text[at] == '\'')
                        at = LiteralEnd(text, at);
                    else if (text[at] == '(')
                        depth++;
                    else if (text[at] == ')')
                        depth--;
                }
                text = text.Insert(at, " LIMIT " + count + (at < text.Length ? " " : string.Empty));
            }
            return text;
        }

        /// <summary>
        /// SQL Server Compact takes a bare name in the ORDER BY of a SELECT as the output column of
        /// that name (ORDER BY Id after SELECT a.Id ... JOIN b), which SQLite finds ambiguous; the
        /// name is written out as the output column's own expression.
        /// </summary>
        private static string QualifyOrderBy(string sql)
        {
            Match select = SelectList.Match(sql);
            MatchCollection orders = OrderBy.Matches(sql);
            if (!select.Success || orders.Count == 0)
                return sql;
            Match order = orders[orders.Count - 1];
            var columns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string item in Split(select.Groups[1].Value))
            {
                Match column = Regex.Match(item, @"^\w+\.(\w+)$");
                if (column.Success)
                    columns[column.Groups[1].Value] = item;
            }
            List<string> terms = Split(order.Groups[1].Value);
            for (int i = 0; i < terms.Count; i++)
            {
                Match term = Regex.Match(terms[i], @"^(\w+)(\s+(ASC|DESC))?$", OPTIONS);
                string expression;
                if (term.Success && columns.TryGetValue(term.Groups[1].Value, out expression))
                    terms[i] = expression + term.Groups[2].Value;
            }
            return sql.Substring(0, order.Groups[1].Index) + string.Join(", ", terms);
        }

        /// <summary>The index of the quote that closes the literal opened at start ('' stays inside).</summary>
        private static int LiteralEnd(string sql, int start)
        {
            int at = start + 1;
            while (at < sql.Length && (sql[at] != '\'' || (at + 1 < sql.Length && sql[at + 1] == '\'')))
                at += sql[at] == '\'' ? 2 : 1;
            return Math.Min(at, sql.Length - 1);
        }

        /// <summary>
        /// One column as SQLite takes it: an IDENTITY column becomes SQLite's own counter, a default
        /// loses its parentheses (ADD COLUMN refuses them), and text compares without case.
        /// </summary>
        private static string Column(string definition)
        {
            if (Constraint.IsMatch(definition))
                return definition;
            Match identity = Identity.Match(definition);
            if (identity.Success)
                return identity.Groups[1].Value + " INTEGER PRIMARY KEY AUTOINCREMENT " + PrimaryKey.Replace(identity.Groups[2].Value, string.Empty).Trim();
            string column = Default.Replace(definition, m => m.Groups[1].Success ? "DEFAULT " + m.Groups[1].Value : m.Value);
            return TextType.IsMatch(column) ? column + " COLLATE NOCASE" : column;
        }

        /// <summary>The parts of a list, split at the commas outside parentheses and literals.</summary>
        private static List<string> Split(string list)
        {
            var parts = new List<string>();
            int depth = 0;
            int start = 0;
            for (int at = 0; at < list.Length; at++)
            {
                if (list[at] == '\'')
                    at = LiteralEnd(list, at);
                else if (list[at] == '(')
                    depth++;
                else if (list[at] == ')')
                    depth--;
                else if (list[at] == ',' && depth == 0)
                {
                    parts.Add(list.Substring(start, at - start).Trim());
                    start = at + 1;
                }
            }
            parts.Add(list.Substring(start).Trim());
            parts.RemoveAll(p => p.Length == 0);
            return parts;
        }

        /// <summary>
        /// Changes the stored CREATE TABLE text of a table, the way SQLite's documentation describes
        /// for changes that leave the stored rows as they are; check, if given, must then count 0.
        /// </summary>
        private static void EditTable(SqliteConnection connection, string table, Action<List<string>> edit, string check)
        {
            string sql = Scalar(connection, "SELECT sql FROM main.sqlite_master WHERE type = 'table' AND name = '" + table + "' COLLATE NOCASE");
            if (sql == null)
                throw new SqlCeException("The specified table does not exist. [ " + table + " ]", 25045, null);
            int open = sql.IndexOf('(');
            List<string> parts = Split(sql.Substring(open + 1, sql.LastIndexOf(')') - open - 1));
            edit(parts);
            string changed = sql.Substring(0, open + 1) + string.Join(", ", parts) + ")";
            Execute(connection, "SAVEPOINT ce_alter");
            try
            {
                long version = long.Parse(Scalar(connection, "PRAGMA schema_version"));
                Execute(connection, "PRAGMA writable_schema = ON");
                using (var command = new SqliteCommand("UPDATE main.sqlite_master SET sql = @sql WHERE type = 'table' AND name = @name COLLATE NOCASE", connection))
                {
                    command.Parameters.AddWithValue("@sql", changed);
                    command.Parameters.AddWithValue("@name", table);
                    command.ExecuteNonQuery();
                }
                Execute(connection, "PRAGMA schema_version = " + (version + 1) + "; PRAGMA writable_schema = OFF");
                if (check != null && Scalar(connection, check) != "0")
                    throw new SqlCeException("The constraint cannot be added: rows of " + table + " break it.", 25025, null);
                Execute(connection, "RELEASE ce_alter");
            }
            catch
            {
                Execute(connection, "PRAGMA writable_schema = OFF; ROLLBACK TO ce_alter; RELEASE ce_alter");
                throw;
            }
        }

        private static string Scalar(SqliteConnection connection, string sql)
        {
            using (var command = new SqliteCommand(sql, connection))
                return command.ExecuteScalar()?.ToString();
        }

        private static void Execute(SqliteConnection connection, string sql)
        {
            using (var command = new SqliteCommand(sql, connection))
                command.ExecuteNonQuery();
        }
    }
}
