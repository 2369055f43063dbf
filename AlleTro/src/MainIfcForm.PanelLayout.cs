/*
 * Moves one shared properties container into whichever side-panel tab is active and chooses which
 * grid it shows there. It also switches tab panels and toolbars, sizes toolbar status labels and
 * status-bar items, and keeps the annotation and property-tab menus in step with the viewer.
 * ShowProperties is the hub: it reads the tab buttons' toggle states in a fixed order and hands
 * off to a per-tab method that reparents propertiesContainer. Toolbar SizeChanged handlers size
 * the connection-status label at once and start performToolbarResizeTimer, whose tick sizes the
 * visible toolbar again and stops the timer. Model menu and toolbar handlers return early while
 * _loading is set.
 */
using AlleTro.Controls;
using AlleTro.Events;
using JaltaTra.Zoom;
using CefSharp;
using IfcViewer;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.CommandPalette;
using Control = System.Windows.Forms.Control;
using Timer = System.Windows.Forms.Timer;
using ToolTip = System.Windows.Forms.ToolTip;

namespace AlleTro
{
    public partial class MainIfcForm : Form, INotifyActivatableRegionChangedEvent
    {
        /// <summary>
        /// Decides whether properties should be shown for the current viewer selection and passes
        /// that to ShowProperties.
        /// </summary>
        private void UpdatePropertyPanelInIssues()
        {
            // The flag is a one-shot skip: it is cleared here, so only a single call after the
            // issue plugin set it is suppressed.
            if (selectionFromIssuePlugin)
            {
                selectionFromIssuePlugin = false;
                return;
            }

            // A count of zero gives false, which for most tabs swaps the container back to the
            // tab's own grid rather than the object properties.
            bool show = (_viewer.GetAmountOfObjectsSelected(true) != 0);
            ShowProperties(show);
        }
        /// <summary>
        /// Adds the four property layout panels as children of propertiesContainer; the
        /// ShowProperties* methods later move this one container between tab hosts and call its
        /// Show with a PropertiesType.
        /// </summary>
        private void InitializePropertiesContainers()
        {
            this.propertiesContainer.Controls.AddRange(new Control[]
            {
                tableLayoutPanelSmartViewProperties,
                tableLayoutCDProperties,
                tableLayoutPanelTableProperties,
                tableLayoutPanelProperties
            });
        }
        /// <summary>
        /// Issues tab: the properties live in Panel2 of splitContainerIssues, which is expanded to
        /// show them and collapsed to hide them, and the issue panel adapter is given the matching
        /// state and heights.
        /// </summary>
        private void ShowPropertiesIssuePanel(bool showProperties)
        {
            PropertiesGrid.Dock = showProperties ? DockStyle.Fill : DockStyle.Top;
            // Layout and drawing stay suspended for the whole reparenting and splitter change and
            // are resumed in reverse order at the end, so the panel is not repainted between
            // steps.
            this.splitContainerIssues.SuspendLayout();
            this.SuspendControlDrawing(this._BCM_Main);

            // The saved tree-panel height is read once and used as the splitter distance, either
            // for splitContainerIssues when showing or for the adapter when hiding.
            int topSplitterDistance = _viewer.LoadTreePanelHeight();

            // Recorded so IssuePanelToolbar_Focused knows to hide the properties again when the
            // issue toolbar is clicked.
            propertyVisibleInIssuePlugin = showProperties;
            _ICSIssuePanelAdapter.Panel2Collapse(showProperties);
            // The second panel is collapsed exactly when properties are hidden.
            this.splitContainerIssues.Panel2Collapsed = !showProperties;

            if (showProperties)
            {
                propertiesContainer.Show(PropertiesType.PropertiesPanel);
                // Adding to Panel2 moves the container out of whichever tab host held it, since a
                // WinForms control has one parent; it is removed again when properties are hidden.
                splitContainerIssues.Panel2.Controls.Add(this.propertiesContainer);
                splitContainerIssues.SplitterDistance = topSplitterDistance;
                // After the splitter moves, the adapter gets the new height of Panel1 so its top
                // half matches.
                _ICSIssuePanelAdapter.ResizeTopHalfPanelHeight(splitContainerIssues.Panel1.Size.Height);
            }
            else
            {
                splitContainerIssues.Panel2.Controls.Remove(this.propertiesContainer);
                _ICSIssuePanelAdapter.SplitterDistance(topSplitterDistance);
            }

            // In either branch, the adapter is then asked to keep its current tile and row visible
            // after the height change.
            _ICSIssuePanelAdapter.EnsureTileVisible();
            _ICSIssuePanelAdapter.EnsureRowVisible();

            this.ResumeControlDrawing(this._BCM_Main);
            this.splitContainerIssues.ResumeLayout();
        }

