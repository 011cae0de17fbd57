/*
 * Defines game and platform settings as virtual read-only properties: bundle identifiers, app
 * keys, server hosts and ports, payment zone IDs and a log upload address. Apart from the bundle
 * identifiers, the base values are empty strings, port 0, zone "0" or an empty product list. The
 * static constructor calls bindGameConfig with a Priority5 object, so the overload for the most
 * derived Priority class decides which subclass becomes Instance, here MelteNoConfig. Settings
 * read through Instance therefore come from that subclass's overrides.
 */
using UnityEngine;

namespace ElteZo
{
public class FrameGameConfig
{
    private static FrameGameConfig _instance;
    /// <summary>
    /// This overload beats the PriorityBase one because Priority1 is more derived, so Instance
    /// becomes a MelteNoConfig. An overload taking a deeper Priority class would win over this one.
    /// </summary>
    private static FrameGameConfig bindGameConfig(Priority1 ter) { return new MelteNoConfig(); }
    public static FrameGameConfig Instance
    {
        get { return _instance; }
    }

    public virtual string androidBundleIdentifier
    {
        get
        {
            return "com.example.gufengx";
        }
    }

    public virtual string iOSBundleIdentifier
    {
        get
        {
            return "com.example.gufengx";
        }
    }

    public virtual string qqAppID
    {
        get
        {
            return "";
        }
    }

    public virtual string qqAppKey
    {
        get
        {
            return "";
        }
    }
    public virtual string wxAppID
    {
        get
        {
            return "";
        }
    }

    public virtual string wxAppKey
    {
        get
        {
            return "";
        }
    }

    public virtual string msdkKey
    {
        get
        {
            return "";
        }
    }

    public virtual string androidOfferID
    {
        get
        {
            return "";
        }
    }

    public virtual string iOSOfferID
    {
        get
        {
            return "";
        }
    }

    public virtual string androidOfferIDForGoods
    {
        get
        {
            return "";
        }
    }

    public virtual string iOSOfferIDForGoods
    {
        get
        {
            return "";
        }
    }

    public virtual string dentaAppKey
    {
        get
        {
            return "";
        }
    }

    public virtual string IQAAppID
    {
        get
        {
            return "";
        }
    }

	public virtual string ticketName
	{
		get
		{
			return "";
		}
	}



    /// <summary>
    /// Host and port come as separate pairs for test, dev, release, verify, prerelease and check;
    /// the base returns an empty host and port 0 for each.
    /// </summary>
    public virtual string testSvr
    {
        get
        {
            return "";
        }
    }

    public virtual int testSvrPort
    {
        get
        {
            return 0;
        }
    }

    public virtual string devSvr
    {
        get
        {
            return "";
        }
    }

    public virtual int devSvrPort
    {
        get
        {
            return 0;
        }
    }

    public virtual string releaseSvr
    {
        get {
            return "";
        }
    }

    public virtual int releaseSvrPort
    {
        get
        {
            return 0;
        }
    }

    //----verifysvr
    public virtual string verifySvr
    {
        get
        {
            return "";
        }
    }
    
    public virtual int verifySvrPort
    {
        get
        {
            return 0;
        }
    }

    public virtual string prereleaseSvr
    {
        get
        {
            return "";
        }
    }
    
    public virtual int prereleaseSvrPort
    {
        get
        {
            return 0;
        }
    }

    public virtual string checkSvr
    {
        get
        {
            return "";
        }
    }

    public virtual int checkSvrPort
    {
        get
        {
            return 0;
        }
    }
    public virtual string AndroidMonthProductID
    {
        get
        {
            return "";
        }
    }

    public virtual string IOSMonthProductID
    {
        get
        {
            return "";
        }
    }

    /// <summary>
    /// Zone IDs are strings, and the base gives "0" for both dev and release on each platform.
    /// </summary>
    public virtual string MidasAndroidZoneID_Dev
    {
        get
        {
            return "0";
        }
    }

    public virtual string MidasIOSZoneID_Dev
    {
        get
        {
            return "0";
        }
    }

    public virtual string MidasAndroidZoneID_Release
    {
        get
        {
            return "0";
        }
    }

    public virtual string MidasIOSZoneID_Release
    {
        get
        {
            return "0";
        }
    }

    public virtual string uploadLogUrl
    {
        get
        {
            return "";
        }
    }

    /// <summary>
    /// Builds a new empty array on every read, so its Length is 0.
    /// </summary>
    public virtual string[] iOSProductList
    {
        get
        {
            return new string[] { };
        }
    }

    /// <summary>
    /// Protected, so these marker types are also visible to subclasses; the chain from PriorityBase
    /// to Priority5 is what ranks the bindGameConfig overloads.
    /// </summary>
    protected class PriorityBase { }
    protected class Priority1 : PriorityBase { }
    protected class Priority2 : Priority1 { }
    protected class Priority3 : Priority2 { }
    protected class Priority4 : Priority3 { }
    protected class Priority5 : Priority4 { }

    /// <summary>
    /// Runs once before Instance is first read and is its only assignment, so the bound config does
    /// not change afterwards.
    /// </summary>
    static FrameGameConfig()
    {
        _instance = bindGameConfig(new Priority5());
    }
    /// <summary>
    /// Fallback overload, chosen only when no overload for a more derived Priority class exists.
    /// </summary>
    private static FrameGameConfig bindGameConfig(PriorityBase ter) { return new FrameGameConfig(); }
}
}
