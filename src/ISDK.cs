/*
 * Operations every platform implementation provides; each optional SdkCallBack receives a string
 * result, and only Other uses defaultActionParam as that result.
 */
using UnityEngine;

public interface ISDK
{
    void Init(SdkCallBack sdkCallBack, string defaultActionParam);
    void Login(SdkCallBack sdkCallBack, string defaultActionParam);
    void CallPay(string param, SdkCallBack sdkCallBack, string defaultActionParam);
    void Logout(SdkCallBack sdkCallBack, string defaultActionParam);
    void ExitApp();
    void U3dToSdk(int cmd, object data, SdkCallBack sdkCallBack, string defaultActionParam);
}
