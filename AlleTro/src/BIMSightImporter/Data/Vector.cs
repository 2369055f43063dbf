/*
 * Immutable three-component vector of doubles; the parameterless constructor gives the zero
 * vector, which stands in for missing XML values.
 */
namespace AlleTro.BIMSightImporter.Data
{
  class Vector
  {
    private readonly double x;
    private readonly double y;
    private readonly double z;

    public Vector()
    {
      x = 0.0;
      y = 0.0;
      z = 0.0;
    }

    public Vector(double x, double y, double z)
    {
      this.x = x;
      this.y = y;
      this.z = z;
    }

    public double GetX()
    {
      return this.x;
    }

    public double GetY()
    {
      return this.y;
    }

    public double GetZ()
    {
      return this.z;
    }
  }
}
