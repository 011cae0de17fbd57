// Stand-in for .NET Framework remoting (System.Runtime.Remoting), which .NET does not have: System_MarshalByRefObjectWrap
// binds MarshalByRefObject.CreateObjRef. As on .NET, creating an ObjRef is not supported.
namespace System.Runtime.Remoting
{
	public class ObjRef
	{
	}
}

public static class MarshalByRefObjectRemoting
{
	public static System.Runtime.Remoting.ObjRef CreateObjRef(this System.MarshalByRefObject obj, System.Type requestedType)
	{
		throw new System.PlatformNotSupportedException("Remoting is not supported on this platform.");
	}
}
