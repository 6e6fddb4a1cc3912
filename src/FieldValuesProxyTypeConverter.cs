using System;
using Autodesk.Revit.Proxy.Collections;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
  /// <summary>
  /// Converter of FieldValuesProxy.
  /// </summary>
  public class FieldValuesProxyTypeConverter : ProxyTypeConverter
  {
    /// <summary>
    ///Convert a managed object into a native one.
    /// </summary>
/// <param name="managedObj">The reference of a managed object that can be sent to native.</param>
/// <param name="nativeObj">The pointer of a native object for a given managed object.</param>
/// <param name="convParam">The converting parameters.</param>
    public unsafe static void ManagedToNative(FieldValuesProxy managedObj, FieldValues** nativeObj, ManagedProxyToNativeParameter convParam)
    {
      // A null FieldValues proxy is accepted only when convParam is null, which writes nothing, or
      // when it allows null objects, which writes null. Any other option throws.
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
          const string __FUNCTION_NAME__ = "APIFieldValuesProxyTypeConverter::ManagedToNative";
          // convParam is non-null here, so its argument name is available for the exception.
          throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship_0_1\2027_px64\Source\AnalysisApps\AnalysisAppsDBAPI\inc\APIFieldValuesProxyTypeConverter.h", 82, __FUNCTION_NAME__), convParam.ArgName, convParam.ToString());
        }
      }
      else
      {
        *nativeObj = managedObj.getNativeObjectAsFieldValues();
      }
    }
  }
}
