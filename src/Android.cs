/*
 * Bridges SDK calls to static methods of a Java class through Unity's JNI wrappers. Each operation
 * forwards to a same-named static Java method. When the caller supplies an SdkCallBack, its two
 * actions are wrapped in an AndroidCallBack proxy that the Java side invokes later. A null
 * callback is passed to Java as null. U3dToSdk is the one call that serializes its arguments to
 * JSON before crossing over.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

internal sealed class Android : ISDK
{
    /// <summary>
    /// Created once in the constructor and reused for every static call.
    /// </summary>
    private AndroidJavaClass lynSdk;

    private string JAVA_CLASS = "com.syverel.alone.Unity";

    private string[] defaultParam = new string[] { "0" };

    public Android()
    {
        lynSdk = new AndroidJavaClass(JAVA_CLASS);
    }

    public void CallPay(string param, SdkCallBack sdkCallBack, string defaultActionParam)
    {
        if (sdkCallBack == null)
        {
            lynSdk.CallStatic("callPay", param, null);
        }
        else
        {
            AndroidCallBack androidSdkCallBack = new AndroidCallBack(sdkCallBack.successAction, sdkCallBack.failAction);
            lynSdk.CallStatic("callPay", param, androidSdkCallBack);
        }
    }

    public void ExitApp()
    {
        lynSdk.CallStatic("exitApp");
    }

    public void Init(SdkCallBack sdkCallBack, string defaultActionParam)
    {
        if (sdkCallBack == null)
        {
            lynSdk.CallStatic("init", null);
        }
        else
        {
            AndroidCallBack androidSdkCallBack = new AndroidCallBack(sdkCallBack.successAction, sdkCallBack.failAction);
            lynSdk.CallStatic("init", androidSdkCallBack);
        }
    }

    public void Login(SdkCallBack sdkCallBack, string defaultActionParam)
    {
        if (sdkCallBack == null)
        {
            lynSdk.CallStatic("login", null);
        }
        else
        {
            AndroidCallBack androidSdkCallBack = new AndroidCallBack(sdkCallBack.successAction, sdkCallBack.failAction);
            lynSdk.CallStatic("login", androidSdkCallBack);
        }
    }

    public void Logout(SdkCallBack sdkCallBack, string defaultActionParam)
    {
        if (sdkCallBack == null)
        {
            lynSdk.CallStatic("logout", null);
        }
        else
        {
            AndroidCallBack androidSdkCallBack = new AndroidCallBack(sdkCallBack.successAction, sdkCallBack.failAction);
            lynSdk.CallStatic("logout", androidSdkCallBack);
        }
    }

    public void U3dToSdk(int cmd, object data, SdkCallBack sdkCallBack, string defaultActionParam)
    {
        // Packs both values into one JSON string, so cmd 3 with data "abc" reaches Java as a
        // single object holding cmd 3 and data "abc".
        Dictionary<string, object> param = new Dictionary<string, object>(2);
        param["cmd"] = cmd;
        param["data"] = data;
        if (sdkCallBack == null)
        {
            lynSdk.CallStatic("u3dToSdk", JsonMapper.ToJson(param), null);
        }
        else
        {
            AndroidCallBack androidSdkCallBack = new AndroidCallBack(sdkCallBack.successAction, sdkCallBack.failAction);
            lynSdk.CallStatic("u3dToSdk", JsonMapper.ToJson(param), androidSdkCallBack);
        }
    }
}

/// <summary>
/// Implements the Java interface com.syverel.alone.UnityCallBack; the Java side calls onSuccess or
/// onFail by method name, so these names must stay as they are.
/// </summary>
internal class AndroidCallBack : AndroidJavaProxy
{
    private readonly Action<string> suc = null;
    private readonly Action<string> fail = null;

    public AndroidCallBack(Action<string> suc, Action<string> fail) : base("com.syverel.alone.UnityCallBack")
    {
        this.suc = suc;
        this.fail = fail;
    }
    public void onSuccess(string param)
    {
        // Either action may be null, in which case the result is dropped.
        suc?.Invoke(param);
    }

    public void onFail(string param)
    {
        fail?.Invoke(param);
    }
}
