/*
 * Immutable link record tying a model group identifier to the identifiers of its model references;
 * the parameterless constructor builds the empty marker the converter uses in place of null.
 */
using System.Collections.Generic;

namespace AlleTro.BIMSightImporter.Data
{
  class Links
  {
    private readonly string typeName;
    private readonly string modelGroupGuid;
    private readonly List<string> modelReferencesGuids;
    private readonly bool empty;

    public Links()
    {
      typeName = string.Empty;
      modelGroupGuid = string.Empty;
      modelReferencesGuids = new List<string>();
      empty = true;
    }

    public Links(string typeName, string modelGroupGuid, List<string> modelReferencesGuids)
    {
      this.typeName = typeName;
      this.modelGroupGuid = modelGroupGuid;
      // The caller's list is stored as given, and GetModelReferencesGuids returns that same list,
      // not a copy.
      this.modelReferencesGuids = modelReferencesGuids;
      empty = false;
    }

    public string GetTypeName()
    {
      return typeName;
    }

    public string GetModelGroupGuid()
    {
      return modelGroupGuid;
    }

    public List<string> GetModelReferencesGuids()
    {
      return modelReferencesGuids;
    }

    public bool IsEmpty()
    {
      return empty;
    }
  }
}
