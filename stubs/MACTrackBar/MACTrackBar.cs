// Stand-in for the third-party trackbar control EConTech.Windows.MACUI.MACTrackBar: a plain
// Windows Forms control with only the members the Prüfmodul sets. It draws a horizontal track with
// ten tick intervals in TickColor and the tracker at Value between Minimum and Maximum in
// TrackerColor. A Value outside Minimum..Maximum is kept as set and drawn at the nearer end.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EConTech.Windows.MACUI
{
    public class MACTrackBar : Control
    {
        private Color trackerColor = Color.DarkGray;
        private Color tickColor = Color.DarkGray;
        private int minimum = 0;
        private int maximum = 10;
        private int wert = 0;

        public MACTrackBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public Color TrackerColor
        {
            get { return trackerColor; }
            set { trackerColor = value; Invalidate(); }
        }

        public Color TickColor
        {
            get { return tickColor; }
            set { tickColor = value; Invalidate(); }
        }

        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; Invalidate(); }
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; Invalidate(); }
        }

        public int Value
        {
            get { return wert; }
            set { wert = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int rand = 8;
            int breite = Math.Max(1, Width - 2 * rand);
            int mitte = Height / 2;
            using (Pen stift = new Pen(tickColor))
            {
                e.Graphics.DrawLine(stift, rand, mitte, rand + breite, mitte);
                for (int i = 0; i <= 10; i++)
                {
                    int x = rand + breite * i / 10;
                    e.Graphics.DrawLine(stift, x, Height - 6, x, Height - 1);
                }
            }
            double anteil = maximum > minimum ? (double)(Math.Min(Math.Max(wert, minimum), maximum) - minimum) / (maximum - minimum) : 0;
            int xTracker = rand + (int)(breite * anteil);
            using (SolidBrush pinsel = new SolidBrush(trackerColor))
            {
                e.Graphics.FillRectangle(pinsel, xTracker - 4, 2, 9, Height - 10);
            }
        }
    }
}
