/*
 * Checks that the path-of-travel bridge creator class registers one new, live host creator when it
 * is constructed and another when its static CreateBridgeCreator is called. Each step is found by
 * comparing NativeHost.BridgeCreators before and after it.
 */
using System;
using System.Linq;
using Autodesk.Revit.Proxy.DB.Analysis;
using Xunit;

/// <summary>
/// The registry of creators lives in NativeHost's static state and is never emptied, so this class
/// joins the Host collection, whose tests xUnit runs one at a time rather than in parallel.
/// </summary>
[Collection("Host")]
public unsafe class BridgeCreatorTests
{
  [Fact]
  public void ConstructingTheClassAndCallingCreateBridgeCreatorEachRegisterOne()
  {
    IntPtr[] before = NativeHost.BridgeCreators;
    new IPathOfTravelCalculationServerBridgeCreator_IPathOfTravelCalculationServerBridgeCreator_Constructor();
    IntPtr[] afterConstructor = NativeHost.BridgeCreators;
    // Except keeps only the addresses that were not registered before, and Single requires exactly
    // one, so a constructor that registered nothing or two creators fails here.
    IntPtr created = Assert.Single(afterConstructor.Except(before));
    Assert.True(NativeHost.IsAlive((void*)created));

    IPathOfTravelCalculationServerBridgeCreator_IPathOfTravelCalculationServerBridgeCreator_Constructor.CreateBridgeCreator();
    created = Assert.Single(NativeHost.BridgeCreators.Except(afterConstructor));
    Assert.True(NativeHost.IsAlive((void*)created));
  }
}
