using System;
using Rhino;

public class Script_Instance
{
  /// <summary>
  /// Sets the document's model units by a UnitSystem name in any case, and gives the units the
  /// document has after the call; an unknown name leaves the document as it was.
  /// </summary>
  private void RunScript(string Units, ref string ModelUnits)
  {
    var doc = RhinoDoc.ActiveDoc;
    if (!string.IsNullOrEmpty(Units))
    {
      var name = Array.Find(Enum.GetNames(typeof(UnitSystem)), n => string.Equals(n, Units, StringComparison.OrdinalIgnoreCase));
      if (name == null) { throw new ArgumentException("Unknown unit system: " + Units); }
      doc.ModelUnitSystem = (UnitSystem)Enum.Parse(typeof(UnitSystem), name);
    }
    ModelUnits = doc.ModelUnitSystem.ToString();
  }
}
