/*
 * Wraps an embedded script as a Grasshopper component. The constructor loads script data by a
 * fixed id, along with an icon and display strings. Every solve, menu and preview hook then
 * forwards to the script held in m_script from the base class. When m_script is null, each hook
 * returns early and the clipping box falls back to empty, so the component does nothing. Removing
 * the component from a document hands the script to the plugin for disposal before base cleanup.
 */
using System;
using System.Windows.Forms;

using Grasshopper;
using Grasshopper.Kernel;

using Rhino;
using Rhino.Geometry;

using RhinoCodePlatform.GH;
using RhinoCodePlatform.Rhino3D;

using RhinoCodePlatform.Rhino3D.Projects;
using RhinoCodePlatform.Rhino3D.Projects.Plugin.GH;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin.GH
{
  public sealed class ProjectComponent_f8593bca : ProjectComponent_Base
  {
    public override bool Obsolete => false;

    public override Guid ComponentGuid { get; } = new Guid("f8593bca-0b0e-454c-80fe-f99b6862b6fd");
    public override GH_Exposure Exposure { get; } = GH_Exposure.primary;

    /// <summary>
    /// Key passed to GetResource in the constructor to find the script data; its text equals the
    /// ComponentGuid value.
    /// </summary>
    static readonly string s_scriptDataId = "f8593bca-0b0e-454c-80fe-f99b6862b6fd";
    static readonly string s_scriptIconData = "iVBORw0KGgoAAAANSUhEUgAAABgAAAAYCAYAAADgdz34AAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwgAADsIBFShKgAAAAV5JREFUSEvllD9OwzAUh39Tp449QltV/BEDd6DMSBVCghE2Bk6QkjLDhsSAAKlLgbmIi3AA4B5Gv/jZcl4cGmIkBj7pKZYTf8/2iw38Z04BGIkX/TKVkYjfADxK+1N/lMpW0N6RJB9BXyueJTwmQ9/kMK9Hfrtar+Qm2PNbdpgcg/me7TPTUpKlHryKaxm4ADBnu9vBglLOnkmK9hRmsuaTNMbJ/dK7HVtYJw1j1JMVZeiVNXFCOZ/3JsNQS13sb1j51a5dmZZpwm0hD3WzZhxsWvnJtvStSODkDIr5t9TOvCJnZOhrqSOc+V2poJGokfMgRokVlIkq4jbyM5HzNNqC5hhoqZYfN5QTDuDdQhoV9CdywkFPRYPHPyJOkRNeuRw85i+mxalyxzsFy8Oq3MyiBR1qQROqSc7leZEudxRXw2Q9uFtckhbbUgev3EJ+Of59uYe3YlF0xjfH/8/4ApMEoKnRkF4BAAAAAElFTkSuQmCC";

    public ProjectComponent_f8593bca()
      : base(ProjectComponent_Base.GetResource(s_scriptDataId), s_scriptIconData, "DK Set Doc Units", "DK Set Doc Units", "Use this component to set Rhino Document Units", "LORVIVAN", "Utilities")
    {
    }

    protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
    {
      // Base menu items are added first, so any items the script appends appear after them.
      base.AppendAdditionalComponentMenuItems(menu);

      if (m_script == null)
      {
        return;
      }
      m_script.AppendAdditionalMenuItems(this, menu);
    }

    /// <summary>
    /// This override registers no inputs itself.
    /// </summary>
    protected override void RegisterInputParams(GH_InputParamManager manager)
    {
    }

    /// <summary>
    /// This override registers no outputs itself.
    /// </summary>
    protected override void RegisterOutputParams(GH_OutputParamManager manager)
    {
    }

    protected override void BeforeSolveInstance()
    {
      if (m_script == null)
      {
        return;
      }
      m_script.BeforeSolve(this);
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      if (m_script == null)
      {
        return;
      }
      // The data access object is handed on unchanged, so the script reads and writes parameter
      // values through it.
      m_script.Solve(this, DA);
    }

    protected override void AfterSolveInstance()
    {
      if (m_script == null)
      {
        return;
      }
      m_script.AfterSolve(this);
    }

    public override void RemovedFromDocument(GH_Document document)
    {
      // Disposal runs before base.RemovedFromDocument, and m_script is passed without a null
      // check.
      ProjectComponentPlugin.DisposeScript(this, m_script);
      base.RemovedFromDocument(document);
    }

    public override BoundingBox ClippingBox
    {
      get
      {
        if (m_script == null)
        {
          // An empty box gives the viewport preview nothing to include when no script is loaded.
          return BoundingBox.Empty;
        }
        return m_script.GetClipBox(this);
      }
    }

    public override void DrawViewportWires(IGH_PreviewArgs args)
    {
      if (m_script == null)
      {
        return;
      }
      m_script.DrawWires(this, args);
    }

    public override void DrawViewportMeshes(IGH_PreviewArgs args)
    {
      if (m_script == null)
      {
        return;
      }
      m_script.DrawMeshes(this, args);
    }
  }
}
