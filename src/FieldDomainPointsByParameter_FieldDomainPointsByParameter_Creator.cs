/*
 * Wraps a native FieldDomainPointsByParameter pointer in a new FieldDomainPointsByParameterProxy
 * and returns it as object.
 */
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Collections;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
  public unsafe class FieldDomainPointsByParameter_FieldDomainPointsByParameter_Creator
  {
    /// <summary>
    /// The owned flag is marshalled as one byte and handed to the proxy constructor unchanged.
    /// </summary>
    internal static object FieldDomainPointsByParameterProxy_FieldDomainPointsByParameter_Creator(FieldDomainPointsByParameter* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      return new FieldDomainPointsByParameterProxy(pNativeObj, owned);
    }
  }
}
