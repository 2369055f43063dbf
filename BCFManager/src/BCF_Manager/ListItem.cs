/*
 * Pairs a name with a tag string, and ToString returns the name.
 */
namespace BCF_Manager
{
	class ListItem
	{
		public string Name;
		public string Tag;

		public ListItem(string name, string tag)
		{
			Name = name;
			Tag = tag;
		}

		override public string ToString()
		{
			return Name;
		}
	}
}
