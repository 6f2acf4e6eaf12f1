using System;
using System.Runtime.CompilerServices;

namespace socket
{
    /// <summary>
    /// Base of the sockets: reports exceptions and errors as debug events that callers can
    /// subscribe to, per instance (DebugEvent) or for the static members (DebugEventStatic).
    /// The caller's member name, file and line are filled in by the compiler unless given.
    /// </summary>
    public abstract class Events
    {
        public event EventHandler<DebugEventArgs> DebugEvent;

        public static event EventHandler<DebugEventArgs> DebugEventStatic;

        protected void Exception(string msg, [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            DebugEvent?.Invoke(this, new DebugEventArgs(msg, DebugEventType.Exception, memberName, sourceFilePath, sourceLineNumber));
        }

        protected void Error(string msg, [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            DebugEvent?.Invoke(this, new DebugEventArgs(msg, DebugEventType.Error, memberName, sourceFilePath, sourceLineNumber));
        }

        protected static void ExceptionStatic(string msg, [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            DebugEventStatic?.Invoke(null, new DebugEventArgs(msg, DebugEventType.Exception, memberName, sourceFilePath, sourceLineNumber));
        }

        protected static void ErrorStatic(string msg, [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            DebugEventStatic?.Invoke(null, new DebugEventArgs(msg, DebugEventType.Error, memberName, sourceFilePath, sourceLineNumber));
        }
    }
}
