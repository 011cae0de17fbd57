/*
 * Static lookup from a map cell state to the translucent colour TileView paints a tile with.
 */
using UnityEngine;
using System.Collections.Generic;

public class YMMapData{
    
    /// <summary>
    /// RGBA values are in the 0–1 range, and every state but Debug uses alpha 0.3. All Cut states
    /// share one dark blue and all Wash states share cyan, so their colours cannot tell them apart.
    /// A state with no entry here makes TileView.SetState throw.
    /// </summary>
    public static Dictionary<MapGridState, Color> GridColorDic = new Dictionary<MapGridState, Color>() {
        { MapGridState.Walk, new Color(0,1,0,0.3f)},
        { MapGridState.Block, new Color(1,0,0, 0.3f)},
        { MapGridState.Decorate, new Color(0.5f, 0f, 1, 0.3f)},
        { MapGridState.TipTable, new Color(0, 1, 0.5f, 0.3f)},
        { MapGridState.Cut1, new Color(0, 0, 0.3f, 0.3f)},
        { MapGridState.Cut2, new Color(0, 0, 0.3f, 0.3f)},
        { MapGridState.Cut3, new Color(0, 0, 0.3f, 0.3f)},
        { MapGridState.Cut4, new Color(0, 0, 0.3f, 0.3f)},
        { MapGridState.Cut5, new Color(0, 0, 0.3f, 0.3f)},
        { MapGridState.Cut6, new Color(0, 0, 0.3f, 0.3f)},
        { MapGridState.Wash1, new Color(0, 1, 1, 0.3f)},
        { MapGridState.Wash2, new Color(0, 1, 1, 0.3f)},
        { MapGridState.Wash3, new Color(0, 1, 1, 0.3f)},
        { MapGridState.Wash4, new Color(0, 1, 1, 0.3f)},
        { MapGridState.Wash5, new Color(0, 1, 1, 0.3f)},
        { MapGridState.Wash6, new Color(0, 1, 1, 0.3f)},
        { MapGridState.Debug, new Color(0,0,0,0.5f)}
    };
}
