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
        // The object is deactivated first, and turned back on when the query allows its level.
        gameObject.SetActive(false);
        if (GraphicSettingPerformerBase.Instance == null)
            return;
        var bResult = GraphicSettingPerformerBase.Instance.QueryActivityByGraphicLevel(this);
        if (bResult)
            gameObject.SetActive(true);
    }
}
}
