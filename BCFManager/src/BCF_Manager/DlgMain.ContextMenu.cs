using BCF_Manager.Command;
using BCF_Manager.DlgWorkSet;
using BCF_Manager.Models;
using BCF_Manager.Properties;
using BCF_Manager.Views;
using PRIVIVEX;
using PRIVIVEX.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Zoom;
using Label = System.Windows.Forms.Label;
using ListViewItem = System.Windows.Forms.ListViewItem;
using Path = System.IO.Path;
using Zoom.Conflicts;

namespace BCF_Manager
{
    public partial class DlgMain : System.Windows.Forms.UserControl
    {
        /*
         * A right click was performed on an item in one of the list views
         * */
        private ContextMenuStrip ProcessRightClickOnItem(int row)
        {
            // The strip is built fresh on every right click, so no item or handler carries over
            // from an earlier selection.
            ContextMenuStrip strip = new ContextMenuStrip();
            // Holds one entry per selected issue, in selection order. A menu item is added only
            // when every entry allows it, so a mixed selection offers just the actions that all of
            // its issues share.
            List<ContextMenuItemsVisible> visibles = new List<ContextMenuItemsVisible>();

            RightClickEventData eventData = new RightClickEventData();

            // These two lists are indexed in step with selectedIssues inside the loop below, so
            // all three must list the selection in the same order and with the same count.
            List<uint> arrIssueIndices = Globals._isTileView ? GetSelectedIssueIndicesFromTileView() : GetSelectedIssueIndicesFromListView(); // selected issues
            List<int> arrItemIndices = Globals._isTileView ? GetSelectedItemIndicesFromTileView() : GetSelectedItemIndicesFromListView(); // indices in in the list/tile of selected issues

            // Issues are fetched with the same argument on every call here, so the deleted check
            // and the loop below both work on this one list.
            List<BC_Issue> selectedIssues = GetSelectedIssues(true);
            // One deleted issue in the selection is enough to drop the Edit item and the separator
            // in front of "View in BC".
            bool deletedIssuesSelected = AnyIssueDeleted(selectedIssues);

            strip.AutoSize = true;

            // Some menu items are only offered for 1 single issue.
            //
            bool statusAllowed = selectedIssues.Count == 1;

            // (JaltaTra ZOOM) For each one of the selected issues, see whether they are in each of the favorites sets as well as in all of the selected ones.
            // Note that also the order of writing up the context menu is kind of complicated, so we write the code to fill
            // in `eventData` first.
            //
            bool inFavoritesSetRed = true;
            bool inFavoritesSetYellow = true;
            bool inFavoritesSetGreen = true;
            // Each selected issue gets one ItemData entry, and every click handler receives this
            // same eventData object. The handlers therefore act on the selection as it stood when
            // the menu was built.
            eventData.ItemData = new List<ItemData>();
            for (int i = 0; i < selectedIssues.Count; ++i)
            {
                // These three locals are overwritten on each pass. After the loop they hold the
                // values for the last selected issue only, while the AllIn and NoneIn flags on
                // eventData cover the whole selection.
                inFavoritesSetRed = Globals.IssueIsInFavoritesSet(selectedIssues[i], BC_SeverityTags.severityTagRed);
                inFavoritesSetYellow = Globals.IssueIsInFavoritesSet(selectedIssues[i], BC_SeverityTags.severityTagYellow);
                inFavoritesSetGreen = Globals.IssueIsInFavoritesSet(selectedIssues[i], BC_SeverityTags.severityTagGreen);
                // The AllIn and NoneIn flags are combined with "and" across the loop. If any one
                // issue breaks the rule, the flag stays false for the rest of the selection.
                eventData.AllInFavoritesSetRed = eventData.AllInFavoritesSetRed && inFavoritesSetRed;
                eventData.AllInFavoritesSetYellow = eventData.AllInFavoritesSetYellow && inFavoritesSetYellow;
                eventData.AllInFavoritesSetGreen = eventData.AllInFavoritesSetGreen && inFavoritesSetGreen;
                eventData.NoneInFavoritesSetRed = eventData.NoneInFavoritesSetRed && !inFavoritesSetRed;
                eventData.NoneInFavoritesSetYellow = eventData.NoneInFavoritesSetYellow && !inFavoritesSetYellow;
                eventData.NoneInFavoritesSetGreen = eventData.NoneInFavoritesSetGreen && !inFavoritesSetGreen;
                ItemData itemData = new ItemData();
                itemData.Issue = selectedIssues[i];
                itemData.IssueIndex = arrIssueIndices[i];
                itemData.ItemIndex = arrItemIndices[i];
                itemData.IsInFavoritesSetRed = inFavoritesSetRed;
                itemData.IsInFavoritesSetYellow = inFavoritesSetYellow;
                itemData.IsInFavoritesSetGreen = inFavoritesSetGreen;
                eventData.ItemData.Add(itemData);

                // A new set of flags starts all false for each issue. Each check below can only
                // switch a flag on, apart from the deleted-issue reset further down.
                ContextMenuItemsVisible visible = new ContextMenuItemsVisible();

                // JaltaTra ZOOM components that we will use
                //
                bool existsPublishProblem = publishIssueProblems.ContainsKey(selectedIssues[i].GetGuid());
                // An issue counts as present online only if GetJaltaTraUrl returns without
                // throwing. The URL itself is not used here.
                bool issueExistsOnJaltaTraZoom = false;
                BC_Issue issue = selectedIssues[i];
                // Any exception from the URL lookup is treated as "not on the server", so a failed
                // lookup hides "View in BC" and does not break the menu.
                try
                {
                    issue.GetJaltaTraUrl();
                    issueExistsOnJaltaTraZoom = true;
                }
                catch (Exception _)
                {
                    issueExistsOnJaltaTraZoom = false;
                }
                // Conflict counts are looked up by the issue's GUID, separately for each selected
                // issue.
                Zoom.Conflicts.ManagedIssueConflictStatus managedIssueConflictStatus = Zoom.IssueAPI.GetIssueConflictStatus(issue.GetGuid());

                // Update is offered when at least one conflict is unknown, reported or resolved,
                // and only if the API also says update items should be shown.
                if (managedIssueConflictStatus.NumUnknown > 0 || managedIssueConflictStatus.NumReported > 0 || managedIssueConflictStatus.NumResolved > 0)
                {
                    if (Zoom.IssueAPI.ShouldShowUpdateIssues())
                    {
                        visible.UpdateIssue = true;
                    }
                }

                // Publish is offered only for an issue that has unpublished changes, has no
                // recorded publish problem under its GUID, and is not already included in a
                // publish.
                if (issue.HasChanges())
                {
                    // Not allow to be published when there has already a publish failed
                    if (existsPublishProblem)
                    {
                        // With a publish problem present, AllowPublish stays false, so this issue
                        // suppresses the publish item for the whole selection. The changes can be
                        // discarded, and a change made meanwhile on the server can be overwritten,
                        // as the issue's publish icon offers.
                        visible.OverwritePublish = issue.GetActiveError().GetCode() == BC_MessageCode.messageCodePublishFailedModified;
                        visible.DiscardReload = true;
                    }
                    else
                    {
                        // regular, non-problem state, a non-published change exist
                        if (!issue.IsIncludedInPublish())
                        {
                            visible.AllowPublish = true;
                        }
                    }
                }

                if (issueExistsOnJaltaTraZoom)
                {
                    visible.ViewInBc = true;
                }

                // The status is read once and compared against the ISSUESTATUS constants in each
                // check below. Each transition also needs its own per-target permission, on top of
                // the general change-status right.
                uint status = issue.GetStatus();
                // This is computed before the status block because Reactivate is offered only when
                // neither approve nor disapprove is allowed.
                bool approveDisapproveIsAllowed = issue.IsOperationAllowed(BC_Operation.operationIssueActionApprove) ||
                                                  issue.IsOperationAllowed(BC_Operation.operationIssueActionDisapprove);

                if (issue.IsOperationAllowed(BC_Operation.operationIssueChangeStatus))
                {
                    // case BC_Issue.ISSUESTATUS_ACTIVE:
                    if (status == BC_Issue.ISSUESTATUS_ACTIVE && issue.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, BC_Issue.ISSUESTATUS_RESOLVED))
                    {
                        visible.Resolve = true;
                    }

                    if (status == BC_Issue.ISSUESTATUS_ACTIVE && issue.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, BC_Issue.ISSUESTATUS_CLOSED))
                    {
                        visible.ResolveClose = true;
                    }

                    // case BC_Issue.ISSUESTATUS_RESOLVED
                    if (status == BC_Issue.ISSUESTATUS_RESOLVED && issue.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, BC_Issue.ISSUESTATUS_CLOSED))
                    {
                        visible.Close = true;
                    }

