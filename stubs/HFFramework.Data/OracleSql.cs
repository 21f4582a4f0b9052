// Part of the stand-in for HFFramework.Data. The given SQL is written for Oracle, and MariaDB's
// Oracle mode does not take some of its forms, so before a statement runs they are turned into
// MariaDB's own:
//   select L from T [a] [where W] start with C connect by prior X = Y [order by O]
//       -> select L from (with recursive t as (select * from T a where C union
//          select a.* from T a join t on a.Y = t.X) select * from t) a [where W] [order by O]
//   from A a, B b where a.x = b.y(+) and ...   -> from A a left join B b on a.x = b.y where ...
//   contains(col, @kw) > 0 (Oracle Text)       -> col like concat('%', @kw, '%')
//   to_number(x)                               -> (0 + x)
//   sysdate - 30, sysdate + 1 (days)           -> sysdate - interval 30 day
//   sysdate - t.col, @date - col (days between) -> (timestampdiff(second, t.col, sysdate) / 86400)
//       (every "@name - column" in the DAL subtracts dates)
//   names that MariaDB reserves (row_number, right, use, require, limit) -> "right", quoted
// Each form is handled as a whole statement or inside a subquery. A statement that holds one of
// these forms in a shape not shown here is left as it is, and the database reports it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace HFFramework.Data
{
    internal static class OracleSql
    {
        private const RegexOptions Opt = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        private const char Fill = '\u0001';

        private static readonly Regex Contains = new Regex(
            @"\bcontains\s*\(\s*([\w.]+)\s*,\s*(@\w+|'[^']*')\s*\)\s*>\s*0", Opt);
        private static readonly Regex StartWith = new Regex(@"\bstart\s+with\b", Opt);
        private static readonly Regex OuterMark = new Regex(@"\{\+\}", Opt);
        private static readonly Regex Hierarchical = new Regex(
            @"^\s*select\s+(?<list>.+?)\s+from\s+(?<table>[\w$.]+)(?:\s+(?!where\b|start\b)(?<alias>\w+))?"
            + @"\s+(?:where\s+(?<where>.+?)\s+)?start\s+with\s+(?<start>.+?)\s+connect\s+by\s+(?:nocycle\s+)?(?<cond>.+?)"
            + @"(?:\s+order\s+(?:siblings\s+)?by\s+(?<order>.+?))?\s*$", Opt);
        private static readonly Regex PriorTerm = new Regex(
            @"^\s*(?<p1>prior\s+)?(?:\w+\.)?(?<c1>\w+)\s*=\s*(?<p2>prior\s+)?(?:\w+\.)?(?<c2>\w+)\s*$", Opt);
        private static readonly Regex JoinQuery = new Regex(
            @"^\s*select\s+(?<list>.+?)\s+from\s+(?<from>.+?)\s+where\s+(?<where>.+?)"
            + @"(?<tail>\s+(?:group\s+by|order\s+by|having)\b.*)?\s*$", Opt);
        private static readonly Regex FromItem = new Regex(@"^\s*(?<src>.+?)(?:\s+(?<alias>\w+))?\s*$", Opt);
        private static readonly Regex OptionalColumn = new Regex(@"(?:(?<q>\w+)\.)?\w+\s*\(\+\)", Opt);
        private static readonly Regex ToNumber = new Regex(@"\bto_number\s*\(", Opt);
        private static readonly Regex DaysAdded = new Regex(@"\bsysdate\s*([-+])\s*(\d+)\b", Opt);
        private static readonly Regex DaysBetween = new Regex(@"(\bsysdate|@\w+)\s*-\s*(?!interval\b)([a-z_][\w.]*)", Opt);
        private static readonly Regex Reserved = new Regex(
            @"(?<![.@""\w])(row_number|right|use|require|limit)\b(?!\s*\(|\s+(?:outer\s+)?join\b)", Opt);
        private static readonly Regex And = new Regex(@"\s+and\s+", Opt);

        public static string Translate(string sql)
        {
            sql = Contains.Replace(sql, "$1 like concat('%', $2, '%')");
            sql = ToNumber.Replace(sql, "(0 + ");
            sql = DaysAdded.Replace(sql, "sysdate $1 interval $2 day");
            sql = DaysBetween.Replace(sql, "(timestampdiff(second, $2, $1) / 86400)");
            foreach (Match r in Reserved.Matches(Mask(sql)).Cast<Match>().Reverse())
                sql = sql.Substring(0, r.Index) + "\"" + r.Value + "\"" + sql.Substring(r.Index + r.Length);
            int trees = 0;
            sql = Rewrite(sql, StartWith, (seg, flat) => Hierarchy(seg, flat, "oracle_tree" + ++trees));
            return Rewrite(sql, OuterMark, OuterJoin);
        }

        /// <summary>Finds each mark, takes the query block around it (up to the parentheses that
        /// hold it, or the whole statement) and puts what <paramref name="change"/> makes of it
        /// in its place.</summary>
        private static string Rewrite(string sql, Regex mark, Func<string, string, string> change)
        {
            int from = 0;
            Match m;
            while ((m = mark.Match(Mask(sql), from)).Success)
            {
                string mask = Mask(sql);
                int start = m.Index, end = m.Index;
                for (int depth = 0; start > 0; start--)
                    if (mask[start - 1] == ')') depth++;
                    else if (mask[start - 1] == '(' && depth-- == 0) break;
                for (int depth = 0; end < sql.Length; end++)
                    if (mask[end] == '(') depth++;
                    else if (mask[end] == ')' && depth-- == 0) break;
                string block = change(sql.Substring(start, end - start), Flatten(mask.Substring(start, end - start)));
                if (block == null) { from = m.Index + m.Length; continue; }
                sql = sql.Substring(0, start) + block + sql.Substring(end);
                from = start;
            }
            return sql;
        }

        /// <summary>The statement with the text of its string literals filled out and each (+)
        /// written {+}, so that neither counts as a parenthesis or a keyword.</summary>
        private static string Mask(string sql)
        {
            char[] c = sql.Replace("(+)", "{+}").ToCharArray();
            bool quoted = false;
            for (int i = 0; i < c.Length; i++)
                if (c[i] == '\'') quoted = !quoted;
                else if (quoted) c[i] = Fill;
            return new string(c);
        }

        /// <summary>The block with all that lies within parentheses filled out, so that only its
        /// own keywords, commas and "and"s are left to be read.</summary>
        private static string Flatten(string block)
        {
            char[] c = block.ToCharArray();
            for (int i = 0, depth = 0; i < c.Length; i++)
                if (c[i] == '(') depth++;
                else if (c[i] == ')') depth--;
                else if (depth > 0) c[i] = Fill;
            return new string(c);
        }

        private static string Part(string block, Group g) { return g.Success ? block.Substring(g.Index, g.Length) : null; }

        private static string Hierarchy(string block, string flat, string tree)
        {
            Match m = Hierarchical.Match(flat);
            if (!m.Success) return null;
            string table = Part(block, m.Groups["table"]);
            string name = Part(block, m.Groups["alias"]) ?? table.Substring(table.LastIndexOf('.') + 1);
            List<string> links = new List<string>();
            foreach (string term in And.Split(Part(block, m.Groups["cond"])))
            {
                Match t = PriorTerm.Match(term);
                if (!t.Success || t.Groups["p1"].Success == t.Groups["p2"].Success) return null;
                bool parentFirst = t.Groups["p1"].Success;
                string parent = t.Groups[parentFirst ? "c1" : "c2"].Value, child = t.Groups[parentFirst ? "c2" : "c1"].Value;
                links.Add(name + "." + child + " = " + tree + "." + parent);
            }
            string where = Part(block, m.Groups["where"]), order = Part(block, m.Groups["order"]);
            return " select " + Part(block, m.Groups["list"]) + " from (with recursive " + tree
                + " as (select * from " + table + " " + name + " where " + Part(block, m.Groups["start"])
                + " union select " + name + ".* from " + table + " " + name + " join " + tree
                + " on " + string.Join(" and ", links) + ") select * from " + tree + ") " + name
                + (where == null ? "" : " where " + where) + (order == null ? "" : " order by " + order) + " ";
        }

        /// <summary>Pieces of <paramref name="text"/> between the "and"s (or commas) that
        /// <paramref name="flat"/> shows at its own level.</summary>
        private static List<string> Split(string text, string flat, Regex separator)
        {
            List<string> parts = new List<string>();
            int at = 0;
            foreach (Match s in separator.Matches(flat))
            {
                parts.Add(text.Substring(at, s.Index - at));
                at = s.Index + s.Length;
            }
            parts.Add(text.Substring(at));
            return parts;
        }

        private static string OuterJoin(string block, string flat)
        {
            Match m = JoinQuery.Match(flat);
            if (!m.Success) return null;
            Group from = m.Groups["from"], where = m.Groups["where"];
            List<string> items = Split(Part(block, from), flat.Substring(from.Index, from.Length), new Regex(","));
            List<string> terms = Split(Part(block, where), flat.Substring(where.Index, where.Length), And);
            List<string> kept = new List<string>();
            Dictionary<string, List<string>> on = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            foreach (string term in terms)
            {
                if (!term.Contains("(+)")) { kept.Add(term.Trim()); continue; }
                string[] optional = OptionalColumn.Matches(term).Cast<Match>().Select(c => c.Groups["q"].Value).Distinct(StringComparer.OrdinalIgnoreCase).ToArray();
                if (optional.Length != 1 || optional[0] == "") return null;
                if (!on.ContainsKey(optional[0])) on[optional[0]] = new List<string>();
                on[optional[0]].Add(term.Replace("(+)", "").Trim());
            }
            List<string> joined = new List<string>(), left = new List<string>();
            foreach (string item in items)
            {
                Match i = FromItem.Match(Flatten(item));
                if (!i.Success || Regex.IsMatch(Flatten(item), @"\bjoin\b", Opt)) return null;
                string alias = Part(item, i.Groups["alias"]) ?? Part(item, i.Groups["src"]);
                alias = alias.Substring(alias.LastIndexOf('.') + 1);
                if (on.TryGetValue(alias, out List<string> cond))
                {
                    left.Add(" left join " + item.Trim() + " on " + string.Join(" and ", cond));
                    on.Remove(alias);
                }
                else joined.Add(item.Trim());
            }
            if (on.Count > 0 || joined.Count == 0) return null;
            return " select " + Part(block, m.Groups["list"]) + " from " + string.Join(" cross join ", joined) + string.Concat(left)
                + (kept.Count == 0 ? "" : " where " + string.Join(" and ", kept)) + (Part(block, m.Groups["tail"]) ?? "") + " ";
        }
    }
}
