using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;



namespace Autodesk.Revit.Proxy.DB.Analysis
{
  

  internal partial class FieldDomainPointsProxy
  {
    /// <summary>
    /// An owned object is kept in m_pOwnedObject and freed on release; a borrowed one is only
    /// watched through the weak reference.
    /// </summary>
    internal  unsafe FieldDomainPointsProxy(FieldDomainPoints* @object,
                                             [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      if ( owned )
      {
        m_pOwnedObject = @object;
        m_wpRefObject = new WeakNativeReference(null);
      }
      else
      {
        m_wpRefObject = new WeakNativeReference(@object);
      }
      GC.KeepAlive(this);
    }


    /// <summary>
    /// Borrows the object: the proxy never frees it.
    /// </summary>
    internal  unsafe FieldDomainPointsProxy(FieldDomainPoints* @object)
       : this( @object,
                 false)
    {
    }


    /// <summary>
    /// Releases an owned object at most once: free on dispose, hospice or guarded free on
    /// finalize, then clear the pointer. A borrowed object is left alone.
    /// </summary>
    internal virtual   unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)]   bool disposing)
    {
     FieldDomainPoints * p0 ; 

      p0 = m_pOwnedObject ;
      if ( p0 != null )
      {
        if ( disposing )
        {
          Module1.igo(p0);
          Module1.hyf(p0);
        }
        else if ( Module1.ilp() != null )
        { 
         DiscardedObjectsHospice * pHospice ;
          pHospice = Module1.hyb (Module1.ilp());
          Module1.gog(pHospice,p0);
        }
        else if ( Module1.ilo() )
        {
          Module1.igo(p0);
          Module1.hyf(p0);
        }
        m_pOwnedObject =  default ;
      }
    }


    ~FieldDomainPointsProxy()
    {
      Dispose(false);
    }
  }



  

  /// <summary>
  /// A points proxy built from XYZ points; ownership and release are handled by
  /// FieldDomainPointsProxy.
  /// </summary>
  internal  class FieldDomainPointsByXYZProxy: FieldDomainPointsProxy
  {
    internal  unsafe FieldDomainPointsByXYZProxy(FieldDomainPointsByXYZ* @object,
                                                  [MarshalAs(UnmanagedType.U1)] bool owned)
       : base( ( FieldDomainPoints*) @object,
                       owned)
    {
    }
  }
}
