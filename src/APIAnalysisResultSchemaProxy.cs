/*
 * Wraps a native analysis result schema and native field domain point sets in managed proxies. The
 * schema proxy follows the owned-pointer pattern: the constructor creates the object,
 * getValidObject checks it, and ReleaseUnmanagedResources releases it once, deferring to a hospice
 * on the finalizer path. A field domain point proxy either owns its native object or reaches it
 * through a WeakNativeReference. Validity checks and pointer access therefore consult the owned
 * pointer first and the weak reference second. The two derived point-set proxies build their
 * native object from managed collections and chain an empty release step ahead of the base
 * disposal.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Proxy.Exceptions;
using Autodesk.Revit.Proxy.DB;



namespace Autodesk.Revit.Proxy.DB.Analysis
{
  

  /// <summary>
  /// Owns one native result schema. Module1.ghj creates it, Module1.igt then Module1.hyd release
  /// it, and Module1.gom is the hospice hand-off.
  /// </summary>
  internal  class AnalysisResultSchemaProxy: IDisposable
  {
    protected unsafe AnalysisResultSchema* m_pOwnedObject;




    internal  unsafe AnalysisResultSchemaProxy(String name,String description)
    {
      // name and description go straight to Module1.ghj, and the proxy owns the returned pointer.
      m_pOwnedObject = Module1.ghj(name,
                                     description); 
      GC.KeepAlive(this);
    }


    internal  unsafe AnalysisResultSchemaProxy(AnalysisResultSchemaProxy other)
    {
      m_pOwnedObject = Module1.ghj(other);
      GC.KeepAlive(this);
    }




    private  void ReleaseOnDispose()
    {
      ReleaseUnmanagedResources( true ); 
      GC.SuppressFinalize(this);
    }


    private  void ReleaseOnFinalize()
    {
      ReleaseUnmanagedResources( false);
    }


    /// <summary>
    /// Idempotent because of the null check and the clearing at the end. During finalization with
    /// no hospice context and Module1.ilo false, the pointer is cleared without any native call.
    /// </summary>
    internal virtual   unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)]   bool disposing)
    {
     AnalysisResultSchema * p0 ; 

      p0 = m_pOwnedObject ;
      if ( p0 != null )
      {
        if ( disposing )
        {
          Module1.igt(p0);
          Module1.hyd(p0);
        }
        else if ( Module1.ilp() != null )
        { 
         DiscardedObjectsHospice * pHospice ;
          pHospice = Module1.hyb (Module1.ilp());
          Module1.gom(pHospice,p0);
        }
        else if ( Module1.ilo() )
        {
          Module1.igt(p0);
          Module1.hyd(p0);
        }
        m_pOwnedObject =  default ;
      }
    }


    /// <summary>
    /// Every access to the schema passes through here. It throws InvalidObjectExceptionProxy after
    /// release.
    /// </summary>
    protected unsafe AnalysisResultSchema* getValidObject()
    {
     AnalysisResultSchema * pTmpObj ; 
     String msg ;
      pTmpObj =  m_pOwnedObject;
      if (pTmpObj == default)
      {
        msg = "Cannot access disposed object of type AnalysisResultSchema.";
         throw  new  InvalidObjectExceptionProxy( new   FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\AnalysisApps\\AnalysisAppsDBAPI\\gensrc\\APIAnalysisResultSchemaProxy.cpp", 417, "Autodesk::Revit::Proxy::DB::Analysis::AnalysisResultSchemaProxy::getValidObject"), msg);
      }
       return pTmpObj ;
    }


    internal unsafe AnalysisResultSchema* getNativeObjectAsAnalysisResultSchema()
    {
       return getValidObject() ;
    }


    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
       if ( disposing )
       {
          ReleaseUnmanagedResources(true);
          GC.SuppressFinalize(this);
       }
       else
       {
          ReleaseUnmanagedResources(false);
       }
    }


    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }


    /// <summary>
    /// Runs only when Dispose was skipped.
    /// </summary>
    ~AnalysisResultSchemaProxy()
    {
      Dispose(false);
    }
  }



  

  internal partial class FieldDomainPointsProxy: IDisposable
  {
    /// <summary>
    /// Fallback route to the native object when m_pOwnedObject is null. It is readonly, so it stays
    /// the same reference for the proxy's whole life.
    /// </summary>
    protected readonly Autodesk.Revit.WeakNativeReference m_wpRefObject;
    /// <summary>
    /// When non-null, this pointer takes precedence over the weak reference.
    /// </summary>
    protected unsafe FieldDomainPoints* m_pOwnedObject;




    private  void ReleaseOnDispose()
    {
      ReleaseUnmanagedResources( true ); 
      GC.SuppressFinalize(this);
    }


    private  void ReleaseOnFinalize()
    {
      ReleaseUnmanagedResources( false);
    }


    /// <summary>
    /// True while an owned pointer is held. Without one, it is true only while the weak reference
    /// still resolves; for example, an unowned proxy whose native object has been deleted reports
    /// false.
    /// </summary>
    public   unsafe Boolean IsValidObject
    {
      [return :  MarshalAs(UnmanagedType.U1)] 
       get
      {
        bool result;
        if (m_pOwnedObject != default)
        {
          result =  true;
        }
        else
        {
          result =   m_wpRefObject.isValid();
        }
          GC.KeepAlive(this);
        return result;
      }
    }


    /// <summary>
    /// Resolves the pointer in the same order as IsValidObject and throws if neither route yields
    /// one, so callers never receive null.
    /// </summary>
    protected unsafe FieldDomainPoints* getValidObject()
    {
     FieldDomainPoints * pReturn ; 
     FieldDomainPoints * pObj ; 
     String msg ;
      pObj =  m_pOwnedObject;
      if (pObj != default)
      {
        pReturn =  pObj;
      }
      else
      {
         pReturn =   m_wpRefObject.getValidPtr() ;
      }
      if (pReturn == default)
      {
        msg = "Cannot access disposed object of type FieldDomainPoints.";
         throw  new  InvalidObjectExceptionProxy( new   FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\AnalysisApps\\AnalysisAppsDBAPI\\gensrc\\APIFieldDomainPointsProxy.cpp", 74, "Autodesk::Revit::Proxy::DB::Analysis::FieldDomainPointsProxy::getValidObject"), msg);
      }
          // Keeps the proxy, and with it the weak reference, reachable until the pointer has been
          // read.
          GC.KeepAlive(this);
       return pReturn ;
    }


    internal unsafe FieldDomainPoints* getNativeObjectAsFieldDomainPoints()
    {
       return getValidObject() ;
    }




    /// <summary>
    /// When disposing, the weak reference is disposed in a finally so it is released even if the
    /// owned release throws. When finalizing, the weak reference is left to its own finalizer,
    /// which deletes its weak pointer.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
       if ( disposing )
       {
          try 
          {
            ReleaseUnmanagedResources(true); 
            GC.SuppressFinalize(this);
          }
          finally
          {
              m_wpRefObject.Dispose();
          }
       }
       else
       {
          ReleaseUnmanagedResources(false);
       }
    }


    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }



  

  /// <summary>
  /// Point set built from parameter values. It adds only constructors, and all pointer handling
  /// stays in FieldDomainPointsProxy.
  /// </summary>
  internal  class FieldDomainPointsByParameterProxy: FieldDomainPointsProxy
  {
    internal  unsafe FieldDomainPointsByParameterProxy(FieldDomainPointsByParameter* @object,
                                                          [MarshalAs(UnmanagedType.U1)] bool owned)
       : base( ( FieldDomainPoints*) @object,
                       owned)
    {
    }


    internal   unsafe FieldDomainPointsByParameterProxy(FieldDomainPointsByParameter* @object)
       : base( ( FieldDomainPoints*) @object)
    {
    }


    /// <summary>
    /// Module1.ghx builds the native object from the values, and owned true makes this proxy
    /// responsible for releasing it.
    /// </summary>
    internal   unsafe FieldDomainPointsByParameterProxy(IList  <Double> points)
       : base( ( FieldDomainPoints*) Module1.ghx(points),
                    true)
    {
    }




    private  void ReleaseOnDispose()
    {
      ReleaseUnmanagedResources( true ); 
      GC.SuppressFinalize(this);
    }


    private  void ReleaseOnFinalize()
    {
      ReleaseUnmanagedResources( false);
    }


    internal virtual   unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)]   bool disposing)
    {      
    }


    /// <summary>
    /// Both branches call base.Dispose with the same flag from a finally, so the base disposal runs
    /// even if this class's step throws.
    /// </summary>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {

       if ( disposing )
       {
          try 
          {
            ReleaseUnmanagedResources(true); 
            GC.SuppressFinalize(this);
          }
          finally
          {
             base.Dispose(true);
          }
       }
       else
       {
          try 
          {
             ReleaseUnmanagedResources(false);
          }
          finally
          {
             base.Dispose(false);
          }
       }
    }
  }



  

  /// <summary>
  /// Point set built from UV points. Like the parameter variant, it differs only in its
  /// constructors.
  /// </summary>
  internal  class FieldDomainPointsByUVProxy: FieldDomainPointsProxy
  {
    internal  unsafe FieldDomainPointsByUVProxy(FieldDomainPointsByUV* @object,
                                                 [MarshalAs(UnmanagedType.U1)] bool owned)
       : base( ( FieldDomainPoints*) @object,
                       owned)
    {
    }


    internal   unsafe FieldDomainPointsByUVProxy(FieldDomainPointsByUV* @object)
       : base( ( FieldDomainPoints*) @object)
    {
    }


    /// <summary>
    /// Module1.ghy receives the points together with the u and v coordinate collections, and the
    /// result is owned by this proxy.
    /// </summary>
    internal   unsafe FieldDomainPointsByUVProxy(IList  <Autodesk.Revit.Proxy.DB.UVProxy> points,
                                                   ICollection  <Double> uCoordinates,
                                                   ICollection  <Double> vCoordinates)
       : base( ( FieldDomainPoints*) Module1.ghy(points,
                                                           uCoordinates,
                                                           vCoordinates),
                    true)
    {
    }


    /// <summary>
    /// Points-only overload of the same native builder, also owned by the proxy.
    /// </summary>
    internal   unsafe FieldDomainPointsByUVProxy(IList  <Autodesk.Revit.Proxy.DB.UVProxy> points)
       : base( ( FieldDomainPoints*) Module1.ghy(points),
                    true)
    {
    }




    private  void ReleaseOnDispose()
    {
      ReleaseUnmanagedResources( true ); 
      GC.SuppressFinalize(this);
    }


    private  void ReleaseOnFinalize()
    {
      ReleaseUnmanagedResources( false);
    }


    internal virtual   unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)]   bool disposing)
    {      
    }


    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {

       if ( disposing )
       {
          try 
          {
            ReleaseUnmanagedResources(true); 
            GC.SuppressFinalize(this);
          }
          finally
          {
             base.Dispose(true);
          }
       }
       else
       {
          try 
          {
             ReleaseUnmanagedResources(false);
          }
          finally
          {
             base.Dispose(false);
          }
       }
    }
  }
}
