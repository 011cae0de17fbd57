/*
 * Applies sortingLayer and sortingOrder on Start, or whenever ResetSortingOrder is called again.
 * For UI, it ensures an overriding Canvas on this object and adds or removes a GraphicRaycaster to
 * match Interactable. Otherwise, it removes any Canvas and sets the values on the renderers
 * returned by GetComponentsInChildren.
 */
using UnityEngine;

public class UISortingOrder : MonoBehaviour {
    public string sortingLayer = "Default";
    public int sortingOrder;
    public bool isUI;
    public bool Interactable;

    void Start()
    {
        ResetSortingOrder();
    }

    public void ResetSortingOrder()
    {
        var canvasAttach = GetComponent<Canvas>();
        if (isUI)
        {
            if (canvasAttach == null)
                canvasAttach = gameObject.AddComponent<Canvas>();
            canvasAttach.overrideSorting = true;
            canvasAttach.sortingLayerName = sortingLayer;
            canvasAttach.sortingOrder = sortingOrder;

            var gr2dAttach = GetComponent<UnityEngine.UI.GraphicRaycaster>();
            // The raycaster lets graphics under this Canvas receive pointer input.
            if (Interactable && null == gr2dAttach)
                gr2dAttach = gameObject.AddComponent<UnityEngine.UI.GraphicRaycaster>();
            else if(!Interactable && null != gr2dAttach)
                DestroyImmediate(gr2dAttach);
        }
        else
        {
            if (canvasAttach != null)
                Destroy(canvasAttach);
            var rds = GetComponentsInChildren<Renderer>();
            for (var i = 0; i < rds.Length; i++)
            { 
                rds[i].sortingLayerName = sortingLayer;
                rds[i].sortingOrder = sortingOrder;
            }
        }
    }
}
