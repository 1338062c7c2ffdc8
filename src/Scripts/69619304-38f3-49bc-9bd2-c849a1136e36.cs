using System;
using System.Globalization;
using System.Net;
using System.Text;

public class Script_Instance
{
  /// <summary>
  /// A label and a number input that the page finds by its id; an attribute whose input is empty
  /// is left out.
  /// </summary>
  private void RunScript(string Id, string Label, double? Value, double? Min, double? Max, double? Step, ref string Html)
  {
    if (string.IsNullOrEmpty(Id)) { throw new ArgumentException("Id is empty: the page finds the input by its id."); }
    var id = WebUtility.HtmlEncode(Id);
    var html = new StringBuilder();
    html.AppendFormat("<label for=\"{0}\">{1}</label><input type=\"number\" id=\"{0}\" name=\"{0}\"", id, WebUtility.HtmlEncode(Label));
    Attribute(html, "value", Value);
    Attribute(html, "min", Min);
    Attribute(html, "max", Max);
    Attribute(html, "step", Step);
    Html = html.Append(">").ToString();
  }

  static void Attribute(StringBuilder html, string name, double? value)
  {
    if (value.HasValue) { html.AppendFormat(CultureInfo.InvariantCulture, " {0}=\"{1}\"", name, value.Value); }
  }
}
