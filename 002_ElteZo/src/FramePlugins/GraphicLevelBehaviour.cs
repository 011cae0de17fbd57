namespace FramePlugins
{
using UnityEngine;

/// <summary>
/// Effect that is shown or hidden according to the graphic-level setting.
/// </summary>
public class GraphicLevelBehaviour : MonoBehaviour, IAttachedEffectBehaviour
{
    public int glLevel = 3;
    private bool _bVisible = true;
    public bool BVisible
    {
        set
        {
            if (_bVisible == value)
                return;
            _bVisible = value;
        }
        get
        {
            return _bVisible;
        }
    }

    void Awake()
    {
        // The object is always deactivated first, and the query result only ever deactivates it
        // again. Turning it back on is left to the object's other code.
        gameObject.SetActive(false);
        if (GraphicSettingPerformerBase.Instance == null)
            return;
        var bResult = GraphicSettingPerformerBase.Instance.QueryActivityByGraphicLevel(this);
        if (!bResult)
            gameObject.SetActive(false);
    }
}
}
