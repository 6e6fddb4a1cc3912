using System;
using Autodesk.Revit.Proxy.Collections;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
  /// <summary>
  /// Converter of AnalysisDisplayLegendSettingsProxy.
  /// </summary>
  public class AnalysisDisplayLegendSettingsProxyTypeConverter : ProxyTypeConverter
  {
    /// <summary>
    ///Convert a managed object into a native one.
    /// </summary>
/// <param name="managedObj">The reference of a managed object that can be sent to native.</param>
/// <param name="nativeObj">The pointer of a native object for a given managed object.</param>
/// <param name="convParam">The converting parameters.</param>
    internal unsafe static void ManagedToNative(AnalysisDisplayLegendSettingsProxy managedObj, AnalysisDisplayLegendSettings** nativeObj, ManagedProxyToNativeParameter convParam)
    {
      // A null proxy has three outcomes: with no parameters *nativeObj is left untouched, with
      // AllowNullObject a null pointer is written, and otherwise an exception is thrown.
      if (managedObj == null)
      {
        // With no parameters nothing is written, so the caller must have set *nativeObj
        // beforehand.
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
          const string __FUNCTION_NAME__ = "APIAnalysisDisplayLegendSettingsProxyTypeConverter::ManagedToNative";
          // convParam is known to be non-null here, so its argument name and text can be put in
          // the exception.
          throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship_0_1\2027_px64\Source\AnalysisApps\AnalysisAppsDBAPI\inc\APIAnalysisDisplayLegendSettingsProxyTypeConverter.h", 69, __FUNCTION_NAME__), convParam.ArgName, convParam.ToString());
        }
      }
      else
      {
        *nativeObj = managedObj.getNativeObjectAsAnalysisDisplayLegendSettings();
      }
    }
  }
}
