// Stand-in for Jet's LIKE operator: % and _ are wildcards, [..] is a character set ([%] a literal %),
// case ignored. It replaces SQLite's own like(), which reads brackets literally.
namespace Stubs.OleDb {
    using System;
    using System.Text;
    using System.Text.RegularExpressions;
    using Mono.Data.Sqlite;

    [SqliteFunction(Name = "like", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal sealed class JetLike : SqliteFunction {
        /// <summary>SQLite calls like(pattern, value) for "value LIKE pattern".</summary>
        public override object Invoke(object[] args) {
            if (args[0] is DBNull || args[1] is DBNull) {
                return DBNull.Value;
            }
            string pattern = Convert.ToString(args[0]);
            var regex = new StringBuilder("^");
            for (int i = 0; i < pattern.Length; i++) {
                int end = pattern[i] == '[' && i + 2 < pattern.Length ? pattern.IndexOf(']', i + 2) : -1;
                if (pattern[i] == '%') {
                    regex.Append(".*");
                }
                else if (pattern[i] == '_') {
                    regex.Append('.');
                }
                else if (end > 0) {
                    regex.Append('[').Append(Regex.Replace(pattern.Substring(i + 1, end - i - 1), @"[\\\[\]^]", @"\$0")).Append(']');
                    i = end;
                }
                else {
                    regex.Append(Regex.Escape(pattern[i].ToString()));
                }
            }
            return Regex.IsMatch(Convert.ToString(args[1]), regex.Append('$').ToString(),
                                 RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }
    }
}
