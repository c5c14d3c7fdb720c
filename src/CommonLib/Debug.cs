/*
 * Debug helpers that read the call stack through StackFrame. Write() and Caller() pass a skip
 * count so that Caller(int) reads the frame of the method that called them.
 */
using System;
using System.Diagnostics;

namespace CommonLib
{
    class Debug
    {
        internal static void Write()
        {
            Caller(2);
        }
        /// <summary>
        /// Calls to this overload are left out of builds without the DEBUG symbol. It turns null
        /// into the text null and reads byte arrays as UTF-16 text.
        /// </summary>
        [Conditional("DEBUG")]
        internal static void Write(Object str)
        {
            if (str == null)
            {
                str = "null";
            }
            else if (str is byte[])
            {
                str = System.Text.Encoding.Unicode.GetString((byte[])str);
            }
        }
        internal static void Caller()
        {
            Caller(3);
        }

        internal static void Caller(int skipFrames)
        {
            StackFrame calleeFrame = new StackFrame(skipFrames);

            System.Reflection.MethodBase calleeMethod = calleeFrame.GetMethod();

            String calleeClassName = calleeMethod.ReflectedType.FullName;
            String calleeMethodName = calleeMethod.Name;
            // Constructors report the method name .ctor, so it is replaced with a readable label.
            if (calleeMethodName == ".ctor")
            {
                calleeMethodName = "コンストラクタ";
            }
        }
    }
}
