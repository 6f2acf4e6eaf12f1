/*
 * Levels that classify debug events, from exceptions down to informational messages.
 */
using System;
using System.Security.Permissions;
using System.Security.Policy;

namespace socket
{
  public enum DebugEventType
  {
    Exception = 0,
    Error = 1,
    Warning = 2,
    Info = 3
  }
}
