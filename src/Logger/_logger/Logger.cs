/*
 * Sends messages to the Unity console through Debug.Log, LogWarning or LogError, behind a global
 * on/off switch and a minimum level. Each message gets a timestamp and, by default, the calling
 * method and source line. Every public method checks EnableLog and LogLv, formats the text through
 * FormatMessage (which reads UseFullTimeFormat and walks the stack), then passes it to the
 * matching Debug call. All settings are static and shared by every caller.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using UnityEngine;
namespace LogSystem
{
    /// <summary>
    /// The level checks compare these values by their declared order, Info &lt; Warning &lt; Error,
    /// so reordering them changes what gets filtered.
    /// </summary>
    public enum LogLevel{
        Info,
        Warning,
        Error
    }
    public class Logger
    {
        public static bool EnableLog = true;
        public static bool UseFullTimeFormat = false;
        public static LogLevel LogLv = LogLevel.Info;

        static string GetStackInfo(){
            // Skipping 3 frames passes over GetStackInfo, FormatMessage and the three-argument Log
            // method. Through a one-argument overload, frame 0 is that overload, still inside
            // Logger, so the check below steps one frame further out to the real caller.
            var st = new StackTrace(3, true);


            //获取反射的桢
            StackFrame frame = st.GetFrame(0);
            if (frame.GetMethod().ReflectedType == typeof(Logger)){
                frame = st.GetFrame(1);
            }
            //获取调用此桢的类or函数信息
            MethodBase methodInfo = frame.GetMethod();
            //获取 调用此桢的类or函数名
            string inf = methodInfo.ReflectedType.Name + "." + methodInfo.Name + "():第" + frame.GetFileLineNumber() + "行";
            return inf;
        }

        static string FormatMessage(string msg){
            return FormatMessage(msg, true);
        }

        static string FormatMessage(string msg, bool isShowStack){
            string result = "";
            if (isShowStack){
                result = "[" + DateTime.Now.ToString(GetTimeFormat()) + "] " + msg + " @ " + GetStackInfo() + "\n";
                
            }
            else{
                // Without stack info, the timestamp is appended straight after the message, with
                // no separator and no newline.
                result = msg + DateTime.Now.ToString(GetTimeFormat());
            }
            return result;
        }
        static string GetTimeFormat(){
            string result;
            if (UseFullTimeFormat){
                result = "yyyy-MM-dd HH:mm:ss.fff";
            }
            else{
                result = "HH:mm:ss.fff";
            }
            return result;
        }
        public static void Log(object message){
            Log(message, null, true);
        }
        public static void Log(object message, UnityEngine.Object context, bool isShowStack){
            if (!EnableLog){
                return;
            }
            // Plain messages are only emitted when LogLv is Info.
            if (LogLv > LogLevel.Info){
                return;
            }
            // A null message yields a null string here, and the string concatenation in
            // FormatMessage treats it as empty.
            message = FormatMessage(message?.ToString(), isShowStack);
            UnityEngine.Debug.Log(message, context);
        }

        public static void LogError(object message){
            LogError(message, null, true);
        }
        public static void LogError(object message, UnityEngine.Object context, bool isShowStack){
            if (!EnableLog){
                return;
            }
            // No LogLevel value is above Error, so errors pass whenever EnableLog is true.
            if (LogLv > LogLevel.Error){
                return;
            }
            message = FormatMessage(message?.ToString(), isShowStack);
            UnityEngine.Debug.LogError(message, context);
        }
        public static void LogWarning(object message){
            LogWarning(message, null, true);
        }
        public static void LogWarning(object message, UnityEngine.Object context, bool isShowStack){
            if (!EnableLog){
                return;
            }
            // Warnings are suppressed only when LogLv is Error.
            if (LogLv > LogLevel.Warning){
                return;
            }
            message = FormatMessage(message?.ToString(), isShowStack);
            UnityEngine.Debug.LogWarning(message, context);
        }


    }
}
