// Stands in for the ZedGraph charting library, which NuGet does not serve here.
// Written from CysaVio's own calls: only the members the main window uses, painting
// the pane, its grids, scales, titles and curves with System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ZedGraph
{
    /// <summary>
    /// Only None is defined in this stub, whereas ZedGraph's SymbolType also lists marker shapes
    /// such as Circle, Square and Diamond.
    /// </summary>
    public enum SymbolType
    {
        None
    }

    /// <summary>
    /// Each point here is a two-element array holding X and then Y. ZedGraph's PointPairList
    /// instead holds PointPair objects, so code that reads points back as PointPair will not build
    /// against this stub.
    /// </summary>
    public class PointPairList : List<double[]>
    {
        public void Add(double p_dblX, double p_dblY)
        {
            Add(new double[] { p_dblX, p_dblY });
        }
    }

    public class FontSpec
    {
        public float Size = 10;
        public Color FontColor = Color.Black;
    }

    public class Fill
    {
        public Color Color;

        public Fill(Color p_clrColor)
        {
            Color = p_clrColor;
        }
    }

    public class Border
    {
        public Color Color = Color.Black;
    }

    public class ChartArea
    {
        public Fill Fill = new Fill(Color.White);
        public Border Border = new Border();
    }

    public class TitleLabel
    {
        public string Text = "";
        public FontSpec FontSpec = new FontSpec();
    }

    /// <summary>
    /// The stub only keeps a font setting and never draws a legend, while ZedGraph draws one by
    /// default, listing each curve's label.
    /// </summary>
    public class Legend
    {
        public FontSpec FontSpec = new FontSpec();
    }

    public class Grid
    {
        public bool IsVisible;
        public Color Color = Color.Gray;
    }

    public class Scale
    {
        private double m_dblMin;
        private double m_dblMax = 1;
        private double m_dblMajorStep;
        private double m_dblMinorStep;
        private bool m_bStepAuto = true;

        public FontSpec FontSpec = new FontSpec();
        public bool MinAuto = true;
        public bool MaxAuto = true;

        //A value the caller sets is kept: it turns that part of the automatic range off.
        public double Min
        {
            get { return m_dblMin; }
            set { m_dblMin = value; MinAuto = false; }
        }
        public double Max
        {
            get { return m_dblMax; }
            set { m_dblMax = value; MaxAuto = false; }
        }
        public double MajorStep
        {
            get { return m_dblMajorStep; }
            set { m_dblMajorStep = value; m_bStepAuto = false; }
        }
        public double MinorStep
        {
            get { return m_dblMinorStep; }
            set { m_dblMinorStep = value; m_bStepAuto = false; }
        }

        //Sets the automatic parts of the range from the lowest and highest value shown, on a round step.
        internal void SetRange(double p_dblLow, double p_dblHigh)
        {
            if (p_dblHigh <= p_dblLow)
            {
                double dblPad = p_dblLow == 0 ? 1 : Math.Abs(p_dblLow) * 0.001;
                p_dblLow -= dblPad;
                p_dblHigh += dblPad;
            }
            double dblStep = m_dblMajorStep;
            if (m_bStepAuto)
            {
                double dblRaw = (p_dblHigh - p_dblLow) / 5;
                double dblMagnitude = Math.Pow(10, Math.Floor(Math.Log10(dblRaw)));
                dblStep = dblMagnitude;
                foreach (double dblFactor in new double[] { 2, 5, 10 })
                {
                    if (dblStep < dblRaw)
                    {
                        dblStep = dblMagnitude * dblFactor;
                    }
                }
                m_dblMajorStep = dblStep;
                m_dblMinorStep = dblStep / 5;
            }
            if (MinAuto)
            {
                m_dblMin = Math.Floor(p_dblLow / dblStep) * dblStep;
            }
            if (MaxAuto)
            {
                m_dblMax = Math.Ceiling(p_dblHigh / dblStep) * dblStep;
            }
        }

        internal float ToPixel(double p_dblValue, float p_fLow, float p_fHigh)
        {
            return (float)(p_fLow + (p_dblValue - m_dblMin) / (m_dblMax - m_dblMin) * (p_fHigh - p_fLow));
        }

        //The values from Min to Max a step apart.
        internal List<double> Steps(double p_dblStep)
        {
            List<double> arSteps = new List<double>();
            if (p_dblStep > 0 && m_dblMax > m_dblMin)
            {
                for (int nStep = 0; m_dblMin + nStep * p_dblStep <= m_dblMax + p_dblStep * 1e-9; nStep++)
                {
                    arSteps.Add(m_dblMin + nStep * p_dblStep);
                }
            }
            return arSteps;
        }
    }

    public class Axis
    {
        public TitleLabel Title = new TitleLabel();
        public Grid MajorGrid = new Grid();
        public Grid MinorGrid = new Grid();
        public Scale Scale = new Scale();
        public float MinSpace;
    }

    public class GraphPane
    {
        private List<PointPairList> m_arCurves = new List<PointPairList>();
        private List<Color> m_arCurveColours = new List<Color>();

        public TitleLabel Title = new TitleLabel();
        public Axis XAxis = new Axis();
        public Axis YAxis = new Axis();
        public Axis X2Axis = new Axis();
        public ChartArea Chart = new ChartArea();
        public Fill Fill = new Fill(Color.White);
        public Legend Legend = new Legend();

        /// <summary>
        /// The label and symbol are ignored and nothing is returned. ZedGraph returns the new
        /// LineItem and shows the label in the legend.
        /// </summary>
        public void AddCurve(string p_strLabel, PointPairList p_pplPoints, Color p_clrLine, SymbolType p_stSymbol)
        {
            m_arCurves.Add(p_pplPoints);
            m_arCurveColours.Add(p_clrLine);
        }

        //Fits the automatic parts of each scale to the curves' points.
        public void AxisChange()
        {
            for (int nAxis = 0; nAxis < 2; nAxis++)
            {
                double dblLow = double.MaxValue;
                double dblHigh = double.MinValue;
                foreach (PointPairList pplCurve in m_arCurves)
                {
                    foreach (double[] arPoint in pplCurve)
                    {
                        dblLow = Math.Min(dblLow, arPoint[nAxis]);
                        dblHigh = Math.Max(dblHigh, arPoint[nAxis]);
                    }
                }
                if (dblLow <= dblHigh)
                {
                    (nAxis == 0 ? XAxis : YAxis).Scale.SetRange(dblLow, dblHigh);
                }
            }
        }

        internal void Draw(Graphics p_gGraphics, Rectangle p_rctPane, FontFamily p_ffFamily)
        {
            using (Font fntTitle = new Font(p_ffFamily, Title.FontSpec.Size))
            using (Font fntXScale = new Font(p_ffFamily, XAxis.Scale.FontSpec.Size))
            using (Font fntYScale = new Font(p_ffFamily, YAxis.Scale.FontSpec.Size))
            using (Font fntXTitle = new Font(p_ffFamily, XAxis.Title.FontSpec.Size))
            using (Font fntYTitle = new Font(p_ffFamily, YAxis.Title.FontSpec.Size))
            using (SolidBrush sbPane = new SolidBrush(Fill.Color))
            using (SolidBrush sbChart = new SolidBrush(Chart.Fill.Color))
            {
                p_gGraphics.FillRectangle(sbPane, p_rctPane);

                float fTitleHeight = fntTitle.GetHeight(p_gGraphics);
                DrawText(p_gGraphics, Title.Text, fntTitle, Title.FontSpec.FontColor, p_rctPane.Left + p_rctPane.Width / 2f, p_rctPane.Top + 2, 0.5f);

                float fYLabelWidth = 0;
                foreach (double dblValue in YAxis.Scale.Steps(YAxis.Scale.MajorStep))
                {
                    fYLabelWidth = Math.Max(fYLabelWidth, p_gGraphics.MeasureString(Format(dblValue), fntYScale).Width);
                }
                float fLeft = p_rctPane.Left + 6 + fYLabelWidth + (YAxis.Title.Text.Length > 0 ? fntYTitle.GetHeight(p_gGraphics) : 0);
                float fTop = p_rctPane.Top + fTitleHeight + 6;
                float fRight = p_rctPane.Right - 6 - Math.Max(XAxis.MinSpace, X2Axis.MinSpace);
                float fBottom = p_rctPane.Bottom - 6 - fntXScale.GetHeight(p_gGraphics) - (XAxis.Title.Text.Length > 0 ? fntXTitle.GetHeight(p_gGraphics) : 0);
                if (fRight <= fLeft || fBottom <= fTop)
                {
                    return;
                }
                RectangleF rctChart = RectangleF.FromLTRB(fLeft, fTop, fRight, fBottom);
                p_gGraphics.FillRectangle(sbChart, rctChart);

                DrawGrid(p_gGraphics, XAxis, XAxis.MinorGrid, XAxis.Scale.MinorStep, rctChart, true);
                DrawGrid(p_gGraphics, YAxis, YAxis.MinorGrid, YAxis.Scale.MinorStep, rctChart, false);
                DrawGrid(p_gGraphics, XAxis, XAxis.MajorGrid, XAxis.Scale.MajorStep, rctChart, true);
                DrawGrid(p_gGraphics, YAxis, YAxis.MajorGrid, YAxis.Scale.MajorStep, rctChart, false);

                //Scale numbers, each left out where it would run into the one before.
                float fLastRight = float.MinValue;
                foreach (double dblValue in XAxis.Scale.Steps(XAxis.Scale.MajorStep))
                {
                    string strValue = Format(dblValue);
                    float fX = XAxis.Scale.ToPixel(dblValue, fLeft, fRight);
                    float fHalfWidth = p_gGraphics.MeasureString(strValue, fntXScale).Width / 2;
                    if (fX - fHalfWidth > fLastRight)
                    {
                        DrawText(p_gGraphics, strValue, fntXScale, XAxis.Scale.FontSpec.FontColor, fX, fBottom + 2, 0.5f);
                        fLastRight = fX + fHalfWidth;
                    }
                }
                float fYHeight = fntYScale.GetHeight(p_gGraphics);
                float fLastTop = float.MaxValue;
                foreach (double dblValue in YAxis.Scale.Steps(YAxis.Scale.MajorStep))
                {
                    float fY = YAxis.Scale.ToPixel(dblValue, fBottom, fTop) - fYHeight / 2;
                    if (fY + fYHeight < fLastTop)
                    {
                        DrawText(p_gGraphics, Format(dblValue), fntYScale, YAxis.Scale.FontSpec.FontColor, fLeft - 2, fY, 1);
                        fLastTop = fY;
                    }
                }

                DrawText(p_gGraphics, XAxis.Title.Text, fntXTitle, XAxis.Title.FontSpec.FontColor, (fLeft + fRight) / 2, fBottom + 2 + fntXScale.GetHeight(p_gGraphics), 0.5f);
                GraphicsState gsState = p_gGraphics.Save();
                p_gGraphics.TranslateTransform(p_rctPane.Left + 2, (fTop + fBottom) / 2);
                p_gGraphics.RotateTransform(-90);
                DrawText(p_gGraphics, YAxis.Title.Text, fntYTitle, YAxis.Title.FontSpec.FontColor, 0, 0, 0.5f);
                p_gGraphics.Restore(gsState);

                //Each curve as a line through its points, inside the chart area.
                p_gGraphics.SetClip(rctChart);
                for (int nCurve = 0; nCurve < m_arCurves.Count; nCurve++)
                {
                    List<PointF> arPixels = new List<PointF>();
                    foreach (double[] arPoint in m_arCurves[nCurve])
                    {
                        arPixels.Add(new PointF(XAxis.Scale.ToPixel(arPoint[0], fLeft, fRight), YAxis.Scale.ToPixel(arPoint[1], fBottom, fTop)));
                    }
                    if (arPixels.Count > 1)
                    {
                        using (Pen penCurve = new Pen(m_arCurveColours[nCurve]))
                        {
                            p_gGraphics.DrawLines(penCurve, arPixels.ToArray());
                        }
                    }
                }
                p_gGraphics.ResetClip();

                using (Pen penBorder = new Pen(Chart.Border.Color))
                {
                    p_gGraphics.DrawRectangle(penBorder, fLeft, fTop, fRight - fLeft, fBottom - fTop);
                }
            }
        }

        private static void DrawGrid(Graphics p_gGraphics, Axis p_axAxis, Grid p_grdGrid, double p_dblStep, RectangleF p_rctChart, bool p_bVertical)
        {
            if (!p_grdGrid.IsVisible)
            {
                return;
            }
            using (Pen penGrid = new Pen(p_grdGrid.Color))
            {
                penGrid.DashStyle = DashStyle.Dot;
                foreach (double dblValue in p_axAxis.Scale.Steps(p_dblStep))
                {
                    if (p_bVertical)
                    {
                        float fX = p_axAxis.Scale.ToPixel(dblValue, p_rctChart.Left, p_rctChart.Right);
                        p_gGraphics.DrawLine(penGrid, fX, p_rctChart.Top, fX, p_rctChart.Bottom);
                    }
                    else
                    {
                        float fY = p_axAxis.Scale.ToPixel(dblValue, p_rctChart.Bottom, p_rctChart.Top);
                        p_gGraphics.DrawLine(penGrid, p_rctChart.Left, fY, p_rctChart.Right, fY);
                    }
                }
            }
        }

        //Draws text with its top at p_fY; p_fAlign is where p_fX falls across the text (0 left, 0.5 centre, 1 right).
        private static void DrawText(Graphics p_gGraphics, string p_strText, Font p_fntFont, Color p_clrColour, float p_fX, float p_fY, float p_fAlign)
        {
            if (string.IsNullOrEmpty(p_strText))
            {
                return;
            }
            using (SolidBrush sbText = new SolidBrush(p_clrColour))
            {
                float fWidth = p_gGraphics.MeasureString(p_strText, p_fntFont).Width;
                p_gGraphics.DrawString(p_strText, p_fntFont, sbText, p_fX - fWidth * p_fAlign, p_fY);
            }
        }

        private static string Format(double p_dblValue)
        {
            return p_dblValue.ToString("G6");
        }
    }

    /// <summary>
    /// This stub only paints the pane. Unlike ZedGraph's control, it gives no mouse zoom, panning,
    /// scroll bars or right-click menu.
    /// </summary>
    public class ZedGraphControl : UserControl
    {
        private GraphPane m_gpPane = new GraphPane();

        public ZedGraphControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public GraphPane GraphPane
        {
            get { return m_gpPane; }
        }

        /// <summary>
        /// These scroll settings are stored here but nothing in the stub reads them, whereas
        /// ZedGraph uses them to bound its scroll bars.
        /// </summary>
        public double ScrollGrace { get; set; }
        public double ScrollMinX { get; set; }
        public double ScrollMaxX { get; set; }
        public double ScrollMinY { get; set; }
        public double ScrollMaxY { get; set; }
        public double ScrollMinY2 { get; set; }
        public double ScrollMaxY2 { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            m_gpPane.Draw(e.Graphics, ClientRectangle, Font.FontFamily);
        }
    }
}
