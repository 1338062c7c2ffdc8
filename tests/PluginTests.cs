using System.IO;
using System.Linq;
using System.Windows.Forms;
using Grasshopper;
using Grasshopper.Kernel;
using Xunit;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin.GH
{
  /// <summary>
  /// Loads the built .gha through the component server and drives its components as the example does.
  /// </summary>
  public class PluginTests
  {
    static readonly GH_AssemblyInfo s_info = Instances.ComponentServer.LoadGHA(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "LORVIVAN.Components.gha"));

    /// <summary>
    /// Places the component in a document, fills its inputs and solves it, then builds its context
    /// menu, previews it and removes it, as the canvas would.
    /// </summary>
    static GH_Component Run(string name, params (string Input, object Value)[] inputs)
    {
      var component = Instances.ComponentServer.EmitObject(name);
      foreach (var (input, value) in inputs)
      {
        component.Params.Input.Find(p => p.Name == input).Values.Add(value);
      }
      var document = new GH_Document();
      document.AddObject(component, false);
      document.NewSolution(false);
      using (var menu = new ToolStripDropDown())
      {
        component.AppendMenuItems(menu);
      }
      _ = component.ClippingBox;
      component.DrawViewportWires(null);
      component.DrawViewportMeshes(null);
      document.RemoveObject(component, false);
      return component;
    }

    [Fact]
    public void LoadsThePluginItsComponentsAndCategoryIcon()
    {
      Assert.Equal("LORVIVAN.Components", s_info.AssemblyName);
      Assert.Equal("26.9.9.18644", s_info.AssemblyVersion);
      Assert.Equal("Example Author", s_info.AuthorName);
      Assert.Equal(24, s_info.AssemblyIcon.Width);
      Assert.Equal(16, Instances.ComponentServer.CategoryIcons["LORVIVAN"].Width);
      Assert.Equal(new[]
      {
        "ALVITIA Bar Chart: DKUI > Data Display",
        "DK <h1> Text: LORVIVAN > Text and Images",
        "DK Number Input: LORVIVAN > User Inputs",
        "DK Set Doc Units: LORVIVAN > Utilities",
        "DK Window Style - Dark: DKUI > Styling",
      }, Instances.ComponentServer.Proxies.Select(p => $"{p.Name}: {p.Category} > {p.SubCategory}").OrderBy(s => s, System.StringComparer.Ordinal));
    }

    [Fact]
    public void H1TextGoesThroughMenuPreviewAndRemoval() => Run("DK <h1> Text");

    [Fact]
    public void NumberInputGoesThroughMenuPreviewAndRemoval() => Run("DK Number Input");

    [Fact]
    public void WindowStyleGoesThroughMenuPreviewAndRemoval() => Run("DK Window Style - Dark");

    [Fact]
    public void BarChartGoesThroughMenuPreviewAndRemoval() => Run("ALVITIA Bar Chart");

    [Fact]
    public void SetDocUnitsGoesThroughMenuPreviewAndRemoval() => Run("DK Set Doc Units");
  }
}
