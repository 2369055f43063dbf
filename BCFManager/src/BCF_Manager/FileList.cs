/*
 * Data carriers for list items and for a right-click over a selection. Each ItemData pairs a
 * BC_Issue with its item and issue indexes and its membership in the red, yellow and green
 * favorites sets. RightClickEventData groups such items with All and None flags per set.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BCF_Manager
{
    internal class ItemData
    {
        public BC_Issue Issue { get; set; }
        public int ItemIndex { get; set; }
        public uint IssueIndex { get; set; }
        public bool IsInFavoritesSetRed { get; set; }
        public bool IsInFavoritesSetYellow { get; set; }
        public bool IsInFavoritesSetGreen { get; set; }
    }

    internal class RightClickEventData
    {
        public List<ItemData> ItemData { get; set; }
        public bool AllInFavoritesSetRed { get; set; }
        public bool AllInFavoritesSetYellow { get; set; }
        public bool AllInFavoritesSetGreen { get; set; }
        public bool NoneInFavoritesSetRed { get; set; }
        public bool NoneInFavoritesSetYellow { get; set; }
        public bool NoneInFavoritesSetGreen { get; set; }

        /// <summary>
        /// All six flags start true, so with an empty list each set reads as both fully holding and
        /// not holding the selection.
        /// </summary>
        public RightClickEventData()
        {
            AllInFavoritesSetRed = true;
            AllInFavoritesSetYellow = true;
            AllInFavoritesSetGreen = true;
            NoneInFavoritesSetRed = true;
            NoneInFavoritesSetYellow = true;
            NoneInFavoritesSetGreen = true;
        }
    }
}
