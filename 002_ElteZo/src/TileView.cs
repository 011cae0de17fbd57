/*
 * Tile component that colours its sprite from YMMapData.GridColorDic by state. A normal SetState
 * also records the state in mState and in mapView.data at mIdx. A debug SetState only recolours,
 * so ResetPrevState can restore the last recorded state.
 */
using UnityEngine;

public class TileView : MonoBehaviour {
    [HideInInspector]
    public MapView mapView;
    public int mIdx = 0;
    public int mState = 0;
    public bool mIsDebug = false;

    public void SetState(MapGridState state, bool isDebug = false)
    {               
        Color color = YMMapData.GridColorDic[state];
        this.GetComponent<SpriteRenderer>().color = color;
        if (!isDebug)
        {
            mIsDebug = false;
            mState = (int)state;
            mapView.data[mIdx] = (int)state;
        }
        else
        {            
            mIsDebug = true;
        }
    }

    public bool IsDebug()
    {
        return mIsDebug; 
    }

    public void ResetPrevState()
    {
        SetState((MapGridState)mState); 
    }



}
