/*
 * Immutable pair of result actions; either may be null, since every caller invokes them with
 * ?.Invoke.
 */
using System;

public class SdkCallBack
{
    public System.Action<string> successAction { get; }
    public System.Action<string> failAction { get; }
    public SdkCallBack(System.Action<string> successAction, System.Action<string> failAction) {
        this.failAction = failAction;
        this.successAction = successAction;
    }
}
