/*
 * Component describing one map grid: id, row and column counts, tile size, a per-cell state array,
 * start and end coordinates, tile objects and selected tiles. TileView writes cell states into
 * data by index.
 */
using UnityEngine;
using System.Collections.Generic;

public class MapView : MonoBehaviour {
    public int mapID;
    public int row;
    public int column;
    public float tileWidth;
    public float tileHeight;
    public int[] data;

    public int mStartX;
    public int mStartY;
    public int mEndX;
    public int mEndY;
    [HideInInspector]
    public int newRow ;
    [HideInInspector]
    public int newColumn;
    [HideInInspector]
    public List<GameObject> tileList = new List<GameObject>();
    public List<GameObject> mSelectedTiles = new List<GameObject>();
    public Sprite renderSprite;

    void OnDestroy()
    {
        
    }
}
