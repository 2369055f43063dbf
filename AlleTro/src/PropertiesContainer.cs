using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace AlleTro
{
    /// <summary>
    /// Holds the four property layouts (properties, smart view, clash rule and table properties)
    /// and shows one of them at a time; the form moves it to the tab that is open.
    /// </summary>
    internal class PropertiesContainer : Panel
    {
        /// <summary>Shows the layout named by the type's description and hides the others.</summary>
        public void Show(PropertiesType type)
        {
            FieldInfo field = typeof(PropertiesType).GetField(type.ToString());
            string name = ((DescriptionAttribute)field.GetCustomAttribute(typeof(DescriptionAttribute))).Description;
            foreach (Control layout in Controls)
            {
                layout.Visible = layout.Name == name;
            }
        }
    }
}
