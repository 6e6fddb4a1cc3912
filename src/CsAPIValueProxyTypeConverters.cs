/*
 * Copies plain values between native memory and managed variables. Doubles go in both directions,
 * while bools and ints go from native only. ColorProxy travels as its uint form, and its
 * managed-to-native null handling comes from AColorProxyTypeConverter.
 */
using System;
using Autodesk.Revit.Proxy.Collections;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
  /// <summary>
  /// Converter of double values.
  /// </summary>
  internal class DoubleProxyTypeConverter : ProxyTypeConverter
  {
    /// <summary>
    /// nativeObj is dereferenced with no null check, so the caller must pass a valid pointer.
    /// </summary>
    public unsafe static void NativeToManaged(double* nativeObj, ref double managedObj)
    {
      managedObj = *nativeObj;
    }
    /// <summary>
    /// convParam is not read, because a double has no null case to police.
    /// </summary>
    public unsafe static void ManagedToNative(ref double managedObj, double* nativeObj, ManagedProxyToNativeParameter convParam)
    {
      *nativeObj = managedObj;
    }
  }
  /// <summary>
  /// Converter of boolean values.
  /// </summary>
  internal class BoolProxyTypeConverter : ProxyTypeConverter
  {
    /// <summary>
    /// Same direct copy as for doubles, but there is no matching ManagedToNative for bool here.
    /// </summary>
    public unsafe static void NativeToManaged(bool* nativeObj, ref bool managedObj)
    {
      managedObj = *nativeObj;
    }
  }
  /// <summary>
  /// Converter of integer values.
  /// </summary>
  internal class IntProxyTypeConverter : ProxyTypeConverter
  {
    public unsafe static void NativeToManaged(int* nativeObj, ref int managedObj)
    {
      managedObj = *nativeObj;
    }
  }
  /// <summary>
  /// Converter of ColorProxy values passed by reference.
  /// </summary>
  internal class ColorProxyTypeConverter : ProxyTypeConverter
  {
    /// <summary>
    /// A null proxy throws unless convParam is null or allows null objects, and in those two cases
    /// *nativeObj keeps its old value.
    /// </summary>
    public unsafe static void ManagedToNative(ref ColorProxy managedObj, uint* nativeObj, ManagedProxyToNativeParameter convParam)
    {
      AColorProxyTypeConverter.ManagedToNative(managedObj, nativeObj, convParam);
    }
    /// <summary>
    /// Wraps the native uint in a new ColorProxy, the same way
    /// AColorProxyTypeConverter.NativeToManaged does.
    /// </summary>
    public unsafe static void NativeToManaged(uint* nativeObj, ref ColorProxy managedObj)
    {
      managedObj = new ColorProxy(*nativeObj);
    }
  }
}
