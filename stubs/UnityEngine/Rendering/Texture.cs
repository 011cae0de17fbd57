// Stand-in for UnityEngine's Texture, Texture2D, RenderTexture and Graphics (no Unity here, no GPU):
// textures keep their pixels in memory (row 0 is the bottom row, as in Unity); Blit copies pixels
// between textures that have them, ReadPixels reads from RenderTexture.active.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, BGRA32 = 14 }
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, RGB565 = 4, ARGB4444 = 5, Default = 7, DefaultHDR = 9, ARGBFloat = 11 }
    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum TextureWrapMode { Repeat = 0, Clamp = 1, Mirror = 2, MirrorOnce = 3 }

    public class Texture : Object
    {
        internal Color32[] pixels = new Color32[0];
        internal int w, h;

        public int width { get { return w; } }
        public int height { get { return h; } }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; } = TextureWrapMode.Repeat;
        public int anisoLevel { get; set; } = 1;

        internal void Resize(int width, int height)
        {
            w = Math.Max(0, width); h = Math.Max(0, height);
            pixels = new Color32[w * h];
        }

        internal void Fill(Color c)
        {
            Color32 c32 = c;
            for (int i = 0; i < pixels.Length; i++) pixels[i] = c32;
        }

        /// <summary>Nearest-pixel scaled copy of all of source into all of dest.</summary>
        internal static void CopyScaled(Texture src, Texture dst)
        {
            if (src.w == 0 || src.h == 0) return;
            for (int y = 0; y < dst.h; y++)
                for (int x = 0; x < dst.w; x++)
                    dst.pixels[y * dst.w + x] = src.pixels[(y * src.h / dst.h) * src.w + x * src.w / dst.w];
        }
    }

    public class Texture2D : Texture
    {
        public enum EXRFlags { None = 0, OutputAsFloat = 1, CompressZIP = 2, CompressRLE = 4, CompressPIZ = 8 }

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        /// <summary>
        /// mipChain is ignored and only one full-size level is kept, unlike Unity, which allocates
        /// a mip chain when it is true.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            Resize(width, height);
            format = textureFormat;
            name = "";
        }

        public TextureFormat format { get; private set; }

        /// <summary>How often Apply was called (pixels are kept in memory, there is nothing to upload).</summary>
        public int applyCount { get; private set; }

        public void Apply() { applyCount++; }
        public void Apply(bool updateMipmaps) { Apply(); }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { Apply(); }

        public bool Resize(int width, int height, TextureFormat format, bool hasMipMap)
        {
            Resize(width, height);
            this.format = format;
            return true;
        }

        int Index(int x, int y)
        {
            // Coordinates outside the texture clamp or repeat as the wrap mode says.
            if (wrapMode == TextureWrapMode.Clamp) { x = Mathf.Clamp(x, 0, w - 1); y = Mathf.Clamp(y, 0, h - 1); }
            else { x = ((x % w) + w) % w; y = ((y % h) + h) % h; }
            return y * w + x;
        }

        public Color GetPixel(int x, int y) { return w == 0 || h == 0 ? Color.clear : (Color)pixels[Index(x, y)]; }
        public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < w && y < h) pixels[y * w + x] = color; }

        public Color32[] GetPixels32() { return (Color32[])pixels.Clone(); }
        /// <summary>
        /// miplevel is ignored and the full-size pixels always come back; in Unity a higher mip
        /// level gives that level's smaller array.
        /// </summary>
        public Color32[] GetPixels32(int miplevel) { return GetPixels32(); }
        public void SetPixels32(Color32[] colors) { SetPixels32(colors, 0); }
        public void SetPixels32(Color32[] colors, int miplevel)
        {
            if (colors.Length != pixels.Length) throw new ArgumentException("Array size must be at least width*height");
            Array.Copy(colors, pixels, pixels.Length);
        }

        public Color[] GetPixels() { return GetPixels(0, 0, w, h); }
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            var result = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++) result[j * blockWidth + i] = pixels[(y + j) * w + x + i];
            return result;
        }

        public void SetPixels(Color[] colors) { SetPixels(0, 0, w, h, colors); }
        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            if (colors.Length < blockWidth * blockHeight) throw new ArgumentException("Array size must be at least width*height");
            for (int j = 0; j < blockHeight; j++)
                for (int i = 0; i < blockWidth; i++) pixels[(y + j) * w + x + i] = colors[j * blockWidth + i];
        }

        /// <summary>Copies the source rect of RenderTexture.active (or of a black screen when none is active) to (destX, destY).</summary>
        public void ReadPixels(Rect source, int destX, int destY) { ReadPixels(source, destX, destY, true); }
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
            RenderTexture src = RenderTexture.active;
            int sx = (int)source.x, sy = (int)source.y, sw = (int)source.width, sh = (int)source.height;
            for (int j = 0; j < sh; j++)
                for (int i = 0; i < sw; i++)
                {
                    int dx = destX + i, dy = destY + j;
                    if (dx < 0 || dy < 0 || dx >= w || dy >= h) continue;
                    int x = sx + i, y = sy + j;
                    Color32 c = new Color32(0, 0, 0, 255);
                    if (src != null && x >= 0 && y >= 0 && x < src.w && y < src.h) c = src.pixels[y * src.w + x];
                    pixels[dy * w + dx] = c;
                }
        }

        /// <summary>Decodes a PNG (8-bit grey, RGB, RGBA, grey+alpha or palette) into this texture; false when the data is not a PNG it reads.</summary>
        public bool LoadImage(byte[] data) { return LoadImage(data, false); }
        public bool LoadImage(byte[] data, bool markNonReadable)
        {
            int width, height;
            // Only PNG is decoded, so JPEG data makes this return false, whereas Unity's LoadImage
            // also reads JPG; markNonReadable is ignored here.
            Color32[] decoded = Png.Decode(data, out width, out height);
            if (decoded == null) return false;
            Resize(width, height);
            Array.Copy(decoded, pixels, decoded.Length);
            format = TextureFormat.RGBA32;
            return true;
        }

        public byte[] EncodeToPNG() { return Png.Encode(pixels, w, h); }
        public byte[] EncodeToJPG() { return EncodeToJPG(75); }
        public byte[] EncodeToJPG(int quality) { return Jpeg.Encode(pixels, w, h, quality); }
    }

    public class RenderTexture : Texture
    {
        static readonly List<RenderTexture> s_pool = new List<RenderTexture>();

        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default) { }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format)
        {
            Resize(width, height);
            this.depth = depth;
            this.format = format;
            name = "";
        }

        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public bool useMipMap { get; set; }
        public int antiAliasing { get; set; } = 1;
        public bool created { get; private set; }

        /// <summary>The texture that ReadPixels reads from; null is the screen.</summary>
        public static RenderTexture active { get; set; }

        /// <summary>
        /// Nothing is allocated: the pixels already exist from the constructor, and Create only
        /// sets the flag that IsCreated reports, where Unity allocates the texture on the GPU.
        /// </summary>
        public bool Create() { created = true; return true; }
        public void Release() { created = false; }
        public bool IsCreated() { return created; }
        /// <summary>A hint that the contents are not needed any more; the pixels are simply kept.</summary>
        public void DiscardContents() { }

        public static RenderTexture GetTemporary(int width, int height) { return GetTemporary(width, height, 0, RenderTextureFormat.Default); }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer) { return GetTemporary(width, height, depthBuffer, RenderTextureFormat.Default); }

        /// <summary>Reuses a released temporary of the same size and format, else makes a new one.</summary>
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer, RenderTextureFormat format)
        {
            lock (s_pool)
            {
                int i = s_pool.FindIndex(t => t != null && t.w == width && t.h == height && t.depth == depthBuffer && t.format == format);
                if (i >= 0) { RenderTexture t = s_pool[i]; s_pool.RemoveAt(i); return t; }
            }
            RenderTexture rt = new RenderTexture(width, height, depthBuffer, format);
            rt.Create();
            return rt;
        }

        public static void ReleaseTemporary(RenderTexture temp)
        {
            if (temp == null) return;
            lock (s_pool) if (!s_pool.Contains(temp)) s_pool.Add(temp);
        }
    }

    public static class Graphics
    {
        /// <summary>Copies source's pixels into dest (scaled); no shader runs. A null dest is the screen, which keeps no pixels.</summary>
        public static void Blit(Texture source, RenderTexture dest)
        {
            if (source != null && dest != null) Texture.CopyScaled(source, dest);
        }
        /// <summary>
        /// mat and pass are ignored, so dest gets a plain scaled copy of source; Unity draws the
        /// source through the material's shader.
        /// </summary>
        public static void Blit(Texture source, RenderTexture dest, Material mat) { Blit(source, dest); }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { Blit(source, dest); }
    }
}
