/*
 * Runs each job through SDK.Instance under every debug type and checks which action answers and
 * with what text. Output captures standard output so console traces can be compared exactly. All
 * tests share the singleton's debug type, so each test sets it before calling.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

// SDK.Instance's debug type and standard output are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs as game code calls them through SDK.Instance; with no UNITY_PLATFORM set, SDK runs Other.
/// </summary>
public class OtherTests
{
    /// <summary>
    /// Each job passes its own name as the key, which is also the text the expected replies use.
    /// </summary>
    private static readonly Dictionary<string, Action<SdkCallBack>> jobs = new Dictionary<string, Action<SdkCallBack>>
    {
        ["Init"] = callBack => SDK.Instance.Init(callBack, "Init"),
        ["Login"] = callBack => SDK.Instance.Login(callBack, "Login"),
        ["CallPay"] = callBack => SDK.Instance.CallPay("pay-1", callBack, "CallPay"),
        ["Logout"] = callBack => SDK.Instance.Logout(callBack, "Logout"),
        ["U3dToSdk"] = callBack => SDK.Instance.U3dToSdk(7, "data", callBack, "U3dToSdk"),
    };

    public static TheoryData<string, SDK.Type, string> Replies()
    {
        TheoryData<string, SDK.Type, string> replies = new TheoryData<string, SDK.Type, string>();
        foreach (string job in jobs.Keys)
        {
            replies.Add(job, SDK.Type.suc, "suc " + job);
            replies.Add(job, SDK.Type.fail, "fail " + job);
            // Under none no action runs, so the collected text stays empty; five jobs give fifteen
            // cases.
            replies.Add(job, SDK.Type.none, "");
        }
        return replies;
    }

    internal static string Output(Action action)
    {
        TextWriter standard = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            // Restoring in finally keeps a throwing action from leaving later output going to the
            // captured writer.
            Console.SetOut(standard);
        }
        return output.ToString();
    }

    [Theory]
    [MemberData(nameof(Replies))]
    public void EachJobAnswersWithItsDefaultThroughTheActionTheDebugTypeNames(string job, SDK.Type type, string expected)
    {
        SDK.Instance.SetDebug(type);
        string replies = "";
        // Appending rather than assigning makes a second answer show up as extra text instead of
        // hiding it.
        jobs[job](new SdkCallBack(text => replies += "suc " + text, text => replies += "fail " + text));
        Assert.Equal(expected, replies);
    }

    [Fact]
    public void ExitAppLogsTheCallAndQuits()
    {
        Assert.Equal("call method=ExitApp\nApplication.Quit\n", Output(() => SDK.Instance.ExitApp()));
    }

    [Fact]
    public void SimulatedFailureReachesAFailOnlyCallbackAndSparesASuccessOnlyOne()
    {
        SDK.Instance.SetDebug(SDK.Type.fail);
        string reply = null;
        // The null fail action must be skipped without throwing, so reply stays null.
        SDK.Instance.Login(new SdkCallBack(text => reply = "suc " + text, null), "Login");
        Assert.Null(reply);
        SDK.Instance.Login(new SdkCallBack(null, text => reply = "fail " + text), "Login");
        Assert.Equal("fail Login", reply);
    }
}
