using System;
using Autodesk.Revit.Proxy.Collections;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
  /// <summary>
  /// Converter of AnalysisDisplayStyleColorSettingsTypeProxy.
  /// </summary>
  public class AnalysisDisplayStyleColorSettingsTypeProxyTypeConverter : ProxyTypeConverter
  {
    /// <summary>
    ///Convert a native object into a managed one.
    /// </summary>
/// <param name="nativeObj">The pointer of a native object to be converted.</param>
/// <param name="managedObj">The reference of a managed object for a given pointer.</param>
    public unsafe static void NativeToManaged(AnalysisDisplayStyleColorSettingsType.Enum* nativeObj, ref AnalysisDisplayStyleColorSettingsTypeProxy managedObj)
    {
      // The cast relies on the proxy enum and the native enum sharing the same underlying values.
      // A number with no named member is copied through unchanged, since an enum cast does no
      // range check.
      managedObj = (AnalysisDisplayStyleColorSettingsTypeProxy)(*nativeObj);
    }
    /// <summary>
    ///Convert a managed object into a native one.
    /// </summary>
/// <param name="managedObj">The reference of a managed object that can be sent to native.</param>
/// <param name="nativeObj">The pointer of a native object for a given managed object.</param>
/// <param name="convParam">The converting parameters.</param>
    public unsafe static void ManagedToNative(ref AnalysisDisplayStyleColorSettingsTypeProxy managedObj, AnalysisDisplayStyleColorSettingsType.Enum* nativeObj, ManagedProxyToNativeParameter convParam)
    {
      *nativeObj = (AnalysisDisplayStyleColorSettingsType.Enum)managedObj;
    }
  }
}
