/*
 * Placement and location data for one model file in the archive, with an empty flag set only by
 * the parameterless constructor, whose vectors are all zero. Location is the archive entry to
 * extract and name is the output file name. Position and the axes drive the translation and
 * rotation the converter records.
 */
namespace AlleTro.BIMSightImporter.Data
{
  class ModelReference
  {
    private readonly string name;
    /// <summary>
    /// Full name of the archive entry, compared exactly when extracting.
    /// </summary>
    private readonly string location;
    private readonly string originalLocation;
    /// <summary>
    /// Read by the converter as millimetres before conversion to the chosen unit.
    /// </summary>
    private readonly Vector position;
    /// <summary>
    /// Only this axis feeds the rotation angle; its X and Y components give the angle.
    /// </summary>
    private readonly Vector axisX;
    private readonly Vector axisY;
    private readonly Vector axisZ;
    /// <summary>
    /// Matched against a link's To identifiers; this is distinct from modelIdentifier.
    /// </summary>
    private readonly string identifier;
    private readonly string modelIdentifier;
    private readonly bool empty;

    public ModelReference()
    {
      name = string.Empty;
      location = string.Empty;
      originalLocation = string.Empty;
      position = new Vector();
      axisX = new Vector();
      axisY = new Vector();
      axisZ = new Vector();
      identifier = string.Empty;
      modelIdentifier = string.Empty;
      empty = true;
    }

    public ModelReference(string name, string location, string originalLocation, Vector position,
      Vector axisX, Vector axisY, Vector axisZ, string identifier , string modelIdentifier)
    {
      this.name = name;
      this.location = location;
      this.originalLocation = originalLocation;
      this.position = position;
      this.axisX = axisX;
      this.axisY = axisY;
      this.axisZ = axisZ;
      this.identifier = identifier;
      this.modelIdentifier = modelIdentifier;
      empty = false;
    }

    public string GetName()
    {
      return name;
    }

    public string GetLocation()
    {
      return location;
    }

    public string GetOriginalLocation()
    {
      return originalLocation;
    }

    public Vector GetPosition()
    {
      return position;
    }

    public Vector GetAxisX()
    {
      return axisX;
    }

    public Vector GetAxisY()
    {
      return axisY;
    }

    public Vector GetAxisZ()
    {
      return axisZ;
    }

    public string GetIdentifier()
    {
      return identifier;
    }

    public string GetModelIdentifier()
    {
      return modelIdentifier;
    }

    public bool IsEmpty()
    {
      return empty;
    }
  }
}
