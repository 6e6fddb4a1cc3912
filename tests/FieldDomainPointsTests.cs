/*
 * Tests the lifetime rules of field-domain-point proxies against a native host that tracks live
 * objects and weak pointers. Proxies built from managed lists own their native object, free it on
 * Dispose, and throw on any access afterward. Proxies that wrap a pointer the host created only
 * borrow it. They become invalid once the host deletes the object, and disposing them drops only
 * their weak pointer, leaving the object alive.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Analysis;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

[Collection("Host")]
public unsafe class FieldDomainPointsTests
{
  [Fact]
  public void PointsBuiltFromListsAreOwnedAndFreedOnDispose()
  {
    List<UVProxy> uvs = new List<UVProxy> { new UVProxy(), new UVProxy() };
    FieldDomainPointsProxy[] built =
    {
      new FieldDomainPointsByParameterProxy(new List<double> { 0.0, 0.5, 1.0 }),
      new FieldDomainPointsByUVProxy(uvs, new List<double> { 0.0, 1.0 }, new List<double> { 0.0, 2.0 }),
      new FieldDomainPointsByUVProxy(uvs),
    };
    foreach (FieldDomainPointsProxy points in built)
    {
      Assert.True(points.IsValidObject);
      // The pointer is read before Dispose so its liveness can still be checked once the proxy
      // stops handing it out.
      FieldDomainPoints* pPoints = points.getNativeObjectAsFieldDomainPoints();
      Assert.True(NativeHost.IsAlive(pPoints));
      points.Dispose();
      Assert.False(NativeHost.IsAlive(pPoints));
      Assert.False(points.IsValidObject);
      // The cast to IntPtr is needed because Assert.Throws takes a delegate returning object, and
      // a pointer type cannot be converted to object.
      Assert.Throws<InvalidObjectExceptionProxy>(() => (IntPtr)points.getNativeObjectAsFieldDomainPoints());
    }
  }

  [Fact]
  public void ABorrowedProxyIsValidOnlyWhileTheHostKeepsTheObject()
  {
    FieldDomainPoints* pHost = NativeHost.New<FieldDomainPoints>();
    FieldDomainPointsProxy points = new FieldDomainPointsProxy(pHost);
    Assert.True(points.IsValidObject);
    Assert.Equal((IntPtr)pHost, (IntPtr)points.getNativeObjectAsFieldDomainPoints());

    // The object is deleted through the host, not the proxy, and the proxy still notices on its
    // own: IsValidObject turns false without the proxy being touched.
    NativeHost.Delete(pHost);
    Assert.False(points.IsValidObject);
    InvalidObjectExceptionProxy e = Assert.Throws<InvalidObjectExceptionProxy>(() => (IntPtr)points.getNativeObjectAsFieldDomainPoints());
    Assert.Equal("Cannot access disposed object of type FieldDomainPoints.", e.Message);
    // The host refuses to free a dead object, so this fails if the proxy tries.
    points.Dispose();
  }

  [Fact]
  public void DisposingABorrowedProxyDeletesOnlyItsWeakPointer()
  {
    FieldDomainPointsByUV* pHost = NativeHost.New<FieldDomainPointsByUV>();
    FieldDomainPointsByUVProxy points = new FieldDomainPointsByUVProxy(pHost);
    // Wrapping the host pointer registers exactly one weak pointer with the host.
    Assert.Equal(1, NativeHost.WeakPointersTo(pHost));

    points.Dispose();
    Assert.True(NativeHost.IsAlive(pHost));
    Assert.Equal(0, NativeHost.WeakPointersTo(pHost));
    Assert.False(points.IsValidObject);
    // The proxy left the object alive, so the test deletes it itself.
    NativeHost.Delete(pHost);
  }
}
