/*
 * Clears its vertex buffer on every rebuild, leaving only the RectTransform area.
 */
using UnityEngine.UI;

//不绘制任何内容，仅用于接收射线检测
public class Empty4Raycast : MaskableGraphic
{
    protected Empty4Raycast()
    {
        useLegacyMeshGeneration = false;
    }

    protected override void OnPopulateMesh(VertexHelper toFill)
    {
        toFill.Clear();
    }
}
