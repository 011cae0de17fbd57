// Part of the Texture2D stand-in (no Unity here): a plain PNG codec for LoadImage/EncodeToPNG.
// Writes 8-bit RGBA with filter 0; reads 8-bit grey, RGB, palette, grey+alpha and RGBA, all five
// filters, not interlaced. Pixel rows are returned bottom row first, as Unity keeps them.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    static class Png
    {
        static readonly byte[] Signature = { 137, 80, 78, 71, 13, 10, 26, 10 };
        static readonly uint[] CrcTable = MakeCrcTable();

        static uint[] MakeCrcTable()
        {
            var t = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                t[n] = c;
            }
            return t;
        }

        static uint Crc(byte[] type, byte[] data)
        {
            uint c = 0xFFFFFFFFu;
            foreach (byte b in type) c = CrcTable[(c ^ b) & 0xFF] ^ (c >> 8);
            foreach (byte b in data) c = CrcTable[(c ^ b) & 0xFF] ^ (c >> 8);
            return c ^ 0xFFFFFFFFu;
        }

        static void WriteBE(Stream s, uint v) { s.WriteByte((byte)(v >> 24)); s.WriteByte((byte)(v >> 16)); s.WriteByte((byte)(v >> 8)); s.WriteByte((byte)v); }
        static uint ReadBE(byte[] d, int o) { return (uint)(d[o] << 24 | d[o + 1] << 16 | d[o + 2] << 8 | d[o + 3]); }

        static void Chunk(Stream s, string type, byte[] data)
        {
            byte[] t = System.Text.Encoding.ASCII.GetBytes(type);
            WriteBE(s, (uint)data.Length);
            s.Write(t, 0, 4);
            s.Write(data, 0, data.Length);
            WriteBE(s, Crc(t, data));
        }

        public static byte[] Encode(Color32[] pixels, int width, int height)
        {
            var raw = new MemoryStream();
            for (int y = height - 1; y >= 0; y--)
            {
                raw.WriteByte(0);
                for (int x = 0; x < width; x++)
                {
                    Color32 c = pixels[y * width + x];
                    raw.WriteByte(c.r); raw.WriteByte(c.g); raw.WriteByte(c.b); raw.WriteByte(c.a);
                }
            }
            var z = new MemoryStream();
            using (var zs = new ZLibStream(z, CompressionLevel.Optimal, true)) raw.WriteTo(zs);

            var ihdr = new MemoryStream();
            WriteBE(ihdr, (uint)width); WriteBE(ihdr, (uint)height);
            ihdr.Write(new byte[] { 8, 6, 0, 0, 0 }, 0, 5);

            var png = new MemoryStream();
            png.Write(Signature, 0, 8);
            Chunk(png, "IHDR", ihdr.ToArray());
            Chunk(png, "IDAT", z.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        /// <summary>
        /// Data that is not a PNG, such as a JPEG file, gives null here, whereas Unity's LoadImage
        /// reads JPEG as well as PNG.
        /// </summary>
        public static Color32[] Decode(byte[] data, out int width, out int height)
        {
            width = height = 0;
            if (data == null || data.Length < 8) return null;
            for (int i = 0; i < 8; i++) if (data[i] != Signature[i]) return null;

            int bitDepth = 0, colorType = 0, interlace = 0;
            byte[] palette = null, paletteAlpha = null;
            var idat = new MemoryStream();
            int pos = 8;
            while (pos + 8 <= data.Length)
            {
                int len = (int)ReadBE(data, pos);
                string type = System.Text.Encoding.ASCII.GetString(data, pos + 4, 4);
                int start = pos + 8;
                if (len < 0 || start + len > data.Length) return null;
                if (type == "IHDR")
                {
                    width = (int)ReadBE(data, start); height = (int)ReadBE(data, start + 4);
                    bitDepth = data[start + 8]; colorType = data[start + 9]; interlace = data[start + 12];
                }
                else if (type == "PLTE") { palette = new byte[len]; Array.Copy(data, start, palette, 0, len); }
                else if (type == "tRNS") { paletteAlpha = new byte[len]; Array.Copy(data, start, paletteAlpha, 0, len); }
                else if (type == "IDAT") idat.Write(data, start, len);
                else if (type == "IEND") break;
                pos = start + len + 4;
            }
            if (width <= 0 || height <= 0 || bitDepth != 8 || interlace != 0) return null;
            int channels;
            switch (colorType)
            {
                case 0: channels = 1; break;
                case 2: channels = 3; break;
                case 3: channels = 1; if (palette == null) return null; break;
                case 4: channels = 2; break;
                case 6: channels = 4; break;
                default: return null;
            }

            int stride = width * channels;
            byte[] raw = new byte[(stride + 1) * height];
            idat.Position = 0;
            using (var zs = new ZLibStream(idat, CompressionMode.Decompress))
            {
                int read = 0, n;
                while (read < raw.Length && (n = zs.Read(raw, read, raw.Length - read)) > 0) read += n;
                if (read < raw.Length) return null;
            }

            var result = new Color32[width * height];
            byte[] prev = new byte[stride], cur = new byte[stride];
            for (int y = 0; y < height; y++)
            {
                int filter = raw[y * (stride + 1)];
                Array.Copy(raw, y * (stride + 1) + 1, cur, 0, stride);
                for (int i = 0; i < stride; i++)
                {
                    int a = i >= channels ? cur[i - channels] : 0, b = prev[i], c = i >= channels ? prev[i - channels] : 0;
                    int add;
                    switch (filter)
                    {
                        case 0: add = 0; break;
                        case 1: add = a; break;
                        case 2: add = b; break;
                        case 3: add = (a + b) >> 1; break;
                        case 4:
                            int p = a + b - c, pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c);
                            add = pa <= pb && pa <= pc ? a : pb <= pc ? b : c;
                            break;
                        default: return null;
                    }
                    cur[i] = (byte)(cur[i] + add);
                }
                int row = height - 1 - y;
                for (int x = 0; x < width; x++)
                {
                    int o = x * channels;
                    Color32 px;
                    switch (colorType)
                    {
                        case 0: px = new Color32(cur[o], cur[o], cur[o], 255); break;
                        case 2: px = new Color32(cur[o], cur[o + 1], cur[o + 2], 255); break;
                        case 3:
                            int k = cur[o];
                            if (k * 3 + 2 >= palette.Length) return null;
                            px = new Color32(palette[k * 3], palette[k * 3 + 1], palette[k * 3 + 2], paletteAlpha != null && k < paletteAlpha.Length ? paletteAlpha[k] : (byte)255);
                            break;
                        case 4: px = new Color32(cur[o], cur[o], cur[o], cur[o + 1]); break;
                        default: px = new Color32(cur[o], cur[o + 1], cur[o + 2], cur[o + 3]); break;
                    }
                    result[row * width + x] = px;
                }
                byte[] t = prev; prev = cur; cur = t;
            }
            return result;
        }
    }
}
