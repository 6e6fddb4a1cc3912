using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Collections;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
  /// <summary>
  /// Factory that builds an AnalysisDisplayStyleProxy around a native pointer. It returns object so
  /// it can be used where only a general creator signature is expected.
  /// </summary>
  public unsafe class AnalysisDisplayStyle_AnalysisDisplayStyle_Creator
  {
    /// <summary>
    /// The owned flag is marshalled as a one-byte bool and passed unchanged to the proxy
    /// constructor.
    /// </summary>
    internal static object AnalysisDisplayStyleProxy_AnalysisDisplayStyle_Creator(AnalysisDisplayStyle* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return new AnalysisDisplayStyleProxy(pNativeObj, owned);
    }
  }
  /// <summary>
  /// Converter of AnalysisDisplayStyleProxy.
  /// </summary>
  public class AnalysisDisplayStyleProxyTypeConverter : ProxyTypeConverter
  {
    /// <summary>
    ///Convert a managed object into a native one.
    /// </summary>
/// <param name="managedObj">The reference of a managed object that can be sent to native.</param>
/// <param name="nativeObj">The pointer of a native object for a given managed object.</param>
/// <param name="convParam">The converting parameters.</param>
    internal unsafe static void ManagedToNative(AnalysisDisplayStyleProxy managedObj, AnalysisDisplayStyle** nativeObj, ManagedProxyToNativeParameter convParam)
    {
      // A null style throws unless the parameters allow null objects. When convParam itself is
      // null, *nativeObj is left as the caller set it.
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
          const string __FUNCTION_NAME__ = "APIAnalysisDisplayStyleProxyTypeConverter::ManagedToNative";
          // The exception uses convParam, which is non-null on this path.
          throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship_0_1\2027_px64\Source\AnalysisApps\AnalysisAppsDBAPI\inc\APIAnalysisDisplayStyleProxyTypeConverter.h", 79, __FUNCTION_NAME__), convParam.ArgName, convParam.ToString());
        }
      }
      else
      {
        *nativeObj = managedObj.getNativeObjectAsAnalysisDisplayStyle();
      }
    }
  }
}
