using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Threading;
using BCFMCore;

namespace BCF_Manager
{
    /// <summary>
    /// Container to be put directly in ComboBox items
    /// </summary>
    [Serializable]
    public class ComboBoxItem
    {
        /// <summary>
        /// Value to be displayed in ComboBox text
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// To keep track of the corresponding index in a corresponding select function
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// To be displayed next to ComboBox text
        /// </summary>
        public System.Drawing.Image Image { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="value">String value to be displayed</param>
        /// <param name="index">Index value for corresponding index in corresponding select function</param>
        /// <param name="image">Image to displayed next to ComboBox text</param>
        public ComboBoxItem(object value, int index, Image image)
        {
            this.Value = value;
            this.Index = index;
            this.Image = image;
        }

        /// <summary>
        /// Text to be displayed in a ComboBox
        /// </summary>
        /// <returns>String value to be used in a ComboBox</returns>
        public override string ToString()
        {
            // Value must be non-null whenever the item is displayed, because ToString is called on
            // it unguarded.
            return Value.ToString();
        }
    }

    /// <summary>
    /// Controller for ComboBox content management
    /// </summary>
    /// <typeparam name="TComboBoxItem">Item type</typeparam>
    public class ComboCollection<TComboBoxItem> : System.Collections.CollectionBase
    {
        /// <summary>
        /// Replaces the collection of items in a ComboBox with the internal one
        /// </summary>
        public System.Windows.Forms.ComboBox.ObjectCollection ItemsBase { get; set; }

        /// <summary>
        /// Gives the item out of a collection at the given index
        /// </summary>
        /// <param name="index">Index of item</param>
        /// <returns></returns>
        public ComboBoxItem this[int index]
        {
            get
            {
                // Throws InvalidCastException if the ComboBox holds an item that is not a
                // ComboBoxItem.
                return (ComboBoxItem)ItemsBase[index];
            }
            set
            {
                // Replacing an item through this setter does not raise UpdateItems.
                ItemsBase[index] = value;
            }
        }

        /// <summary>
        /// Called whenever the items of the collection change
        /// </summary>
        public System.EventHandler UpdateItems;

        /// <summary>
        /// Add item in collection
        /// </summary>
        /// <param name="value">Item</param>
        /// <returns>Index of item</returns>
        public int Add(ComboBoxItem value)
        {
            // ItemsBase and UpdateItems must both be assigned before any change. UpdateItems is
            // invoked without a null check.
            int i = ItemsBase.Add(value);
            // The event always passes null as its EventArgs.
            UpdateItems(this, null);
            return i;
        }

        /// <summary>
        /// Provide index of item
        /// </summary>
        /// <param name="value">Item</param>
        /// <returns>Index of item</returns>
        public int IndexOf(ComboBoxItem value)
        {
            return ItemsBase.IndexOf(value);
        }

        /// <summary>
        /// Add item at specific place
        /// </summary>
        /// <param name="index">Index to place item</param>
        /// <param name="value">Item</param>
        public void Insert(int index, ComboBoxItem value)
        {
            ItemsBase.Insert(index, value);
            UpdateItems(this, null);
        }

        /// <summary>
        /// Remove an item
        /// </summary>
        /// <param name="value">Item to be removed</param>
        public void Remove(ComboBoxItem value)
        {
            ItemsBase.Remove(value);
            UpdateItems(this, null);
        }

        /// <summary>
        /// Test whether item is in collection
        /// </summary>
        /// <param name="value">Item to be checked</param>
        /// <returns>Item in collection?</returns>
        public bool Contains(ComboBoxItem value)
        {
            return ItemsBase.Contains(value);
        }

        /// <summary>
        /// Test amount of items in collection
        /// </summary>
        /// <returns>Number of items in the collection</returns>
        public int Count()
        {
            // Counts ItemsBase. The inherited CollectionBase list is never filled by this class.
            return ItemsBase.Count;
        }

        /// <summary>
        /// Clear collection
        /// </summary>
        new public void Clear()
        {
            // "new" hides CollectionBase.Clear. A call through a CollectionBase reference clears
            // only the base list, not ItemsBase, and raises no UpdateItems.
            ItemsBase.Clear();
            UpdateItems(this, null);
        }
        
    }
}
