/*
 * FrameConfig subclass that FrameConfig binds as its Instance; it lowers the design screen height
 * to 640 and the low shader LOD to 300, and turns on the log queue and the new semi-transparent
 * background colour.
 */
using UnityEngine;
using ElteZo;

namespace ElteZo
{
public class YMAppConfig : FrameConfig
{

    public override string AppName()
    {
        return "bbs";
    }

    public override int ScreenDesignHeight()
    {
        return 640;
    }
    
    public override int ShaderLOD_High()
    {
        return 800;
    }

    public override int ShaderLOD_Middle()
    {
        return 500;
    }

    public override int ShaderLOD_Low()
    {
        return 300;
    }

    public override string BuildName()
    {
        // Dev and Test builds get an empty name; other modes use the enum name, so Release gives
        // "Release".
        if (MelteNo.Build.mode == MelteNo.Build.BuildMode.Dev || MelteNo.Build.mode == MelteNo.Build.BuildMode.Test)
        {
            return "";
        }
        return MelteNo.Build.mode.ToString();
    }

    public override bool EnableLogQueue()
    {
        return true;
    }

    public override bool PopAlphaBgAct(){
        return true;
    }

    private Color alphaColor = new Color(0, 10f / 255f, 15f / 255f, 0.8f);
    public override Color AlphaBgColor()
    {
        return alphaColor;
    }
    public override bool IsNewAlphaBGMethod()
    {
        return true;
    }
}
}
