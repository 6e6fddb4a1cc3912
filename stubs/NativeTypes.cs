// Stand-in for the host application: its native types, reduced to what this library needs.
// They are plain unmanaged structs that NativeHost allocates and frees; they carry no data of
// their own unless the stand-in needs it.
using System;
using System.Runtime.InteropServices;

public struct AnalysisDisplayLegendSettings { }
public struct AnalysisDisplayColoredSurfaceSettings { }
public struct AnalysisDisplayMarkersAndTextSettings { }
public struct AnalysisDisplayDiagramSettings { }
public struct AnalysisDisplayVectorSettings { }
public struct AnalysisDisplayDeformedShapeSettings { }
public struct AnalysisDisplayColorSettings { }
public struct AnalysisResultSchema { }

public struct AnalysisDisplayColorEntry
{
  public double Value;
  public uint Color;
}

public struct AnalysisDisplayStyleColorSettingsType
{
  public enum Enum
  {
    GradientColor = 0,
    SolidColorRanges = 1
  }
}

public struct FieldDomainPoints { }
public struct FieldDomainPointsByParameter { }
public struct FieldDomainPointsByUV { }
public struct FieldDomainPointsByXYZ { }
public struct FieldValues { }
public struct ValueAtPointBase { }
public struct ValueAtPoint { }
public struct VectorAtPoint { }
public struct PathOfTravelCalculationServiceData { }

/// <summary>The element that ElementProxy wraps; the element kinds below are cast to it.</summary>
public struct Element { }
public struct AnalysisDisplayStyle { }
public struct PathOfTravel { }
public struct RouteAnalysisSettings { }
public struct SpatialFieldManager { }

public struct ADocument { }
public struct ControlledConstDocAccess { }
public struct DBView { }
public struct GCurve { }
public struct GFace { }
public struct Pick { }
public struct Trf { }
public struct DiscardedObjectsHospice { }

public struct ElementId
{
  public long Value;
}

/// <summary>A native string; it borrows the characters it is given.</summary>
public unsafe struct AString
{
  private char* m_chars;

  public AString(char* chars)
  {
    m_chars = chars;
  }

  public char* c_str()
  {
    return m_chars;
  }
}

/// <summary>
/// The host's weak pointer: the target and the allocation serial it had when the pointer was made,
/// so a freed target, or a new object at the same address, is not taken for it.
/// </summary>
public unsafe struct ajk
{
  internal void* m_target;
  internal long m_serial;
}

public unsafe struct IPathOfTravelCalculationServerBridgeCreator
{
  /// <summary>Creates the host's bridge creator and registers it with the host.</summary>
  public static IPathOfTravelCalculationServerBridgeCreator* create()
  {
    IPathOfTravelCalculationServerBridgeCreator* pCreator = NativeHost.New<IPathOfTravelCalculationServerBridgeCreator>();
    NativeHost.RegisterBridgeCreator(pCreator);
    return pCreator;
  }
}

namespace std
{
  public struct allocator<T> where T : unmanaged { }

  /// <summary>A growable native array of T.</summary>
  public unsafe struct vector<T, A> where T : unmanaged where A : unmanaged
  {
    private T* m_first;
    private int m_size;
    private int m_capacity;

    public int size()
    {
      return m_size;
    }

    public T* at(int index)
    {
      if ((uint)index >= (uint)m_size)
        throw new ArgumentOutOfRangeException(nameof(index));
      return m_first + index;
    }

    public void clear()
    {
      m_size = 0;
    }

    public void push_back(T* value)
    {
      if (m_size == m_capacity)
      {
        m_capacity = m_capacity == 0 ? 4 : m_capacity * 2;
        m_first = (T*)NativeMemory.Realloc(m_first, (nuint)(m_capacity * sizeof(T)));
      }
      m_first[m_size++] = *value;
    }
  }
}