        /// <summary>
        /// Smart Views tab: keeps the shared container in PropertiesContainerSV and shows either
        /// the object properties or the Smart View grid. The Contains check adds it only when
        /// another tab's host currently holds it.
        /// </summary>
        private void ShowPropertiesSmartViews(bool showProperties)
        {
            if (!PropertiesContainerSV.Controls.Contains(this.propertiesContainer))
            {
                this.PropertiesContainerSV.Controls.Add(this.propertiesContainer);
            }

            if (showProperties)
            {
                propertiesContainer.Show(PropertiesType.PropertiesPanel);
                // With object properties showing, the legend context menu is detached from the
                // Smart View grid; the else branch reattaches it.
                SmartViewPropertiesGrid.ContextMenuStrip = null;
            }
            else
            {
                propertiesContainer.Show(PropertiesType.SmartViewPropertiesPanel);
                // The Smart View grid's template is refreshed as that grid becomes visible again.
                SmartViewPropertiesGrid.MasterTemplate.Refresh();
                SmartViewPropertiesGrid.ContextMenuStrip = AutoColorLegendMenuStrip;
            }
        }

        /// <summary>
        /// Clash tab, same pattern hosted in PropertiesContainerCD; when object properties are
        /// shown the grid height is recomputed right after the switch.
        /// </summary>
        private void ShowPropertiesClashDetection(bool showProperties)
        {
            if (!PropertiesContainerCD.Controls.Contains(this.propertiesContainer))
            {
                this.PropertiesContainerCD.Controls.Add(this.propertiesContainer);
            }
            
            if(showProperties)
            {
                propertiesContainer.Show(PropertiesType.PropertiesPanel);
                UpdatePropertiesGridHeight();
            }
            else
            {
                propertiesContainer.Show(PropertiesType.ClashDetectionPropertiesPanel);
                // The clash rule grid is refreshed as it becomes visible again.
                ClashRulePropertyGrid.MasterTemplate.Refresh();
            }
        }

        /// <summary>
        /// Tables tab, hosted in PropertiesContainerTable; here the height is set when returning to
        /// the table grid, before its template refresh.
        /// </summary>
        private void ShowPropertiesTables(bool showProperties)
        {
            if (!PropertiesContainerTable.Controls.Contains(this.propertiesContainer))
            {
                this.PropertiesContainerTable.Controls.Add(this.propertiesContainer);
            }

            if (showProperties)
            {
                propertiesContainer.Show(PropertiesType.PropertiesPanel);
            }
            else
            {
                propertiesContainer.Show(PropertiesType.TablesPropertiesPanel);
                SetPropertiesHeight();
                TablePropertiesGrid.MasterTemplate.Refresh();
            }
        }

        /// <summary>
        /// Navigation has no grid of its own: the container moves into Panel2 of
        /// TreeTabSplitterContainer and always shows the object properties, so ShowProperties
        /// passes no flag here.
        /// </summary>
        private void ShowPropertiesNavigation()
        {
            if (!TreeTabSplitterContainer.Panel2.Controls.Contains(this.propertiesContainer))
            {
                this.TreeTabSplitterContainer.Panel2.Controls.Add(this.propertiesContainer);
            }
            propertiesContainer.Show(PropertiesType.PropertiesPanel);
        }

        /// <summary>
        /// Tab buttons are checked in a fixed order and only the first one found On is handled;
        /// with none On nothing changes. Example: Smart Views On and nothing selected leads to
        /// ShowPropertiesSmartViews(false), which switches to the Smart View grid and reattaches
        /// the legend menu.
        /// </summary>
        public void ShowProperties(bool showProperties)
        {
            if (tabButtonIssues.ToggleState == ToggleState.On)
            {
                ShowPropertiesIssuePanel(showProperties);
                return;
            }

            if (tabButtonSmart.ToggleState == ToggleState.On)
            {
                ShowPropertiesSmartViews(showProperties);
                return;
            }
            if (tabButtonClash.ToggleState == ToggleState.On)
            {
                ShowPropertiesClashDetection(showProperties);
                return;
            }

            if (tabButtonTable.ToggleState == ToggleState.On)
            {
                ShowPropertiesTables(showProperties);
                return;
            }

            if (tabButtonNav.ToggleState == ToggleState.On)
            {
                ShowPropertiesNavigation();
            }
        }

        /// <summary>
        /// Recursively subscribes the root and its descendants present at call time to MouseDown,
        /// so a click anywhere on the issue toolbar reaches IssuePanelToolbar_Focused; controls
        /// added later are not covered.
        /// </summary>
        private void AddEventsToIssueToolbarControls(Control root)
        {
            root.MouseDown += IssuePanelToolbar_Focused;
            foreach (Control c in root.Controls)
            {
                c.MouseDown += IssuePanelToolbar_Focused;
                AddEventsToIssueToolbarControls(c);
            }
        }

        /// <summary>
        /// A click on the issue toolbar while properties are visible in the issue panel hides them
        /// through ShowProperties(false), which reaches the issue panel only while the Issues tab
        /// is On.
        /// </summary>
        private void IssuePanelToolbar_Focused(object sender, EventArgs e)
        {
            if (propertyVisibleInIssuePlugin)
                ShowProperties(false);
        }

