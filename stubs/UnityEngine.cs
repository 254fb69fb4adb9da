// Stand-in for Unity's engine (UnityEngine.dll), which is not on these machines:
// only the members Logger.cs calls. Debug writes each message to the console.
using System;
namespace UnityEngine
{
    public class Object
    {
    }
    public static class Debug
    {
        /// <summary>
        /// Ignores context, which Unity highlights in-editor.
        /// </summary>
        public static void Log(object message, Object context){
            Console.WriteLine(message);
        }
        public static void LogWarning(object message, Object context){
            Console.Error.WriteLine("Warning: " + message);
        }
        public static void LogError(object message, Object context){
            Console.Error.WriteLine("Error: " + message);
        }
    }
}
