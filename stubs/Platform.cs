// Stand-ins for the C runtime's and Win32's native types and the C++/CLI runtime's exception.
using System.Runtime.InteropServices;

public struct tm { }
public struct _iobuf { }
public struct _devicemodeW { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
public struct _GUID { }
/// <summary>
/// A mutex handle: a 4-byte slot holding a GCHandle of a monitor object.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
public struct JMutex { }

namespace j
{
    public class ModuleLoadExceptionHandlerException : System.Exception
    {
        public ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException)
            : base(message, innerException) { }
    }
}
