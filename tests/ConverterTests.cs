/*
 * Tests the proxy type converters in both directions. ManagedToNative is tried with null proxies
 * under no parameter, AllowNullObject and DisallowNullObject; with live proxies, which must yield
 * the native pointer they wrap; and with plain values, which are copied. NativeToManaged is tried
 * for numbers, colours, ids, strings, enums and a borrowed native object. The contour-entry list
 * goes from a std.vector to an IList and back. All tests share NativeHost's static heap, so the
 * class runs in the Host collection.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.Proxy;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Analysis;
using Autodesk.Revit.Proxy.Exceptions;
using Xunit;

[Collection("Host")]
public unsafe class ConverterTests
{
  /// <summary>
  /// A pointer value set in each output slot before a conversion, so that finding it still there
  /// afterwards shows the converter did not write the slot at all.
  /// </summary>
  private static readonly IntPtr Untouched = (IntPtr)0x5a5a0;
  /// <summary>
  /// Both parameters carry the argument name "settings" for every converter, whatever its real
  /// type, so the ParamName of each thrown exception can be checked against this one string.
  /// </summary>
  private static readonly ManagedProxyToNativeParameter AllowNull = new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.AllowNullObject, "settings");
  private static readonly ManagedProxyToNativeParameter DisallowNull = new ManagedProxyToNativeParameter(ManagedProxyToNativeOption.DisallowNullObject, "settings");

  /// <summary>
  /// Builds a native vector from the entries and converts it into a managed list of entry proxies.
  /// ContourEntriesGoFromANativeVectorToAListAndBackInOrder and
  /// ALiveProxyIsConvertedToItsOwnNativePointer use it to get entry proxies.
  /// </summary>
  private static IList<AnalysisDisplayColorEntryProxy> EntryList(params AnalysisDisplayColorEntry[] entries)
  {
    std.vector<AnalysisDisplayColorEntry, std.allocator<AnalysisDisplayColorEntry>> vector = default;
    foreach (AnalysisDisplayColorEntry entry in entries)
    {
      // A foreach variable is read-only and its address cannot be taken, so each entry is copied
      // to a local first; push_back copies the value into the vector's own buffer, so the local
      // may be reused on the next pass.
      AnalysisDisplayColorEntry copy = entry;
      vector.push_back(&copy);
    }
    IList<AnalysisDisplayColorEntryProxy> list = null;
    // The list starts as null and is filled through the ref argument; for two entries it holds two
    // proxies in the vector's order.
    VAAContourDataProxyTypeConverter.NativeToManaged(&vector, ref list);
    return list;
  }

  [Fact]
  public void ANullProxyIsLeftWrittenAsNullOrRejectedByTheConversionParameter()
  {
    // Each converts a null proxy into a slot that starts out as Untouched and returns the slot.
    Func<ManagedProxyToNativeParameter, IntPtr>[] conversions =
    {
      c => { var s = (AnalysisDisplayLegendSettings*)Untouched; AnalysisDisplayLegendSettingsProxyTypeConverter.ManagedToNative(null, &s, c); return (IntPtr)s; },
      c => { var s = (AnalysisDisplayMarkersAndTextSettings*)Untouched; AnalysisDisplayMarkersAndTextSettingsProxyTypeConverter.ManagedToNative(null, &s, c); return (IntPtr)s; },
      c => { var s = (AnalysisDisplayVectorSettings*)Untouched; AnalysisDisplayVectorSettingsProxyTypeConverter.ManagedToNative(null, &s, c); return (IntPtr)s; },
      c => { var s = (AnalysisDisplayColorSettings*)Untouched; AnalysisDisplayColorSettingsProxy n = null; AnalysisDisplayColorSettingsProxyTypeConverter.ManagedToNative(ref n, &s, c); return (IntPtr)s; },
      c => { var s = (AnalysisDisplayColorEntry*)Untouched; AnalysisDisplayColorEntryProxy n = null; AnalysisDisplayColorEntryProxyTypeConverter.ManagedToNative(ref n, &s, c); return (IntPtr)s; },
      c => { var s = (AnalysisResultSchema*)Untouched; AnalysisResultSchemaProxyTypeConverter.ManagedToNative(null, &s, c); return (IntPtr)s; },
      c => { var s = (AnalysisDisplayStyle*)Untouched; AnalysisDisplayStyleProxyTypeConverter.ManagedToNative(null, &s, c); return (IntPtr)s; },
      c => { var s = (FieldDomainPoints*)Untouched; FieldDomainPointsProxyTypeConverter.ManagedToNative(null, &s, c); return (IntPtr)s; },
      c => { var s = (FieldValues*)Untouched; FieldValuesProxyTypeConverter.ManagedToNative(null, &s, c); return (IntPtr)s; },
      c => { var s = (PathOfTravelCalculationServiceData*)Untouched; PathOfTravelCalculationServiceDataProxyTypeConverter.ManagedToNative(null, &s, c); return (IntPtr)s; },
      c => { var s = (ADocument*)Untouched; ADocumentProxyTypeConverter.ManagedToNative(null, &s, c); return (IntPtr)s; },
      c => { var s = (ControlledConstDocAccess*)Untouched; ControlledConstDocAccessProxyTypeConverter.ManagedToNative(null, &s, c); return (IntPtr)s; },
      c => { var s = (DBView*)Untouched; DBViewProxyTypeConverter.ManagedToNative(null, &s, c); return (IntPtr)s; },
      c => { var s = (GCurve*)Untouched; GCurveProxyTypeConverter.ManagedToNative(null, &s, c); return (IntPtr)s; },
      c => { var s = (GFace*)Untouched; GFaceProxyTypeConverter.ManagedToNative(null, &s, c); return (IntPtr)s; },
      c => { var s = (Pick*)Untouched; PickProxyTypeConverter.ManagedToNative(null, &s, c); return (IntPtr)s; },
      c => { var s = (Trf*)Untouched; TrfProxyTypeConverter.ManagedToNative(null, &s, c); return (IntPtr)s; },
    };
    // Each conversion is run three times, each time on a fresh slot that starts as Untouched.
    foreach (Func<ManagedProxyToNativeParameter, IntPtr> convert in conversions)
    {
      // With no conversion parameter a null proxy writes nothing and throws nothing, so the slot
      // keeps its earlier value.
      Assert.Equal(Untouched, convert(null));
      // AllowNullObject turns the null proxy into a null native pointer written to the slot.
      Assert.Equal(IntPtr.Zero, convert(AllowNull));
      // DisallowNullObject throws instead of writing, and the exception takes its parameter name
      // from the parameter's ArgName.
      ArgumentNullExceptionProxy e = Assert.Throws<ArgumentNullExceptionProxy>(() => convert(DisallowNull));
      Assert.Equal("settings", e.ParamName);
    }

    // A null list of contour entries: kept, emptied, or rejected.
    std.vector<AnalysisDisplayColorEntry, std.allocator<AnalysisDisplayColorEntry>> vector = default;
    // One entry is pushed so that emptying the vector can be seen as a size going from 1 to 0.
    AnalysisDisplayColorEntry entry = new AnalysisDisplayColorEntry { Value = 2.0, Color = 0x123456 };
    vector.push_back(&entry);
    IList<AnalysisDisplayColorEntryProxy> noList = null;
    // A null list with no parameter leaves the native vector as it was: one entry.
    VAAContourDataProxyTypeConverter.ManagedToNative(ref noList, &vector, null);
    Assert.Equal(1, vector.size());
    // A local whose address is taken cannot be used inside a lambda, so the lambda below captures
    // this pointer rather than the vector.
    std.vector<AnalysisDisplayColorEntry, std.allocator<AnalysisDisplayColorEntry>>* pVector = &vector;
    Assert.Equal("settings", Assert.Throws<ArgumentNullExceptionProxy>(() => VAAContourDataProxyTypeConverter.ManagedToNative(ref noList, pVector, DisallowNull)).ParamName);
    // Under AllowNullObject a null list clears the native vector instead of leaving it alone.
    VAAContourDataProxyTypeConverter.ManagedToNative(ref noList, &vector, AllowNull);
    Assert.Equal(0, vector.size());

    // The colour is a value: with no parameters or under AllowNullObject it keeps what it had.
    uint color = 0xabcdef;
    // ColorProxy has no null native form, since the colour is a plain uint, so a null proxy can
    // only leave the value or throw.
    ColorProxy noColor = null;
    ColorProxyTypeConverter.ManagedToNative(ref noColor, &color, AllowNull);
    Assert.Equal(0xabcdefu, color);
    ColorProxyTypeConverter.ManagedToNative(ref noColor, &color, null);
    Assert.Equal(0xabcdefu, color);
    // A fresh local c is used because color has its address taken outside the lambda and so cannot
    // be used inside it; only the exception matters here.
    Assert.Equal("settings", Assert.Throws<ArgumentNullExceptionProxy>(() => { uint c = 0; ColorProxyTypeConverter.ManagedToNative(ref noColor, &c, DisallowNull); }).ParamName);
  }

  /// <summary>
  /// Each proxy below either owns a native object it made itself or wraps one it was given. The
  /// converter must hand back exactly the pointer the proxy reports, not a copy.
  /// </summary>
  [Fact]
  public void ALiveProxyIsConvertedToItsOwnNativePointer()
  {
    // These settings proxies are built with no arguments and make their own native object, so the
    // expected pointer is read back from the proxy.
    AnalysisDisplayLegendSettingsProxy legend = new AnalysisDisplayLegendSettingsProxy();
    AnalysisDisplayLegendSettings* pLegend = null;
    AnalysisDisplayLegendSettingsProxyTypeConverter.ManagedToNative(legend, &pLegend, DisallowNull);
    Assert.Equal((IntPtr)legend.getNativeObjectAsAnalysisDisplayLegendSettings(), (IntPtr)pLegend);

    AnalysisDisplayMarkersAndTextSettingsProxy markers = new AnalysisDisplayMarkersAndTextSettingsProxy();
    AnalysisDisplayMarkersAndTextSettings* pMarkers = null;
    AnalysisDisplayMarkersAndTextSettingsProxyTypeConverter.ManagedToNative(markers, &pMarkers, DisallowNull);
    Assert.Equal((IntPtr)markers.getNativeObjectAsAnalysisDisplayMarkersAndTextSettings(), (IntPtr)pMarkers);

    AnalysisDisplayVectorSettingsProxy vector = new AnalysisDisplayVectorSettingsProxy();
    AnalysisDisplayVectorSettings* pVector = null;
    AnalysisDisplayVectorSettingsProxyTypeConverter.ManagedToNative(vector, &pVector, DisallowNull);
    Assert.Equal((IntPtr)vector.getNativeObjectAsAnalysisDisplayVectorSettings(), (IntPtr)pVector);

    AnalysisDisplayColorSettingsProxy colors = new AnalysisDisplayColorSettingsProxy();
    AnalysisDisplayColorSettings* pColors = null;
    // The colour-settings and colour-entry converters take the proxy by ref, unlike the legend,
    // markers and vector converters above, which take it by value.
    AnalysisDisplayColorSettingsProxyTypeConverter.ManagedToNative(ref colors, &pColors, DisallowNull);
    Assert.Equal((IntPtr)colors.getNativeObjectAsAnalysisDisplayColorSettings(), (IntPtr)pColors);

    // An entry proxy is obtained by converting a one-element native vector rather than from a
    // constructor.
    AnalysisDisplayColorEntryProxy entry = EntryList(new AnalysisDisplayColorEntry())[0];
    AnalysisDisplayColorEntry* pEntry = null;
    AnalysisDisplayColorEntryProxyTypeConverter.ManagedToNative(ref entry, &pEntry, DisallowNull);
    Assert.Equal((IntPtr)entry.getNativeObjectAsAnalysisDisplayColorEntry(), (IntPtr)pEntry);

    AnalysisResultSchemaProxy schema = new AnalysisResultSchemaProxy("stress", "von Mises");
    AnalysisResultSchema* pSchema = null;
    AnalysisResultSchemaProxyTypeConverter.ManagedToNative(schema, &pSchema, DisallowNull);
    Assert.Equal((IntPtr)schema.getNativeObjectAsAnalysisResultSchema(), (IntPtr)pSchema);

    // The native object comes from NativeHost, so the result can be compared with a known address;
    // the true argument is the ownership flag that CreatorTests checks.
    AnalysisDisplayStyle* pStyle = NativeHost.New<AnalysisDisplayStyle>();
    AnalysisDisplayStyle* pStyleOut = null;
    AnalysisDisplayStyleProxyTypeConverter.ManagedToNative(new AnalysisDisplayStyleProxy(pStyle, true), &pStyleOut, DisallowNull);
    Assert.Equal((IntPtr)pStyle, (IntPtr)pStyleOut);

    FieldDomainPoints* pPoints = NativeHost.New<FieldDomainPoints>();
    FieldDomainPoints* pPointsOut = null;
    FieldDomainPointsProxyTypeConverter.ManagedToNative(new FieldDomainPointsProxy(pPoints, true), &pPointsOut, DisallowNull);
    Assert.Equal((IntPtr)pPoints, (IntPtr)pPointsOut);

    FieldValues* pValues = NativeHost.New<FieldValues>();
    FieldValues* pValuesOut = null;
    FieldValuesProxyTypeConverter.ManagedToNative(new FieldValuesProxy(pValues, true), &pValuesOut, DisallowNull);
    Assert.Equal((IntPtr)pValues, (IntPtr)pValuesOut);

    PathOfTravelCalculationServiceData* pData = NativeHost.New<PathOfTravelCalculationServiceData>();
    PathOfTravelCalculationServiceData* pDataOut = null;
    PathOfTravelCalculationServiceDataProxyTypeConverter.ManagedToNative(new PathOfTravelCalculationServiceDataProxy(pData, true), &pDataOut, DisallowNull);
    Assert.Equal((IntPtr)pData, (IntPtr)pDataOut);

    // These addresses are not allocated by NativeHost; the test compares them only as numbers.
    ADocument* pDocument = (ADocument*)0x1000;
    ControlledConstDocAccess* pAccess = (ControlledConstDocAccess*)0x2000;
    // One document proxy carries two native pointers, and each of the two converters must pick out
    // its own.
    DocumentProxy document = new DocumentProxy(pDocument, pAccess);
    ADocument* pDocumentOut = null;
    ControlledConstDocAccess* pAccessOut = null;
    ADocumentProxyTypeConverter.ManagedToNative(document, &pDocumentOut, DisallowNull);
    ControlledConstDocAccessProxyTypeConverter.ManagedToNative(document, &pAccessOut, DisallowNull);
    Assert.Equal((IntPtr)pDocument, (IntPtr)pDocumentOut);
    Assert.Equal((IntPtr)pAccess, (IntPtr)pAccessOut);

    DBView* pView = null;
    // View, curve, face, reference and transform proxies wrap the raw pointer they are given, and
    // each converter writes that same address back.
    DBViewProxyTypeConverter.ManagedToNative(new ViewProxy((DBView*)0x3000), &pView, DisallowNull);
    Assert.Equal((IntPtr)0x3000, (IntPtr)pView);
    GCurve* pCurve = null;
    GCurveProxyTypeConverter.ManagedToNative(new CurveProxy((GCurve*)0x4000), &pCurve, DisallowNull);
    Assert.Equal((IntPtr)0x4000, (IntPtr)pCurve);
    GFace* pFace = null;
    GFaceProxyTypeConverter.ManagedToNative(new FaceProxy((GFace*)0x5000), &pFace, DisallowNull);
    Assert.Equal((IntPtr)0x5000, (IntPtr)pFace);
    Pick* pPick = null;
    // ReferenceProxy converts to a Pick pointer and TransformProxy to a Trf pointer: the native
    // names differ from the proxy names.
    PickProxyTypeConverter.ManagedToNative(new ReferenceProxy((Pick*)0x6000), &pPick, DisallowNull);
    Assert.Equal((IntPtr)0x6000, (IntPtr)pPick);
    Trf* pTrf = null;
    TrfProxyTypeConverter.ManagedToNative(new TransformProxy((Trf*)0x7000), &pTrf, DisallowNull);
    Assert.Equal((IntPtr)0x7000, (IntPtr)pTrf);

    uint color = 0;
    ColorProxy red = new ColorProxy(0xff0000);
    // The colour proxy's uint is copied into the native slot, which started at 0.
    ColorProxyTypeConverter.ManagedToNative(ref red, &color, DisallowNull);
    Assert.Equal(0xff0000u, color);
    double length = 2.5, nativeLength = 0;
    DoubleProxyTypeConverter.ManagedToNative(ref length, &nativeLength, null);
    Assert.Equal(2.5, nativeLength);
    // The native slot starts as GradientColor, the opposite value, so a converter that wrote
    // nothing would fail the assertion.
    AnalysisDisplayStyleColorSettingsTypeProxy ranges = AnalysisDisplayStyleColorSettingsTypeProxy.SolidColorRanges;
    AnalysisDisplayStyleColorSettingsType.Enum nativeRanges = AnalysisDisplayStyleColorSettingsType.Enum.GradientColor;
    AnalysisDisplayStyleColorSettingsTypeProxyTypeConverter.ManagedToNative(ref ranges, &nativeRanges, null);
    Assert.Equal(AnalysisDisplayStyleColorSettingsType.Enum.SolidColorRanges, nativeRanges);
  }

  /// <summary>
  /// Each native value starts different from its managed target, so the assertions fail if the
  /// converter does not write.
  /// </summary>
  [Fact]
  public void NativeValuesBecomeManagedValues()
  {
    double length = 3.25;
    double managedLength = 0;
    DoubleProxyTypeConverter.NativeToManaged(&length, ref managedLength);
    Assert.Equal(3.25, managedLength);
    bool flag = true;
    bool managedFlag = false;
    BoolProxyTypeConverter.NativeToManaged(&flag, ref managedFlag);
    Assert.True(managedFlag);
    int count = 7;
    int managedCount = 0;
    IntProxyTypeConverter.NativeToManaged(&count, ref managedCount);
    Assert.Equal(7, managedCount);

    uint color = 0x00ff00;
    ColorProxy viaAColor = null, viaColor = null;
    // Both the AColor and the Color converters make a new ColorProxy from the same uint, and
    // getAColor returns that uint unchanged.
    AColorProxyTypeConverter.NativeToManaged(&color, ref viaAColor);
    ColorProxyTypeConverter.NativeToManaged(&color, ref viaColor);
    Assert.Equal(0x00ff00u, viaAColor.getAColor());
    Assert.Equal(0x00ff00u, viaColor.getAColor());

    ElementId id = new ElementId { Value = 31337 };
    ElementIdProxy managedId = null;
    // The id is converted into a new ElementIdProxy whose Id carries the same Value.
    ElementIdProxyTypeConverter.NativeToManaged(&id, ref managedId);
    Assert.Equal(31337, managedId.Id.Value);

    string name = null;
    // fixed pins the string while AString borrows its characters. The result is checked after the
    // block ends, which shows the converter copied the characters into a new managed string rather
    // than keeping the pointer.
    fixed (char* chars = "Level 1")
    {
      AString nativeName = new AString(chars);
      AStringProxyTypeConverter.NativeToManaged(&nativeName, ref name);
    }
    Assert.Equal("Level 1", name);

    AnalysisDisplayStyleColorSettingsType.Enum gradient = AnalysisDisplayStyleColorSettingsType.Enum.GradientColor;
    AnalysisDisplayStyleColorSettingsTypeProxy managedType = AnalysisDisplayStyleColorSettingsTypeProxy.SolidColorRanges;
    AnalysisDisplayStyleColorSettingsTypeProxyTypeConverter.NativeToManaged(&gradient, ref managedType);
    Assert.Equal(AnalysisDisplayStyleColorSettingsTypeProxy.GradientColor, managedType);

    // The existing proxy is replaced: a null native pointer gives a null proxy, not a proxy
    // wrapping null.
    PathOfTravelCalculationServiceDataProxy data = new PathOfTravelCalculationServiceDataProxy(null, false);
    PathOfTravelCalculationServiceDataProxyTypeConverter.NativeToManaged(null, ref data);
    Assert.Null(data);
    PathOfTravelCalculationServiceData* pData = NativeHost.New<PathOfTravelCalculationServiceData>();
    // A non-null pointer gives a proxy that wraps exactly that address.
    PathOfTravelCalculationServiceDataProxyTypeConverter.NativeToManaged(pData, ref data);
    Assert.Equal((IntPtr)pData, (IntPtr)data.getNativeObjectAsPathOfTravelCalculationServiceData());
    // The proxy borrows the host's object: releasing it leaves the object alive.
    data.Dispose();
    Assert.True(NativeHost.IsAlive(pData));
    // After Dispose the getter throws InvalidObjectExceptionProxy instead of returning the address
    // it once held.
    Assert.Throws<InvalidObjectExceptionProxy>(() => (IntPtr)data.getNativeObjectAsPathOfTravelCalculationServiceData());
    // The host still owns the object, so the test frees it itself.
    NativeHost.Delete(pData);
  }

  [Fact]
  public void ContourEntriesGoFromANativeVectorToAListAndBackInOrder()
  {
    // Two entries with different values and colours, so any swap in order shows in the assertions.
    AnalysisDisplayColorEntry low = new AnalysisDisplayColorEntry { Value = 0.0, Color = 0x0000ff };
    AnalysisDisplayColorEntry high = new AnalysisDisplayColorEntry { Value = 100.0, Color = 0xff0000 };
    IList<AnalysisDisplayColorEntryProxy> list = EntryList(low, high);
    Assert.Equal(2, list.Count);

    std.vector<AnalysisDisplayColorEntry, std.allocator<AnalysisDisplayColorEntry>> back = default;
    // The target vector already holds one entry. It ends with 2 entries rather than 3, which shows
    // that the conversion replaces the contents instead of appending to them.
    back.push_back(&high);
    VAAContourDataProxyTypeConverter.ManagedToNative(ref list, &back, DisallowNull);
    Assert.Equal(2, back.size());
    // Assert.Equal compares the structs field by field, so both Value and Color must survive the
    // round trip.
    Assert.Equal(low, *back.at(0));
    Assert.Equal(high, *back.at(1));
  }
}
