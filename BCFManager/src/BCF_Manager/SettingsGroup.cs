using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics.Contracts;

namespace BCF_Manager
{
	/// <summary>
	/// Base for SettingsGroup classes. Holds the group name.
	/// </summary>
	public abstract class SettingsGroupBase
	{
		/// <summary>
		/// Get the group name for this instance
		/// </summary>
		public string Name { get; protected set; }
		/// <summary>
		/// Name may be empty at construction; ReadXml sets it from the Name attribute.
		/// </summary>
		protected SettingsGroupBase(string name)
		{
			Name = name;
		}
	}
	
	/// <summary>
	/// With this class we basically implement support for a simple key-value pair storage for settings used throughout this application
	/// It implements its own Xml serializable methods to accomplish this.
	/// </summary>
	public class SettingsGroup : SettingsGroupBase, IXmlSerializable
	{
		/// <summary>
		/// The element and attribute names below are shared by ReadXml and WriteXml. Renaming one
		/// makes existing files unreadable.
		/// </summary>
		private static readonly string XML_ELEMENT_SETTING = "Setting";
		private static readonly string XML_ATTR_NAME = "Name";
		private static readonly string XML_ATTR_TYPE = "Type";
		private static readonly string XML_ATTR_VALUE = "Value";

		/// <summary>
		/// A missing key yields null. Assigning null keeps the key, but WriteXml skips null values,
		/// so they are not persisted.
		/// </summary>
		public object this[string key]
		{
			get
			{
				if (!storage.TryGetValue(key, out object val))
				{
					return null;
				}
				return val;
			}
			set
			{
				storage[key] = value;
			}
		}

		/// <summary>
		/// Tests whether this storage instance Contains the given key
		/// </summary>
		public bool Contains(string key)
		{
			return storage.ContainsKey(key);
		}

		/// <summary>
		/// Keys are compared ignoring case under the current culture.
		/// </summary>
		protected Dictionary<string, object> storage = new Dictionary<string, object>(StringComparer.CurrentCultureIgnoreCase);

		/// <summary>
		/// Default constructor. Required for Xml Serialization!
		/// </summary>
		protected SettingsGroup() : base("") { }

		internal SettingsGroup(string name) : base(name) { }


		#region IXmlSerializable Members
		public System.Xml.Schema.XmlSchema GetSchema()
		{
			return (null);
		}

