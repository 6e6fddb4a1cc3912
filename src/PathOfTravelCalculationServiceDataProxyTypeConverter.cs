using System;
using Autodesk.Revit.Proxy.Collections;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
  /// <summary>
  /// Converter of PathOfTravelCalculationServiceDataProxy.
  /// </summary>
  public class PathOfTravelCalculationServiceDataProxyTypeConverter : ProxyTypeConverter
  {
    /// <summary>
    ///Convert a native object into a managed one.
    /// </summary>
/// <param name="nativeObj">The pointer of a native object to be converted.</param>
/// <param name="managedObj">The reference of a managed object for a given pointer.</param>
    public unsafe static void NativeToManaged(PathOfTravelCalculationServiceData* nativeObj, ref PathOfTravelCalculationServiceDataProxy managedObj)
    {
      // A null native pointer gives a null proxy. Otherwise a new proxy is made on every call,
      // always with owned set to false.
      if (nativeObj == null)
        managedObj = null;
      else
        managedObj = new PathOfTravelCalculationServiceDataProxy(nativeObj, false);
    }
    /// <summary>
    ///Convert a managed object into a native one.
    /// </summary>
/// <param name="managedObj">The reference of a managed object that can be sent to native.</param>
/// <param name="nativeObj">The pointer of a native object for a given managed object.</param>
/// <param name="convParam">The converting parameters.</param>
    public unsafe static void ManagedToNative(PathOfTravelCalculationServiceDataProxy managedObj, PathOfTravelCalculationServiceData** nativeObj, ManagedProxyToNativeParameter convParam)
    {
      // A null proxy throws unless the options allow null objects. When convParam is null,
      // *nativeObj is left as the caller set it.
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
          const string __FUNCTION_NAME__ = "APIPathOfTravelCalculationServiceDataProxyTypeConverter::ManagedToNative";
          // Only reached with a non-null convParam that does not allow null objects.
          throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship_0_1\2027_px64\Source\AnalysisApps\AnalysisAppsDBAPI\inc\APIPathOfTravelCalculationServiceDataProxyTypeConverter.h", 75, __FUNCTION_NAME__), convParam.ArgName, convParam.ToString());
        }
      }
      else
      {
        *nativeObj = managedObj.getNativeObjectAsPathOfTravelCalculationServiceData();
      }
    }
  }
}
