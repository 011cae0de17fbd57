/*
 * Widens the gaps between characters of UI text by shifting each quad right by _textSpacing times
 * its index, leaving the first quad in place.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Assertions;
using UnityEngine.UI;

[AddComponentMenu("UI/Effects/TextSpacing")]
public class TextSpacing : BaseMeshEffect
{

    public float _textSpacing = 1.0f;

    public override void ModifyMesh(VertexHelper vh)
    {
        if (!IsActive() || vh.currentVertCount == 0)
            return;

        List<UIVertex> vertexList = new List<UIVertex>();
        vh.GetUIVertexStream(vertexList);

        int count = vh.currentIndexCount; //应该是顶点数

        UIVertex vert;
        for (int i = 6; i < count; i++)
        {
            vert = vertexList[i];
            vert.position = vert.position + new Vector3(_textSpacing * (i / 6), 0, 0);
            vertexList[i] = vert;
            // The stream holds six vertices per quad while the helper holds four; stream slots 0,
            // 1, 2 map to vertices 0, 1, 2 and slot 4 to vertex 3. Example: the third quad moves
            // by 2 × _textSpacing.
            if (i % 6 <= 2) vh.SetUIVertex(vert, ((i / 6) * 4) + (i % 6));
            if (i % 6 == 4) vh.SetUIVertex(vert, ((i / 6) * 4) + ((i % 6) - 1));
        }
    }

}
