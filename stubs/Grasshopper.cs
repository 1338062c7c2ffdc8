// Stand-in for Grasshopper: the kernel types that the plug-in calls, a document that solves its
// components, and a component server that loads a .gha the way Grasshopper does.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Rhino.Geometry;

namespace Grasshopper
{
  public static class Instances
  {
    public static GH_ComponentServer ComponentServer { get; } = new GH_ComponentServer();
  }
}

namespace Grasshopper.Kernel
{
  public enum GH_LibraryLicense { unset }
  public enum GH_LoadingInstruction { Proceed, Abort }
  /// <summary>
  /// Grasshopper has further exposure levels beyond primary; this stub has only one.
  /// </summary>
  public enum GH_Exposure { primary }
  /// <summary>
  /// Grasshopper also has tree access, which this stub lacks.
  /// </summary>
  public enum GH_ParamAccess { item, list }
  /// <summary>
  /// Grasshopper's enum also has a Blank level, which this stub leaves out.
  /// </summary>
  public enum GH_RuntimeMessageLevel { Remark, Warning, Error }

  public abstract class GH_AssemblyInfo
  {
    public abstract Guid Id { get; }
    public abstract string AssemblyName { get; }
    public abstract string AssemblyVersion { get; }
    public abstract string AssemblyDescription { get; }
    public abstract string AuthorName { get; }
    public abstract string AuthorContact { get; }
    public abstract GH_LibraryLicense AssemblyLicense { get; }
    public abstract Bitmap AssemblyIcon { get; }
  }

  public abstract class GH_AssemblyPriority
  {
    public abstract GH_LoadingInstruction PriorityLoad();
  }

  public interface IGH_PreviewArgs { }

  public interface IGH_DataAccess
  {
    bool GetData<T>(int index, ref T destination);
    bool GetDataList<T>(int index, List<T> list);
    bool SetData(int index, object data);
  }

  public sealed class GH_ComponentParamServer
  {
    public List<Param_GenericObject> Input { get; } = new List<Param_GenericObject>();
    public List<Param_GenericObject> Output { get; } = new List<Param_GenericObject>();
  }

  public abstract class GH_Component
  {
    readonly List<KeyValuePair<GH_RuntimeMessageLevel, string>> m_messages = new List<KeyValuePair<GH_RuntimeMessageLevel, string>>();

    /// <summary>
    /// The description argument is dropped here, whereas Grasshopper's component keeps it as its
    /// Description.
    /// </summary>
    protected GH_Component(string name, string nickname, string description, string category, string subCategory)
    {
      Name = name;
      NickName = nickname;
      Category = category;
      SubCategory = subCategory;
      RegisterInputParams(new GH_InputParamManager());
      RegisterOutputParams(new GH_OutputParamManager());
    }

    public string Name { get; }
    public string NickName { get; }
    public string Category { get; }
    public string SubCategory { get; }
    public GH_ComponentParamServer Params { get; } = new GH_ComponentParamServer();
    public abstract Guid ComponentGuid { get; }
    public virtual bool Obsolete => false;
    public virtual GH_Exposure Exposure => GH_Exposure.primary;
    protected virtual Bitmap Icon => null;
    public Bitmap Icon_24x24 => Icon;
    public virtual BoundingBox ClippingBox => BoundingBox.Empty;

    protected abstract void RegisterInputParams(GH_InputParamManager pManager);
    protected abstract void RegisterOutputParams(GH_OutputParamManager pManager);
    protected virtual void BeforeSolveInstance() { }
    protected abstract void SolveInstance(IGH_DataAccess DA);
    protected virtual void AfterSolveInstance() { }
    protected virtual void AppendAdditionalComponentMenuItems(ToolStripDropDown menu) { }
    public virtual void RemovedFromDocument(GH_Document document) { }
    public virtual void DrawViewportWires(IGH_PreviewArgs args) { }
    public virtual void DrawViewportMeshes(IGH_PreviewArgs args) { }

    public void AddRuntimeMessage(GH_RuntimeMessageLevel level, string text)
    {
      m_messages.Add(new KeyValuePair<GH_RuntimeMessageLevel, string>(level, text));
    }

