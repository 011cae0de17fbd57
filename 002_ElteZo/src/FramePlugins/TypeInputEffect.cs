/*
 * Fades the last quad of a UI graphic while m_bFinished is false: its six stream vertices get
 * alpha 0x58 out of 255, whatever their own alpha. ModifyItem marks the vertices dirty so
 * ModifyMesh runs again after the text or the flag changes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace FramePlugins
{
    public class TypeInputEffect : BaseMeshEffect
    {
        [SerializeField]
        public bool m_bFinished;
        public void ModifyItem()
        {
            if (graphic != null)
            {
                graphic.SetVerticesDirty();
            }
        }

        public override void ModifyMesh(VertexHelper vh)
        {
            if (!IsActive()) return;

            List<UIVertex> vertexList = new List<UIVertex>();
            vh.GetUIVertexStream(vertexList);

            var count = vertexList.Count;

            // Requiring count > 6 leaves a graphic with only one quad untouched.
            if (count > 6 && !m_bFinished)
            {
                for (int i = count - 6; i < count; i++)
                {
                    UIVertex vt = vertexList[i];
                    vt.color.a = 0x58;
                    vertexList[i] = vt;
                }
            }
            vh.AddUIVertexTriangleStream(vertexList);
        }
    }
}
