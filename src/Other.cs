/*
 * Stands in for a native SDK by logging each call as a warning and answering callbacks at once on
 * the calling thread. The outcome follows SDK.Instance.type, read on every call. With suc it
 * invokes the success action and with fail the failure action, each with defaultActionParam as the
 * result, while none invokes neither. SDK selects this class on platforms other than Android and
 * iOS, or whenever a debug type was set before first use.
 */
using UnityEngine;

internal sealed class Other : ISDK
{
    public void CallPay(string param, SdkCallBack sdkCallBack, string defaultActionParam)
    {
        Debug.LogWarningFormat("call method=CallPay,param={0}", param);
        if (sdkCallBack != null)
        {
            // With type none neither branch runs, so callers waiting on this callback get no
            // answer; the same three-way rule repeats in every method below.
            if (SDK.Instance.type == SDK.Type.suc)
            {
                sdkCallBack.successAction?.Invoke(defaultActionParam);
            }
            else if (SDK.Instance.type == SDK.Type.fail)
            {
                sdkCallBack.failAction?.Invoke(defaultActionParam);
            }
        }
    }

    public void ExitApp()
    {
        Debug.LogWarning("call method=ExitApp");
        // In the Unity editor Application.Quit does nothing, so only the log shows the call there.
        Application.Quit();
    }

    public void Init(SdkCallBack sdkCallBack, string defaultActionParam)
    {
        Debug.LogWarning("call method=Init");
        if (sdkCallBack != null)
        {
            if (SDK.Instance.type == SDK.Type.suc)
            {
                sdkCallBack.successAction?.Invoke(defaultActionParam);
            }
            else if (SDK.Instance.type == SDK.Type.fail)
            {
                sdkCallBack.failAction?.Invoke(defaultActionParam);
            }
        }
    }

    public void Login(SdkCallBack sdkCallBack, string defaultActionParam)
    {
        Debug.LogWarning("call method=Login");
        if (sdkCallBack != null)
        {
            if (SDK.Instance.type == SDK.Type.suc)
            {
                sdkCallBack.successAction?.Invoke(defaultActionParam);
            }
            else if (SDK.Instance.type == SDK.Type.fail)
            {
                sdkCallBack.failAction?.Invoke(defaultActionParam);
            }
        }
    }

    public void Logout(SdkCallBack sdkCallBack, string defaultActionParam)
    {

        Debug.LogWarning("call method=Logout");
        if (sdkCallBack != null)
        {
            if (SDK.Instance.type == SDK.Type.suc)
            {
                sdkCallBack.successAction?.Invoke(defaultActionParam);
            }
            else if (SDK.Instance.type == SDK.Type.fail)
            {
                sdkCallBack.failAction?.Invoke(defaultActionParam);
            }
        }
    }

    public void U3dToSdk(int cmd, object data, SdkCallBack sdkCallBack, string defaultActionParam)
    {
        // data is logged via its ToString; defaultActionParam, not data, is what the callback
        // receives.
        Debug.LogWarningFormat("call method=U3dToSdk,cmd={0},data={1}", cmd, data);
        if (sdkCallBack != null)
        {
            if (SDK.Instance.type == SDK.Type.suc)
            {
                sdkCallBack.successAction?.Invoke(defaultActionParam);
            }
            else if (SDK.Instance.type == SDK.Type.fail)
            {
                sdkCallBack.failAction?.Invoke(defaultActionParam);
            }
        }
    }
}
