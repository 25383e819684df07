using System;
using System.Collections.Generic;
using System.Drawing;

namespace SYNETIX
{
    /// <summary>
    /// Draws one waveform plot with System.Drawing: frame, grid, tick labels, axis titles and a
    /// polyline on the left axis plus an optional one on the right axis. The chart control of
    /// System.Windows.Forms.DataVisualization cannot be used under Mono.
    /// Values that are NaN or infinite (dRPM where two samples share a time) are left out, and
    /// the line is broken there.
    /// </summary>
    public class WaveGraph
    {
        private const int MARGIN_LEFT = 60;
        private const int MARGIN_RIGHT = 60;
        private const int MARGIN_TOP = 22;
        private const int MARGIN_BOTTOM = 38;
        private const int TICK_COUNT = 5;

        private readonly string strTitleX;
        private readonly string strTitleY;
        private readonly string strTitleY2;
        private double[] dX = new double[0];
        private double[] dY = new double[0];
        private double[] dY2 = null;
        private double dXmin, dXmax, dXstep;
        private double dYmin, dYmax, dYstep;
        private double dY2min, dY2max, dY2step;
        private Rectangle rcPlot;

        public static readonly Color ColorY = Color.Blue;
        public static readonly Color ColorY2 = Color.OrangeRed;

        /// <param name="strTX">X axis title</param>
        /// <param name="strTY">left axis title</param>
        /// <param name="strTY2">right axis title, null when there is no second line</param>
        public WaveGraph(string strTX, string strTY, string strTY2)
        {
            strTitleX = strTX;
            strTitleY = strTY;
            strTitleY2 = strTY2;
            SetData(new double[0], new double[0], null);
        }

        /// <summary>
        /// Plot area of the last Draw, in the control's coordinates.
        /// </summary>
        public Rectangle PlotArea
        {
            get { return rcPlot; }
        }

        /// <summary>
        /// Number of samples on the left-axis line.
        /// </summary>
        public int Count
        {
            get { return dX.Length; }
        }

        /// <summary>
        /// Sets the samples: y against x on the left axis, y2 (may be null) against x on the right.
        /// All arrays have the same length. Axis ranges always include 0.
        /// </summary>
        public void SetData(double[] x, double[] y, double[] y2)
        {
            dX = x;
            dY = y;
            dY2 = y2;
            dXmin = 0; dXmax = 0;
            dYmin = 0; dYmax = 0;
            dY2min = 0; dY2max = 0;
            for (int i = 0; i < dX.Length; i++)
            {
                if (IsFinite(dX[i]) && IsFinite(dY[i]))
                {
                    CommonDefine.CheckAndReplaceMinMax(dX[i], ref dXmin, ref dXmax);
                    CommonDefine.CheckAndReplaceMinMax(dY[i], ref dYmin, ref dYmax);
                }
                if ((dY2 != null) && IsFinite(dX[i]) && IsFinite(dY2[i]))
                {
                    CommonDefine.CheckAndReplaceMinMax(dY2[i], ref dY2min, ref dY2max);
                }
            }
            NiceRange(ref dXmin, ref dXmax, out dXstep);
            NiceRange(ref dYmin, ref dYmax, out dYstep);
            NiceRange(ref dY2min, ref dY2max, out dY2step);
        }

        /// <summary>
        /// Pixel position of a left-axis value pair.
        /// </summary>
        public PointF ToPixel(double x, double y)
        {
            return new PointF(PixelX(x), PixelY(y, dYmin, dYmax));
        }

        /// <summary>
        /// Index of the sample nearest to a pixel position, -1 when there is none or the position
        /// is outside the plot area.
        /// </summary>
        public int NearestIndex(Point pt)
        {
            int iIdx = -1;
            double dBest = double.MaxValue;
            if (!rcPlot.Contains(pt))
            {
                return -1;
            }
            for (int i = 0; i < dX.Length; i++)
            {
                if (!IsFinite(dX[i]) || !IsFinite(dY[i]))
                {
                    continue;
                }
                PointF pf = ToPixel(dX[i], dY[i]);
                double dDist = (pf.X - pt.X) * (pf.X - pt.X) + (pf.Y - pt.Y) * (pf.Y - pt.Y);
                if (dDist < dBest)
                {
                    dBest = dDist;
                    iIdx = i;
                }
            }
            return iIdx;
        }

