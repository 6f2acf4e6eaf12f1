/*
 * Carries a debug message to event handlers, optionally with an event type and the caller's member
 * name, source file and line. All values are fixed at construction and read-only afterwards.
 */
using System;

namespace socket
{
    public class DebugEventArgs : EventArgs
    {
        private string _msg = "";
        private string _memberName = "";
        private string _sourceFilePath = "";
        private int _sourceLineNumber = 0;
        private DebugEventType _eventType = DebugEventType.Error;

        public string message
        {
            get
            {
                return _msg;
            }
        }

        public string memberName
        {
            get
            {
                return _memberName;
            }
        }

        public string sourceFilePath
        {
            get
            {
                return _sourceFilePath;
            }
        }

        public int sourceLineNumber
        {
            get
            {
                return _sourceLineNumber;
            }
        }

        public DebugEventType eventType
        {
            get
            {
                return _eventType;
            }
        }

        internal DebugEventArgs(string msg)
        {
            _msg = msg;
        }

        /// <summary>
        /// Both constructors are internal, so only code in this assembly creates these arguments.
        /// </summary>
        internal DebugEventArgs(string msg, DebugEventType eventType, string memberName, string sourceFilePath, int sourceLineNumber)
        {
            _msg = msg;
            _eventType = eventType;
            _memberName = memberName;
            _sourceFilePath = sourceFilePath;
            _sourceLineNumber = sourceLineNumber;
        }
    }
}
