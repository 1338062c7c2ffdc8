/*
 * Builds a Grasshopper component whose work is all handed to a script object, m_script, inherited
 * from the base class. The constructor gives the base a resource looked up by the script id, plus
 * icon data, names, description and tab placement. Each solve, menu, preview and bounds hook
 * forwards to m_script with this component, and does nothing or returns an empty box when m_script
 * is null. Grasshopper calls BeforeSolve, then Solve once per iteration, then AfterSolve. Removing
 * the component disposes the script through the plugin.
 */
using System;
using System.Windows.Forms;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin.GH
{
    public sealed class ProjectComponent_a96eae7b : ProjectComponent_Base
    {
        /// <summary>
        /// Same string as ComponentGuid, so the script resource and the component identity share
        /// one id.
        /// </summary>
        private static readonly string s_scriptDataId = "a96eae7b-93aa-4cf6-8386-eaf16cb10d36";
        private static readonly string s_scriptIconData = "iVBORw0KGgoAAAANSUhEUgAAABgAAAAYCAYAAADgdz34AAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwgAADsIBFShKgAAAAQVJREFUSEvllDEKwkAUROcCYm8laGXtAcQbWFiK4A0stBHMQipvIV7EI3gPL/Flkiyu392viUnlh5HPzmQe7ILAv8wKgChtdOiXYeENgKvEnWetDctYDHE4LCe4cuVe+dsAzr32ELCWIw7iIG5WXhP3yNV51R/J4BKAYxDjXhvQ548BcJJhrD2e6aLU8KPsA+DN45kuSj1WssTyNMCHtVoFpB4rWWJ5MYCTHCMdtEosLw6IBJt6nQDyeceAQnnXAC8LkBklFuCyeHom4L6HTAfxEgvw9SOH0l4TwLoKXvlfz1Ao7c2G5ZnlnRevAB9sVfqKSlLkinywqfcKOKFXhEPt0GvqPQChvVlSqSeuYQAAAABJRU5ErkJggg==";

        public override bool Obsolete => false;

        public override Guid ComponentGuid { get; } = new Guid("a96eae7b-93aa-4cf6-8386-eaf16cb10d36");
        public override GH_Exposure Exposure { get; } = GH_Exposure.primary;

        /// <summary>
        /// Arguments after the icon are name, nickname, description, category "DKUI" and
        /// subcategory "Data Display".
        /// </summary>
        public ProjectComponent_a96eae7b()
            : base(GetResource(s_scriptDataId),
                s_scriptIconData,
                "ALVITIA Bar Chart",
                "ALVITIA Bar Chart",
                "Creates a Bar Chart from list data for display in the DKUI window",
                "DKUI",
                "Data Display")
        { }

        protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown menu)
        {
            // Base items are appended first, so the script's items appear after them.
            base.AppendAdditionalComponentMenuItems(menu);
            if (m_script == null) return;

            m_script.AppendAdditionalMenuItems(this, menu);
        }

        /// <summary>
        /// Both parameter lists are left empty here.
        /// </summary>
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {

        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
        }

        protected override void BeforeSolveInstance()
        {
            if (m_script == null) return;

            m_script.BeforeSolve(this);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            if (m_script == null) return;

            // DA is forwarded unchanged, so the script does its own input and output access.
            m_script.Solve(this, DA);
        }

        protected override void AfterSolveInstance()
        {
            if (m_script == null) return;

            m_script.AfterSolve(this);
        }

        public override void RemovedFromDocument(GH_Document document)
        {
            // The script is disposed before the base removal runs.
            ProjectComponentPlugin.DisposeScript(this, m_script);
            base.RemovedFromDocument(document);
        }

        public override BoundingBox ClippingBox
        {
            get
            {
                // An empty box adds nothing to the preview bounds.
                if (m_script == null) return BoundingBox.Empty;
                return m_script.GetClipBox(this);
            }
        }

        public override void DrawViewportWires(IGH_PreviewArgs args)
        {
            if (m_script == null) return;

            m_script.DrawWires(this, args);
        }

        public override void DrawViewportMeshes(IGH_PreviewArgs args)
        {
            if (m_script == null) return;

            m_script.DrawMeshes(this, args);
        }
    }
}
