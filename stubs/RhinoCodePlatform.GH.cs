// Stand-in for Rhino's script platform: compiles a component's C# script (a Script_Instance with
// one RunScript) in memory and runs it as the component's solve.
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Microsoft.CSharp;
using Rhino.Geometry;

namespace RhinoCodePlatform.GH
{
  public sealed class ComponentScript : IDisposable
  {
    readonly object m_instance;
    readonly ParameterInfo[] m_parameters;
    readonly MethodInfo m_run;

    static readonly Dictionary<string, Type> s_compiled = new Dictionary<string, Type>();

    /// <summary>
    /// Compiles the source, once for each distinct source, and gives the component an input for
    /// each plain parameter of RunScript and an output for each ref parameter; throws when the
    /// source does not compile.
    /// </summary>
    public ComponentScript(GH_Component component, string source)
    {
      if (!s_compiled.TryGetValue(source, out var type))
      {
        using var provider = new CSharpCodeProvider();
        var options = new CompilerParameters(new[] { "System.dll", "System.Core.dll", typeof(ComponentScript).Assembly.Location }) { GenerateInMemory = true };
        var results = provider.CompileAssemblyFromSource(options, source);
        if (results.Errors.HasErrors)
        {
          throw new InvalidOperationException(string.Join(Environment.NewLine, results.Errors.Cast<CompilerError>()));
        }
        type = s_compiled[source] = results.CompiledAssembly.GetType("Script_Instance");
      }
      m_instance = Activator.CreateInstance(type);
      m_run = type.GetMethod("RunScript", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
      m_parameters = m_run.GetParameters();
      foreach (var parameter in m_parameters)
      {
        var list = IsList(parameter.ParameterType);
        (parameter.ParameterType.IsByRef ? component.Params.Output : component.Params.Input).Add(new Param_GenericObject
        {
          Name = parameter.Name,
          NickName = parameter.Name,
          Access = list ? GH_ParamAccess.list : GH_ParamAccess.item
        });
      }
    }

    public void AppendAdditionalMenuItems(GH_Component component, ToolStripDropDown menu) { }
    public void BeforeSolve(GH_Component component) { }
    public void AfterSolve(GH_Component component) { }
    public BoundingBox GetClipBox(GH_Component component) => BoundingBox.Empty;
    public void DrawWires(GH_Component component, IGH_PreviewArgs args) { }
    public void DrawMeshes(GH_Component component, IGH_PreviewArgs args) { }
    public void Dispose() { }

    /// <summary>
    /// Reads the inputs converted to RunScript's parameter types, runs it and sets the outputs;
    /// what fails becomes an Error message on the component.
    /// </summary>
    public void Solve(GH_Component component, IGH_DataAccess DA)
    {
      var args = new object[m_parameters.Length];
      try
      {
        var input = 0;
        for (var i = 0; i < args.Length; i++)
        {
          if (!m_parameters[i].ParameterType.IsByRef) { args[i] = Read(DA, input++, m_parameters[i].ParameterType); }
        }
        m_run.Invoke(m_instance, args);
      }
      catch (Exception e)
      {
        component.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, (e.InnerException ?? e).Message);
        return;
      }
      var output = 0;
      for (var i = 0; i < args.Length; i++)
      {
        if (m_parameters[i].ParameterType.IsByRef) { DA.SetData(output++, args[i]); }
      }
    }

    static bool IsList(Type type) => type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>);

    static object Read(IGH_DataAccess DA, int index, Type type)
    {
      if (IsList(type))
      {
        var values = new List<object>();
        DA.GetDataList(index, values);
        var list = (IList)Activator.CreateInstance(type);
        values.ForEach(v => list.Add(Convert(v, type.GetGenericArguments()[0])));
        return list;
      }
      object value = null;
      DA.GetData(index, ref value);
      return Convert(value, type);
    }

    static object Convert(object value, Type type)
    {
      if (value is null) { return type.IsValueType ? Activator.CreateInstance(type) : null; }
      return System.Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type, CultureInfo.InvariantCulture);
    }
  }
}
