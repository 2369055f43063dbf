using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics.Contracts;
using System.Security.Cryptography;

namespace BCF_Manager
{
	/// <summary>
	/// Handles the saving and loading of user settings that shouldn't be project specific.
	/// </summary>
	public sealed class PersistentSettingsStorage : IXmlSerializable
	{
		/// <summary>
		/// Fixed (empty) Guid used for persisting settings of 'offline' issues
		/// </summary>
		public static readonly string OFFLINE_PROJECT_UUID = new Guid(0, 0, 0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00).ToString("D");
		/// <summary>
		/// Name of the group that holds issue-grid column states. Group lookups ignore case, so any
		/// casing of this name reaches the same group.
		/// </summary>
		public static readonly string ISSUE_COLUMNS_STATE_GROUP = "IssueGridColumns";

		/// <summary>
		/// The root element name is shared by the XmlRootAttribute in Save and Load, the checks in
		/// ReadXml and the stub file written by EnsureStorageExists. Change all of them together or
		/// existing files stop loading.
		/// </summary>
		private static readonly string XML_ROOT_ELEMENT_NAME = "Settings";
		
		/// <summary>
		/// Group names are compared ignoring case under the current culture, so "Grid" and "grid"
		/// refer to one group.
		/// </summary>
		private Dictionary<string, SettingsGroup> mSettingGroups = new Dictionary<string, SettingsGroup>(StringComparer.CurrentCultureIgnoreCase);

		/// <summary>
		/// Retrieves the mangled file name in which the settings are stored for a given extension
		/// </summary>
		public string StorageFilename { get; private set; }

		/// <summary>
		/// Instances come only from Get, which sets StorageFilename. Nothing is read from disk
		/// until Load is called.
		/// </summary>
		private PersistentSettingsStorage()
		{
		}

		public delegate void HandleExceptionDelegate(Exception ex);

		/// <summary>
		/// Calculates the user id used in this application. This id is used to determine the location of the persisted settings
		/// </summary>
		public static string GeneratePersistUserId(string email)
		{
			// The result is always 40 uppercase hex characters: 20 SHA-1 bytes at two characters
			// each, so byte 0x0A becomes "0A". A null email throws before hashing.
			using (SHA1CryptoServiceProvider sha = new SHA1CryptoServiceProvider())
			{
				byte[] emailBytes = Encoding.UTF8.GetBytes(email.ToLower());  // Make sure its lower case to avoid casing differences across file systems
				byte[] hash = sha.ComputeHash(emailBytes);
				return string.Join("", hash.Select(x => x.ToString("X2")));
			}
		}

		/// <summary>
		/// Creates/returns a PersistestSettingsStorage instance. Will create any necessary folders to allow for storing a file for this.
		/// </summary>
		public static PersistentSettingsStorage Get(string settingsRoot, string userGuid, string projectGuid)
		{
			string fname = Path.Combine(Path.Combine(settingsRoot, userGuid), Path.ChangeExtension(projectGuid, ".xml"));
			return new PersistentSettingsStorage() { StorageFilename = fname };
		}

		public DataGridColumnStateGroup CreateColumnSettingsGroup(string name)
		{
			SettingsGroup grp;
			// If a plain SettingsGroup already uses this name, it is replaced by an empty column
			// group and its values are lost.
			if (mSettingGroups.TryGetValue(name, out grp) && grp is DataGridColumnStateGroup)
			{
				// group already exists and is a column state group
				return grp as DataGridColumnStateGroup;
			}
			grp = new DataGridColumnStateGroup(name);
			mSettingGroups[name] = grp;
			return grp as DataGridColumnStateGroup;		
		}

		public SettingsGroup this[string groupName]
		{
			get 
			{
				// A missing group yields null, not a new group; callers must check.
				if (!mSettingGroups.TryGetValue(groupName, out SettingsGroup grp))
				{
					return null;
				}
				return grp;
			}
			set
			{
				mSettingGroups[groupName] = value;
			}
		}

