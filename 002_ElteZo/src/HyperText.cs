/*
 * Text component that turns url and msg tags into coloured, clickable links with optional
 * underlines. UpdateContent rewrites each tag as a color tag and records its position.
 * OnPopulateMesh measures each link's character quads into per-line rectangles, and one frame
 * later CreateLines places underline Images under them. Pointer down picks the link nearest the
 * press within Border and shows a tinted copy of the text; pointer up fires NotifyUrl, NotifyMsg
 * or Application.OpenURL if that link is still focused.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class HyperText : Text, IPointerDownHandler, IEventSystemHandler, IPointerUpHandler, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    /// <summary>
    /// One parsed link: its tag name, value and colour, its position in the rewritten text, and its
    /// on-screen rectangles and underlines.
    /// </summary>
    public class HyperTextInfo
    {
        public string key;
        public string value;
        public Color color;
        /// <summary>
        /// Index of the link's "&lt;color=" tag in the rewritten text, used to splice in the
        /// highlight colour.
        /// </summary>
        public int startIndex;
        /// <summary>
        /// Index of the first visible character, 17 past startIndex.
        /// </summary>
        public int index;
        public int length;

        /// <summary>
        /// One rectangle per rendered line of the link, in local space, rebuilt in OnPopulateMesh.
        /// </summary>
        public List<Rect> rectList = new List<Rect>();
        public List<Image> lineList = new List<Image>();

        /// <summary>
        /// 计算给定位置与本点击区域的距离,0位于区域内部
        /// </summary>
        public float Distance(Vector2 pos, float border)
        {
            // Stays float.MaxValue if no rectangle lies within border on both axes.
            float distance = float.MaxValue;
            foreach (Rect rect in rectList)
            {
                float area = 0f;
                // A rectangle is skipped when the point lies border or more outside it on either
                // axis; otherwise the gaps on both axes are summed. Example: 5 left of xMin and 3
                // below yMin with border 10 gives 8, and a point inside gives 0.
                if (pos.x < rect.xMin)
                {
                    if (rect.xMin - pos.x < border)
                    {
                        area += rect.xMin - pos.x;
                    }
                    else continue;
                }
                if (pos.x > rect.xMax)
                {
                    if (pos.x - rect.xMax < border)
                    {
                        area += pos.x - rect.xMax;
                    }
                    else continue;
                }
                if (pos.y < rect.yMin)
                {
                    if (rect.yMin - pos.y < border)
                    {
                        area += rect.yMin - pos.y;
                    }
                    else continue;
                }
                if (pos.y > rect.yMax)
                {
                    if (pos.y - rect.yMax < border)
                    {
                        area += pos.y - rect.yMax;
                    }
                    else continue;
                }
                if (area < distance)
                {
                    distance = area;
                }
            }
            return distance;
        }
    }
    //超链接内容
    public string text { get { return Text; } set { Text = value; UpdateContent(); } }
    //点击高亮色
    [SerializeField] public Color Highlight = new Color(1f, 1f, 1f, 1f);
    [Obsolete("now using color tint to show press state.")]
    [SerializeField] public Color PressDown = new Color(1f, 1f, 1f, 1f);
    //点击判定范围外延
    [SerializeField] public float Border = 10;
    //是否显示底部划线
    [SerializeField] public bool Underline = true;

    /// <summary>
    /// When NotifyUrl is unset, a url link opens through Application.OpenURL; a msg link without
    /// NotifyMsg does nothing.
    /// </summary>
    public Action<string> NotifyMsg;
    public Action<string> NotifyUrl;

    /// <summary>
    /// Raw markup with link tags; the text property reads and writes this field, and setting it
    /// reparses the links.
    /// </summary>
    [SerializeField][TextArea(3, 10)] protected string Text = "";
    /// <summary>
    /// Optional ScrollRect that receives forwarded drag events so the text can sit inside a scroll
    /// view.
    /// </summary>
    [SerializeField] public ScrollRect Scroll;
    /// <summary>
    /// Underline Images owned by this component, reused in order and trimmed by Clear.
    /// </summary>
    [SerializeField] protected List<Image> _imageList = new List<Image>();
    /// <summary>
    /// Group 1 is url or msg, group 2 the value, group 4 an optional colour and group 5 the label;
    /// \1 requires the closing tag to match the opening one.
    /// </summary>
    protected readonly Regex s_Regex = new Regex(@"<\s*(url|msg)\s*=(.+?)\s*(color=(.+?))*>(.*?)<\s*/\1\s*>", RegexOptions.Multiline);
    protected List<HyperTextInfo> _infoList = new List<HyperTextInfo>();
    /// <summary>
    /// Link pressed in the current gesture, or null when the press hit no link.
    /// </summary>
    protected HyperTextInfo _pointDown = null;
    /// <summary>
    /// _originalText is the rewritten text, and _highlightText is the same text with the pressed
    /// link's colour tinted.
    /// </summary>
    protected string _originalText;
    protected string _highlightText;
    protected bool _focused = false;
    /// <summary>
    /// Pending underline rebuild, stopped and restarted on every mesh rebuild.
    /// </summary>
    protected Coroutine _createLinesCoroutine;

    protected override void Awake()
    {
        base.Awake();
        UpdateContent();
    }

    /// <summary>
    /// 颜色转换：Color->Hex ，包含alpha
    /// </summary>
    protected string GetColorStr(Color color)
    {
        // Each channel is truncated to an int and written as two uppercase hex digits. Color(1,
        // 0.5, 0, 1) gives "#FF7F00FF", because 0.5 times 255 is 127.5, which truncates to 127.
        return "#" + ((int)(color.r * 255)).ToString("X2")
            + ((int)(color.g * 255)).ToString("X2")
            + ((int)(color.b * 255)).ToString("X2")
            + ((int)(color.a * 255)).ToString("X2");
    }

    /// <summary>
    /// 颜色转换hex -> color
    /// </summary>
    protected Color ParseColorStr(string str)
    {
        // Falls back to Highlight when fewer than six hex digits remain, which includes links with
        // no colour attribute; six digits give an alpha of 1.
        Color color = Highlight;
        str = str.Trim();
        str = str.TrimStart('#');
        if (str.Length >= 6)
        {
            color.r = Convert.ToInt32(str.Substring(0, 2), 16) / 255f;
            color.g = Convert.ToInt32(str.Substring(2, 2), 16) / 255f;
            color.b = Convert.ToInt32(str.Substring(4, 2), 16) / 255f;

            if (str.Length >= 8)
            {
                color.a = Convert.ToInt32(str.Substring(6, 2), 16) / 255f;
            }
            else
            {
                color.a = 1f;
            }
        }
        return color;
    }

    protected Color TintColor(Color color, float value = 0.7f)
    {
        // Darkens only RGB and leaves alpha untouched: (1, 0.5, 0) at 0.7 gives (0.7, 0.35, 0).
        color.r *= value;
        color.g *= value;
        color.b *= value;
        return color;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        Vector2 lp;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, eventData.position, canvas.worldCamera, out lp);
        if (_pointDown != null && _focused == true)
        {
            // 恢复
            SetFocus(false);
        }
        _pointDown = null; //reset
        _focused = false;

        float minDist = float.MaxValue;
        HyperTextInfo minInfo = null;
        // Picks the link with the smallest Distance; links more than Border away return
        // float.MaxValue and so are never chosen.
        foreach (HyperTextInfo info in _infoList)
        {
            var distance = info.Distance(lp, Border);
            if (distance < minDist)
            {
                minDist = distance;
                minInfo = info;
            }
        }

        if (minInfo != null)
        {
            _pointDown = minInfo;
            // Replaces the 9 characters from startIndex + 7 to startIndex + 16, which are the
            // "#RRGGBBAA" after "<color=", with the tinted colour.
            _highlightText = _originalText.Substring(0, _pointDown.startIndex + 7) + GetColorStr(TintColor(minInfo.color, 0.7f)) + _originalText.Substring(_pointDown.startIndex + 16);
            SetFocus(true);
        }
    }

    public virtual void OnBeginDrag(PointerEventData eventData)
    {
        if (Scroll != null)
            Scroll.OnBeginDrag(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        // 有些手机不支持在文本框Drag期间就刷新点击反馈的状态(Pad),这里主动恢复(之后OnPointerUp将不会响应)
        Vector2 lp;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, eventData.position, canvas.worldCamera, out lp);
        if (_pointDown != null)
        {
            // Stays focused while the pointer is within Border of the pressed link and unfocuses
            // once it leaves, so a release outside fires nothing.
            if (_pointDown.Distance(lp, Border) < float.MaxValue)
            {
                SetFocus(true);
            }
            else
            {
                SetFocus(false);
            }
        }
        if (Scroll != null)
            Scroll.OnDrag(eventData);
    }

    public virtual void OnEndDrag(PointerEventData eventData)
    {
        if (Scroll != null)
            Scroll.OnEndDrag(eventData);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        // Fires only when the press landed on a link and the pointer is still on it.
        if (_pointDown != null && _focused == true)
        {
            switch (_pointDown.key)
            {
                case "url":
                    {
                        if (NotifyUrl != null)
                            NotifyUrl(_pointDown.value);
                        else
                            Application.OpenURL(_pointDown.value);
                        break;
                    }
                case "msg":
                    {
                        if (NotifyMsg != null)
                            NotifyMsg(_pointDown.value);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            SetFocus(false);
        }
        _pointDown = null;
        _focused = false;
    }

    protected void SetFocus(bool focused)
    {
        // Assigns base.text only on a real change; each assignment rebuilds the mesh, and with it
        // the underlines in the matching colour.
        if (_focused != focused)
        {
            _focused = focused;
            base.text = _focused ? _highlightText : _originalText;
        }
    }

    protected void UpdateContent()
    {
        _infoList.Clear();
        var stringToFormat = Text;
        // Running difference between the old and new lengths, so startIndex refers to the
        // rewritten string.
        var offset = 0;
        foreach (Match match in s_Regex.Matches(Text))
        {
            HyperTextInfo info = new HyperTextInfo();
            info.key = match.Groups[1].Value;
            info.value = match.Groups[2].Value;
            info.color = ParseColorStr(match.Groups[4].Value);
            info.startIndex = match.Index - offset;
            info.index = info.startIndex + 17;//跳过"<color=#RRGGBBAA>"的长度
            info.length = match.Groups[5].Value.Length;
            _infoList.Add(info);

            string hyper = string.Format("<color={0}>{1}</color>", GetColorStr(info.color), match.Groups[5].Value);
            var oldStrLen = match.Groups[0].Value.Length;                                  //原始超链接文本长度
            // Example: "<url=a>hi</url>" is 15 characters long and its replacement is 2 + 25 = 27,
            // so offset drops by 12 and later links shift 12 places to the right.
            offset += oldStrLen - match.Groups[5].Value.Length - 25;                        //计算替换前后的长度差,25为"<color=#RRGGBBAA></color>"的长度
            stringToFormat = stringToFormat.Replace(match.Groups[0].Value, hyper);         //替换原始文本
        }
        // Sets the displayed text directly rather than through the text property, so the markup is
        // not parsed again.
        base.text = stringToFormat;
        _originalText = stringToFormat;
    }

    /// <summary>
    /// 计算超链接区域包围框
    /// </summary>
    protected override void OnPopulateMesh(VertexHelper toFill)
    {
        base.OnPopulateMesh(toFill);
        var verts = new List<UIVertex>(); // 数量 = 文本显示总数 * 6，因为包括\n在内的格式文本都m包含在文本显示中
        toFill.GetUIVertexStream(verts);
        foreach (HyperTextInfo info in _infoList)
        {
            float preMaxY = 0f;
            float preMinY = 0f;
            info.rectList.Clear();
            Rect rect = new Rect();
            // 富文本标签和emoji会使字符的index不连续，所以通过字符实际显示的顶点个数来判断
            for (int i = info.index; i < info.index + info.length && i < verts.Count / 6; i++)
            {
                // Within each character's six stream vertices, index 4 is used as the lower-left
                // corner and index 1 as the upper-right; quads with no height are skipped.
                if (verts[i * 6 + 4].position.y != verts[i * 6 + 1].position.y)
                {
                    // A character with no vertical overlap with the rectangle so far starts a new
                    // line, so that rectangle is stored and a fresh one begun; otherwise the
                    // current rectangle grows.
                    if (i == info.index || verts[i * 6 + 4].position.y > preMaxY || verts[i * 6 + 1].position.y < preMinY)
                    {
                        if (i != info.index)
                            info.rectList.Add(rect);
                        rect = new Rect();
                        preMinY = verts[i * 6 + 4].position.y;
                        preMaxY = verts[i * 6 + 1].position.y;
                        rect.xMin = verts[i * 6 + 4].position.x;
                        rect.yMin = verts[i * 6 + 4].position.y;
                        rect.xMax = verts[i * 6 + 1].position.x;
                        rect.yMax = verts[i * 6 + 1].position.y;
                    }
                    else
                    {
                        if (verts[i * 6 + 1].position.y > rect.yMax)
                        {
                            rect.yMax = verts[i * 6 + 1].position.y;
                            preMaxY = verts[i * 6 + 1].position.y;
                        }
                        if (verts[i * 6 + 4].position.y < rect.yMin)
                        {
                            rect.yMin = verts[i * 6 + 4].position.y;
                            preMinY = verts[i * 6 + 4].position.y;
                        }
                        if (verts[i * 6 + 1].position.x > rect.xMax)
                            rect.xMax = verts[i * 6 + 1].position.x;
                    }
                }
            }
            // Stores the last rectangle; a link with no drawn quads leaves an empty Rect, which
            // CreateLines skips.
            info.rectList.Add(rect);
        }
        // Underlines are built one frame later and only in play mode; restarting the coroutine
        // means only the latest rebuild creates them.
        if (Application.isPlaying)
        {
            if (_createLinesCoroutine != null)
                StopCoroutine(_createLinesCoroutine);
            _createLinesCoroutine = StartCoroutine(DelayCreateLines());
        }
    }

    protected IEnumerator DelayCreateLines()
    {
        yield return null;
        CreateLines();
    }

    protected void CreateLines()
    {
        // Returns early if the component was destroyed during the one-frame wait.
        if (this == null) return;
        if (!Underline)
        {
            Clear(0);
            return;
        }
        var pivot = GetComponent<RectTransform>().pivot;
        int imageIdx = 0;
        foreach (var hrefInfo in _infoList)
        {
            foreach (var rect in hrefInfo.rectList)
            {
                // Empty rectangles get no underline; imageIdx counts the Images used, and a new
                // one is created when the pool runs out.
                if (rect.xMax > rect.xMin)
                {
                    ++imageIdx;
                    Image image;
                    if (imageIdx > _imageList.Count)
                    {
                        GameObject go = new GameObject("underline");
                        go.transform.SetParent(this.transform, false);
                        image = go.AddComponent<Image>();
                        image.raycastTarget = false;
                        _imageList.Add(image);
                    }
                    else
                    {
                        image = _imageList[imageIdx - 1];
                    }
                    image.color = hrefInfo == _pointDown && _focused ? TintColor(hrefInfo.color, 0.7f) : hrefInfo.color;
                    var rectTransform = image.GetComponent<RectTransform>();
                    rectTransform.anchoredPosition = pivot;
                    rectTransform.pivot = Vector2.zero;
                    // The line sits 3 units below the rectangle's bottom, 2 units tall and as wide
                    // as the rectangle.
                    rectTransform.localPosition = new Vector3(rect.xMin, rect.yMin - 3);
                    rectTransform.sizeDelta = new Vector2(rect.width, 2);
                    hrefInfo.lineList.Add(image);
                }
            }
        }
        // Destroys the pooled Images beyond those just used.
        Clear(imageIdx);
    }

    protected void Clear(int startIndex)
    {
        for (int i = startIndex; i < _imageList.Count; ++i)
        {
            if (_imageList[i] != null)
            {
                // Destroy cannot be used in edit mode, so the editor uses DestroyImmediate.
                if (Application.isPlaying)
                    Destroy(_imageList[i].gameObject);
                else
                    DestroyImmediate(_imageList[i].gameObject);
            }
        }
        _imageList.RemoveRange(startIndex, _imageList.Count - startIndex);
    }

    protected override void OnDestroy()
    {
        Clear(0);
        base.OnDestroy();
    }
}
