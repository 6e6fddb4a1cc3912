using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;



namespace Autodesk.Revit.Proxy.DB.Analysis
{
  

  /// <summary>
  /// Element proxy with no native object of its own; all release work is left to ElementProxy.
  /// </summary>
  internal class PathOfTravelProxy: ElementProxy
  {
    internal  unsafe PathOfTravelProxy(PathOfTravel* @object,
                                        [MarshalAs(UnmanagedType.U1)] bool owned)
       : base( ( Element*) @object,
                       owned)
    {
    }
  }



  

  /// <summary>
  /// Element proxy with no native object of its own; all release work is left to ElementProxy.
  /// </summary>
  internal class RouteAnalysisSettingsProxy: ElementProxy
  {
    internal  unsafe RouteAnalysisSettingsProxy(RouteAnalysisSettings* @object,
                                                 [MarshalAs(UnmanagedType.U1)] bool owned)
       : base( ( Element*) @object,
                       owned)
    {
    }
  }



  

  /// <summary>
  /// Wraps a native service data object, owned or borrowed. Only an owned object is freed on
  /// release; a null pointer is the only record that the proxy has been released.
  /// </summary>
  public  class PathOfTravelCalculationServiceDataProxy: IDisposable
  {
    protected unsafe PathOfTravelCalculationServiceData* m_pObject;
    protected readonly bool m_owned;




    internal  unsafe PathOfTravelCalculationServiceDataProxy(PathOfTravelCalculationServiceData* @object,
                                                              [MarshalAs(UnmanagedType.U1)] bool owned)
    {
      m_pObject = @object;
      m_owned = owned;
      GC.KeepAlive(this);
    }


    /// <summary>
    /// Releases the object at most once: an owned one is freed on dispose, handed to the hospice
    /// or freed if allowed on finalize; the pointer is cleared either way.
    /// </summary>
    internal virtual   unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)]   bool disposing)
    {
     PathOfTravelCalculationServiceData * p0 ; 

      p0 = m_pObject ;
      if ( p0 != null )
      {
        // A borrowed object belongs to the host, so only the pointer is cleared.
        if ( m_owned )
        {
          if ( disposing )
          {
            Module1.ifz(p0);
            Module1.hym(p0);
          }
          else if ( Module1.ilp() != null )
          { 
           DiscardedObjectsHospice * pHospice ;
            pHospice = Module1.hyb (Module1.ilp());
            Module1.goo(pHospice,p0);
          }
          else if ( Module1.ilo() )
          {
            Module1.ifz(p0);
            Module1.hym(p0);
          }
        }
        m_pObject =  default ;
      }
    }


    protected unsafe PathOfTravelCalculationServiceData* getValidObject()
    {
     PathOfTravelCalculationServiceData * pTmpObj ; 
     String msg ;
      pTmpObj =  m_pObject;
      if (pTmpObj == default)
      {
        msg = "Cannot access disposed object of type PathOfTravelCalculationServiceData.";
         throw  new  InvalidObjectExceptionProxy( new   FunctionIdProxy("APIPathOfTravelProxy.cs", 110, "PathOfTravelCalculationServiceDataProxy::getValidObject"), msg);
      }
       return pTmpObj ;
    }


    internal unsafe PathOfTravelCalculationServiceData* getNativeObjectAsPathOfTravelCalculationServiceData()
    {
       return getValidObject() ;
    }


    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      ReleaseUnmanagedResources(disposing);
    }


    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }


    ~PathOfTravelCalculationServiceDataProxy()
    {
      Dispose(false);
    }
  }
}
