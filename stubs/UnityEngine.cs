// Stand-in for the Unity engine: only the members of UnityEngine that src/ calls. Logs go to standard
// output, the platform comes from the environment variable UNITY_PLATFORM, and Quit leaves the
// process running, as in the editor.
using System;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        LinuxEditor,
        Android,
        IPhonePlayer
    }

    public static class Application
    {
        /// <summary>
        /// Android or IPhonePlayer when UNITY_PLATFORM names it; the editor for any other value, or none.
        /// </summary>
        public static RuntimePlatform platform
        {
            get
            {
                string name = Environment.GetEnvironmentVariable("UNITY_PLATFORM");
                if (name == "Android")
                {
                    return RuntimePlatform.Android;
                }
                if (name == "IPhonePlayer")
                {
                    return RuntimePlatform.IPhonePlayer;
                }
                return RuntimePlatform.LinuxEditor;
            }
        }

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
        }
    }

    public static class Debug
    {
        public static void LogWarning(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarningFormat(string format, params object[] args)
        {
            Console.WriteLine(format, args);
        }
    }
}
