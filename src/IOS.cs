/*
 * Bridges SDK calls to native functions linked into the iOS player. Native code can only call back
 * into static managed functions, so each call with an SdkCallBack first registers it in a shared
 * dictionary under a fresh key. The call then passes that key along with the static onSuccess and
 * onFail delegates. The native side returns the key with its result, so the right callback can be
 * found and removed. Calls without a callback pass null for the key and both delegates.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using UnityEngine;

internal sealed class IOS : ISDK
{
    internal delegate void OnSuccess(string key, string param);
    internal delegate void OnFail(string key, string param);
    /// <summary>
    /// Static because the native side calls back through static functions; shared between all
    /// callers and guarded by callBackLock.
    /// </summary>
    private static readonly Dictionary<string, SdkCallBack> callBack = new Dictionary<string, SdkCallBack>();
    private static object callBackLock = new object();
    [DllImport("__Internal")]
    private static extern void lynInit(string key, OnSuccess os, OnFail of);
    [DllImport("__Internal")]
    private static extern void lynLogin(string key, OnSuccess os, OnFail of);
    [DllImport("__Internal")]
    private static extern void lynCallPay(string param, string key, OnSuccess os, OnFail of);
    [DllImport("__Internal")]
    private static extern void lynLogout(string key, OnSuccess os, OnFail of);
    [DllImport("__Internal")]
    private static extern void lynExitApp();
    [DllImport("__Internal")]
    private static extern void lynU3dToSdk(int cmd, string data, string key, OnSuccess os, OnFail of);

    /// <summary>
    /// MonoPInvokeCallback marks this static method for AOT builds so native code can call it.
    /// Results for an unknown or already used key are ignored, since each entry is removed after
    /// its first result, whether success or failure.
    /// </summary>
    [AOT.MonoPInvokeCallback(typeof(OnSuccess))]
    private static void onSuccess(string key, string param)
    {
        lock (callBackLock)
        {
            if (callBack.ContainsKey(key))
            {
                SdkCallBack scb = callBack[key];
                // Runs while callBackLock is held; Monitor locks are reentrant, so an action that
                // starts another call on the same thread can still register a new key.
                scb.successAction?.Invoke(param);
                callBack.Remove(key);
            }
        }
    }

    [AOT.MonoPInvokeCallback(typeof(OnFail))]
    private static void onFail(string key, string param)
    {
        lock (callBackLock)
        {
            if (callBack.ContainsKey(key))
            {
                SdkCallBack scb = callBack[key];
                scb.failAction?.Invoke(param);
                callBack.Remove(key);
            }
        }
    }

    private string AddCallBack(string key, SdkCallBack scb)
    {
        lock (callBackLock)
        {
            // A GUID suffix keeps overlapping calls apart: two pending Login calls get keys
            // Login_<guid1> and Login_<guid2>, and each holds its own callback until native code
            // reports for it.
            key = string.Format("{0}_{1}", key, System.Guid.NewGuid().ToString());
            callBack[key] = scb;
            return key;
        }
    }

    public void CallPay(string param, SdkCallBack sdkCallBack, string defaultActionParam)
    {
        if (sdkCallBack == null)
        {
            lynCallPay(param, null, null, null);
        }
        else
        {
            string key = AddCallBack("CallPay", sdkCallBack);
            lynCallPay(param, key, onSuccess, onFail);
        }
    }

    public void ExitApp()
    {
        lynExitApp();
    }

    public void Init(SdkCallBack sdkCallBack, string defaultActionParam)
    {
        if (sdkCallBack == null)
        {
            lynInit(null, null, null);
        }
        else
        {
            string key = AddCallBack("Init", sdkCallBack);
            lynInit(key, onSuccess, onFail);
        }
    }

    public void Login(SdkCallBack sdkCallBack, string defaultActionParam)
    {
        if (sdkCallBack == null)
        {
            lynLogin(null, null, null);
        }
        else
        {
            string key = AddCallBack("Login", sdkCallBack);
            lynLogin(key, onSuccess, onFail);
        }
    }

    public void Logout(SdkCallBack sdkCallBack, string defaultActionParam)
    {
        if (sdkCallBack == null)
        {
            lynLogout(null, null, null);
        }
        else
        {
            string key = AddCallBack("Logout", sdkCallBack);
            lynLogout(key, onSuccess, onFail);
        }
    }

    public void U3dToSdk(int cmd, object data, SdkCallBack sdkCallBack, string defaultActionParam)
    {
        if (sdkCallBack == null)
        {
            // Unlike Android, data is sent as its ToString text rather than JSON, and null becomes
            // an empty string; objects without a ToString override arrive as their type name.
            lynU3dToSdk(cmd, data == null ? "" : data.ToString(), null, null, null);
        }
        else
        {
            string key = AddCallBack("U3dToSdk", sdkCallBack);
            lynU3dToSdk(cmd, data == null ? "" : data.ToString(), key, onSuccess, onFail);
        }
    }
}
