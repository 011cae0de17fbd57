using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Image that accepts raycasts only inside its PolygonCollider2D. OverlapPoint takes a world point,
/// so the test happens in world space.
/// </summary>
[RequireComponent(typeof(PolygonCollider2D))]
public class ImageWithPolygonClickArea : Image
{
    private PolygonCollider2D _polygon = null;

    private PolygonCollider2D polygon
    {
        get
        {
            if (_polygon == null)
            {
                _polygon = GetComponent<PolygonCollider2D>();
            }
            return _polygon;
        }
    }

    public override bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
    {
        // Returning false lets the raycast reach objects behind this image.
        // On a screen-space overlay canvas there is no camera and world space matches screen space.
        Vector2 worldPoint = eventCamera == null ? screenPoint : (Vector2)eventCamera.ScreenToWorldPoint(screenPoint);
        return polygon.OverlapPoint(worldPoint);
    }
}
