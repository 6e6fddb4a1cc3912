using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.Proxy.Exceptions;



namespace Autodesk.Revit.Proxy.DB.Analysis
{
  

  /// <summary>
  /// Element proxy with no native object of its own; all release work is left to ElementProxy.
  /// </summary>
  internal class SpatialFieldManagerProxy: ElementProxy
  {
    internal  unsafe SpatialFieldManagerProxy(SpatialFieldManager* @object,
                                               [MarshalAs(UnmanagedType.U1)] bool owned)
       : base( ( Element*) @object,
                       owned)
    {
    }
  }



  

  /// <summary>
  /// A value at a point; ownership and release are handled by ValueAtPointBaseProxy.
  /// </summary>
  internal class ValueAtPointProxy: ValueAtPointBaseProxy
  {
    internal  unsafe ValueAtPointProxy(ValueAtPoint* @object,
                                        [MarshalAs(UnmanagedType.U1)] bool owned)
       : base( ( ValueAtPointBase*) @object,
                       owned)
    {
    }
  }



  

  /// <summary>
  /// A vector at a point; ownership and release are handled by ValueAtPointBaseProxy.
  /// </summary>
  internal class VectorAtPointProxy: ValueAtPointBaseProxy
  {
    internal  unsafe VectorAtPointProxy(VectorAtPoint* @object,
                                         [MarshalAs(UnmanagedType.U1)] bool owned)
       : base( ( ValueAtPointBase*) @object,
                       owned)
    {
    }
  }



  

  /// <summary>
  /// Wraps a native field values object, owned or borrowed. Only an owned object is freed on
  /// release; a null pointer is the only record that the proxy has been released.
  /// </summary>
  public  class FieldValuesProxy: IDisposable
  {
    protected unsafe FieldValues* m_pObject;
    protected readonly bool m_owned;




    internal  unsafe FieldValuesProxy(FieldValues* @object,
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
     FieldValues * p0 ; 

      p0 = m_pObject ;
      if ( p0 != null )
      {
        // A borrowed object belongs to the host, so only the pointer is cleared.
        if ( m_owned )
        {
          if ( disposing )
          {
            Module1.ifw(p0);
            Module1.hyp(p0);
          }
          else if ( Module1.ilp() != null )
          { 
           DiscardedObjectsHospice * pHospice ;
            pHospice = Module1.hyb (Module1.ilp());
            Module1.gor(pHospice,p0);
          }
          else if ( Module1.ilo() )
          {
            Module1.ifw(p0);
            Module1.hyp(p0);
          }
        }
        m_pObject =  default ;
      }
    }


    protected unsafe FieldValues* getValidObject()
    {
     FieldValues * pTmpObj ; 
     String msg ;
      pTmpObj =  m_pObject;
      if (pTmpObj == default)
      {
        msg = "Cannot access disposed object of type FieldValues.";
         throw  new  InvalidObjectExceptionProxy( new   FunctionIdProxy("APISpatialFieldManagerProxy.cs", 127, "FieldValuesProxy::getValidObject"), msg);
      }
       return pTmpObj ;
    }


    internal unsafe FieldValues* getNativeObjectAsFieldValues()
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


    ~FieldValuesProxy()
    {
      Dispose(false);
    }
  }
}
