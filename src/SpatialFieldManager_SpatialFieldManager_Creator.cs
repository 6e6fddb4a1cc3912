/*
 * Builds a SpatialFieldManagerProxy around a native SpatialFieldManager pointer and returns it as
 * object.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Collections;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
  public unsafe class SpatialFieldManager_SpatialFieldManager_Creator
  {
    /// <summary>
    /// owned is marshalled as one byte and passed to the proxy unchanged.
    /// </summary>
    internal static object SpatialFieldManagerProxy_SpatialFieldManager_Creator(SpatialFieldManager* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return new SpatialFieldManagerProxy(pNativeObj, owned);
    }
  }
}
