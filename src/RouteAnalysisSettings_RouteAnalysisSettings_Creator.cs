/*
 * Builds a RouteAnalysisSettingsProxy around a native RouteAnalysisSettings pointer and returns it
 * as object.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Collections;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
  public unsafe class RouteAnalysisSettings_RouteAnalysisSettings_Creator
  {
    /// <summary>
    /// owned is marshalled as one byte and passed to the proxy unchanged.
    /// </summary>
    internal static object RouteAnalysisSettingsProxy_RouteAnalysisSettings_Creator(RouteAnalysisSettings* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return new RouteAnalysisSettingsProxy(pNativeObj, owned);
    }
  }
}