		public void ReadXml(System.Xml.XmlReader reader)
		{
			// Values are cleared first, so a failed read leaves a partially filled group.
			storage.Clear();
			try
			{
				// Make sure we at the right place. (we should be at type element start)
				if (reader.NodeType != XmlNodeType.Element) { throw new Exception(XmlHelpers.EX_WRONG_NODE_TYPE); }
				// The element name must equal the runtime type name. A DataGridColumnStateGroup
				// instance therefore accepts only a DataGridColumnStateGroup element.
				if (!reader.Name.Equals(GetType().Name)) { throw new Exception(XmlHelpers.EX_WRONG_ELEMENT_NAME); }
				if (!reader.HasAttributes) { throw new Exception(XmlHelpers.EX_HAS_NO_ATTRIBUTES); }
				Name = reader.GetAttribute(XML_ATTR_NAME);
				if (Name == null)
				{
					throw new Exception(XmlHelpers.EX_HAS_NO_ATTRIBUTES);
				}
				if (reader.IsEmptyElement)
				{
					// An empty group has no children and no end tag; move on to the next sibling.
					if (!reader.Read()) { throw new Exception(XmlHelpers.EX_READ_ERROR); }
					reader.SkipWS();
					return;
				}
				// Moves past the group's start tag to its first Setting child.
				reader.ReadStartElement();
				reader.SkipWS();

				// Sanity check we at the expected element
				// According to MSDN we should start at the inner element immediately. NodeType should be XmlNodeType.Element
				do
				{
					if (reader.NodeType != XmlNodeType.Element) { throw new Exception(XmlHelpers.EX_WRONG_NODE_TYPE); }
					if (reader.Name.Equals(XML_ELEMENT_SETTING))
					{
						if (!reader.HasAttributes) { throw new Exception(XmlHelpers.EX_HAS_NO_ATTRIBUTES); }
						string key = reader.GetAttribute(XML_ATTR_NAME);
						string type = reader.GetAttribute(XML_ATTR_TYPE);
						if (key == null) { throw new Exception(XmlHelpers.EX_HAS_NO_ATTRIBUTES); }
						if (type == null) { throw new Exception(XmlHelpers.EX_HAS_NO_ATTRIBUTES); }
						// Not array friendly at all
						if(type.Equals(typeof(DataGridColumnState).Name))
						{
							// Steps from the Setting start tag into its DataGridColumnState child.
							reader.ReadStartElement();
							reader.SkipWS();
							if(!reader.Name.Equals(typeof(DataGridColumnState).Name))
							{
								throw new Exception(XmlHelpers.EX_WRONG_ELEMENT_NAME);
							}
							DataGridColumnState sgc = new DataGridColumnState();
							// The child consumes itself and any trailing whitespace. This leaves
							// the reader on the Setting end tag that is checked below.
							sgc.ReadXml(reader);
							// Duplicate keys overwrite each other; the last one read wins.
							storage[key] = sgc;
						}

						// Make sure we have the expected end element name at the current node		
						if (reader.NodeType != XmlNodeType.EndElement && !reader.IsEmptyElement) { throw new Exception(XmlHelpers.EX_WRONG_NODE_TYPE); }
						if (!reader.Name.Equals(XML_ELEMENT_SETTING)) { throw new Exception(XmlHelpers.EX_WRONG_ELEMENT_NAME); };
						// Moves past the Setting end tag to the next sibling or to the group's end
						// tag.
						if (!reader.Read()) { throw new Exception(XmlHelpers.EX_READ_ERROR); }
						reader.SkipWS();
					}
					else
					{
						reader.Skip();
						reader.SkipWS();
					}
				} while (reader.NodeType == XmlNodeType.Element);

				// Make sure we have the expected end element name at the current node		
				if (reader.NodeType != XmlNodeType.EndElement) { throw new Exception(XmlHelpers.EX_WRONG_NODE_TYPE); }
				if (!reader.Name.Equals(GetType().Name)) { throw new Exception(XmlHelpers.EX_WRONG_ELEMENT_NAME); };
				// Leaves the reader at the next group or at the Settings end tag, which is what
				// the outer ReadXml loop expects.
				if (!reader.Read()) { throw new Exception(XmlHelpers.EX_READ_ERROR); }
				reader.SkipWS();
			}
			catch
			{
				throw;
			}
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			// Element name for root element in settings file
			writer.WriteStartElement(this.GetType().Name);
			writer.WriteAttributeString(XML_ATTR_NAME, Name);

			// Null values are left out entirely, so their keys are not present after a reload.
			foreach (var kvp in storage.Where(s => s.Value != null))
			{
				writer.WriteStartElement(XML_ELEMENT_SETTING);
				writer.WriteAttributeString(XML_ATTR_NAME, kvp.Key);
				// The short type name is stored, for example "DataGridColumnState" or "Int32".
				writer.WriteAttributeString(XML_ATTR_TYPE, kvp.Value.GetType().Name);
				if (kvp.Value.GetType().IsPrimitive)
				{
					// Primitives go into a Value attribute through ToString, for example an int 5
					// is written as Value="5".
					writer.WriteAttributeString(XML_ATTR_VALUE, kvp.Value.ToString());
				}
				else if (kvp.Value is IXmlSerializable)
				{
					((IXmlSerializable)kvp.Value).WriteXml(writer);
				}
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		#endregion
	}

	/// <summary>
	/// The getter creates and stores a default state (Visible false, Width 0, DisplayIndex 0) when
	/// a column is missing. It also replaces a value of any other type. Merely reading a column
	/// therefore adds it to the next Save.
	/// </summary>
	public class DataGridColumnStateGroup : SettingsGroup
	{
		protected DataGridColumnStateGroup() : base("") { }
		internal DataGridColumnStateGroup(string name) : base(name) { }

		public new DataGridColumnState this[string columnName]
		{
			get 
			{ 
				object val = base[columnName];
				if (val is DataGridColumnState)
				{
					return val as DataGridColumnState;
				}
				else
				{
					DataGridColumnState dgcs = new DataGridColumnState();
					base[columnName] = dgcs;
					return dgcs;
				}
			}
			set { base[columnName] = value; }
		}

	}

	public class DataGridColumnState : IXmlSerializable
	{
		public bool Visible { get; set; }
		public int Width { get; set; }
		public int DisplayIndex { get; set; }

		private static readonly string XML_ATTR_VISIBLE = "Visible";
		private static readonly string XML_ATTR_WIDTH = "Width";
		private static readonly string XML_ATTR_DISPLAYINDEX = "DisplayIndex";

		// public default constructor. Required for Xml Serialization!
		public DataGridColumnState() { }

		#region IXmlSerializable Members

		public System.Xml.Schema.XmlSchema GetSchema()
		{
			return (null);
		}

		/// <summary>
		/// All three attributes are required and must parse. Negative numbers are clamped to 0, so
		/// Width="-5" loads as 0. Boolean.TryParse accepts "True" and "False" as written by
		/// WriteXml.
		/// </summary>
		public void ReadXml(System.Xml.XmlReader reader)
		{
			try
			{
				// Make sure we at the right place. (we should be at type element start)
				if (reader.NodeType != XmlNodeType.Element) { throw new Exception(XmlHelpers.EX_WRONG_NODE_TYPE); }
				if (!reader.Name.Equals(GetType().Name)) { throw new Exception(XmlHelpers.EX_WRONG_ELEMENT_NAME); }
				if (!reader.HasAttributes) { throw new Exception(XmlHelpers.EX_HAS_NO_ATTRIBUTES); }

				string displayIndex = reader.GetAttribute(XML_ATTR_DISPLAYINDEX);
				string visible = reader.GetAttribute(XML_ATTR_VISIBLE);
				string width = reader.GetAttribute(XML_ATTR_WIDTH);

				if (displayIndex == null) { throw new Exception(XmlHelpers.EX_HAS_NO_ATTRIBUTES); }
				if (visible == null) { throw new Exception(XmlHelpers.EX_HAS_NO_ATTRIBUTES); }
				if (width == null) { throw new Exception(XmlHelpers.EX_HAS_NO_ATTRIBUTES); }

				int displayIndexIntVal = -1;
				bool visibleBoolVal;
				int widthIntVal = -1;
				if (!Int32.TryParse(displayIndex, out displayIndexIntVal)) { throw new Exception(XmlHelpers.EX_VALUE_CONVERSION_ERROR); }
				if (!Int32.TryParse(width, out widthIntVal)) { throw new Exception(XmlHelpers.EX_VALUE_CONVERSION_ERROR); }
				if (!Boolean.TryParse(visible, out visibleBoolVal)) { throw new Exception(XmlHelpers.EX_VALUE_CONVERSION_ERROR); }

				DisplayIndex = Math.Max(displayIndexIntVal, 0);
				Width = Math.Max(widthIntVal, 0);
				Visible = visibleBoolVal;

				// Relies on the element being empty, which is how WriteXml writes it (attributes
				// only), so one Read moves past it.
				if (!reader.Read()) { throw new Exception(XmlHelpers.EX_READ_ERROR); }
				reader.SkipWS();
			}
			catch
			{
				throw;
			}
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			// Element name for root element in settings file
			writer.WriteStartElement(this.GetType().Name);
			{
				// The attributes are read by name, so their order here does not matter.
				writer.WriteAttributeString(XML_ATTR_VISIBLE, Visible.ToString());
				writer.WriteAttributeString(XML_ATTR_WIDTH, Width.ToString());
				writer.WriteAttributeString(XML_ATTR_DISPLAYINDEX, DisplayIndex.ToString());
			}
			writer.WriteEndElement();
		}

		#endregion

	}

	internal static class XmlHelpers
	{
		#region Xml Serialization custom exceptions
		/// <summary>
		/// These are the messages of plain Exception instances. Callers can only tell the failures
		/// apart by message text.
		/// </summary>
		public static readonly string EX_WRONG_NODE_TYPE = "XmlReader: At wrong node type.";
		public static readonly string EX_WRONG_ELEMENT_NAME = "XmlReader: Element name wrong.";
		public static readonly string EX_HAS_NO_ATTRIBUTES = "XmlReader: Missing element attributes.";
		public static readonly string EX_READ_ERROR = "XmlReader: Xml Read error.";
		public static readonly string EX_VALUE_CONVERSION_ERROR = "XmlReader: Value conversion error.";
		#endregion


		public static void SkipWS(this XmlReader reader)
		{
			// Skips whitespace nodes only. Comments or other node types stop here and then fail
			// the node-type checks of the callers.
			while (reader.NodeType == XmlNodeType.Whitespace) { reader.Skip(); }
			// A None node gets one Skip, which advances a reader that has not started reading yet.
			if (reader.NodeType == XmlNodeType.None) { reader.Skip(); }
		}
	}
}