        /// <summary>
        /// Fills the license status and upgrade buttons from _proMode and resource strings. The
        /// upgrade button stays visible in every mode except Pro, and the clash rule-set import,
        /// export and separator items are enabled only when it is hidden. A mode outside the three
        /// cases leaves the status text empty and the button showing the buy text.
        /// </summary>
        private void SetProLabel(bool visible)
        {
            visible = true;
            string btnLabel = _viewer.GetString("STNG_BUY_NOW");
            string statusLabel = string.Empty;

            switch (_proMode)
            {
                case ProMode.Pro:
                    visible = false;
                    {
                        // In Pro mode the license file decides the wording: Professional and
                        // PersonalUse get their own strings, while a failed read, a null license
                        // or any other type falls back to the generic Pro string.
                        bool success = _viewer.GetLicenseFile(out DNETLicense license);

                        if (success && license != null && license.LicenseType == DNETLicenseType.Professional)
                        {
                            statusLabel = _viewer.GetString("STNG_COMPANY_LICENCE");
                        }
                        else if (success && license != null && license.LicenseType == DNETLicenseType.PersonalUse)
                        {
                            statusLabel = _viewer.GetString("STNG_PERSONAL_LICENCE");
                        }
                        else
                        {
                            statusLabel = _viewer.GetString("STNG_PRO_LIC");
                        }
                    }

                    break;
                case ProMode.ProTrial:
                    statusLabel = _viewer.GetString("STNG_TRIAL_MODE"); ;
                    // Example: ProTrial with 12 days left joins the trial label, a space and the
                    // days-remaining string built with "12" as its single parameter.
                    btnLabel = _viewer.GetString("LI_TYPE_TRIAL") + " " + _viewer.GetStringSingleParameter("LI_DAYS_REMAINING", _licenseDaysLeft.ToString());
                    break;
                case ProMode.Free:
                    statusLabel = _viewer.GetString("STNG_FREE_MODE");
                    break;
            }

            buttonUpgradeToPro.Visible = visible;
            buttonUpgradeToPro.Text = btnLabel;
            buttonLicenseStatus.Text = statusLabel;

            ddb_ImportClashRuleSetCD.Enabled = !visible;
            ddb_ExportAllClashRuleSetsCD.Enabled = !visible;
            radMenuSeparatorItem17.Enabled = !visible;

            // Button visibility moves the left edge of the free status-bar space, so the items are
            // laid out again.
            ResizeStatusBarItems();
        }
        private void SetUpdateButtonVisible(bool visible)
        {
            // Hidden keeps the element's layout space, unlike Collapsed;
            // CalculateSizeOfToolbarResizingLabel skips only collapsed items when it measures a
            // strip.
            tb_Update.Visibility = visible ? ElementVisibility.Visible : ElementVisibility.Hidden;
        }

        /// <summary>
        /// Turns the other tab buttons Off before the Issues button On, since ShowProperties acts
        /// on the first button it finds On; the Issues content panel becomes the only visible
        /// content panel.
        /// </summary>
        private void ShowIssuesTab()
        {
            tabButtonSmart.ToggleState = ToggleState.Off;
            tabButtonClash.ToggleState = ToggleState.Off;
            tabButtonNav.ToggleState = ToggleState.Off;
            tabButtonTable.ToggleState = ToggleState.Off;

            this.panelContentSmartViews.Visible = false;
            this.panelContentClashes.Visible = false;
            this.panelContentTables.Visible = false;
            this.panelContentIssues.Visible = true;
            this.panelContentNavigation.Visible = false;
            this.tb_SmartViewsToolbar.Visible = false;
            this.tb_ClashDetectionToolbar.Visible = false;
            this.tb_NavigationToolbar.Visible = false;

            tabButtonIssues.ToggleState = ToggleState.On;
            this.tb_IssuesToolbar.Visible = true;
        }
        /// <summary>
        /// Same sequence for Tables: its own button is set Off with the others and then On, the
        /// Tables content panel becomes the only visible one and its toolbar is shown.
        /// </summary>
        private void ShowTablesTab()
        {
            tabButtonSmart.ToggleState = ToggleState.Off;
            tabButtonClash.ToggleState = ToggleState.Off;
            tabButtonNav.ToggleState = ToggleState.Off;
            tabButtonTable.ToggleState = ToggleState.Off;

            this.panelContentSmartViews.Visible = false;
            this.panelContentClashes.Visible = false;
            this.panelContentTables.Visible = true;
            this.panelContentIssues.Visible = false;
            this.panelContentNavigation.Visible = false;
            this.tb_SmartViewsToolbar.Visible = false;
            this.tb_ClashDetectionToolbar.Visible = false;
            this.tb_NavigationToolbar.Visible = false;


            tabButtonTable.ToggleState = ToggleState.On;
            this.tb_TablesToolbar.Visible = true;
        }
        /// <summary>
        /// Navigation variant: the other tab buttons are set Off, only the navigation content panel
        /// stays visible, and the navigation toolbar is shown last.
        /// </summary>
        private void ShowNavigationTab()
        {
            tabButtonSmart.ToggleState = ToggleState.Off;
            tabButtonClash.ToggleState = ToggleState.Off;
            tabButtonIssues.ToggleState = ToggleState.Off;

            this.panelContentSmartViews.Visible = false;
            this.panelContentClashes.Visible = false;
            this.panelContentTables.Visible = false;
            this.panelContentIssues.Visible = false;
            this.panelContentNavigation.Visible = true;
            this.tb_SmartViewsToolbar.Visible = false;
            this.tb_ClashDetectionToolbar.Visible = false;
            this.tb_IssuesToolbar.Visible = false;

            tabButtonNav.ToggleState = ToggleState.On;
            this.tb_NavigationToolbar.Visible = true;
        }
        /// <summary>
        /// Sizes the label at once for the new width, then starts the timer so the sizing runs
        /// again on a later tick.
        /// </summary>
        private void tb_NavigationToolbar_SizeChanged(object sender, EventArgs e)
        {
            CalculateSizeOfToolbarResizingLabel(cbse_ConnectionStatusNAV, tb_ConnectionStatusLabelNAV);
            performToolbarResizeTimer?.Start();
        }

