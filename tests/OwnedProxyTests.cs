/*
 * Runs table-driven lifetime tests over the proxies that own one native object. Each Kind entry
 * hides a proxy's type behind IDisposable delegates for create, copy, native-pointer lookup and
 * the finalizer-style release, so one loop covers every type. The tests check several things:
 * copies get a distinct native object, Dispose frees it once, and later access throws with a
 * message naming the type. The non-disposing release path either queues the object with an
 * installed hospice, frees it when the host allows direct freeing, or leaves it alive. A last test
 * shows the garbage collector's finalizer reaching the hospice the same way.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Proxy.DB.Analysis;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

/// <summary>
/// The proxies that own one native object: create, copy, release once, and the finalizer path.
/// </summary>
[Collection("Host")]
public unsafe class OwnedProxyTests
{
  /// <summary>
  /// Binds one proxy type's operations to IDisposable so differently typed proxies fit in one
  /// table. Type is the native type name expected in the disposed-object message.
  /// </summary>
  private sealed class Kind
  {
    internal string Type;
    internal Func<IDisposable> Create;
    internal Func<IDisposable, IDisposable> Copy;
    internal Func<IDisposable, IntPtr> Native;
    internal Action<IDisposable> FinalizerPath;

    /// <summary>
    /// Each typed delegate is wrapped in a cast back to T. A null copy stays null, so tests skip
    /// the copy step for entries that pass null.
    /// </summary>
    internal static Kind Of<T>(string type, Func<T> create, Func<T, T> copy, Func<T, IntPtr> native, Action<T> finalizerPath) where T : IDisposable
    {
      return new Kind { Type = type, Create = () => create(), Copy = copy == null ? null : o => copy((T)o), Native = o => native((T)o), FinalizerPath = o => finalizerPath((T)o) };
    }
  }

  /// <summary>
  /// The color-entry proxy is built from a pointer to this struct. As a static field it lives on
  /// the managed heap, so taking its address needs the fixed block in its Create delegate.
  /// </summary>
  private static AnalysisDisplayColorEntry s_entry = new AnalysisDisplayColorEntry { Value = 1.5, Color = 0x00ff00 };

  /// <summary>
  /// These kinds can be created without a host-made pointer. Every entry but the last,
  /// AnalysisDisplayColorSettings, supplies a copy.
  /// </summary>
  private static readonly Kind[] s_settingsKinds =
  {
    Kind.Of("AnalysisDisplayLegendSettings", () => new AnalysisDisplayLegendSettingsProxy(), o => new AnalysisDisplayLegendSettingsProxy(o), o => (IntPtr)o.getNativeObjectAsAnalysisDisplayLegendSettings(), o => o.ReleaseUnmanagedResources(false)),
    Kind.Of("AnalysisDisplayColoredSurfaceSettings", () => new AnalysisDisplayColoredSurfaceSettingsProxy(), o => new AnalysisDisplayColoredSurfaceSettingsProxy(o), o => (IntPtr)o.getNativeObjectAsAnalysisDisplayColoredSurfaceSettings(), o => o.ReleaseUnmanagedResources(false)),
    Kind.Of("AnalysisDisplayMarkersAndTextSettings", () => new AnalysisDisplayMarkersAndTextSettingsProxy(), o => new AnalysisDisplayMarkersAndTextSettingsProxy(o), o => (IntPtr)o.getNativeObjectAsAnalysisDisplayMarkersAndTextSettings(), o => o.ReleaseUnmanagedResources(false)),
    Kind.Of("AnalysisDisplayDiagramSettings", () => new AnalysisDisplayDiagramSettingsProxy(), o => new AnalysisDisplayDiagramSettingsProxy(o), o => (IntPtr)o.getNativeObjectAsAnalysisDisplayDiagramSettings(), o => o.ReleaseUnmanagedResources(false)),
    Kind.Of("AnalysisDisplayVectorSettings", () => new AnalysisDisplayVectorSettingsProxy(), o => new AnalysisDisplayVectorSettingsProxy(o), o => (IntPtr)o.getNativeObjectAsAnalysisDisplayVectorSettings(), o => o.ReleaseUnmanagedResources(false)),
    Kind.Of("AnalysisDisplayDeformedShapeSettings", () => new AnalysisDisplayDeformedShapeSettingsProxy(), o => new AnalysisDisplayDeformedShapeSettingsProxy(o), o => (IntPtr)o.getNativeObjectAsAnalysisDisplayDeformedShapeSettings(), o => o.ReleaseUnmanagedResources(false)),
    Kind.Of("AnalysisResultSchema", () => new AnalysisResultSchemaProxy("stress", "von Mises"), o => new AnalysisResultSchemaProxy(o), o => (IntPtr)o.getNativeObjectAsAnalysisResultSchema(), o => o.ReleaseUnmanagedResources(false)),
    Kind.Of<AnalysisDisplayColorSettingsProxy>("AnalysisDisplayColorSettings", () => new AnalysisDisplayColorSettingsProxy(), null, o => (IntPtr)o.getNativeObjectAsAnalysisDisplayColorSettings(), o => o.ReleaseUnmanagedResources(false)),
  };

  // Every proxy that frees an owned object through the same three finalizer branches.
  private static readonly Kind[] s_allOwnedKinds = new List<Kind>(s_settingsKinds)
  {
    Kind.Of<AnalysisDisplayColorEntryProxy>("AnalysisDisplayColorEntry", () => { fixed (AnalysisDisplayColorEntry* p = &s_entry) return new AnalysisDisplayColorEntryProxy(p); }, null, o => (IntPtr)o.getNativeObjectAsAnalysisDisplayColorEntry(), o => o.ReleaseUnmanagedResources(false)),
    Kind.Of<FieldDomainPointsProxy>("FieldDomainPoints", () => new FieldDomainPointsByParameterProxy(new List<double> { 0.0, 1.0 }), null, o => (IntPtr)o.getNativeObjectAsFieldDomainPoints(), o => o.ReleaseUnmanagedResources(false)),
    Kind.Of<PathOfTravelCalculationServiceDataProxy>("PathOfTravelCalculationServiceData", () => new PathOfTravelCalculationServiceDataProxy(NativeHost.New<PathOfTravelCalculationServiceData>(), true), null, o => (IntPtr)o.getNativeObjectAsPathOfTravelCalculationServiceData(), o => o.ReleaseUnmanagedResources(false)),
    Kind.Of<FieldValuesProxy>("FieldValues", () => new FieldValuesProxy(NativeHost.New<FieldValues>(), true), null, o => (IntPtr)o.getNativeObjectAsFieldValues(), o => o.ReleaseUnmanagedResources(false)),
  }.ToArray();

  /// <summary>
  /// Checks that native access after release throws with the type-specific message, for example
  /// "Cannot access disposed object of type FieldValues." for the FieldValues kind.
  /// </summary>
  private static void AssertReleased(Kind kind, IDisposable proxy)
  {
    InvalidObjectExceptionProxy e = Assert.Throws<InvalidObjectExceptionProxy>(() => kind.Native(proxy));
    Assert.Equal("Cannot access disposed object of type " + kind.Type + ".", e.Message);
  }

  [Fact]
  public void CreateCopyAndDisposeReleaseTheNativeObjectOnce()
  {
    // For copyable kinds, disposing the original must not touch the copy: the copy keeps the same
    // pointer and a live object until its own Dispose.
    foreach (Kind kind in s_settingsKinds)
    {
      IDisposable proxy = kind.Create();
      IntPtr pObject = kind.Native(proxy);
      Assert.True(NativeHost.IsAlive((void*)pObject), kind.Type);
      if (kind.Copy != null)
      {
        IDisposable copy = kind.Copy(proxy);
        IntPtr pCopy = kind.Native(copy);
        // Distinct pointers show that the copy constructor creates a new native object rather than
        // sharing the original's.
        Assert.NotEqual(pObject, pCopy);
        proxy.Dispose();
        Assert.Equal(pCopy, kind.Native(copy));
        Assert.True(NativeHost.IsAlive((void*)pCopy), kind.Type);
        copy.Dispose();
        Assert.False(NativeHost.IsAlive((void*)pCopy), kind.Type);
      }
      else
      {
        proxy.Dispose();
      }
      // This check runs after both branches, so pObject must be freed whichever path was taken.
      Assert.False(NativeHost.IsAlive((void*)pObject), kind.Type);
      // A second release would free a dead object, which the host refuses with an exception.
      proxy.Dispose();
      // The second Dispose must leave the proxy in the released state instead of reviving or
      // re-freeing anything.
      AssertReleased(kind, proxy);
    }
  }

  [Fact]
  public void FinalizerPathQueuesWithTheHospiceFreesIfAllowedOrLeavesTheObject()
  {
    // Collects the pointers handed to the hospice so the test can check, after the hospice is
    // removed, that they were freed.
    List<IntPtr> queued = new List<IntPtr>();
    NativeHost.InstallHospice();
    try
    {
      foreach (Kind kind in s_allOwnedKinds)
      {
        IDisposable proxy = kind.Create();
        IntPtr pObject = kind.Native(proxy);
        // FinalizerPath calls ReleaseUnmanagedResources(false). With a hospice installed, the
        // object must be queued rather than freed, so it is still alive here while the proxy
        // already reports itself released.
        kind.FinalizerPath(proxy);
        Assert.True(NativeHost.HospiceHolds((void*)pObject), kind.Type);
        Assert.True(NativeHost.IsAlive((void*)pObject), kind.Type);
        AssertReleased(kind, proxy);
        queued.Add(pObject);
      }
    }
    finally
    {
      // Removing the hospice in finally keeps a failed assertion from leaving it installed for
      // later tests in the Host collection.
      NativeHost.RemoveHospice();
    }
    // Every queued object must be dead once RemoveHospice returns, which shows that removing the
    // hospice frees what it holds.
    foreach (IntPtr pObject in queued)
      Assert.False(NativeHost.IsAlive((void*)pObject));

    // Without a hospice, the outcome depends on AllowDirectFree. When it is true, the object is
    // freed at once. When it is false, the object stays alive, so IsAlive must equal !allowed.
    foreach (bool allowed in new[] { true, false })
    {
      NativeHost.AllowDirectFree = allowed;
      try
      {
        foreach (Kind kind in s_allOwnedKinds)
        {
          IDisposable proxy = kind.Create();
          IntPtr pObject = kind.Native(proxy);
          kind.FinalizerPath(proxy);
          Assert.Equal(!allowed, NativeHost.IsAlive((void*)pObject));
          AssertReleased(kind, proxy);
        }
      }
      finally
      {
        // Resetting to false even after the true pass keeps the setting from leaking past this
        // loop into other tests.
        NativeHost.AllowDirectFree = false;
      }
    }
  }

  /// <summary>
  /// NoInlining keeps the proxy's only reference inside this frame. Once the method returns, the
  /// proxy is unreachable and GC.Collect can finalize it, while only the raw pointer escapes.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  private static IntPtr AbandonLegendSettings()
  {
    return (IntPtr)new AnalysisDisplayLegendSettingsProxy().getNativeObjectAsAnalysisDisplayLegendSettings();
  }

  [Fact]
  public void AnUndisposedProxyCollectedByTheGarbageCollectorHandsItsObjectToTheHospice()
  {
    NativeHost.InstallHospice();
    try
    {
      IntPtr pObject = AbandonLegendSettings();
      // Collecting and then waiting ensures the proxy's finalizer has finished before the hospice
      // is checked.
      GC.Collect();
      GC.WaitForPendingFinalizers();
      // The finalizer must queue the object with the hospice and leave it alive, matching what the
      // explicit finalizer path did in the previous test.
      Assert.True(NativeHost.HospiceHolds((void*)pObject));
      Assert.True(NativeHost.IsAlive((void*)pObject));
    }
    finally
    {
      NativeHost.RemoveHospice();
    }
  }
}