                    // If reactivating a resolved issue
                    if (status == BC_Issue.ISSUESTATUS_RESOLVED && issue.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, BC_Issue.ISSUESTATUS_ACTIVE) && Globals.mWS_Params.IsEnabled && !approveDisapproveIsAllowed)
                    {
                        visible.Reactivate = true;
                    }

                    // case BC_Issue.ISSUESTATUS_CLOSED
                    if (status == BC_Issue.ISSUESTATUS_CLOSED && issue.IsOperationAllowed(BC_Operation.operationIssueChangeStatus, BC_Issue.ISSUESTATUS_ACTIVE))
                    {
                        visible.Reopen = true;
                    }
                }

                // For approving or disapproving, the status option must be enabled
                if (approveDisapproveIsAllowed)
                {
                    // This repeats the outer condition, so it is always true here. Approve and
                    // Reject are then set one by one from their own operation rights.
                    if (issue.IsOperationAllowed(BC_Operation.operationIssueActionApprove) ||
                        issue.IsOperationAllowed(BC_Operation.operationIssueActionDisapprove))
                    {
                        if (issue.IsOperationAllowed(BC_Operation.operationIssueActionApprove))
                        {
                            visible.Approve = true;
                        }
                        if (issue.IsOperationAllowed(BC_Operation.operationIssueActionDisapprove))
                        {
                            visible.Reject = true;
                        }
                    }
                }

                // Allow favorites
                if (Globals.mDataModel.GetActiveProject().GetAuthor().IsOperationAllowed(BC_Operation.operationIssueCreateFavoritesSet))
                {
                    visible.Favorites = true;
                }

                // A deleted issue can only be viewed in BC
                if (issue.IsDeleted())
                {
                    // Setting ViewInBc without the online check means a deleted issue allows "View
                    // in BC" whether or not its URL lookup succeeded.
                    visible = new ContextMenuItemsVisible
                    {
                        ViewInBc = true
                    };
                }

                visibles.Add(visible);
            }

            // (JaltaTra ZOOM) Menu for editing an issue
            ToolStripMenuItem itemEditSelectedIssues = new ToolStripMenuItem(Localization.GetText(Globals.GUI_EDIT))
            {
                AutoSize = true,
                Image = (Image)IconHelper.GetIconWithSuffix("Icon_Edit"),
                ImageScaling = ToolStripItemImageScaling.None,
            };
            itemEditSelectedIssues.Click += (s, ea) =>
            {
                EditSelectedIssues();
            };

            // The Edit item is created every time but only added when no selected issue is
            // deleted.
            if (!deletedIssuesSelected)
            {
                strip.Items.Add(itemEditSelectedIssues);
            }

            // (JaltaTra ZOOM) This menu item is for updating issues that are brought to the conflict margin.
            //
            if(visibles.All(i => i.UpdateIssue))
            {
                ToolStripMenuItem itemUpdateIssueNow = new ToolStripMenuItem
                {
                    Text = Localization.GetText(Globals.GUI_UPDATE_ISSUE),
                    AutoSize = true,
                    Image = (Image)IconHelper.GetIconWithSuffix("ClashDetection_Update"),
                    ImageScaling = ToolStripItemImageScaling.None,
                };
                itemUpdateIssueNow.Click += (s, ea) =>
                {
                    itemUpdateIssueNow_Click(s, eventData);
                };
                strip.Items.Add(itemUpdateIssueNow);
            }

            // // Add items to tool strip for overwrite publish
            if (visibles.All(i => i.OverwritePublish))
            {
                ToolStripMenuItem itemOverwritePublishNow = new ToolStripMenuItem(Localization.GetText(Globals.GUI_MENU_OVERWRITE_PUBLISH))
                {
                    AutoSize = true,
                    Image = (Image)IconHelper.GetIconWithSuffix("Icon_PublishNow"),
                    ImageScaling = ToolStripItemImageScaling.None
                };
                itemOverwritePublishNow.Click += (s, ea) =>
                {
                    itemOverwritePublishNow_Click(s, eventData);
                };
                strip.Items.Add(itemOverwritePublishNow);
            }

            // (JaltaTra ZOOM) Add items to tool strip for put on hold.
            //
            if (visibles.All(i => i.PutOnHold))
            {
                ToolStripMenuItem itemOnHold = new ToolStripMenuItem(Localization.GetText(Globals.GUI_MENU_PUT_ON_HOLD))
                {
                    AutoSize = true,
                    Image = (Image)IconHelper.GetIconWithSuffix("Icon_Hold"),
                    ImageScaling = ToolStripItemImageScaling.None,
                };
                itemOnHold.Click += (s, ea) =>
                {
                    itemOnHold_Click(s, eventData);
                };
                strip.Items.Add(itemOnHold);
            }

            // // Add items to tool strip for allow publish
            if (visibles.All(i => i.AllowPublish))
            {
                ToolStripMenuItem itemReady = new ToolStripMenuItem(Localization.GetText(Globals.GUI_MENU_ALLOW_PUBLISH))
                {
                    AutoSize = true,
                    Image = (Image)IconHelper.GetIconWithSuffix("MainDialog_SyncSmall"),
                    ImageScaling = ToolStripItemImageScaling.None,
                };
                itemReady.Click += (s, ea) =>
                {
                    itemReady_Click(s, eventData);
                };
                strip.Items.Add(itemReady);
            }

            // (JaltaTra ZOOM) Or separator if needed
            //
            if (visibles.All(i => i.PutOnHold) || visibles.All(i => i.AllowPublish))
            {
                strip.Items.Add(new ToolStripSeparator());
            }

            // JaltaTra ZOOM: This menu item is for publishing issues that have not yet been published but were marked "ready for publish"
            //
            if (visibles.All(i => i.PublishNow))
            {
                ToolStripMenuItem itemPublishNow = new ToolStripMenuItem(Localization.GetText(Globals.GUI_MENU_PUBLISH_NOW))
                {
                    AutoSize = true,
                    Image = (Image)IconHelper.GetIconWithSuffix("Icon_PublishNow"),
                    ImageScaling = ToolStripItemImageScaling.None,
                };
                itemPublishNow.Click += (s, ea) =>
                {
                    itemPublishNow_Click(s, eventData);
                };
                strip.Items.Add(itemPublishNow);
            }

            if (visibles.All(i => i.DiscardReload))
            {
                ToolStripMenuItem itemDiscardNow = new ToolStripMenuItem(Localization.GetText(Globals.GUI_MENU_DISCARD_RELOAD))
                {
                    AutoSize = true,
                    Image = (Image)IconHelper.GetIconWithSuffix("Icon_Reload"),
                    ImageScaling = ToolStripItemImageScaling.None,
                };
                itemDiscardNow.Click += (s, ea) =>
                {
                    itemDiscardNow_Click(s, eventData);
                };
                strip.Items.Add(itemDiscardNow);
            }

            if (visibles.All(i => i.Reload))
            {
                // This item reuses the discard click handler, so Reload and Discard-and-reload run
                // the same action and differ only in their label.
                ToolStripMenuItem itemDiscardNow = new ToolStripMenuItem(Localization.GetText(Globals.GUI_MENU_RELOAD))
                {
                    AutoSize = true,
                    Image = (Image)IconHelper.GetIconWithSuffix("Icon_Reload"),
                    ImageScaling = ToolStripItemImageScaling.None,
                };
                itemDiscardNow.Click += (s, ea) =>
                {
                    itemDiscardNow_Click(s, eventData);
                };
                strip.Items.Add(itemDiscardNow);
            }

            // (JaltaTra ZOOM) This is the "View in BC" menu. It is only offered for a single issue.
            //
            if (visibles.All(i => i.ViewInBc) && statusAllowed)
            {
                // (JaltaTra ZOOM) Add a horizontal line before the menu if there are more menus.
                //
                if (!deletedIssuesSelected)
                {
                    strip.Items.Add(new ToolStripSeparator());
                }

                ToolStripMenuItem itemViewNow = new ToolStripMenuItem(Localization.GetText(Globals.GUI_VIEW_IN_BC))
                {
                    AutoSize = true,
                    Image = (Image)IconHelper.GetIconWithSuffix("Icon_ViewInBC"),
                    ImageScaling = ToolStripItemImageScaling.None,
                };
                itemViewNow.Click += (s, ea) =>
                {
                    itemViewNow_Click(s, eventData);
                };
                strip.Items.Add(itemViewNow);
            }

            // This separator is added only for a single selected issue, while the status, approve
            // and favourite items below are not limited to one issue. With several issues
            // selected, those items appear without it.
            if (statusAllowed)
            {
                // (JaltaTra ZOOM) Or another separator if more menus are coming
                //
                if (visibles.All(i => i.Resolve) || visibles.All(i => i.ResolveClose) || visibles.All(i => i.Close) || visibles.All(i => i.Reactivate) || visibles.All(i => i.Reopen) || visibles.All(i => i.Approve) || visibles.All(i => i.Reject) || visibles.All(i => i.Favorites))
                {
                    strip.Items.Add(new ToolStripSeparator());
                }
            }

            // (JaltaTra ZOOM) Code for resolving issues ("Issue Resolution")
            //
            if (visibles.All(i => i.Resolve))
            {
                ToolStripMenuItem itemResolveNow = new ToolStripMenuItem(Localization.GetText(Globals.GUI_RESOLVE))
                {
                    AutoSize = true,
                };
                itemResolveNow.Click += (s, ea) =>
                {
                    // Status changes go through the command factory with the shared eventData, so
                    // the command works on every issue captured in ItemData.
                    commandFactory.GetCmdChangeIssueStatus(this, ContextMenuStatusCommand.ResolveNow, eventData).Execute();
                };
                strip.Items.Add(itemResolveNow);
            }

            // (JaltaTra ZOOM) Code for resolving issues ("Closed Issue Resolution")
            //
            if (visibles.All(i => i.ResolveClose))
            {
                ToolStripMenuItem itemResolveAndCloseNow = new ToolStripMenuItem(Localization.GetText(Globals.GUI_RESOLVE_CLOSE))
                {
                    AutoSize = true,
                };
                itemResolveAndCloseNow.Click += (s, ea) =>
                {
                    commandFactory.GetCmdChangeIssueStatus(this, ContextMenuStatusCommand.ResolveAndCloseNow, eventData).Execute();
                };
                strip.Items.Add(itemResolveAndCloseNow);
            }

            // (JaltaTra ZOOM) Code for closing issues ("Issue Closed")
            //
            if (visibles.All(i => i.Close))
            {
                ToolStripMenuItem itemCloseNow = new ToolStripMenuItem(Localization.GetText(Globals.GUI_CLOSE))
                {
                    AutoSize = true
                };
                itemCloseNow.Click += (s, ea) =>
                {
                    commandFactory.GetCmdChangeIssueStatus(this, ContextMenuStatusCommand.CloseNow, eventData).Execute();
                };
                strip.Items.Add(itemCloseNow);
            }

            // (JaltaTra ZOOM) Code for reactivating a resolved issue
            //
            if (visibles.All(i => i.Reactivate))
            {
                ToolStripMenuItem itemReactivateNow = new ToolStripMenuItem(Localization.GetText(Globals.GUI_REACTIVATE))
                {
                    AutoSize = true,
                };
                itemReactivateNow.Click += (s, ea) =>
                {
                    commandFactory.GetCmdChangeIssueStatus(this, ContextMenuStatusCommand.ReactivateNow, eventData).Execute();
                };
                strip.Items.Add(itemReactivateNow);
            }

            // (JaltaTra ZOOM) Code for reopening an issue ("Reopen Issue").
            //
            if (visibles.All(i => i.Reopen))
            {
                ToolStripMenuItem itemReopenNow = new ToolStripMenuItem(Localization.GetText(Globals.GUI_REOPEN))
                {
                    AutoSize = true,
                };
                itemReopenNow.Click += (s, ea) =>
                {
                    commandFactory.GetCmdChangeIssueStatus(this, ContextMenuStatusCommand.ReopenNow, eventData).Execute();
                };
                strip.Items.Add(itemReopenNow);
            }

            // (JaltaTra ZOOM) Add a horizontal line after status UNLESS there are no more menu items
            //
            if ((visibles.All(i => i.Resolve) || visibles.All(i => i.ResolveClose) || visibles.All(i => i.Close) || visibles.All(i => i.Reactivate) || visibles.All(i => i.Reopen)) && (visibles.All(i => i.Approve) || visibles.All(i => i.Reject) || visibles.All(i => i.Favorites)))
            {
                strip.Items.Add(new ToolStripSeparator());
            }

            // (JaltaTra ZOOM) "Approve" menu item
            //
            if (visibles.All(i => i.Approve))
            {
                ToolStripMenuItem itemApproveNow = new ToolStripMenuItem(Localization.GetText(Globals.GUI_APPROVE))
                {
                    AutoSize = true
                };
                itemApproveNow.Click += (s, ea) =>
                {
                    itemApproveNow_Click(s, eventData);
                };
                strip.Items.Add(itemApproveNow);
            }

            // (JaltaTra ZOOM) "Reject" menu item
            //
            if (visibles.All(i => i.Reject))
            {
                ToolStripMenuItem itemDisapproveNow = new ToolStripMenuItem(Localization.GetText(Globals.GUI_REJECT))
                {
                    AutoSize = true
                };
                itemDisapproveNow.Click += (s, ea) =>
                {
                    itemDisapproveNow_Click(s, eventData);
                };
                strip.Items.Add(itemDisapproveNow);
            }

            // (JaltaTra ZOOM) Add a horizontal line after status ("Approve" and "Disapprove") UNLESS further menu items are coming
            //
            if (visibles.All(i => i.Approve) || visibles.All(i => i.Reject))
            {
                // A line after Approve and Reject is added only when favourite items follow.
                if (visibles.All(i => i.Favorites))
                {
                    strip.Items.Add(new ToolStripSeparator());
                }
            }

            // (JaltaTra ZOOM) Menu items for Favorites
            //
            if (visibles.All(i => i.Favorites))
            {
                // (JaltaTra ZOOM) Menu item for setting issues as favorites in the Red group. Depending on whether the selected
                // issues are all in that group or not, this will be a menu item for adding to the set or removing from it.
                //
                ToolStripMenuItem itemFavRed = new ToolStripMenuItem
                {
                    Text = Localization.GetText(eventData.AllInFavoritesSetRed ? Globals.GUI_MENU_RESET_RED_FAVORITE : Globals.GUI_MENU_SET_RED_FAVORITE),
                    AutoSize = true,
                    Image = (Image)IconHelper.GetIconWithSuffix(inFavoritesSetRed ? "Favorites_R_Selected" : "Favorites_R"),
                    ImageScaling = ToolStripItemImageScaling.None,
                };
                itemFavRed.Click += (s, ea) =>
                {
                    // SetRedFavorites is sent whether the label reads Set or Reset. The command
                    // gets eventData, which carries the flags it needs to choose between adding
                    // and removing.
                    commandFactory.GetCmdChangeIssueFavorite(this, ContextMenuFavoritesCommand.SetRedFavorites, eventData).Execute();
                };
                strip.Items.Add(itemFavRed);

                // (JaltaTra ZOOM) Menu item for setting issues as favorites in the Yellow group. Depending on whether the selected
                // issues are all in that group or not, this will be a menu item for adding to the set or removing from it.
                //
                ToolStripMenuItem itemFavYellow = new ToolStripMenuItem
                {
                    Text = Localization.GetText(eventData.AllInFavoritesSetYellow ? Globals.GUI_MENU_RESET_YELLOW_FAVORITE : Globals.GUI_MENU_SET_YELLOW_FAVORITE),
                    AutoSize = true,
                    Image = (Image)IconHelper.GetIconWithSuffix(inFavoritesSetYellow ? "Favorites_Y_Selected" : "Favorites_Y"),
                    ImageScaling = ToolStripItemImageScaling.None,
                };
                itemFavYellow.Click += (s, ea) =>
                {
                    commandFactory.GetCmdChangeIssueFavorite(this, ContextMenuFavoritesCommand.SetYellowFavorites, eventData).Execute();
                };
                strip.Items.Add(itemFavYellow);

                ToolStripMenuItem itemFavGreen = new ToolStripMenuItem
                {
                    Text = Localization.GetText(eventData.AllInFavoritesSetGreen ? Globals.GUI_MENU_RESET_GREEN_FAVORITE : Globals.GUI_MENU_SET_GREEN_FAVORITE),
                    AutoSize = true,
                    Image = (Image)IconHelper.GetIconWithSuffix(inFavoritesSetGreen ? "Favorites_G_Selected" : "Favorites_G"),
                    ImageScaling = ToolStripItemImageScaling.None,
                };
                itemFavGreen.Click += (s, ea) =>
                {
                    commandFactory.GetCmdChangeIssueFavorite(this, ContextMenuFavoritesCommand.SetGreenFavorites, eventData).Execute();
                };
                strip.Items.Add(itemFavGreen);
            }

            return strip;
        }
    }
}
