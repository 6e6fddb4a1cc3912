using System;
using Autodesk.Revit.Proxy.Collections;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
  /// <summary>
  /// Converter of AnalysisDisplayMarkersAndTextSettingsProxy.
  /// </summary>
  public class AnalysisDisplayMarkersAndTextSettingsProxyTypeConverter : ProxyTypeConverter
  {
    /// <summary>
    ///Convert a managed object into a native one.
    /// </summary>
/// <param name="managedObj">The reference of a managed object that can be sent to native.</param>
/// <param name="nativeObj">The pointer of a native object for a given managed object.</param>
/// <param name="convParam">The converting parameters.</param>
    internal unsafe static void ManagedToNative(AnalysisDisplayMarkersAndTextSettingsProxy managedObj, AnalysisDisplayMarkersAndTextSettings** nativeObj, ManagedProxyToNativeParameter convParam)
    {
      // A null proxy is only accepted when convParam is null, which leaves *nativeObj untouched,
      // or when convParam allows null objects, which writes null. Any other option throws.
      if (managedObj == null)
      {
        if ( convParam == null )
        {
          // This is the case when the type converter is called to get a proxy with null wrapped in.
        }
        else if (convParam.Option == ManagedProxyToNativeOption.AllowNullObject)
        {
          *nativeObj = null;
          // The managed object to go native is null.
        }
        else
        {
          const string __FUNCTION_NAME__ = "APIAnalysisDisplayMarkersAndTextSettingsProxyTypeConverter::ManagedToNative";
          // The exception reports the caller's argument name from convParam, which the earlier
          // branch guarantees is non-null.
          throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship_0_1\2027_px64\Source\AnalysisApps\AnalysisAppsDBAPI\inc\APIAnalysisDisplayMarkersAndTextSettingsProxyTypeConverter.h", 69, __FUNCTION_NAME__), convParam.ArgName, convParam.ToString());
        }
      }
      else
      {
        *nativeObj = managedObj.getNativeObjectAsAnalysisDisplayMarkersAndTextSettings();
      }
    }
  }
}
