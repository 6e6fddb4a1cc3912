// Stand-in for the host application's proxy framework: the converter base, the conversion
// parameters and the exception proxies. Each carries what it is given.
using System;

namespace Autodesk.Revit.Proxy
{
  public class ProxyTypeConverter
  {
  }

  public enum ManagedProxyToNativeOption
  {
    DisallowNullObject,
    AllowNullObject
  }

  public class ManagedProxyToNativeParameter
  {
    public ManagedProxyToNativeParameter(ManagedProxyToNativeOption option, string argName)
    {
      Option = option;
      ArgName = argName;
    }

    public ManagedProxyToNativeOption Option { get; }

    public string ArgName { get; }

    public override string ToString()
    {
      return "The argument " + ArgName + " is null (" + Option + ").";
    }
  }
}

namespace Autodesk.Revit.Proxy.Collections
{
  /// <summary>Selects the overloads that convert a whole collection.</summary>
  public class ProxyTypeConvertTag
  {
  }
}

namespace Autodesk.Revit.Proxy.Exceptions
{
  public class FunctionIdProxy
  {
    public FunctionIdProxy(string file, int line, string function)
    {
      File = file;
      Line = line;
      Function = function;
    }

    public string File { get; }

    public int Line { get; }

    public string Function { get; }
  }

  public class ArgumentNullExceptionProxy : ArgumentNullException
  {
    public ArgumentNullExceptionProxy(FunctionIdProxy functionId, string argName, string message)
      : base(argName, message)
    {
      FunctionId = functionId;
    }

    public FunctionIdProxy FunctionId { get; }
  }

  public class InvalidObjectExceptionProxy : InvalidOperationException
  {
    public InvalidObjectExceptionProxy(FunctionIdProxy functionId, string message)
      : base(message)
    {
      FunctionId = functionId;
    }

    public FunctionIdProxy FunctionId { get; }
  }
}