        private void tb_SmartViewsToolbar_SizeChanged(object sender, EventArgs e)
        {
            // Hidden toolbars are not measured here; PerformToolbarResize sizes whichever toolbar
            // is visible when the timer fires.
            if (!tb_SmartViewsToolbar.Visible) return;
            CalculateSizeOfToolbarResizingLabel(cbse_ConnectionStatusSV, tb_ConnectionStatusLabelSV);
            performToolbarResizeTimer?.Start();
        }

        /// <summary>
        /// Each tick does one resize pass and stops the timer, and each SizeChanged starts it
        /// again, so a burst of size changes ends in a single late pass. Ticks from a sender that
        /// is not a Timer are ignored.
        /// </summary>
        private void performToolbarResizeTimer_Tick(object sender, EventArgs e)
        {
            Timer timer = sender as Timer;
            if (timer == null) return;
            PerformToolbarResize();
            timer.Stop();
        }

        /// <summary>
        /// Only the first visible toolbar in this order is sized: Navigation, Smart Views, Clash,
        /// Tables, Issues; each has its own strip element and status label pair.
        /// </summary>
        private void PerformToolbarResize()
        {
            if (tb_NavigationToolbar.Visible)
            {
                CalculateSizeOfToolbarResizingLabel(cbse_ConnectionStatusNAV, tb_ConnectionStatusLabelNAV);
                return;
            }

            if (tb_SmartViewsToolbar.Visible)
            {
                CalculateSizeOfToolbarResizingLabel(cbse_ConnectionStatusSV, tb_ConnectionStatusLabelSV);
                return;
            }

            if (tb_ClashDetectionToolbar.Visible)
            {
                CalculateSizeOfToolbarResizingLabel(cbse_ConnectionStatusCD, tb_ConnectionStatusLabelCD);
                return;
            }

            if (tb_TablesToolbar.Visible)
            {
                CalculateSizeOfToolbarResizingLabel(cbse_ConnectionStatusTables, tb_ConnectionStatusLabelTables);
                return;
            }
            if (tb_IssuesToolbar.Visible)
            {
                CalculateSizeOfToolbarResizingLabel(cbse_ConnectionStatusIP, tb_ConnectionStatusLabelIP);
            }
        }

        private void tb_ClashDetectionToolbar_SizeChanged(object sender, System.EventArgs e)
        {
            if (!tb_ClashDetectionToolbar.Visible) return;         
            CalculateSizeOfToolbarResizingLabel(cbse_ConnectionStatusCD, tb_ConnectionStatusLabelCD);
            performToolbarResizeTimer?.Start();
        }

