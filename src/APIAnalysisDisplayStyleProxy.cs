/*
 * Wraps six native analysis-display settings objects and two native elements in managed proxies
 * that control when native memory is released. Each settings proxy owns one native pointer, which
 * its constructor obtains. It hands that pointer out only through getValidObject, which throws
 * once the pointer has been cleared. It releases the pointer through ReleaseUnmanagedResources,
 * called from either Dispose or the finalizer. An explicit Dispose passes the pointer straight to
 * the native release calls, while the finalizer path prefers handing it to a
 * DiscardedObjectsHospice. The two element proxies keep their pointer in ElementProxy and run
 * their own empty release step before the base class's disposal.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Autodesk.Revit.Proxy.Exceptions;



namespace Autodesk.Revit.Proxy.DB.Analysis
{
  

  /// <summary>
  /// Owns one native legend settings object for its whole life. Module1.ggr creates it, Module1.ikw
  /// followed by Module1.hwl release it, and Module1.gmr is the hospice hand-off on the finalizer
  /// path.
  /// </summary>
  internal  class AnalysisDisplayLegendSettingsProxy: IDisposable
  {
    /// <summary>
    /// Null means released. getValidObject relies on this to reject any use after disposal.
    /// </summary>
    protected unsafe AnalysisDisplayLegendSettings* m_pOwnedObject;




    internal  unsafe AnalysisDisplayLegendSettingsProxy()
    {
      // The returned pointer belongs to this proxy, and only this proxy's disposal or finalization
      // releases it.
      m_pOwnedObject = Module1.ggr(); 
      // Keeps the proxy reachable until the pointer is stored, so the finalizer cannot run before
      // the field is set.
      GC.KeepAlive(this);
    }


    internal  unsafe AnalysisDisplayLegendSettingsProxy(AnalysisDisplayLegendSettingsProxy other)
    {
      // The source proxy is passed as is to Module1.ggr. Whatever pointer comes back is owned and
      // released by this new proxy alone.
      m_pOwnedObject = Module1.ggr(other);
      GC.KeepAlive(this);
    }


    /// <summary>
    /// Releases the owned pointer at most once, because the null check and the clearing at the end
    /// make a repeat call do nothing. With disposing true, the pointer goes to Module1.ikw and then
    /// Module1.hwl on the calling thread. On the finalizer path, a non-null Module1.ilp result
    /// routes the pointer to its hospice. Otherwise the pointer is released directly only when
    /// Module1.ilo returns true, and it is dropped with no native call when ilo returns false.
    /// </summary>
    internal virtual   unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)]   bool disposing)
    {
     AnalysisDisplayLegendSettings * p0 ; 

      p0 = m_pOwnedObject ;
      if ( p0 != null )
      {
        if ( disposing )
        {
          Module1.ikw(p0);
          Module1.hwl(p0);
        }
        else if ( Module1.ilp() != null )
        { 
         DiscardedObjectsHospice * pHospice ;
          // Module1.gmr receives the hospice and the pointer, so this branch makes no release call
          // of its own.
          pHospice = Module1.hyb (Module1.ilp());
          Module1.gmr(pHospice,p0);
        }
        else if ( Module1.ilo() )
        {
          Module1.ikw(p0);
          Module1.hwl(p0);
        }
        // Cleared on every branch, including the one that makes no native call, so this pointer is
        // never handed out or released twice.
        m_pOwnedObject =  default ;
      }
    }


    /// <summary>
    /// Single gate to the native pointer. It returns the pointer while owned and throws
    /// InvalidObjectExceptionProxy once it has been cleared, for example on any call after
    /// Dispose().
    /// </summary>
    protected unsafe AnalysisDisplayLegendSettings* getValidObject()
    {
     AnalysisDisplayLegendSettings * pTmpObj ; 
     String msg ;
      pTmpObj =  m_pOwnedObject;
      if (pTmpObj == default)
      {
        msg = "Cannot access disposed object of type AnalysisDisplayLegendSettings.";
         throw  new  InvalidObjectExceptionProxy( new   FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\AnalysisApps\\AnalysisAppsDBAPI\\gensrc\\APIAnalysisDisplayStyleProxy.cpp", 1045, "Autodesk::Revit::Proxy::DB::Analysis::AnalysisDisplayLegendSettingsProxy::getValidObject"), msg);
      }
       return pTmpObj ;
    }


    internal unsafe AnalysisDisplayLegendSettings* getNativeObjectAsAnalysisDisplayLegendSettings()
    {
       return getValidObject() ;
    }



    /// <summary>
    /// Releases as an explicit dispose, then suppresses finalization because the cleared field
    /// leaves the finalizer nothing to do.
    /// </summary>
    private  void ReleaseOnDispose()
    {
      ReleaseUnmanagedResources( true ); 
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Passes false, so the hospice or Module1.ilo decides what happens to the pointer.
    /// </summary>
    private void ReleaseOnFinalize()
    {
      ReleaseUnmanagedResources( false);
    }

    /// <summary>
    /// Both the public Dispose and the finalizer funnel into ReleaseUnmanagedResources with the
    /// same flag. Only the disposing path suppresses finalization.
    /// </summary>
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


    /// <summary>
    /// The Dispose() method de-allocates any resources allocated by the class. 
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      // Holds the proxy reachable until the release has finished, so its finalizer cannot start
      // while the native calls are still running.
      GC.KeepAlive(this);
    }


    /// <summary>
    /// Runs only if Dispose was never called, since Dispose suppresses finalization. It takes the
    /// non-disposing release path.
    /// </summary>
    ~AnalysisDisplayLegendSettingsProxy()
    {
      Dispose(false);
    }
  }



  

  /// <summary>
  /// Same ownership pattern as the legend proxy, for coloured-surface settings. Module1.ggt creates
  /// the object, Module1.ikd then Module1.hww release it, and Module1.gmx is the hospice hand-off.
  /// </summary>
  internal  class AnalysisDisplayColoredSurfaceSettingsProxy: IDisposable
  {
    protected unsafe AnalysisDisplayColoredSurfaceSettings* m_pOwnedObject;




    internal  unsafe AnalysisDisplayColoredSurfaceSettingsProxy()
    {
      m_pOwnedObject = Module1.ggt(); 
      GC.KeepAlive(this);
    }


    internal  unsafe AnalysisDisplayColoredSurfaceSettingsProxy(AnalysisDisplayColoredSurfaceSettingsProxy other)
    {
      m_pOwnedObject = Module1.ggt(other);
      GC.KeepAlive(this);
    }


    internal virtual   unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)]   bool disposing)
    {
     AnalysisDisplayColoredSurfaceSettings * p0 ; 

      p0 = m_pOwnedObject ;
      // A second Dispose, or a finalizer after an explicit Dispose, finds null here and does
      // nothing.
      if ( p0 != null )
      {
        if ( disposing )
        {
          Module1.ikd(p0);
          Module1.hww(p0);
        }
        else if ( Module1.ilp() != null )
        { 
         DiscardedObjectsHospice * pHospice ;
          pHospice = Module1.hyb (Module1.ilp());
          Module1.gmx(pHospice,p0);
        }
        else if ( Module1.ilo() )
        {
          Module1.ikd(p0);
          Module1.hww(p0);
        }
        // After this line getValidObject throws for this proxy, whichever branch ran above.
        m_pOwnedObject =  default ;
      }
    }


    protected unsafe AnalysisDisplayColoredSurfaceSettings* getValidObject()
    {
     AnalysisDisplayColoredSurfaceSettings * pTmpObj ; 
     String msg ;
      pTmpObj =  m_pOwnedObject;
      if (pTmpObj == default)
      {
        msg = "Cannot access disposed object of type AnalysisDisplayColoredSurfaceSettings.";
         throw  new  InvalidObjectExceptionProxy( new   FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\AnalysisApps\\AnalysisAppsDBAPI\\gensrc\\APIAnalysisDisplayStyleProxy.cpp", 1332, "Autodesk::Revit::Proxy::DB::Analysis::AnalysisDisplayColoredSurfaceSettingsProxy::getValidObject"), msg);
      }
       return pTmpObj ;
    }


    internal unsafe AnalysisDisplayColoredSurfaceSettings* getNativeObjectAsAnalysisDisplayColoredSurfaceSettings()
    {
       return getValidObject() ;
    }



    private  void ReleaseOnDispose()
    {
      ReleaseUnmanagedResources( true ); 
      GC.SuppressFinalize(this);
    }

    private void ReleaseOnFinalize()
    {
      ReleaseUnmanagedResources( false);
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


    /// <summary>
    /// The Dispose() method de-allocates any resources allocated by the class. 
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }


    /// <summary>
    /// Reached only when Dispose was skipped. The native object then goes to the hospice or to
    /// Module1.ilo's decision.
    /// </summary>
    ~AnalysisDisplayColoredSurfaceSettingsProxy()
    {
      Dispose(false);
    }
  }



  

  /// <summary>
  /// Same ownership pattern for markers-and-text settings. Module1.ggv creates the object,
  /// Module1.iju then Module1.hxd release it, and Module1.gmz is the hospice hand-off.
  /// </summary>
  internal  class AnalysisDisplayMarkersAndTextSettingsProxy: IDisposable
  {
    protected unsafe AnalysisDisplayMarkersAndTextSettings* m_pOwnedObject;




    internal  unsafe AnalysisDisplayMarkersAndTextSettingsProxy()
    {
      m_pOwnedObject = Module1.ggv(); 
      GC.KeepAlive(this);
    }


    internal  unsafe AnalysisDisplayMarkersAndTextSettingsProxy(AnalysisDisplayMarkersAndTextSettingsProxy other)
    {
      m_pOwnedObject = Module1.ggv(other);
      GC.KeepAlive(this);
    }


    internal virtual   unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)]   bool disposing)
    {
     AnalysisDisplayMarkersAndTextSettings * p0 ; 

      p0 = m_pOwnedObject ;
      // A null pointer means already released, so repeated calls are harmless.
      if ( p0 != null )
      {
        if ( disposing )
        {
          Module1.iju(p0);
          Module1.hxd(p0);
        }
        else if ( Module1.ilp() != null )
        { 
         DiscardedObjectsHospice * pHospice ;
          pHospice = Module1.hyb (Module1.ilp());
          Module1.gmz(pHospice,p0);
        }
        else if ( Module1.ilo() )
        {
          Module1.iju(p0);
          Module1.hxd(p0);
        }
        // Cleared even when neither release route ran, so the proxy never reuses the pointer.
        m_pOwnedObject =  default ;
      }
    }


    protected unsafe AnalysisDisplayMarkersAndTextSettings* getValidObject()
    {
     AnalysisDisplayMarkersAndTextSettings * pTmpObj ; 
     String msg ;
      pTmpObj =  m_pOwnedObject;
      if (pTmpObj == default)
      {
        msg = "Cannot access disposed object of type AnalysisDisplayMarkersAndTextSettings.";
         throw  new  InvalidObjectExceptionProxy( new   FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\AnalysisApps\\AnalysisAppsDBAPI\\gensrc\\APIAnalysisDisplayStyleProxy.cpp", 1620, "Autodesk::Revit::Proxy::DB::Analysis::AnalysisDisplayMarkersAndTextSettingsProxy::getValidObject"), msg);
      }
       return pTmpObj ;
    }


    internal unsafe AnalysisDisplayMarkersAndTextSettings* getNativeObjectAsAnalysisDisplayMarkersAndTextSettings()
    {
       return getValidObject() ;
    }



    private  void ReleaseOnDispose()
    {
      ReleaseUnmanagedResources( true ); 
      GC.SuppressFinalize(this);
    }

    private void ReleaseOnFinalize()
    {
      ReleaseUnmanagedResources( false);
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


    /// <summary>
    /// The Dispose() method de-allocates any resources allocated by the class. 
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }


    /// <summary>
    /// Non-disposing release only. Suppressed entirely if Dispose ran first.
    /// </summary>
    ~AnalysisDisplayMarkersAndTextSettingsProxy()
    {
      Dispose(false);
    }
  }



  

  /// <summary>
  /// Same ownership pattern for diagram settings. Module1.ggx creates the object, Module1.ijj then
  /// Module1.hxi release it, and Module1.gnf is the hospice hand-off.
  /// </summary>
  internal  class AnalysisDisplayDiagramSettingsProxy: IDisposable
  {
    protected unsafe AnalysisDisplayDiagramSettings* m_pOwnedObject;




    internal  unsafe AnalysisDisplayDiagramSettingsProxy()
    {
      m_pOwnedObject = Module1.ggx(); 
      GC.KeepAlive(this);
    }


    internal  unsafe AnalysisDisplayDiagramSettingsProxy(AnalysisDisplayDiagramSettingsProxy other)
    {
      m_pOwnedObject = Module1.ggx(other);
      GC.KeepAlive(this);
    }


    internal virtual   unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)]   bool disposing)
    {
     AnalysisDisplayDiagramSettings * p0 ; 

      p0 = m_pOwnedObject ;
      // Guard that makes the release idempotent.
      if ( p0 != null )
      {
        if ( disposing )
        {
          Module1.ijj(p0);
          Module1.hxi(p0);
        }
        else if ( Module1.ilp() != null )
        { 
         DiscardedObjectsHospice * pHospice ;
          pHospice = Module1.hyb (Module1.ilp());
          Module1.gnf(pHospice,p0);
        }
        else if ( Module1.ilo() )
        {
          Module1.ijj(p0);
          Module1.hxi(p0);
        }
        // From here on, accessors throw instead of returning a released pointer.
        m_pOwnedObject =  default ;
      }
    }


    protected unsafe AnalysisDisplayDiagramSettings* getValidObject()
    {
     AnalysisDisplayDiagramSettings * pTmpObj ; 
     String msg ;
      pTmpObj =  m_pOwnedObject;
      if (pTmpObj == default)
      {
        msg = "Cannot access disposed object of type AnalysisDisplayDiagramSettings.";
         throw  new  InvalidObjectExceptionProxy( new   FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\AnalysisApps\\AnalysisAppsDBAPI\\gensrc\\APIAnalysisDisplayStyleProxy.cpp", 1978, "Autodesk::Revit::Proxy::DB::Analysis::AnalysisDisplayDiagramSettingsProxy::getValidObject"), msg);
      }
       return pTmpObj ;
    }


    internal unsafe AnalysisDisplayDiagramSettings* getNativeObjectAsAnalysisDisplayDiagramSettings()
    {
       return getValidObject() ;
    }



    private  void ReleaseOnDispose()
    {
      ReleaseUnmanagedResources( true ); 
      GC.SuppressFinalize(this);
    }

    private void ReleaseOnFinalize()
    {
      ReleaseUnmanagedResources( false);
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


    /// <summary>
    /// The Dispose() method de-allocates any resources allocated by the class. 
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }


    ~AnalysisDisplayDiagramSettingsProxy()
    {
      Dispose(false);
    }
  }



  

  /// <summary>
  /// Same ownership pattern for vector settings. Module1.ggz creates the object, Module1.iiu then
  /// Module1.hxn release it, and Module1.gnl is the hospice hand-off.
  /// </summary>
  internal  class AnalysisDisplayVectorSettingsProxy: IDisposable
  {
    protected unsafe AnalysisDisplayVectorSettings* m_pOwnedObject;




    internal  unsafe AnalysisDisplayVectorSettingsProxy()
    {
      m_pOwnedObject = Module1.ggz(); 
      GC.KeepAlive(this);
    }


    internal  unsafe AnalysisDisplayVectorSettingsProxy(AnalysisDisplayVectorSettingsProxy other)
    {
      m_pOwnedObject = Module1.ggz(other);
      GC.KeepAlive(this);
    }


    internal virtual   unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)]   bool disposing)
    {
     AnalysisDisplayVectorSettings * p0 ; 

      p0 = m_pOwnedObject ;
      if ( p0 != null )
      {
        if ( disposing )
        {
          Module1.iiu(p0);
          Module1.hxn(p0);
        }
        else if ( Module1.ilp() != null )
        { 
         DiscardedObjectsHospice * pHospice ;
          pHospice = Module1.hyb (Module1.ilp());
          Module1.gnl(pHospice,p0);
        }
        else if ( Module1.ilo() )
        {
          Module1.iiu(p0);
          Module1.hxn(p0);
        }
        // Clearing on every non-null branch keeps release at most once.
        m_pOwnedObject =  default ;
      }
    }


    protected unsafe AnalysisDisplayVectorSettings* getValidObject()
    {
     AnalysisDisplayVectorSettings * pTmpObj ; 
     String msg ;
      pTmpObj =  m_pOwnedObject;
      if (pTmpObj == default)
      {
        msg = "Cannot access disposed object of type AnalysisDisplayVectorSettings.";
         throw  new  InvalidObjectExceptionProxy( new   FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\AnalysisApps\\AnalysisAppsDBAPI\\gensrc\\APIAnalysisDisplayStyleProxy.cpp", 2336, "Autodesk::Revit::Proxy::DB::Analysis::AnalysisDisplayVectorSettingsProxy::getValidObject"), msg);
      }
       return pTmpObj ;
    }


    internal unsafe AnalysisDisplayVectorSettings* getNativeObjectAsAnalysisDisplayVectorSettings()
    {
       return getValidObject() ;
    }



    private  void ReleaseOnDispose()
    {
      ReleaseUnmanagedResources( true ); 
      GC.SuppressFinalize(this);
    }

    private void ReleaseOnFinalize()
    {
      ReleaseUnmanagedResources( false);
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


    /// <summary>
    /// The Dispose() method de-allocates any resources allocated by the class. 
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }


    /// <summary>
    /// Finalizer entry, reached only when Dispose was skipped.
    /// </summary>
    ~AnalysisDisplayVectorSettingsProxy()
    {
      Dispose(false);
    }
  }



  

  /// <summary>
  /// Same ownership pattern for deformed-shape settings. Module1.ghb creates the object,
  /// Module1.iih then Module1.hxu release it, and Module1.gnv is the hospice hand-off.
  /// </summary>
  internal  class AnalysisDisplayDeformedShapeSettingsProxy: IDisposable
  {
    protected unsafe AnalysisDisplayDeformedShapeSettings* m_pOwnedObject;




    internal  unsafe AnalysisDisplayDeformedShapeSettingsProxy()
    {
      m_pOwnedObject = Module1.ghb(); 
      GC.KeepAlive(this);
    }


    internal  unsafe AnalysisDisplayDeformedShapeSettingsProxy(AnalysisDisplayDeformedShapeSettingsProxy other)
    {
      m_pOwnedObject = Module1.ghb(other);
      GC.KeepAlive(this);
    }


    internal virtual   unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)]   bool disposing)
    {
     AnalysisDisplayDeformedShapeSettings * p0 ; 

      p0 = m_pOwnedObject ;
      if ( p0 != null )
      {
        if ( disposing )
        {
          Module1.iih(p0);
          Module1.hxu(p0);
        }
        else if ( Module1.ilp() != null )
        { 
         DiscardedObjectsHospice * pHospice ;
          pHospice = Module1.hyb (Module1.ilp());
          Module1.gnv(pHospice,p0);
        }
        else if ( Module1.ilo() )
        {
          Module1.iih(p0);
          Module1.hxu(p0);
        }
        // After clearing, getValidObject throws and later release calls do nothing.
        m_pOwnedObject =  default ;
      }
    }


    protected unsafe AnalysisDisplayDeformedShapeSettings* getValidObject()
    {
     AnalysisDisplayDeformedShapeSettings * pTmpObj ; 
     String msg ;
      pTmpObj =  m_pOwnedObject;
      if (pTmpObj == default)
      {
        msg = "Cannot access disposed object of type AnalysisDisplayDeformedShapeSettings.";
         throw  new  InvalidObjectExceptionProxy( new   FunctionIdProxy("F:\\Ship_0_1\\2027_px64\\Source\\AnalysisApps\\AnalysisAppsDBAPI\\gensrc\\APIAnalysisDisplayStyleProxy.cpp", 2729, "Autodesk::Revit::Proxy::DB::Analysis::AnalysisDisplayDeformedShapeSettingsProxy::getValidObject"), msg);
      }
       return pTmpObj ;
    }


    internal unsafe AnalysisDisplayDeformedShapeSettings* getNativeObjectAsAnalysisDisplayDeformedShapeSettings()
    {
       return getValidObject() ;
    }



    private  void ReleaseOnDispose()
    {
      ReleaseUnmanagedResources( true ); 
      GC.SuppressFinalize(this);
    }

    private void ReleaseOnFinalize()
    {
      ReleaseUnmanagedResources( false);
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


    /// <summary>
    /// The Dispose() method de-allocates any resources allocated by the class. 
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }


    /// <summary>
    /// Finalizer entry. Uses the hospice or Module1.ilo route rather than releasing
    /// unconditionally.
    /// </summary>
    ~AnalysisDisplayDeformedShapeSettingsProxy()
    {
      Dispose(false);
    }
  }



  

  /// <summary>
  /// Element proxy for an analysis display style. ElementProxy holds the pointer and the ownership
  /// flag, and this class only casts between the style type and Element.
  /// </summary>
  internal class AnalysisDisplayStyleProxy: ElementProxy
  {
    /// <summary>
    /// Casts up to Element* so ElementProxy can store it. getNativeObjectAsAnalysisDisplayStyle
    /// casts it back down.
    /// </summary>
    internal  unsafe AnalysisDisplayStyleProxy(AnalysisDisplayStyle* @object,
                                                [MarshalAs(UnmanagedType.U1)] bool owned)
       : base( ( Element*) @object,
                       owned)
    {
    }


    /// <summary>
    /// The element's pointer; throws InvalidObjectExceptionProxy once the proxy is released.
    /// </summary>
    internal unsafe AnalysisDisplayStyle* getNativeObjectAsAnalysisDisplayStyle()
    {
       // The downcast is valid only because the constructor stored an AnalysisDisplayStyle
       // pointer.
       return ( AnalysisDisplayStyle*) getNativeObjectAsElement() ;
    }


    private void ReleaseOnDispose()
    {
      ReleaseUnmanagedResources( true ); 
      GC.SuppressFinalize(this);
    }


    private void ReleaseOnFinalize()
    {
      ReleaseUnmanagedResources( false);
    }

    /// <summary>
    /// Empty, so disposing this proxy releases nothing beyond what ElementProxy.Dispose releases.
    /// </summary>
    internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)]   bool disposing)
    {
    }

    /// <summary>
    /// Disposes of the proxy and all owned objects, releasing all resources.
    /// </summary>
    /// <param name="disposing">
    /// true to releases both managed and unmanaged resources; 
    /// false to releases only unmanaged resources.
    /// </param>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {

       // The finally makes base.Dispose run with the same flag even if this class's release step
       // throws.
       try 
       {
          if ( disposing ) 
          {
            ReleaseUnmanagedResources(true); 
            GC.SuppressFinalize(this);

          }           
          else {
            ReleaseUnmanagedResources(false); 
          }
       }
       finally 
       {
          base.Dispose (disposing); 
       }
    }
  }



  

  /// <summary>
  /// Same disposal chain as the style proxy, with no constructor or typed accessor of its own.
  /// </summary>
  internal class AnalysisDisplayLegendProxy: ElementProxy
  {
    private void ReleaseOnDispose()
    {
      ReleaseUnmanagedResources( true ); 
      GC.SuppressFinalize(this);
    }


    private void ReleaseOnFinalize()
    {
      ReleaseUnmanagedResources( false);
    }

    /// <summary>
    /// Empty hook, so all release work happens in ElementProxy.Dispose.
    /// </summary>
    internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)]   bool disposing)
    {
    }

    /// <summary>
    /// Disposes of the proxy and all owned objects, releasing all resources.
    /// </summary>
    /// <param name="disposing">
    /// true to releases both managed and unmanaged resources; 
    /// false to releases only unmanaged resources.
    /// </param>
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {

       // base.Dispose in the finally still runs when this step throws.
       try 
       {
          if ( disposing ) 
          {
            ReleaseUnmanagedResources(true); 
            GC.SuppressFinalize(this);

          }           
          else {
            ReleaseUnmanagedResources(false); 
          }
       }
       finally 
       {
          base.Dispose (disposing); 
       }
    }
  }
}
