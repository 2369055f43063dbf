/*
 * Identifier and name of one model group: the converter matches the identifier against a link's
 * From value and uses the name as a directory name. The parameterless constructor marks the empty
 * instance.
 */
namespace AlleTro.BIMSightImporter.Data
{
  class ModelGroup
  {
    private readonly string identifier;
    private readonly string name;
    private readonly bool empty;

    public ModelGroup()
    {
      identifier = string.Empty;
      name = string.Empty;
      empty = true;
    }

    public ModelGroup(string identifier, string name)
    {
      this.identifier = identifier;
      this.name = name;
      empty = false;
    }

    public string GetIdentifier()
    {
      return identifier;
    }

    public string GetName()
    {
      return name;
    }

    public bool IsEmpty()
    {
      return empty;
    }
  }
}
