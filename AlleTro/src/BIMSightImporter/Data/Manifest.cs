/*
 * Project name and user name from the archive manifest, plus an empty flag set only by the
 * parameterless constructor; a non-empty manifest may still hold empty strings.
 */
namespace AlleTro.BIMSightImporter.Data
{
  class Manifest
  {
    private readonly string name;
    private readonly string userName;
    private readonly bool empty;

    public Manifest()
    {
      name = string.Empty;
      userName = string.Empty;
      empty = true;
    }

    public Manifest(string name, string userName)
    {
      this.name = name;
      this.userName = userName;
      empty = false;
    }

    public string GetName()
    {
      return name;
    }

    public string GetUserName()
    {
      return userName;
    }

    public bool IsEmpty()
    {
      return empty;
    }
  }
}
