using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace FifaLibrary08
{
    /// <summary>
    /// One image of an Fsh: int32 format code (always 0x7D: 32-bit ARGB), int32 width,
    /// int32 height, then width * height pixels of 4 bytes B, G, R, A, rows from the top.
    /// </summary>
    public class FshImage
    {
        private const int c_Argb32 = 0x7D;

        private int m_Width;
        private int m_Height;
        private byte[] m_RawData;
        private Bitmap m_Bitmap;

        internal FshImage(BinaryReader r)
        {
            r.ReadInt32();
            m_Width = r.ReadInt32();
            m_Height = r.ReadInt32();
            m_RawData = r.ReadBytes(m_Width * m_Height * 4);
        }

        // Bytes taken in the fsh file
        internal int Size
        {
            get { return 12 + m_RawData.Length; }
        }

        // Null for an image without pixels
        public Bitmap Bitmap
        {
            get
            {
                if (m_Bitmap == null && m_Width > 0 && m_Height > 0)
                {
                    m_Bitmap = new Bitmap(m_Width, m_Height, PixelFormat.Format32bppArgb);
                    CopyPixels(m_Bitmap, m_RawData, ImageLockMode.WriteOnly);
                }
                return m_Bitmap;
            }
        }

        public void ReplaceBitmap(Bitmap bitmap)
        {
            byte[] rawData = new byte[bitmap.Width * bitmap.Height * 4];
            CopyPixels(bitmap, rawData, ImageLockMode.ReadOnly);
            ReplaceRawData(rawData, bitmap.Width, bitmap.Height);
        }

        // The pixel bytes, in the layout described above
        public byte[] GetRawData()
        {
            return m_RawData;
        }

        public void ReplaceRawData(byte[] rawData, int width, int height)
        {
            if (rawData.Length != width * height * 4)
                throw new ArgumentException("Raw data size does not match " + width + "x" + height);
            m_RawData = rawData;
            m_Width = width;
            m_Height = height;
            m_Bitmap = null;
        }

        internal void Save(BinaryWriter w)
        {
            w.Write(c_Argb32);
            w.Write(m_Width);
            w.Write(m_Height);
            w.Write(m_RawData);
        }

        // Copies between the bitmap and the raw bytes: ReadOnly reads the bitmap, WriteOnly fills it
        private static void CopyPixels(Bitmap bitmap, byte[] rawData, ImageLockMode mode)
        {
            int rowSize = bitmap.Width * 4;
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), mode, PixelFormat.Format32bppArgb);
            for (int y = 0; y < bitmap.Height; y++)
            {
                IntPtr row = data.Scan0 + y * data.Stride;
                if (mode == ImageLockMode.ReadOnly)
                    Marshal.Copy(row, rawData, y * rowSize, rowSize);
                else
                    Marshal.Copy(rawData, y * rowSize, row, rowSize);
            }
            bitmap.UnlockBits(data);
        }
    }
}
