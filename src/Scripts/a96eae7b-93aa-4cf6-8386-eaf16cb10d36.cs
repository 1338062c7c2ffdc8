using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;

public class Script_Instance
{
  const double BarWidth = 40, ChartHeight = 200;

  /// <summary>
  /// An inline SVG with a bar for each value, the largest at full height and the others in
  /// proportion, each labelled by its label or, where it has none, its position.
  /// </summary>
  private void RunScript(List<double> Values, List<string> Labels, ref string Html)
  {
    if (Values.Count == 0) { throw new ArgumentException("Values is empty: a bar chart needs at least one value."); }
    var max = Values.Max();
    var svg = new StringBuilder();
    svg.AppendFormat(CultureInfo.InvariantCulture, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"{0}\" height=\"{1}\">", Values.Count * BarWidth, ChartHeight + 20);
    for (var i = 0; i < Values.Count; i++)
    {
      var height = max > 0 ? Math.Max(Values[i], 0) / max * ChartHeight : 0;
      var label = i < Labels.Count && !string.IsNullOrEmpty(Labels[i]) ? Labels[i] : (i + 1).ToString(CultureInfo.InvariantCulture);
      svg.AppendFormat(CultureInfo.InvariantCulture,
        "<rect x=\"{0}\" y=\"{1}\" width=\"{2}\" height=\"{3}\" fill=\"#4a90d9\"/><text x=\"{4}\" y=\"{5}\" text-anchor=\"middle\">{6}</text>",
        i * BarWidth + 4, ChartHeight - height, BarWidth - 8, height, (i + 0.5) * BarWidth, ChartHeight + 15, WebUtility.HtmlEncode(label));
    }
    Html = svg.Append("</svg>").ToString();
  }
}
