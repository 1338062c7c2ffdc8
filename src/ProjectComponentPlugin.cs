using System;
using Grasshopper;
using Grasshopper.Kernel;
using RhinoCodePlatform.GH;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin.GH
{
  /// <summary>
  /// Runs as Grasshopper loads the plug-in, and creates and disposes the components' scripts.
  /// </summary>
  public sealed class ProjectComponentPlugin : GH_AssemblyPriority
  {
    public override GH_LoadingInstruction PriorityLoad()
    {
      var name = new AssemblyInfo().AssemblyName;
      Instances.ComponentServer.AddCategoryIcon(name.Substring(0, name.IndexOf(".Components", StringComparison.Ordinal)), AssemblyInfo.PluginCategoryIcon);
      return GH_LoadingInstruction.Proceed;
    }

    public static bool TryCreateScript(GH_Component component, string scriptData, out object script)
    {
      script = null;
      if (string.IsNullOrEmpty(scriptData)) { return false; }
      try
      {
        script = new ComponentScript(component, scriptData);
        return true;
      }
      catch (InvalidOperationException)
      {
        return false;
      }
    }

    /// <summary>
    /// Takes a null script too: the components hand theirs on even when it never loaded.
    /// </summary>
    public static void DisposeScript(GH_Component component, object script)
    {
      (script as IDisposable)?.Dispose();
    }
  }
}
