// Stand-in for SQL Server: its catalog (tables with their declared T-SQL types, procedures, scalar functions, sysobjects, object_id).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServer
{
    class TableInfo
    {
        public string Name, Identity;
        public List<Column> Cols;
        public Column Col(string name) => Cols.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase))
            ?? throw new SqlError($"Invalid column name '{name}'.", 207);
    }

    class Routine
    {
        public string Name;
        public bool IsFunction;
        public TType ReturnType = TType.Int;
        public IList<ProcedureParameter> Params;
        public StatementList Body;
    }

    /// <summary>Shared by all connections. Table types live in SQLite's declared column types; routine texts in table __routines.</summary>
    static class Catalog
    {
        static readonly object Lock = new object();
        static readonly Dictionary<string, TableInfo> tables = new Dictionary<string, TableInfo>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, Routine> routines = new Dictionary<string, Routine>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        public static readonly List<Column> SysObjectsCols = new[] { "id", "object_id", "name", "xtype", "type" }
            .Select(n => new Column(n, n.EndsWith("id") ? TType.Int : TType.NVarChar)).ToList();

        public static void Load(SqliteConnection c)
        {
            Exec(c, "CREATE TABLE IF NOT EXISTS __routines (name TEXT PRIMARY KEY COLLATE NOCASE, body TEXT)");
            foreach (var name in Query(c, "SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%' AND name <> '__routines'")) Reload(c, name);
            foreach (var text in Query(c, "SELECT body FROM __routines")) AddRoutine(Parse(text));
        }

        static List<string> Query(SqliteConnection c, string sql)
        {
            var r = new List<string>();
            using var cmd = new SqliteCommand(sql, c);
            using var rd = cmd.ExecuteReader();
            while (rd.Read()) r.Add(rd.GetString(0));
            return r;
        }

        public static void Exec(SqliteConnection c, string sql, params (string, object)[] ps)
        {
            using var cmd = new SqliteCommand(sql, c);
            foreach (var (n, v) in ps) cmd.Parameters.AddWithValue(n, v ?? DBNull.Value);
            cmd.ExecuteNonQuery();
        }

        public static void Reload(SqliteConnection c, string name)
        {
            var t = new TableInfo { Name = name, Cols = new List<Column>() };
            using (var cmd = new SqliteCommand($"PRAGMA table_info({Translator.Q(name)})", c))
            using (var rd = cmd.ExecuteReader())
                while (rd.Read())
                {
                    var col = new Column(rd.GetString(1), TType.Parse(rd.GetString(2)));
                    t.Cols.Add(col);
                    if (rd.GetString(2).Equals("INTEGER", StringComparison.OrdinalIgnoreCase) && rd.GetInt32(5) == 1) t.Identity = col.Name;
                }
            lock (Lock) { if (t.Cols.Count == 0) tables.Remove(name); else tables[name] = t; Id(name); }
        }

        public static void Drop(string name) { lock (Lock) tables.Remove(name); }

        public static TableInfo Table(string name) { lock (Lock) return tables.TryGetValue(name, out var t) ? t : null; }
        public static Routine Routine(string name) { lock (Lock) return routines.TryGetValue(name, out var r) ? r : null; }

        static int Id(string name) { lock (Lock) { if (!ids.TryGetValue(name, out var id)) ids[name] = id = 1000 + ids.Count * 16; return id; } }

        public static TSqlStatement Parse(string text)
        {
            var frag = new TSql160Parser(true).Parse(new StringReader(text), out var errors);
            if (errors.Count > 0) throw new SqlError(errors[0].Message, 102);
            return ((TSqlScript)frag).Batches[0].Statements[0];
        }

        public static Routine AddRoutine(TSqlStatement st)
        {
            Routine r;
            if (st is ProcedureStatementBody p)
                r = new Routine { Name = p.ProcedureReference.Name.BaseIdentifier.Value, Params = p.Parameters, Body = p.StatementList };
            else
            {
                var f = (FunctionStatementBody)st;
                if (!(f.ReturnType is ScalarFunctionReturnType rt)) throw new SqlError("Only scalar functions are supported");
                r = new Routine { Name = f.Name.BaseIdentifier.Value, IsFunction = true, ReturnType = TType.FromRef(rt.DataType), Params = f.Parameters, Body = f.StatementList };
            }
            lock (Lock) { routines[r.Name] = r; Id(r.Name); }
            return r;
        }

        public static void DropRoutine(string name) { lock (Lock) routines.Remove(name); }

        static string Bare(string n) => n.Split('.').Last().Trim('[', ']', ' ');

        public static object ObjectId(string name)
        {
            if (name == null) return null;
            name = Bare(name);
            lock (Lock) return tables.ContainsKey(name) || routines.ContainsKey(name) ? Id(name) : (object)null;
        }

        public static object IdentCurrent(SqliteConnection c, string name)
        {
            using var cmd = new SqliteCommand("SELECT seq FROM sqlite_sequence WHERE name = @n COLLATE NOCASE", c);
            cmd.Parameters.AddWithValue("@n", Bare(name ?? ""));
            return cmd.ExecuteScalar() ?? (Table(Bare(name ?? "")) != null ? 1L : null);
        }

        public static bool IsSysObjects(SchemaObjectName n)
        {
            var b = n.BaseIdentifier.Value.ToLowerInvariant();
            return b == "sysobjects" || b == "objects" && n.SchemaIdentifier?.Value.ToLowerInvariant() == "sys";
        }

        /// <summary>sysobjects rows (id, object_id, name, xtype, type) as a SQLite query over the catalog.</summary>
        public static string SysObjectsSql()
        {
            var rows = new List<string>();
            lock (Lock)
            {
                foreach (var t in tables.Keys) rows.Add($"SELECT {Id(t)}, {Id(t)}, '{t.Replace("'", "''")}', 'U', 'U'");
                foreach (var r in routines.Values) { var x = r.IsFunction ? "FN" : "P"; rows.Add($"SELECT {Id(r.Name)}, {Id(r.Name)}, '{r.Name.Replace("'", "''")}', '{x}', '{x}'"); }
            }
            rows.Add("SELECT NULL, NULL, NULL, NULL, NULL WHERE 0");
            return "SELECT column1 AS c0, column2 AS c1, column3 AS c2, column4 AS c3, column5 AS c4 FROM (VALUES (NULL, NULL, NULL, NULL, NULL)) WHERE 0 UNION ALL " + string.Join(" UNION ALL ", rows);
        }
    }
}
