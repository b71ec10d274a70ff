using System.Collections.Generic;
using Xunit;

/// <summary>
/// IOS over the native stand-in, which answers each call at once with the key it got.
/// </summary>
public class IOSTests
{
    private readonly IOS ios = new IOS();
    private readonly List<string> replies = new List<string>();

    private SdkCallBack Recorded(string name)
    {
        return new SdkCallBack(text => replies.Add(name + " suc " + text), text => replies.Add(name + " fail " + text));
    }

    [Fact]
    public void EachReplyReachesTheActionRegisteredUnderItsKey()
    {
        ios.Login(Recorded("first"), "Login");
        ios.Login(Recorded("second"), "Login");
        ios.CallPay("pay-1", Recorded("pay"), "CallPay");
        Assert.Equal(new[] { "first suc ", "second suc ", "pay fail pay-1" }, replies);
    }

    [Fact]
    public void U3dToSdkSendsDataThroughToStringAndNullAsEmpty()
    {
        ios.U3dToSdk(7, 42, Recorded("object"), "U3dToSdk");
        ios.U3dToSdk(8, null, Recorded("null"), "U3dToSdk");
        Assert.Equal(new[] { "object suc 42", "null suc " }, replies);
    }

    /// <summary>
    /// A reply to a call with no key would throw inside the native callback and end the process.
    /// </summary>
    [Fact]
    public void ANullCallbackGetsNoAnswer()
    {
        ios.Init(null, "Init");
        ios.CallPay("pay-1", null, "CallPay");
        ios.U3dToSdk(7, "data", null, "U3dToSdk");
    }
}
