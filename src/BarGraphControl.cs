/*
 * A Windows Forms control that draws one vertical bar scaled between a minimum and a maximum, with
 * the current value printed below it and the maximum and minimum labelled beside a left axis.
 * Setting Value, MaxValue or MinValue stores the number and calls Invalidate so OnPaint redraws.
 * Setting BorderStyle calls UpdateStyles so that the overridden CreateParams can add a Win32
 * border style. OnPaint works out all geometry from ClientRectangle on every paint.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace PocketHound
{
    public class BarGraphControl : System.Windows.Forms.Control
    {
		private const int WS_EX_CLIENTEDGE = 0x00000200;
		private const int WS_BORDER = 0x00800000;

		private BorderStyle borderStyle;
        private int barValue;
        private int barMaxValue;
        private int barMinValue;
		private System.ComponentModel.IContainer components;

        public int Value
        {
            get
            {
                return barValue;
            }
            set
            {
                barValue = value;
                this.Invalidate();
            }
        }

        public int MaxValue
        {
            get
            {
                return barMaxValue;
            }
            set
            {
                barMaxValue = value;
                this.Invalidate();
            }
        }

        public int MinValue
        {
            get
            {
                return barMinValue;
            }
            set
            {
                barMinValue = value;
                this.Invalidate();
            }
        }
		public BarGraphControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Gets or sets the type of border that is painted around the
		/// control.
		/// </summary>
		public BorderStyle BorderStyle
		{
			get
			{
				return borderStyle;
			}
			set
			{
				borderStyle = value;
				UpdateStyles();
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// Fixed3D sets the extended client-edge bit and FixedSingle sets the plain border
				// bit; any other style adds neither bit.
				if (borderStyle == BorderStyle.Fixed3D) 
				{
					cp.ExStyle |= WS_EX_CLIENTEDGE;
				}
				if (borderStyle == BorderStyle.FixedSingle) 
				{
					cp.Style |= WS_BORDER;
				}
				return cp;
			}
		}
		
		protected override void OnPaint(PaintEventArgs pe)
		{
            Graphics g = pe.Graphics;
			g.FillRectangle(SystemBrushes.Window, ClientRectangle);

            // To scale the font, we need to do some fancy math
            double scale = 72.0 / g.DpiY;

            // Height/16 is integer division in pixels, and scale turns pixels into points, with a
            // floor of 6 points: a 160-pixel height at 96 dpi gives 10 * 0.75 = 7.5 points, while
            // a 64-pixel height gives 3 and is raised to 6.
            float largestfontsize = System.Math.Max((float)(ClientRectangle.Height / 16 * scale), 6);
            Font instrumentfont = new Font(FontFamily.GenericSansSerif, largestfontsize);

            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            
            Pen pen = new Pen(Color.Black);
            StringFormat SF = new StringFormat();
            SF.Alignment = StringAlignment.Center;
            SF.LineAlignment = StringAlignment.Far;
            
            string DisplayText = string.Format("{0}", barValue);
            // The value is centred horizontally and bottom-aligned on the client bottom, in the
            // band below the axis.
            g.DrawString(DisplayText, instrumentfont, Brushes.Blue, (ClientRectangle.Left + ClientRectangle.Right) / 2, ClientRectangle.Bottom, SF);
            
            // now do the axes
            int leftaxispos = ClientRectangle.Width / 3 + ClientRectangle.Left;
            // The plot area spans the middle third of the width, and runs from 1/16 of the height
            // down to 13/16.
            int topaxispos = ClientRectangle.Height / 16 + ClientRectangle.Top;
            int bottomaxispos = ClientRectangle.Bottom - ClientRectangle.Height * 3 / 16;
            int rightaxispos = ClientRectangle.Right - ClientRectangle.Width / 3;

            int ticklength = ClientRectangle.Width / 32;
            g.DrawLine(pen, leftaxispos, topaxispos, leftaxispos, bottomaxispos + 1);
            g.DrawLine(pen, leftaxispos, bottomaxispos + 1, rightaxispos, bottomaxispos + 1);

            g.DrawLine(pen, leftaxispos - ticklength, topaxispos, leftaxispos, topaxispos);
            g.DrawLine(pen, leftaxispos - ticklength, bottomaxispos + 1, leftaxispos, bottomaxispos + 1);
            // The third tick sits halfway between the top and bottom ticks.
            g.DrawLine(pen, leftaxispos - ticklength, (bottomaxispos + 1 + topaxispos) / 2, leftaxispos, (bottomaxispos + 1 + topaxispos) / 2);

            SF.Alignment = StringAlignment.Far;
            SF.LineAlignment = StringAlignment.Center;

            DisplayText = string.Format("{0}", barMaxValue);
            // The labels are right-aligned one pixel left of the tick ends and vertically centred
            // on the top and bottom ticks.
            g.DrawString(DisplayText, instrumentfont, Brushes.Black, leftaxispos - ticklength - 1, topaxispos, SF);
            DisplayText = string.Format("{0}", barMinValue);
            g.DrawString(DisplayText, instrumentfont, Brushes.Black, leftaxispos - ticklength - 1, bottomaxispos, SF);
            
            int barwidth = ClientRectangle.Width / 6;
            // Screen y grows downward, so top minus bottom is negative and a value above the
            // minimum gives a negative height. For min 0, max 100, value 50 and height 160: top
            // 10, bottom 130, so the height is 50 * (10 - 130) / 100 = -60. When min equals max,
            // the height is 0 to avoid dividing by zero.
            int barheight = barMaxValue == barMinValue ? 0 : (int)(((float)barValue - barMinValue) * (topaxispos - bottomaxispos) / (barMaxValue - barMinValue));
            
            if (barheight != 0)
            {
                // With the example, yupcoord = 130 - 60 = 70, so the bar spans y 70 to 130, inset
                // Width/12 from the axis.
                int yupcoord = barheight + bottomaxispos;
                Rectangle bar = new Rectangle(leftaxispos + ClientRectangle.Width / 12, yupcoord, barwidth, -barheight);
                g.FillRectangle(Brushes.Blue, bar);
            }

            instrumentfont.Dispose();
            pen.Dispose();
            SF.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			// The designer container is released only on an explicit Dispose call, not from
			// finalization.
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		#region Generated Component Designer code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

	}
}
