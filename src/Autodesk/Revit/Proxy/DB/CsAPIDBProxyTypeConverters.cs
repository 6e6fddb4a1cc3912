using System;
using Autodesk.Revit.Proxy.Collections;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB
{
  /// <summary>
  /// Converter of ColorProxy.
  /// </summary>
  internal class AColorProxyTypeConverter : ProxyTypeConverter
  {
    /// <summary>
    /// Creates a new ColorProxy from the packed native value on every call. The pointer must be
    /// valid.
    /// </summary>
    public unsafe static void NativeToManaged(uint* nativeObj, ref ColorProxy managedObj)
    {
      managedObj = new ColorProxy(*nativeObj);
    }
    public unsafe static void ManagedToNative(ColorProxy managedObj, uint* nativeObj, ManagedProxyToNativeParameter convParam)
    {
      // The native target is a value rather than a pointer, so a null proxy never writes anything.
      // With no convParam or under AllowNullObject *nativeObj keeps its previous value.
      if (managedObj == null)
      {
        // A null convParam writes nothing, as in the other converters.
        if (convParam != null && convParam.Option != ManagedProxyToNativeOption.AllowNullObject)
        {
          const string __FUNCTION_NAME__ = "APIAColorProxyTypeConverter::ManagedToNative";
          throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship_0_1\2027_px64\Source\Foundation\UtilityAPI\Source\APIAColorProxyTypeConverter.h", 40, __FUNCTION_NAME__), convParam.ArgName, convParam.ToString());
        }
      }
      else
      {
        *nativeObj = managedObj.getAColor();
      }
    }
  }
  /// <summary>
  /// Converter of DocumentProxy into ADocument.
  /// </summary>
  internal class ADocumentProxyTypeConverter : ProxyTypeConverter
  {
    public unsafe static void ManagedToNative(DocumentProxy managedObj, ADocument** nativeObj, ManagedProxyToNativeParameter convParam)
    {
      // A null document writes null only under AllowNullObject. A null convParam leaves *nativeObj
      // untouched, and any other option throws.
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
          const string __FUNCTION_NAME__ = "APIADocumentProxyTypeConverter::ManagedToNative";
          // convParam is non-null on this branch.
          throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship_0_1\2027_px64\Source\Revit\RevitDBAPI\inc\APIADocumentProxyTypeConverter.h", 79, __FUNCTION_NAME__), convParam.ArgName, convParam.ToString());
        }
      }
      else
      {
        *nativeObj = managedObj.getNativeObjectAsADocument();
      }
    }
  }
  /// <summary>
  /// Converter of DocumentProxy into ControlledConstDocAccess.
  /// </summary>
  internal class ControlledConstDocAccessProxyTypeConverter : ProxyTypeConverter
  {
    public unsafe static void ManagedToNative(DocumentProxy managedObj, ControlledConstDocAccess** nativeObj, ManagedProxyToNativeParameter convParam)
    {
      // The same DocumentProxy can also be converted to ADocument by the converter above; this one
      // produces the ControlledConstDocAccess form. The null rules are the same as the other
      // converters.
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
          const string __FUNCTION_NAME__ = "APIControlledConstDocAccessProxyTypeConverter::ManagedToNative";
          // Reached only with a non-null convParam that does not allow null.
          throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship_0_1\2027_px64\Source\Revit\RevitDBAPI\inc\APIControlledConstDocAccessProxyTypeConverter.h", 39, __FUNCTION_NAME__), convParam.ArgName, convParam.ToString());
        }
      }
      else
      {
        *nativeObj = managedObj.getNativeObjectAsControlledConstDocAccess();
      }
    }
  }
  /// <summary>
  /// Converter of ElementIdProxy.
  /// </summary>
  internal class ElementIdProxyTypeConverter : ProxyTypeConverter
  {
    public unsafe static void NativeToManaged(ElementId* nativeObj, ref ElementIdProxy managedObj)
    {
      // Creates a new proxy from a copy of the native id. nativeObj must not be null.
      managedObj = new ElementIdProxy(*nativeObj);
    }
  }
  /// <summary>
  /// Converter of AString.
  /// </summary>
  internal class AStringProxyTypeConverter : ProxyTypeConverter
  {
    public unsafe static void NativeToManaged(AString* nativeObj, ref string managedObj)
    {
      // Copies the characters up to the terminating null into a new managed string. nativeObj must
      // not be null.
      managedObj = new string(nativeObj->c_str());
    }
  }
  /// <summary>
  /// Converter of ViewProxy.
  /// </summary>
  internal class DBViewProxyTypeConverter : ProxyTypeConverter
  {
    public unsafe static void ManagedToNative(ViewProxy managedObj, DBView** nativeObj, ManagedProxyToNativeParameter convParam)
    {
      // A null view is rejected unless convParam is null, which writes nothing, or allows null
      // objects, which writes a null pointer.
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
          const string __FUNCTION_NAME__ = "APIDBViewProxyTypeConverter::ManagedToNative";
          // convParam is known to be non-null here.
          throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship_0_1\2027_px64\Source\Revit\RevitDBAPI\inc\APIDBViewProxyTypeConverter.h", 79, __FUNCTION_NAME__), convParam.ArgName, convParam.ToString());
        }
      }
      else
      {
        *nativeObj = managedObj.getNativeObjectAsDBView();
      }
    }
  }
  /// <summary>
  /// Converter of CurveProxy.
  /// </summary>
  internal class GCurveProxyTypeConverter : ProxyTypeConverter
  {
    public unsafe static void ManagedToNative(CurveProxy managedObj, GCurve** nativeObj, ManagedProxyToNativeParameter convParam)
    {
      // A null curve is rejected unless convParam is null, which leaves the output untouched, or
      // unless the option is AllowNullObject, which writes null.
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
          const string __FUNCTION_NAME__ = "APIGCurveProxyTypeConverter::ManagedToNative";
          // convParam is known to be non-null here.
          throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship_0_1\2027_px64\Source\Foundation\GeomUtilAPI\inc\APIGCurveProxyTypeConverter.h", 99, __FUNCTION_NAME__), convParam.ArgName, convParam.ToString());
        }
      }
      else
      {
        *nativeObj = managedObj.getNativeObjectAsConstGCurve();
      }
    }
  }
  /// <summary>
  /// Converter of FaceProxy.
  /// </summary>
  internal class GFaceProxyTypeConverter : ProxyTypeConverter
  {
    public unsafe static void ManagedToNative(FaceProxy managedObj, GFace** nativeObj, ManagedProxyToNativeParameter convParam)
    {
      // A null face is rejected unless convParam is null, which leaves the output untouched, or
      // unless the option is AllowNullObject, which writes null.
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
          const string __FUNCTION_NAME__ = "APIGFaceProxyTypeConverter::ManagedToNative";
          // convParam is known to be non-null here.
          throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship_0_1\2027_px64\Source\Foundation\GeomUtilAPI\inc\APIGFaceProxyTypeConverter.h", 99, __FUNCTION_NAME__), convParam.ArgName, convParam.ToString());
        }
      }
      else
      {
        *nativeObj = managedObj.getNativeObjectAsConstGFace();
      }
    }
  }
  /// <summary>
  /// Converter of ReferenceProxy.
  /// </summary>
  internal class PickProxyTypeConverter : ProxyTypeConverter
  {
    public unsafe static void ManagedToNative(ReferenceProxy managedObj, Pick** nativeObj, ManagedProxyToNativeParameter convParam)
    {
      // A null reference is rejected unless convParam is null, which leaves the output untouched,
      // or unless the option is AllowNullObject, which writes null.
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
          const string __FUNCTION_NAME__ = "APIPickProxyTypeConverter::ManagedToNative";
          // convParam is known to be non-null here.
          throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship_0_1\2027_px64\Source\Foundation\GeomUtilAPI\inc\APIPickProxyTypeConverter.h", 75, __FUNCTION_NAME__), convParam.ArgName, convParam.ToString());
        }
      }
      else
      {
        *nativeObj = managedObj.getNativeObjectAsConstPick();
      }
    }
  }
  /// <summary>
  /// Converter of TransformProxy.
  /// </summary>
  internal class TrfProxyTypeConverter : ProxyTypeConverter
  {
    public unsafe static void ManagedToNative(TransformProxy managedObj, Trf** nativeObj, ManagedProxyToNativeParameter convParam)
    {
      // A null transform is rejected unless convParam is null, which leaves the output untouched,
      // or unless the option is AllowNullObject, which writes null.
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
          const string __FUNCTION_NAME__ = "APITrfProxyTypeConverter::ManagedToNative";
          // convParam is known to be non-null here.
          throw new ArgumentNullExceptionProxy(new FunctionIdProxy(@"F:\Ship_0_1\2027_px64\Source\Foundation\UtilityAPI\inc\APITrfProxyTypeConverter.h", 69, __FUNCTION_NAME__), convParam.ArgName, convParam.ToString());
        }
      }
      else
      {
        *nativeObj = managedObj.getNativeObjectAsTrf();
      }
    }
  }
}
