/*
 * Gathers small helpers: delegate types, lazy line reading, byte-count formatting and conversion
 * by SizeUnit, escaping of LIKE wildcards, a parent-path cut and bulk recoloring of form controls.
 * The size helpers read SizeUnit's names by position, so that enum must list units in ascending
 * order starting with bytes.
 */
namespace DorbeVex.Common {
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Runtime.CompilerServices;

    public static class Extensions {
        public delegate void Action();

        public delegate void Action<TArg>(TArg argument);

        public delegate void Action<TArg1, TArg2>(TArg1 argument1, TArg2 argument2);

        public delegate void Action<TArg1, TArg2, TArg3>(
            TArg1 argument1, TArg2 argument2, TArg3 argument3);

        public delegate TResult Func<TResult>();

        /// <summary>
        /// Unlike System.Func, these put TResult first and the arguments after it.
        /// </summary>
        public delegate TResult Func<TResult, TArg>(TArg argument);

        public delegate TResult Func<TResult, TArg1, TArg2>(
            TArg1 argument1, TArg2 argument2);

        public delegate TResult Func<TResult, TArg1, TArg2, TArg3>(
            TArg1 argument1, TArg2 argument2, TArg3 argument3);

        /// <summary>
        /// Because this is an iterator, the null check runs on the first MoveNext, not when the
        /// method is called.
        /// </summary>
        public static IEnumerable<string> EnumerateLines(this TextReader reader) {
            if (reader == null) {
                throw new ArgumentNullException("reader");
            }

            string line;
            while ((line = reader.ReadLine()) != null) {
                yield return line;
            }
        }

        public static string ToSizeString(this long bytes) {
            if (bytes < 0) throw new ArgumentException("bytes can't be negative");
            return ToSizeString(Convert.ToUInt64(bytes));
        }

        /// <summary>
        /// Divides by 1024 while the value is at least 1024 and keeps the last step as a fraction.
        /// For example, 1536 gives len 1.5 at order 1, shown as "1.50" with the second unit name,
        /// and 500 stays "500.00" with the first; the decimal mark follows CurrentUICulture.
        /// </summary>
        public static string ToSizeString(this ulong bytes) {
            string[] sizes = Enum.GetNames(typeof(SizeUnit));
            int order = 0;
            double len = 0;
            while (bytes / 1024 > 0) {
                len = bytes / 1024.0;
                order++;
                bytes /= 1024;
            }
            if (order == 0 && bytes > 0) len = bytes;
            return string.Format(CultureInfo.CurrentUICulture.NumberFormat, "{0:0.00} {1}", len, sizes[order]);
        }

        /// <summary>
        /// Divides by 1024 once per step up to the target unit, then rounds the last fractional
        /// step with Convert.ToInt64, which rounds halves to even. One step up, 1536 gives 2 and
        /// 2560 also gives 2; for the first unit the size is returned unchanged.
        /// </summary>
        public static FileSize ToSize(this ulong size, SizeUnit unit) {
            string[] sizeStrings = Enum.GetNames(typeof(SizeUnit));
            var unitIndex = Array.FindIndex(sizeStrings, s => s.Equals(unit.ToString(), StringComparison.OrdinalIgnoreCase));
            int order = 0;
            double len = 0;
            while (order != unitIndex) {
                len = size / 1024.0;
                order++;
                size /= 1024;
            }
            if (order == 0 && size > 0) return new FileSize(size, unit);
            return new FileSize((ulong)Convert.ToInt64(len), unit);
        }

        /// <summary>
        /// These multiply in the default unchecked context, so very large values wrap silently.
        /// </summary>
        public static ulong KB(this ulong size) {
            return size * 1024;
        }

        public static ulong MB(this ulong size) {
            return size.KB() * 1024;
        }

        public static ulong GB(this ulong size) {
            return size.MB() * 1024;
        }

        public static ulong TB(this ulong size) {
            return size.GB() * 1024;
        }

        /// <summary>
        /// Brackets are swapped to placeholders first so that the escapes added for ] are not
        /// escaped again. For example, "a_[b]" becomes "a[_][[]b[]]".
        /// </summary>
        public static string SqlLike(this string likeString) {
            // Uses knowledge of DB layer. Consider rewriting as a parameter transform and renaming.
            return likeString
                .Replace("[", "&lt;")
                .Replace("]", "&rt;")
                .Replace("&lt;", "[[]")
                .Replace("&rt;", "[]]")
                .Replace("%", "[%]")
                .Replace("_", "[_]")
                ;
        }

        /// <summary>
        /// Cuts at the last directory separator; on Windows "C:\a\b" gives "C:\a" and "C:\a" gives
        /// "C:". A path with only a volume separator, such as "C:", is returned unchanged, and one
        /// with neither separator gives an empty string.
        /// </summary>
        public static string ParentFullPath(this string path) {
            if (string.IsNullOrEmpty(path)) {
                return string.Empty;
            }
            int pathIndex = path.LastIndexOf(Path.DirectorySeparatorChar);
            int pathForwardIndex = path.LastIndexOf(Path.VolumeSeparatorChar);
            if (pathIndex == -1 && pathForwardIndex == -1) {
                return string.Empty;
            }
            if (pathIndex > -1) {
                return path.Substring(0, pathIndex);
            }
            {
                return path;
            }
        }

        /// <summary>
        /// Matches exact runtime types only, so subclasses of a listed type keep their colour.
        /// </summary>
        public static void SetForeColor(this System.Windows.Forms.Form sender, System.Type[] types, System.Drawing.Color color) {
            if (sender == null) return;
            List<System.Windows.Forms.Control> all = Services.getChildControls(sender.Controls);
            List<System.Windows.Forms.Control> result = all.FindAll(c => {
                foreach (System.Type type in types) if (c.GetType() == type) return true;
                return false;
            });

            foreach (System.Windows.Forms.Control item in result) item.ForeColor = color;
        }
    }
}
