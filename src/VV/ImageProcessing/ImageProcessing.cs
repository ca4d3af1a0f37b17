/*
 * Two static GDI+ helpers for bitmaps: one draws a second image over a first with scaled opacity,
 * the other copies out the pixel bytes that follow the header of a BMP encoding.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace VV.ImageProcessing
{
    class ImageProcessing
    {
        /// <summary>
        ///  Blend Image1 (blend base) by Image2 (blend color) with Alpha alpha
        /// </summary>
        public static void MatrixBlend(Bitmap image1, Bitmap image2, byte alpha)
        {
            // The matrix leaves RGB unchanged and multiplies only alpha by a. For example, alpha
            // 128 gives a ≈ 0.502, so an opaque image2 pixel is drawn at about half opacity over
            // image1.
            float a = alpha / 255.0f;
            ColorMatrix matrix = new ColorMatrix(new float[][]{
                new float[] {1,0,0,0,0},
                new float[] {0,1,0,0,0},
                new float[] {0,0,1,0,0},
                new float[] {0,0,0,a,0},
                new float[] {0,0,0,0,1}});

            ImageAttributes imgAtt = new ImageAttributes();
            imgAtt.SetColorMatrix(matrix);
            using (Graphics memGrap = Graphics.FromImage(image1))
            {
                memGrap.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                memGrap.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                // image2 is stretched to fill image1's full size, and image1 is modified in place.
                memGrap.DrawImage(image2, new Rectangle(0, 0, image1.Width, image1.Height), 0, 0, image2.Width, image2.Height, GraphicsUnit.Pixel, imgAtt);
            }
        }

        public static void ConvertBitmapToRawBuffer(Bitmap bitmap, byte[] buffer)
        {
            using (MemoryStream fileStream = new MemoryStream())
            {
                bitmap.Save(fileStream, ImageFormat.Bmp);
                byte[] bmpFileBytes = fileStream.GetBuffer();
                // 54 is the 14-byte BMP file header plus the 40-byte info header; buffer.Length
                // alone decides how many bytes are copied.
                Array.Copy(bmpFileBytes, 54, buffer, 0, buffer.Length); //raw image located at 54 index of bitmap file buffer
            }
        }
    }
}
