/*
 * Calls the static IPathOfTravelCalculationServerBridgeCreator.create, either when an instance is
 * constructed or through CreateBridgeCreator.
 */
using Autodesk.Revit.Proxy.Collections;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB.Analysis
{
  public unsafe class IPathOfTravelCalculationServerBridgeCreator_IPathOfTravelCalculationServerBridgeCreator_Constructor
  {
    public IPathOfTravelCalculationServerBridgeCreator_IPathOfTravelCalculationServerBridgeCreator_Constructor()
    {
      IPathOfTravelCalculationServerBridgeCreator.create();
    }

    /// <summary>
    /// Does exactly what the constructor does, and nothing in this class counts or blocks repeated
    /// create calls.
    /// </summary>
    internal static void CreateBridgeCreator()
    {
      IPathOfTravelCalculationServerBridgeCreator.create();
    }
  }
}
