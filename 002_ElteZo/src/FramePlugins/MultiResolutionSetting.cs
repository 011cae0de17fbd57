/*
 * Places a target transform, and the camera on it if any, according to the screen's aspect ratio,
 * using eight inspector-edited presets. Awake sorts the presets by width-over-height ratio.
 * MakeApply finds the two presets around the current ratio and interpolates between them, clamping
 * to the narrowest or widest preset outside that range. Start applies to _target automatically
 * only when _autoApply is set.
 */
namespace FramePlugins
{
using System;
using System.Collections.Generic;
using UnityEngine;
public class MultiResolutionSetting : MonoBehaviour
{
    public Transform _target;

    [SerializeField]
    private bool _autoApply = false;

    #region Predefined Setting

    [SerializeField]
    private SettingItem _2960x1440 = new SettingItem(2960, 1440);
    [SerializeField]
    private SettingItem _2436x1125 = new SettingItem(2436, 1125);
    [SerializeField]
    private SettingItem _2160x1080 = new SettingItem(2160, 1080);
    [SerializeField]
    private SettingItem _1920x1080 = new SettingItem(1920, 1080);
    [SerializeField]
    private SettingItem _1334x750 = new SettingItem(1334, 750);
    [SerializeField]
    private SettingItem _1136x640 = new SettingItem(1136, 640);
    [SerializeField]
    private SettingItem _1280x800 = new SettingItem(1280, 800);
    [SerializeField]
    private SettingItem _1024x768 = new SettingItem(1024, 768);

    private List<SettingItem> _settingItemList = new List<SettingItem>();

    [Serializable]
    private class SettingItem
    {
        public Vector3 position;
        public Vector3 rotation;
        public Vector3 scale;
        public float fov_or_size;
        public float ratio;

        public SettingItem(float w, float h)
        {
            // Only the ratio comes from the resolution; position, rotation and fov_or_size come
            // from serialized inspector values, and scale starts at one.
            ratio = w / h;
            scale = Vector3.one;
        }
        public SettingItem()
        {
        }
    }

    #endregion

    void Awake()
    {
        _settingItemList.Add(_2960x1440);
        _settingItemList.Add(_2436x1125);
        _settingItemList.Add(_2160x1080);
        _settingItemList.Add(_1920x1080);
        _settingItemList.Add(_1334x750);
        _settingItemList.Add(_1280x800);
        _settingItemList.Add(_1136x640);
        _settingItemList.Add(_1024x768);

        // The list is sorted in ascending ratio order, so 1024x768 (1.33) comes first and
        // 2436x1125 (2.17) last, whatever order the items were added in.
        _settingItemList.Sort(delegate (SettingItem item1, SettingItem item2)
        {
            if (item1.ratio < item2.ratio)
                return -1;
            else if (item1.ratio > item2.ratio)
                return 1;
            else
                return 0;
        });
    }

    void Start()
    {
        if (_autoApply && _target != null)
            MakeApply();
    }

    public void MakeApply(Transform target = null)
    {
        if (target == null)
            target = _target;

        if (target == null)
            return;

        float screen_ratio = (float)Screen.width / (float)Screen.height;

        SettingItem low_level_item = null;
        SettingItem upper_level_item = null;

        // The scan stops at the first preset whose ratio is at or above the screen's, and each
        // smaller preset passed along the way overwrites the lower bound. The lower bound
        // therefore ends up as the nearest smaller preset.
        for (int i = 0; i < _settingItemList.Count; i++)
        {
            if (screen_ratio <= _settingItemList[i].ratio)
            {
                upper_level_item = _settingItemList[i];
                break;
            }
            else
            {
                low_level_item = _settingItemList[i];
            }
        }

        SettingItem item = null;

        // With no upper bound the screen is wider than every preset, so the widest is used. With
        // no lower bound the screen is at or below the first preset, including an exact match, so
        // the narrowest is used.
        if (upper_level_item == null)
        {
            item = _settingItemList[_settingItemList.Count - 1];
        }
        else if (low_level_item == null)
        {
            item = _settingItemList[0];
        }
        else if (low_level_item != null && upper_level_item != null)
        {
            item = LerpItem(low_level_item, upper_level_item, screen_ratio);
        }
        if (item != null)
        {
            target.localPosition = item.position;
            target.localScale = item.scale;
            target.localEulerAngles = item.rotation;

            Camera cam = target.GetComponent<Camera>();
            if (cam)
            {
                // The same value is used for either projection, so a preset holds a size for an
                // orthographic camera and an angle in degrees for a perspective one.
                if (cam.orthographic)
                {
                    cam.orthographicSize = item.fov_or_size;
                }
                else
                {
                    cam.fieldOfView = item.fov_or_size;
                }
            }
        }
    }

    private SettingItem LerpItem(SettingItem lower_item, SettingItem upper_item, float ratio)
    {
        // t is how far the screen ratio lies between the two presets: presets at 1.6 and 2.0 with
        // a 1.8 screen give t = 0.5.
        float t = (ratio - lower_item.ratio) / (upper_item.ratio - lower_item.ratio);

        SettingItem result = new SettingItem();

        result.position = Vector3.Lerp(lower_item.position, upper_item.position, t);

        result.scale = Vector3.Lerp(lower_item.scale, upper_item.scale, t);

        // Rotation is blended through quaternions, so the resulting Euler angles can come out in a
        // different but equivalent form from the preset values.
        result.rotation = Quaternion.Lerp(Quaternion.Euler(lower_item.rotation), Quaternion.Euler(upper_item.rotation), t).eulerAngles;

        result.fov_or_size = Mathf.Lerp(lower_item.fov_or_size, upper_item.fov_or_size, t);

        return result;
    }
}
}
