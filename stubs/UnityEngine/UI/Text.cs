// Stand-in for Unity's uGUI Text, Font, TextAnchor and the wrap modes (no Unity here, nothing is drawn).
// Without font files, glyphs are estimated: a narrow character is half the font size wide, a wide
// (CJK, full-width) one the full font size, and a line is fontSize * lineSpacing high. The mesh has
// one quad per character of the string, rich-text tag characters as empty quads, as in Unity.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    public enum TextAnchor
    {
        UpperLeft, UpperCenter, UpperRight,
        MiddleLeft, MiddleCenter, MiddleRight,
        LowerLeft, LowerCenter, LowerRight
    }

    public enum HorizontalWrapMode { Wrap, Overflow }
    public enum VerticalWrapMode { Truncate, Overflow }

    public class Font : Object
    {
        public delegate void FontTextureRebuildCallback();
    }
}

namespace UnityEngine.UI
{
    public class Text : MaskableGraphic, ILayoutElement
    {
        private static readonly Regex s_Tag = new Regex(@"</?(b|i|color|size|material|quad)(=[^>]*)?>", RegexOptions.Compiled);

        [SerializeField] protected string m_Text = string.Empty;
        [SerializeField] private Font m_Font;
        [SerializeField] private int m_FontSize = 14;
        [SerializeField] private float m_LineSpacing = 1f;
        [SerializeField] private TextAnchor m_Alignment = TextAnchor.UpperLeft;
        [SerializeField] private bool m_RichText = true;
        [SerializeField] private HorizontalWrapMode m_HorizontalOverflow = HorizontalWrapMode.Wrap;
        [SerializeField] private VerticalWrapMode m_VerticalOverflow = VerticalWrapMode.Truncate;

        public virtual string text
        {
            get { return m_Text; }
            set
            {
                if (value == null) value = "";
                if (m_Text == value) return;
                m_Text = value;
                SetVerticesDirty();
                SetLayoutDirty();
            }
        }

        public Font font
        {
            get { return m_Font; }
            set { if (m_Font != value) { m_Font = value; SetAllDirty(); } }
        }

        public int fontSize
        {
            get { return m_FontSize; }
            set { if (m_FontSize != value) { m_FontSize = value; SetVerticesDirty(); SetLayoutDirty(); } }
        }

        public float lineSpacing
        {
            get { return m_LineSpacing; }
            set { if (m_LineSpacing != value) { m_LineSpacing = value; SetVerticesDirty(); SetLayoutDirty(); } }
        }

        public TextAnchor alignment
        {
            get { return m_Alignment; }
            set { if (m_Alignment != value) { m_Alignment = value; SetVerticesDirty(); } }
        }

        public bool supportRichText
        {
            get { return m_RichText; }
            set { if (m_RichText != value) { m_RichText = value; SetVerticesDirty(); SetLayoutDirty(); } }
        }

        public HorizontalWrapMode horizontalOverflow
        {
            get { return m_HorizontalOverflow; }
            set { if (m_HorizontalOverflow != value) { m_HorizontalOverflow = value; SetVerticesDirty(); SetLayoutDirty(); } }
        }

        public VerticalWrapMode verticalOverflow
        {
            get { return m_VerticalOverflow; }
            set { if (m_VerticalOverflow != value) { m_VerticalOverflow = value; SetVerticesDirty(); } }
        }

        // A laid-out character: its line, its x offset in the line and its advance.
        private struct Glyph
        {
            public int line;
            public float x;
            public float width;
        }

        private float Advance(char c)
        {
            if (c == '\n' || c == '\r') return 0f;
            bool wide = c >= 0x1100 && (c <= 0x115F || (c >= 0x2E80 && c <= 0xA4CF) || (c >= 0xAC00 && c <= 0xD7A3)
                || (c >= 0xF900 && c <= 0xFAFF) || (c >= 0xFE30 && c <= 0xFE4F) || (c >= 0xFF00 && c <= 0xFF60) || (c >= 0xFFE0 && c <= 0xFFE6));
            return wide ? m_FontSize : m_FontSize * 0.5f;
        }

