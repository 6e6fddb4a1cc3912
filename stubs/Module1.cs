// Stand-in for the host application: the native entry points that this library calls. Each
// creates, copies, destroys, frees or discards a native object through NativeHost.
using System;
using System.Collections.Generic;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.DB.Analysis;

internal static unsafe class Module1
{
  // New objects, and independent copies of another proxy's object.
  internal static AnalysisDisplayLegendSettings* ggr() => NativeHost.New<AnalysisDisplayLegendSettings>();
  internal static AnalysisDisplayLegendSettings* ggr(AnalysisDisplayLegendSettingsProxy other) => NativeHost.Copy(other.getNativeObjectAsAnalysisDisplayLegendSettings());
  internal static AnalysisDisplayColoredSurfaceSettings* ggt() => NativeHost.New<AnalysisDisplayColoredSurfaceSettings>();
  internal static AnalysisDisplayColoredSurfaceSettings* ggt(AnalysisDisplayColoredSurfaceSettingsProxy other) => NativeHost.Copy(other.getNativeObjectAsAnalysisDisplayColoredSurfaceSettings());
  internal static AnalysisDisplayMarkersAndTextSettings* ggv() => NativeHost.New<AnalysisDisplayMarkersAndTextSettings>();
  internal static AnalysisDisplayMarkersAndTextSettings* ggv(AnalysisDisplayMarkersAndTextSettingsProxy other) => NativeHost.Copy(other.getNativeObjectAsAnalysisDisplayMarkersAndTextSettings());
  internal static AnalysisDisplayDiagramSettings* ggx() => NativeHost.New<AnalysisDisplayDiagramSettings>();
  internal static AnalysisDisplayDiagramSettings* ggx(AnalysisDisplayDiagramSettingsProxy other) => NativeHost.Copy(other.getNativeObjectAsAnalysisDisplayDiagramSettings());
  internal static AnalysisDisplayVectorSettings* ggz() => NativeHost.New<AnalysisDisplayVectorSettings>();
  internal static AnalysisDisplayVectorSettings* ggz(AnalysisDisplayVectorSettingsProxy other) => NativeHost.Copy(other.getNativeObjectAsAnalysisDisplayVectorSettings());
  internal static AnalysisDisplayDeformedShapeSettings* ghb() => NativeHost.New<AnalysisDisplayDeformedShapeSettings>();
  internal static AnalysisDisplayDeformedShapeSettings* ghb(AnalysisDisplayDeformedShapeSettingsProxy other) => NativeHost.Copy(other.getNativeObjectAsAnalysisDisplayDeformedShapeSettings());
  internal static AnalysisDisplayColorSettings* ggp() => NativeHost.New<AnalysisDisplayColorSettings>();
  internal static AnalysisDisplayColorEntry* ghf(AnalysisDisplayColorEntry* other) => NativeHost.Copy(other);
  /// <summary>
  /// This stub ignores name and description; Revit's AnalysisResultSchema keeps both, as its Name
  /// and Description.
  /// </summary>
  internal static AnalysisResultSchema* ghj(String name, String description) => NativeHost.New<AnalysisResultSchema>();
  internal static AnalysisResultSchema* ghj(AnalysisResultSchemaProxy other) => NativeHost.Copy(other.getNativeObjectAsAnalysisResultSchema());
  internal static FieldDomainPointsByParameter* ghx(IList<Double> points) => NativeHost.New<FieldDomainPointsByParameter>();
  internal static FieldDomainPointsByUV* ghy(IList<UVProxy> points, ICollection<Double> uCoordinates, ICollection<Double> vCoordinates) => NativeHost.New<FieldDomainPointsByUV>();
  internal static FieldDomainPointsByUV* ghy(IList<UVProxy> points) => NativeHost.New<FieldDomainPointsByUV>();

