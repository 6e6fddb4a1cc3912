/*
 * Builds a PathOfTravelProxy around a native PathOfTravel pointer and returns it as object.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Collections;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
  public unsafe class PathOfTravel_PathOfTravel_Creator
  {
    /// <summary>
    /// The one-byte owned flag passes to the proxy unchanged.
    /// </summary>
    internal static object PathOfTravelProxy_PathOfTravel_Creator(PathOfTravel* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return new PathOfTravelProxy(pNativeObj, owned);
    }
  }
}
