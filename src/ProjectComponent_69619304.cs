/*
 * Defines a Grasshopper component that hands its solving, preview drawing, clipping box and
 * context menu to a script object, m_script, held by the base class. The script resource is looked
 * up through a fixed id string. The constructor passes that resource, an icon string and the
 * display and category names to the base. The forwarding overrides do nothing, or return an empty
 * box, when m_script is null. Removal from the document hands the script to the plugin for
 * disposal before the base removal runs.
 */
#region Usings
using System;
using Grasshopper.Kernel;
using Rhino.Geometry;
using Rhino;
using System.Windows.Forms;
#endregion
namespace RhinoCodePlatform.Rhino3D.Projects.Plugin.GH
{
    public sealed class ProjectComponent_69619304 : ProjectComponent_Base
    {
        /// <summary>
        /// Same text as the Guid below; it is the key passed to GetResource in the constructor.
        /// </summary>
        private static readonly string s_scriptDataId = "69619304-38f3-49bc-9bd2-c849a1136e36";
        public override bool Obsolete => false;
        public override GH_Exposure Exposure { get; } = GH_Exposure.primary;

        public override Guid ComponentGuid { get; } =
            new Guid("69619304-38f3-49bc-9bd2-c849a1136e36");

        /// <summary>
        /// Encoded icon data, passed unchanged to the base constructor.
        /// </summary>
        private static readonly string s_scriptIconData =
            "iVBORw0KGgoAAAANSUhEUgAAABgAAAAYCAYAAADgdz34AAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwgAADsIBFShKgAAAAQdJREFUSEvtlDEOAUEYhV9Q0ElcwUFohEKjVLkBGhVm0Gq0WiqX4CQu4BC/vBmzxuyK3ZUo8JKX3fyz8775Z3cW+Ovn1ASgAcy92uxWS2tmJEoCP6un9YNIZbEWDuQQM5jV8ItsLaKODqi061ClFbSo7L5lTRMBhQL6rk3VgIjO7mjuGJUYoLjAfNOxD+k3AGauun8sEcC06T+UEPDKHoC53wzgi9r37L2r7XrxwNCpANsuRBYQWVoIa+a6jAeGdovzATwUHKg5QF5fJhZwGjwCzOLz2HSpIdVyUCfQ+0yd2MmU7XEPX3nduq/8PLTbcuTKXUcK5RBgxBNIevgLyGDOTQ7/6+O6AtdYCIy0QmbnAAAAAElFTkSuQmCC";

        public ProjectComponent_69619304() : base(GetResource(s_scriptDataId),
            s_scriptIconData, "DK Number Input", "DK Number Input", "Create a number input on the LORVIVAN page",
            "LORVIVAN", "User Inputs")
        {
        }

        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            // Base items are added before the null check, so the standard menu appears even
            // without a script.
            base.AppendAdditionalComponentMenuItems(menu);
            if (m_script == null)
                return;
            m_script.AppendAdditionalMenuItems(this, menu);
        }

        /// <summary>
        /// Left empty, so this class declares no parameters of its own.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
        }

        /// <summary>
        /// The three solve hooks forward to the script in Grasshopper's order: before, per-instance
        /// solve, then after.
        /// </summary>
        protected override void BeforeSolveInstance()
        {
            if (m_script == null)
                return;
            m_script.BeforeSolve(this);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            if (m_script == null)
                return;
            m_script.Solve(this, DA);
        }

        protected override void AfterSolveInstance()
        {
            if (m_script == null)
                return;
            m_script.AfterSolve(this);
        }

        public override void RemovedFromDocument(GH_Document document)
        {
            // Runs before the base call and without a null check, so m_script goes to disposal
            // even when null.
            ProjectComponentPlugin.DisposeScript(this, m_script);
            base.RemovedFromDocument(document);
        }

        public override BoundingBox ClippingBox
        {
            get
            {
                // An empty box adds nothing to the viewport bounds when there is no script.
                if (m_script == null)
                    return BoundingBox.Empty;
                return m_script.GetClipBox(this);
            }
        }

        public override void DrawViewportWires(IGH_PreviewArgs args)
        {
            if (m_script == null)
                return;
            m_script.DrawWires(this, args);
        }

        public override void DrawViewportMeshes(IGH_PreviewArgs args)
        {
            if (m_script == null)
                return;
            m_script.DrawMeshes(this, args);
        }
    }
}
