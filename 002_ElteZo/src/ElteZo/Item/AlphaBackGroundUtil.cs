/*
 * Sets up and controls a black dimming background behind a popup layout. When the config enables
 * it, CreateAlphaMask finds or creates a full-screen child named by ms_alpha_bg_name, tints it and
 * prepares a fade-in tween to its alpha. Otherwise it tints an Image on the layout root itself.
 * GetAlphaBG finds whichever of the two images exists, checking the child first, and ShowAlphaBG
 * and HideAlphaBG toggle that image. AlphaMaskDisposeAct prepares a fade-out tween on the child
 * only.
 */
using UnityEngine;
using UnityEngine.UI;
using NTween;

namespace ElteZo.Item
{
public class AlphaBackGroundUtil
{
    /// <summary>
    /// CreateAlphaMask and AlphaMaskDisposeAct create and look up the same name as a literal, so
    /// all three must stay equal.
    /// </summary>
    private static string ms_alpha_bg_name = "Pop_AlphaBg";

    public static void CreateAlphaMask(PopLayout popLayout,int popCount)
    {
        if (popLayout != null && popLayout.layout_GameObject != null)
        {
            // The child mask is used when the feature is on and either the old method is active or
            // this is the only popup. With the new method and popCount 2, the root image is used
            // instead.
            if (FrameConfig.Instance.PopAlphaBgAct() && (!FrameConfig.Instance.IsNewAlphaBGMethod() || popCount == 1))
            {
                Transform alpha_bg_transform = popLayout.layout_GameObject.transform.Find(ms_alpha_bg_name);
                GameObject alpha_mask_go = null;
                if (alpha_bg_transform != null)
                {
                    alpha_mask_go = alpha_bg_transform.gameObject;
                }
                if (alpha_mask_go == null)
                {
                    // Passing false to SetParent keeps the new object's local values, so its
                    // placement is relative to the layout and not shifted by its world position.
                    alpha_mask_go = new GameObject("Pop_AlphaBg",typeof(Image),typeof(ScreenBgScaler));
                    alpha_mask_go.transform.SetParent(popLayout.layout_GameObject.transform,false);
                    // The first sibling is drawn first, so the mask sits behind the popup's
                    // content.
                    alpha_mask_go.transform.SetAsFirstSibling();
                }
                if (alpha_mask_go != null)
                {
                    Image alpha_mask = alpha_mask_go.GetComponent<Image>();
                    if (alpha_mask != null)
                    {
                        alpha_mask.color = GetAlphaColor(popLayout);
                        TweenAlpha tao = alpha_mask.gameObject.GetComponent<TweenAlpha>();
                        if (tao == null)
                        {
                            tao = alpha_mask.gameObject.AddComponent<TweenAlpha>();
                        }
                        tao.from = 0;
                        tao.to = alpha_mask.color.a;
                        tao.duration = 0.2f;
                        tao.style = NTween.UITweener.Style.Once;
                        SetFillScreen(alpha_mask.rectTransform);
                    }
                }
            }
            else
            {
                // This is the fallback branch: the layout root gets its own Image, stretched to
                // fill its parent.
                Image alpha = popLayout.layout_GameObject.GetComponent<Image>();
                if (alpha == null)
                {
                    alpha = popLayout.layout_GameObject.AddComponent<Image>();
                }
                if (alpha != null)
                {
                    alpha.color = GetAlphaColor(popLayout);
                    alpha.rectTransform.anchorMin = new Vector2(0,0);
                    alpha.rectTransform.anchorMax = new Vector2(1,1);
                    alpha.rectTransform.sizeDelta = new Vector2(0,0);
                }
            }
        }
    }


    /// <summary>
    /// With the new method, a positive AlphaMask gives black at that alpha, and zero or a negative
    /// value gives alpha 0. With the old method, AlphaMask is used unchanged, so -1 would stay -1.
    /// </summary>
    static Color GetAlphaColor(PopLayout popLayout)
    {
        Color color = Color.black;
        if (FrameConfig.Instance.IsNewAlphaBGMethod())
        {
            if (popLayout.AlphaMask > 0)
            {
                color = new Color(0.0f,0.0f,0.0f,popLayout.AlphaMask);
            }
            else
            {
                color.a = 0;
            }
        }
        else
        {
            color = new Color(0.0f,0.0f,0.0f,popLayout.AlphaMask);
        }
        return color;
    }

    /// <summary>
    /// Returns null when popLayout or its GameObject is null, or when neither the child nor the
    /// root has an Image.
    /// </summary>
    public static Image  GetAlphaBG(PopLayout popLayout)
    {
        Image img = null;
        if (popLayout != null && popLayout.layout_GameObject != null)
        {
            if (FrameConfig.Instance.PopAlphaBgAct())
            {
                Transform transform = popLayout.layout_GameObject.transform.Find(ms_alpha_bg_name);
                GameObject go = null;
                if (transform != null)
                {
                    go = transform.gameObject;
                    if (go != null)
                    {
                        img = go.GetComponent<Image>();
                    }
                }
            }
            if (img == null)//不拆分弹窗 	或者新方案没有拿到这个mask图
            {
                img = popLayout.layout_GameObject.GetComponent<Image>();
            }



        }
        return img;
    }

    /// <summary>
    /// Only enables the image; its color and tween are left untouched.
    /// </summary>
    public static void ShowAlphaBG(PopLayout popLayout)
    {
        Image img = GetAlphaBG(popLayout);
        if (img != null)
        {
            img.enabled = true;
        }
    }
    public static void HideAlphaBG(PopLayout popLayout)
    {
        Image img = GetAlphaBG(popLayout);
        if (img != null)
        {
            img.enabled = false;
        }
    }

    /// <summary>
    /// Does nothing when no child mask exists, as in the root-image case. The fade starts from
    /// AlphaMask rather than the image's current alpha, over 0.1 seconds.
    /// </summary>
    public static void AlphaMaskDisposeAct(PopLayout popLayout)
    {
        if (popLayout != null && popLayout.layout_GameObject != null)
        {
            Transform alpha_bg_transform = popLayout.layout_GameObject.transform.Find("Pop_AlphaBg");
            GameObject alpha_mask_go = null;
            if (alpha_bg_transform != null)
            {
                alpha_mask_go = alpha_bg_transform.gameObject;
                if (alpha_mask_go != null)
                {
                    Image alpha_mask = alpha_mask_go.GetComponent<Image>();
                    if (alpha_mask != null)
                    {
                        TweenAlpha tao = alpha_mask.gameObject.GetComponent<TweenAlpha>();
                        if (tao == null)
                        {
                            tao = alpha_mask.gameObject.AddComponent<TweenAlpha>();
                        }
                        tao.from = popLayout.AlphaMask;
                        tao.to = 0;
                        tao.duration = 0.1f;
                        tao.style = NTween.UITweener.Style.Once;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Anchors stretched from 0 to 1 with a zero sizeDelta make the rect exactly match its parent,
    /// and the position reset centres it.
    /// </summary>
    public static void SetFillScreen(RectTransform rect)
    {
        if(rect!=null)
        {
            rect.anchorMin = Vector2.zero;
            rect.anchorMax = Vector2.one;
            rect.sizeDelta = Vector2.zero;
            rect.transform.localPosition = Vector3.zero;
        }
    }
}

}
