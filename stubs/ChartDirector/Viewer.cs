// Stand-in for the ChartDirector charting library, which cannot be had here: the Windows Forms
// controls that show a chart, its view port (the part of the x range shown) and its hot spots.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ChartDirector
{
    public enum WinChartMouseUsage { Default, ScrollOnDrag, ZoomIn, ZoomOut }
    public enum WinChartDirection { Horizontal, Vertical, HorizontalVertical }

    public class WinHotSpotEventArgs : EventArgs
    {
        /* the attributes of the image map area under the mouse */
        public Dictionary<string, string> AttrValues { get; private set; }
        internal WinHotSpotEventArgs(Dictionary<string, string> a) { AttrValues = a; }
    }

    public class WinViewPortEventArgs : EventArgs
    {
        public bool NeedUpdateChart { get; private set; }
        public bool NeedUpdateImageMap { get; private set; }
        internal WinViewPortEventArgs(bool chart, bool map) { NeedUpdateChart = chart; NeedUpdateImageMap = map; }
    }

    public delegate void WinHotSpotEventHandler(object sender, WinHotSpotEventArgs e);
    public delegate void WinViewPortEventHandler(object sender, WinViewPortEventArgs e);

    public class WinChartViewer : PictureBox
    {
        private BaseChart chart;
        private string imageMap;
        private List<Tuple<Rectangle, Dictionary<string, string>>> hotSpots = new List<Tuple<Rectangle, Dictionary<string, string>>>();
        private Dictionary<string, string> currentHotSpot;
        private Dictionary<string, double[]> fullRange = new Dictionary<string, double[]>();
        private int downX = -1;
        private double downLeft;
        private bool dragged;

        public BaseChart Chart
        {
            get { return chart; }
            set { chart = value; ImageMap = null; updateDisplay(); }    /* a new chart starts without the old one's hot spots */
        }

        /* areas as <area shape="rect" coords="x1,y1,x2,y2" title="..."> */
        public string ImageMap
        {
            get { return imageMap; }
            set
            {
                imageMap = value;
                hotSpots.Clear();
                foreach (Match m in Regex.Matches(value ?? "", @"<area\s([^>]*)>", RegexOptions.IgnoreCase))
                {
                    Dictionary<string, string> a = new Dictionary<string, string>();
                    foreach (Match v in Regex.Matches(m.Groups[1].Value, "(\\w+)=[\"']([^\"']*)[\"']")) a[v.Groups[1].Value] = v.Groups[2].Value;
                    string[] c = a.ContainsKey("coords") ? a["coords"].Split(',') : new string[0];
                    if (c.Length == 4)
                        hotSpots.Add(Tuple.Create(Rectangle.FromLTRB(int.Parse(c[0]), int.Parse(c[1]), int.Parse(c[2]), int.Parse(c[3])), a));
                }
            }
        }

        public Cursor HotSpotCursor { get; set; }
        public WinChartMouseUsage MouseUsage { get; set; }
        public double MouseWheelZoomRatio { get; set; } = 1;
        public double ViewPortLeft { get; set; } = 0;
        public double ViewPortWidth { get; set; } = 1;
        public double ZoomInWidthLimit { get; set; } = 0.01;
        public double ZoomInHeightLimit { get; set; } = 0.01;
        /// <summary>
        /// ZoomDirection and ZoomInHeightLimit are stored but never read in this stub, so it zooms
        /// and scrolls only along x, whereas ChartDirector also zooms vertically when the direction
        /// includes Vertical.
        /// </summary>
        public WinChartDirection ZoomDirection { get; set; }
        /// <summary>
        /// Always false in this stub, whereas in ChartDirector it tells whether the code is running
        /// inside the viewer's MouseMove handling.
        /// </summary>
        public bool IsInMouseMoveEvent { get { return false; } }
        public bool IsInViewPortChangedEvent { get; private set; }
        public int PlotAreaMouseX { get; private set; }

        public event WinViewPortEventHandler ViewPortChanged;
        public event WinHotSpotEventHandler MouseMoveHotSpot;
        public event WinHotSpotEventHandler MouseLeaveHotSpot;

        public void setFullRange(string id, DateTime min, DateTime max)
        {
            fullRange[id] = new double[] { ChartDirector.Chart.CTime(min), ChartDirector.Chart.CTime(max) };
        }

        public double getValueAtViewPort(string id, double ratio)
        {
            double[] r;
            if (!fullRange.TryGetValue(id, out r)) return ratio;
            return r[0] + ratio * (r[1] - r[0]);
        }

        /* raises ViewPortChanged at once; handlers may call it again */
        public void updateViewPort(bool needUpdateChart, bool needUpdateImageMap)
        {
            bool was = IsInViewPortChangedEvent;
            IsInViewPortChangedEvent = true;
            try
            {
                if (ViewPortChanged != null) ViewPortChanged(this, new WinViewPortEventArgs(needUpdateChart, needUpdateImageMap));
            }
            finally
            {
                IsInViewPortChangedEvent = was;
            }
        }

        public void updateDisplay()
        {
            Image old = Image;
            Image = chart == null ? null : chart.render();
            if (old != null) old.Dispose();
        }

        public void syncDateAxisWithViewPort(string id, Axis axis)
        {
            axis.setDateScale(getValueAtViewPort(id, ViewPortLeft), getValueAtViewPort(id, ViewPortLeft + ViewPortWidth));
        }

        /* moves the view port to left and width, kept inside 0..1, and tells the handlers */
        internal void setViewPort(double left, double width)
        {
            width = Math.Max(Math.Min(width, 1), Math.Min(ZoomInWidthLimit, 1));
            left = Math.Max(0, Math.Min(left, 1 - width));
            if (left == ViewPortLeft && width == ViewPortWidth) return;
            ViewPortLeft = left;
            ViewPortWidth = width;
            updateViewPort(true, true);
        }

        private PlotArea plotArea()
        {
            XYChart c = chart as XYChart;
            return c != null ? c.getPlotArea() : null;
        }

        /* view port zoomed by factor around pixel column x */
        private void zoom(double factor, int x)
        {
            PlotArea pa = plotArea();
            double at = pa == null ? 0.5 : Math.Max(0, Math.Min(1, (x - pa.x) / (double)pa.w));
            double centre = ViewPortLeft + at * ViewPortWidth;
            double width = Math.Max(Math.Min(ViewPortWidth * factor, 1), Math.Min(ZoomInWidthLimit, 1));
            setViewPort(centre - at * width, width);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            downX = e.X;
            downLeft = ViewPortLeft;
            dragged = false;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            PlotAreaMouseX = e.X;
            if (downX >= 0 && MouseUsage == WinChartMouseUsage.ScrollOnDrag && Math.Abs(e.X - downX) > 2)
            {
                PlotArea pa = plotArea();
                dragged = true;
                setViewPort(downLeft - (e.X - downX) / (double)(pa == null ? Width : pa.w) * ViewPortWidth, ViewPortWidth);
            }

            Dictionary<string, string> spot = null;
            foreach (Tuple<Rectangle, Dictionary<string, string>> h in hotSpots)
                if (h.Item1.Contains(e.Location)) spot = h.Item2;
            if (spot != null)
            {
                Cursor = HotSpotCursor ?? Cursors.Default;
                if (spot != currentHotSpot && MouseMoveHotSpot != null) MouseMoveHotSpot(this, new WinHotSpotEventArgs(spot));
            }
            else if (currentHotSpot != null)
            {
                Cursor = Cursors.Default;
                if (MouseLeaveHotSpot != null) MouseLeaveHotSpot(this, new WinHotSpotEventArgs(currentHotSpot));
            }
            currentHotSpot = spot;
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (currentHotSpot != null && MouseLeaveHotSpot != null) MouseLeaveHotSpot(this, new WinHotSpotEventArgs(currentHotSpot));
            currentHotSpot = null;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            PlotAreaMouseX = e.X;
            if (!dragged && MouseUsage == WinChartMouseUsage.ZoomIn) zoom(0.5, e.X);
            if (!dragged && MouseUsage == WinChartMouseUsage.ZoomOut) zoom(2, e.X);
            downX = -1;
            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (MouseWheelZoomRatio > 0) zoom(e.Delta > 0 ? 1 / MouseWheelZoomRatio : MouseWheelZoomRatio, e.X);
            base.OnMouseWheel(e);
        }
    }

    /* overview strip: shows its chart and the viewer's view port; dragging moves the view port */
    public class WinViewPortControl : PictureBox
    {
        private BaseChart chart;
        private WinChartViewer viewer;
        private int downX = -1;
        private double downLeft;

        public WinViewPortControl(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public BaseChart Chart
        {
            get { return chart; }
            set
            {
                chart = value;
                Image old = Image;
                Image = chart == null ? null : chart.render();
                if (old != null) old.Dispose();
            }
        }

        public WinChartViewer Viewer
        {
            get { return viewer; }
            set
            {
                if (viewer != null) viewer.ViewPortChanged -= viewerChanged;
                viewer = value;
                if (viewer != null) viewer.ViewPortChanged += viewerChanged;
            }
        }

        private void viewerChanged(object sender, WinViewPortEventArgs e)
        {
            Invalidate();
        }

        private Rectangle plot()
        {
            XYChart c = chart as XYChart;
            PlotArea pa = c != null ? c.getPlotArea() : null;
            return pa != null ? new Rectangle(pa.x, pa.y, pa.w, pa.h) : ClientRectangle;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (viewer == null) return;
            Rectangle r = plot();
            int x0 = r.X + (int)(viewer.ViewPortLeft * r.Width), w = Math.Max(2, (int)(viewer.ViewPortWidth * r.Width));
            using (Brush b = new SolidBrush(Color.FromArgb(60, Color.Gray))) pe.Graphics.FillRectangle(b, x0, r.Y, w, r.Height);
            pe.Graphics.DrawRectangle(Pens.Black, x0, r.Y, w, r.Height);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (viewer != null)
            {
                Rectangle r = plot();
                double at = (e.X - r.X) / (double)r.Width;
                if (at < viewer.ViewPortLeft || at > viewer.ViewPortLeft + viewer.ViewPortWidth)
                    viewer.setViewPort(at - viewer.ViewPortWidth / 2, viewer.ViewPortWidth);
                downX = e.X;
                downLeft = viewer.ViewPortLeft;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (viewer != null && downX >= 0 && e.Button == MouseButtons.Left)
                viewer.setViewPort(downLeft + (e.X - downX) / (double)plot().Width, viewer.ViewPortWidth);
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            downX = -1;
            base.OnMouseUp(e);
        }
    }
}
