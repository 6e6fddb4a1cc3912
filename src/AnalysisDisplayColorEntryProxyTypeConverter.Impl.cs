using System;
using System.Collections.Generic;
using Autodesk.Revit.Proxy.Collections;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
  public partial class AnalysisDisplayColorEntryProxyTypeConverter
  {
    /// <summary>
    ///Convert a managed object into a native one.
    /// </summary>
/// <param name="managedObj">The reference of a managed object that can be sent to native.</param>
/// <param name="nativeObj">The pointer of a native object for a given managed object.</param>
/// <param name="convParam">The converting parameters.</param>
    public unsafe static void ManagedToNative(AnalysisDisplayColorEntryProxy managedObj, AnalysisDisplayColorEntry** nativeObj, ManagedProxyToNativeParameter convParam)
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
          const string __FUNCTION_NAME__ = "APIAnalysisDisplayColorEntryProxyTypeConverter::ManagedToNative";
          throw new ArgumentNullExceptionProxy(new FunctionIdProxy("AnalysisDisplayColorEntryProxyTypeConverter.Impl.cs", 34, __FUNCTION_NAME__), convParam.ArgName, convParam.ToString());
        }
      }
      else
      {
        *nativeObj = managedObj.getNativeObjectAsAnalysisDisplayColorEntry();
      }
    }
    /// <summary>
    ///Convert a native vector into a new managed list holding a proxy, with its own copy, for each
    ///entry, in order.
    /// </summary>
    public unsafe static void NativeToManaged(std.vector<AnalysisDisplayColorEntry, std.allocator<AnalysisDisplayColorEntry>>* nativeObj, ref IList<AnalysisDisplayColorEntryProxy> managedObj, ProxyTypeConvertTag tag)
    {
      List<AnalysisDisplayColorEntryProxy> entries = new List<AnalysisDisplayColorEntryProxy>();
      for (int i = 0; i < nativeObj->size(); i++)
      {
        entries.Add(new AnalysisDisplayColorEntryProxy(nativeObj->at(i)));
      }
      managedObj = entries;
    }
    /// <summary>
    ///Replace the native vector's entries with copies of the list's, in order. A null list follows
    ///the null rules of the single-entry overload, emptying the vector under AllowNullObject.
    /// </summary>
    public unsafe static void ManagedToNative(ref IList<AnalysisDisplayColorEntryProxy> managedObj, std.vector<AnalysisDisplayColorEntry, std.allocator<AnalysisDisplayColorEntry>>* nativeObj, ManagedProxyToNativeParameter convParam, ProxyTypeConvertTag tag)
    {
      if (managedObj == null)
      {
        if ( convParam == null )
        {
          // This is the case when the type converter is called to get a proxy with null wrapped in.
        }
        else if (convParam.Option == ManagedProxyToNativeOption.AllowNullObject)
        {
          nativeObj->clear();
        }
        else
        {
          const string __FUNCTION_NAME__ = "APIAnalysisDisplayColorEntryProxyTypeConverter::ManagedToNative";
          throw new ArgumentNullExceptionProxy(new FunctionIdProxy("AnalysisDisplayColorEntryProxyTypeConverter.Impl.cs", 74, __FUNCTION_NAME__), convParam.ArgName, convParam.ToString());
        }
      }
      else
      {
        nativeObj->clear();
        foreach (AnalysisDisplayColorEntryProxy entry in managedObj)
        {
          nativeObj->push_back(entry.getNativeObjectAsAnalysisDisplayColorEntry());
        }
      }
    }
  }
}
