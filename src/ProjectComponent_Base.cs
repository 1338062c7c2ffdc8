using System;
using System.Drawing;
using System.IO;
using Grasshopper.Kernel;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin.GH
{
  /// <summary>
  /// Base of the plug-in's components: creates the component's script from its source and decodes
  /// its icon; a component whose script can't be created keeps m_script null and reports an error.
  /// </summary>
  public abstract class ProjectComponent_Base : GH_Component
  {
    protected readonly dynamic m_script;
    readonly Bitmap m_icon;

    protected ProjectComponent_Base(string scriptData, string scriptIconData, string name, string nickname, string description, string category, string subCategory)
      : base(name, nickname, description, category, subCategory)
    {
      var bytes = Convert.FromBase64String(scriptIconData);
      using var stream = new MemoryStream(bytes);
      m_icon = new Bitmap(stream);

      if (ProjectComponentPlugin.TryCreateScript(this, scriptData, out var script))
      {
        m_script = script;
      }
      else
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "The component's script is missing or does not compile.");
      }
    }

    protected override Bitmap Icon => m_icon;

    /// <summary>
    /// The text of the embedded resource named id, or null when there is none.
    /// </summary>
    public static string GetResource(string id)
    {
      using var stream = typeof(ProjectComponent_Base).Assembly.GetManifestResourceStream(id);
      if (stream is null) { return null; }
      using var reader = new StreamReader(stream);
      return reader.ReadToEnd();
    }
  }
}
