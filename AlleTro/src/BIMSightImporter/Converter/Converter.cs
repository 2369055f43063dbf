/*
 * Imports a zipped project archive into a folder tree of model files plus placement data for each
 * file. Run reads the archive's XML entries into model references, model groups, links and a
 * manifest. It then creates one directory per group, extracts each linked model's archive entry
 * into it, and fills four parallel public lists with the path, group name, translation and
 * rotation of each extracted model. Links join the data: a link's From value matches a group
 * identifier, and its To entries match model reference identifiers. The list of extracted paths
 * carries results from the copy step to the data step, so the steps must run in Run's order. Most
 * parse and extraction failures are logged and the item skipped, but a missing or unreadable
 * archive file is not caught.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Xml;
using AlleTro.BIMSightImporter.Data;
using AlleTro.BIMSightImporter.Utility;

namespace AlleTro.BIMSightImporter.Converter
{
  /// <summary>
  /// One instance serves one import: Run appends to lists created in the constructor and never
  /// clears them.
  /// </summary>
  public class Converter
  {
    /// <summary>
    /// The archive is opened once to read the XML entries and again for every model file extracted,
    /// so it must stay readable for the whole of Run.
    /// </summary>
    private readonly string sourceProjectPath;
    private readonly string targetProjectPath;
    /// <summary>
    /// Expected to be exactly Meters, Millimeters, Feet or Inches, compared case-sensitively; any
    /// other value makes every translation zero.
    /// </summary>
    private readonly string linearDimensionUnit;
    /// <summary>
    /// Filled by ReadSourceProjectArchive with only the non-empty parsed objects, in archive order;
    /// the later steps search them linearly.
    /// </summary>
    private readonly List<ModelReference> modelReferences;
    private readonly List<ModelGroup> modelGroups;
    /// <summary>
    /// Each link ties one model group (From) to the identifiers of its model references (To); only
    /// links of type modelfiles are kept.
    /// </summary>
    private readonly List<Links> links;
    /// <summary>The files this run extracted, once for each model written.</summary>
    private readonly List<string> extractedPaths = new List<string>();
    /// <summary>
    /// Null until a manifest entry is read; if the archive holds several, the last one read wins.
    /// </summary>
    private Manifest manifest;
    /// <summary>
    /// BackgroundWorker.ReportProgress throws InvalidOperationException unless
    /// WorkerReportsProgress is true, so the worker passed in must allow progress reports.
    /// </summary>
    private readonly BackgroundWorker backgroundWorker;

    /// <summary>
    /// Only stores the arguments and creates empty lists; nothing is read or written until Run.
    /// </summary>
    public Converter(string sourceProjectPath, string targetProjectPath, BackgroundWorker backgroundWorker, string linearDimensionUnit)
    {
      this.sourceProjectPath = sourceProjectPath;
      this.targetProjectPath = targetProjectPath;
      this.backgroundWorker = backgroundWorker;
      this.linearDimensionUnit = linearDimensionUnit;
      modelReferences = new List<ModelReference>();
      modelGroups = new List<ModelGroup>();
      links = new List<Links>();
      IfcFilesPaths = new List<string>();
      IfcFilesPrefix = new List<string>();
      IfcFilesTranslations = new List<double[]>();
      IfcFilesRotations = new List<double>();
    }

    /// <summary>
    /// The four IfcFiles lists are parallel: they are appended together, so index i in each
    /// describes the same extracted file.
    /// </summary>
    public List<string> IfcFilesPaths
    { get; private set; }

    /// <summary>
    /// Holds the model group's name, which is also the name of the directory the file was extracted
    /// into.
    /// </summary>
    public List<string> IfcFilesPrefix
    { get; private set; }

    /// <summary>
    /// Three-element arrays in the order (x, z, -y), converted from millimetres into the chosen
    /// unit by CreateTranslationCoordinates.
    /// </summary>
    public List<double[]> IfcFilesTranslations
    { get; private set; }

    /// <summary>
    /// Angles in radians, taken from each model's X axis by Utility.CalculateAngleForAxis.
    /// </summary>
    public List<double> IfcFilesRotations
    { get; private set; }

    /// <summary>
    /// Set from the manifest name when the manifest entry is read; stays null if the archive has no
    /// such entry.
    /// </summary>
    public string ProjectName
    { get; private set; }

    /// <summary>
    /// The archive must be read before directories can be named, and the extraction step records
    /// the paths that the data step later consumes, so the steps cannot be reordered.
    /// </summary>
    public void Run()
    {
      backgroundWorker.ReportProgress(1);

      ReadSourceProjectArchive();
     
      backgroundWorker.ReportProgress(20);
      
      CreateTargetProjectDirectory();
      
      backgroundWorker.ReportProgress(40);
      
      CreateModelGroupsDirectories();
      
      backgroundWorker.ReportProgress(60);
      
      CopyIfcFilesToModelGroupDirectories();
      
      backgroundWorker.ReportProgress(80);
      
      CreateIfcFilesData();
      
      backgroundWorker.ReportProgress(100);

      // The global project file name is the manifest name plus .bcp; a manifest with an empty name
      // gives just .bcp.
      Utility.Utility.SetProjectFileNameGlobal(manifest.GetName() + ".bcp");
    }

    private void ReadSourceProjectArchive()
    {
      // FileShare.Read lets other readers open the archive at the same time; the archive is closed
      // again before any directory is created.
      using (FileStream loadFile = File.Open(sourceProjectPath, FileMode.Open, FileAccess.Read, FileShare.Read))
      using (ZipArchive archive = new ZipArchive(loadFile))
      { 
        // Entries are sorted by case-sensitive substring tests on the full name, and the first
        // test that matches wins: an entry named modelgroups/links.xml counts as a model group
        // because that test comes before the links test.
        foreach (ZipArchiveEntry entry in archive.Entries)
        {
          if (entry.FullName.Contains("modelreferences"))
          {
            ModelReference modelReferenceObject = CreateModelReferenceObject(entry);
            // Parse failures come back as empty objects and are dropped here, so the lists hold
            // only usable entries.
            if (!modelReferenceObject.IsEmpty())
            {
              modelReferences.Add(modelReferenceObject);
            }
          }
          else if (entry.FullName.Contains("modelgroups"))
          {
            ModelGroup modelGroupObject = CreateModelGroupObject(entry);
            if (!modelGroupObject.IsEmpty())
            {
              modelGroups.Add(modelGroupObject);
            }
          }
          else if (entry.FullName.Contains("links"))
          {
            Links linkObject = CreateLinkObject(entry);
            if (!linkObject.IsEmpty())
            {
              links.Add(linkObject);
            }
          }
          else if (entry.FullName.Contains("Manifest.info"))
          {
            manifest = CreateManifest(entry);
            ProjectName = manifest.GetName();
          }
        }
      }
    }

    /// <summary>
    /// Any exception, including a missing ModelFile element (the node list indexer then yields
    /// null), is logged and turned into an empty reference.
    /// </summary>
    private ModelReference CreateModelReferenceObject(ZipArchiveEntry entry)
    {
      try
      {
        return TryCreateModelReferenceObject(entry);
      }
      catch (Exception e)
      {
        SharedPrivivexLogging.Log.Write(e.Message + Environment.NewLine + e.StackTrace);
        return new ModelReference();
      }
    }

    private ModelReference TryCreateModelReferenceObject(ZipArchiveEntry entry)
    {
      Stream stream = entry.Open();
      XmlDocument xmlDocument = new XmlDocument();
      // With no resolver, loading does not fetch external DTDs or entities named in the entry.
      xmlDocument.XmlResolver = null;
      xmlDocument.Load(stream);
      // Only the first ModelFile element is used; one with no children gives an empty reference,
      // which the caller drops.
      XmlNode modelReferenceNode = xmlDocument.GetElementsByTagName("ModelFile")[0];
      if (!modelReferenceNode.HasChildNodes)
      {
        return new ModelReference();
      }

      string name = string.Empty;
      string location = string.Empty;
      string originalLocation = string.Empty;
      Vector position = new Vector();
      Vector axisX = new Vector();
      Vector axisY = new Vector();
      Vector axisZ = new Vector();
      string modelFileIdentifier = string.Empty;
      string modelIdentifier = string.Empty;
      // Children are matched by exact name; missing ones keep the empty string or zero vector set
      // above, and unknown ones are ignored.
      foreach (XmlNode node in modelReferenceNode.ChildNodes)
      {
        if (node.Name == "Identifier")
        {
          // This Identifier is what link To entries are matched against in FindModelReference, not
          // ModelIdentifier.
          modelFileIdentifier = node.InnerText;
        }
        else if (node.Name == "Name")
        {
          name = node.InnerText;
        }
        else if (node.Name == "Location")
        {
          location = node.InnerText;
        }
        else if (node.Name == "OriginalLocation")
        {
          originalLocation = node.InnerText;
        }
        else if (node.Name == "ModelIdentifier")
        {
          modelIdentifier = node.InnerText;
        }
        else if (node.Name == "Position")
        {
          position = CreateVectorObject(node);
        }
        else if (node.Name == "AxisX")
        {
          axisX = CreateVectorObject(node);
        }
        else if (node.Name == "AxisY")
        {
          axisY = CreateVectorObject(node);
        }
        else if (node.Name == "AxisZ")
        {
          axisZ = CreateVectorObject(node);
        }
      }

      return new ModelReference(name, location, originalLocation, position, axisX, axisY, axisZ, modelFileIdentifier, modelIdentifier);
    }

    /// <summary>
    /// Parses with the invariant culture, so 1234.5 is read with a dot on every machine; a missing
    /// component stays 0, and malformed text throws, which the wrapper turns into an empty
    /// reference.
    /// </summary>
    private Vector CreateVectorObject(XmlNode node)
    {
      double x = 0.0;
      double y = 0.0;
      double z = 0.0;
      foreach (XmlNode vector in node.ChildNodes)
      {
        if (vector.Name == "X")
        {
          x = double.Parse(vector.InnerText, CultureInfo.InvariantCulture);
        }
        else if (vector.Name == "Y")
        {
          y = double.Parse(vector.InnerText, CultureInfo.InvariantCulture);
        }
        else if (vector.Name == "Z")
        {
          z = double.Parse(vector.InnerText, CultureInfo.InvariantCulture);
        }
      }

      return new Vector(x, y, z);
    }

    private ModelGroup CreateModelGroupObject(ZipArchiveEntry entry)
    {
      try
      {
        return TryCreateModelGroupObject(entry);
      }
      catch (Exception e)
      {
        SharedPrivivexLogging.Log.Write(e.Message + Environment.NewLine + e.StackTrace);
        return new ModelGroup();
      }
    }

    private ModelGroup TryCreateModelGroupObject(ZipArchiveEntry entry)
    {
      Stream stream = entry.Open();
      XmlDocument xmlDocument = new XmlDocument();
      xmlDocument.XmlResolver = null;
      xmlDocument.Load(stream);
      XmlNode modelGroupNode = xmlDocument.GetElementsByTagName("ModelGroup")[0];
      if (!modelGroupNode.HasChildNodes)
      {
        return new ModelGroup();
      }

      string name = string.Empty;
      string identifier = string.Empty;
      foreach (XmlNode node in modelGroupNode.ChildNodes)
      {
        if (node.Name == "Identifier")
        {
          identifier = node.InnerText;
        }
        else if (node.Name == "Name")
        {
          // The name becomes a directory name, so nine characters Windows forbids in file names
          // are replaced: Level 1/2 becomes Level 1-2.
          name = Utility.Utility.CleanFileNameString(node.InnerText);
        }
      }

      return new ModelGroup(identifier, name);
    }

    private Links CreateLinkObject(ZipArchiveEntry entry)
    {
      try
      {
        return TryCreateLinkObject(entry);
      }
      catch (Exception e)
      {
        SharedPrivivexLogging.Log.Write(e.Message + Environment.NewLine + e.StackTrace);
        return new Links();
      }
    }

    private Links TryCreateLinkObject(ZipArchiveEntry entry)
    {
      Stream stream = entry.Open();
      XmlDocument xmlDocument = new XmlDocument();
      xmlDocument.XmlResolver = null;
      xmlDocument.Load(stream);
      // Only the first Link element is read.
      XmlNode linkNode = xmlDocument.GetElementsByTagName("Link")[0];
      if (!linkNode.HasChildNodes)
      {
        return new Links();
      }

      string typeName = string.Empty;
      string modelGroupGuid = string.Empty;
      List<string> modelReferencesGuids = new List<string>();
      foreach (XmlNode node in linkNode.ChildNodes)
      {
        if (node.Name == "TypeName")
        {
          // A link whose TypeName is not modelfiles is returned empty and so dropped, wherever
          // TypeName appears among the children; a link without any TypeName element is kept with
          // an empty type name.
          if(node.InnerText != "modelfiles")
          {
            return new Links();
          }
          else
          {
                typeName = node.InnerText;
          }
        }
        else if (node.Name == "From")
        {
          modelGroupGuid = node.InnerText;
        }
        else if (node.Name == "To")
        {
          // Each child of To adds its text as one model reference identifier, in document order,
          // which is also the order the files are extracted and listed.
          foreach (XmlNode guid in node.ChildNodes)
          {
            modelReferencesGuids.Add(guid.InnerText);
          }
        }
      }

      return new Links(typeName, modelGroupGuid, modelReferencesGuids);
    }

    private Manifest CreateManifest(ZipArchiveEntry entry)
    {
      try
      {
        return TryCreateManifest(entry);
      }
      catch (Exception e)
      {
        SharedPrivivexLogging.Log.Write(e.Message + Environment.NewLine + e.StackTrace);
        return new Manifest();
      }
    }

    /// <summary>
    /// Reads the name and user name from the first Project element.
    /// </summary>
    private Manifest TryCreateManifest(ZipArchiveEntry entry)
    {
      Stream stream = entry.Open();
      XmlDocument xmlDocument = new XmlDocument();
      xmlDocument.XmlResolver = null;
      xmlDocument.Load(stream);
      XmlNode manifestNode = xmlDocument.GetElementsByTagName("Project")[0];
      if (!manifestNode.HasChildNodes)
      {
        return new Manifest();
      }

      string name = string.Empty;
      string userName = string.Empty;
      foreach (XmlNode node in manifestNode.ChildNodes)
      {
        if (node.Name == "Name")
        {
          name = node.InnerText;
        }
        else if (node.Name == "UserName")
        {
          userName = node.InnerText;
        }
      }

      // A missing name or user name is only logged; the manifest is still returned as non-empty,
      // so an unnamed project continues with an empty name.
      if (string.IsNullOrEmpty(name))
      {
        SharedPrivivexLogging.Log.Write("Couldn't find name in manifest file " + entry.FullName + "!");
      }

      if (string.IsNullOrEmpty(userName))
      {
        SharedPrivivexLogging.Log.Write("Couldn't find username in manifest file " + entry.FullName + "!");
      }

      return new Manifest(name, userName);
    }

    private void CreateTargetProjectDirectory()
    {
      Utility.Utility.CreateDirectory(targetProjectPath);
    }
   
    /// <summary>
    /// Groups whose cleaned names are equal share one directory; creation failures are logged
    /// inside Utility.CreateDirectory, and extracting into that directory later fails and is logged
    /// too.
    /// </summary>
    private void CreateModelGroupsDirectories()
    {
      foreach (ModelGroup modelGroup in modelGroups)
      {
        Utility.Utility.CreateDirectory(Path.Combine(targetProjectPath, modelGroup.GetName()));
      }
    }

    /// <summary>
    /// A model that fails to extract is logged and left out; the others are still extracted.
    /// </summary>
    private void CopyIfcFilesToModelGroupDirectories()
    {
      try
      {
        TryCopyIfcFilesToModelGroupDirectories();
      }
      catch (Exception e)
      {
        SharedPrivivexLogging.Log.Write(e.Message + Environment.NewLine + e.StackTrace);
      }
    }

    /// <summary>
    /// For each group, the first link whose From equals the group identifier supplies the model
    /// identifiers, and each resolved model is written to target/group name/model name; groups
    /// without a link and identifiers without a model are logged and skipped.
    /// </summary>
    private void TryCopyIfcFilesToModelGroupDirectories()
    {
      foreach (ModelGroup modelGroup in modelGroups)
      {
        Links link = FindLink(modelGroup);
        if (link.IsEmpty())
        {
          SharedPrivivexLogging.Log.Write("Could not find link for modelgroup " + modelGroup.GetName());
          continue;
        }

        foreach (string modelReferenceGuid in link.GetModelReferencesGuids())
        {
          ModelReference modelReference = FindModelReference(modelReferenceGuid);
          if (modelReference.IsEmpty())
          {
            SharedPrivivexLogging.Log.Write("Could not find model reference for model " + modelReferenceGuid);
            continue;
          }

          // Model names are not cleaned like group names, so a name such as ..\x.ifc or an
          // absolute path can resolve outside the target; ExtractArchiveEntry refuses such paths.
          string extractPath = Path.Combine(targetProjectPath, modelGroup.GetName(), modelReference.GetName());
          try
          {
            ExtractArchiveEntry(modelReference.GetLocation(), extractPath);
          }
          catch (Exception e)
          {
            SharedPrivivexLogging.Log.Write(e.Message + Environment.NewLine + e.StackTrace);
          }
        }
      }
    }

    /// <summary>
    /// Linear search returning the first match, or an empty Links that callers test with IsEmpty.
    /// </summary>
    private Links FindLink(ModelGroup modelGroup)
    {
      string modelGroupGuid = modelGroup.GetIdentifier();
      foreach (Links link in links)
      {
        if (link.GetModelGroupGuid() == modelGroupGuid)
        {
          return link;
        }
      }
      return new Links();
    }

    /// <summary>
    /// Matches on the model file Identifier; returns the first match or an empty reference.
    /// </summary>
    private ModelReference FindModelReference(string identifier)
    {
      foreach (ModelReference modelReference in modelReferences)
      {
        if (modelReference.GetIdentifier() == identifier)
        {
          return modelReference;
        }
      }
      return new ModelReference();
    }

    /// <summary>
    /// The archive is reopened for every file. A file left by an earlier import is overwritten;
    /// one written by this run for another model of the same name is not: ExtractToFile then
    /// throws, and the caller catches that.
    /// </summary>
    private void ExtractArchiveEntry(string fullName, string extractPath)
    {
      // Paths outside the target folder are logged and skipped before the archive is opened.
      if (!IsInsideTargetProject(extractPath))
      {
        SharedPrivivexLogging.Log.Write("Extract path " + extractPath + " is outside of the target project folder");
        return;
      }

      using (FileStream loadFile = File.Open(sourceProjectPath, FileMode.Open, FileAccess.Read, FileShare.Read))
      using (ZipArchive archive = new ZipArchive(loadFile))
      { 
        foreach (ZipArchiveEntry entry in archive.Entries)
        {
          // Exact, case-sensitive match of the entry's full name against the Location read from
          // the model reference.
          if (entry.FullName == fullName)
          {
            // Overwrite is allowed only for a path not yet written in this run, and the path is
            // then recorded once per write, which TryCreateIfcFilesData counts on.
            entry.ExtractToFile(extractPath, !extractedPaths.Contains(extractPath));
            extractedPaths.Add(extractPath);
          }
        }
      }
    }

    /// <summary>
    /// Both paths are resolved to full form and compared as a case-insensitive prefix. The
    /// separator added to the base matters: with target C:\Proj, C:\Proj\G\a.ifc passes, but
    /// C:\Proj2\a.ifc fails because it does not start with C:\Proj\. An empty target stands for the
    /// current directory.
    /// </summary>
    private bool IsInsideTargetProject(string path)
    {
      string basePath = string.IsNullOrEmpty(targetProjectPath) ? "." : targetProjectPath;
      string fullBasePath = Path.GetFullPath(basePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
      string fullPath = Path.GetFullPath(path);
      return fullPath.StartsWith(fullBasePath, StringComparison.OrdinalIgnoreCase);
    }

    private void CreateIfcFilesData()
    {
      try
      {
        TryCreateIfcFilesData();
      }
      catch (Exception e)
      {
        SharedPrivivexLogging.Log.Write(e.Message + Environment.NewLine + e.StackTrace);
      }
    }

    /// <summary>
    /// Only the models whose file this run extracted are recorded.
    /// </summary>
    private void TryCreateIfcFilesData()
    {
      // Walks groups, links and references exactly as the copy step did, so each model resolves to
      // the same path it was extracted to.
      foreach (ModelGroup modelGroup in modelGroups)
      {
        Links link = FindLink(modelGroup);
        if (link.IsEmpty())
        {
          SharedPrivivexLogging.Log.Write("Could not find link for modelgroup " + modelGroup.GetName());
          continue;
        }

        foreach (string modelReferenceGuid in link.GetModelReferencesGuids())
        {
          ModelReference modelReference = FindModelReference(modelReferenceGuid);
          if (modelReference.IsEmpty())
          {
            SharedPrivivexLogging.Log.Write("Could not find model reference for model " + modelReferenceGuid);
            continue;
          }

          string path = Path.Combine(targetProjectPath, modelGroup.GetName(), modelReference.GetName());
          // Removing the path instead of just checking for it uses up one record per write: when
          // two models resolve to the same path, only the first extraction succeeded, so only one
          // of them is listed.
          if (!extractedPaths.Remove(path))
          {
            continue;
          }
          // These four appends belong together; they keep the public lists parallel.
          IfcFilesPaths.Add(path);
          IfcFilesPrefix.Add(modelGroup.GetName());
          double[] translations = CreateTranslationCoordinates(modelReference);
          IfcFilesTranslations.Add(translations);
          Vector axisX = modelReference.GetAxisX();
          Vector axisY = modelReference.GetAxisY();
          Vector axisZ = modelReference.GetAxisZ();
          string rotation = Utility.Utility.CalculateAngleForAxis(axisX, axisY, axisZ);
          // The angle arrives as an invariant-culture string and is parsed back with the same
          // culture; an X axis of (1, 1, 0) gives about -0.7854.
          double rotationAsData = double.Parse(rotation, CultureInfo.InvariantCulture);
          IfcFilesRotations.Add(rotationAsData);
        }
      }
    }

    /// <summary>
    /// Treats the stored position as millimetres and divides it into the chosen unit: position
    /// (1000, 2000, 500) with Meters gives 1, 2 and 0.5, returned as (1, 0.5, -2). An unknown unit
    /// leaves all three at zero.
    /// </summary>
    private double[] CreateTranslationCoordinates(ModelReference modelReference)
    {
      double xTranslation = 0.0;
      double yTranslation = 0.0;
      double zTranslation = 0.0;

      if (IsMeters())
      {
        xTranslation = modelReference.GetPosition().GetX() / 1000.0;
        yTranslation = modelReference.GetPosition().GetY() / 1000.0;
        zTranslation = modelReference.GetPosition().GetZ() / 1000.0;
      }

      if (IsMillimeters())
      {
        xTranslation = modelReference.GetPosition().GetX();
        yTranslation = modelReference.GetPosition().GetY();
        zTranslation = modelReference.GetPosition().GetZ();
      }

      if (IsFeet())
      {
        xTranslation = modelReference.GetPosition().GetX() / 304.8;
        yTranslation = modelReference.GetPosition().GetY() / 304.8;
        zTranslation = modelReference.GetPosition().GetZ() / 304.8;
      }

      if (IsInches())
      {
        xTranslation = modelReference.GetPosition().GetX() / 25.4;
        yTranslation = modelReference.GetPosition().GetY() / 25.4;
        zTranslation = modelReference.GetPosition().GetZ() / 25.4;
      }

      // Reorders the axes so the second value is the source Z and the third is the negated source
      // Y.
      return new[] { xTranslation, zTranslation, -yTranslation };
    }

    /// <summary>
    /// Each unit test is an exact, case-sensitive string comparison, so at most one of the four is
    /// true.
    /// </summary>
    private bool IsMeters()
    {
      return linearDimensionUnit == "Meters";
    }

    private bool IsMillimeters()
    {
      return linearDimensionUnit == "Millimeters";
    }

    private bool IsFeet()
    {
      return linearDimensionUnit == "Feet";
    }

    private bool IsInches()
    {
      return linearDimensionUnit == "Inches";
    }
  }
}
