/*
 * Applies graphics quality, and on mobile platforms the screen resolution. Init must run first. It
 * records the native resolution, loads the device table through DeviceAssessment, rates the device
 * and, on first run, stores the rating and a raw-resolution choice in GraphicsSetting; later runs
 * reuse the stored choices. SetGraphicLevel sets the shader LOD and resource variant for a level.
 * SetResolution switches between the native size and a size scaled to the design height, applying
 * either one through a coroutine that pauses cameras around Screen.SetResolution.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ElteZo;

using FramePlugins;

namespace ElteZo
{
/// <summary>
/// 画面设置功能
/// </summary>
public class GraphicsSettingPerformer
    : FramePlugins.GraphicSettingPerformerBase
    , IService
{
    private bool _inited = false;

    // 设备性能评估结果
    private EDevicePower _devicePower;
    public EDevicePower DevicePower
    {
        get
        {
            return _devicePower;
        }
    }

    private int ScreenHeightLimit
    {
        get
        {
            return FrameConfig.Instance.ScreenDesignHeight();
        }
    }
    



    private int _rawScreenHeight;
    private int _rawScreenWidth;
    private bool _bRawResolution = true;
    public bool RawResolution
    {
        get { return _bRawResolution; }
    }

    /// <summary>
    /// Each construction replaces the base class's shared Instance with this object.
    /// </summary>
    public GraphicsSettingPerformer()
    {
        FramePlugins.GraphicSettingPerformerBase.Instance = this;
    }
    
    /// <summary>
    /// 设置画质
    /// </summary>
    /// <param name="lvl"></param>
    public void SetGraphicLevel(int lvl)
    {
        SetGraphicLevel((EDevicePower)lvl);
    }

    public void SetGraphicLevel(EDevicePower lvl)
    {
        var level = lvl;

        // Checks the assessed device power, not the requested level, so a lower-rated device trims
        // the asset cache even when High is chosen.
        if (this._devicePower != EDevicePower.EDP_High)
        {
            LoadedAssetContainer.ReduceAssetCache();
        }

        // Any level other than High or Middle, including out-of-range ints from the int overload,
        // gets the low shader LOD.
        if (level == EDevicePower.EDP_High)
        {
            Shader.globalMaximumLOD = FrameConfig.Instance.ShaderLOD_High();
        }
        else if (level == EDevicePower.EDP_Middle)
        {
            Shader.globalMaximumLOD = FrameConfig.Instance.ShaderLOD_Middle();
        }
        else
        {
            Shader.globalMaximumLOD = FrameConfig.Instance.ShaderLOD_Low();
        }

        // 处理资源变体关键词
        if (level == EDevicePower.EDP_High)
        {
            ResourceVariante.SetVarianteName("_high");
        }
        else
        {
            ResourceVariante.SetVarianteName("");
        }

        // Only the static field changes here; it reaches PlayerPrefs only when SettingBase Save
        // runs.
        GraphicsSetting.Graphics = (int)level;
    }

    public void SetResolution(bool bRawResolution)
    {
        if (!Application.isMobilePlatform)
            return;

        // Calls before Init are ignored, and since _bRawResolution starts true, requesting raw
        // resolution before any switch also does nothing.
        if (!this._inited)
            return;

        // 如果设置和相同就不用设置    
        if (this._bRawResolution == bRawResolution)
        {
            return;
        }

        this._bRawResolution = bRawResolution;

        if (bRawResolution)
        {
            Diagnostic.Log(" SetResolution Width:{0} Heigh{1}", this._rawScreenWidth, this._rawScreenHeight);
            SystemManager.GetInstance().StartCoroutine(SetResolution(this._rawScreenWidth, this._rawScreenHeight, true));
        }
        else
        {
            this.setDesignContentScale();
        }
    }

    public void setDesignContentScale()
    {
        if(Application.isMobilePlatform)
        {
            int curRawWidth = Screen.currentResolution.width;
            int curRawHeight = Screen.currentResolution.height;

            // Example with the YMAppConfig limit of 640: a 2340x1080 screen gives a ratio of about
            // 2.167 and a new size of 1386x640. Screens at or below 640 high are left alone.
            if(curRawHeight> ScreenHeightLimit)
            {
                //获取宽高比
                var widthScale = (float)curRawWidth / curRawHeight;
                
                int nWidth = (int)(ScreenHeightLimit* widthScale);
                int nHeigh = ScreenHeightLimit;

                Diagnostic.Log(" SetResolution Width:{0} Heigh{1}",nWidth,nHeigh);

                SystemManager.GetInstance().StartCoroutine(SetResolution(nWidth, nHeigh, true));
            }            
        }
    }
    // **************************************************************************
    // 初始化
    // **************************************************************************
    /// <summary>
    /// 检查CPU、内存 GPU 的情况
    /// </summary>
    public void Init(IDevicesInfoProvider devicesInfoProvider)
    {
        // The native size must be captured before SetResolution can shrink the screen, because the
        // raw branch later restores these values.
        _rawScreenHeight = Screen.currentResolution.height;
        _rawScreenWidth = Screen.currentResolution.width;
        _inited = true;

        DeviceAssessment.DevicesInfoProvider = devicesInfoProvider;

        // 获取当前设备的性能
        this._devicePower = DeviceAssessment.CheckPerformancePower();
        Diagnostic.Log(" CheckPerformancePower  Result:{0}",this._devicePower);
        EDevicePower graphicsLevel = _devicePower;

        bool bResRawResolution = false; 

        // 如果以前没有保存，保存当前设备是否可以选择高级画质
        if (GraphicsSetting.RawResolution == -1)
        {
            bResRawResolution = (_devicePower == EDevicePower.EDP_High);
            GraphicsSetting.RawResolution = bResRawResolution ? 1 : 0;

            GraphicsSetting.Graphics = (int)_devicePower;
            SettingBase<GraphicsSetting>.Save();
        }
        else
        {
            // 如果以前点过切换，用用保存的分辨率类型
            bResRawResolution = (GraphicsSetting.RawResolution == 1);
            graphicsLevel = (EDevicePower)GraphicsSetting.Graphics;
        }

        SetResolution(bResRawResolution);
        SetGraphicLevel(graphicsLevel);        
    }

    /// <summary>
    /// 根据画质等级判断Activity是否可激活
    /// </summary>
    /// <param name="bhv"></param>
    /// <returns></returns>
    public override bool QueryActivityByGraphicLevel(GraphicLevelBehaviour bhv)
    {
        if (GraphicsSetting.Graphics >= bhv.glLevel)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 设置分辨率，为了更好的体验，注意摄像机的关闭和打开
    /// </summary>
    /// <param name="width"></param>
    /// <param name="height"></param>
    /// <param name="fullscreen"></param>
    /// <returns></returns>
    public IEnumerator SetResolution(int width, int height, bool fullscreen)
    {
        yield return new WaitForEndOfFrame();

        // Camera.allCameras lists only enabled cameras, so cameras that were already off stay off
        // when this same list is re-enabled after the resize.
        var camlist = Camera.allCameras;
        for (int i = 0; i < camlist.Length; i++)
        {
            camlist[i].enabled = false;
        }

        Screen.SetResolution(width, height, fullscreen);
        yield return new WaitForEndOfFrame();
        for (int i = 0; i < camlist.Length; i++)
        {
            camlist[i].enabled = true;
        }
    }
}
}
