// Stand-in for the ChartDirector charting library, which cannot be had here: only the members the
// program's graph windows call. It computes what the windows read back (times, indexes, scales,
// coordinates) and draws a plain image.
using System;
using System.Drawing;
using System.Text.RegularExpressions;

namespace ChartDirector
{
    public class Chart
    {
        public const int Transparent = unchecked((int)0xFF000000);
        public const double NoValue = 1.7E+308;
        public const int BottomLeft = 1, Left = 4, Right = 6, TopRight = 9;

        public static Array arraySlice(Array a, int startIndex, int len)
        {
            startIndex = Math.Max(0, Math.Min(startIndex, a.Length));     /* a start past the end gives an empty slice */
            len = Math.Max(0, Math.Min(len, a.Length - startIndex));
            Array r = Array.CreateInstance(a.GetType().GetElementType(), len);
            Array.Copy(a, startIndex, r, 0, len);
            return r;
        }

        /* fractional index of value in an ascending array, clamped to the array */
        public static double bSearch(Array a, object value)
        {
            int n = a.Length;
            if (n == 0) return 0;
            double v = toDouble(value);
            if (v <= toDouble(a.GetValue(0))) return 0;
            if (v >= toDouble(a.GetValue(n - 1))) return n - 1;
            int lo = 0, hi = n - 1;
            while (hi - lo > 1)
            {
                int mid = (lo + hi) / 2;
                if (toDouble(a.GetValue(mid)) <= v) lo = mid; else hi = mid;
            }
            double a0 = toDouble(a.GetValue(lo)), a1 = toDouble(a.GetValue(hi));
            return (a1 == a0) ? lo : lo + (v - a0) / (a1 - a0);
        }

        /* chart time: seconds since 0001-01-01 */
        public static double CTime(DateTime t)
        {
            return t.Ticks / 1e7;
        }

        public static double[] CTime(DateTime[] t)
        {
            double[] r = new double[t.Length];
            for (int i = 0; i < t.Length; i++) r[i] = CTime(t[i]);
            return r;
        }

        public static DateTime NTime(double t)
        {
            return new DateTime((long)Math.Round(t * 1e7));
        }

        public static int StartOfYearFilter() { return 1; }
        public static int StartOfMonthFilter() { return 2; }
        public static int StartOfDayFilter() { return 3; }
        public static int AllPassFilter() { return 4; }

        internal static double toDouble(object o)
        {
            return (o is DateTime) ? CTime((DateTime)o) : Convert.ToDouble(o);
        }

        /* colours are 0xAARRGGBB with AA the transparency */
        internal static Color color(int c)
        {
            return Color.FromArgb(255 - ((c >> 24) & 0xFF), (c >> 16) & 0xFF, (c >> 8) & 0xFF, c & 0xFF);
        }

        internal static Font font(string name, double size)
        {
            bool bold = name != null && name.Contains("Bold");
            string family = (name ?? "Arial").Replace("Bold", "").Trim();
            return new Font(family, (float)Math.Max(size, 1), bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point);
        }

        /* text without its <*...*> markup */
        internal static string plain(string cdml)
        {
            return Regex.Replace(cdml ?? "", @"<\*[^*]*\*>", "");
        }

        /* draws text with (x, y) at the corner or side that the keypad code align names */
        internal static void text(Graphics g, string s, Font f, int c, int x, int y, int align)
        {
            s = plain(s);
            SizeF sz = g.MeasureString(s, f);
            float px = x, py = y;
            if (align == 2 || align == 5 || align == 8) px -= sz.Width / 2;
            if (align == 3 || align == 6 || align == 9) px -= sz.Width;
            if (align >= 1 && align <= 3) py -= sz.Height;
            if (align >= 4 && align <= 6) py -= sz.Height / 2;
            using (Brush b = new SolidBrush(color(c))) g.DrawString(s, f, b, px, py);
        }
    }
}
