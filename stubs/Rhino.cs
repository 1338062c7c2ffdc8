// Stand-in for RhinoCommon: only the members that the plug-in and its scripts call.
namespace Rhino
{
  public enum UnitSystem
  {
    None = 0, Microns = 1, Millimeters = 2, Centimeters = 3, Meters = 4, Kilometers = 5,
    Microinches = 6, Mils = 7, Inches = 8, Feet = 9, Miles = 10, CustomUnits = 11,
    Angstroms = 12, Nanometers = 13, Decimeters = 14, Dekameters = 15, Hectometers = 16,
    Megameters = 17, Gigameters = 18, Yards = 19, PrinterPoints = 20, PrinterPicas = 21,
    NauticalMiles = 22, AstronomicalUnits = 23, LightYears = 24, Parsecs = 25, Unset = 255
  }

  public sealed class RhinoDoc
  {
    /// <summary>
    /// Unlike Rhino, where ActiveDoc can be null, this stub always gives one shared document.
    /// </summary>
    public static RhinoDoc ActiveDoc { get; } = new RhinoDoc();
    public UnitSystem ModelUnitSystem { get; set; } = UnitSystem.Millimeters;
  }
}

namespace Rhino.Geometry
{
  public struct BoundingBox
  {
    public static BoundingBox Empty => new BoundingBox();
  }
}
