/*
 * Builds a proxy around a native ValueAtPointBase pointer and returns it as object.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Collections;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
  public unsafe class ValueAtPointBase_ValueAtPointBase_Creator
  {
    internal static object ValueAtPointBaseProxy_ValueAtPointBase_Creator(ValueAtPointBase* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      // The proxy type is named in full because it lives in Autodesk.Revit.Proxy.DB, not in this
      // Analysis namespace.
      return new Autodesk.Revit.Proxy.DB.ValueAtPointBaseProxy(pNativeObj, owned);
    }
  }
}
