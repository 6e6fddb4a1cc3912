using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Collections;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
  /// <summary>
  /// Factory that wraps a native FieldDomainPoints pointer in a proxy, returned as object.
  /// </summary>
  public unsafe class FieldDomainPoints_FieldDomainPoints_Creator
  {
    /// <summary>
    /// The owned flag is marshalled as one byte and passed through unchanged.
    /// </summary>
    internal static object FieldDomainPointsProxy_FieldDomainPoints_Creator(FieldDomainPoints* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return new FieldDomainPointsProxy(pNativeObj, owned);
    }
  }
  /// <summary>
  /// Converter of FieldDomainPointsProxy.
  /// </summary>
  public class FieldDomainPointsProxyTypeConverter : ProxyTypeConverter
  {
    /// <summary>
    ///Convert a managed object into a native one.
    /// </summary>
/// <param name="managedObj">The reference of a managed object that can be sent to native.</param>
/// <param name="nativeObj">The pointer of a native object for a given managed object.</param>
/// <param name="convParam">The converting parameters.</param>
    internal unsafe static void ManagedToNative(FieldDomainPointsProxy managedObj, FieldDomainPoints** nativeObj, ManagedProxyToNativeParameter convParam)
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
          // The managed object to go native is null.
        }
        else
        {
          const string __FUNCTION_NAME__ = "APIFieldDomainPointsProxyTypeConverter::ManagedToNative";
          // The exception uses convParam, which is guaranteed non-null on this branch.
          throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship_0_1\2027_px64\Source\AnalysisApps\AnalysisAppsDBAPI\inc\APIFieldDomainPointsProxyTypeConverter.h", 79, __FUNCTION_NAME__), convParam.ArgName, convParam.ToString());
        }
      }
      else
      {
        *nativeObj = managedObj.getNativeObjectAsFieldDomainPoints();
      }
    }
  }
}