        /// <summary>
        /// Draws the whole plot into the client rectangle of the control.
        /// </summary>
        public void Draw(Graphics g, Rectangle rcClient, Font font)
        {
            g.Clear(Color.White);
            rcPlot = new Rectangle(rcClient.Left + MARGIN_LEFT, rcClient.Top + MARGIN_TOP,
                                   Math.Max(1, rcClient.Width - MARGIN_LEFT - MARGIN_RIGHT),
                                   Math.Max(1, rcClient.Height - MARGIN_TOP - MARGIN_BOTTOM));

            using (Pen penGrid = new Pen(Color.Gainsboro))
            using (StringFormat sfRight = new StringFormat() { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            using (StringFormat sfLeft = new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center })
            using (StringFormat sfCenter = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near })
            using (StringFormat sfFar = new StringFormat() { Alignment = StringAlignment.Far })
            {
                // X ticks and vertical grid lines
                for (double d = dXmin; d <= dXmax + dXstep / 2; d += dXstep)
                {
                    float fx = PixelX(d);
                    g.DrawLine(penGrid, fx, rcPlot.Top, fx, rcPlot.Bottom);
                    g.DrawString(Label(d, dXstep), font, Brushes.Black, fx, rcPlot.Bottom + 2, sfCenter);
                }
                // Left ticks and horizontal grid lines
                for (double d = dYmin; d <= dYmax + dYstep / 2; d += dYstep)
                {
                    float fy = PixelY(d, dYmin, dYmax);
                    g.DrawLine(penGrid, rcPlot.Left, fy, rcPlot.Right, fy);
                    g.DrawString(Label(d, dYstep), font, Brushes.Black, rcPlot.Left - 3, fy, sfRight);
                }
                // Right ticks
                if (dY2 != null)
                {
                    using (Brush br2 = new SolidBrush(ColorY2))
                    {
                        for (double d = dY2min; d <= dY2max + dY2step / 2; d += dY2step)
                        {
                            g.DrawString(Label(d, dY2step), font, br2, rcPlot.Right + 3, PixelY(d, dY2min, dY2max), sfLeft);
                        }
                        g.DrawString(strTitleY2, font, br2, rcClient.Right - 2, rcClient.Top + 2, sfFar);
                    }
                }
                g.DrawRectangle(Pens.Black, rcPlot);

                using (Brush br1 = new SolidBrush(ColorY))
                {
                    g.DrawString(strTitleY, font, br1, rcClient.Left + 2, rcClient.Top + 2);
                }
                g.DrawString(strTitleX, font, Brushes.Black, rcPlot.Left + rcPlot.Width / 2,
                             rcPlot.Bottom + font.Height + 4, sfCenter);
            }

            Region rgOld = g.Clip;
            g.SetClip(rcPlot);
            using (Pen pen1 = new Pen(ColorY, 1.5f))
            {
                DrawLine(g, pen1, dY, dYmin, dYmax);
            }
            if (dY2 != null)
            {
                using (Pen pen2 = new Pen(ColorY2, 1.0f))
                {
                    DrawLine(g, pen2, dY2, dY2min, dY2max);
                }
            }
            g.Clip = rgOld;
        }

        /// <summary>
        /// Draws one series, breaking it at non-finite values.
        /// </summary>
        private void DrawLine(Graphics g, Pen pen, double[] y, double dMin, double dMax)
        {
            List<PointF> lstPt = new List<PointF>();
            for (int i = 0; i <= dX.Length; i++)
            {
                if ((i < dX.Length) && IsFinite(dX[i]) && IsFinite(y[i]))
                {
                    lstPt.Add(new PointF(PixelX(dX[i]), PixelY(y[i], dMin, dMax)));
                    continue;
                }
                if (lstPt.Count > 1)
                {
                    g.DrawLines(pen, lstPt.ToArray());
                }
                else if (lstPt.Count == 1)
                {
                    using (Brush br = new SolidBrush(pen.Color))
                    {
                        g.FillRectangle(br, lstPt[0].X - 1, lstPt[0].Y - 1, 3, 3);
                    }
                }
                lstPt.Clear();
            }
        }

        private float PixelX(double x)
        {
            return (float)(rcPlot.Left + (x - dXmin) / (dXmax - dXmin) * rcPlot.Width);
        }

        private float PixelY(double y, double dMin, double dMax)
        {
            return (float)(rcPlot.Bottom - (y - dMin) / (dMax - dMin) * rcPlot.Height);
        }

        private static bool IsFinite(double d)
        {
            return !double.IsNaN(d) && !double.IsInfinity(d);
        }

        /// <summary>
        /// Widens a range to multiples of a 1-2-5 step giving about TICK_COUNT intervals.
        /// </summary>
        private static void NiceRange(ref double dMin, ref double dMax, out double dStep)
        {
            if (dMax - dMin <= 0)
            {
                dMax = dMin + 1;
            }
            double dRaw = (dMax - dMin) / TICK_COUNT;
            double dMag = Math.Pow(10, Math.Floor(Math.Log10(dRaw)));
            double dNorm = dRaw / dMag;
            dStep = ((dNorm <= 1) ? 1 : (dNorm <= 2) ? 2 : (dNorm <= 5) ? 5 : 10) * dMag;
            dMin = Math.Floor(dMin / dStep) * dStep;
            dMax = Math.Ceiling(dMax / dStep) * dStep;
        }

        private static string Label(double d, double dStep)
        {
            // Enough decimals to tell the ticks apart: a step of 0.5 gives one, 0.02 gives two.
            int iDec = Math.Max(0, (int)Math.Ceiling(-Math.Log10(dStep)));
            return Math.Round(d, Math.Min(iDec, 6)).ToString("F" + Math.Min(iDec, 6));
        }
    }
}
