// The host's part, played through the stand-in: register the bridge creator, hand native objects
// to the proxies and converters, and release them.
using System;
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB.Analysis;
using Autodesk.Revit.Proxy.Exceptions;

internal static unsafe class Program
{
  private static void Main()
  {
    // The new creator is not kept in a variable; the next line shows its effect through the count
    // in NativeHost.BridgeCreators.
    new IPathOfTravelCalculationServerBridgeCreator_IPathOfTravelCalculationServerBridgeCreator_Constructor();
    Console.WriteLine("bridge creators registered: " + NativeHost.BridgeCreators.Length);

    AnalysisDisplayLegendSettingsProxy legend = new AnalysisDisplayLegendSettingsProxy();
    // Built from legend; the two addresses printed below show whether the two proxies wrap one
    // native object or two.
    AnalysisDisplayLegendSettingsProxy legendCopy = new AnalysisDisplayLegendSettingsProxy(legend);
    AnalysisDisplayLegendSettings* pLegend = null;
    AnalysisDisplayLegendSettings* pLegendCopy = null;
    AnalysisDisplayLegendSettingsProxyTypeConverter.ManagedToNative(legend, &pLegend, null);
    AnalysisDisplayLegendSettingsProxyTypeConverter.ManagedToNative(legendCopy, &pLegendCopy, null);
    Console.WriteLine("legend settings: 0x{0:x}, its copy: 0x{1:x}", (ulong)pLegend, (ulong)pLegendCopy);

    FieldDomainPointsByParameterProxy byParameter = new FieldDomainPointsByParameterProxy(new List<double> { 0.0, 0.5, 1.0 });
    Console.WriteLine("points by parameter, owned, valid: " + byParameter.IsValidObject);

    // The host creates these points and passes them with owned false. The proxy only watches them
    // through a weak reference, and its release never frees them.
    FieldDomainPointsByXYZ* pHostPoints = NativeHost.New<FieldDomainPointsByXYZ>();
    FieldDomainPointsProxy byXYZ = (FieldDomainPointsProxy)FieldDomainPointsByXYZ_FieldDomainPointsByXYZ_Creator.FieldDomainPointsByXYZProxy_FieldDomainPointsByXYZ_Creator(pHostPoints, false);
    Console.WriteLine("points by XYZ, borrowed, valid: " + byXYZ.IsValidObject);

    std.vector<AnalysisDisplayColorEntry, std.allocator<AnalysisDisplayColorEntry>> entries = default;
    std.vector<AnalysisDisplayColorEntry, std.allocator<AnalysisDisplayColorEntry>> entriesBack = default;
    // Colours are packed as 0xRRGGBB; the x6 format below pads blue to 0000ff rather than ff.
    AnalysisDisplayColorEntry red = new AnalysisDisplayColorEntry { Value = 0.0, Color = 0xff0000 };
    AnalysisDisplayColorEntry blue = new AnalysisDisplayColorEntry { Value = 10.0, Color = 0x0000ff };
    entries.push_back(&red);
    entries.push_back(&blue);
    IList<AnalysisDisplayColorEntryProxy> contour = null;
    // Fills contour with a proxy for each of the two entries. The next call writes them back into
    // entriesBack, which the loop prints in order.
    VAAContourDataProxyTypeConverter.NativeToManaged(&entries, ref contour);
    VAAContourDataProxyTypeConverter.ManagedToNative(ref contour, &entriesBack, null);
    for (int i = 0; i < entriesBack.size(); i++)
      Console.WriteLine("contour entry {0}: value {1}, colour 0x{2:x6}", i, entriesBack.at(i)->Value, entriesBack.at(i)->Color);

    // Every proxy made above is disposed here, so release runs on the dispose path rather than
    // through finalizers.
    foreach (AnalysisDisplayColorEntryProxy entry in contour)
      entry.Dispose();
    byXYZ.Dispose();
    byParameter.Dispose();
    legendCopy.Dispose();
    legend.Dispose();
    // Disposing byXYZ dropped only its view of the points, so the host object is still alive.
    Console.WriteLine("after dispose, host still has the borrowed points: " + NativeHost.IsAlive(pHostPoints));
    try
    {
      // legend is already disposed, so asking for its native pointer throws
      // InvalidObjectExceptionProxy, which the catch reports.
      AnalysisDisplayLegendSettingsProxyTypeConverter.ManagedToNative(legend, &pLegend, null);
    }
    catch (InvalidObjectExceptionProxy e)
    {
      Console.WriteLine("access after dispose: " + e.Message);
    }
    // No proxy owned these points, so the host frees them itself.
    NativeHost.Delete(pHostPoints);
  }
}
