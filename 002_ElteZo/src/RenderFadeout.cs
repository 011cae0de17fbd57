/*
 * Fades every renderer under this object from opaque to transparent over the time passed to
 * Fadeout. Start gathers each renderer's own material instance. Update lowers the alpha of
 * _TintColor where the material has it, or else of the main color. OnDestroy destroys those
 * instances.
 */
using UnityEngine;

public class RenderFadeout : MonoBehaviour
{
    Material[] mats;
    public float fadeTime;
    public float fadeTimeMax;

    void Start()
    {
        Renderer[] renderList = GetComponentsInChildren<Renderer>();
        System.Collections.Generic.List<Material> matList = new System.Collections.Generic.List<Material>();
        for (var i =0; i < renderList.Length; i ++)
        {
            matList.Add(renderList[i].material);
        }

        mats = matList.ToArray();

    }

    // Update is called once per frame
    void Update()
    {
        if (fadeTime > 0)
        {
            fadeTime -= Time.deltaTime;
            // Alpha is the remaining fraction: Fadeout(2) gives 1.5/2 = 0.75 after 0.5 s; the last
            // frame clamps to 0, and then updates stop.
            var val = Mathf.Clamp01(fadeTime / fadeTimeMax);
            for (int i = 0; i < mats.Length; i++)
            {
                if (mats[i].HasProperty("_TintColor"))
                {
                    Color color = mats[i].GetColor("_TintColor");
                    color.a = val;
                    mats[i].SetColor("_TintColor", color);
                }
                else
                {
                    var color = mats[i].color;
                    color.a = val;
                    mats[i].color = color;
                }
            }
        }
    }

    public void Fadeout(float time)
    {
        fadeTime = time;
        fadeTimeMax = time;
    }

    public void OnDestroy()
    {
        for (int i = 0; i < mats.Length; i++)
        {
            Object.Destroy(mats[i]);
        }
    }
}
