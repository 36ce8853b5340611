/*
 * Renders a 200 by 24 CustomProgressBar into a bitmap and checks single pixels. The checks cover
 * the orange value fill, the gray remainder, the black rounded border and the background left
 * outside a rounded corner. They also check that near-white text appears only in the middle, and
 * not at all when no custom text is set.
 */
using System.Drawing;
using System.Linq;
using Downloader.Controls;
using Xunit;

namespace Common.Tests
{
    /// <summary>
    /// Needs a display and visual styles: the README's test command runs under xvfb-run with
    /// MONO_VISUAL_STYLES=gtkplus.
    /// </summary>
    public class CustomProgressBarTests
    {
        /// <summary>
        /// This is the fill colour expected for the value part of the bar.
        /// </summary>
        private static readonly Color Orange = Color.FromArgb(244, 123, 34);

        private static Bitmap Draw(string customText)
        {
            // Value 30 of Maximum 120 is 25%, the quarter the pixel checks rely on; the bar is
            // disposed once it has been drawn.
            using (var bar = new CustomProgressBar { Width = 200, Height = 24, Maximum = 120, Value = 30, BackColor = Color.Gray, CustomText = customText })
            {
                var bitmap = new Bitmap(bar.Width, bar.Height);
                bar.DrawToBitmap(bitmap, new Rectangle(0, 0, bar.Width, bar.Height));
                return bitmap;
            }
        }

        /// <summary>
        /// The threshold picks out text pixels, including lighter anti-aliased ones, and excludes
        /// gray (128) and the orange fill, whose green is 123.
        /// </summary>
        private static bool IsWhite(Color c) => c.R > 230 && c.G > 230 && c.B > 230;

        [Fact]
        public void FillsTheValuePartOrangeInsideTheRoundedBorderWithTextInTheMiddle()
        {
            using (var bitmap = Draw("25%"))
            {
                // A quarter of the inset bar (x 2 to 198) is x 2 to 51.
                Assert.Equal(Orange.ToArgb(), bitmap.GetPixel(10, 12).ToArgb());
                // A point near the top edge, but away from the corners, is still inside the fill.
                Assert.Equal(Orange.ToArgb(), bitmap.GetPixel(48, 4).ToArgb());
                // x 55 lies past the fill's end at 51.
                Assert.NotEqual(Orange.ToArgb(), bitmap.GetPixel(55, 12).ToArgb());
                Assert.Equal(Color.Gray.ToArgb(), bitmap.GetPixel(150, 12).ToArgb());

                // The border lies on row 0, row 23 and column 199, the last pixels inside the
                // rectangle, because the outline is drawn one pixel smaller.
                Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(100, 0).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(100, 23).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(199, 12).ToArgb());
                // The corner pixel falls outside the rounded border, so it keeps the background.
                Assert.Equal(Color.Gray.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());

                var white = Enumerable.Range(0, 200).SelectMany(x => Enumerable.Range(0, 24), (x, y) => new Point(x, y))
                    .Where(p => IsWhite(bitmap.GetPixel(p.X, p.Y))).ToList();
                Assert.NotEmpty(white);
                // Every white pixel lies between x 70 and 130, around the centre at 100.
                Assert.All(white, p => Assert.InRange(p.X, 70, 130));
            }
        }

        [Fact]
        public void NoCustomTextDrawsNoText()
        {
            using (var bitmap = Draw(null))
            {
                for (var x = 0; x < 200; x++)
                {
                    for (var y = 0; y < 24; y++)
                    {
                        // With null text, no pixel anywhere may be near white.
                        Assert.False(IsWhite(bitmap.GetPixel(x, y)));
                    }
                }
            }
        }
    }
}
