// Stand-in for the host application's other proxy modules: the DB proxies that this library
// derives from or converts. Each hands back the native pointer or value it was built with.
using System;
using Autodesk.Revit.Proxy.Exceptions;

namespace Autodesk.Revit.Proxy.DB
{
  /// <summary>Wraps an element; an owned one is freed on release.</summary>
  internal class ElementProxy : IDisposable
  {
    private unsafe Element* m_pElement;
    private readonly bool m_owned;

    internal ElementProxy()
    {
    }

    internal unsafe ElementProxy(Element* element, bool owned)
    {
      m_pElement = element;
      m_owned = owned;
    }

    internal unsafe Element* getNativeObjectAsElement()
    {
      if (m_pElement == null)
        throw new InvalidObjectExceptionProxy(new FunctionIdProxy("DBProxies.cs", 27, "ElementProxy::getNativeObjectAsElement"), "Cannot access disposed object of type Element.");
      return m_pElement;
    }

    protected virtual unsafe void Dispose(bool disposing)
    {
      if (m_pElement != null && m_owned)
        NativeHost.Delete(m_pElement);
      m_pElement = null;
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    ~ElementProxy()
    {
      Dispose(false);
    }
  }

  /// <summary>Wraps a value at a point; an owned one is freed on Dispose.</summary>
  internal class ValueAtPointBaseProxy : IDisposable
  {
    private unsafe ValueAtPointBase* m_pObject;
    private readonly bool m_owned;

    internal unsafe ValueAtPointBaseProxy(ValueAtPointBase* @object, bool owned)
    {
      m_pObject = @object;
      m_owned = owned;
    }

    public unsafe void Dispose()
    {
      if (m_pObject != null && m_owned)
        NativeHost.Delete(m_pObject);
      m_pObject = null;
    }
  }

  internal unsafe class DocumentProxy
  {
    private readonly ADocument* m_pDocument;
    private readonly ControlledConstDocAccess* m_pAccess;

    internal DocumentProxy(ADocument* document, ControlledConstDocAccess* access)
    {
      m_pDocument = document;
      m_pAccess = access;
    }

    internal ADocument* getNativeObjectAsADocument() => m_pDocument;

    internal ControlledConstDocAccess* getNativeObjectAsControlledConstDocAccess() => m_pAccess;
  }

  internal unsafe class ViewProxy
  {
    private readonly DBView* m_pView;

    internal ViewProxy(DBView* view) => m_pView = view;

    internal DBView* getNativeObjectAsDBView() => m_pView;
  }

  internal unsafe class CurveProxy
  {
    private readonly GCurve* m_pCurve;

    internal CurveProxy(GCurve* curve) => m_pCurve = curve;

    internal GCurve* getNativeObjectAsConstGCurve() => m_pCurve;
  }

  internal unsafe class FaceProxy
  {
    private readonly GFace* m_pFace;

    internal FaceProxy(GFace* face) => m_pFace = face;

    internal GFace* getNativeObjectAsConstGFace() => m_pFace;
  }

  internal unsafe class ReferenceProxy
  {
    private readonly Pick* m_pPick;

    internal ReferenceProxy(Pick* pick) => m_pPick = pick;

    internal Pick* getNativeObjectAsConstPick() => m_pPick;
  }

  internal unsafe class TransformProxy
  {
    private readonly Trf* m_pTrf;

    internal TransformProxy(Trf* trf) => m_pTrf = trf;

    internal Trf* getNativeObjectAsTrf() => m_pTrf;
  }

  /// <summary>A colour, packed into a uint.</summary>
  internal class ColorProxy
  {
    private readonly uint m_color;

    internal ColorProxy(uint color) => m_color = color;

    internal uint getAColor() => m_color;
  }

  internal class ElementIdProxy
  {
    internal ElementIdProxy(ElementId id) => Id = id;

    internal ElementId Id { get; }
  }

  internal class UVProxy
  {
  }
}
