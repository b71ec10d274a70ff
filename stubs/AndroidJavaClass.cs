// Stand-in for the Java SDK class that Android.cs reaches through the engine's AndroidJavaClass.
// Each call is written to standard output, and a listener passed last is answered at once, as the
// Java side would: callPay fails with its param, since nothing can be paid here, and every other
// method succeeds with its first string argument, or "" when it has none.
using System;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaClass
    {
        private readonly string className;

        public AndroidJavaClass(string className)
        {
            this.className = className;
        }

        public void CallStatic(string methodName, params object[] args)
        {
            // CallStatic("init", null) arrives with args == null: one null listener.
            object[] given = args ?? new object[] { null };
            Console.WriteLine("{0}.{1}({2})", className, methodName, string.Join(", ", given.Select(arg => arg ?? "null")));
            AndroidJavaProxy listener = given.LastOrDefault() as AndroidJavaProxy;
            if (listener != null)
            {
                string reply = given.OfType<string>().FirstOrDefault() ?? "";
                // The engine routes a Java call on the proxy to its C# method of the same name.
                string answer = methodName == "callPay" ? "onFail" : "onSuccess";
                listener.GetType().GetMethod(answer).Invoke(listener, new object[] { reply });
            }
        }
    }

    public class AndroidJavaProxy
    {
        private readonly string javaInterface;

        public AndroidJavaProxy(string javaInterface)
        {
            this.javaInterface = javaInterface;
        }

        public override string ToString()
        {
            return javaInterface;
        }
    }
}
