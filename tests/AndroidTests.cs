using Xunit;

/// <summary>
/// Android over the stand-in for the Java SDK class, which answers a listener at once.
/// </summary>
public class AndroidTests
{
    private readonly Android android = new Android();
    private string reply;

    private SdkCallBack Recorded()
    {
        // Both actions write to the same field, so each assertion sees only the latest answer.
        return new SdkCallBack(text => reply = "suc " + text, text => reply = "fail " + text);
    }

    [Fact]
    public void RepliesComeBackThroughTheProxyToTheRightAction()
    {
        android.Login(Recorded(), "Login");
        Assert.Equal("suc ", reply);
        android.CallPay("pay-1", Recorded(), "CallPay");
        Assert.Equal("fail pay-1", reply);
    }

    [Fact]
    public void U3dToSdkSendsTheCommandAndDataAsJson()
    {
        android.U3dToSdk(7, new { level = 3, name = "boss" }, Recorded(), "U3dToSdk");
        Assert.Equal("suc {\"cmd\":7,\"data\":{\"level\":3,\"name\":\"boss\"}}", reply);
        android.U3dToSdk(8, null, Recorded(), "U3dToSdk");
        Assert.Equal("suc {\"cmd\":8,\"data\":null}", reply);
    }

    [Fact]
    public void ANullCallbackSendsNoListener()
    {
        string output = OtherTests.Output(() =>
        {
            android.Init(null, "Init");
            android.CallPay("pay-1", null, "CallPay");
        });
        Assert.Equal("com.syverel.alone.Unity.init(null)\ncom.syverel.alone.Unity.callPay(pay-1, null)\n", output);
    }
}
