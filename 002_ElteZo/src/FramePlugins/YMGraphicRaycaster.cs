/*
 * GraphicRaycaster that runs the standard UI raycast, then rewrites only the results this call
 * appended. Each of their distances is multiplied by 10000 and truncated to a whole number, so
 * 0.12345 becomes 1234.
 */
namespace FramePlugins
{
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;

[RequireComponent(typeof(Canvas))]
public class YMGraphicRaycaster:GraphicRaycaster 
{
    public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList)
    {
        int count = resultAppendList.Count;
        base.Raycast(eventData, resultAppendList);
        for (int i = count; i < resultAppendList.Count; i++)
        {
            // RaycastResult is a struct, so each entry is rebuilt and stored back; any field not
            // listed in the initializer takes its default value.
            resultAppendList[i] = new RaycastResult
            {
        		gameObject = resultAppendList[i].gameObject,
                module = resultAppendList[i].module,
                distance = (int)(resultAppendList[i].distance * 10000),
                screenPosition = resultAppendList[i].screenPosition,
                index = resultAppendList[i].index,
                depth = resultAppendList[i].depth,
                sortingLayer = resultAppendList[i].sortingLayer,
                sortingOrder = resultAppendList[i].sortingOrder
            };
        }
    }
}


}
