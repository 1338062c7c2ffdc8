using System;
using System.Drawing;
using System.IO;
using Grasshopper.Kernel;

namespace RhinoCodePlatform.Rhino3D.Projects.Plugin.GH
{
  public sealed class AssemblyInfo : GH_AssemblyInfo
  {
    public override Guid Id { get; } = new Guid("3344a56f-c707-4b52-8f1d-66f39084ea4a");
    public override string AssemblyName { get; } = "LORVIVAN.Components";
    public override string AssemblyVersion { get; } = "26.9.9.18644";
    public override string AssemblyDescription { get; } = "LORVIVAN is an Eto.WebView-based, cross-platform GUI builder that lets you create fully functional user interfaces in Grasshopper using web technology. ";
    public override string AuthorName { get; } = "Example Author";
    public override string AuthorContact { get; } = "author@example.com";
    public override GH_LibraryLicense AssemblyLicense { get; }
    public override Bitmap AssemblyIcon { get; } = PluginIcon;

    private static readonly string s_assemblyIconData = "iVBORw0KGgoAAAANSUhEUgAAABgAAAAYCAYAAADgdz34AAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwgAADsIBFShKgAAAAUNJREFUSEvtlbFSwzAMhv+BhS0rWxm7hYljalhZGt4gOwtvQJrmrmN5gz4bb9AX6JmTzo4l2S6l107gO7mxIv1fLdsxAHQA3JWMtPmhdQM6N+BjshUWbFtUFBSa22AWYpQ/5rbeRb+k7bsB7phNQms0wpfkVrcxtgigoOYebveaQizAz5zH9Z0SLwNUxAp9CUB/4og4h8euBBCCNDM5Dvb5khWndgJAlIBLIgDvTwI0opZ5IT12GYDfMdJ/yKxBtA1mUr0IyFnYHQlgi0rF6m39M4AWMsRw3IhaAthnIFnAlZqaQTzJaS3lSeXjL/wxb41GvrMAWxYdmS+B8vfPSd4/4M8CugcjYj5w6t3JACPy9ogvvtFGLKW/nZ8J4AcRXDIAN0rhNwAemC9osNy6UJMxtrRBe+8v6Eu36dLvPYQGl7buG1pEopaPU1nGAAAAAElFTkSuQmCC";
    private static readonly string s_categoryIconData = "iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAABGdBTUEAALGPC/xhBQAAAAlwSFlzAAAOwgAADsIBFShKgAAAAT1JREFUOE/Vk6FPw1AQhz9BAktI5pDgCQI0G9kIgiWQLCRgSZYFgZghMzNrX0GSkGAQiGkUAoErycQEAoGYRCH4I3iPXPuuXROWhTnEtffu9/rd3XtXgEfgZU57QhwXEjiDU7OGd2s4EFE1oOYMTfGv93kVzUNywPoK8ekWgTWMEljEnmrHG8Tyjlsp7FcAECRZL9mU9cMJsWrjDu7tHFdezD6eDrCGtqx7O3ypdneYtdicCpCM1nAr/rCNKy3QmYRbw1BbKwIiakEdp9atEGufqgnA9VmWJH4teg6QTB8XNLQ2jX1205LtFdtJNWHSZqlYgS/Tk1OAjw2O0piN6PkzyM7qnwBuGn8AjM5ygA25l1hY53s2oM+SzL9uUJPpq66yOxMgD4HoNamtlfOxdRGViWss/AsDSAZnHnv+AQOoT5Ay3nEVAAAAAElFTkSuQmCC";

    public static readonly Bitmap PluginIcon, PluginCategoryIcon;

    static AssemblyInfo()
    {
      PluginIcon = null;
      PluginCategoryIcon = null;

      if (!s_assemblyIconData.Contains("ASSEMBLY-ICON"))
      {
        var bytes = Convert.FromBase64String(s_assemblyIconData);
        using var stream = new MemoryStream(bytes);
        PluginIcon = new Bitmap(stream);
      }

      if (!s_categoryIconData.Contains("ASSEMBLY-CATEGORY-ICON"))
      {
        var bytes = Convert.FromBase64String(s_categoryIconData);
        using var stream = new MemoryStream(bytes);
        PluginCategoryIcon = new Bitmap(stream);
      }
    }
  }
}
