/*
 * Graphic that builds an empty mesh, so it draws nothing but remains a raycast target.
 */
using UnityEngine;
using UnityEngine.UI;

public class YMTouchArea : Graphic
{
	protected override void OnPopulateMesh(VertexHelper vh)
	{
		vh.Clear();
	}
}
