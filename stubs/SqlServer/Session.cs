// Stand-in for SQL Server: one connection's session; interprets T-SQL batches (DECLARE/SET/IF/WHILE/EXEC/RETURN, DDL) and runs their queries on SQLite.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServer
{
    class Var { public TType Type; public object Value; }

    class Frame
    {
        public readonly Dictionary<string, Var> Vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
        public object ReturnValue;
        public bool Returned, Break, Continue, InFunction;
        public Var Get(string name) => Vars.TryGetValue(name, out var v) ? v : throw new SqlError($"Must declare the scalar variable \"{name}\".", 137);
    }

    class Session : IDisposable
    {
        public readonly SqliteConnection Db;
        public string Database;
        public long TransactionId;
        public int TranCount;
        public long LastRowCount;
        bool noCount;
        static long nextTran = 1;

        public Session(string file)
        {
            Db = new SqliteConnection("Data Source=" + file + ";Pooling=False");
            Db.Open();
            Catalog.Exec(Db, "PRAGMA journal_mode=WAL");
            Catalog.Exec(Db, "PRAGMA busy_timeout=10000");
            Builtins.Register(Db, this);
        }

        public void Dispose() => Db.Dispose();

        // ---------- transactions ----------
        public void Begin()
        {
            if (TranCount++ == 0) { Catalog.Exec(Db, "BEGIN IMMEDIATE"); TransactionId = System.Threading.Interlocked.Increment(ref nextTran); }
        }
        public void Commit()
        {
            if (TranCount == 0) throw new SqlError("The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.", 3902);
            if (--TranCount == 0) { Catalog.Exec(Db, "COMMIT"); TransactionId = 0; }
        }
        public void Rollback()
        {
            if (TranCount == 0) throw new SqlError("The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.", 3903);
            TranCount = 0; TransactionId = 0;
            Catalog.Exec(Db, "ROLLBACK");
        }

        // ---------- entry points ----------
        public void RunBatch(string sql, List<RpcParam> ps, TdsConnection.Sink sink, string paramDecl = null)
        {
            var f = new Frame();
            if (ps != null) foreach (var p in ps) f.Vars[p.Name] = new Var { Type = ParamType(p.Type), Value = Values.ToStorage(p.Value) };
            Guard(sink, () => RunText(sql, f, sink));
        }

        static TType ParamType(TType t) => t.Kind == TKind.Str ? TType.NVarChar : t.Kind == TKind.Binary ? TType.Of(TKind.Binary, -1) : t;

        void Guard(TdsConnection.Sink sink, Action a)
        {
            try { a(); }
            catch (SqlError e) { sink.Error(e); }
            catch (SqliteException e) { sink.Error(Wrap(e)); }
            catch (Exception e) when (!(e is IOException)) { sink.Error(new SqlError(e.Message)); }
        }

        static SqlError Wrap(SqliteException e)
        {
            var m = e.Message;
            int q = m.IndexOf('\'');
            if (q >= 0 && m.EndsWith("'.")) m = m.Substring(q + 1, m.Length - q - 3);
            if (m.Contains("UNIQUE constraint failed")) return new SqlError("Violation of PRIMARY KEY or UNIQUE KEY constraint. Cannot insert duplicate key. " + m, 2627);
            if (m.Contains("NOT NULL constraint failed")) return new SqlError("Cannot insert the value NULL into column. " + m, 515);
            return new SqlError(m, 50000);
        }

        void RunText(string sql, Frame f, TdsConnection.Sink sink)
        {
            var frag = new TSql160Parser(true).Parse(new StringReader(sql), out var errors);
            if (errors.Count > 0) throw new SqlError(errors[0].Message, 102);
            foreach (var b in ((TSqlScript)frag).Batches)
                foreach (var st in b.Statements) { Exec(st, f, sink); if (f.Returned) return; }
        }

        public void RunProcRpc(string name, List<RpcParam> ps, TdsConnection.Sink sink)
        {
            Guard(sink, () =>
            {
                var r = Catalog.Routine(name.Split('.').Last().Trim('[', ']'));
                if (r == null || r.IsFunction) throw new SqlError($"Could not find stored procedure '{name}'.", 2812);
                var args = ps.ToDictionary(p => p.Name, p => Values.ToStorage(p.Value), StringComparer.OrdinalIgnoreCase);
                var f = Call(r, args, sink);
                sink.ReturnStatus(Convert.ToInt32(f.ReturnValue ?? 0L));
                for (int i = 0; i < ps.Count; i++)
                    if (ps[i].Output && f.Vars.TryGetValue(ps[i].Name, out var v)) sink.ReturnValue(i, ps[i].Name, ps[i].Type, v.Value);
            });
        }

        /// <summary>Runs a procedure or function with named arguments; returns its frame (variables hold output values).</summary>
        Frame Call(Routine r, Dictionary<string, object> args, TdsConnection.Sink sink)
        {
            var f = new Frame { InFunction = r.IsFunction };
            foreach (var p in r.Params)
            {
                var n = p.VariableName.Value;
                var t = TType.FromRef(p.DataType);
                object v;
                if (args.TryGetValue(n, out var given)) v = given;
                else if (p.Value != null) v = Eval(p.Value, new Frame(), out _);
                else if (p.Modifier == ParameterModifier.Output) v = null;
                else throw new SqlError($"Procedure or function '{r.Name}' expects parameter '{n}', which was not supplied.", 201);
                f.Vars[n] = new Var { Type = t, Value = Values.Convert(v, t) };
            }
            bool nc = noCount;
            try { foreach (var st in r.Body.Statements) { Exec(st, f, sink); if (f.Returned) break; } }
            finally { noCount = nc; }
            if (r.IsFunction) f.ReturnValue = Values.Convert(f.ReturnValue, r.ReturnType);
            return f;
        }

        /// <summary>A scalar function called from SQL (ts_udf).</summary>
        public object CallFunction(string name, object[] args)
        {
            var r = Catalog.Routine(name) ?? throw new SqlError($"Cannot find the function '{name}'.", 4121);
            var named = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < r.Params.Count && i < args.Length; i++) named[r.Params[i].VariableName.Value] = args[i];
            return Call(r, named, null).ReturnValue;
        }

        // ---------- running SQL ----------
        SqliteCommand Command(string sql, Translator tr, Frame f)
        {
            var cmd = new SqliteCommand(sql, Db);
            foreach (var v in tr.Vars) cmd.Parameters.AddWithValue(v.ToLowerInvariant(), f.Get(v).Value ?? DBNull.Value);
            return cmd;
        }

        List<object[]> Rows(SqliteCommand cmd)
        {
            var rows = new List<object[]>();
            using var rd = cmd.ExecuteReader();
            while (rd.Read())
            {
                var row = new object[rd.FieldCount];
                for (int i = 0; i < row.Length; i++) row[i] = rd.IsDBNull(i) ? null : rd.GetValue(i);
                rows.Add(row);
            }
            return rows;
        }

        public object Eval(ScalarExpression e, Frame f, out TType t)
        {
            if (e is VariableReference vr) { var v = f.Get(vr.Name); t = v.Type; return v.Value; }
            var tr = new Translator(this, f);
            var sql = tr.Expr(e, new Scope(null), out t);
            using var cmd = Command("SELECT " + sql, tr, f);
            var r = cmd.ExecuteScalar();
            return r is DBNull ? null : r;
        }

        bool EvalBool(BooleanExpression b, Frame f)
        {
            var tr = new Translator(this, f);
            var sql = tr.Bool(b, new Scope(null));
            using var cmd = Command($"SELECT CASE WHEN {sql} THEN 1 ELSE 0 END", tr, f);
            return Convert.ToInt64(cmd.ExecuteScalar()) == 1;
        }

        void Assign(Frame f, string name, object value)
        {
            var v = f.Get(name);
            v.Value = Values.Convert(value, v.Type);
        }

        void Count(TdsConnection.Sink sink, int cmd, long n)
        {
            LastRowCount = n;
            if (sink != null && !noCount) sink.Count(cmd, n);
        }

        // ---------- statements ----------
        void Exec(TSqlStatement st, Frame f, TdsConnection.Sink sink)
        {
            switch (st)
            {
                case SelectStatement ss:
                    {
                        if (ss.Into != null) throw new SqlError("SELECT INTO is not supported");
                        var tr = new Translator(this, f);
                        var sql = tr.Query(ss.QueryExpression, null, out var cols);
                        using var cmd = Command(sql, tr, f);
                        var rows = Rows(cmd);
                        if (tr.Assigns != null)
                        {
                            foreach (var row in rows)
                                for (int i = 0; i < tr.Assigns.Count; i++)
                                {
                                    var (name, kind) = tr.Assigns[i];
                                    object val = row[i];
                                    if (kind != AssignmentKind.Equals)
                                        val = Eval(Translator.Compound(new VariableReference { Name = name }, kind, new VariableReference { Name = "@__v" }), WithTemp(f, cols[i].Type, val), out _);
                                    Assign(f, name, val);
                                }
                            LastRowCount = rows.Count;
                            return;
                        }
                        foreach (var c in cols.Where(c => c.Type.Kind == TKind.Null))
                        {
                            int i = cols.IndexOf(c);
                            var first = rows.Select(r => r[i]).FirstOrDefault(v => v != null);
                            c.Type = first == null ? TType.Int : Values.Guess(first);
                        }
                        LastRowCount = rows.Count;
                        if (f.InFunction) throw new SqlError("Select statements included within a function cannot return data to a client.", 444);
                        sink?.Result(cols, rows);
                        return;
                    }
                case InsertStatement ins:
                    {
                        var tr = new Translator(this, f);
                        var sql = tr.Insert(ins.InsertSpecification);
                        using var cmd = Command(sql, tr, f);
                        Count(sink, 0xC3, cmd.ExecuteNonQuery());
                        return;
                    }
                case UpdateStatement up:
                    {
                        var tr = new Translator(this, f);
                        using var cmd = Command(tr.Update(up.UpdateSpecification), tr, f);
                        Count(sink, 0xC5, cmd.ExecuteNonQuery());
                        return;
                    }
                case DeleteStatement del:
                    {
                        var tr = new Translator(this, f);
                        using var cmd = Command(tr.Delete(del.DeleteSpecification), tr, f);
                        Count(sink, 0xC4, cmd.ExecuteNonQuery());
                        return;
                    }
                case DeclareVariableStatement dv:
                    foreach (var d in dv.Declarations)
                    {
                        var t = TType.FromRef(d.DataType);
                        f.Vars[d.VariableName.Value] = new Var { Type = t, Value = d.Value == null ? null : Values.Convert(Eval(d.Value, f, out _), t) };
                    }
                    return;
                case SetVariableStatement sv:
                    {
                        var e = Translator.Compound(sv.Variable, sv.AssignmentKind, sv.Expression);
                        Assign(f, sv.Variable.Name, Eval(e, f, out _));
                        return;
                    }
                case IfStatement ifs:
                    if (EvalBool(ifs.Predicate, f)) Exec(ifs.ThenStatement, f, sink);
                    else if (ifs.ElseStatement != null) Exec(ifs.ElseStatement, f, sink);
                    return;
                case WhileStatement ws:
                    while (!f.Returned && EvalBool(ws.Predicate, f))
                    {
                        Exec(ws.Statement, f, sink);
                        f.Continue = false;
                        if (f.Break) { f.Break = false; break; }
                    }
                    return;
                case BreakStatement: f.Break = true; return;
                case ContinueStatement: f.Continue = true; return;
                case BeginEndBlockStatement be:
                    foreach (var s in be.StatementList.Statements) { Exec(s, f, sink); if (f.Returned || f.Break || f.Continue) break; }
                    return;
                case ReturnStatement rs:
                    f.ReturnValue = rs.Expression == null ? 0L : Eval(rs.Expression, f, out _);
                    f.Returned = true;
                    return;
                case ExecuteStatement es: Execute(es.ExecuteSpecification, f, sink); return;
                case CreateTableStatement ct: CreateTable(ct); return;
                case AlterTableAddTableElementStatement at:
                    {
                        var name = at.SchemaObjectName.BaseIdentifier.Value;
                        foreach (var cd in at.Definition.ColumnDefinitions) Catalog.Exec(Db, $"ALTER TABLE {Translator.Q(name)} ADD COLUMN {ColumnSql(cd, false, false)}");
                        Catalog.Reload(Db, name);
                        return;
                    }
                case DropTableStatement dt:
                    foreach (var o in dt.Objects)
                    {
                        if (dt.IsIfExists && Catalog.Table(o.BaseIdentifier.Value) == null) continue;
                        Catalog.Exec(Db, $"DROP TABLE {Translator.Q(o.BaseIdentifier.Value)}");
                        Catalog.Drop(o.BaseIdentifier.Value);
                    }
                    return;
                case TruncateTableStatement tt:
                    Catalog.Exec(Db, $"DELETE FROM {Translator.Q(tt.TableName.BaseIdentifier.Value)}");
                    Catalog.Exec(Db, "DELETE FROM sqlite_sequence WHERE name = @n COLLATE NOCASE", ("@n", tt.TableName.BaseIdentifier.Value));
                    return;
                case ProcedureStatementBody:
                case FunctionStatementBody:
                    {
                        var text = string.Concat(st.ScriptTokenStream.Skip(st.FirstTokenIndex).Take(st.LastTokenIndex - st.FirstTokenIndex + 1).Select(x => x.Text));
                        var r = Catalog.AddRoutine(st);
                        Catalog.Exec(Db, "INSERT OR REPLACE INTO __routines (name, body) VALUES (@n, @b)", ("@n", r.Name), ("@b", text));
                        return;
                    }
                case DropProcedureStatement:
                case DropFunctionStatement:
                    foreach (var o in ((DropObjectsStatement)st).Objects)
                    {
                        Catalog.DropRoutine(o.BaseIdentifier.Value);
                        Catalog.Exec(Db, "DELETE FROM __routines WHERE name = @n", ("@n", o.BaseIdentifier.Value));
                    }
                    return;
                case PredicateSetStatement ps:
                    if ((ps.Options & SetOptions.NoCount) != 0) noCount = ps.IsOn;
                    return;
                case BeginTransactionStatement: Begin(); return;
                case CommitTransactionStatement: Commit(); return;
                case RollbackTransactionStatement: Rollback(); return;
                case RaiseErrorStatement re:
                    {
                        var msg = Convert.ToString(Eval(re.FirstParameter, f, out _));
                        var sev = Convert.ToInt32(Eval(re.SecondParameter, f, out _));
                        if (sev > 10) throw new SqlError(msg);
                        return;
                    }
                case ThrowStatement th: throw new SqlError(Convert.ToString(Eval(th.Message, f, out _)), Convert.ToInt32(Eval(th.ErrorNumber, f, out _)));
                case CreateIndexStatement:
                case SetIdentityInsertStatement:
                case SetTransactionIsolationLevelStatement:
                case UseStatement:
                case PrintStatement:
                    return;
            }
            throw new SqlError("Unsupported statement " + st.GetType().Name);
        }

        Frame WithTemp(Frame f, TType t, object v)
        {
            f.Vars["@__v"] = new Var { Type = t, Value = v };
            return f;
        }

        void Execute(ExecuteSpecification spec, Frame f, TdsConnection.Sink sink)
        {
            if (spec.ExecutableEntity is ExecutableStringList sl)
            {
                var sb = new StringBuilder();
                foreach (var x in sl.Strings) sb.Append(Convert.ToString(Eval(x, f, out _)));
                RunText(sb.ToString(), new Frame(), sink);
                return;
            }
            var pr = (ExecutableProcedureReference)spec.ExecutableEntity;
            var name = pr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value;
            var r = Catalog.Routine(name);
            if (r == null) throw new SqlError($"Could not find stored procedure '{name}'.", 2812);
            var args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            var outs = new List<(string, string)>();
            for (int i = 0; i < pr.Parameters.Count; i++)
            {
                var p = pr.Parameters[i];
                var pname = p.Variable?.Name ?? (i < r.Params.Count ? r.Params[i].VariableName.Value : throw new SqlError($"Procedure or function {name} has too many arguments specified.", 8144));
                args[pname] = Eval(p.ParameterValue, f, out _);
                if (p.IsOutput && p.ParameterValue is VariableReference v) outs.Add((pname, v.Name));
            }
            var cf = Call(r, args, sink);
            foreach (var (pn, vn) in outs) Assign(f, vn, cf.Vars[pn].Value);
            if (spec.Variable != null) Assign(f, spec.Variable.Name, cf.ReturnValue ?? 0L);
        }

        // ---------- DDL ----------
        void CreateTable(CreateTableStatement ct)
        {
            var name = ct.SchemaObjectName.BaseIdentifier.Value;
            if (Catalog.Table(name) != null) throw new SqlError($"There is already an object named '{name}' in the database.", 2714);
            var def = ct.Definition;
            var ident = def.ColumnDefinitions.FirstOrDefault(c => c.IdentityOptions != null);
            var parts = def.ColumnDefinitions.Select(c => ColumnSql(c, c == ident, ident == null)).ToList();
            foreach (var tc in def.TableConstraints.OfType<UniqueConstraintDefinition>())
            {
                var cols = tc.Columns.Select(c => c.Column.MultiPartIdentifier.Identifiers.Last().Value).ToList();
                if (ident != null && cols.Count == 1 && string.Equals(cols[0], ident.ColumnIdentifier.Value, StringComparison.OrdinalIgnoreCase)) continue;
                parts.Add((tc.IsPrimaryKey && ident == null ? "PRIMARY KEY" : "UNIQUE") + " (" + string.Join(", ", cols.Select(Translator.Q)) + ")");
            }
            Catalog.Exec(Db, $"CREATE TABLE {Translator.Q(name)} ({string.Join(", ", parts)})");
            if (ident != null && ident.IdentityOptions.IdentitySeed is Literal seed && long.Parse(seed.Value) != 1)
                Catalog.Exec(Db, "INSERT INTO sqlite_sequence (name, seq) VALUES (@n, @s)", ("@n", name), ("@s", long.Parse(seed.Value) - 1));
            Catalog.Reload(Db, name);
        }

        string ColumnSql(ColumnDefinition c, bool identity, bool allowPk)
        {
            var t = TType.FromRef(c.DataType);
            var sb = new StringBuilder(Translator.Q(c.ColumnIdentifier.Value) + " ");
            if (identity) return sb.Append("INTEGER PRIMARY KEY AUTOINCREMENT").ToString();
            var decl = c.DataType is SqlDataTypeReference s
                ? s.SqlDataTypeOption.ToString().ToLowerInvariant() + (s.Parameters.Count > 0 ? "(" + string.Join(",", s.Parameters.Select(p => p is MaxLiteral ? "2147483647" : p.Value)) + ")" : "")
                : ((UserDataTypeReference)c.DataType).Name.BaseIdentifier.Value;
            if (t.Kind == TKind.DateTime || t.Kind == TKind.Date || t.Kind == TKind.Guid) decl = decl.Split('(')[0] + " TEXT";
            sb.Append(decl);
            foreach (var con in c.Constraints)
            {
                if (con is NullableConstraintDefinition n && !n.Nullable) sb.Append(" NOT NULL");
                if (con is UniqueConstraintDefinition u) sb.Append(u.IsPrimaryKey && allowPk ? " PRIMARY KEY" : " UNIQUE");
            }
            if (c.DefaultConstraint != null)
            {
                var tr = new Translator(this, new Frame());
                var x = tr.Expr(c.DefaultConstraint.Expression, new Scope(null), out var dt);
                sb.Append(" DEFAULT (" + tr.Coerce(x, dt, c.DefaultConstraint.Expression, t) + ")");
            }
            if (t.Kind == TKind.Str) sb.Append(" COLLATE NOCASE");
            return sb.ToString();
        }
    }
}
