// Stand-in for the host application: its native heap, the discarded-objects hospice, the finalizer
// policy and the registry of bridge creators. What the host does before it calls this library
// (make native objects, install the hospice, delete an object that a proxy borrows) is a plain
// call here. The finalizer thread calls in too, so all state is guarded by one lock.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal static unsafe class NativeHost
{
  private static readonly object s_lock = new object();
  // Live native objects: address, allocation serial and type.
  private static readonly Dictionary<IntPtr, (long Serial, Type Type)> s_live = new Dictionary<IntPtr, (long Serial, Type Type)>();
  private static long s_lastSerial;
  private static DiscardedObjectsHospice* s_hospice;
  private static readonly List<IntPtr> s_discarded = new List<IntPtr>();
  private static readonly List<IntPtr> s_bridgeCreators = new List<IntPtr>();

  /// <summary>Whether the host lets the finalizer path free a native object directly.</summary>
  internal static volatile bool AllowDirectFree;

  internal static T* New<T>() where T : unmanaged
  {
    T* p = (T*)NativeMemory.AllocZeroed((nuint)sizeof(T));
    lock (s_lock)
      s_live.Add((IntPtr)p, (++s_lastSerial, typeof(T)));
    return p;
  }

  internal static T* Copy<T>(T* source) where T : unmanaged
  {
    T* p = New<T>();
    *p = *source;
    return p;
  }

  /// <summary>Runs the destructor of a live object; the stand-in's objects need no clean-up.</summary>
  internal static void Destroy(void* p)
  {
    if (!IsAlive(p))
      throw new InvalidOperationException("Destroying a native object that is not alive.");
  }

  internal static void Delete(void* p)
  {
    lock (s_lock)
    {
      if (!s_live.Remove((IntPtr)p))
        throw new InvalidOperationException("Freeing a native object that is not alive.");
      NativeMemory.Free(p);
    }
  }

  internal static bool IsAlive(void* p)
  {
    return SerialOf(p) != 0;
  }

  /// <summary>The allocation serial of a live object, 0 for anything else.</summary>
  internal static long SerialOf(void* p)
  {
    lock (s_lock)
      return s_live.TryGetValue((IntPtr)p, out (long Serial, Type Type) block) ? block.Serial : 0;
  }

  /// <summary>How many live weak pointers point at the target.</summary>
  internal static int WeakPointersTo(void* target)
  {
    int count = 0;
    lock (s_lock)
      foreach (KeyValuePair<IntPtr, (long Serial, Type Type)> block in s_live)
        if (block.Value.Type == typeof(ajk) && ((ajk*)block.Key)->m_target == target)
          count++;
    return count;
  }

  internal static DiscardedObjectsHospice* InstallHospice()
  {
    lock (s_lock)
      return s_hospice = New<DiscardedObjectsHospice>();
  }

  /// <summary>The installed hospice, null when there is none.</summary>
  internal static void* Hospice
  {
    get
    {
      lock (s_lock)
        return s_hospice;
    }
  }

  /// <summary>The hospice keeps the object, unfreed, until the host empties it.</summary>
  internal static void Discard(DiscardedObjectsHospice* hospice, void* p)
  {
    lock (s_lock)
      s_discarded.Add((IntPtr)p);
  }

  internal static bool HospiceHolds(void* p)
  {
    lock (s_lock)
      return s_discarded.Contains((IntPtr)p);
  }

  /// <summary>Empties the hospice, freeing what it holds, and uninstalls it.</summary>
  internal static void RemoveHospice()
  {
    lock (s_lock)
    {
      foreach (IntPtr p in s_discarded)
      {
        Destroy((void*)p);
        Delete((void*)p);
      }
      s_discarded.Clear();
      Delete(s_hospice);
      s_hospice = null;
    }
  }

  internal static void RegisterBridgeCreator(IPathOfTravelCalculationServerBridgeCreator* pCreator)
  {
    lock (s_lock)
      s_bridgeCreators.Add((IntPtr)pCreator);
  }

  internal static IntPtr[] BridgeCreators
  {
    get
    {
      lock (s_lock)
        return s_bridgeCreators.ToArray();
    }
  }
}
