/*
 * Image subclass that draws with its own clone of one of two shared materials loaded from
 * Resources, chosen by the image type, and passes a second texture to that clone. The material
 * getter builds the clone lazily from the cached default for the current type. setImgType discards
 * the clone so the next read rebuilds it, and OnDestroy releases it. UpdateMaterial runs the base
 * update and then sets the extra texture on the clone.
 */
using UnityEngine;
using Assets.Client.ElteZo.YMComponents.UIExtension;

namespace UnityEngine.UI
{
    [AddComponentMenu("UI/FineImage", 0)]
    public class FineImage : Image
    {
        public enum ImgType
        {
            SPLIT_Alpha,
            DIFF_Color,
        }
        public Texture diffText;
        public Material matFact;

        Material mat;
        ImgType imgtype;

        /// <summary>
        /// Shared source materials, loaded once from Resources and only ever cloned, never handed
        /// out for editing.
        /// </summary>
        static private Material Default_Alpha_Mat = null;
        static private Material Default_Color_Mat = null;
        static public Material getDefault_Alpha_Mat()
        {
            // Unity's bool test also treats a destroyed material as missing, which triggers a
            // reload. A failed load leaves the cache null, so the next call tries again.
            if (!Default_Alpha_Mat)
            {
                // 须自动加载处理分离alpha
                string matPath = "H_Material/alpha_mat";

                var tPAsset = UnityEngine.Resources.Load(matPath, typeof(UnityEngine.Object));
                if (null == tPAsset)
                {
                    Debug.LogError("matPath:" + matPath);
                    return null;
                }
                else
                {
                    Default_Alpha_Mat = tPAsset as Material;
                    Debug.Log("new Default_Alpha_Mat");
                }
            }

            return Default_Alpha_Mat;
        }

        static public Material getDefault_Color_Mat()
        {
            if (!Default_Color_Mat)
            {
                //自动加载处理颜色混合
                string matPath = "H_Material/color_mat";

                var tPAsset = UnityEngine.Resources.Load(matPath, typeof(UnityEngine.Object));
                if (null == tPAsset)
                {
                    Debug.LogError("matPath:" + matPath);
                    return null;
                }
                else
                {
                    Default_Color_Mat = tPAsset as Material;
                    Debug.Log("new Default_Color_Mat");
                }
            }

            return Default_Color_Mat;
        }

        public void setImgType(ImgType t)
        {
            imgtype = t;
            // Clearing mat makes the getter build a clone for the new type. The log line below
            // reads material and so performs that rebuild at once. The old clone is destroyed, so
            // the renderer is given the new one.
            releaseMat();
            SetMaterialDirty();
            Debug.Log("setImgType:" + imgtype + " material:" + this.material);
        }
        private void releaseMat()
        {
            if (mat)
            {
                // Destroy only works in play mode; in the editor the clone has to be removed with
                // DestroyImmediate.
                if (Application.isPlaying)
                    Destroy(mat);
                else
                    DestroyImmediate(mat);
            }
            mat = null;
        }
        protected override void OnDestroy()
        {
            releaseMat();
            base.OnDestroy();
        }
        /// <summary>
        /// Each FineImage gets its own copy, so setting _DiffTex on one image does not change the
        /// shared default or other images. imgtype starts as SPLIT_Alpha, the enum's zero value.
        /// </summary>
        public override Material material
        {
            get
            {
                if (!mat)
                {
                    if (imgtype == ImgType.SPLIT_Alpha)
                    {
                        mat = new Material(getDefault_Alpha_Mat());
                    }
                    else if (imgtype == ImgType.DIFF_Color)
                    {
                        mat = new Material(getDefault_Color_Mat());
                    }
                }
                return mat;
            }
        }
        protected override void UpdateMaterial()
        {
            base.UpdateMaterial();
            // Reading material here may build the clone. diffText is assigned even when null,
            // which clears _DiffTex on the clone.
            if (null != this.material)
            {
                this.material.SetTexture("_DiffTex", diffText);
                Debug.Log("FineImage UpdateMaterial.SetTexture:" + (null == diffText ? "NULL" : diffText.name));
            }
        }
    }

}
