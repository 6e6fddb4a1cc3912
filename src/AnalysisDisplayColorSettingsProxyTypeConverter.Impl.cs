using System;
using Autodesk.Revit.Proxy.Collections;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
  public partial class AnalysisDisplayColorSettingsProxyTypeConverter
  {
    /// <summary>
    ///Convert a managed object into a native one.
    /// </summary>
/// <param name="managedObj">The reference of a managed object that can be sent to native.</param>
/// <param name="nativeObj">The pointer of a native object for a given managed object.</param>
/// <param name="convParam">The converting parameters.</param>
    public unsafe static void ManagedToNative(AnalysisDisplayColorSettingsProxy managedObj, AnalysisDisplayColorSettings** nativeObj, ManagedProxyToNativeParameter convParam)
    {
      // A null proxy writes null only under AllowNullObject. A null convParam leaves *nativeObj
      // untouched, and every other option throws.
      if (managedObj == null)
      {
        if ( convParam == null )
        {
          // This is the case when the type converter is called to get a proxy with null wrapped in.
        }
        else if (convParam.Option == ManagedProxyToNativeOption.AllowNullObject)
        {
          *nativeObj = null;
        }
        else
        {
          const string __FUNCTION_NAME__ = "APIAnalysisDisplayColorSettingsProxyTypeConverter::ManagedToNative";
          throw new ArgumentNullExceptionProxy(new FunctionIdProxy("AnalysisDisplayColorSettingsProxyTypeConverter.Impl.cs", 33, __FUNCTION_NAME__), convParam.ArgName, convParam.ToString());
        }
      }
      else
      {
        *nativeObj = managedObj.getNativeObjectAsAnalysisDisplayColorSettings();
      }
    }
  }
}
