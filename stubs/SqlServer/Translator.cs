// Stand-in for SQL Server: rewrites T-SQL queries and expressions (ScriptDom tree) as SQLite SQL, inferring SQL Server's result types.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServer
{
    class Column
    {
        public string Name; public TType Type;
        public Column(string n, TType t) { Name = n; Type = t; }
    }

    class Source { public string Alias, Table; public List<Column> Cols; }

    class Scope
    {
        public Scope Parent;
        public List<Source> Sources = new List<Source>();
        public List<Column> Aliases; // select-list names, for ORDER BY
        public Scope(Scope parent) { Parent = parent; }
    }

    class Translator
    {
        readonly Session s;
        readonly Frame f;
        public readonly HashSet<string> Vars = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        public List<(string Var, AssignmentKind Kind)> Assigns;
        readonly Dictionary<TableReference, string> derived = new Dictionary<TableReference, string>();

        public Translator(Session s, Frame f) { this.s = s; this.f = f; }

        public static string Q(string id) => "\"" + id.Replace("\"", "\"\"") + "\"";
        static string Lit(string v) => "'" + v.Replace("'", "''") + "'";
        static string TypeName(TType t) => t.Kind switch
        {
            TKind.Str => t.Size > 0 ? $"nvarchar({t.Size})" : "nvarchar(max)", TKind.Decimal => t.Money ? "money" : $"decimal({t.Precision},{t.Scale})",
            TKind.Float => t.Size == 4 ? "real" : "float", TKind.Binary => "varbinary", TKind.Guid => "uniqueidentifier", TKind.Null => "",
            TKind.Date => "date", TKind.DateTime => "datetime", _ => Values.Name(t)
        };

        // ---------- statements ----------

        public string Query(QueryExpression q, Scope outer, out List<Column> cols, bool inner = false)
        {
            string sql;
            if (q is QuerySpecification qs) sql = Spec(qs, outer, out cols);
            else if (q is QueryParenthesisExpression qp) sql = Query(qp.QueryExpression, outer, out cols, true);
            else if (q is BinaryQueryExpression bq)
            {
                var a = Query(bq.FirstQueryExpression, outer, out cols, true);
                var b = Query(bq.SecondQueryExpression, outer, out var cols2, true);
                cols = cols.Select((c, i) => new Column(c.Name, i < cols2.Count ? TType.Higher(c.Type, cols2[i].Type) : c.Type)).ToList();
                string op = bq.BinaryQueryExpressionType switch { BinaryQueryExpressionType.Except => "EXCEPT", BinaryQueryExpressionType.Intersect => "INTERSECT", _ => bq.All ? "UNION ALL" : "UNION" };
                sql = $"SELECT * FROM ({a}) {op} SELECT * FROM ({b})";
            }
            else throw new SqlError("Unsupported query " + q.GetType().Name);
            if (q.OrderByClause != null && !(q is QuerySpecification))
            {
                var sc = new Scope(outer) { Aliases = cols };
                sql += " ORDER BY " + string.Join(", ", q.OrderByClause.OrderByElements.Select(o => OrderItem(o, sc)));
            }
            return sql;
        }

        string OrderItem(ExpressionWithSortOrder o, Scope sc)
        {
            string e;
            int i = o.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier != null ? sc.Aliases.FindIndex(a => Same(a.Name, cr.MultiPartIdentifier.Identifiers.Last().Value)) : -1;
            if (o.Expression is IntegerLiteral il) i = int.Parse(il.Value) - 1;
            e = i >= 0 ? Q("c" + i) : Expr(o.Expression, sc, out _);
            return e + (o.SortOrder == SortOrder.Descending ? " DESC" : "");
        }

        string Spec(QuerySpecification qs, Scope outer, out List<Column> cols)
        {
            var sc = new Scope(outer);
            string from = qs.FromClause == null ? "" : " FROM " + string.Join(", ", qs.FromClause.TableReferences.Select(t => { Register(t, sc); return t; }).ToList().Select(t => FromSql(t, sc)));
            cols = new List<Column>();
            var items = new List<string>();
            foreach (var el in qs.SelectElements)
            {
                if (el is SelectStarExpression star)
                {
                    var q = star.Qualifier?.Identifiers.Last().Value;
                    foreach (var src in sc.Sources.Where(x => q == null || Same(x.Alias, q) || Same(x.Table, q)))
                        foreach (var c in src.Cols) { items.Add(Q(src.Alias) + "." + Q(c.Name)); cols.Add(c); }
                }
                else if (el is SelectScalarExpression se)
                {
                    items.Add(Expr(se.Expression, sc, out var t));
                    string name = se.ColumnName?.Value ?? (se.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier != null ? cr.MultiPartIdentifier.Identifiers.Last().Value : "");
                    cols.Add(new Column(name, t));
                }
                else if (el is SelectSetVariable sv)
                {
                    (Assigns ??= new List<(string, AssignmentKind)>()).Add((sv.Variable.Name, sv.AssignmentKind));
                    items.Add(Expr(sv.Expression, sc, out var t));
                    cols.Add(new Column(sv.Variable.Name, t));
                }
            }
            var sql = "SELECT " + (qs.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + string.Join(", ", items.Select((x, i) => x + " AS " + Q("c" + i))) + from;
            if (qs.WhereClause != null) sql += " WHERE " + Bool(qs.WhereClause.SearchCondition, sc);
            if (qs.GroupByClause != null)
                sql += " GROUP BY " + string.Join(", ", qs.GroupByClause.GroupingSpecifications.Select(g => Expr(((ExpressionGroupingSpecification)g).Expression, sc, out _)));
            if (qs.HavingClause != null) sql += " HAVING " + Bool(qs.HavingClause.SearchCondition, sc);
            if (qs.OrderByClause != null)
            {
                var outCols = cols;
                sql += " ORDER BY " + string.Join(", ", qs.OrderByClause.OrderByElements.Select(o =>
                {
                    if (o.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier?.Identifiers.Count == 1)
                    {
                        int i = outCols.FindIndex(c => Same(c.Name, cr.MultiPartIdentifier.Identifiers[0].Value));
                        if (i >= 0) return Q("c" + i) + (o.SortOrder == SortOrder.Descending ? " DESC" : "");
                    }
                    if (o.Expression is IntegerLiteral il) return Q("c" + (int.Parse(il.Value) - 1)) + (o.SortOrder == SortOrder.Descending ? " DESC" : "");
                    return Expr(o.Expression, sc, out _) + (o.SortOrder == SortOrder.Descending ? " DESC" : "");
                }));
            }
            if (qs.TopRowFilter != null) sql += " LIMIT " + Expr(qs.TopRowFilter.Expression, sc, out _);
            return sql;
        }

        static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        void Register(TableReference t, Scope sc)
        {
            switch (t)
            {
                case NamedTableReference n:
                    {
                        var name = n.SchemaObject.BaseIdentifier.Value;
                        var alias = n.Alias?.Value ?? name;
                        if (Catalog.IsSysObjects(n.SchemaObject))
                        {
                            derived[t] = Catalog.SysObjectsSql();
                            sc.Sources.Add(new Source { Alias = alias, Table = name, Cols = Catalog.SysObjectsCols });
                            break;
                        }
                        var ti = Catalog.Table(name) ?? throw new SqlError($"Invalid object name '{name}'.", 208);
                        sc.Sources.Add(new Source { Alias = alias, Table = ti.Name, Cols = ti.Cols });
                        break;
                    }
                case QueryDerivedTable d:
                    derived[t] = Query(d.QueryExpression, sc.Parent, out var cols);
                    sc.Sources.Add(new Source { Alias = d.Alias.Value, Table = d.Alias.Value, Cols = cols });
                    break;
                case QualifiedJoin j: Register(j.FirstTableReference, sc); Register(j.SecondTableReference, sc); break;
                case UnqualifiedJoin u: Register(u.FirstTableReference, sc); Register(u.SecondTableReference, sc); break;
                case JoinParenthesisTableReference p: Register(p.Join, sc); break;
                default: throw new SqlError("Unsupported table reference " + t.GetType().Name);
            }
        }

        string FromSql(TableReference t, Scope sc)
        {
            switch (t)
            {
                case NamedTableReference n:
                    {
                        var src = sc.Sources.First(x => x.Alias == (n.Alias?.Value ?? n.SchemaObject.BaseIdentifier.Value));
                        var cols = string.Join(", ", src.Cols.Select((c, i) => Q("c" + i) + " AS " + Q(c.Name)));
                        return derived.TryGetValue(t, out var d) ? $"(SELECT {cols} FROM ({d})) AS {Q(src.Alias)}" : Q(src.Table) + " AS " + Q(src.Alias);
                    }
                case QueryDerivedTable dt:
                    {
                        var src = sc.Sources.First(x => x.Alias == dt.Alias.Value);
                        var cols = string.Join(", ", src.Cols.Select((c, i) => Q("c" + i) + " AS " + Q(c.Name)));
                        return $"(SELECT {cols} FROM ({derived[t]})) AS {Q(dt.Alias.Value)}";
                    }
                case QualifiedJoin j:
                    {
                        string kind = j.QualifiedJoinType switch { QualifiedJoinType.LeftOuter => "LEFT JOIN", QualifiedJoinType.RightOuter => "RIGHT JOIN", QualifiedJoinType.FullOuter => "FULL JOIN", _ => "JOIN" };
                        return $"{FromSql(j.FirstTableReference, sc)} {kind} {FromSql(j.SecondTableReference, sc)} ON {Bool(j.SearchCondition, sc)}";
                    }
                case UnqualifiedJoin u: return $"{FromSql(u.FirstTableReference, sc)} CROSS JOIN {FromSql(u.SecondTableReference, sc)}";
                case JoinParenthesisTableReference p: return "(" + FromSql(p.Join, sc) + ")";
            }
            throw new SqlError("Unsupported table reference " + t.GetType().Name);
        }

        /// <summary>Target table of INSERT/UPDATE/DELETE.</summary>
        TableInfo Target(TableReference t, out string alias, FromClause from = null)
        {
            var n = t as NamedTableReference ?? throw new SqlError("Unsupported target " + t.GetType().Name);
            alias = n.Alias?.Value;
            var name = n.SchemaObject.BaseIdentifier.Value;
            // UPDATE x ... FROM T AS x: the target is named by an alias of the FROM clause
            var named = from?.TableReferences.SelectMany(Named).FirstOrDefault(r => Same(r.Alias?.Value, name));
            if (named != null) name = named.SchemaObject.BaseIdentifier.Value;
            return Catalog.Table(name) ?? throw new SqlError($"Invalid object name '{name}'.", 208);
        }

        static IEnumerable<NamedTableReference> Named(TableReference t) => t switch
        {
            NamedTableReference n => new[] { n },
            JoinTableReference j => Named(j.FirstTableReference).Concat(Named(j.SecondTableReference)),
            JoinParenthesisTableReference p => Named(p.Join),
            _ => Enumerable.Empty<NamedTableReference>()
        };

        public string Insert(InsertSpecification ins)
        {
            var ti = Target(ins.Target, out _);
            var targetCols = ins.Columns.Count > 0
                ? ins.Columns.Select(c => ti.Col(c.MultiPartIdentifier.Identifiers.Last().Value)).ToList()
                : ti.Cols.Where(c => !Same(c.Name, ti.Identity)).ToList();
            var sql = $"INSERT INTO {Q(ti.Name)} ({string.Join(", ", targetCols.Select(c => Q(c.Name)))}) ";
            var sc = new Scope(null);
            switch (ins.InsertSource)
            {
                case ValuesInsertSource v when v.IsDefaultValues: return $"INSERT INTO {Q(ti.Name)} DEFAULT VALUES";
                case ValuesInsertSource v:
                    return sql + "VALUES " + string.Join(", ", v.RowValues.Select(r => "(" + string.Join(", ", r.ColumnValues.Select((e, i) =>
                    {
                        var x = Expr(e, sc, out var t);
                        return Coerce(x, t, e, targetCols[i].Type);
                    })) + ")"));
                case SelectInsertSource si:
                    {
                        var q = Query(si.Select, sc, out var cols);
                        return sql + $"SELECT {string.Join(", ", targetCols.Select((c, i) => CoerceRuntime(Q("c" + i), cols[i].Type, c.Type)))} FROM ({q})";
                    }
            }
            throw new SqlError("Unsupported INSERT source");
        }

        public string Update(UpdateSpecification u)
        {
            var ti = Target(u.Target, out var alias, u.FromClause);
            var sc = new Scope(null);
            string where = null, from = null;
            if (u.FromClause != null)
            {
                foreach (var t in u.FromClause.TableReferences) Register(t, sc);
                from = string.Join(", ", u.FromClause.TableReferences.Select(t => FromSql(t, sc)));
            }
            else sc.Sources.Add(new Source { Alias = ti.Name, Table = ti.Name, Cols = ti.Cols });
            // the target instance inside FROM: named by alias or table name
            var me = sc.Sources.FirstOrDefault(x => Same(x.Alias, alias ?? ((NamedTableReference)u.Target).SchemaObject.BaseIdentifier.Value))
                ?? sc.Sources.FirstOrDefault(x => Same(x.Table, ti.Name));
            if (u.WhereClause != null) where = Bool(u.WhereClause.SearchCondition, sc);
            var sets = new List<string>();
            foreach (AssignmentSetClause a in u.SetClauses)
            {
                if (a.Column == null) throw new SqlError("Unsupported SET clause");
                var col = ti.Col(a.Column.MultiPartIdentifier.Identifiers.Last().Value);
                ScalarExpression e = a.NewValue;
                if (a.AssignmentKind != AssignmentKind.Equals)
                    e = new BinaryExpression { FirstExpression = a.Column, SecondExpression = a.NewValue, BinaryExpressionType = BinOp(a.AssignmentKind) };
                var x = Coerce(Expr(e, sc, out var t), t, e, col.Type);
                if (from != null) x = $"(SELECT {x} FROM {from} WHERE {Q(me.Alias)}.rowid = __t.rowid{(where != null ? " AND (" + where + ")" : "")})";
                sets.Add(Q(col.Name) + " = " + x);
            }
            var top = u.TopRowFilter != null ? $" LIMIT {Expr(u.TopRowFilter.Expression, sc, out _)}" : "";
            if (from != null)
                return $"UPDATE {Q(ti.Name)} AS __t SET {string.Join(", ", sets)} WHERE __t.rowid IN (SELECT {Q(me.Alias)}.rowid FROM {from}{(where != null ? " WHERE " + where : "")}{top})";
            if (top != "") return $"UPDATE {Q(ti.Name)} SET {string.Join(", ", sets)} WHERE rowid IN (SELECT rowid FROM {Q(ti.Name)}{(where != null ? " WHERE " + where : "")}{top})";
            return $"UPDATE {Q(ti.Name)} SET {string.Join(", ", sets)}{(where != null ? " WHERE " + where : "")}";
        }

        static BinaryExpressionType BinOp(AssignmentKind k) => k switch
        {
            AssignmentKind.SubtractEquals => BinaryExpressionType.Subtract, AssignmentKind.MultiplyEquals => BinaryExpressionType.Multiply,
            AssignmentKind.DivideEquals => BinaryExpressionType.Divide, AssignmentKind.ModEquals => BinaryExpressionType.Modulo, _ => BinaryExpressionType.Add
        };

        public static ScalarExpression Compound(ScalarExpression target, AssignmentKind k, ScalarExpression e) =>
            k == AssignmentKind.Equals ? e : new BinaryExpression { FirstExpression = target, SecondExpression = e, BinaryExpressionType = BinOp(k) };

        public string Delete(DeleteSpecification d)
        {
            var ti = Target(d.Target, out var alias, d.FromClause);
            var sc = new Scope(null);
            if (d.FromClause != null)
            {
                foreach (var t in d.FromClause.TableReferences) Register(t, sc);
                var from = string.Join(", ", d.FromClause.TableReferences.Select(t => FromSql(t, sc)));
                var me = sc.Sources.FirstOrDefault(x => Same(x.Alias, ((NamedTableReference)d.Target).SchemaObject.BaseIdentifier.Value)) ?? sc.Sources.First(x => Same(x.Table, ti.Name));
                var w = d.WhereClause != null ? " WHERE " + Bool(d.WhereClause.SearchCondition, sc) : "";
                return $"DELETE FROM {Q(ti.Name)} WHERE rowid IN (SELECT {Q(me.Alias)}.rowid FROM {from}{w})";
            }
            sc.Sources.Add(new Source { Alias = ti.Name, Table = ti.Name, Cols = ti.Cols });
            return $"DELETE FROM {Q(ti.Name)}" + (d.WhereClause != null ? " WHERE " + Bool(d.WhereClause.SearchCondition, sc) : "");
        }

        // ---------- expressions ----------

        static StringLiteral StrLit(ScalarExpression e) => e is ParenthesisExpression p ? StrLit(p.Expression) : e as StringLiteral;

        /// <summary>Value sql of type 'from' used where type 'to' is expected (comparison, column assignment).</summary>
        public string Coerce(string sql, TType from, ScalarExpression e, TType to)
        {
            if (!from.IsString || to.IsString || to.Kind == TKind.Null) return sql;
            var lit = e == null ? null : StrLit(e);
            if (lit != null)
            {
                var v = Values.Convert(lit.Value, to);
                return v is string sv ? Lit(sv) : v is double dv ? dv.ToString("R", Values.Inv) : v is byte[] ? sql : Convert.ToString(v, Values.Inv);
            }
            return CoerceRuntime(sql, from, to);
        }

        string CoerceRuntime(string sql, TType from, TType to)
        {
            if (!from.IsString || to.IsString || to.Kind == TKind.Null) return sql;
            if (to.Kind == TKind.DateTime || to.Kind == TKind.Date) return $"ts_dt({sql})";
            if (to.Kind == TKind.Bit || to.Kind == TKind.Guid) return $"ts_cast({sql}, {Lit(TypeName(to))}, 0, '')";
            if (to.IsNumeric) return $"ts_num({sql})";
            return sql;
        }

        public string Expr(ScalarExpression e, Scope sc, out TType t)
        {
            switch (e)
            {
                case IntegerLiteral i: t = long.Parse(i.Value) > int.MaxValue ? TType.BigInt : TType.Int; return i.Value;
                case NumericLiteral n:
                    {
                        var parts = n.Value.Split('.');
                        t = TType.Of(TKind.Decimal, 0, Math.Max(1, n.Value.Replace(".", "").TrimStart('0').Length), parts.Length > 1 ? parts[1].Length : 0);
                        return n.Value.StartsWith(".") ? "0" + n.Value : n.Value;
                    }
                case RealLiteral r: t = TType.Float; return r.Value;
                case MoneyLiteral m: t = TType.MoneyT; return m.Value.TrimStart('$');
                case StringLiteral sl: t = new TType { Kind = TKind.Str, Size = Math.Max(1, sl.Value.Length), Literal = true }; return Lit(sl.Value);
                case NullLiteral: t = TType.Null; return "NULL";
                case BinaryLiteral bl: t = TType.Of(TKind.Binary, -1); return "X'" + bl.Value.Substring(2) + "'";
                case VariableReference v:
                    {
                        var var = f.Get(v.Name);
                        Vars.Add(v.Name);
                        t = var.Type;
                        return v.Name.ToLowerInvariant();
                    }
                case GlobalVariableExpression g:
                    switch (g.Name.ToUpperInvariant())
                    {
                        case "@@IDENTITY": t = TType.Ident; return "last_insert_rowid()";
                        case "@@ROWCOUNT": t = TType.Int; return s.LastRowCount.ToString();
                        case "@@TRANCOUNT": t = TType.Int; return s.TranCount.ToString();
                        case "@@ERROR": t = TType.Int; return "0";
                        case "@@VERSION": t = TType.NVarChar; return "'Microsoft SQL Server (Epos stand-in)'";
                    }
                    throw new SqlError($"Unsupported global variable {g.Name}");
                case ColumnReferenceExpression c: return Column(c, sc, out t);
                case ParenthesisExpression p: { var x = Expr(p.Expression, sc, out t); return "(" + x + ")"; }
                case UnaryExpression u:
                    {
                        var x = Expr(u.Expression, sc, out t);
                        return u.UnaryExpressionType switch { UnaryExpressionType.Negative => "(-" + x + ")", UnaryExpressionType.BitwiseNot => "(~" + x + ")", _ => x };
                    }
                case BinaryExpression b: return Binary(b, sc, out t);
                case FunctionCall fc: return Function(fc, sc, out t);
                case LeftFunctionCall lf: t = TType.NVarChar; return $"ts_left({Expr(lf.Parameters[0], sc, out _)}, {Expr(lf.Parameters[1], sc, out _)})";
                case RightFunctionCall rf: t = TType.NVarChar; return $"ts_right({Expr(rf.Parameters[0], sc, out _)}, {Expr(rf.Parameters[1], sc, out _)})";
                case CastCall cc: return Cast(cc.Parameter, cc.DataType, null, sc, out t);
                case ConvertCall cv: return Cast(cv.Parameter, cv.DataType, cv.Style, sc, out t);
                case TryCastCall tc: return Cast(tc.Parameter, tc.DataType, null, sc, out t);
                case ParameterlessCall pc: t = TType.DateTime; return "ts_now()";
                case SearchedCaseExpression sce:
                    {
                        t = TType.Null;
                        var parts = new List<string>();
                        foreach (var w in sce.WhenClauses) { parts.Add($"WHEN {Bool(w.WhenExpression, sc)} THEN {Expr(w.ThenExpression, sc, out var tt)}"); t = TType.Higher(t, tt); }
                        if (sce.ElseExpression != null) { parts.Add("ELSE " + Expr(sce.ElseExpression, sc, out var te)); t = TType.Higher(t, te); }
                        return "CASE " + string.Join(" ", parts) + " END";
                    }
                case SimpleCaseExpression sce:
                    {
                        var input = Expr(sce.InputExpression, sc, out var ti);
                        t = TType.Null;
                        var parts = new List<string>();
                        foreach (var w in sce.WhenClauses)
                        {
                            var wv = Coerce(Expr(w.WhenExpression, sc, out var wt), wt, w.WhenExpression, ti);
                            parts.Add($"WHEN {wv} THEN {Expr(w.ThenExpression, sc, out var tt)}"); t = TType.Higher(t, tt);
                        }
                        if (sce.ElseExpression != null) { parts.Add("ELSE " + Expr(sce.ElseExpression, sc, out var te)); t = TType.Higher(t, te); }
                        return $"CASE {input}{(ti.IsString ? " COLLATE NOCASE" : "")} " + string.Join(" ", parts) + " END";
                    }
                case ScalarSubquery sq:
                    {
                        var q = Query(sq.QueryExpression, sc, out var cols);
                        t = cols[0].Type;
                        return $"({q})";
                    }
                case CoalesceExpression co:
                    {
                        t = TType.Null;
                        var xs = new List<string>();
                        foreach (var x in co.Expressions) { xs.Add(Expr(x, sc, out var tx)); t = TType.Higher(t, tx); }
                        return "COALESCE(" + string.Join(", ", xs) + ")";
                    }
                case NullIfExpression ni:
                    return $"NULLIF({Expr(ni.FirstExpression, sc, out t)}, {Expr(ni.SecondExpression, sc, out _)})";
                case IIfCall ii:
                    {
                        var a = Expr(ii.ThenExpression, sc, out var ta); var b = Expr(ii.ElseExpression, sc, out var tb);
                        t = TType.Higher(ta, tb);
                        return $"CASE WHEN {Bool(ii.Predicate, sc)} THEN {a} ELSE {b} END";
                    }
            }
            throw new SqlError("Unsupported expression " + e.GetType().Name);
        }

        string Column(ColumnReferenceExpression c, Scope sc, out TType t)
        {
            var ids = c.MultiPartIdentifier?.Identifiers;
            if (ids == null) throw new SqlError("Unsupported column reference");
            string name = ids.Last().Value, qual = ids.Count > 1 ? ids[ids.Count - 2].Value : null;
            for (var s0 = sc; s0 != null; s0 = s0.Parent)
                foreach (var src in s0.Sources)
                {
                    if (qual != null && !Same(src.Alias, qual) && !(Same(src.Table, qual) && Same(src.Alias, src.Table))) continue;
                    var col = src.Cols.FirstOrDefault(x => Same(x.Name, name));
                    if (col != null) { t = col.Type; return Q(src.Alias) + "." + Q(col.Name); }
                }
            if (qual == null && c.ColumnType == ColumnType.Regular && sc?.Aliases != null)
            {
                var a = sc.Aliases.FirstOrDefault(x => Same(x.Name, name));
                if (a != null) { t = a.Type; return Q(a.Name); }
            }
            throw new SqlError($"Invalid column name '{name}'.", 207);
        }

        string Binary(BinaryExpression b, Scope sc, out TType t)
        {
            var x = Expr(b.FirstExpression, sc, out var ta);
            var y = Expr(b.SecondExpression, sc, out var tb);
            if (b.BinaryExpressionType == BinaryExpressionType.Add)
            {
                bool strA = ta.IsString || ta.Kind == TKind.Null && tb.IsString, strB = tb.IsString || tb.Kind == TKind.Null && ta.IsString;
                if (strA && strB) { t = TType.Of(TKind.Str, ta.Size < 0 || tb.Size < 0 ? -1 : ta.Size + tb.Size); return $"({x} || {y})"; }
            }
            if ((ta.Kind == TKind.DateTime || ta.Kind == TKind.Date) && tb.IsNumeric && (b.BinaryExpressionType == BinaryExpressionType.Add || b.BinaryExpressionType == BinaryExpressionType.Subtract))
            {
                t = TType.DateTime;
                return $"ts_dateadd('day', {(b.BinaryExpressionType == BinaryExpressionType.Subtract ? "-" : "")}({y}), {x})";
            }
            t = TType.Higher(ta.IsString ? TType.Null : ta, tb.IsString ? TType.Null : tb);
            if (t.Kind == TKind.Null) t = ta.IsString || tb.IsString ? TType.Int : TType.Null;
            if (t.Kind == TKind.Bit) t = TType.Int;
            if (t.Kind == TKind.Decimal && !t.Money) t = DecimalResult(b.BinaryExpressionType, ta, tb);
            if (ta.IsString) x = $"ts_num({x})";
            if (tb.IsString) y = $"ts_num({y})";
            string op = b.BinaryExpressionType switch
            {
                BinaryExpressionType.Add => "+", BinaryExpressionType.Subtract => "-", BinaryExpressionType.Multiply => "*", BinaryExpressionType.Divide => "/",
                BinaryExpressionType.Modulo => "%", BinaryExpressionType.BitwiseAnd => "&", BinaryExpressionType.BitwiseOr => "|", _ => throw new SqlError("Unsupported operator " + b.BinaryExpressionType)
            };
            if (op == "/" && t.Kind == TKind.Decimal) x = $"CAST({x} AS REAL)";
            return $"({x} {op} {y})";
        }

        /// <summary>SQL Server's precision and scale of a decimal + - * / % result.</summary>
        static TType DecimalResult(BinaryExpressionType op, TType a, TType b)
        {
            (int p, int s) D(TType t) => t.Kind == TKind.Decimal ? (t.Precision, t.Scale) : t.Kind == TKind.Int ? (t.Size == 8 ? 19 : t.Size == 2 ? 5 : t.Size == 1 ? 3 : 10, 0) : (1, 0);
            var (p1, s1) = D(a); var (p2, s2) = D(b);
            int p, s;
            switch (op)
            {
                case BinaryExpressionType.Multiply: p = p1 + p2 + 1; s = s1 + s2; break;
                case BinaryExpressionType.Divide: s = Math.Max(6, s1 + p2 + 1); p = p1 - s1 + s2 + s; break;
                default: s = Math.Max(s1, s2); p = s + Math.Max(p1 - s1, p2 - s2) + 1; break;
            }
            if (p > 38) { s = Math.Max(Math.Min(s, 6), s - (p - 38)); p = 38; }
            return TType.Of(TKind.Decimal, 0, p, s);
        }

        string Cast(ScalarExpression p, DataTypeReference d, ScalarExpression style, Scope sc, out TType t)
        {
            var x = Expr(p, sc, out var from);
            t = TType.FromRef(d);
            var st = style == null ? "0" : Expr(style, sc, out _);
            return $"ts_cast({x}, {Lit(TypeName(t))}, {st}, {Lit(TypeName(from))})";
        }

        static string PartName(ScalarExpression e) => e is StringLiteral sl ? sl.Value : e.ScriptTokenStream[e.FirstTokenIndex].Text.Trim('[', ']');

        string Function(FunctionCall fc, Scope sc, out TType t)
        {
            string name = fc.FunctionName.Value.ToLowerInvariant();
            var ps = fc.Parameters;
            string A(int i) => Expr(ps[i], sc, out _);
            string All() => string.Join(", ", ps.Select(x => Expr(x, sc, out _)));
            if (fc.CallTarget != null || Catalog.Routine(fc.FunctionName.Value) != null)
            {
                var r = Catalog.Routine(fc.FunctionName.Value) ?? throw new SqlError($"Cannot find either column \"dbo\" or the user-defined function or aggregate \"dbo.{fc.FunctionName.Value}\", or the name is ambiguous.", 4121);
                t = r.ReturnType;
                return $"ts_udf({Lit(r.Name)}{string.Concat(ps.Select(x => ", " + Expr(x, sc, out _)))})";
            }
            string distinct = fc.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "";
            switch (name)
            {
                case "count": t = TType.Int; return ps.Count == 0 || ps[0] is ColumnReferenceExpression { ColumnType: ColumnType.Wildcard } ? "COUNT(*)" : $"COUNT({distinct}{A(0)})";
                case "count_big": t = TType.BigInt; return ps[0] is ColumnReferenceExpression { ColumnType: ColumnType.Wildcard } ? "COUNT(*)" : $"COUNT({distinct}{A(0)})";
                case "sum":
                case "avg":
                    {
                        var x = Expr(ps[0], sc, out var ta);
                        t = ta.Kind == TKind.Int && ta.Size < 8 || ta.Kind == TKind.Bit ? TType.Int : ta.Kind == TKind.Decimal && !ta.Money ? TType.Of(TKind.Decimal, 0, 38, name == "avg" ? Math.Max(6, ta.Scale) : ta.Scale) : ta.IsString ? TType.Float : ta;
                        if (ta.IsString) x = $"ts_num({x})";
                        return name == "sum" ? $"SUM({distinct}{x})" : t.Kind == TKind.Int ? $"CAST(AVG({distinct}{x}) AS INTEGER)" : $"AVG({distinct}{x})";
                    }
                case "max": case "min": { var x = Expr(ps[0], sc, out t); return $"{name.ToUpperInvariant()}({x})"; }
                case "isnull":
                    {
                        var a = Expr(ps[0], sc, out t); var b = Expr(ps[1], sc, out var tb);
                        if (t.Kind == TKind.Null) t = tb;
                        return $"IFNULL({a}, {Coerce(b, tb, ps[1], t)})";
                    }
                case "getdate": case "sysdatetime": case "current_timestamp": t = TType.DateTime; return "ts_now()";
                case "getutcdate": case "sysutcdatetime": t = TType.DateTime; return "ts_utcnow()";
                case "dateadd": t = TType.DateTime; return $"ts_dateadd({Lit(PartName(ps[0]))}, {A(1)}, {A(2)})";
                case "datediff": t = TType.Int; return $"ts_datediff({Lit(PartName(ps[0]))}, {A(1)}, {A(2)})";
                case "datepart": t = TType.Int; return $"ts_datepart({Lit(PartName(ps[0]))}, {A(1)})";
                case "year": case "month": case "day": t = TType.Int; return $"ts_datepart('{name}', {A(0)})";
                case "len": t = TType.Int; return $"ts_len({A(0)})";
                case "datalength": t = TType.Int; return $"length(CAST({A(0)} AS BLOB))";
                case "substring": t = TType.NVarChar; return $"ts_substring({All()})";
                case "charindex": t = TType.Int; return $"ts_charindex({A(0)}, {A(1)}, {(ps.Count > 2 ? A(2) : "1")})";
                case "patindex": t = TType.Int; return $"ts_patindex({All()})";
                case "stuff": t = TType.NVarChar; return $"ts_stuff({All()})";
                case "replace": t = TType.NVarChar; return $"ts_replace({All()})";
                case "isnumeric": t = TType.Int; return $"ts_isnumeric({A(0)})";
                case "unicode": case "ascii": t = TType.Int; return $"ts_unicode({A(0)})";
                case "nchar": case "char": t = TType.NVarChar; return $"char({A(0)})";
                case "replicate": t = TType.NVarChar; return $"ts_replicate({All()})";
                case "ltrim": case "rtrim": case "upper": case "lower": t = TType.NVarChar; return $"{name}({A(0)})";
                case "abs": { var x = Expr(ps[0], sc, out t); return $"abs({x})"; }
                case "round": { var x = Expr(ps[0], sc, out t); return $"ts_round({x}, {A(1)})"; }
                case "floor": case "ceiling": { var x = Expr(ps[0], sc, out t); return $"ts_{name}({x})"; }
                case "newid": t = TType.Of(TKind.Guid); return "ts_newid()";
                case "scope_identity": t = TType.Ident; return "last_insert_rowid()";
                case "ident_current": t = TType.Ident; return $"ts_ident_current({A(0)})";
                case "object_id": t = TType.Int; return $"ts_object_id({A(0)})";
                case "db_name": t = TType.NVarChar; return Lit(s.Database ?? "master");
                case "coalesce": t = TType.Null; return $"COALESCE({All()})";
            }
            throw new SqlError($"'{fc.FunctionName.Value}' is not a recognized built-in function name.", 195);
        }

        // ---------- predicates ----------

        string Compare(ScalarExpression a, ScalarExpression b, Scope sc, string op)
        {
            var x = Expr(a, sc, out var ta);
            var y = Expr(b, sc, out var tb);
            if (ta.IsString && !tb.IsString) x = Coerce(x, ta, a, tb);
            else if (tb.IsString && !ta.IsString) y = Coerce(y, tb, b, ta);
            else if (ta.IsString && tb.IsString) y = $"({y}) COLLATE NOCASE";
            return $"{x} {op} {y}";
        }

        public string Bool(BooleanExpression b, Scope sc)
        {
            switch (b)
            {
                case BooleanComparisonExpression c:
                    {
                        string op = c.ComparisonType switch
                        {
                            BooleanComparisonType.Equals => "=", BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<",
                            BooleanComparisonType.GreaterThanOrEqualTo => ">=", BooleanComparisonType.LessThanOrEqualTo => "<=",
                            BooleanComparisonType.NotLessThan => ">=", BooleanComparisonType.NotGreaterThan => "<=", _ => "<>"
                        };
                        return Compare(c.FirstExpression, c.SecondExpression, sc, op);
                    }
                case BooleanBinaryExpression bb:
                    return $"({Bool(bb.FirstExpression, sc)} {(bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? "AND" : "OR")} {Bool(bb.SecondExpression, sc)})";
                case BooleanNotExpression n: return $"NOT ({Bool(n.Expression, sc)})";
                case BooleanParenthesisExpression p: return "(" + Bool(p.Expression, sc) + ")";
                case BooleanIsNullExpression isn: return $"{Expr(isn.Expression, sc, out _)} IS {(isn.IsNot ? "NOT " : "")}NULL";
                case InPredicate inp:
                    {
                        var x = Expr(inp.Expression, sc, out var tx);
                        string list;
                        if (inp.Subquery != null) list = Query(inp.Subquery.QueryExpression, sc, out _);
                        else list = string.Join(", ", inp.Values.Select(v => { var y = Expr(v, sc, out var ty); return tx.IsString && !ty.IsString ? y : Coerce(y, ty, v, tx); }));
                        return $"{x}{(tx.IsString ? " COLLATE NOCASE" : "")} {(inp.NotDefined ? "NOT " : "")}IN ({list})";
                    }
                case LikePredicate lp:
                    {
                        var x = Expr(lp.FirstExpression, sc, out _);
                        var y = Expr(lp.SecondExpression, sc, out _);
                        string not = lp.NotDefined ? "NOT " : "";
                        if (StrLit(lp.SecondExpression)?.Value.Contains('[') == true || !(lp.SecondExpression is StringLiteral))
                            return $"{not}ts_like({x}, {y})";
                        return $"{x} {not}LIKE {y}" + (lp.EscapeExpression != null ? " ESCAPE " + Expr(lp.EscapeExpression, sc, out _) : "");
                    }
                case ExistsPredicate ep: return $"EXISTS ({Query(ep.Subquery.QueryExpression, sc, out _)})";
                case BooleanTernaryExpression te:
                    {
                        var x = Expr(te.FirstExpression, sc, out var tx);
                        var lo = Expr(te.SecondExpression, sc, out var tl); var hi = Expr(te.ThirdExpression, sc, out var th);
                        lo = Coerce(lo, tl, te.SecondExpression, tx); hi = Coerce(hi, th, te.ThirdExpression, tx);
                        return $"{x} {(te.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? "NOT " : "")}BETWEEN {lo} AND {hi}";
                    }
            }
            throw new SqlError("Unsupported predicate " + b.GetType().Name);
        }
    }
}
