// Stand-in for the ChartDirector charting library, which cannot be had here: axes, layers, data sets
// and the drawing parts of a chart.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ChartDirector
{
    public class Axis
    {
        internal bool hasScale;
        internal double lo, hi;
        internal string[] labels;
        internal string title;
        internal List<double[]> zones = new List<double[]>();
        internal List<Mark> marks = new List<Mark>();

        /// <summary>
        /// Colour and label-style settings are ignored; axis labels are drawn in black, 7-point
        /// Arial, unlike ChartDirector.
        /// </summary>
        public void setColors(int axisColor) { }
        public void setColors(int axisColor, int labelColor, int titleColor, int tickColor) { }
        public TextBox setLabelStyle(string font, double size) { return new TextBox(); }
        public TextBox setLabelStyle(string font, double size, int color) { return new TextBox(); }
        /// <summary>
        /// The title is stored but never drawn in this stub, where ChartDirector shows it beside
        /// the axis.
        /// </summary>
        public TextBox setTitle(string text, string font, double size) { title = text; return new TextBox(); }
        public void setTickDensity(int majorTickSpacing) { }
        public void setLinearScale() { hasScale = false; labels = null; }
        public void setLinearScale(double lo, double hi) { setScale(lo, hi, null); }
        /// <summary>
        /// The tick spacing arguments are ignored; only the range is kept.
        /// </summary>
        public void setLinearScale(double lo, double hi, double major, double minor) { setScale(lo, hi, null); }
        public void setLinearScale2(double lo, double hi, string[] labels) { setScale(lo, hi, labels); }
        public void setDateScale(double lo, double hi) { setScale(lo, hi, null); }
        public void setFormatCondition(string cond) { }
        public void setFormatCondition(string cond, double operand) { }
        /// <summary>
        /// Label formats are ignored; the chart shows values above 1e9 as HH:mm:ss.f times and
        /// others as plain numbers, unlike ChartDirector, which applies the given formats.
        /// </summary>
        public void setLabelFormat(string fmt) { }
        public void setMultiFormat(int filter1, string fmt1, int filter2, string fmt2) { }
        public void setMultiFormat2(int filter, string fmt) { }
        public void setRounding(bool roundMin, bool roundMax) { }

        public void addZone(double from, double to, int color)
        {
            zones.Add(new double[] { from, to, color });
        }

        public Mark addMark(double value, int lineColor, string text, string font, double size)
        {
            Mark m = new Mark(value, lineColor, text, font, size);
            marks.Add(m);
            return m;
        }

        private void setScale(double lo, double hi, string[] labels)
        {
            hasScale = true;
            this.lo = lo;
            this.hi = hi;
            this.labels = labels;
        }

        /* scale of the axis, or of the values given when it has none */
        internal void range(IEnumerable<double> values, bool fromZero, out double min, out double max)
        {
            min = hasScale ? lo : double.MaxValue;
            max = hasScale ? hi : double.MinValue;
            if (!hasScale)
            {
                foreach (double v in values)
                    if (v != Chart.NoValue && !double.IsNaN(v)) { min = Math.Min(min, v); max = Math.Max(max, v); }
                if (min > max) { min = 0; max = 1; }
                if (fromZero) { min = Math.Min(min, 0); max = Math.Max(max, 0); }
            }
            if (max <= min) max = min + 1;
        }
    }

    public class ColorAxis : Axis
    {
        internal double[] stops;
        internal int x, y, length;
        internal bool shown;

        public void setColorGradient() { }
        /// <summary>
        /// The underflow and overflow colours are ignored: values below the first stop take the
        /// first colour and values above the last stop take the last, where ChartDirector uses the
        /// given colours.
        /// </summary>
        public void setColorScale(double[] stops, int underflowColor, int overflowColor) { this.stops = stops; }
        public void setBoundingBox(int fillColor, int edgeColor) { }

        /* colour of value z: between the colour stops, else on a blue-green-red scale */
        internal Color colorOf(double z, double min, double max)
        {
            if (stops != null && stops.Length >= 4)
            {
                if (z <= stops[0]) return Chart.color((int)stops[1]);
                for (int i = 2; i + 1 < stops.Length; i += 2)
                    if (z <= stops[i])
                        return blend((int)stops[i - 1], (int)stops[i + 1], (z - stops[i - 2]) / (stops[i] - stops[i - 2]));
                return Chart.color((int)stops[stops.Length - 1]);
            }
            range(new double[] { min, max }, false, out min, out max);
            double t = Math.Max(0, Math.Min(1, (z - min) / (max - min)));
            return t < 0.5 ? blend(0x0000FF, 0x00FF00, t * 2) : blend(0x00FF00, 0xFF0000, t * 2 - 1);
        }

        private static Color blend(int c0, int c1, double t)
        {
            if (double.IsNaN(t) || double.IsInfinity(t)) t = 1;
            Color a = Chart.color(c0), b = Chart.color(c1);
            return Color.FromArgb((int)(a.R + (b.R - a.R) * t), (int)(a.G + (b.G - a.G) * t), (int)(a.B + (b.B - a.B) * t));
        }

        /* the legend bar */
        internal void draw(Graphics g, double min, double max)
        {
            if (!shown) return;
            if (stops != null && stops.Length >= 4) { min = stops[0]; max = stops[stops.Length - 2]; }
            range(new double[] { min, max }, false, out min, out max);
            int top = y - length / 2;
            for (int i = 0; i < length; i++)
                using (Pen p = new Pen(colorOf(max - (max - min) * i / length, min, max)))
                    g.DrawLine(p, x, top + i, x + 12, top + i);
            g.DrawRectangle(Pens.Gray, x, top, 12, length);
            using (Font f = Chart.font("Arial", 7))
            {
                Chart.text(g, max.ToString("0.##"), f, 0, x - 2, top, 6);
                Chart.text(g, min.ToString("0.##"), f, 0, x - 2, top + length, 6);
            }
        }
    }

    public class Box { }

    public class TextBox : Box
    {
        internal int align = 7;
        internal double angle;
        internal double fontSize;

        public void setAlignment(int align) { this.align = align; }
        /// <summary>
        /// The angle is stored, but text is always drawn unrotated, unlike ChartDirector.
        /// </summary>
        public void setFontAngle(double angle) { this.angle = angle; }
        public void setFontSize(double size) { fontSize = size; }
    }

    public class LegendBox : TextBox
    {
        public void setLineStyleKey() { }
    }

    public class Mark : TextBox
    {
        internal double value;
        internal int color, lineWidth = 1;
        internal string text, font;
        internal double size;

        internal Mark(double value, int color, string text, string font, double size)
        {
            this.value = value;
            this.color = color;
            this.text = text;
            this.font = font;
            this.size = size;
        }

        public double getValue() { return value; }
        public void setLineWidth(int w) { lineWidth = w; }
        /// <summary>
        /// Ignored; marks are always drawn after the data lines, so they lie on top whatever is
        /// passed.
        /// </summary>
        public void setDrawOnTop(bool b) { }
    }

    public class Layer
    {
        internal XYChart chart;
        internal double[] xData;
        internal List<DataSet> dataSets = new List<DataSet>();
        internal int lineWidth = 1;

        internal Layer(XYChart c) { chart = c; }

        public void setLineWidth(int w) { lineWidth = w; }
        public void setXData(DateTime[] x) { xData = Chart.CTime(x); }
        public void setXData(double[] x) { xData = x; }

        public DataSet addDataSet(double[] data, int color)
        {
            return addDataSet(data, color, null);
        }

        public DataSet addDataSet(double[] data, int color, string name)
        {
            DataSet d = new DataSet(data, color, name, chart.yAxis());
            dataSets.Add(d);
            return d;
        }

        public int getDataSetCount() { return dataSets.Count; }

        /* the last data set added is on top, at z 0 */
        public DataSet getDataSetByZ(int i) { return dataSets[dataSets.Count - 1 - i]; }

        /* index of x in the layer's x data, -1 when it has no such point */
        public int getXIndexOf(double xValue)
        {
            for (int i = 0; i < count(); i++)
                if (xAt(i) == xValue) return i;
            return -1;
        }

        internal double xAt(int i) { return xData != null ? xData[i] : i; }

        internal int count()
        {
            if (xData != null) return xData.Length;
            int n = 0;
            foreach (DataSet d in dataSets) n = Math.Max(n, d.data.Length);
            return n;
        }
    }

    public class LineLayer : Layer
    {
        internal LineLayer(XYChart c) : base(c) { }
        public void setFastLineMode() { }
    }

    public class ContourLayer : Layer
    {
        internal double[] x, y, z;

        internal ContourLayer(XYChart c, double[] x, double[] y, double[] z) : base(c)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public void setContourColor(int c) { }

        public ColorAxis setColorAxis(int x, int y, int align, int length, int orient)
        {
            return chart.colorAxis(x, y, length);
        }
    }

    public class DataSet
    {
        internal double[] data;
        internal int color;
        internal string name;
        internal Axis axis;

        internal DataSet(double[] data, int color, string name, Axis axis)
        {
            this.data = data;
            this.color = color;
            this.name = name;
            this.axis = axis;
        }

        public string getDataName() { return name; }
        public int getDataColor() { return color; }
        public double getValue(int i) { return (i < 0 || i >= data.Length) ? Chart.NoValue : data[i]; }
        public double getPosition(int i) { return getValue(i); }
        /// <summary>
        /// Returns an empty string, where ChartDirector returns markup for the data set's legend
        /// icon.
        /// </summary>
        public string getLegendIcon() { return ""; }
        public Axis getUseYAxis() { return axis; }
    }

    public class PlotArea
    {
        internal int x, y, w, h, bg = 0xffffff, edge = 0x888888;

        internal PlotArea(int x, int y, int w, int h) { this.x = x; this.y = y; this.w = w; this.h = h; }

        public int getTopY() { return y; }
        public int getBottomY() { return y + h; }
        public int getRightX() { return x + w; }
        public int getWidth() { return w; }
    }

    public class DrawArea
    {
        internal List<Action<Graphics>> ops = new List<Action<Graphics>>();

        public void vline(int y1, int y2, int x, int color)
        {
            ops.Add(g => { using (Pen p = new Pen(Chart.color(color))) g.DrawLine(p, x, y1, x, y2); });
        }

        public void circle(int cx, int cy, int rx, int ry, int edgeColor, int fillColor)
        {
            ops.Add(g =>
            {
                using (Brush b = new SolidBrush(Chart.color(fillColor))) g.FillEllipse(b, cx - rx, cy - ry, 2 * rx, 2 * ry);
                using (Pen p = new Pen(Chart.color(edgeColor))) g.DrawEllipse(p, cx - rx, cy - ry, 2 * rx, 2 * ry);
            });
        }

        public TTFText text(string cdmlText, string font, double size)
        {
            return new TTFText(this, cdmlText, font, size);
        }
    }

    public class TTFText
    {
        private DrawArea d;
        private string s, font;
        private double size;

        internal TTFText(DrawArea d, string s, string font, double size) { this.d = d; this.s = s; this.font = font; this.size = size; }

        public void draw(int x, int y, int color, int alignment)
        {
            d.ops.Add(g => { using (Font f = Chart.font(font, size)) Chart.text(g, s, f, color, x, y, alignment); });
        }
    }
}
