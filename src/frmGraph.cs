/*
 * Samples CApp's four temperature slots into four CGraphData series and draws them as lines. Load
 * builds the series and takes the first sample. timerSample then adds a sample every 10 seconds
 * and repaints. Paint scales all enabled series to one shared range. Once the arrays are full,
 * each new sample shifts them left by one, so the graph shows a sliding window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WebIO_TM
{
    /// <summary>
    /// Graphs sensor slots 1 to 4 (CApp.Temp1..Temp4, kept in Celsius) as one series each,
    /// sampled when it opens and then on timerSample.
    /// </summary>
    public partial class frmGraph : Form
    {
        /// <summary>
        /// Index i holds slot i+1 and is drawn in m_caColor[i].
        /// </summary>
        private CGraphData[] m_oaGraph = new CGraphData[4];
        /// <summary>
        /// Also the index where the next sample is written.
        /// </summary>
        private Int32 m_iPoints = 0; // samples taken, at most DPLength + 1
        private Color[] m_caColor = { Color.Red, Color.Blue, Color.Green, Color.DarkOrange };

        public frmGraph()
        {
            InitializeComponent();
            // Repaints the whole form on resize, since the plot scales with ClientSize.
            this.ResizeRedraw = true;
        }

        private void frmGraph_Load(object sender, EventArgs e)
        {
            Boolean[] baEnable = { CApp.GraphS1Enable, CApp.GraphS2Enable, CApp.GraphS3Enable, CApp.GraphS4Enable };
            String[] saName = { CApp.Sensor1Name, CApp.Sensor2Name, CApp.Sensor3Name, CApp.Sensor4Name };
            Int32[] iaID = { CApp.Temp1ID, CApp.Temp2ID, CApp.Temp3ID, CApp.Temp4ID };

            for (Int32 i = 0; i < 4; i++)
            {
                m_oaGraph[i] = new CGraphData();
                m_oaGraph[i].initDataPoints();
                m_oaGraph[i].SensorEnabled = baEnable[i];
                m_oaGraph[i].SensorName = saName[i];
                m_oaGraph[i].SensorID = iaID[i];
            }
            // Sampling before the timer starts gives the first paint a point without waiting a
            // full interval.
            Sample();
            timerSample.Start();
        }

        private void timerSample_Tick(object sender, EventArgs e)
        {
            Sample();
            Invalidate();
        }

        private void Sample()
        {
            DateTime dt = DateTime.Now;
            // Read once, so all four series share this sample's time.
            Double[] daTemp = { CApp.Temp1, CApp.Temp2, CApp.Temp3, CApp.Temp4 };

            foreach (CGraphData oGraph in m_oaGraph)
            {
                // when full, the oldest sample makes room
                if (m_iPoints > oGraph.DPLength)
                {
                    Array.Copy(oGraph.Temperature, 1, oGraph.Temperature, 0, oGraph.DPLength);
                    Array.Copy(oGraph.DataReading, 1, oGraph.DataReading, 0, oGraph.DPLength);
                    Array.Copy(oGraph.Tick, 1, oGraph.Tick, 0, oGraph.DPLength);
                    Array.Copy(oGraph.DateTimeStr, 1, oGraph.DateTimeStr, 0, oGraph.DPLength);
                }
            }
            // Clamping after the loop lets every series shift first. With DPLength 3, the fifth
            // sample finds m_iPoints at 4, shifts, writes index 3 and leaves m_iPoints at 4 again.
            if (m_iPoints > m_oaGraph[0].DPLength)
                m_iPoints = m_oaGraph[0].DPLength;

            for (Int32 i = 0; i < 4; i++)
            {
                m_oaGraph[i].Temperature[m_iPoints] = daTemp[i];
                m_oaGraph[i].DataReading[m_iPoints] = (daTemp[i] != 999.0); // 999 is no reading
                m_oaGraph[i].Tick[m_iPoints] = (Int32)dt.TimeOfDay.TotalSeconds;
                m_oaGraph[i].DateTimeStr[m_iPoints] = dt.ToLongTimeString();
            }
            m_iPoints++;
        }

        private Double ToUnit(Double dC)
        {
            // Series stay in Celsius and are converted only for display; 20 C shows as 68 F.
            return CApp.bGraphFahrenheit ? dC * 9.0 / 5.0 + 32.0 : dC;
        }

        private void frmGraph_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Margins are 60 pixels on the left for range labels, 30 at the top for names, 30 at
            // the bottom for times and 20 on the right.
            Rectangle rc = new Rectangle(60, 30, ClientSize.Width - 80, ClientSize.Height - 60);
            Double dMin = Double.MaxValue;
            Double dMax = Double.MinValue;
            String sUnit = CApp.bGraphFahrenheit ? " F" : " C";

            g.DrawRectangle(Pens.Black, rc);
            for (Int32 i = 0; i < 4; i++)
            {
                using (Brush oBrush = new SolidBrush(m_caColor[i]))
                    g.DrawString(m_oaGraph[i].SensorName, Font, oBrush, rc.Left + 130 * i, 8);
                // The range covers only the valid readings of enabled series, in the display unit.
                for (Int32 j = 0; j < m_iPoints && m_oaGraph[i].SensorEnabled; j++)
                {
                    if (m_oaGraph[i].DataReading[j])
                    {
                        dMin = Math.Min(dMin, ToUnit(m_oaGraph[i].Temperature[j]));
                        dMax = Math.Max(dMax, ToUnit(m_oaGraph[i].Temperature[j]));
                    }
                }
            }
            // dMin is still above dMax only when no reading passed the filter.
            if (dMin > dMax)
                return; // no valid reading yet
            // Widening a flat range avoids dividing by zero below; readings all at 21.0 give a
            // range of 20.5 to 21.5.
            if (dMax - dMin < 1.0)
            {
                dMin -= 0.5;
                dMax += 0.5;
            }
            g.DrawString(dMax.ToString("0.0") + sUnit, Font, Brushes.Black, 2, rc.Top);
            g.DrawString(dMin.ToString("0.0") + sUnit, Font, Brushes.Black, 2, rc.Bottom - 12);
            g.DrawString(m_oaGraph[0].DateTimeStr[0], Font, Brushes.Black, rc.Left, rc.Bottom + 4);
            g.DrawString(m_oaGraph[0].DateTimeStr[m_iPoints - 1], Font, Brushes.Black, rc.Right - 60, rc.Bottom + 4);

            for (Int32 i = 0; i < 4; i++)
            {
                List<PointF> lPoints = new List<PointF>();
                for (Int32 j = 0; j < m_iPoints && m_oaGraph[i].SensorEnabled; j++)
                {
                    if (m_oaGraph[i].DataReading[j])
                    {
                        // x spreads the samples evenly, so with 5 samples j = 2 lands mid-width;
                        // Max(1, ...) covers a single sample. y puts dMin at the bottom and dMax
                        // at the top. Missing readings are skipped, so the line joins across the
                        // gap.
                        lPoints.Add(new PointF(rc.Left + rc.Width * j / (Single)Math.Max(1, m_iPoints - 1),
                            (Single)(rc.Bottom - rc.Height * (ToUnit(m_oaGraph[i].Temperature[j]) - dMin) / (dMax - dMin))));
                    }
                }
                using (Pen oPen = new Pen(m_caColor[i], 2))
                {
                    // DrawLines needs at least two points, so a lone point is drawn as a small
                    // square.
                    if (lPoints.Count > 1)
                        g.DrawLines(oPen, lPoints.ToArray());
                    else if (lPoints.Count == 1)
                        g.DrawRectangle(oPen, lPoints[0].X - 1, lPoints[0].Y - 1, 2, 2);
                }
            }
        }

        private void frmGraph_FormClosed(object sender, FormClosedEventArgs e)
        {
            timerSample.Stop();
            // Clears the shared flag, so CApp no longer records a graph as open.
            CApp.bGraphOpen = false;
        }
    }
}