  // Destructors and frees, in pairs.
  internal static void ikw(AnalysisDisplayLegendSettings* p) => NativeHost.Destroy(p);
  internal static void hwl(AnalysisDisplayLegendSettings* p) => NativeHost.Delete(p);
  internal static void ikd(AnalysisDisplayColoredSurfaceSettings* p) => NativeHost.Destroy(p);
  internal static void hww(AnalysisDisplayColoredSurfaceSettings* p) => NativeHost.Delete(p);
  internal static void iju(AnalysisDisplayMarkersAndTextSettings* p) => NativeHost.Destroy(p);
  internal static void hxd(AnalysisDisplayMarkersAndTextSettings* p) => NativeHost.Delete(p);
  internal static void ijj(AnalysisDisplayDiagramSettings* p) => NativeHost.Destroy(p);
  internal static void hxi(AnalysisDisplayDiagramSettings* p) => NativeHost.Delete(p);
  internal static void iiu(AnalysisDisplayVectorSettings* p) => NativeHost.Destroy(p);
  internal static void hxn(AnalysisDisplayVectorSettings* p) => NativeHost.Delete(p);
  internal static void iih(AnalysisDisplayDeformedShapeSettings* p) => NativeHost.Destroy(p);
  internal static void hxu(AnalysisDisplayDeformedShapeSettings* p) => NativeHost.Delete(p);
  internal static void ihr(AnalysisDisplayColorSettings* p) => NativeHost.Destroy(p);
  internal static void hwe(AnalysisDisplayColorSettings* p) => NativeHost.Delete(p);
  internal static void ihm(AnalysisDisplayColorEntry* p) => NativeHost.Destroy(p);
  internal static void hyg(AnalysisDisplayColorEntry* p) => NativeHost.Delete(p);
  internal static void igt(AnalysisResultSchema* p) => NativeHost.Destroy(p);
  internal static void hyd(AnalysisResultSchema* p) => NativeHost.Delete(p);
  internal static void igo(FieldDomainPoints* p) => NativeHost.Destroy(p);
  internal static void hyf(FieldDomainPoints* p) => NativeHost.Delete(p);
  internal static void ifz(PathOfTravelCalculationServiceData* p) => NativeHost.Destroy(p);
  internal static void hym(PathOfTravelCalculationServiceData* p) => NativeHost.Delete(p);
  internal static void ifw(FieldValues* p) => NativeHost.Destroy(p);
  internal static void hyp(FieldValues* p) => NativeHost.Delete(p);

  // The finalizer path: the hospice, if the host has installed one, and whether a direct free is
  // allowed.
  internal static void* ilp() => NativeHost.Hospice;
  internal static DiscardedObjectsHospice* hyb(void* p) => (DiscardedObjectsHospice*)p;
  internal static bool ilo() => NativeHost.AllowDirectFree;
  internal static void gmr(DiscardedObjectsHospice* h, AnalysisDisplayLegendSettings* p) => NativeHost.Discard(h, p);
  internal static void gmx(DiscardedObjectsHospice* h, AnalysisDisplayColoredSurfaceSettings* p) => NativeHost.Discard(h, p);
  internal static void gmz(DiscardedObjectsHospice* h, AnalysisDisplayMarkersAndTextSettings* p) => NativeHost.Discard(h, p);
  internal static void gnf(DiscardedObjectsHospice* h, AnalysisDisplayDiagramSettings* p) => NativeHost.Discard(h, p);
  internal static void gnl(DiscardedObjectsHospice* h, AnalysisDisplayVectorSettings* p) => NativeHost.Discard(h, p);
  internal static void gnv(DiscardedObjectsHospice* h, AnalysisDisplayDeformedShapeSettings* p) => NativeHost.Discard(h, p);
  internal static void gmk(DiscardedObjectsHospice* h, AnalysisDisplayColorSettings* p) => NativeHost.Discard(h, p);
  internal static void goe(DiscardedObjectsHospice* h, AnalysisDisplayColorEntry* p) => NativeHost.Discard(h, p);
  internal static void gom(DiscardedObjectsHospice* h, AnalysisResultSchema* p) => NativeHost.Discard(h, p);
  internal static void gog(DiscardedObjectsHospice* h, FieldDomainPoints* p) => NativeHost.Discard(h, p);
  internal static void goo(DiscardedObjectsHospice* h, PathOfTravelCalculationServiceData* p) => NativeHost.Discard(h, p);
  internal static void gor(DiscardedObjectsHospice* h, FieldValues* p) => NativeHost.Discard(h, p);

  // The weak pointer: made to a target, read back while the target lives, deleted.
  internal static ajk* gzw(void* target)
  {
    ajk* pWeak = NativeHost.New<ajk>();
    pWeak->m_target = target;
    pWeak->m_serial = NativeHost.SerialOf(target);
    return pWeak;
  }

  internal static void* gzu(ajk* pWeak)
  {
    return pWeak->m_serial != 0 && NativeHost.SerialOf(pWeak->m_target) == pWeak->m_serial ? pWeak->m_target : null;
  }

  internal static void* gzy(ajk* pWeak, uint flags)
  {
    NativeHost.Destroy(pWeak);
    if ((flags & 1u) != 0)
      NativeHost.Delete(pWeak);
    return pWeak;
  }
}
