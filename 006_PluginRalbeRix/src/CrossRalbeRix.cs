using System;
using Plugin.RalbeRix.Abstractions;
using System.Threading;

namespace Plugin.RalbeRix
{

  /// <summary>
  /// Cross platform RalbeRix implemenations
  /// </summary>
	public class CrossRalbeRix
	{
    /// <summary>
    /// PublicationOnly lets several threads run the factory at once on first access; only one
    /// result is kept and the rest are discarded. A factory exception is not cached, so the next
    /// access tries again.
    /// </summary>
    static Lazy<IVeltaRenESCP> ImplementationESCP = new Lazy<IVeltaRenESCP>(() => CreateVeltaRenESCP(), System.Threading.LazyThreadSafetyMode.PublicationOnly);

    /// <summary>
    /// Creates an escpos service object.
    /// </summary>
    /// <returns>The veltaren ES.</returns>
    static IVeltaRenESCP CreateVeltaRenESCP()
    {
      return new VeltaRenESCPImplementation();
    }

    static Lazy<IVeltaRenCPCL> ImplementationCPCL = new Lazy<IVeltaRenCPCL>(() => CreateVeltaRenCPCL(), System.Threading.LazyThreadSafetyMode.PublicationOnly);

    /// <summary>
    /// Creates a cpcl service object.
    /// </summary>
    /// <returns>The veltaren CP.</returns>
    static IVeltaRenCPCL CreateVeltaRenCPCL()
    {
      return new VeltaRenCPCLImplementation();
    }

    static Lazy<IVeltaRenZPL> ImplementationZPL = new Lazy<IVeltaRenZPL>(() => CreateVeltaRenZPL(), System.Threading.LazyThreadSafetyMode.PublicationOnly);

    /// <summary>
    /// Creates a zpl service object.
    /// </summary>
    /// <returns>The veltaren ZP.</returns>
    static IVeltaRenZPL CreateVeltaRenZPL()
    {
      return new VeltaRenZPLImplementation();
    }

    internal static Exception NotImplementedInReferenceAssembly()
    {
      return new NotImplementedException("This functionality is not implemented in the portable version of this assembly.  You should reference the NuGet package from your main application project in order to reference the platform-specific implementation.");
    }

    /// <summary>
    /// Current object
    /// </summary>
    public class Current
    {
      /// <summary>
      /// Create an service object
      /// </summary>
      /// <returns>The escposService</returns>
      public static IVeltaRenESCP createEscposService()
      {
        // Value returns the same instance on every call, so despite its name this method hands out
        // one shared service and never builds a new one.
        var ret = ImplementationESCP.Value;
        // A null value means no platform implementation, so callers get the explanatory exception
        // instead of null.
        if (ret == null)
        {
          throw NotImplementedInReferenceAssembly();
        }
        return ret;
      }

      /// <summary>
      /// Create an service object, and then sets Codepage value after initiationg.
      /// </summary>
      /// <returns>The escposService</returns>
      /// <param name="iCodePage">Codepage value</param>
      public static IVeltaRenESCP createEscposService(int iCodePage)
      {
        var ret = ImplementationESCP.Value;
        if (ret == null)
        {
          throw NotImplementedInReferenceAssembly();
        }
        // The code page is stored in the shared ConnectionStructure instance, not in this service,
        // so it affects the ESC/P, CPCL and ZPL services alike, and the last caller wins. It is
        // set only after the service resolves, so a failed lookup leaves it unchanged. No range
        // check is made.
        Abstractions.ConnectionStructure.Instance.MyCodePage = iCodePage;
        return ret;
      }

      /// <summary>
      /// Create an service object
      /// </summary>
      /// <returns>The cpclService</returns>
      public static IVeltaRenCPCL createCpclService()
      {
        var ret = ImplementationCPCL.Value;
        if (ret == null)
        {
          throw NotImplementedInReferenceAssembly();
        }
        return ret;
      }

      /// <summary>
      /// Create an service object, and then sets Codepage value after initiationg.
      /// </summary>
      /// <returns>The cpclService</returns>
      /// <param name="iCodePage">Codepage value</param>
      public static IVeltaRenCPCL createCpclService(int iCodePage)
      {
        var ret = ImplementationCPCL.Value;
        if (ret == null)
        {
          throw NotImplementedInReferenceAssembly();
        }
        Abstractions.ConnectionStructure.Instance.MyCodePage = iCodePage;
        return ret;
      }

      /// <summary>
      /// Create an service object
      /// </summary>
      /// <returns>The zplServiceiOS</returns>
      public static IVeltaRenZPL createZplService()
      {
        var ret = ImplementationZPL.Value;
        if (ret == null)
        {
          throw NotImplementedInReferenceAssembly();
        }
        return ret;
      }

      /// <summary>
      /// Create an service object, and then sets Codepage value after initiationg.
      /// </summary>
      /// <returns>The zplServiceiOS</returns>
      /// <param name="iCodePage">Codepage value</param>
      public static IVeltaRenZPL createZplService(int iCodePage)
      {
        var ret = ImplementationZPL.Value;
        if (ret == null)
        {
          throw NotImplementedInReferenceAssembly();
        }
        Abstractions.ConnectionStructure.Instance.MyCodePage = iCodePage;         
        return ret;
      }

      /// <summary>
      /// This hides the outer method of the same name, so calls inside Current bind here. Both
      /// return the same message.
      /// </summary>
      internal static Exception NotImplementedInReferenceAssembly()
      {
        return new NotImplementedException("This functionality is not implemented in the portable version of this assembly.  You should reference the NuGet package from your main application project in order to reference the platform-specific implementation.");
      }
    }
  }
}
