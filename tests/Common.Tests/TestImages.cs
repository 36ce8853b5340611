/*
 * Builds PNG images in memory for tests: Png fills a width-by-height bitmap with one colour
 * through GDI+ and returns the encoded bytes.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Common.Tests
{
    public static class TestImages
    {
        /// <summary>
        /// A PNG of one colour.
        /// </summary>
        public static byte[] Png(int width, int height, Color color)
        {
            using (var bitmap = new Bitmap(width, height))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var stream = new MemoryStream())
            {
                graphics.Clear(color);
                bitmap.Save(stream, ImageFormat.Png);
                // ToArray copies the whole stream whatever its position, so no rewind is needed
                // after Save.
                return stream.ToArray();
            }
        }
    }
}
