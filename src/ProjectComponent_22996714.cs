/*
 * Wraps a script stored as a project resource as a Grasshopper component, passing the script's
 * resource id, icon data and display text to the base constructor. Each solve step, menu build and
 * viewport preview hands off to m_script when it is set and otherwise does nothing. When the
 * component leaves the document, the plugin disposes the script before base cleanup runs.
 */
using Grasshopper.Kernel;
using RhinoCodePlatform.Rhino3D.Projects;
using System;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin.GH
{
    public sealed class ProjectComponent_22996714 : ProjectComponent_Base
    {
        public override bool Obsolete => false;

        /// <summary>
        /// Holds the same text as s_scriptDataId, so the component id and the script resource key
        /// match.
        /// </summary>
        public override Guid ComponentGuid { get; } = new Guid("22996714-8d63-427a-b651-42acf0566062");
        public override GH_Exposure Exposure { get; } = GH_Exposure.primary;

        /// <summary>
        /// The static fields used here are set before any instance is built, so GetResource never
        /// sees an unset id.
        /// </summary>
        public ProjectComponent_22996714() : base(GetResource(s_scriptDataId),
                                      s_scriptIconData,
                                      @"DK <h1> Text",
                                      @"<h1>",
                                      @"Creates html h1 styled text in the page",
                                      @"LORVIVAN",
                                      @"Text and Images") { }

        protected override void AppendAdditionalComponentMenuItems(System.Windows.Forms.ToolStripDropDown menu)
        {
            base.AppendAdditionalComponentMenuItems(menu);
            // Without a script, the menu keeps only the base items.
            if (m_script is null) { return; } m_script.AppendAdditionalMenuItems(this, menu);
        }

        /// <summary>
        /// No inputs or outputs are registered in this class.
        /// </summary>
        protected override void RegisterInputParams(Grasshopper.Kernel.GH_Component.GH_InputParamManager pManager)
        {
        }

        protected override void RegisterOutputParams(Grasshopper.Kernel.GH_Component.GH_OutputParamManager pManager)
        {
        }

        /// <summary>
        /// The three solve hooks each skip their call when m_script is null, so a component without
        /// a script yields nothing.
        /// </summary>
        protected override void BeforeSolveInstance()
        {
            if (m_script is null) { return; } m_script.BeforeSolve(this);
        }
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            if (m_script is null) { return; } m_script.Solve(this, DA);
        }
        protected override void AfterSolveInstance()
        {
            if (m_script is null) { return; } m_script.AfterSolve(this);
        }

        public override void RemovedFromDocument(GH_Document document)
        {
            // The script is disposed before base removal, while the component is still attached to
            // the document.
            ProjectComponentPlugin.DisposeScript(this, m_script);
            base.RemovedFromDocument(document);
        }

        public override Rhino.Geometry.BoundingBox ClippingBox
        {
            get
            {
                // An empty box adds nothing to the preview bounds.
                if (m_script is null) { return Rhino.Geometry.BoundingBox.Empty; }
                return m_script.GetClipBox(this);
            }
        }

        public override void DrawViewportWires(IGH_PreviewArgs args)
        {
            if (m_script is null) { return; }
            m_script.DrawWires(this, args);
        }

        public override void DrawViewportMeshes(IGH_PreviewArgs args)
        {
            if (m_script is null) { return; }
            m_script.DrawMeshes(this, args);
        }

        static readonly string s_scriptDataId = "22996714-8d63-427a-b651-42acf0566062";
        static readonly string s_scriptIconData = "iVBORw0KGgoAAAANSUhEUgAAABgAAAAYCAYAAADgdz34AAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwgAADsIBFShKgAAAAIhJREFUSEvtkbsNgDAMRK+DeVgwFhswD9MwBJQxQgIUO44UKeFT5Emu/HxXGGj8AibwPSNY7w+YsIWe3l8wYY2c0gJ26JmwiJxaBTyh08Ha+X+BJ8zeYTi9yCkq0JjOuwWZI1IDTEcf54xIDTAdfZwzIjXAdMRx6geu1g9SBdWe3Aos5/GCxqfscU75sb08reIAAAAASUVORK5CYII=";
    }
}
