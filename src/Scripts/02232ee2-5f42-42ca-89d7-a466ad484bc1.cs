using System.Globalization;

public class Script_Instance
{
  /// <summary>
  /// A stylesheet for the window and its controls; each input left empty takes its dark default.
  /// </summary>
  private void RunScript(string Background, string Text, string Accent, string Font, double? FontSize, ref string Css)
  {
    Css = string.Format(CultureInfo.InvariantCulture,
      "body {{ background: {0}; color: {1}; font-family: {3}; font-size: {4}px; }}\n" +
      "input, select, textarea, button {{ background: {0}; color: {1}; border: 1px solid {2}; }}",
      Background ?? "#2b2b2b", Text ?? "#e0e0e0", Accent ?? "#4a90d9", Font ?? "\"Segoe UI\", sans-serif", FontSize ?? 13);
  }
}
