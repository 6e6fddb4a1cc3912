using System;
using Autodesk.Revit.Proxy.Collections;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
  /// <summary>
  /// Converter of AnalysisDisplayColorSettingsProxy.
  /// </summary>
  public partial class AnalysisDisplayColorSettingsProxyTypeConverter : ProxyTypeConverter
  {
    /// <summary>
    ///Convert a managed object into a native one.
    /// </summary>
/// <param name="managedObj">The reference of a managed object that can be sent to native.</param>
/// <param name="nativeObj">The pointer of a native object for a given managed object.</param>
/// <param name="convParam">The converting parameters.</param>
    public unsafe static void ManagedToNative(ref AnalysisDisplayColorSettingsProxy managedObj, AnalysisDisplayColorSettings** nativeObj, ManagedProxyToNativeParameter convParam)
    {
      // Forwards to the by-value overload with the same arguments. The ref parameter only adapts
      // the calling form, and managedObj is never reassigned here.
      ManagedToNative(managedObj, nativeObj, convParam);
    }
  }
}
