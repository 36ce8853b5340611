/*
 * Paints the bar itself when visual styles are supported: the background, a rounded black border,
 * an inner fill sized by Value/Maximum, and centered bold white CustomText. If visual styles are
 * unsupported or drawing throws, it falls back to the base painting.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Common.Extensions;

namespace Downloader.Controls
{
	public class CustomProgressBar : ProgressBar
	{
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		public CustomProgressBar()
		{
			// UserPaint routes painting to OnPaint; the other two flags skip background erasing
			// and draw through a buffer to cut flicker.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}

		public string CustomText { get; set; }

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
				return cp;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (!VisualStyleRenderer.IsSupported)
			{
				base.OnPaint(e);
				return;
			}

			try
			{
				Graphics graphics = e.Graphics;
				graphics.SmoothingMode = SmoothingMode.AntiAlias;
				graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
				graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

				using (SolidBrush brush = new SolidBrush(BackColor))
				{
					// Inflating by 2 covers a band past each edge; for example, a 200x20 client
					// area becomes 204x24 starting at (-2,-2).
					graphics.FillRectangle(brush, Rectangle.Inflate(ClientRectangle, 2, 2));
				}
				graphics.DrawRoundedRectangle(Pens.Black, ClientRectangle, 5, 3);

				if (Value >= 0)
				{
					using (SolidBrush brush = new SolidBrush(Color.FromArgb(244, 123, 34)))
					{
						// The float cast avoids integer division: Value 45 and Maximum 100 give
						// 0.45 rather than 0. The -2 inset keeps the fill inside the border.
						graphics.FillRoundedRectangleLeftPart(brush, Rectangle.Inflate(ClientRectangle, -2, -2), 5, 3, (float)Value / Maximum);
					}
				}

				if (!String.IsNullOrEmpty(CustomText))
				{
					using (Font font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold))
					{
						SizeF textSize = graphics.MeasureString(CustomText, font);
						// Centers using the control's Width and Height; for example, width 200 and
						// text 60 wide put x at 70.
						PointF location = new PointF((Width - textSize.Width) / 2, (Height - textSize.Height) / 2);
						graphics.DrawString(CustomText, font, Brushes.White, location);
					}
				}
			}
			catch(Exception ex)
			{
				log.Debug("CustomProgressBar.OnPaint error", ex);
				base.OnPaint(e);
			}
		}
	}
}
