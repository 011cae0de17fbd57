/*
 * Stretches an Image so it covers its parent RectTransform while keeping the sprite's
 * width-to-height ratio, letting the overflow extend past the parent. SetDirty marks a layout
 * rebuild on enable and on any size change. The layout system then calls SetLayoutHorizontal and
 * SetLayoutVertical, and both run UpdateSize. The parent must be a RectTransform and the Image
 * must have a sprite.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// uiimage，设置为图片宽高比，会按着图片高宽抻开填满父级
/// </summary>
[ExecuteInEditMode]
public class ImageAspectFix : UIBehaviour, ILayoutSelfController {
    [System.NonSerialized]
    private RectTransform m_Rect;
    private RectTransform rectTransform {
        get {
            if (m_Rect == null)
                m_Rect = GetComponent<RectTransform>();
            return m_Rect;
        }
    }

    [System.NonSerialized]
    private Image m_Image;
    private Image image {
        get {
            if (m_Image == null)
                m_Image = GetComponent<Image>();
            return m_Image;
        }
    }

    DrivenRectTransformTracker m_Tracker;

    protected override void OnEnable() {
        base.OnEnable();
        SetDirty();
    }
    protected override void OnDisable() {
        // Clearing the tracker releases the driven properties before the layout is rebuilt without
        // this component.
        m_Tracker.Clear();
        LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
        base.OnDisable();
    }

    protected override void OnRectTransformDimensionsChange() {
        SetDirty();
    }

    void UpdateSize() {
        // Registering size, anchors and position as driven locks them in the Inspector; clearing
        // first drops the previous registration.
        m_Tracker.Clear();

        m_Tracker.Add(this, rectTransform,
            DrivenTransformProperties.SizeDelta |
            DrivenTransformProperties.AnchorMin |
            DrivenTransformProperties.AnchorMax |
            DrivenTransformProperties.AnchoredPosition);
        
        rectTransform.anchorMin = Vector2.zero;
        rectTransform.anchorMax = Vector2.one;

        //抻开uiimage，使其比父级Canvas的size大出一定的值，从而保持图片宽高比
        Vector2 parentSize = (transform.parent as RectTransform).rect.size;
        Vector2 spriteSize = image.sprite.rect.size;
        float parentAspect = parentSize.x / parentSize.y;
        float spriteAspect = spriteSize.x / spriteSize.y;
        // Example: a 1920x1080 parent (aspect 1.78) and a square sprite give delta 1920 - 1080 =
        // 840, so the rect extends 420 above and 420 below the parent.
        if (parentAspect > spriteAspect) {
            float delta = (parentSize.x / spriteAspect) - parentSize.y;
            rectTransform.offsetMin = new Vector2(0, -delta / 2);
            rectTransform.offsetMax = new Vector2(0, delta / 2);
        }
        else {
            float delta = (parentSize.y * spriteAspect) - parentSize.x;
            rectTransform.offsetMin = new Vector2(-delta / 2, 0);
            rectTransform.offsetMax = new Vector2(delta / 2, 0);
        }
    }

    public virtual void SetLayoutHorizontal() {
        UpdateSize();
    }

    public virtual void SetLayoutVertical() {
        UpdateSize();
    }

    protected void SetDirty() {
        // Inactive objects skip the rebuild; OnEnable marks it again when they become active.
        if (!IsActive())
            return;
        LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
    }
}
