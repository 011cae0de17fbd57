/*
 * Base MonoBehaviour for platform SDK adapters. Each lifecycle hook and SDK operation is an empty
 * virtual method, so a subclass overrides only what its platform supports, and calling any method
 * the subclass leaves alone does nothing.
 */
using UnityEngine;
using ElteZo;

public class SDKBase : MonoBehaviour
{
    public virtual void Init() { }

    public virtual void HandleAwake() { }
    public virtual void HandleStart() { }
    public virtual void HandleOnEnable() { }
    public virtual void HandleUpdate() { }
    public virtual void HandleOnGUI() { }
    public virtual void HandleOnDestroy() { }


    public virtual void SdkLogin(int platformNum = 1)
    {
    }

    public virtual void SdkLogout()
    {
    }

    public virtual void ReportUserGameInfoData(string roleId, string roleName, int roleLevel, string realmId, string realmName, string chapter, int ext)
    {
    }

    public virtual void GetVerifiedInfo()
    {
    }

    public virtual void SdkPay(string amount, string itemName, string count, string chargePointName, string customParams, string callbackUrl)
    {
    }

    public virtual void SdkExit()
    {
    }

    public virtual void QuickLoginIfCacheExist()
    {
    }
}
