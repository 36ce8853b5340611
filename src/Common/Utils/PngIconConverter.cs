#region

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using log4net;

#endregion

namespace Common.Utils
{
    /// <summary>
    /// Turns an image (PNG) into an .ico file with one 32-bit entry. The entry is a classic bitmap
    /// rather than an embedded PNG, so every Icon reader, Mono's too, can load it.
    /// </summary>
    public static class PngIconConverter
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The icon directory holds each side in one byte, where 0 stands for 256; Mono's Icon
        /// reads that 0 as a width of 0, so the sides stay below 256.
        /// </summary>
        private const int MaxIconSize = 255;

        public static bool ConvertToIcon(Stream input, Stream output)
        {
            try
            {
                using (var image = Image.FromStream(input))
                {
                    // Larger images are scaled down to fit, keeping their proportions.
                    var scale = Math.Min(1.0, Math.Min((double)MaxIconSize / image.Width, (double)MaxIconSize / image.Height));
                    var width = Math.Max(1, (int)(image.Width * scale));
                    var height = Math.Max(1, (int)(image.Height * scale));

                    using (var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb))
                    {
                        using (var graphics = Graphics.FromImage(bitmap))
                        {
                            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            graphics.DrawImage(image, 0, 0, width, height);
                        }

                        WriteIcon(bitmap, output);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                log.Warn("ConvertToIcon error: the input is not an image that can be converted.", ex);
                return false;
            }
        }

        private static void WriteIcon(Bitmap bitmap, Stream output)
        {
            int width = bitmap.Width;
            int height = bitmap.Height;
            int xorSize = width * height * 4;
            // Each row of the 1-bit AND mask is padded to a multiple of 4 bytes.
            int andRowSize = (width + 31) / 32 * 4;
            int imageSize = 40 + xorSize + andRowSize * height;

            var writer = new BinaryWriter(output);

            // ICONDIR: reserved, type 1 (icon), one entry.
            writer.Write((short)0);
            writer.Write((short)1);
            writer.Write((short)1);

            // ICONDIRENTRY
            writer.Write((byte)width);
            writer.Write((byte)height);
            writer.Write((byte)0);
            writer.Write((byte)0);
            writer.Write((short)1);
            writer.Write((short)32);
            writer.Write(imageSize);
            writer.Write(6 + 16);

            // BITMAPINFOHEADER: the height counts the XOR and AND masks together.
            writer.Write(40);
            writer.Write(width);
            writer.Write(height * 2);
            writer.Write((short)1);
            writer.Write((short)32);
            writer.Write(0);
            writer.Write(xorSize + andRowSize * height);
            writer.Write(0);
            writer.Write(0);
            writer.Write(0);
            writer.Write(0);

            // BGRA rows, bottom-up.
            var data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                var row = new byte[width * 4];
                for (int y = height - 1; y >= 0; y--)
                {
                    Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
                    writer.Write(row);
                }
            }
            finally
            {
                bitmap.UnlockBits(data);
            }

            // The AND mask stays clear: transparency comes from the alpha channel.
            writer.Write(new byte[andRowSize * height]);
            writer.Flush();
        }
    }
}