        /// <summary>
        /// Stretches the label to fill what the strip leaves over: strip width minus the overflow
        /// button, minus each other non-collapsed item's width with padding and margin, minus a
        /// fixed gap. Example: strip 800, overflow 20, other items 500 and the Smart Views gap of 5
        /// give a 275-pixel label; a negative result is clamped to 0.
        /// </summary>
        private void CalculateSizeOfToolbarResizingLabel(CommandBarStripElement stripElement,
            CommandBarLabel barLabel)
        {
            // Animations are suspended while measuring and resizing and resumed once the new size
            // is set.
            stripElement.ElementTree.SuspendAnimations();
            int index = stripElement.Items.IndexOf(barLabel);
            int totalItemWidth = 0;

            for(int i = 0; i < stripElement.Items.Count; i++)
            {
                // The label itself is left out because its width is the result; if it is not in
                // the strip, index is -1 and every item counts.
                if (i == index) continue;
                RadCommandBarBaseItem item = stripElement.Items[i];
                if (item.Visibility == ElementVisibility.Collapsed) continue;

                // Items not yet laid out report zero bounds, so MinSize is used; an item with
                // neither contributes nothing, not even padding or margin.
                int actualWidth = item.ControlBoundingRectangle.Width;
                if (actualWidth == 0)
                {
                    actualWidth = item.MinSize.Width;
                    if (actualWidth == 0) continue;
                }
                totalItemWidth += actualWidth + item.Padding.Left + item.Padding.Right + 
                                  item.Margin.Left + item.Margin.Right;
            }

            // The Smart Views label keeps a 5-pixel gap; every other label keeps 15.
            int barLabelMarginWidth = barLabel == tb_ConnectionStatusLabelSV ? 5 : 15;
            
            int newBarLabelWidth =
                Math.Max(0, stripElement.Size.Width - stripElement.OverflowButton.Size.Width - totalItemWidth - barLabelMarginWidth);
            // The current height is kept unless it is zero or less, in which case the strip's
            // height is used.
            barLabel.Size = new Size(newBarLabelWidth, 
                barLabel.Size.Height > 0 ? barLabel.Size.Height : stripElement.Size.Height);
            stripElement.ElementTree.ResumeAnimations();
        }

        private void tb_ClashResultsToolbar_SizeChanged(object sender, EventArgs e)
        {
            // Right-aligns the clash filter strip one splitter width short of the toolbar's right
            // edge, keeping its Y. Example: toolbar 900 wide, strip items 300 wide and a 5-pixel
            // splitter put it at X 595.
            Size actualGroupingSortingStripSize = CalculateCommandBarStripElementItemsProperSize(cbse_FiltersCD);
            cbse_FiltersCD.DesiredLocation = new PointF((tb_ClashResultsToolbar.Width - actualGroupingSortingStripSize.Width) - ContentSplitterContainer.SplitterWidth, cbse_FiltersCD.Location.Y);
        }

        private void tb_IssuesToolbar_SizeChanged(object sender, EventArgs e)
        {
            // Issues toolbar: the same immediate sizing and timer restart as the other toolbars.
            CalculateSizeOfToolbarResizingLabel(cbse_ConnectionStatusIP, tb_ConnectionStatusLabelIP);
            performToolbarResizeTimer?.Start();
        }

        /// <summary>
        /// Menu and toolbar entry points for openings share this body: the viewer's ShowOpenings is
        /// called, then focus goes back to ModelPanel.
        /// </summary>
        private void ShowHideOpeningsViewMenu_Click(object sender, EventArgs e)
        {
            if (_loading) return;

            if (_viewer != null)
            {
                _viewer.ShowOpenings();
                this.ModelPanel.Focus();
            }
        }

        private void tb_ShowHideOpenings_Click(object sender, EventArgs e)
        {
            if (_loading) return;

            if (_viewer != null)
            {
                _viewer.ShowOpenings();
                this.ModelPanel.Focus();
            }
        }

        private void tb_ShowHideMEP_Click(object sender, EventArgs e)
        {
            if (_loading) return;

            if (_viewer != null)
            {
                ToggleMEP(_viewer);
                this.ModelPanel.Focus();
            }
        }

        /// <summary>
        /// Flips openings by asking the viewer for the current state first; unlike the ShowOpenings
        /// handlers this path does not refocus ModelPanel, and a null viewer does nothing.
        /// </summary>
        private void ToggleOpenings(DNETViewerController viewer)
        {
            if (viewer != null)
            {
                if (!viewer.AreOpeningsEnabled())
                    viewer.EnableOpenings();
                else
                    viewer.DisableOpenings();
            }
        }

        /// <summary>
        /// Context-menu entries take the query-and-flip path through ToggleOpenings rather than
        /// ShowOpenings.
        /// </summary>
        private void tv_tsmiShowOpeningsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_loading) return;

