/*
 * Asset form of a map: id, world position, tile size, grid dimensions and cell data.
 */
using UnityEngine;

public class MapVo : ScriptableObject {
	public int mapID;
	public Vector2 worldPos;
	public float tileWidth;
    public float tileHeight;
    public int row;
    public int column;
    public int[] data;
}