		/// <summary>
		/// Saves the settings in this object to the settings file matching the given extension
		/// </summary>
		/// <param name="exceptionHandler">Called if an error is raised while saving</param>
		/// <returns>Return true when settings successfully persisted</returns>
		public bool Save(HandleExceptionDelegate exceptionHandler)
		{
			// If the folder or stub file cannot be created, this returns false without calling
			// exceptionHandler.
			if (!EnsureStorageExists()) { return false; }
			XmlRootAttribute root = new XmlRootAttribute(XML_ROOT_ELEMENT_NAME);
			XmlAttributeOverrides xao = new XmlAttributeOverrides();
			ICollection<Type> extraTypes = new List<Type>() { typeof(SettingsGroup), typeof(DataGridColumnStateGroup), typeof(DataGridColumnState) };
			bool result = false;
			try
			{
				// The root override makes the serializer write a "Settings" element with no
				// namespace around whatever WriteXml emits. ReadXml expects exactly that element.
				XmlSerializer xml = new XmlSerializer(this.GetType(), xao, extraTypes.ToArray(), root, "");
				// StreamWriter overwrites the whole file, so groups that are not in memory are
				// dropped from disk.
				using (TextWriter textWriter = new StreamWriter(StorageFilename))
				{
					xml.Serialize(textWriter, this);
				}
				result = true;
			}
			catch (Exception ex)
			{
				exceptionHandler?.Invoke(ex);
			}
			return result;
		}

		/// <summary>
		/// Loads the settings from the settings file matching the given extension
		/// </summary>
		/// <param name="exceptionHandler">Called if an error is raised trying to load the settings</param>
		/// <returns>Return true when settings successfully loaded</returns>
		public bool Load(HandleExceptionDelegate exceptionHandler)
		{
			// No actual error raised if it doesn't exist
			if (!File.Exists(StorageFilename)) { return false; }
			// Groups are cleared before parsing. If parsing fails, this instance is left empty
			// rather than holding its old groups.
			mSettingGroups.Clear();
			XmlRootAttribute root = new XmlRootAttribute(XML_ROOT_ELEMENT_NAME);
			XmlAttributeOverrides xao = new XmlAttributeOverrides();
			ICollection<Type> extraTypes = new List<Type>() { typeof(SettingsGroup), typeof(DataGridColumnStateGroup), typeof(DataGridColumnState) };
			bool result = false;
			try
			{
				XmlSerializer xml = new XmlSerializer(this.GetType(), xao, extraTypes.ToArray(), root, "");
				using (XmlTextReader textReader = new XmlTextReader(StorageFilename))
				{
					// Any document that contains a DTD makes Deserialize throw, and the exception
					// goes to exceptionHandler.
					textReader.DtdProcessing = DtdProcessing.Prohibit;
					PersistentSettingsStorage tempInstance = xml.Deserialize(textReader) as PersistentSettingsStorage;
					// Groups are taken over from a temporary instance. A null result throws inside
					// the try and is reported to the handler.
					mSettingGroups = tempInstance.mSettingGroups;
				}
				result = true;
			}
			catch (Exception ex)
			{
				exceptionHandler?.Invoke(ex);
			}
			return result;
		}

		#region IXmlSerializable members

		public System.Xml.Schema.XmlSchema GetSchema()
		{
			return (null);
		}

