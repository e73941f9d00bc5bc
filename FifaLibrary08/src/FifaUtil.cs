/*
 * Helpers shared by the formats: NUL-ended strings at absolute offsets, byte and endian
 * arithmetic, the day-count dates, name hashes, wildcard matching and bitmap copies. The string
 * helpers put the stream position back, so callers can use a string area while walking records.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace FifaLibrary08
{
    /// <summary>
    /// Helpers shared by the file formats. The name hash and its bucket, and the day count of
    /// dates, are the project's own: ComputeHash is 32-bit FNV-1a over the lower-case name with
    /// '/' for '\'; ComputeBucket folds the hash with the extension's hash into 0..255; dates count
    /// days from 14 October 1582.
    /// </summary>
    public static class FifaUtil
    {
        private static readonly DateTime s_DateBase = new DateTime(1582, 10, 14);

        /// <summary>
        /// Reads one char per byte from the absolute offset until a NUL or the end of the stream,
        /// then restores the position.
        /// </summary>
        public static string ReadString(BinaryReader r, int offset)
        {
            long position = r.BaseStream.Position;
            r.BaseStream.Position = offset;
            StringBuilder sb = new StringBuilder();
            int b;
            while ((b = r.BaseStream.ReadByte()) > 0)
                sb.Append((char)b);
            r.BaseStream.Position = position;
            return sb.ToString();
        }

        public static int WriteString(BinaryWriter w, int offset, string s)
        {
            long position = w.BaseStream.Position;
            w.BaseStream.Position = offset;
            foreach (char c in s)
                w.Write((byte)c);
            w.Write((byte)0);
            w.BaseStream.Position = position;
            // The offset just past the NUL lets calls pack strings back to back: "abc" written at
            // 100 returns 104, where the next string goes.
            return offset + StringSize(s);
        }

        public static int StringSize(string s)
        {
            return s.Length + 1;
        }

        /// <summary>
        /// Always consumes length bytes; the text ends at the first NUL, or spans all bytes when
        /// there is none.
        /// </summary>
        public static string ReadNullTerminatedByteArray(BinaryReader r, int length)
        {
            byte[] bytes = r.ReadBytes(length);
            int n = Array.IndexOf(bytes, (byte)0);
            if (n < 0)
                n = bytes.Length;
            return Encoding.ASCII.GetString(bytes, 0, n);
        }

        public static string PadBlanks(string s, int width)
        {
            return s.PadLeft(width);
        }

        public static int RoundUp4(int n)
        {
            // 5 gives 8, while 8 and 0 stay as they are.
            return (n + 3) & ~3;
        }

        public static int SwapEndian(int n)
        {
            uint u = (uint)n;
            // 0x11223344 becomes 0x44332211.
            return (int)((u >> 24) | ((u >> 8) & 0xFF00) | ((u << 8) & 0xFF0000) | (u << 24));
        }

        public static DateTime ConvertToDate(int days)
        {
            return s_DateBase.AddDays(days);
        }

        public static int ConvertFromDate(DateTime date)
        {
            // The time of day is dropped, so any moment of the day after the base gives 1.
            return (int)(date.Date - s_DateBase).TotalDays;
        }

        public static int ComputeHash(string name)
        {
            uint hash = 2166136261;
            foreach (char c in name.ToLowerInvariant().Replace('\\', '/'))
            {
                hash ^= (byte)c;
                hash *= 16777619;
            }
            return (int)hash;
        }

        public static int ComputeBucket(int hash, string extension)
        {
            int h = hash ^ ComputeHash(extension == null ? String.Empty : extension);
            // The low byte kept is the XOR of all four bytes of h: h = 0x01020304 gives 1 ^ 2 ^ 3
            // ^ 4 = 4.
            return (h ^ (h >> 8) ^ (h >> 16) ^ (h >> 24)) & 0xFF;
        }

        /// <summary>
        /// '*' stands for any run of characters and '?' for one; case is ignored.
        /// </summary>
        public static bool CompareWildcardString(string wildcard, string name)
        {
            // Regex.Escape turns * and ? into \* and \?, which are then swapped for .* and .; the
            // anchors make the whole name match, so "*.fsh" matches "Kit.FSH" but not
            // "kit.fsh.bak".
            string pattern = "^" + Regex.Escape(wildcard).Replace("\\*", ".*").Replace("\\?", ".") + "$";
            return Regex.IsMatch(name, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        /// <summary>
        /// Makes the colour of the top-left pixel transparent.
        /// </summary>
        public static Bitmap MakeAutoTransparent(Bitmap bitmap)
        {
            // Works on a copy, leaving the bitmap passed in unchanged.
            Bitmap result = new Bitmap(bitmap);
            result.MakeTransparent(result.GetPixel(0, 0));
            return result;
        }

        public static void RemapRectangle(Bitmap source, Rectangle sourceRect, Bitmap destination, Rectangle destinationRect)
        {
            using (Graphics g = Graphics.FromImage(destination))
            {
                g.DrawImage(source, destinationRect, sourceRect, GraphicsUnit.Pixel);
            }
        }
    }
}
