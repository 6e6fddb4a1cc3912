/*
 * Checks the static creators that wrap a native object in a proxy: each must build exactly the
 * expected proxy type around the pointer it is given. Disposing the proxy must free the native
 * object only when the creator was told the proxy owns it. A second test checks that disposing a
 * display style frees it and leaves both of its getters throwing.
 */
using System;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Analysis;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

[Collection("Host")]
public unsafe class CreatorTests
{
  /// <summary>
  /// Bundles one case: the proxy type expected, an allocator that makes a fresh TNative on the
  /// NativeHost heap, and the creator call under test, which takes the address and the ownership
  /// flag.
  /// </summary>
  private static (Type, Func<IntPtr>, Func<IntPtr, bool, object>) Case<TNative>(Type proxyType, Func<IntPtr, bool, object> create) where TNative : unmanaged
  {
    return (proxyType, () => (IntPtr)NativeHost.New<TNative>(), create);
  }

  [Fact]
  public void EachCreatorWrapsItsNativeKindAndOnlyAnOwnedObjectIsFreed()
  {
    var cases = new[]
    {
      Case<AnalysisDisplayStyle>(typeof(AnalysisDisplayStyleProxy), (p, owned) => AnalysisDisplayStyle_AnalysisDisplayStyle_Creator.AnalysisDisplayStyleProxy_AnalysisDisplayStyle_Creator((AnalysisDisplayStyle*)p, owned)),
      Case<FieldDomainPoints>(typeof(FieldDomainPointsProxy), (p, owned) => FieldDomainPoints_FieldDomainPoints_Creator.FieldDomainPointsProxy_FieldDomainPoints_Creator((FieldDomainPoints*)p, owned)),
      Case<FieldDomainPointsByParameter>(typeof(FieldDomainPointsByParameterProxy), (p, owned) => FieldDomainPointsByParameter_FieldDomainPointsByParameter_Creator.FieldDomainPointsByParameterProxy_FieldDomainPointsByParameter_Creator((FieldDomainPointsByParameter*)p, owned)),
      Case<FieldDomainPointsByUV>(typeof(FieldDomainPointsByUVProxy), (p, owned) => FieldDomainPointsByUV_FieldDomainPointsByUV_Creator.FieldDomainPointsByUVProxy_FieldDomainPointsByUV_Creator((FieldDomainPointsByUV*)p, owned)),
      Case<FieldDomainPointsByXYZ>(typeof(FieldDomainPointsByXYZProxy), (p, owned) => FieldDomainPointsByXYZ_FieldDomainPointsByXYZ_Creator.FieldDomainPointsByXYZProxy_FieldDomainPointsByXYZ_Creator((FieldDomainPointsByXYZ*)p, owned)),
      Case<PathOfTravel>(typeof(PathOfTravelProxy), (p, owned) => PathOfTravel_PathOfTravel_Creator.PathOfTravelProxy_PathOfTravel_Creator((PathOfTravel*)p, owned)),
      Case<RouteAnalysisSettings>(typeof(RouteAnalysisSettingsProxy), (p, owned) => RouteAnalysisSettings_RouteAnalysisSettings_Creator.RouteAnalysisSettingsProxy_RouteAnalysisSettings_Creator((RouteAnalysisSettings*)p, owned)),
      Case<SpatialFieldManager>(typeof(SpatialFieldManagerProxy), (p, owned) => SpatialFieldManager_SpatialFieldManager_Creator.SpatialFieldManagerProxy_SpatialFieldManager_Creator((SpatialFieldManager*)p, owned)),
      Case<ValueAtPointBase>(typeof(ValueAtPointBaseProxy), (p, owned) => ValueAtPointBase_ValueAtPointBase_Creator.ValueAtPointBaseProxy_ValueAtPointBase_Creator((ValueAtPointBase*)p, owned)),
      Case<ValueAtPoint>(typeof(ValueAtPointProxy), (p, owned) => ValueAtPoint_ValueAtPoint_Creator.ValueAtPointProxy_ValueAtPoint_Creator((ValueAtPoint*)p, owned)),
      Case<VectorAtPoint>(typeof(VectorAtPointProxy), (p, owned) => VectorAtPoint_VectorAtPoint_Creator.VectorAtPointProxy_VectorAtPoint_Creator((VectorAtPoint*)p, owned)),
    };
    foreach ((Type proxyType, Func<IntPtr> allocate, Func<IntPtr, bool, object> create) in cases)
    {
      // Each case runs twice on a fresh native object: once owned by the proxy and once only
      // borrowed.
      foreach (bool owned in new[] { true, false })
      {
        IntPtr pNative = allocate();
        object proxy = create(pNative, owned);
        // The exact runtime type must match, so a creator that returned a base or derived proxy
        // fails here.
        Assert.Equal(proxyType, proxy.GetType());
        // Only the display-style and field-domain-points proxies have their wrapped address
        // checked; for the other kinds the test checks only the type and the freeing.
        if (proxy is AnalysisDisplayStyleProxy style)
          Assert.Equal(pNative, (IntPtr)style.getNativeObjectAsAnalysisDisplayStyle());
        if (proxy is FieldDomainPointsProxy points)
          Assert.Equal(pNative, (IntPtr)points.getNativeObjectAsFieldDomainPoints());
        ((IDisposable)proxy).Dispose();
        // An owned object is freed by Dispose; a borrowed one is left alive. For example, owned
        // true must give IsAlive false.
        Assert.Equal(!owned, NativeHost.IsAlive((void*)pNative));
        // A borrowed object is still on the host heap, so the test frees it itself.
        if (!owned)
          NativeHost.Delete((void*)pNative);
      }
    }
  }

  [Fact]
  public void DisposingADisplayStyleReleasesThroughElementProxy()
  {
    AnalysisDisplayStyle* pStyle = NativeHost.New<AnalysisDisplayStyle>();
    AnalysisDisplayStyleProxy style = new AnalysisDisplayStyleProxy(pStyle, true);
    style.Dispose();
    // Dispose frees the owned native style on the host heap.
    Assert.False(NativeHost.IsAlive(pStyle));
    Assert.Throws<InvalidObjectExceptionProxy>(() => (IntPtr)style.getNativeObjectAsAnalysisDisplayStyle());
    // The Element getter throws as well as the style getter, so the release clears every view of
    // the wrapped pointer.
    Assert.Throws<InvalidObjectExceptionProxy>(() => (IntPtr)style.getNativeObjectAsElement());
  }
}