        // Places every character of the string on lines, wrapping at maxWidth; returns the line widths.
        private List<float> Layout(string s, float maxWidth, Glyph[] glyphs)
        {
            var isTag = new bool[s.Length];
            if (m_RichText)
                foreach (Match m in s_Tag.Matches(s))
                    for (int k = m.Index; k < m.Index + m.Length; k++) isTag[k] = true;
            var widths = new List<float> { 0f };
            int line = 0;
            float x = 0f;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                float w = isTag[i] ? 0f : Advance(c);
                if (c == '\n')
                {
                    glyphs[i] = new Glyph { line = line, x = x, width = 0f };
                    line++;
                    x = 0f;
                    widths.Add(0f);
                    continue;
                }
                // The break comes before whichever character would pass maxWidth, even in the
                // middle of a word, and a space can begin the new line; Unity's Wrap mode breaks
                // at word boundaries instead.
                if (w > 0f && x > 0f && x + w > maxWidth + 0.001f)
                {
                    line++;
                    x = 0f;
                    widths.Add(0f);
                }
                glyphs[i] = new Glyph { line = line, x = x, width = w };
                x += w;
                widths[line] = x;
            }
            return widths;
        }

        private float LineHeight { get { return m_FontSize * m_LineSpacing; } }

        public virtual float preferredWidth
        {
            get
            {
                var s = m_Text ?? "";
                var widths = Layout(s, float.PositiveInfinity, new Glyph[s.Length]);
                float max = 0f;
                foreach (var w in widths) max = Mathf.Max(max, w);
                return max;
            }
        }

        public virtual float preferredHeight
        {
            get
            {
                var s = m_Text ?? "";
                float wrap = m_HorizontalOverflow == HorizontalWrapMode.Wrap && rectTransform != null ? rectTransform.rect.width : float.PositiveInfinity;
                var widths = Layout(s, wrap, new Glyph[s.Length]);
                return widths.Count * LineHeight;
            }
        }

        public virtual float minWidth { get { return 0; } }
        public virtual float minHeight { get { return 0; } }
        public virtual float flexibleWidth { get { return -1; } }
        public virtual float flexibleHeight { get { return -1; } }
        public virtual int layoutPriority { get { return 0; } }
        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }

        // One quad per character (top-left, top-right, bottom-right, bottom-left), aligned in the rect.
        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            // Unlike Unity, whose Text leaves the mesh empty while font is null, this stub lays
            // out and fills quads with no font assigned.
            toFill.Clear();
            var s = m_Text ?? "";
            if (s.Length == 0) return;
            var r = GetPixelAdjustedRect();
            float wrap = m_HorizontalOverflow == HorizontalWrapMode.Wrap ? r.width : float.PositiveInfinity;
            var glyphs = new Glyph[s.Length];
            var widths = Layout(s, wrap, glyphs);
            int col = (int)m_Alignment % 3, row = (int)m_Alignment / 3;
            float lh = LineHeight;
            // m_VerticalOverflow is never read here, so with Truncate the lines below the rect's
            // bottom still get quads, whereas Unity drops the lines that do not fit.
            float blockHeight = widths.Count * lh;
            float top = r.yMax - (r.height - blockHeight) * row * 0.5f;
            var c = (Color32)color;
            for (int i = 0; i < s.Length; i++)
            {
                var g = glyphs[i];
                float left = r.xMin + (r.width - widths[g.line]) * col * 0.5f + g.x;
                float yTop = top - g.line * lh;
                float yBottom = yTop - m_FontSize;
                if (g.width <= 0f) yBottom = yTop;
                int start = toFill.currentVertCount;
                toFill.AddVert(new Vector3(left, yTop), c, new Vector2(0f, 1f));
                toFill.AddVert(new Vector3(left + g.width, yTop), c, new Vector2(1f, 1f));
                toFill.AddVert(new Vector3(left + g.width, yBottom), c, new Vector2(1f, 0f));
                toFill.AddVert(new Vector3(left, yBottom), c, new Vector2(0f, 0f));
                toFill.AddTriangle(start, start + 1, start + 2);
                toFill.AddTriangle(start + 2, start + 3, start);
            }
        }
    }
}
