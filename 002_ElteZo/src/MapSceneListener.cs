/*
 * Static holder shared across the map scene: a tile object list and a mouse-move event taking a
 * Vector2 position.
 */
using UnityEngine;
using System.Collections.Generic;

public class MapSceneListener  {
    public static List<GameObject> tileList = new List<GameObject>();
    
    public delegate void mouseMoveDelegate(Vector2 mousePos);

    public static event mouseMoveDelegate MouseMoveDelegate;
}
