/*
 * Exposes one shared entry point that forwards every operation to a platform implementation chosen
 * on first use. Android and iOS get their native bridges only while the debug type is none.
 * Otherwise, and on all other platforms, Other answers with canned results.
 */
using UnityEngine;
using System;

public sealed class SDK : ISDK
{
    public static SDK Instance { get; } = new SDK();

    private ISDK _isdk { get; set; }
    private object _lock = new object();

    private ISDK isdk
    {
        get
        {
            // Double-checked locking creates the implementation once, and later calls return it
            // without locking. The choice is fixed from then on, so SetDebug only changes the
            // selected class if it is called before the first operation.
            if (_isdk == null)
            {
                lock (_lock)
                {
                    if (_isdk == null)
                    {
                        if (Application.platform == RuntimePlatform.Android && type == Type.none) 
                        {
                            _isdk = new Android();
                        }
                        else if (Application.platform == RuntimePlatform.IPhonePlayer && type == Type.none)
                        {
                            _isdk = new IOS();
                        }
                        else
                        {
                            _isdk = new Other();
                        }
                    }
                }
            }
            return _isdk;
        }
    }

    internal Type type { get; set; } = Type.none;

    public enum Type
    {
        suc,
        fail,
        none
    }

    private SDK() { }

    public void Init(SdkCallBack sdkCallBack, string defaultActionParam)
    {
        isdk.Init(sdkCallBack, defaultActionParam);
    }

    /// <summary>
    /// After selection this still matters for Other, which reads type on every call; switching from
    /// suc to fail makes later callbacks fail.
    /// </summary>
    public void SetDebug(Type type)
    {
        this.type = type; 
    }

    public void Login(SdkCallBack sdkCallBack, string defaultActionParam)    {
        isdk.Login(sdkCallBack, defaultActionParam);
    }

    public void CallPay(string param, SdkCallBack sdkCallBack, string defaultActionParam)
    {
        isdk.CallPay(param, sdkCallBack, defaultActionParam);
    }

    public void Logout(SdkCallBack sdkCallBack, string defaultActionParam)
    {
        isdk.Logout(sdkCallBack, defaultActionParam);
    }

    public void ExitApp()
    {
        isdk.ExitApp();
    }

    public void U3dToSdk(int cmd, object data, SdkCallBack sdkCallBack, string defaultActionParam)
    {
        isdk.U3dToSdk(cmd, data, sdkCallBack, defaultActionParam);
    }
}
