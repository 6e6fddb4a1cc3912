using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;



namespace Autodesk.Revit.Proxy.DB.Analysis
{
  

  /// <summary>
  /// Same ownership rules as AnalysisDisplayLegendSettingsProxy, applied to a colour settings
  /// object.
  /// </summary>
  public  class AnalysisDisplayColorSettingsProxy: IDisposable
  {
    protected unsafe AnalysisDisplayColorSettings* m_pOwnedObject;




    internal  unsafe AnalysisDisplayColorSettingsProxy()
    {
      m_pOwnedObject = Module1.ggp(); 
      GC.KeepAlive(this);
    }


    /// <summary>
    /// Releases the object at most once: free on dispose, hospice or guarded free on finalize, then
    /// clear the pointer.
    /// </summary>
    internal virtual   unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)]   bool disposing)
    {
     AnalysisDisplayColorSettings * p0 ; 

      p0 = m_pOwnedObject ;
      if ( p0 != null )
      {
        if ( disposing )
        {
          Module1.ihr(p0);
          Module1.hwe(p0);
        }
        else if ( Module1.ilp() != null )
        { 
         DiscardedObjectsHospice * pHospice ;
          pHospice = Module1.hyb (Module1.ilp());
          Module1.gmk(pHospice,p0);
        }
        else if ( Module1.ilo() )
        {
          Module1.ihr(p0);
          Module1.hwe(p0);
        }
        m_pOwnedObject =  default ;
      }
    }


    protected unsafe AnalysisDisplayColorSettings* getValidObject()
    {
     AnalysisDisplayColorSettings * pTmpObj ; 
     String msg ;
      pTmpObj =  m_pOwnedObject;
      if (pTmpObj == default)
      {
        msg = "Cannot access disposed object of type AnalysisDisplayColorSettings.";
         throw  new  InvalidObjectExceptionProxy( new   FunctionIdProxy("APIAnalysisDisplayColorSettingsProxy.cs", 69, "AnalysisDisplayColorSettingsProxy::getValidObject"), msg);
      }
       return pTmpObj ;
    }


    internal unsafe AnalysisDisplayColorSettings* getNativeObjectAsAnalysisDisplayColorSettings()
    {
       return getValidObject() ;
    }


    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      ReleaseUnmanagedResources(disposing);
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


    ~AnalysisDisplayColorSettingsProxy()
    {
      Dispose(false);
    }
  }



  

  /// <summary>
  /// Owns an independent copy of one native colour entry, under the same ownership rules as the
  /// settings proxies.
  /// </summary>
  public  class AnalysisDisplayColorEntryProxy: IDisposable
  {
    protected unsafe AnalysisDisplayColorEntry* m_pOwnedObject;




    internal  unsafe AnalysisDisplayColorEntryProxy(AnalysisDisplayColorEntry* entry)
    {
      // The native side copies the entry, so the proxy does not depend on where it came from.
      m_pOwnedObject = Module1.ghf(entry); 
      GC.KeepAlive(this);
    }


    /// <summary>
    /// Releases the object at most once: free on dispose, hospice or guarded free on finalize, then
    /// clear the pointer.
    /// </summary>
    internal virtual   unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)]   bool disposing)
    {
     AnalysisDisplayColorEntry * p0 ; 

      p0 = m_pOwnedObject ;
      if ( p0 != null )
      {
        if ( disposing )
        {
          Module1.ihm(p0);
          Module1.hyg(p0);
        }
        else if ( Module1.ilp() != null )
        { 
         DiscardedObjectsHospice * pHospice ;
          pHospice = Module1.hyb (Module1.ilp());
          Module1.goe(pHospice,p0);
        }
        else if ( Module1.ilo() )
        {
          Module1.ihm(p0);
          Module1.hyg(p0);
        }
        m_pOwnedObject =  default ;
      }
    }


    protected unsafe AnalysisDisplayColorEntry* getValidObject()
    {
     AnalysisDisplayColorEntry * pTmpObj ; 
     String msg ;
      pTmpObj =  m_pOwnedObject;
      if (pTmpObj == default)
      {
        msg = "Cannot access disposed object of type AnalysisDisplayColorEntry.";
         throw  new  InvalidObjectExceptionProxy( new   FunctionIdProxy("APIAnalysisDisplayColorSettingsProxy.cs", 167, "AnalysisDisplayColorEntryProxy::getValidObject"), msg);
      }
       return pTmpObj ;
    }


    internal unsafe AnalysisDisplayColorEntry* getNativeObjectAsAnalysisDisplayColorEntry()
    {
       return getValidObject() ;
    }


    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      ReleaseUnmanagedResources(disposing);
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


    ~AnalysisDisplayColorEntryProxy()
    {
      Dispose(false);
    }
  }



  

  /// <summary>
  /// Managed form of AnalysisDisplayStyleColorSettingsType.Enum; the values match the native ones,
  /// so the converter casts between them.
  /// </summary>
  public enum AnalysisDisplayStyleColorSettingsTypeProxy
  {
    GradientColor = AnalysisDisplayStyleColorSettingsType.Enum.GradientColor,
    SolidColorRanges = AnalysisDisplayStyleColorSettingsType.Enum.SolidColorRanges
  }
}
