/*
 * Loads the built plug-in once and tests each component by name through Run. Run mirrors the
 * canvas: emit, fill inputs, solve, build the menu, preview, remove. Assertions then read the
 * output Values and the runtime messages. The component server and Rhino's ActiveDoc are static,
 * so the loaded proxies and the model units carry over between calls.
 */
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
    /// <summary>
    /// The load sits in a static field because each LoadGHA adds another set of proxies to the
    /// shared server.
    /// </summary>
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
        // An input name that is not registered makes Find return null, and the test fails with a
        // NullReferenceException. A repeated name appends another item.
        component.Params.Input.Find(p => p.Name == input).Values.Add(value);
      }
      var document = new GH_Document();
      document.AddObject(component, false);
      document.NewSolution(false);
      using (var menu = new ToolStripDropDown())
      {
        component.AppendMenuItems(menu);
      }
      // The discard only makes the ClippingBox getter run.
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
    public void H1TextWrapsEachTextEscaped()
    {
      // Two Text items give two solves, so there are two outputs, in input order.
      var component = Run("DK <h1> Text", ("Text", "a & b"), ("Text", "<c>"));
      Assert.Equal(new object[] { "<h1>a &amp; b</h1>", "<h1>&lt;c&gt;</h1>" }, component.Params.Output[0].Values);
    }

    [Fact]
    public void NumberInputLeavesOutEmptyAttributesAndRefusesAnEmptyId()
    {
      // Strings such as "2.5" and the int 10 are converted to double? with the invariant culture.
      // Min is never given, so no min attribute appears.
      var component = Run("DK Number Input", ("Id", "speed"), ("Label", "Speed"), ("Value", "2.5"), ("Max", 10), ("Step", "0.5"));
      Assert.Equal("<label for=\"speed\">Speed</label><input type=\"number\" id=\"speed\" name=\"speed\" value=\"2.5\" max=\"10\" step=\"0.5\">", component.Params.Output[0].Values.Single());
      // With no Id, the script receives null and throws. The solve records the message as an Error
      // and sets no output.
      var noId = Run("DK Number Input", ("Label", "Speed"), ("Value", 1));
      Assert.Empty(noId.Params.Output[0].Values);
      Assert.Contains("Id is empty", noId.RuntimeMessages(GH_RuntimeMessageLevel.Error).Single());
    }

    [Fact]
    public void WindowStyleTakesDarkDefaultsForEmptyInputs()
    {
      var css = (string)Run("DK Window Style - Dark", ("Accent", "red"), ("FontSize", "15.5")).Params.Output[0].Values.Single();
      Assert.Contains("body { background: #2b2b2b; color: #e0e0e0; font-family: \"Segoe UI\", sans-serif; font-size: 15.5px; }", css);
      Assert.Contains("input, select, textarea, button { background: #2b2b2b; color: #e0e0e0; border: 1px solid red; }", css);
    }

    [Fact]
    public void BarChartScalesBarsToTheLargestAndRefusesEmptyValues()
    {
      // With max 4, the first bar is 2/4*200 = 100 high at y = 200-100 = 100 and x = 0*40+4 = 4.
      // The second bar is 200 high at y = 0 and x = 44. Labels has one item, so the second bar is
      // labelled by its position, 2.
      var svg = (string)Run("ALVITIA Bar Chart", ("Values", 2), ("Values", "4"), ("Labels", "A")).Params.Output[0].Values.Single();
      Assert.Contains("<rect x=\"4\" y=\"100\" width=\"32\" height=\"100\"", svg);
      Assert.Contains("<rect x=\"44\" y=\"0\" width=\"32\" height=\"200\"", svg);
      Assert.Contains(">A</text>", svg);
      Assert.Contains(">2</text>", svg);
      Assert.Contains("Values is empty", Run("ALVITIA Bar Chart").RuntimeMessages(GH_RuntimeMessageLevel.Error).Single());
    }

    [Fact]
    public void SetDocUnitsSetsKnownNamesOnly()
    {
      Assert.Equal("Meters", Run("DK Set Doc Units", ("Units", "meters")).Params.Output[0].Values.Single());
      Assert.Equal(Rhino.UnitSystem.Meters, Rhino.RhinoDoc.ActiveDoc.ModelUnitSystem);
      // An unknown name throws before the document is touched, so the units stay Meters.
      Assert.Contains("furlongs", Run("DK Set Doc Units", ("Units", "furlongs")).RuntimeMessages(GH_RuntimeMessageLevel.Error).Single());
      // With no Units, the document is left as it is, and the call reports the Meters set above.
      Assert.Equal("Meters", Run("DK Set Doc Units").Params.Output[0].Values.Single());
    }
  }
}
