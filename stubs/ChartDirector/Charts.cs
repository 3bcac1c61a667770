// Stand-in for the ChartDirector charting library, which cannot be had here: the chart types. Each
// draws a plain image: plot area, line data sets as polylines, zones, marks and titles; surface and
// contour data as a colour grid.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace ChartDirector
{
    public abstract class BaseChart
    {
        internal int width, height;
        private string title;
        private double titleSize;
        private List<Action<Graphics>> texts = new List<Action<Graphics>>();
        private LegendBox legend = new LegendBox();
        private DrawArea dynamicLayer;
        private Bitmap image;

        internal BaseChart(int width, int height)
        {
            this.width = Math.Max(width, 1);
            this.height = Math.Max(height, 1);
        }

        /// <summary>
        /// The font argument is ignored and the title is always drawn in bold Arial at the top
        /// centre, unlike ChartDirector, which uses the given font; the returned TextBox is not
        /// linked to the title, so settings made on it have no effect.
        /// </summary>
        public TextBox addTitle(string text, string font, double fontSize)
        {
            title = text;
            titleSize = fontSize;
            return new TextBox();
        }

        /// <summary>
        /// Only the alignment of the returned TextBox is applied, read when the chart is drawn; its
        /// font size and angle are ignored, unlike ChartDirector.
        /// </summary>
        public TextBox addText(int x, int y, string text, string font, double size, int color)
        {
            TextBox t = new TextBox();
            texts.Add(g => { using (Font f = Chart.font(font, size)) Chart.text(g, text, f, color, x, y, t.align); });
            return t;
        }

        public LegendBox getLegend() { return legend; }
        /// <summary>
        /// Returns the start colour c0 as a solid colour, where ChartDirector returns a gradient
        /// colour running from c0 to c1.
        /// </summary>
        public int linearGradientColor(int x0, int y0, int x1, int y1, int c0, int c1) { return c0; }

        /// <summary>
        /// Only the {value|N} pattern is recognised, giving N decimal places; any other format
        /// string gives the default ToString text, unlike ChartDirector, which handles its full
        /// format syntax.
        /// </summary>
        public string formatValue(double v, string fmt)
        {
            Match m = Regex.Match(fmt, @"\{value\|(\d+)\}");
            return m.Success ? v.ToString("F" + m.Groups[1].Value) : v.ToString();
        }

        /* writes the image; the format follows the extension (PNG for any other) */
        public bool makeChart(string filename)
        {
            string ext = Path.GetExtension(filename).ToLowerInvariant();
            ImageFormat fmt = ext == ".jpg" ? ImageFormat.Jpeg : ext == ".gif" ? ImageFormat.Gif : ext == ".bmp" ? ImageFormat.Bmp : ImageFormat.Png;
            using (Bitmap b = render()) b.Save(filename, fmt);
            return true;
        }

        public DrawArea initDynamicLayer()
        {
            dynamicLayer = new DrawArea();
            return dynamicLayer;
        }

        /* the chart with its dynamic layer on top */
        internal Bitmap render()
        {
            if (image == null)
            {
                image = new Bitmap(width, height);
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.Clear(Color.White);
                    draw(g);
                    if (title != null)
                        using (Font f = Chart.font("Arial Bold", titleSize)) Chart.text(g, title, f, 0, width / 2, 2, 8);
                    foreach (Action<Graphics> t in texts) t(g);
                }
            }
            Bitmap b = new Bitmap(image);
            if (dynamicLayer != null)
                using (Graphics g = Graphics.FromImage(b))
                    foreach (Action<Graphics> op in dynamicLayer.ops) op(g);
            return b;
        }

        protected abstract void draw(Graphics g);

        /* fills one cell per z value, z[row * x.Length + column] at (x[column], y[row]) */
        internal static void grid(Graphics g, double[] x, double[] y, double[] z, Func<double, double, PointF> map, ColorAxis ca)
        {
            if (x == null || y == null || z == null || z.Length == 0) return;
            double[] xe = edges(x), ye = edges(y);
            double min = z.Min(), max = z.Max();
            for (int r = 0; r < y.Length; r++)
                for (int c = 0; c < x.Length && r * x.Length + c < z.Length; c++)
                {
                    PointF p0 = map(xe[c], ye[r]), p1 = map(xe[c + 1], ye[r + 1]);
                    using (Brush b = new SolidBrush(ca.colorOf(z[r * x.Length + c], min, max)))
                        g.FillRectangle(b, Math.Min(p0.X, p1.X), Math.Min(p0.Y, p1.Y), Math.Abs(p1.X - p0.X) + 1, Math.Abs(p1.Y - p0.Y) + 1);
                }
        }

        private static double[] edges(double[] a)
        {
            double[] e = new double[a.Length + 1];
            double step = a.Length > 1 ? a[1] - a[0] : 1;
            e[0] = a[0] - step / 2;
            for (int i = 1; i < a.Length; i++) e[i] = (a[i - 1] + a[i]) / 2;
            e[a.Length] = a[a.Length - 1] + (a.Length > 1 ? a[a.Length - 1] - a[a.Length - 2] : 1) / 2;
            return e;
        }

        /* zones and marks of an axis, drawn across the other axis */
        internal static void zonesAndMarks(Graphics g, Axis a, bool along, Func<double, double, PointF> map, double lo, double hi, bool marks)
        {
            Func<double, double, PointF> m = along ? map : (u, v) => map(v, u);
            if (!marks)
                foreach (double[] z in a.zones)
                {
                    PointF p0 = m(z[0], lo), p1 = m(z[1], hi);
                    using (Brush b = new SolidBrush(Chart.color((int)z[2])))
                        g.FillRectangle(b, Math.Min(p0.X, p1.X), Math.Min(p0.Y, p1.Y), Math.Abs(p1.X - p0.X), Math.Abs(p1.Y - p0.Y));
                }
            else
                foreach (Mark k in a.marks)
                {
                    PointF p0 = m(k.value, lo), p1 = m(k.value, hi);
                    using (Pen p = new Pen(Chart.color(k.color), k.lineWidth)) g.DrawLine(p, p0, p1);
                    if (!string.IsNullOrEmpty(k.text))
                        using (Font f = Chart.font(k.font, k.size)) Chart.text(g, k.text, f, k.color, (int)p1.X, (int)p1.Y, 7);
                }
        }
    }

    public class XYChart : BaseChart
    {
        private PlotArea plotArea;
        private Axis x = new Axis(), y = new Axis(), x2 = new Axis();
        private List<Layer> layers = new List<Layer>();
        private bool swap;
        private ColorAxis cAxis = new ColorAxis();

        public XYChart(int width, int height) : base(width, height)
        {
            plotArea = new PlotArea(width / 10, height / 10, width * 8 / 10, height * 8 / 10);
        }

        public PlotArea setPlotArea(int x, int y, int w, int h)
        {
            plotArea = new PlotArea(x, y, w, h);
            return plotArea;
        }

        /// <summary>
        /// altBg, hGrid and vGrid are ignored, so no alternating bands or grid lines appear, unlike
        /// ChartDirector.
        /// </summary>
        public PlotArea setPlotArea(int x, int y, int w, int h, int bg, int altBg, int edge, int hGrid, int vGrid)
        {
            setPlotArea(x, y, w, h);
            plotArea.bg = bg;
            plotArea.edge = edge;
            return plotArea;
        }

        /// <summary>
        /// Does nothing here, where ChartDirector clips layer drawing to the plot area; this stub's
        /// draw clips to the plot area in any case.
        /// </summary>
        public void setClipping() { }
        public Axis xAxis() { return x; }
        public Axis yAxis() { return y; }
        public Axis xAxis2() { return x2; }

        public LineLayer addLineLayer() { return add(new LineLayer(this)); }
        public LineLayer addLineLayer2() { return add(new LineLayer(this)); }
        public ContourLayer addContourLayer(double[] x, double[] y, double[] z) { return add(new ContourLayer(this, x, y, z)); }

        private T add<T>(T l) where T : Layer
        {
            layers.Add(l);
            return l;
        }

        public PlotArea getPlotArea() { return plotArea; }

        public int getXCoor(double v)
        {
            double lo, hi;
            xRange(out lo, out hi);
            return (int)Math.Round(plotArea.x + (v - lo) / (hi - lo) * plotArea.w);
        }

        public int getYCoor(double v, Axis yAxis)
        {
            double lo, hi;
            yRange(yAxis, out lo, out hi);
            return (int)Math.Round(plotArea.y + plotArea.h - (v - lo) / (hi - lo) * plotArea.h);
        }

        public int getLayerCount() { return layers.Count; }
        public Layer getLayerByZ(int i) { return layers[i]; }

        /* x value of the plotted point of the first layer nearest to pixel column xPixel */
        public double getNearestXValue(double xPixel)
        {
            double lo, hi;
            xRange(out lo, out hi);
            double v = lo + (xPixel - plotArea.x) / plotArea.w * (hi - lo);
            if (layers.Count == 0 || layers[0].count() == 0) return v;
            Layer l = layers[0];
            double best = l.xAt(0);
            for (int i = 1; i < l.count(); i++)
                if (Math.Abs(l.xAt(i) - v) < Math.Abs(best - v)) best = l.xAt(i);
            return best;
        }

        public void swapXY(bool b) { swap = b; }

        internal ColorAxis colorAxis(int x, int y, int length)
        {
            cAxis.x = x;
            cAxis.y = y;
            cAxis.length = length;
            cAxis.shown = true;
            return cAxis;
        }

        private void xRange(out double lo, out double hi)
        {
            List<double> v = new List<double>();
            foreach (Layer l in layers)
            {
                ContourLayer c = l as ContourLayer;
                if (c != null) v.AddRange(c.x);
                else for (int i = 0; i < l.count(); i++) v.Add(l.xAt(i));
            }
            x.range(v, false, out lo, out hi);
        }

        private void yRange(Axis a, out double lo, out double hi)
        {
            List<double> v = new List<double>();
            foreach (Layer l in layers)
            {
                ContourLayer c = l as ContourLayer;
                if (c != null) v.AddRange(c.y);
                else foreach (DataSet d in l.dataSets) if (d.axis == a) v.AddRange(d.data);
            }
            a.range(v, !layers.OfType<ContourLayer>().Any(), out lo, out hi);
        }

        protected override void draw(Graphics g)
        {
            double xlo, xhi, ylo, yhi;
            xRange(out xlo, out xhi);
            yRange(y, out ylo, out yhi);
            PlotArea pa = plotArea;
            Func<double, double, PointF> map = (xv, yv) => swap
                ? new PointF((float)(pa.x + (yv - ylo) / (yhi - ylo) * pa.w), (float)(pa.y + pa.h - (xv - xlo) / (xhi - xlo) * pa.h))
                : new PointF((float)(pa.x + (xv - xlo) / (xhi - xlo) * pa.w), (float)(pa.y + pa.h - (yv - ylo) / (yhi - ylo) * pa.h));
            Rectangle r = new Rectangle(pa.x, pa.y, pa.w, pa.h);

            using (Brush b = new SolidBrush(Chart.color(pa.bg))) g.FillRectangle(b, r);
            g.SetClip(r);
            zonesAndMarks(g, x, true, map, ylo, yhi, false);
            zonesAndMarks(g, y, false, map, xlo, xhi, false);
            double zmin = double.MaxValue, zmax = double.MinValue;
            foreach (ContourLayer c in layers.OfType<ContourLayer>())
            {
                // Contour data is shown as filled cells with no contour lines, unlike
                // ChartDirector's interpolated contour plot.
                grid(g, c.x, c.y, c.z, map, cAxis);
                if (c.z.Length > 0) { zmin = Math.Min(zmin, c.z.Min()); zmax = Math.Max(zmax, c.z.Max()); }
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (Layer l in layers)
                foreach (DataSet d in l.dataSets)
                {
                    double dlo, dhi;
                    yRange(d.axis, out dlo, out dhi);
                    List<PointF> pts = new List<PointF>();
                    for (int i = 0; i < Math.Min(l.count(), d.data.Length); i++)
                        if (d.data[i] != Chart.NoValue)
                            pts.Add(map(l.xAt(i), ylo + (d.data[i] - dlo) / (dhi - dlo) * (yhi - ylo)));
                    if (pts.Count > 1)
                        using (Pen p = new Pen(Chart.color(d.color), l.lineWidth)) g.DrawLines(p, pts.ToArray());
                }
            zonesAndMarks(g, x, true, map, ylo, yhi, true);
            zonesAndMarks(g, y, false, map, xlo, xhi, true);
            g.ResetClip();
            using (Pen p = new Pen(Chart.color(pa.edge == Chart.Transparent ? 0x888888 : pa.edge))) g.DrawRectangle(p, r);
            // Only the two end labels of each axis are drawn, and axis titles are not drawn,
            // unlike ChartDirector, which labels ticks along the axis.
            Axis h = swap ? y : x, v = swap ? x : y;
            using (Font f = Chart.font("Arial", 7))
            {
                Chart.text(g, label(h, swap ? ylo : xlo, 0), f, 0, pa.x, pa.y + pa.h + 2, 7);
                Chart.text(g, label(h, swap ? yhi : xhi, 1), f, 0, pa.x + pa.w, pa.y + pa.h + 2, 9);
                Chart.text(g, label(v, swap ? xhi : yhi, 1), f, 0, pa.x - 2, pa.y, 6);
                Chart.text(g, label(v, swap ? xlo : ylo, 0), f, 0, pa.x - 2, pa.y + pa.h, 6);
            }
            if (zmin <= zmax) cAxis.draw(g, zmin, zmax);
        }

        private static string label(Axis a, double v, int end)
        {
            if (a.labels != null && a.labels.Length > 0) return end == 0 ? a.labels[0] : a.labels[a.labels.Length - 1];
            return v > 1e9 ? Chart.NTime(v).ToString("HH:mm:ss.f") : v.ToString("0.##");
        }
    }

    public abstract class ThreeDChart : BaseChart
    {
        internal int cx, cy, xWidth, yDepth;
        internal Axis x = new Axis(), y = new Axis(), z = new Axis();
        internal ColorAxis cAxis = new ColorAxis();

        internal ThreeDChart(int width, int height) : base(width, height) { }

        public void setPlotRegion(int cx, int cy, int xWidth, int yDepth, int zHeight)
        {
            this.cx = cx;
            this.cy = cy;
            this.xWidth = xWidth;
            this.yDepth = yDepth;
        }

        /// <summary>
        /// Ignored: the surface is drawn flat from above whatever the view angle, unlike
        /// ChartDirector's 3D projection.
        /// </summary>
        public void setViewAngle(double elevation, double rotation) { }
        public Axis xAxis() { return x; }
        public Axis yAxis() { return y; }
        public Axis zAxis() { return z; }
        public ColorAxis colorAxis() { return cAxis; }

        public ColorAxis setColorAxis(int x, int y, int align, int length, int orient)
        {
            cAxis.x = x;
            cAxis.y = y;
            cAxis.length = length;
            cAxis.shown = true;
            return cAxis;
        }
    }

    public class SurfaceChart : ThreeDChart
    {
        private double[] dx, dy, dz;

        public SurfaceChart(int width, int height) : base(width, height) { }

        public void setData(double[] x, double[] y, double[] z)
        {
            dx = x;
            dy = y;
            dz = z;
        }

        /// <summary>
        /// Both setters are ignored, as no 3D grid or contour lines are drawn in this stub.
        /// </summary>
        public void setSurfaceAxisGrid(int majorXGridColor) { }
        public void setContourColor(int contourColor) { }

        /* the surface seen from above: frequency across, time upwards */
        protected override void draw(Graphics g)
        {
            if (dx == null || dy == null || dx.Length == 0 || dy.Length == 0) return;
            int w = Math.Min(2 * xWidth, width - 40), h = Math.Min(yDepth, height - 60);
            RectangleF r = new RectangleF(cx - w / 2, Math.Max(cy - h / 2, 30), w, h);
            double xlo, xhi, ylo, yhi;
            x.range(dx, false, out xlo, out xhi);
            y.range(dy, false, out ylo, out yhi);
            Func<double, double, PointF> map = (xv, yv) =>
                new PointF((float)(r.X + (xv - xlo) / (xhi - xlo) * r.Width), (float)(r.Bottom - (yv - ylo) / (yhi - ylo) * r.Height));
            g.SetClip(r);
            grid(g, dx, dy, dz, map, cAxis);
            zonesAndMarks(g, y, false, map, xlo, xhi, true);
            g.ResetClip();
            g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
            if (dz.Length > 0) cAxis.draw(g, dz.Min(), dz.Max());
        }
    }

    public class MultiChart : BaseChart
    {
        private List<Tuple<int, int, BaseChart>> charts = new List<Tuple<int, int, BaseChart>>();

        public MultiChart(int width, int height) : base(width, height) { }

        public void addChart(int x, int y, BaseChart c)
        {
            if (c != null) charts.Add(Tuple.Create(x, y, c));
        }

        protected override void draw(Graphics g)
        {
            foreach (Tuple<int, int, BaseChart> c in charts)
                using (Bitmap b = c.Item3.render()) g.DrawImage(b, c.Item1, c.Item2, b.Width, b.Height);
        }
    }
}