    public IList<string> RuntimeMessages(GH_RuntimeMessageLevel level)
    {
      return m_messages.Where(m => m.Key == level).Select(m => m.Value).ToList();
    }

    public bool AppendMenuItems(ToolStripDropDown menu)
    {
      AppendAdditionalComponentMenuItems(menu);
      return true;
    }

    /// <summary>
    /// Solves once for each item of the longest item input; a list input is read whole each time.
    /// </summary>
    public void ComputeData()
    {
      Params.Output.ForEach(p => p.Values.Clear());
      BeforeSolveInstance();
      var iterations = Params.Input.Where(p => p.Access == GH_ParamAccess.item).Select(p => p.Values.Count).DefaultIfEmpty().Max();
      for (var i = 0; i < Math.Max(iterations, 1); i++)
      {
        SolveInstance(new DataAccess(this, i));
      }
      AfterSolveInstance();
    }

    public class GH_InputParamManager { }
    public class GH_OutputParamManager { }

    sealed class DataAccess : IGH_DataAccess
    {
      readonly GH_Component m_component;
      readonly int m_iteration;

      public DataAccess(GH_Component component, int iteration)
      {
        m_component = component;
        m_iteration = iteration;
      }

      public bool GetData<T>(int index, ref T destination)
      {
        var values = m_component.Params.Input[index].Values;
        if (values.Count == 0) { return false; }
        destination = (T)values[Math.Min(m_iteration, values.Count - 1)];
        return true;
      }

      public bool GetDataList<T>(int index, List<T> list)
      {
        list.AddRange(m_component.Params.Input[index].Values.Cast<T>());
        return list.Count > 0;
      }

      public bool SetData(int index, object data)
      {
        m_component.Params.Output[index].Values.Add(data);
        return true;
      }
    }
  }

  public class GH_Document
  {
    readonly List<GH_Component> m_objects = new List<GH_Component>();

    public void AddObject(GH_Component obj, bool update) => m_objects.Add(obj);

    public void RemoveObject(GH_Component obj, bool update)
    {
      if (m_objects.Remove(obj)) { obj.RemovedFromDocument(this); }
    }

    /// <summary>
    /// The flag is ignored, and each call recomputes every object. In Grasshopper, false solves
    /// only the objects that are expired.
    /// </summary>
    public void NewSolution(bool expireAllObjects) => m_objects.ForEach(o => o.ComputeData());
  }

  public sealed class GH_ComponentServer
  {
    public Dictionary<string, Bitmap> CategoryIcons { get; } = new Dictionary<string, Bitmap>();
    public List<GH_Component> Proxies { get; } = new List<GH_Component>();

    public void AddCategoryIcon(string category, Bitmap icon) => CategoryIcons[category] = icon;

    /// <summary>
    /// Loads a plug-in: runs its priority loaders, keeps one proxy of each component and returns
    /// its assembly info, or null when a loader aborts.
    /// </summary>
    public GH_AssemblyInfo LoadGHA(string path)
    {
      var types = Assembly.LoadFrom(path).GetExportedTypes().Where(t => !t.IsAbstract).ToList();
      foreach (var type in types.Where(typeof(GH_AssemblyPriority).IsAssignableFrom))
      {
        if (((GH_AssemblyPriority)Activator.CreateInstance(type)).PriorityLoad() == GH_LoadingInstruction.Abort) { return null; }
      }
      Proxies.AddRange(types.Where(typeof(GH_Component).IsAssignableFrom).Select(t => (GH_Component)Activator.CreateInstance(t)));
      return (GH_AssemblyInfo)Activator.CreateInstance(types.First(typeof(GH_AssemblyInfo).IsAssignableFrom));
    }

    public GH_Component EmitObject(string name)
    {
      var proxy = Proxies.Find(p => p.Name == name || p.NickName == name);
      return proxy is null ? null : (GH_Component)Activator.CreateInstance(proxy.GetType());
    }
  }
}

namespace Grasshopper.Kernel.Parameters
{
  public sealed class Param_GenericObject
  {
    public string Name { get; set; }
    public string NickName { get; set; }
    public GH_ParamAccess Access { get; set; }
    public List<object> Values { get; } = new List<object>();
  }
}
