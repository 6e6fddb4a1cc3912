/*
 * Wraps a native FieldDomainPointsByUV pointer in a new FieldDomainPointsByUVProxy, returned as
 * object.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Collections;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
  public unsafe class FieldDomainPointsByUV_FieldDomainPointsByUV_Creator
  {
    /// <summary>
    /// owned crosses as a one-byte value and goes straight to the proxy constructor.
    /// </summary>
    internal static object FieldDomainPointsByUVProxy_FieldDomainPointsByUV_Creator(FieldDomainPointsByUV* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return new FieldDomainPointsByUVProxy(pNativeObj, owned);
    }
  }
}
