using System;

/// <summary>
/// Does the game's part: sets the debug type when one is given, then makes each SDK call in turn and
/// prints every reply.
/// </summary>
internal static class Program
{
    private static void Main(string[] args)
    {
        int at = 0;
        if (args.Length > 0 && Enum.IsDefined(typeof(SDK.Type), args[0]))
        {
            SDK.Instance.SetDebug((SDK.Type)Enum.Parse(typeof(SDK.Type), args[0]));
            at = 1;
        }
        if (args.Length < at + 2)
        {
            Console.WriteLine("usage: Example [suc|fail|none] <pay param> <cmd> [data]");
            return;
        }
        string param = args[at];
        int cmd = int.Parse(args[at + 1]);
        object data = args.Length > at + 2 ? args[at + 2] : null;

        SDK.Instance.Init(Reply("Init"), "Init");
        SDK.Instance.Login(Reply("Login"), "Login");
        SDK.Instance.CallPay(param, Reply("CallPay"), "CallPay");
        SDK.Instance.U3dToSdk(cmd, data, Reply("U3dToSdk"), "U3dToSdk");
        SDK.Instance.Logout(Reply("Logout"), "Logout");
        SDK.Instance.ExitApp();
    }

    private static SdkCallBack Reply(string call)
    {
        return new SdkCallBack(
            text => Console.WriteLine("{0} answered success: {1}", call, text),
            text => Console.WriteLine("{0} answered fail: {1}", call, text));
    }
}