            if (_viewer != null)
            {
                ToggleOpenings(_viewer);
            }
        }

        private void openingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_loading) return;

            if (_viewer != null)
            {
                ToggleOpenings(_viewer);
            }
        }


        /// <summary>
        /// Spaces counterpart of the openings handler: calls the viewer's ShowSpaces and refocuses
        /// ModelPanel.
        /// </summary>
        private void HideShowSpaces_Click(object sender, EventArgs e)
        {
            if (_loading) return;

            if (_viewer != null)
            {
                _viewer.ShowSpaces();
                this.ModelPanel.Focus();
            }
        }

        /// <summary>
        /// Query-and-flip for spaces, in the same shape as ToggleOpenings; a null viewer does
        /// nothing.
        /// </summary>
        private void ToggleSpaces(DNETViewerController viewer)
        {
            if (viewer != null)
            {
                if (!viewer.AreSpacesEnabled())
                    viewer.EnableSpaces();
                else
                    viewer.DisableSpaces();
            }
        }

        /// <summary>
        /// Leaves the flip to the viewer with no state query here; it has no null check, so callers
        /// pass _viewer only after checking it.
        /// </summary>
        private void ToggleMEP(DNETViewerController viewer)
        {
            viewer.ShowHideMEP();
        }

        private void spacesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_loading) return;

            if (_viewer != null)
            {
                ToggleSpaces(_viewer);
            }
        }

        private void ShowHideAllMEP_Click(object sender, EventArgs e)
        {
            if (_loading) return;

            if (_viewer != null)
            {
                ToggleMEP(_viewer);
                this.ModelPanel.Focus();
            }
        }

        private void tb_SwichToPerspective_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // The button is forced to mirror Perspective instead of keeping the clicked state, so
            // it can't drift out of step with the property.
            if (sender is CommandBarToggleButton commandBarToggleButton)
                commandBarToggleButton.ToggleState = Perspective ? ToggleState.On : ToggleState.Off;
        }

        private void StatusBarPanel_Resize(object sender, EventArgs e)
        {
            ResizeStatusBarItems();
        }

        /// <summary>
        /// Splits the status-bar width right of the license button, or of the upgrade button when
        /// visible, by percentages: 30/40/30 for left label, progress bar and right label when the
        /// bar shows, else 50/50 between the labels. Example: panel 1100 with buttons ending at 100
        /// gives 10 pixels per percent, so 300, 400 and 300.
        /// </summary>
        private void ResizeStatusBarItems()
        {
            int w1 = buttonLicenseStatus.Location.X + buttonLicenseStatus.Width;
            if(buttonUpgradeToPro.Visible)
            {
                w1 = buttonUpgradeToPro.Location.X + buttonUpgradeToPro.Width;
            }

            // Float division keeps fractions until each width is truncated to int, so the parts
            // can add up to slightly less than the space.
            float pixelPerc = ((float)(StatusBarPanel.Width - w1) / 100);
            int progressWidth = (int)(pixelPerc * 40);

            if (ProgressBar.Visible)
            {
                // Both labels take the right label's Y so they stay on one row.
                StatusBarLabelLeft.Location =
                    new Point(w1, StatusBarLabelRight.Location.Y);
                StatusBarLabelLeft.Width = (int)(pixelPerc * 30);

                ProgressBar.Location =
                    new Point(StatusBarLabelLeft.Location.X + StatusBarLabelLeft.Width,
                        ProgressBar.Location.Y);
                ProgressBar.Width = progressWidth;

                StatusBarLabelRight.Location =
                    new Point(ProgressBar.Location.X + progressWidth, StatusBarLabelRight.Location.Y);
                StatusBarLabelRight.Width = (int)(pixelPerc * 30);
            }
            else
            {
                StatusBarLabelLeft.Width = (int)(pixelPerc * 50);
                StatusBarLabelLeft.Location =
                    new Point(w1, StatusBarLabelRight.Location.Y);

                StatusBarLabelRight.Width = (int)(pixelPerc * 50);
                StatusBarLabelRight.Location =
                    new Point(w1 + ((int)(pixelPerc * 50)),
                        StatusBarLabelRight.Location.Y);
            }

            // Texts are refreshed after layout, then the form is invalidated to repaint.
            SetStatusBarTexts();

            this.Invalidate();
        }

        /// <summary>
        /// Clears the left label, which EnableAnnotationsActions also writes hints to, and with a
        /// viewer shows the selection-set and selected-object counts on the right.
        /// </summary>
        private void SetStatusBarTexts()
        {
            StatusBarLabelLeft.Text = "";

            if (_viewer != null)
                StatusBarLabelRight.Text = "" +
                    "  " + _viewer.GetString("GUI_VIEW_SET") + ": " + _viewer.GetAmountOfObjectsInSelectionSet() +
                    "  " + _viewer.GetString("GUI_SELECTED") + ": " + _viewer.GetAmountOfObjectsSelected(false);

        }

        /// <summary>
        /// Syncs tb_AnnotationsProperties and related items with the selected annotations or the
        /// one being drawn. Item indices are fixed: 0-5 line widths, 7-10 arrow styles, 11 and 14
        /// separators, 12-13 line types, 15-16 dimension ends, so the menu must keep that layout.
        /// Without a viewer nothing changes.
        /// </summary>
        private void EnableAnnotationsActions()
        {
            if (_viewer != null)
            {
                bool dimSel = _viewer.DimensionsIsSelected();
                bool dimEnabled = _viewer.DimensionIsEnabled();
                bool drawAnnActive = _viewer.IsDrawingAnnotation();

                // Line options apply when every selected annotation has lines, or while drawing
                // with a last-used type other than text.
                bool linesOrDim = _viewer.AreAllSelectedAnnotationsWithLines() ||
                    (drawAnnActive && LastUsedAnnotation != ManagedAnnotationType.Text);

                // Text options apply to an all-text selection, or while drawing with text as the
                // last-used type.
                bool textOrDim = _viewer.AreAllSelectedAnnotationsText() ||
                    (drawAnnActive && LastUsedAnnotation == ManagedAnnotationType.Text);

                if (dimEnabled) // Dimension
                {
                    // The hint depends on whether a click has been placed: DIM1 before any click,
                    // DIM2 after.
                    int clicks = _viewer.AnnotationClickCount();
                    StatusBarLabelLeft.Text = _viewer.GetString(clicks > 0 ?
                        "GUI_TOOLTIP_DIM2" : "GUI_TOOLTIP_DIM1");
                }
                else if (drawAnnActive)
                {
                    string label;
                    // Before the first click the hint tells a property stamp from other
                    // annotations; after it one shared second-step hint is used.
                    if (_viewer.AnnotationClickCount() == 0)
                    {
                        if (_viewer.IsDrawingPropertyStamp())
                        {
                            label = _viewer.GetString("GUI_STATUS_PROPERTY_STAMP");
                        }
                        else
                        {
                            label = _viewer.GetString("GUI_TOOLTIP_ANNT1");
                        }
                    }
                    else
                    {
                        label = _viewer.GetString("GUI_TOOLTIP_ANNT2");
                    }
                    StatusBarLabelLeft.Text = label;
                }
                else StatusBarLabelLeft.Text = string.Empty;

                int annotationWidth = _viewer.FindSelectedAnnotationWidthForGUI();

                // The six width items are disabled for text and checked in step with the matching
                // AnnotationMenuStrip item; a width outside 0-5 checks none.
                for (int n = 0; n < 6; n++)
                {
                    RadMenuItem comp1 = (RadMenuItem)tb_AnnotationsProperties.Items[n];
                    ToolStripMenuItem comp2 = AnnotationMenuStrip.Items[n] as ToolStripMenuItem;
                    comp1.Enabled = !textOrDim;
                    comp1.IsChecked = comp2.Checked = annotationWidth == n;
                }

                // Arrow Style
                if (((_viewer.AreAllSelectedAnnotationsLineOrArrow() ||
                    (drawAnnActive && LastUsedAnnotation == ManagedAnnotationType.Arrow)) &&
                    linesOrDim) && !dimSel)
                {
                    // Arrow styles map to items 7-10 by adding 7: style 0 checks item 7, style 3
                    // checks item 10, other values check none.
                    int arrow = _viewer.FindSelectedAnnotationArrowStyleForGUI();
                    arrow += 7;

                    for (int n = 7; n < 11; n++)
                    {
                        RadMenuItem comp1 = (RadMenuItem)tb_AnnotationsProperties.Items[n];
                        comp1.Enabled = true;
                        if (arrow == n)
                        {
                            comp1.IsChecked = true;
                        }
                        else
                        {
                            comp1.IsChecked = false;
                        }
                    }
                }
                else
                {
                    // Otherwise every arrow item is cleared and disabled.
                    for (int n = 7; n < 11; n++)
                    {
                        RadMenuItem comp1 = (RadMenuItem)tb_AnnotationsProperties.Items[n];
                        comp1.IsChecked = false;
                        comp1.Enabled = false;
                    }
                }

                ((RadMenuSeparatorItem)tb_AnnotationsProperties.Items[11]).Enabled = true;

                // Line Type
                if (linesOrDim && !dimSel)
                {
                    // A line type other than 0 or 1 leaves both items enabled but unchecked.
                    int lineType = _viewer.FindSelectedAnnotationLineTypeForGUI();

                    RadMenuItem comp78 = (RadMenuItem)tb_AnnotationsProperties.Items[12];
                    RadMenuItem comp79 = (RadMenuItem)tb_AnnotationsProperties.Items[13];
                    comp78.Enabled = true;
                    comp79.Enabled = true;

                    if (lineType == 1)
                    {
                        comp78.IsChecked = true; // 1 == continuous					
                        comp79.IsChecked = false;
                    }
                    else if (lineType == 0)
                    {
                        comp78.IsChecked = false;
                        comp79.IsChecked = true; // 0 == dashed
                    }
                    else
                    {
                        comp78.IsChecked = false;
                        comp79.IsChecked = false;

                    }
                }
                else
                {
                    RadMenuItem comp78 = (RadMenuItem)tb_AnnotationsProperties.Items[12];
                    RadMenuItem comp79 = (RadMenuItem)tb_AnnotationsProperties.Items[13];
                    comp78.Enabled = false;
                    comp78.IsChecked = false;
                    comp79.Enabled = false;
                    comp79.IsChecked = false;
                }

                // Dimension options are active when a dimension is selected, or when the dimension
                // tool is on with no annotation selected.
                if (dimSel || (dimEnabled && !_viewer.IsSelectedAnnotation()))
                {
                    ((RadMenuSeparatorItem)tb_AnnotationsProperties.Items[14]).Enabled = true;

                    for (int n = 15; n <= 16; n++)
                    {
                        RadMenuItem comp = (RadMenuItem)tb_AnnotationsProperties.Items[n];
                        comp.Enabled = true;
                        comp.IsChecked = false;
                    }

                    // End type 1 checks item 15 (end A) and 2 checks item 16 (end B) through the
                    // plus-14 mapping; other values leave both cleared, and the two mv_DimEnd
                    // items mirror the same test.
                    int dimType = _viewer.FindSelectedAnnotationArrowEndTypeForGUI();
                    if (1 == dimType || 2 == dimType)
                    {
                        bool likeEndA = (dimType == 1) ? true : false;
                        int menuIndex = (likeEndA ? 1 : 2) + 14;
                        RadMenuItem comp2 = (RadMenuItem)tb_AnnotationsProperties.Items[menuIndex];
                        comp2.IsChecked = true;
                    }

                    at_Dimensions.ToggleState = ToggleState.On;
                    mv_DimEndA.Checked = dimType == 1;
                    mv_DimEndB.Checked = dimType == 2;

                    // Delete texts use dimension wording here and annotation wording in the other
                    // branch.
                    mv_AnnoDelete.Text = _viewer.GetString("GUI_DELETE_DIMENSION");
                    mv_AnnoDeleteAll.Text = _viewer.GetString("GUI_DELETE_ALL_DIMENSIONS");
                }
                else
                {
                    ((RadMenuSeparatorItem)tb_AnnotationsProperties.Items[14]).Enabled = false;
                    for (int n = 15; n <= 16; n++)
                    {
                        RadMenuItem comp = (RadMenuItem)tb_AnnotationsProperties.Items[n];
                        comp.Enabled = false;
                        comp.IsChecked = false;
                    }

                    at_Dimensions.ToggleState = ToggleState.Off;
                    mv_AnnoDelete.Text = _viewer.GetString("GUI_DELETE_ANNOTATION");
                    mv_AnnoDeleteAll.Text = _viewer.GetString("GUI_DELETE_ALL_ANNOTATIONS");
                }
            }
        }
        private void tb_AutoFloorplan_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // The button is forced to mirror UseAutoFloorplans, whatever state the click set.
            if (sender is CommandBarToggleButton commandBarToggleButton)
                commandBarToggleButton.ToggleState =
                    UseAutoFloorplans ? ToggleState.On : ToggleState.Off;
        }
        private void tb_SwitchToOrthographic_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // The button is forced to mirror Orthographic, whatever state the click set.
            if (sender is CommandBarToggleButton commandBarToggleButton)
                commandBarToggleButton.ToggleState = Orthographic ? ToggleState.On : ToggleState.Off;
        }

        private void tv_tsmiUpdateModel_Click(object sender, EventArgs e)
        {
            // Guarded only by _loading; it relies on _viewer being set.
            if (_loading) return;

            _viewer.UpdateModel();
        }

        private void panelPropertyTabButtons_ControlAdded(object sender, ControlEventArgs e)
        {
            // The exact type test excludes subclasses of RadToggleButton; the pattern match then
            // gives the typed reference to attach both toggle handlers.
            if (e.Control.GetType() == typeof(RadToggleButton))
            {
                if (e.Control is RadToggleButton button)
                {
                    button.ToggleStateChanged += PropertyTabButton_ToggleStateChanged;
                    button.ToggleStateChanging += PropertyTabButton_ToggleStateChanging;
                }
            }
        }

        private void PropertyTabButton_ToggleStateChanging(object sender, StateChangingEventArgs args)
        {
            // Runs before the state changes, so the viewer is asked for its expanded groups while
            // the old tab is still active.
            _viewer.GetExpandedGroups();
        }

        /// <summary>
        /// Keeps the property tabs a radio group mirrored in extraTabsButton: index i in
        /// _propertyTabButtons must match index i in its Items. Turning one On switches the others
        /// Off, unchecks their menu items, checks the sender's and notifies the viewer. Turning one
        /// Off is undone unless another button is On, so at least one stays On.
        /// </summary>
        private void PropertyTabButton_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (args.ToggleState == ToggleState.On)
            {
                for (int i = 0; i < _propertyTabButtons.Count; i++)
                {
                    if (sender != _propertyTabButtons[i])
                    {
                        // Setting another button Off re-enters this handler with Off, which
                        // returns early because the sender is already On.
                        this._propertyTabButtons[i].ToggleState = ToggleState.Off;
                        ((RadMenuItem)extraTabsButton.Items[i]).IsChecked = false;
                    }
                    else
                    {
                        ((RadMenuItem)extraTabsButton.Items[i]).IsChecked = true;
                        _viewer?.PropertiesTabsChange();
                    }
                }
            }
            else
            {
                for (int i = 0; i < _propertyTabButtons.Count; i++)
                {
                    if (_propertyTabButtons[i].ToggleState == ToggleState.On)
                    {
                        // Another button is On, so this Off is accepted.
                        return;
                    }
                }

                ((RadToggleButton)sender).ToggleState = ToggleState.On;
            }
        }
    }
}
