/*
 * A Grasshopper component with no registered inputs or outputs that forwards its solving, menu and
 * viewport preview work to the script object m_script. The resource looked up by the data id, the
 * icon data and the display texts are passed to the base constructor. Each hook checks m_script
 * for null first and then does nothing, or returns an empty box. Removing the component from a
 * document disposes the script through the plugin before the base removal runs.
 */
using Rhino.Geometry;
using RhinoCodePlatform.Rhino3D.Projects.Plugin.GH;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Rhino;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin.GH
{
    public sealed class ProjectComponent_02232ee2 : ProjectComponent_Base
    {
        /// <summary>
        /// The same identifier string as ComponentGuid; it is the key handed to GetResource in the
        /// constructor.
        /// </summary>
        private static readonly string s_scriptDataId = "02232ee2-5f42-42ca-89d7-a466ad484bc1";
        private static readonly string s_scriptIconData = "iVBORw0KGgoAAAANSUhEUgAAABgAAAAYCAYAAADgdz34AAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwgAADsIBFShKgAAAAP5JREFUSEvtlU0KwjAQhd85vIELRVAEd114AsGN9ecOdekiQ3XhVTyFV3JREVw4kh9LnTZq1C4EHzwYksl8GUIS4K8QsUKPUzDTm9ZrFfqybi6TpJAxQbECBdmu0WtZ1jViwtI76RErTG/xhRCbMbvJ5C7RTNhdFAFHPfzIvAZPWuC4bWMzRuDtEIdCHSsBmMtir1rXoMjEMz+AcC4dYIAdgLyAUROpTnrXrhs/wE2W2g90PQB9FxadOgGvnMHPAoa8qREgVA+ACQsXfh8gHruPAMmgAqDlrnq2G2Mvb+czqwh8XFmAg1UAUnQ//XC6jRygH8yHymT7AT7JYr+rKywtCaLA+W96AAAAAElFTkSuQmCC";

        /// <summary>
        /// No initializer, so this is always false.
        /// </summary>
        public override bool Obsolete { get; }

        /// <summary>
        /// Grasshopper matches saved components by this GUID, so changing it breaks definitions
        /// that already use it.
        /// </summary>
        public override Guid ComponentGuid { get; } = new Guid("02232ee2-5f42-42ca-89d7-a466ad484bc1");

        public override GH_Exposure Exposure { get; } = GH_Exposure.primary;

        public ProjectComponent_02232ee2() : base(GetResource(s_scriptDataId), s_scriptIconData, "DK Window Style - Dark", "DK Window Style - Dark", "Style the DKUI window and controls with CSS - Defaults suit Rhino Dark Mode", "DKUI", "Styling")
        { }

        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            base.AppendAdditionalComponentMenuItems(menu);
            // The base menu items are added first, so they still appear when there is no script.
            if (m_script == null)
            {
                return;
            }

            m_script.AppendAdditionalMenuItems(this, menu);
        }

        /// <summary>
        /// Nothing is registered here, so DA in SolveInstance carries no declared parameters.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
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
            // DisposeScript receives m_script even when it is null, and it runs before the base
            // removal.
            ProjectComponentPlugin.DisposeScript(this, m_script);
            base.RemovedFromDocument(document);
        }

        public override BoundingBox ClippingBox
        {
            get
            {
                if (m_script == null)
                {
                    // With no script the component adds nothing to the preview bounds.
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

            // Wire and mesh drawing each pass the preview args straight to the script.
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
