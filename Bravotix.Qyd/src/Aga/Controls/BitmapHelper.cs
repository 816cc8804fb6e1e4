/*
 * Overwrites the alpha byte of every pixel in a 32-bit ARGB bitmap with one fixed value and leaves
 * the colour channels untouched. It does this by locking the bitmap's memory and walking it row by
 * row through an unsafe pointer.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Aga.Controls
{
    public class BitmapHelper
    {
        /// <summary>
        /// Mirrors one 32bpp ARGB pixel as GDI+ lays it out in memory: blue, green, red, then
        /// alpha, one byte each.
        /// </summary>
        private struct PixelData
        {
            public byte B;
            public byte G;
            public byte R;
            public byte A;
        }

        public unsafe static void SetAlphaChanelValue(Bitmap image, byte value)
        {
            if (image == null)
                throw new ArgumentNullException("image");

            // Only 32bpp ARGB is accepted, because the pointer walk assumes four bytes per pixel
            // with alpha as the last byte.
            if (image.PixelFormat != PixelFormat.Format32bppArgb)
                throw new ArgumentException("Wrong PixelFormat");

            BitmapData bmData = image.LockBits(new Rectangle(0, 0, image.Width, image.Height),
                ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            PixelData* p = (PixelData*)bmData.Scan0;
            for (int y = 0; y < bmData.Height; y++)
            {
                for (int x = 0; x < bmData.Width; x++)
                {
                    p->A = value;
                    p++;
                }
                p += bmData.Stride - bmData.Width * 4;
            }
            image.UnlockBits(bmData);
        }
    }
}
