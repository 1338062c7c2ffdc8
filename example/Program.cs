/*
 * Loads the plug-in's .gha from beside the executable into the shared component server. With no
 * arguments it prints the assembly info, the category icons and each component proxy. Otherwise it
 * emits the component named or nicknamed by the first argument and fills it from the remaining
 * arguments. It then solves it in a throwaway document and prints its outputs and its messages by
 * level. An unknown component or input ends the run with exit code 1 before anything is solved.
 */
using System;
using System.IO;
using System.Linq;
using Grasshopper;
using Grasshopper.Kernel;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin.GH
{
  /// <summary>
  /// Does Grasshopper's part: loads the plug-in and lists it, or solves one of its components with
  /// the inputs given as Input=value.
  /// </summary>
  static class Program
  {
    static int Main(string[] args)
    {
      var server = Instances.ComponentServer;
      var info = server.LoadGHA(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LORVIVAN.Components.gha"));
      if (args.Length == 0)
      {
        Console.WriteLine($"{info.AssemblyName} {info.AssemblyVersion} by {info.AuthorName} <{info.AuthorContact}>");
        Console.WriteLine(info.AssemblyDescription);
        foreach (var icon in server.CategoryIcons)
        {
          Console.WriteLine($"category icon: {icon.Key} {icon.Value.Width}x{icon.Value.Height}");
        }
        foreach (var proxy in server.Proxies)
        {
          Console.WriteLine($"{proxy.Category} > {proxy.SubCategory}: {proxy.Name} ({proxy.NickName}), icon {proxy.Icon_24x24.Width}x{proxy.Icon_24x24.Height}");
        }
        return 0;
      }

      var component = server.EmitObject(args[0]);
      if (component is null)
      {
        Console.Error.WriteLine($"no component named {args[0]}");
        return 1;
      }
      foreach (var arg in args.Skip(1))
      {
        // Everything after the first '=' becomes the value, so Text=a=b fills input Text with a=b.
        var name = arg.Split('=')[0];
        var input = component.Params.Input.Find(p => p.Name == name);
        if (input is null)
        {
          Console.Error.WriteLine($"{component.Name} has no input {name}");
          return 1;
        }
        // Repeating an input adds another item. The component is solved once per item of its
        // longest item input, so Text=a Text=b prints two outputs.
        input.Values.Add(arg.Substring(name.Length + 1));
      }

      var document = new GH_Document();
      document.AddObject(component, false);
      document.NewSolution(false);
      foreach (var output in component.Params.Output)
      {
        output.Values.ForEach(v => Console.WriteLine($"{output.Name}: {v}"));
      }
      // This also prints messages added before the solve, such as the error a component records
      // when its script could not be created.
      foreach (GH_RuntimeMessageLevel level in Enum.GetValues(typeof(GH_RuntimeMessageLevel)))
      {
        foreach (var message in component.RuntimeMessages(level))
        {
          Console.WriteLine($"{level}: {message}");
        }
      }
      document.RemoveObject(component, false);
      return 0;
    }
  }
}
