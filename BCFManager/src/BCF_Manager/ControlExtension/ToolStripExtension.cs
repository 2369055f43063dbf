/*
 * Drives check and radio marks for drop-down menu items by image rather than by the Checked
 * property: every handled change resets Checked to false and stores the state in ImageIndex (0
 * off, 1 radio on, 2 check on), which IsMenuItemChecked reads back. Radio groups live in two
 * static maps, group-to-items and item-to-group. Clone menus pair each item with its copy through
 * Tag, so both show the same mark. Initialize the split button's items before cloning, since the
 * clone copies the button's image list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace BCF_Manager.ControlExtension
{
  public static class ToolStripExtension
  {
    //### menu item image and image index ########################################
    const int MARK_OFF_INDEX = 0;
    /// <summary>
    /// Image list indexes; state is stored in ImageIndex, so these values must match the order in
    /// which the static constructor adds the images.
    /// </summary>
    const int RADIO_ON_INDEX = 1;
    const int CHECK_ON_INDEX = 2;
    /// <summary>
    /// Shared by every initialized drop-down and clone menu; Destroy disposes it for all of them.
    /// </summary>
    private static readonly ImageList sMenuItemImages;

    //### check group stuff for radio buttons ########################################
    private static Dictionary<String, ICollection<ToolStripMenuItem>> sRadioGroupsMap;
    /// <summary>
    /// Item-to-group lookup; an item found here is handled as a radio item, and any other item as a
    /// check item.
    /// </summary>
    private static Dictionary<ToolStripMenuItem, string> sRadioGroupsMapReverse;
    /// <summary>
    /// Per-item handler lists keyed by the menu item object; AddHandler combines repeated
    /// registrations for the same item.
    /// </summary>
    private static EventHandlerList sEventHandlerList;

    //### avoid stack overflow in ToolStripMenuItem_CheckedChanged #########################
    private static bool bToolStripMenuItem_CheckedChangedInProgress = false;
    /// <summary>
    /// Set from CheckMenuItem's applyValue argument; while true, the handler still updates marks
    /// but does not invoke registered handlers.
    /// </summary>
    private static bool bToolStripMenuItem_CheckedChangedSkipHandlers = false;

    /// <summary>
    /// Builds the three marker images in index order, all at the small icon size set on the list.
    /// </summary>
    static ToolStripExtension()
    {
      sEventHandlerList = new EventHandlerList();
      sMenuItemImages = new System.Windows.Forms.ImageList();
      sRadioGroupsMap = new Dictionary<string, ICollection<ToolStripMenuItem>>(StringComparer.CurrentCultureIgnoreCase);
      sRadioGroupsMapReverse = new Dictionary<ToolStripMenuItem, string>();
      // Image ImageIndex = 0, offstate, transparent ( number out of range causing problems, if GetMenuImageList() in VS Designer )
      var sIconSize = IconHelper.GetSmallIconSize();
      sMenuItemImages.ImageSize = new System.Drawing.Size(sIconSize, sIconSize);
      // A fully transparent bitmap, so index 0 is a real image that draws nothing.
      Bitmap transBitmap = new Bitmap(sIconSize, sIconSize);
      using (Graphics index0Graph = Graphics.FromImage(transBitmap))
      {
        index0Graph.FillRectangle(Brushes.Transparent, 0, 0, sIconSize, sIconSize);
      }
      sMenuItemImages.Images.Add(transBitmap);
      // Image ImageIndex = 1, Radio_Dot
      sMenuItemImages.Images.Add(IconHelper.GetIconWithSuffix("Radio_Dot"));
      // Image ImageIndex = 2, Icon_Check_Sign
      sMenuItemImages.Images.Add(global::BCF_Manager.BcfManagerResources.Resources.Icon_Check_Sign);
    }

    public static void Destroy()
    {
      sMenuItemImages.Dispose();
    }

    //### RadioButton functions ########################################

    /// <summary>
    /// Defines a menu item as radio button. From point on use .Checked state to set and query state.
    /// Just calles once per menu item
    /// </summary>

    public static void InitializeRadioGroup(this ToolStripSplitButton parent, String key, params ToolStripMenuItem[] menuItems)
    {
      if (menuItems == null || menuItems.Length == 0)
        return;

      parent.Initialize();
      // Replaces any existing group with the same key, compared ignoring case; reverse entries of
      // the replaced items are not removed here.
      sRadioGroupsMap[key] = menuItems;
      foreach (var menuItem in menuItems)
      {
        menuItem.CheckOnClick = true;
        menuItem.Checked = false;
        menuItem.ImageIndex = MARK_OFF_INDEX;
        menuItem.CheckedChanged += ToolStripMenuItem_CheckedChanged;
        sRadioGroupsMapReverse[menuItem] = key;
      }
    }

    /// <summary>
    /// Defines a menu item as simple (multiple checked) menu item. From point on use .Checked state to set and query state.
    /// Just calles once per menu item
    /// </summary>
    static public void InitializeCheckItems(this ToolStripSplitButton parent, params ToolStripMenuItem[] menuItems)
    {
      if (menuItems == null || menuItems.Length == 0)
        return;

      parent.Initialize();
      foreach (var menuItem in menuItems)
      {
        menuItem.CheckOnClick = true;
        menuItem.Checked = false;
        menuItem.ImageIndex = MARK_OFF_INDEX;
        menuItem.CheckedChanged += ToolStripMenuItem_CheckedChanged;
      }
    }

    static private void Initialize(this ToolStripSplitButton parent)
    {
      // The drop-down takes the shared image list and its size, so ImageIndex values on its items
      // resolve to the marker images.
      parent.DropDown.ImageScalingSize = sMenuItemImages.ImageSize;
      parent.DropDown.ImageList = sMenuItemImages;
    }

    static public void InitializeCloneMenu(this ContextMenuStrip menuStrip, ToolStripSplitButton source)
    {
      // A menu strip that already has items is left alone, so it is filled only on the first call.
      if (menuStrip.Items.Count > 0)
        return;

      // Shares the source's image list, so the source must have gone through InitializeRadioGroup
      // or InitializeCheckItems first for the indexes to resolve.
      menuStrip.ImageList = source.DropDown.ImageList;
      foreach (var item in source.DropDownItems)
      {
        var separator = item as ToolStripSeparator;
        if (separator != null)
        {
          var cloneSeparator = new ToolStripSeparator();
          cloneSeparator.Available = separator.Available;
          menuStrip.Items.Add(cloneSeparator);
        }
        else
        {
          var menuItem = item as ToolStripMenuItem;
          if (menuItem != null)
          {
            var cloneItem = new ToolStripMenuItem();
            cloneItem.Available = menuItem.Available;
            cloneItem.CheckOnClick = menuItem.CheckOnClick;
            cloneItem.ImageIndex = menuItem.ImageIndex;
            cloneItem.Name = menuItem.Name + "_clone";
            cloneItem.Size = menuItem.Size;
            cloneItem.Text = menuItem.Text;
            cloneItem.ToolTipText = menuItem.ToolTipText;
            cloneItem.CheckedChanged += new EventHandler(ToolStripMenuItem_CheckedChanged);
            // Tag links each item to its copy in both directions, overwriting any earlier Tag on
            // the source item; the handler and CheckMenuItem use it to mirror marks and to find
            // the partner's group key and handlers.
            cloneItem.Tag = menuItem;
            menuItem.Tag = cloneItem;
            menuStrip.Items.Add(cloneItem);
          }
        }
      }
    }

    /// <summary>
    /// Set menu item check state and image (mark menu item as active)
    /// </summary>
    static public void CheckMenuItem(this ToolStripMenuItem menuItem, bool check = true, bool applyValue = true)
    {
      bToolStripMenuItem_CheckedChangedSkipHandlers = applyValue;
      string key;
      if (sRadioGroupsMapReverse.TryGetValue(menuItem, out key))
      {
        // Setting Checked raises CheckedChanged, whose handler turns this item's radio mark on and
        // the others in its group off; check false changes nothing for a radio item.
        if (check)
          menuItem.Checked = true;
      }
      else
      {
        // For a check item Checked is normally already false after initialization or handling, so
        // no event runs and the mark is set directly, then mirrored to the partner item.
        menuItem.Checked = false;
        menuItem.ImageIndex = check ? CHECK_ON_INDEX : MARK_OFF_INDEX;
        var cloneItem = menuItem.Tag as ToolStripMenuItem;
        if (cloneItem != null)
          cloneItem.ImageIndex = menuItem.ImageIndex;
      }
      bToolStripMenuItem_CheckedChangedSkipHandlers = false;
    }

    /// <summary>
    /// Return is menu item is in checked state
    /// </summary>
    static public bool IsMenuItemChecked(this ToolStripMenuItem menuItem)
    {
      // Any marker, radio or check, counts as checked; the Checked property is not read because
      // the handler keeps it false.
      return ((menuItem.ImageIndex != MARK_OFF_INDEX));
    }

    /// <summary>
    /// Add menu item to global event list
    /// </summary>
    static public void AddItemCheckedChangedEventHandler(this ToolStripMenuItem key, ToolStripItemClickedEventHandler handler)
    {
      // Handlers registered for an item also fire when its clone is clicked, with the item as
      // sender, if the clone has none of its own.
      sEventHandlerList.AddHandler(key, handler);
    }

    static private void ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
    {
      // Avoid stack overflow
      if (bToolStripMenuItem_CheckedChangedInProgress)
        return;

      // Every Checked assignment below raises CheckedChanged again; this flag makes those nested
      // calls return at once.
      bToolStripMenuItem_CheckedChangedInProgress = true;

      var menuItem = sender as ToolStripMenuItem;
      if (menuItem != null)
      {
        string radioGroupKey = String.Empty;
        // TryGetValue sets the key to null on a miss; a clone then finds its group through the
        // source item stored in its Tag.
        if (!sRadioGroupsMapReverse.TryGetValue(menuItem, out radioGroupKey))
        {
          // We r a clone menu item
          var cloneItem = menuItem.Tag as ToolStripMenuItem;
          if (cloneItem != null)
            sRadioGroupsMapReverse.TryGetValue(cloneItem, out radioGroupKey);
        }

        // Example: clicking B in a group A, B, C where A is marked sets all three to index 0 and
        // then B to 1; each partner copy gets the same index.
        if (!String.IsNullOrWhiteSpace(radioGroupKey))
        {
          // All exclusive radio group items are explicitly set to not checked
          foreach (var mItem in sRadioGroupsMap[radioGroupKey])
          {
            mItem.Checked = false;
            mItem.ImageIndex = MARK_OFF_INDEX;
            var cloneItem = mItem.Tag as ToolStripMenuItem;
            if (cloneItem != null)
            {
              cloneItem.Checked = mItem.Checked;
              cloneItem.ImageIndex = mItem.ImageIndex;
            }
          }

          // Checked goes back to false so the next click raises CheckedChanged again; the mark
          // lives only in ImageIndex.
          menuItem.Checked = false;
          menuItem.ImageIndex = RADIO_ON_INDEX;
          var cloneItem1 = menuItem.Tag as ToolStripMenuItem;
          if (cloneItem1 != null)
          {
            cloneItem1.Checked = menuItem.Checked;
            cloneItem1.ImageIndex = menuItem.ImageIndex;
          }
        }
        else // CheckBox
        {
          menuItem.Checked = false;
          // Toggles the mark: 0 becomes 2 and 2 becomes 0.
          menuItem.ImageIndex = (menuItem.ImageIndex == MARK_OFF_INDEX) ? CHECK_ON_INDEX : MARK_OFF_INDEX;
          var cloneItem = menuItem.Tag as ToolStripMenuItem;
          if (cloneItem != null)
          {
            cloneItem.Checked = menuItem.Checked;
            cloneItem.ImageIndex = menuItem.ImageIndex;
          }
        }

        if (!bToolStripMenuItem_CheckedChangedSkipHandlers)
        {
          var invocationListClick = sEventHandlerList[menuItem] as ToolStripItemClickedEventHandler;
          if (invocationListClick != null)
            invocationListClick(menuItem, new ToolStripItemClickedEventArgs(menuItem));
          else // Try cloneItem
          {
            // Falls back to the partner's handlers and passes the partner as sender, so code
            // registered on the source item sees the same sender from both menus.
            var cloneItem = menuItem.Tag as ToolStripMenuItem;
            if (cloneItem != null)
            {
              var invocationListClone = sEventHandlerList[cloneItem] as ToolStripItemClickedEventHandler;
              if (invocationListClone != null)
                invocationListClone(cloneItem, new ToolStripItemClickedEventArgs(cloneItem));
            }
          }
        }
      }

      bToolStripMenuItem_CheckedChangedInProgress = false;
    }
  }
}
