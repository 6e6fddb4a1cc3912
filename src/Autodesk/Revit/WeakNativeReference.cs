using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit
{
  /// <summary>
  /// Holds a native weak pointer to an object this proxy does not own; disposing it releases only
  /// the weak pointer, never the object it points to.
  /// </summary>
  internal  class WeakNativeReference: IDisposable
  {
    private unsafe ajk* m_weakPtr;


    internal unsafe WeakNativeReference(FieldDomainPoints* pObject)
    {
      m_weakPtr = Module1.gzw(pObject);
    }


    /// <summary>
    /// True while the object is still alive and the weak pointer has not been released.
    /// </summary>
    internal unsafe bool isValid()
    {
      return getValidPtr() != null;
    }


    /// <summary>
    /// The object while it is still alive; null once it has been deleted or the weak pointer has
    /// been released.
    /// </summary>
    internal unsafe FieldDomainPoints* getValidPtr()
    {
     ajk * pWeak ;
      pWeak =  m_weakPtr ;
      if (pWeak == default)
      {
        return null;
      }
      return (FieldDomainPoints*)Module1.gzu(pWeak);
    }


    private  void ReleaseOnDispose()
    {
      deleteWeakPointer();
    }


    private  void ReleaseOnFinalize()
    {
      deleteWeakPointer();
    }


    /// <summary>
    /// The pointer is cleared in a finally block, so a failed delete cannot be retried on the same
    /// pointer.
    /// </summary>
    private  unsafe void deleteWeakPointer ()
    {
     ajk * pWeak ;
       try 
       {
          pWeak =  m_weakPtr ;
          if (pWeak != default)
          {
            Module1.gzy(pWeak,1u);
          }
       }
       finally 
       { 
             m_weakPtr =  default ;
       }
    }


    /// <summary>
    /// Both paths do the same work, because releasing the weak pointer is also done from the
    /// finalizer.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
       if ( disposing )
       {
           deleteWeakPointer();
       }
       else
       {
           deleteWeakPointer();
       }
    }


    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }


    ~WeakNativeReference()
    {
      Dispose(false);
    }
  }
}