		public void ReadXml(System.Xml.XmlReader reader)
		{
			try
			{
				// Cause we don't derive ourselves we can't use the typical behaviour existing serialize classes use of having the ReadXml calling reader.ReadStartElement()
				// and having it returning true because we are at the root node from the beginning
				if (reader.NodeType != XmlNodeType.Element) { throw new Exception(XmlHelpers.EX_WRONG_NODE_TYPE); }
				// Deserialize hands over the reader positioned on the Settings start tag itself,
				// not on its first child.
				if (!reader.Name.Equals(XML_ROOT_ELEMENT_NAME)) { throw new Exception(XmlHelpers.EX_WRONG_ELEMENT_NAME); };
				if (reader.IsEmptyElement)
				{
					// An empty root, such as the stub file, holds no groups and has no end tag.
					reader.Read();
					return;
				}
				reader.ReadStartElement(XML_ROOT_ELEMENT_NAME);
				reader.SkipWS();

				// Sanity check we at the expected element
				// According to MSDN we should start at the inner element immediately. NodeType should be XmlNodeType.Element
				do
				{
					if (reader.NodeType != XmlNodeType.Element) { throw new Exception(XmlHelpers.EX_WRONG_NODE_TYPE); }
					if (reader.Name.Equals(typeof(SettingsGroup).Name) || reader.Name.Equals(typeof(DataGridColumnStateGroup).Name))
					{
						if (!reader.HasAttributes) { throw new Exception(XmlHelpers.EX_HAS_NO_ATTRIBUTES); };
						SettingsGroup sg;

						if (reader.Name.Equals(typeof(SettingsGroup).Name))
						{
							sg = new SettingsGroup("");
						}
						else
						{
							sg = new DataGridColumnStateGroup("");
						}
						
						sg.ReadXml(reader);
						// Groups whose names differ only in case collapse, and the last one read
						// wins.
						mSettingGroups[sg.Name] = sg;
					}
					else
					{
						reader.Skip();
						reader.SkipWS();
					}
				} while (reader.NodeType == XmlNodeType.Element);

				// Make sure we have the expected end element name at the current node		
				if (reader.NodeType != XmlNodeType.EndElement) { throw new Exception(XmlHelpers.EX_WRONG_NODE_TYPE); }
				if (!reader.Name.Equals(XML_ROOT_ELEMENT_NAME)) { throw new Exception(XmlHelpers.EX_WRONG_ELEMENT_NAME); };
				
				// Emulate reader.ReadEndElement() in a peculiar way. We "require" this call in XmlSerializer.Deserialize() to be succesfull
				// The call will tell the XmlSerializer.Deserializer that it has successfully deserialied this object
				// Lovely! All of this cause we have another class that derives from the two classes SettingsGroup and DataGridColumnStateGroup
				// This will make the reader.ReadStartElement()/reader.ReadEndElement() methods misbehave!
				// Since we don't really have to do anything on this level of the deserialisation anyway (lucky us, read carefully below!)
				// we just tell the XML reader we are done with this entity and pretend during deserialization that we have actually 
				// read the element with a call to reader.ReadEndElement()
				reader.Read();
				// The Settings element must be the last node in the document; anything after it
				// fails the load.
				if (reader.NodeType != XmlNodeType.None) { throw new Exception(XmlHelpers.EX_WRONG_NODE_TYPE); }
			}
			catch
			{
				throw;
			}
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			// Don't wrap our content in an start or end element on purpose. We deal with it in ReadXml
			// Note that according to MSDN we already are inside a custom root element and just need to
			// take care of writing out the data the inner elements

			// The Dictionary<,>.GetEnumeration() method does not guarantee an order of the items returned in the enumeration, so we are save to use this
			foreach (var kvp in mSettingGroups)
			{
				// Each group writes its own element named after its runtime type. ReadXml uses
				// that name to choose which class to create.
				kvp.Value.WriteXml(writer);
			}
		}

		#endregion


		#region private helpers

		// Attempts to create the storage directory and file for this setting storage instance.
		private bool EnsureStorageExists()
		{
			if (File.Exists(StorageFilename)) { return true; }  // we are done already
			string folder = Path.GetDirectoryName(StorageFilename);
			try
			{
				// CreateDirectory does nothing if the folder already exists.
				Directory.CreateDirectory(folder);
				XmlDocument dummyDoc = new XmlDocument();
				dummyDoc.AppendChild(dummyDoc.CreateXmlDeclaration("1.0", "utf-8", "yes"));
				dummyDoc.AppendChild(dummyDoc.CreateElement(XML_ROOT_ELEMENT_NAME));
				// The stub holds only the root element; Save overwrites it right after.
				dummyDoc.Save(StorageFilename);
			}
			catch
			{
				// Every failure is swallowed here and reported to the caller only as false.
				return false;
			}
			return true;
		}
		#endregion

	}
}
