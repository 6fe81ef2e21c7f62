/*
 * Draws a label whose text is followed by an etched horizontal rule across the remaining width,
 * like a group divider. OnPaint lays the rule down before the base label paints its text.
 * PlaceLine measures the text, takes the rule's ends from the effective horizontal alignment and
 * its height from the vertical alignment, then calls Draw3DLine. Centered text gets a rule on both
 * sides.
 */
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{	
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(LabelWithDivider))]
	public class LabelWithDivider : System.Windows.Forms.Label
	{
		int m_gap;

		[Description("Gap between text and divider line.")]
		[Category("Appearance")]
		[DefaultValue(0)]
		[DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
		public int Gap
		{
			get { return m_gap; }
			set 
			{
				// Setting Gap repaints the control so the rule moves at once.
				m_gap = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// The rule is painted first so the label text draws over it.
			PlaceLine(e.Graphics);
			base.OnPaint (e);
		}

		protected void PlaceLine( Graphics g )
		{
			SizeF size = g.MeasureString(Text, Font);
			int x1 = 0;
			int x2 = Width;

			// Example with Width 200, text 60 wide and Gap 4: left gives 64 to 200, right gives 0
			// to 136, and centered gives 0 to 66 here plus 134 to 200 below.
			switch(GetHorizontalAlignment())
			{
				case HorizontalAlignment.Left:
					x1 = (int)size.Width + m_gap;
					break;
				case HorizontalAlignment.Right:
					x2 = Width - (int)size.Width - m_gap;
					break;
				case HorizontalAlignment.Center:
					x2 = (Width - (int)size.Width) / 2 - m_gap;
					break;
			}

			// Top alignment centers the rule on the first text line, middle uses the control's
			// midpoint, and bottom sits half a text height plus 2 above the bottom edge.
			int y = (int)size.Height / 2; ;

			if(TextAlign == ContentAlignment.MiddleLeft   ||
				TextAlign == ContentAlignment.MiddleCenter ||
				TextAlign == ContentAlignment.MiddleRight)
			{
				y = Height / 2;
			}
			else if(TextAlign == ContentAlignment.BottomLeft   ||
				TextAlign == ContentAlignment.BottomCenter ||
				TextAlign == ContentAlignment.BottomRight)
			{
				y = Height - (int)(size.Height / 2) - 2;
			}

			Draw3DLine(g, x1, y, x2, y);

			if(TextAlign == ContentAlignment.TopCenter   ||
				TextAlign == ContentAlignment.MiddleCenter ||
				TextAlign == ContentAlignment.BottomCenter)
			{
				x1 = (Width + (int)size.Width) / 2 + m_gap;
				x2 = Width;
				Draw3DLine(g, x1, y, x2, y);
			}
		}

		protected HorizontalAlignment GetHorizontalAlignment()
		{
			if(TextAlign == ContentAlignment.TopLeft ||
				TextAlign == ContentAlignment.MiddleLeft ||
				TextAlign == ContentAlignment.BottomLeft)
			{
				// Under right-to-left layout, left and right alignments are mirrored so the rule
				// still follows the text.
				return (RightToLeft == System.Windows.Forms.RightToLeft.Yes ? HorizontalAlignment.Right : HorizontalAlignment.Left);
			}

			else if(TextAlign == ContentAlignment.TopRight ||
				TextAlign == ContentAlignment.MiddleRight ||
				TextAlign == ContentAlignment.BottomRight)
			{
				return (RightToLeft == System.Windows.Forms.RightToLeft.Yes ? HorizontalAlignment.Left : HorizontalAlignment.Right);
			}

			else
				return HorizontalAlignment.Center;
		}

		protected void Draw3DLine(Graphics g, int x1, int y1, int x2, int y2)
		{
			// A dark line with a highlight one pixel below gives the etched look, using system
			// colors so it follows the theme.
			g.DrawLine(SystemPens.ControlDark, x1, y1, x2, y2);
			g.DrawLine(SystemPens.ControlLightLight, x1, y1 + 1, x2, y2 + 1);
		}
	}
}
