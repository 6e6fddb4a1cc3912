using System;
using Autodesk.Revit.Proxy.Collections;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
  /// <summary>
  /// Converter of VAAContourDataProxy.
  /// </summary>
  public class VAAContourDataProxyTypeConverter : ProxyTypeConverter
  {
    /// <summary>
    ///Convert a native object into a managed one.
    /// </summary>
/// <param name="nativeObj">The pointer of a native object to be converted.</param>
/// <param name="managedObj">The reference of a managed object for a given pointer.</param>
    public unsafe static void NativeToManaged(std.vector<AnalysisDisplayColorEntry, std.allocator<AnalysisDisplayColorEntry>>* nativeObj, ref System.Collections.Generic.IList<AnalysisDisplayColorEntryProxy> managedObj)
    {
      // The null tag is passed explicitly so the tag-taking overload is chosen. The entry
      // converter fills the whole managed list from the native vector.
      AnalysisDisplayColorEntryProxyTypeConverter.NativeToManaged(nativeObj, ref managedObj, null);
    }
    /// <summary>
    ///Convert a managed object into a native one.
    /// </summary>
/// <param name="managedObj">The reference of a managed object that can be sent to native.</param>
/// <param name="nativeObj">The pointer of a native object for a given managed object.</param>
/// <param name="convParam">The converting parameters.</param>
    public unsafe static void ManagedToNative(ref System.Collections.Generic.IList<AnalysisDisplayColorEntryProxy> managedObj, std.vector<AnalysisDisplayColorEntry, std.allocator<AnalysisDisplayColorEntry>>* nativeObj, ManagedProxyToNativeParameter convParam)
    {
      // The null tag selects the tag-taking overload, and convParam is passed on so null handling
      // for the list follows the caller's options.
      AnalysisDisplayColorEntryProxyTypeConverter.ManagedToNative(ref managedObj, nativeObj, convParam, null);
    }
  }
}
