// Part of the Texture2D stand-in (no Unity here): a plain baseline JPEG encoder for EncodeToJPG:
// YCbCr 4:4:4, the standard (Annex K) quantisation tables scaled by quality as libjpeg does, and the
// standard Huffman tables.
using System;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Encode writes SOI, a JFIF header, both quantisation tables in zigzag order, a baseline frame
    /// header for three unsubsampled components, the four Huffman tables and one interleaved scan,
    /// then EOI. Each 8x8 block is read per component in Y, Cb, Cr order, and edge blocks are
    /// padded by repeating the last column and row. The block is centred on zero, transformed and
    /// quantised by Dct, then coded as a DC difference from the previous block of the same
    /// component plus run-length AC symbols. BitWriter packs codes most significant bit first,
    /// writes a zero after each 0xFF byte and pads the last byte with one bits. Alpha is dropped.
    /// </summary>
    static class Jpeg
    {
        static readonly int[] ZigZag = {
            0, 1, 8, 16, 9, 2, 3, 10, 17, 24, 32, 25, 18, 11, 4, 5, 12, 19, 26, 33, 40, 48, 41, 34, 27, 20, 13, 6, 7, 14, 21, 28,
            35, 42, 49, 56, 57, 50, 43, 36, 29, 22, 15, 23, 30, 37, 44, 51, 58, 59, 52, 45, 38, 31, 39, 46, 53, 60, 61, 54, 47, 55, 62, 63 };
        static readonly int[] LumaQ = {
            16, 11, 10, 16, 24, 40, 51, 61, 12, 12, 14, 19, 26, 58, 60, 55, 14, 13, 16, 24, 40, 57, 69, 56, 14, 17, 22, 29, 51, 87, 80, 62,
            18, 22, 37, 56, 68, 109, 103, 77, 24, 35, 55, 64, 81, 104, 113, 92, 49, 64, 78, 87, 103, 121, 120, 101, 72, 92, 95, 98, 112, 100, 103, 99 };
        static readonly int[] ChromaQ = {
            17, 18, 24, 47, 99, 99, 99, 99, 18, 21, 26, 66, 99, 99, 99, 99, 24, 26, 56, 99, 99, 99, 99, 99, 47, 66, 99, 99, 99, 99, 99, 99,
            99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99, 99 };
        static readonly byte[] DcLumaBits = { 0, 1, 5, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0 };
        static readonly byte[] DcChromaBits = { 0, 3, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, 0, 0, 0 };
        static readonly byte[] DcValues = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
        static readonly byte[] AcLumaBits = { 0, 2, 1, 3, 3, 2, 4, 3, 5, 5, 4, 4, 0, 0, 1, 0x7d };
        static readonly byte[] AcLumaValues = {
            0x01, 0x02, 0x03, 0x00, 0x04, 0x11, 0x05, 0x12, 0x21, 0x31, 0x41, 0x06, 0x13, 0x51, 0x61, 0x07, 0x22, 0x71, 0x14, 0x32, 0x81, 0x91, 0xa1, 0x08,
            0x23, 0x42, 0xb1, 0xc1, 0x15, 0x52, 0xd1, 0xf0, 0x24, 0x33, 0x62, 0x72, 0x82, 0x09, 0x0a, 0x16, 0x17, 0x18, 0x19, 0x1a, 0x25, 0x26, 0x27, 0x28,
            0x29, 0x2a, 0x34, 0x35, 0x36, 0x37, 0x38, 0x39, 0x3a, 0x43, 0x44, 0x45, 0x46, 0x47, 0x48, 0x49, 0x4a, 0x53, 0x54, 0x55, 0x56, 0x57, 0x58, 0x59,
            0x5a, 0x63, 0x64, 0x65, 0x66, 0x67, 0x68, 0x69, 0x6a, 0x73, 0x74, 0x75, 0x76, 0x77, 0x78, 0x79, 0x7a, 0x83, 0x84, 0x85, 0x86, 0x87, 0x88, 0x89,
            0x8a, 0x92, 0x93, 0x94, 0x95, 0x96, 0x97, 0x98, 0x99, 0x9a, 0xa2, 0xa3, 0xa4, 0xa5, 0xa6, 0xa7, 0xa8, 0xa9, 0xaa, 0xb2, 0xb3, 0xb4, 0xb5, 0xb6,
            0xb7, 0xb8, 0xb9, 0xba, 0xc2, 0xc3, 0xc4, 0xc5, 0xc6, 0xc7, 0xc8, 0xc9, 0xca, 0xd2, 0xd3, 0xd4, 0xd5, 0xd6, 0xd7, 0xd8, 0xd9, 0xda, 0xe1, 0xe2,
            0xe3, 0xe4, 0xe5, 0xe6, 0xe7, 0xe8, 0xe9, 0xea, 0xf1, 0xf2, 0xf3, 0xf4, 0xf5, 0xf6, 0xf7, 0xf8, 0xf9, 0xfa };
        static readonly byte[] AcChromaBits = { 0, 2, 1, 2, 4, 4, 3, 4, 7, 5, 4, 4, 0, 1, 2, 0x77 };
        static readonly byte[] AcChromaValues = {
            0x00, 0x01, 0x02, 0x03, 0x11, 0x04, 0x05, 0x21, 0x31, 0x06, 0x12, 0x41, 0x51, 0x07, 0x61, 0x71, 0x13, 0x22, 0x32, 0x81, 0x08, 0x14, 0x42, 0x91,
            0xa1, 0xb1, 0xc1, 0x09, 0x23, 0x33, 0x52, 0xf0, 0x15, 0x62, 0x72, 0xd1, 0x0a, 0x16, 0x24, 0x34, 0xe1, 0x25, 0xf1, 0x17, 0x18, 0x19, 0x1a, 0x26,
            0x27, 0x28, 0x29, 0x2a, 0x35, 0x36, 0x37, 0x38, 0x39, 0x3a, 0x43, 0x44, 0x45, 0x46, 0x47, 0x48, 0x49, 0x4a, 0x53, 0x54, 0x55, 0x56, 0x57, 0x58,
            0x59, 0x5a, 0x63, 0x64, 0x65, 0x66, 0x67, 0x68, 0x69, 0x6a, 0x73, 0x74, 0x75, 0x76, 0x77, 0x78, 0x79, 0x7a, 0x82, 0x83, 0x84, 0x85, 0x86, 0x87,
            0x88, 0x89, 0x8a, 0x92, 0x93, 0x94, 0x95, 0x96, 0x97, 0x98, 0x99, 0x9a, 0xa2, 0xa3, 0xa4, 0xa5, 0xa6, 0xa7, 0xa8, 0xa9, 0xaa, 0xb2, 0xb3, 0xb4,
            0xb5, 0xb6, 0xb7, 0xb8, 0xb9, 0xba, 0xc2, 0xc3, 0xc4, 0xc5, 0xc6, 0xc7, 0xc8, 0xc9, 0xca, 0xd2, 0xd3, 0xd4, 0xd5, 0xd6, 0xd7, 0xd8, 0xd9, 0xda,
            0xe2, 0xe3, 0xe4, 0xe5, 0xe6, 0xe7, 0xe8, 0xe9, 0xea, 0xf2, 0xf3, 0xf4, 0xf5, 0xf6, 0xf7, 0xf8, 0xf9, 0xfa };

        // Canonical Huffman codes from the bit-length counts: code and length per symbol.
        static void Codes(byte[] bits, byte[] values, out int[] code, out int[] size)
        {
            code = new int[256]; size = new int[256];
            int c = 0, k = 0;
            for (int len = 1; len <= 16; len++)
            {
                for (int i = 0; i < bits[len - 1]; i++, k++) { code[values[k]] = c++; size[values[k]] = len; }
                c <<= 1;
            }
        }

        sealed class BitWriter
        {
            readonly Stream _s; int _acc, _n;
            public BitWriter(Stream s) { _s = s; }
            public void Write(int bits, int count)
            {
                for (int i = count - 1; i >= 0; i--)
                {
                    _acc = (_acc << 1) | ((bits >> i) & 1);
                    if (++_n == 8) { _s.WriteByte((byte)_acc); if (_acc == 0xFF) _s.WriteByte(0); _acc = 0; _n = 0; }
                }
            }
            public void Flush() { while (_n != 0) Write(1, 1); }
        }

        static int[] Scale(int[] table, int quality)
        {
            quality = Mathf.Clamp(quality, 1, 100);
            int scale = quality < 50 ? 5000 / quality : 200 - quality * 2;
            var q = new int[64];
            for (int i = 0; i < 64; i++) q[i] = Mathf.Clamp((table[i] * scale + 50) / 100, 1, 255);
            return q;
        }

        static void Marker(Stream s, int marker, byte[] body)
        {
            s.WriteByte(0xFF); s.WriteByte((byte)marker);
            s.WriteByte((byte)((body.Length + 2) >> 8)); s.WriteByte((byte)(body.Length + 2));
            s.Write(body, 0, body.Length);
        }

        static byte[] Concat(params object[] parts)
        {
            var m = new MemoryStream();
            foreach (object p in parts)
            {
                if (p is byte[]) m.Write((byte[])p, 0, ((byte[])p).Length);
                else m.WriteByte(Convert.ToByte(p));
            }
            return m.ToArray();
        }

        /// <summary>Pixels are bottom row first (Unity's order); the JPEG is written top row first.</summary>
        public static byte[] Encode(Color32[] pixels, int width, int height, int quality)
        {
            int[][] q = { Scale(LumaQ, quality), Scale(ChromaQ, quality) };
            var dc = new int[2][][]; var ac = new int[2][][];
            int[] c0, s0;
            Codes(DcLumaBits, DcValues, out c0, out s0); dc[0] = new[] { c0, s0 };
            Codes(DcChromaBits, DcValues, out c0, out s0); dc[1] = new[] { c0, s0 };
            Codes(AcLumaBits, AcLumaValues, out c0, out s0); ac[0] = new[] { c0, s0 };
            Codes(AcChromaBits, AcChromaValues, out c0, out s0); ac[1] = new[] { c0, s0 };

            var o = new MemoryStream();
            o.WriteByte(0xFF); o.WriteByte(0xD8);
            Marker(o, 0xE0, Concat(System.Text.Encoding.ASCII.GetBytes("JFIF\0"), 1, 1, 0, 0, 1, 0, 1, 0, 0));
            var dqt = new MemoryStream();
            for (int t = 0; t < 2; t++) { dqt.WriteByte((byte)t); for (int i = 0; i < 64; i++) dqt.WriteByte((byte)q[t][ZigZag[i]]); }
            Marker(o, 0xDB, dqt.ToArray());
            Marker(o, 0xC0, Concat(8, height >> 8, height & 0xFF, width >> 8, width & 0xFF, 3, 1, 0x11, 0, 2, 0x11, 1, 3, 0x11, 1));
            Marker(o, 0xC4, Concat(0x00, DcLumaBits, DcValues, 0x10, AcLumaBits, AcLumaValues, 0x01, DcChromaBits, DcValues, 0x11, AcChromaBits, AcChromaValues));
            Marker(o, 0xDA, Concat(3, 1, 0x00, 2, 0x11, 3, 0x11, 0, 63, 0));

            var bw = new BitWriter(o);
            var prevDc = new int[3];
            var block = new float[64];
            for (int by = 0; by < height; by += 8)
                for (int bx = 0; bx < width; bx += 8)
                    for (int comp = 0; comp < 3; comp++)
                    {
                        for (int y = 0; y < 8; y++)
                            for (int x = 0; x < 8; x++)
                            {
                                int px = Math.Min(bx + x, width - 1), py = Math.Min(by + y, height - 1);
                                Color32 c = pixels[(height - 1 - py) * width + px];
                                float v = comp == 0 ? 0.299f * c.r + 0.587f * c.g + 0.114f * c.b - 128f
                                        : comp == 1 ? -0.168736f * c.r - 0.331264f * c.g + 0.5f * c.b
                                        : 0.5f * c.r - 0.418688f * c.g - 0.081312f * c.b;
                                block[y * 8 + x] = v;
                            }
                        int t = comp == 0 ? 0 : 1;
                        int[] coef = Dct(block, q[t]);
                        int diff = coef[0] - prevDc[comp];
                        prevDc[comp] = coef[0];
                        int cat = Category(diff);
                        bw.Write(dc[t][0][cat], dc[t][1][cat]);
                        if (cat > 0) bw.Write(diff < 0 ? diff + (1 << cat) - 1 : diff, cat);
                        int run = 0;
                        for (int k = 1; k < 64; k++)
                        {
                            int v = coef[ZigZag[k]];
                            if (v == 0) { run++; continue; }
                            while (run > 15) { bw.Write(ac[t][0][0xF0], ac[t][1][0xF0]); run -= 16; }
                            cat = Category(v);
                            int sym = (run << 4) | cat;
                            bw.Write(ac[t][0][sym], ac[t][1][sym]);
                            bw.Write(v < 0 ? v + (1 << cat) - 1 : v, cat);
                            run = 0;
                        }
                        if (run > 0) bw.Write(ac[t][0][0x00], ac[t][1][0x00]);
                    }
            bw.Flush();
            o.WriteByte(0xFF); o.WriteByte(0xD9);
            return o.ToArray();
        }

        static int Category(int v) { v = Math.Abs(v); int n = 0; while (v > 0) { n++; v >>= 1; } return n; }

        static readonly double[,] Cos = MakeCos();
        static double[,] MakeCos()
        {
            var c = new double[8, 8];
            for (int u = 0; u < 8; u++)
                for (int x = 0; x < 8; x++) c[u, x] = (u == 0 ? Math.Sqrt(0.125) : 0.5) * Math.Cos((2 * x + 1) * u * Math.PI / 16);
            return c;
        }

        // 2-D DCT-II of one 8x8 block (rows, then columns), quantised; natural order.
        static int[] Dct(float[] b, int[] q)
        {
            var tmp = new double[64];
            for (int y = 0; y < 8; y++)
                for (int u = 0; u < 8; u++)
                {
                    double sum = 0;
                    for (int x = 0; x < 8; x++) sum += Cos[u, x] * b[y * 8 + x];
                    tmp[y * 8 + u] = sum;
                }
            var r = new int[64];
            for (int u = 0; u < 8; u++)
                for (int v = 0; v < 8; v++)
                {
                    double sum = 0;
                    for (int y = 0; y < 8; y++) sum += Cos[v, y] * tmp[y * 8 + u];
                    r[v * 8 + u] = (int)Math.Round(sum / q[v * 8 + u]);
                }
            return r;
        }
    }
}
