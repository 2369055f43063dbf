/*
 * Hosts a modal dialog for building an issue filter, keeping all filter state in an
 * IssueFilterPresenter and using it only to show and collect that state. User edits to combos,
 * checkboxes and the date picker are forwarded to the presenter as ids and values. The presenter
 * answers through a callback with a bit mask of refresh hints, and IssueFilterPresenterUpdated
 * redraws only the controls whose flags are set. An IssueFilterController built on the same
 * presenter loads a project's lists and saves, deletes, resets or selects saved filters. ShowForm
 * and InitializeForNightShift must call the controller's InitializeView before reading anything
 * from the presenter, because the dropdown contents depend on the selected project.
 */
namespace BCF_Manager
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using BCFMCore.IssueFilter;

    /// <summary>
    /// UI for the issue filter dialog.
    /// </summary>
    public class IssueFilterView : Form
    {
        /// <summary>
        /// Sentinel dropdown ids read once from the presenter in the constructor. ITEM_NO_SELECTION
        /// marks the blank first entry of the saved-filters list, and together with ITEM_ALL_INDEX
        /// it means "no filter" when InitializeForNightShift converts ids to indexes.
        /// </summary>
        private readonly uint ITEM_ALL_INDEX;
        private readonly uint ITEM_UNASSIGNED;
        private readonly uint ITEM_NO_SELECTION;
        /// <summary>
        /// Wraps IssueFilterPresenterUpdated and TrackIssueFilterAnalytics and is registered with
        /// the presenter; kept in a field for as long as the form and its presenter live.
        /// </summary>
        private readonly DNETIssueFilterCallback _callback;
        /// <summary>
        /// Holds every filter value, list and enabled state that the form shows; the form reads it
        /// through ids cast to uint.
        /// </summary>
        private readonly IssueFilterPresenter _presenter;
        /// <summary>
        /// Runs project-level operations on the presenter it was built with: loading a project,
        /// saved filters, reset, and reading the final values.
        /// </summary>
        private readonly IssueFilterController _controller;
        /// <summary>
        /// Owns toolTip1 (created with this container), so Dispose releases it through components.
        /// </summary>
        private IContainer components;
        private Button btnCancel;
        private Button btnOk;
        private GroupBox grpFilter;
        private ComboBox cmbLabel;
        private ComboBox cmbMilestone;
        private CheckBox chkShowClosed;
        private CheckBox chkHideInvisibleForAll;
        private ComboBox cmbArea;
        private ToolTip toolTip1;
        private ComboBox cmbType;
        private CheckBox chkShowResolved;
        private CheckBox chkShowActive;
        private ComboBox cmbPriorities;
        private ComboBox cmbCreatedBy;
        private ComboBox cmbAssignedTo;
        private Label lblAreaFilter;
        private Label lblPriorityFilter;
        private Label lblCreatedByFilter;
        private Label lblAssignedToFilter;
        private Label lblTypeFilter;
        private Label lblLabelsFilter;
        private Label lblMilestoneFilter;
        private Label lblDeadlineFilter;
        private Button btnReset;
        private Button btnSave;
        private CheckBox chkShowToApprove;
        private Label lblCustom2Filter;
        private Label lblCustom1Filter;
        private ComboBox cmbCustom2;
        private ComboBox cmbCustom1;
        /// <summary>
        /// Deadline picker whose DateUpdated event carries the chosen date as a day count since the
        /// epoch, the same unit the presenter stores.
        /// </summary>
        private UcDateTimePicker dateTimePicker;
        private TableLayoutPanel filterIssuesTableLayout;
        private TableLayoutPanel actionButtonsTableLayout;
        private TableLayoutPanel mainTableLayout;
        private TableLayoutPanel savedFiltersTableLayout;
        /// <summary>
        /// Lists saved filters as DropdownItemPair items: a blank entry first, then one item per
        /// saved filter whose id is its position in the presenter's list.
        /// </summary>
        private ComboBox cmbSavedFilters;
        private Button btnDelete;
        private Label lblSavedFilters;
        private Label lblApproval;
        private ComboBox cmbApproval;
        private TableLayoutPanel priorityTableLayout;
        private ComboBox cmbPriorityOperator;
        private TableLayoutPanel deadlineTableLayout;
        private ComboBox cmbDeadlineOperator;

        /// <summary>
        /// Translates all the captions.
        /// </summary>
        public void TranslateCaptions()
        {
            // Overwrites the designer's default English texts, so it can only run after
            // InitializeComponent has created the controls. The title joins a fixed product prefix
            // with a localized caption.
            Text = Globals.GUI_JALTATRA_BCF_MANAGER + " - " + PRIVIVEX.Localization.GetText(Globals.GUI_ISSUE_FILTER);
            btnOk.Text = PRIVIVEX.Localization.GetText(Globals.GUI_OK);
            btnCancel.Text = PRIVIVEX.Localization.GetText(Globals.GUI_CANCEL);
            btnReset.Text = PRIVIVEX.Localization.GetText(Globals.GUI_RESET);
            btnDelete.Text = PRIVIVEX.Localization.GetText(Globals.GUI_DELETE);
            btnSave.Text = PRIVIVEX.Localization.GetText(Globals.GUI_SAVE);
            chkShowActive.Text = PRIVIVEX.Localization.GetText(Globals.GUI_FILTER_ACTIVE);
            chkShowResolved.Text = PRIVIVEX.Localization.GetText(Globals.GUI_FILTER_RESOLVED);
            chkShowClosed.Text = PRIVIVEX.Localization.GetText(Globals.GUI_FILTER_CLOSED);
            chkHideInvisibleForAll.Text = PRIVIVEX.Localization.GetText(Globals.GUI_FILTER_NOT_VISIBLE_FOR_ALL);
            chkShowToApprove.Text = PRIVIVEX.Localization.GetText(Globals.GUI_FILTER_TO_APPROVE);
            grpFilter.Text = PRIVIVEX.Localization.GetText(Globals.GUI_FILTER_SHOW_IN_LIST);
            lblSavedFilters.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_SAVED_FILTERS);
            lblTypeFilter.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_TYPE);
            lblPriorityFilter.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_PRIORITY);
            lblAreaFilter.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_AREA);
            lblAssignedToFilter.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_ASSIGNED);
            lblMilestoneFilter.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_MILESTONE);
            lblDeadlineFilter.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_DEADLINE);
            lblLabelsFilter.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_LABEL);
            lblCreatedByFilter.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_CREATOR);
            lblApproval.Text = PRIVIVEX.Localization.GetText(Globals.GUI_LBL_ISSUE_APPROVAL);
        }

        /// <summary>
        /// Localized "All" text, fetched with the same key that is passed to the presenter at
        /// construction. TrackingEvents compares approval emails against it to detect a choice
        /// other than "All", so both must come from the same key.
        /// </summary>
        private string sAllValue = PRIVIVEX.Localization.GetText(Globals.GUI_ALL);

        /// <summary>
        /// Initializes a new instance of the <see cref="IssueFilterView"/> class.
        /// </summary>
        public IssueFilterView()
        {
            // Controls must exist before TranslateCaptions sets their texts and before the date
            // picker and saved-filters combo are configured below.
            InitializeComponent();
            TranslateCaptions();

            // The presenter receives the localized texts it uses for its "All" and "Unassigned"
            // dropdown entries.
            _presenter = new IssueFilterPresenter(PRIVIVEX.Localization.GetText(Globals.GUI_ALL), PRIVIVEX.Localization.GetText(Globals.GUI_UNASSIGNED));
            _controller = new IssueFilterController(_presenter, App_Interface.GetToken(), Globals.GetAssemblyFileVersion(), App_Interface.GetApplicationClientId());
            // Registering the callback before any controller call makes sure every refresh the
            // presenter raises during InitializeView or UpdateView reaches this form.
            _callback = new DNETIssueFilterCallback(IssueFilterPresenterUpdated, TrackIssueFilterAnalytics);
            _presenter.SetEventCallback(_callback);

            // Readonly sentinel fields can only be assigned here; everything that compares
            // dropdown ids against them runs after construction.
            ITEM_ALL_INDEX = IssueFilterPresenter.GetIdDropdownItemAll();
            ITEM_UNASSIGNED = IssueFilterPresenter.GetIdDropdownItemUnassigned();
            ITEM_NO_SELECTION = IssueFilterPresenter.GetIdDropdownItemNoSelection();

            // Pushes each date the user picks into the presenter; the presenter's own deadline
            // changes come back through the UI_UPDATED_DEADLINE flag.
            dateTimePicker.DateUpdated += new EventHandler(DateTimePicker_Updated);

            // Makes the combo display the name half of each DropdownItemPair instead of the
            // designer's "0".
            cmbSavedFilters.DisplayMember = "second";

            Icon = BcfManagerResources.Resources.Icon;
        }

        private void DateTimePicker_Updated(object sender, EventArgs e)
        {
            // The cast assumes e is the picker's DateUpdatedEventArgs, which holds only for the
            // DateUpdated subscription above. In the default unchecked context the uint cast turns
            // a negative count into a large value, for example -1 into 4294967295.
            int daysSinceEpoch = ((UcDateTimePicker.DateUpdatedEventArgs)e).DaysSinceEpoch;
            _presenter.SetDeadlineInDaysSinceEpoch((uint)daysSinceEpoch);
        }

        private void TrackIssueFilterAnalytics(TrackIssueFilterAnalyticsEventArgs args)
        {
            // Only the two saved-filter events are sent to SharedAnalytics; any other analytic
            // event from the presenter is ignored here.
            switch (args._analyticEvent)
            {
                case EIssueFilterAnalytics.SAVE_FILTER:
                    SharedAnalytics.TrackEvent("Issue filter", "Save filter");
                    break;
                case EIssueFilterAnalytics.SELECTED_SAVED_FILTER:
                    SharedAnalytics.TrackEvent("Issue filter", "Saved filter selected");
                    break;
            }
        }

        private void IssueFilterPresenterUpdated(RefreshIssueFilterPanelEventArgs args)
        {
            // Suspends drawing so the many control updates below appear as one repaint;
            // ResumeControlDrawing at the end is the matching call.
            DlgMain.NativeMethods.SuspendControlDrawing(this);

            // Each block below tests its own flag, so the presenter can ask for a partial refresh.
            // For example, a hint carrying only UI_UPDATED_SHOW_CLOSED touches chkShowClosed and
            // nothing else.
            UIRefreshHintFlag refreshHint = (UIRefreshHintFlag)args._refreshHint;

            // Saved Filters
            if ((refreshHint & UIRefreshHintFlag.AVAILABLE_SAVED_FILTERS) > 0)
            {
                // Rebuilds the list with the blank ITEM_NO_SELECTION entry first and then the
                // saved filters by position. For example, filters "A" and "B" give items
                // (ITEM_NO_SELECTION, ""), (0, "A") and (1, "B"), and the id of each non-blank
                // item is the index later passed to GetAvailableSavedFilterGuidAt.
                cmbSavedFilters.Items.Clear();
                DropdownItemPair itemNoSelection = new DropdownItemPair(ITEM_NO_SELECTION, "");
                cmbSavedFilters.Items.Add(itemNoSelection);

                for (uint i = 0; i < _presenter.GetAvailableSavedFilterCount(); i++)
                {
                    string name = _presenter.GetAvailableSavedFilterNameAt(i);
                    DropdownItemPair item = new DropdownItemPair(i, name);
                    cmbSavedFilters.Items.Add(item);
                }
            }
            // Selected saved filter is updated when either the AVAILABLE_SAVED_FILTERS or the UI_SELECTED_SAVED_FILTER flag is set.
            if ((refreshHint & (UIRefreshHintFlag.AVAILABLE_SAVED_FILTERS | UIRefreshHintFlag.UI_SELECTED_SAVED_FILTER)) > 0)
            {
                // Finds the presenter's selected filter by guid, then looks up its combo item by
                // display name and falls back to the blank entry when no guid matches. Because
                // matching is by name, the first item with that name is chosen when two saved
                // filters share a name.
                string guid = _presenter.GetSelectedSavedFilterGuid();

                DropdownItemPair selectedFilter = new DropdownItemPair(ITEM_NO_SELECTION, "");

                for (uint i = 0; i < _presenter.GetAvailableSavedFilterCount(); i++)
                {
                    if (_presenter.GetAvailableSavedFilterGuidAt(i) == guid)
                    {
                        string name = _presenter.GetAvailableSavedFilterNameAt(i);

                        foreach (DropdownItemPair item in cmbSavedFilters.Items)
                        {
                            if (item.second == name)
                            {
                                selectedFilter = item;
                                break;
                            }
                        }
                    }
                }

                // Setting SelectedItem raises SelectedIndexChanged when the index changes, so this
                // step also runs cmbSavedFilters_SelectedIndexChanged and can reach the controller
                // or presenter.
                foreach (DropdownItemPair pair in cmbSavedFilters.Items)
                {
                    if (pair.first == selectedFilter.first)
                    {
                        cmbSavedFilters.SelectedItem = pair;
                    }
                }
            }

            // Deadline
            if ((refreshHint & (UIRefreshHintFlag.UI_UPDATED_DEADLINE)) > 0)
            {
                // The presenter stores the deadline as an unsigned day count, and the picker takes
                // it as int.
                dateTimePicker.SetDeadLineInDays((int)_presenter.GetDeadlineInDaysSinceEpoch());
            }
            if ((refreshHint & (UIRefreshHintFlag.UI_UPDATED_DEADLINE_OPERATOR)) > 0)
            {
                // The operator combos go through the same rebuild-and-select path as the value
                // dropdowns.
                UpdateDropdown(cmbDeadlineOperator, UIDropDownId.DeadlineOperator);
            }

            // Dropdown-menus
            if ((refreshHint & UIRefreshHintFlag.UI_UPDATED_TYPE_DROPDOWN) > 0)
            {
                UpdateDropdown(cmbType, UIDropDownId.IssueType);
            }
            if ((refreshHint & UIRefreshHintFlag.UI_UPDATED_AREA_DROPDOWN) > 0)
            {
                UpdateDropdown(cmbArea, UIDropDownId.Area);
            }
            if ((refreshHint & UIRefreshHintFlag.UI_UPDATED_MILESTONE_DROPDOWN) > 0)
            {
                UpdateDropdown(cmbMilestone, UIDropDownId.Milestone);
            }
            if ((refreshHint & UIRefreshHintFlag.UI_UPDATED_LABEL_DROPDOWN) > 0)
            {
                UpdateDropdown(cmbLabel, UIDropDownId.Label);
            }
            if ((refreshHint & UIRefreshHintFlag.UI_UPDATED_PRIORITY_OPERATOR) > 0)
            {
                UpdateDropdown(cmbPriorityOperator, UIDropDownId.PriorityOperator);
            }
            if ((refreshHint & UIRefreshHintFlag.UI_UPDATED_PRIORITY_DROPDOWN) > 0)
            {
                UpdateDropdown(cmbPriorities, UIDropDownId.Priority);
            }
            if ((refreshHint & UIRefreshHintFlag.UI_UPDATED_ASSIGNED_TO_DROPDOWN) > 0)
            {
                UpdateDropdown(cmbAssignedTo, UIDropDownId.AssignedTo);
            }
            if ((refreshHint & UIRefreshHintFlag.UI_UPDATED_AUTHOR_DROPDOWN) > 0)
            {
                UpdateDropdown(cmbCreatedBy, UIDropDownId.CreatedBy);
            }
            if ((refreshHint & UIRefreshHintFlag.UI_UPDATED_APPROVAL_DROPDOWN) > 0)
            {
                UpdateDropdown(cmbApproval, UIDropDownId.Approval);
            }
            if ((refreshHint & UIRefreshHintFlag.UI_UPDATED_CUSTOM1_DROPDOWN) > 0)
            {
                UpdateDropdown(cmbCustom1, UIDropDownId.CustomLabel1);
            }
            if ((refreshHint & UIRefreshHintFlag.UI_UPDATED_CUSTOM2_DROPDOWN) > 0)
            {
                UpdateDropdown(cmbCustom2, UIDropDownId.CustomLabel2);
            }

            // Checkboxes
            if ((refreshHint & UIRefreshHintFlag.UI_UPDATED_SHOW_ACTIVE) > 0)
            {
                // Both state and availability come from the presenter. Setting Checked raises
                // CheckedChanged only when the value changes, which sends the same value back
                // through UpdateCheckBox.
                chkShowActive.Checked = _presenter.IsCheckBoxChecked((uint)UICheckBoxId.ActiveIssues);
                chkShowActive.Enabled = _presenter.IsCheckBoxEnabled((uint)UICheckBoxId.ActiveIssues);
            }
            if ((refreshHint & UIRefreshHintFlag.UI_UPDATED_SHOW_RESOLVED) > 0)
            {
                chkShowResolved.Checked = _presenter.IsCheckBoxChecked((uint)UICheckBoxId.ResolvedIssues);
                chkShowResolved.Enabled = _presenter.IsCheckBoxEnabled((uint)UICheckBoxId.ResolvedIssues);
            }
            if ((refreshHint & UIRefreshHintFlag.UI_UPDATED_SHOW_CLOSED) > 0)
            {
                chkShowClosed.Checked = _presenter.IsCheckBoxChecked((uint)UICheckBoxId.ClosedIssues);
                chkShowClosed.Enabled = _presenter.IsCheckBoxEnabled((uint)UICheckBoxId.ClosedIssues);
            }
            if ((refreshHint & UIRefreshHintFlag.UI_UPDATED_IS_NOT_VISIBLE_TO_ALL) > 0)
            {
                chkHideInvisibleForAll.Checked = _presenter.IsCheckBoxChecked((uint)UICheckBoxId.HideIssuesNotVisibleForAll);
                chkHideInvisibleForAll.Enabled = _presenter.IsCheckBoxEnabled((uint)UICheckBoxId.HideIssuesNotVisibleForAll);
            }
            if ((refreshHint & UIRefreshHintFlag.UI_UPDATED_SHOW_TO_APPROVE) > 0)
            {
                chkShowToApprove.Checked = _presenter.IsCheckBoxChecked((uint)UICheckBoxId.IssuesIHaveToApprove);
                chkShowToApprove.Enabled = _presenter.IsCheckBoxEnabled((uint)UICheckBoxId.IssuesIHaveToApprove);
            }

            // Buttons
            if ((refreshHint & UIRefreshHintFlag.UI_UPDATED_DELETE_BUTTON) > 0)
            {
                // Enabled states of the three buttons are decided by the presenter, for example
                // from whether a saved filter is selected.
                btnDelete.Enabled = _presenter.IsDeleteButtonEnabled();
            }
            if ((refreshHint & UIRefreshHintFlag.UI_UPDATED_RESET_BUTTON) > 0)
            {
                btnReset.Enabled = _presenter.IsResetButtonEnabled();
            }
            if ((refreshHint & UIRefreshHintFlag.UI_UPDATED_SAVE_BUTTON) > 0)
            {
                btnSave.Enabled = _presenter.IsSaveButtonEnabled();
            }

            DlgMain.NativeMethods.ResumeControlDrawing(this);
        }

        /// <summary>
        /// Rebuilds a combo from the presenter's items and selects the item whose id equals the
        /// presenter's selected id. For example, with selected id 3 and items 0 to 4, item 3 is
        /// selected; if no item has id 3, the combo is left with no selection after Clear. When the
        /// count is 0, the old items stay as they are. Setting SelectedItem raises the combo's
        /// SelectedIndexChanged handler, which writes the same id back to the presenter.
        /// </summary>
        private void UpdateDropdown(ComboBox comboBox, UIDropDownId dropdownId)
        {
            if (comboBox == null) { return; }

            uint iDropdownId = (uint)dropdownId;
            uint selectedId = _presenter.GetDropdownSelectedId(iDropdownId);
            uint iCount = _presenter.GetDropdownItemsCount(iDropdownId);

            if (comboBox != null && iCount > 0)
            {
                comboBox.Items.Clear();

                for (uint i = 0; i < iCount; i++)
                {
                    DropdownItemPair pair = _presenter.GetDropdownItemAt(iDropdownId, i);
                    comboBox.Items.Add(pair);
                    // Repeated on each item, with the same value every time, so the combo shows
                    // the pair's name rather than the designer's "0".
                    comboBox.DisplayMember = "second";

                    if (selectedId == pair.first)
                    {
                        comboBox.SelectedItem = pair;
                    }
                }
            }

            // The enabled state is applied even when the presenter returned no items.
            comboBox.Enabled = _presenter.IsDropdownEnabled((uint)dropdownId);
        }

        /// <summary>
        /// Initializes the form for the night shift.
        /// </summary>
        /// <param name="actionOutput">action output.</param>
        /// <param name="iSelectedProjectIndex">selected project.</param>
        /// <param name="filterIssuesActionInput">the input to restore for this night shift.</param>
        /// <returns>the filter values.</returns>
        public DlgMain.FilterValues InitializeForNightShift(ref FilterIssuesActionOutput actionOutput, int iSelectedProjectIndex, FilterIssuesActionInput filterIssuesActionInput)
        {
            // Apply new filter option to the UI.
            _controller.InitializeView(iSelectedProjectIndex);

            // Get new Indexes from the UI.
            DlgMain.FilterValues filterValues = new DlgMain.FilterValues
            {
                MileStoneIndex = -1,
                LabelIndex = -1,
                AreaIndex = -1,
                TypeIndex = -1,
                Custom1Index = -1,
                Custom2Index = -1,
                PriorityIndex = -1
            };

            // Converts the stored filter input into dropdown ids without showing the dialog. Each
            // value is looked up in the project's dropdowns loaded by InitializeView, and every
            // field of the initializer above is overwritten.
            DropdownItemPair selectedDropdownItem;
            // Ids that mean "no filter". For example, a milestone lookup that returns id 2 gives
            // MileStoneIndex 2, while one that returns ITEM_ALL_INDEX or ITEM_NO_SELECTION gives
            // -1.
            uint[] invalidIndexes = new[]
            {
                ITEM_NO_SELECTION,
                ITEM_ALL_INDEX
            };

            selectedDropdownItem = _presenter.GetDropdownItemByValue((uint)UIDropDownId.Milestone, filterIssuesActionInput.milestone);
            filterValues.MileStoneIndex = invalidIndexes.Contains(selectedDropdownItem.first) ? -1 : (int)selectedDropdownItem.first;

            selectedDropdownItem = _presenter.GetDropdownItemByValue((uint)UIDropDownId.Label, filterIssuesActionInput.label);
            filterValues.LabelIndex = invalidIndexes.Contains(selectedDropdownItem.first) ? -1 : (int)selectedDropdownItem.first;

            selectedDropdownItem = _presenter.GetDropdownItemByValue((uint)UIDropDownId.Area, filterIssuesActionInput.area);
            filterValues.AreaIndex = invalidIndexes.Contains(selectedDropdownItem.first) ? -1 : (int)selectedDropdownItem.first;

            selectedDropdownItem = _presenter.GetDropdownItemByValue((uint)UIDropDownId.IssueType, filterIssuesActionInput.type);
            filterValues.TypeIndex = invalidIndexes.Contains(selectedDropdownItem.first) ? -1 : (int)selectedDropdownItem.first;

            selectedDropdownItem = _presenter.GetDropdownItemByValue((uint)UIDropDownId.CustomLabel1, filterIssuesActionInput.custom1);
            filterValues.Custom1Index = invalidIndexes.Contains(selectedDropdownItem.first) ? -1 : (int)selectedDropdownItem.first;

            selectedDropdownItem = _presenter.GetDropdownItemByValue((uint)UIDropDownId.CustomLabel2, filterIssuesActionInput.custom2);
            filterValues.Custom2Index = invalidIndexes.Contains(selectedDropdownItem.first) ? -1 : (int)selectedDropdownItem.first;

            selectedDropdownItem = _presenter.GetDropdownItemByValue((uint)UIDropDownId.Priority, filterIssuesActionInput.priority);
            filterValues.PriorityIndex = invalidIndexes.Contains(selectedDropdownItem.first) ? -1 : (int)selectedDropdownItem.first;

            // No need to store the assigned to.

            return filterValues;
        }

        /// <summary>
        /// Expects sender to be a ComboBox whose SelectedItem is a DropdownItemPair; a null
        /// selection would throw when pair.first is read. All combo handlers except the
        /// saved-filters one route through here.
        /// </summary>
        private void UpdateDropdownSelection(object sender, UIDropDownId dropdownId)
        {
            DropdownItemPair pair = (sender as ComboBox).SelectedItem as DropdownItemPair;
            _presenter.SetDropdownSelectedId((uint)dropdownId, pair.first);
        }

        private void UpdateCheckBox(object sender, UICheckBoxId checkboxId)
        {
            // Sends the checkbox's current state to the presenter under the given checkbox id.
            if (sender == null) { return; }

            CheckBox chkBox = sender as CheckBox;
            _presenter.SetCheckBoxChecked((uint)checkboxId, chkBox.Checked);
        }

        #region EventHandlers

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The filter is saved only when the naming dialog returns OK; cancelling leaves the
            // presenter untouched.
            SaveIssueFilterDialog dialog = new SaveIssueFilterDialog();

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string filterName = dialog.GetFilterName();
                _controller.SaveFilterProject(filterName, true);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletes the filter the presenter considers selected, identified by guid rather than
            // by the combo item.
            string guid = _presenter.GetSelectedSavedFilterGuid();
            _controller.DeleteProjectFilter(guid);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Asks the controller to restore the project's default filter values.
            _controller.ResetProjectFilterToDefaults();
        }

        private void cmbSavedFilters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A non-blank item's id is its position in the presenter's saved-filter list (see the
            // rebuild above), so it serves directly as the index for the guid lookup. Choosing the
            // blank entry clears the selection in the presenter instead, and a null selection does
            // nothing.
            DropdownItemPair selectedItemPair = cmbSavedFilters.SelectedItem as DropdownItemPair;

            if (selectedItemPair != null && selectedItemPair.first != ITEM_NO_SELECTION)
            {
                string guid = _presenter.GetAvailableSavedFilterGuidAt(selectedItemPair.first);
                _controller.SelectFilterForProject(guid);
            }
            else if (selectedItemPair != null && selectedItemPair.first == ITEM_NO_SELECTION)
            {
                _presenter.UnselectSelectedFilter();
            }
        }

        private void cmbAssignedTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each combo handler forwards its selection under the matching dropdown id.
            UpdateDropdownSelection(sender, UIDropDownId.AssignedTo);
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDropdownSelection(sender, UIDropDownId.IssueType);
        }

        private void cmbArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDropdownSelection(sender, UIDropDownId.Area);
        }

        private void cmbMilestone_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDropdownSelection(sender, UIDropDownId.Milestone);
        }

        private void cmbCreatedBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDropdownSelection(sender, UIDropDownId.CreatedBy);
        }

        private void cmbApproval_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDropdownSelection(sender, UIDropDownId.Approval);
        }

        private void cmbLabel_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDropdownSelection(sender, UIDropDownId.Label);
        }

        private void cmbPriorities_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDropdownSelection(sender, UIDropDownId.Priority);
        }

        private void cmbPriorityOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDropdownSelection(sender, UIDropDownId.PriorityOperator);
        }

        private void cmbDeadlineOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDropdownSelection(sender, UIDropDownId.DeadlineOperator);
        }

        private void cmbCustom1_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDropdownSelection(sender, UIDropDownId.CustomLabel1);
        }

        private void cmbCustom2_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDropdownSelection(sender, UIDropDownId.CustomLabel2);
        }

        /// <summary>
        /// Each checkbox handler forwards its state under the matching checkbox id.
        /// </summary>
        private void chkShowActive_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCheckBox(sender, UICheckBoxId.ActiveIssues);
        }

        private void chkShowResolved_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCheckBox(sender, UICheckBoxId.ResolvedIssues);
        }

        private void chkShowClosed_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCheckBox(sender, UICheckBoxId.ClosedIssues);
        }

        private void chkHideInvisibleForAll_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCheckBox(sender, UICheckBoxId.HideIssuesNotVisibleForAll);
        }

        private void chkShowToApprove_CheckedChanged(object sender, EventArgs e)
        {
            UpdateCheckBox(sender, UICheckBoxId.IssuesIHaveToApprove);
        }

        #endregion

        /// <summary>
        /// show the filter issues form.
        /// </summary>
        /// <param name="iSelectedProjectIndex">selected project index.</param>
        /// <param name="bOnline">is Online.</param>
        /// <param name="userEmailsById">User Emails by UserId.</param>
        /// <param name="bHideInvisibleForAll">hide invisible for all members.</param>
        /// <param name="bShowActive">show active.</param>
        /// <param name="bShowResolved">show resolved.</param>
        /// <param name="bShowClosed">show closed.</param>
        /// <param name="bShowToApprove">show issues to approve.</param>
        /// <param name="iFilterMilestoneIndex">milestone filter.</param>
        /// <param name="iFilterLabelIndex">label filter.</param>
        /// <param name="iFilterAreaIndex">area index filter.</param>
        /// <param name="iFilterTypeIndex">type index filter.</param>
        /// <param name="iFilterCustom1Index">Custom1 filter.</param>
        /// <param name="iFilterCustom2Index">Custom2 filter.</param>
        /// <param name="sFilterAssignedToEmail">assigned to.</param>
        /// <param name="sFilterCreatedByEmail">created by.</param>
        /// <param name="sFilterApprovalEmail">approval email.</param>
        /// <param name="iFilterPriorityIdx">priority index.</param>
        /// <param name="filterPriorityOperator">priority operator.</param>
        /// <param name="iFilterDeadline">deadline.</param>
        /// <param name="filterDeadlineOperator">deadline operator.</param>
        /// <returns>result.</returns>
        public DialogResult ShowForm(int iSelectedProjectIndex, bool bOnline, IDictionary<uint, string> userEmailsById, ref bool bHideInvisibleForAll, ref bool bShowActive, ref bool bShowResolved, ref bool bShowClosed, ref bool bShowToApprove, ref int iFilterMilestoneIndex, ref int iFilterLabelIndex, ref int iFilterAreaIndex, ref int iFilterTypeIndex, ref int iFilterCustom1Index, ref int iFilterCustom2Index, ref string sFilterAssignedToEmail, ref string sFilterCreatedByEmail, ref string sFilterApprovalEmail, ref int iFilterPriorityIdx, ref OperatorType filterPriorityOperator, ref int iFilterDeadline, ref OperatorType filterDeadlineOperator)
        {
            // Loads the project's lists into the presenter first; the custom labels and the value
            // selection below depend on it.
            _controller.InitializeView(iSelectedProjectIndex);

            // Snapshot of the caller's values. It stays unchanged during the dialog so the result
            // can be compared against it afterwards.
            IssueFilterValues filterValues = new IssueFilterValues();
            filterValues.SetShowActive(bShowActive);
            filterValues.SetShowResolved(bShowResolved);
            filterValues.SetShowClosed(bShowClosed);
            filterValues.SetShowToApprove(bShowToApprove);
            filterValues.SetHideInvisibleForAll(bHideInvisibleForAll);
            filterValues.SetAreaIndex(iFilterAreaIndex);
            filterValues.SetMilestoneIndex(iFilterMilestoneIndex);
            filterValues.SetLabelIndex(iFilterLabelIndex);
            filterValues.SetTypeIndex(iFilterTypeIndex);
            filterValues.SetCustom1Index(iFilterCustom1Index);
            filterValues.SetCustom2Index(iFilterCustom2Index);
            filterValues.SetPriorityIndex(iFilterPriorityIdx);
            filterValues.SetPriorityOperator(filterPriorityOperator);
            // The int deadline is stored as uint and converted back to int after the dialog, so in
            // an unchecked context a negative value comes back unchanged after the round trip.
            filterValues.SetDeadline((uint)iFilterDeadline);
            filterValues.SetDeadlineOperator(filterDeadlineOperator);
            filterValues.SetAssignedToEmail(sFilterAssignedToEmail);
            filterValues.SetCreatedByEmail(sFilterCreatedByEmail);
            filterValues.SetApprovalEmail(sFilterApprovalEmail);

            SharedAnalytics.TrackEvent("Issue filter", "Show issue filter dialog");

            toolTip1.SetToolTip(cmbArea, PRIVIVEX.Localization.GetText(Globals.GUI_TLTP_FILTER_AREA));
            toolTip1.SetToolTip(cmbMilestone, PRIVIVEX.Localization.GetText(Globals.GUI_TLTP_FILTER_MILESTONE));
            toolTip1.SetToolTip(cmbLabel, PRIVIVEX.Localization.GetText(Globals.GUI_TLTP_FILTER_LABEL));
            toolTip1.SetToolTip(cmbType, PRIVIVEX.Localization.GetText(Globals.GUI_TLTP_FILTER_TYPE));
            toolTip1.SetToolTip(cmbAssignedTo, PRIVIVEX.Localization.GetText(Globals.GUI_TLTP_FILTER_ASSIGNED));
            toolTip1.SetToolTip(cmbCreatedBy, PRIVIVEX.Localization.GetText(Globals.GUI_TLTP_FILTER_CREATOR));
            toolTip1.SetToolTip(cmbPriorities, PRIVIVEX.Localization.GetText(Globals.GUI_TLTP_FILTER_PRIORITY));

            // An empty custom label from the presenter falls back to a generic localized caption;
            // any other text, for example "Phase", is shown as is.
            string Custom1Label = _presenter.GetDropdownLabel((uint)UIDropDownId.CustomLabel1);
            string Custom2Label = _presenter.GetDropdownLabel((uint)UIDropDownId.CustomLabel2);
            lblCustom1Filter.Text = Custom1Label == string.Empty ? PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_ONE) : Custom1Label;
            lblCustom2Filter.Text = Custom2Label == string.Empty ? PRIVIVEX.Localization.GetText(Globals.GUI_LBL_CUSTOM_TWO) : Custom2Label;

            // Selection happens before UpdateView so that the controls are drawn with the caller's
            // values already applied.
            _controller.SelectFilterForFilterValues(filterValues);
            _controller.UpdateView();

            // The Cancel button and the window's close box both end the dialog with Cancel, which
            // leaves every ref parameter untouched.
            if (ShowDialog() == DialogResult.Cancel)
                return DialogResult.Cancel;

            // Values the presenter holds after the user pressed OK, including any saved filter
            // applied during the dialog.
            IssueFilterValues filterValues2 = _controller.GetSelectedIssueFilterValues();

            bool bValuesChanged = filterValues2.IsDifferentThan(filterValues);
            // The ref parameters are rewritten when something changed or when
            // Globals.iFilterFavoriteIdx is not -1. For example, with no change and a favorite
            // index of 2, the same values are written back and tracked, and the method still
            // returns Cancel below.
            if (bValuesChanged || Globals.iFilterFavoriteIdx != -1)
            {
                bShowActive = filterValues2.IsShowActive();
                bShowResolved = filterValues2.IsShowResolved();
                bShowClosed = filterValues2.IsShowClosed();
                bShowToApprove = filterValues2.IsShowToApprove();
                bHideInvisibleForAll = filterValues2.IsHideInvisibleForAll();
                iFilterAreaIndex = filterValues2.GetAreaIndex();
                iFilterMilestoneIndex = filterValues2.GetMilestoneIndex();
                iFilterLabelIndex = filterValues2.GetLabelIndex();
                iFilterTypeIndex = filterValues2.GetTypeIndex();
                iFilterCustom1Index = filterValues2.GetCustom1Index();
                iFilterCustom2Index = filterValues2.GetCustom2Index();
                iFilterPriorityIdx = filterValues2.GetPriorityIndex();
                filterPriorityOperator = filterValues2.GetPriorityOperator();
                iFilterDeadline = (int)filterValues2.GetDeadline();
                filterDeadlineOperator = filterValues2.GetDeadlineOperator();
                sFilterAssignedToEmail = filterValues2.GetAssignedToEmail();
                sFilterCreatedByEmail = filterValues2.GetCreatedByEmail();
                sFilterApprovalEmail = filterValues2.GetApprovalEmail();

                // Analytics compare the snapshot taken before the dialog with the values chosen in
                // it.
                TrackingEvents(filterValues, filterValues2);
            }

            // Cancel here tells the caller that nothing changed, even after OK was pressed.
            if (!bValuesChanged) { return DialogResult.Cancel; }

            return DialogResult.OK;
        }

        /// <summary>
        /// Sends the approval event when the approval changed to something other than the "All"
        /// text. Each operator that changed to something other than Equals sends the same operator
        /// event, so changing both operators sends it twice.
        /// </summary>
        private void TrackingEvents(IssueFilterValues filterValues, IssueFilterValues newFilterValues)
        {
            if (newFilterValues.GetApprovalEmail() != sAllValue && filterValues.GetApprovalEmail() != newFilterValues.GetApprovalEmail())
            {
                SharedAnalytics.TrackEvent("Issue filter", "Approval (other than 'All')");
            }

            if (filterValues.GetPriorityOperator() != newFilterValues.GetPriorityOperator() && newFilterValues.GetPriorityOperator() != OperatorType.Equals)
            {
                SharedAnalytics.TrackEvent("Issue filter", "Operator (other than '=')");
            }

            if (filterValues.GetDeadlineOperator() != newFilterValues.GetDeadlineOperator() && newFilterValues.GetDeadlineOperator() != OperatorType.Equals)
            {
                SharedAnalytics.TrackEvent("Issue filter", "Operator (other than '=')");
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">DISPOSING</param> 
        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip; the controls themselves are released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: saved filters, then the filter group, then the action buttons
        /// in one column. It wires the SelectedIndexChanged, CheckedChanged and Click handlers.
        /// btnOk and btnCancel close the modal through their DialogResult values, and AcceptButton
        /// and CancelButton map Enter and Esc to them. The texts set here are replaced by
        /// TranslateCaptions.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            btnCancel = new System.Windows.Forms.Button();
            btnOk = new System.Windows.Forms.Button();
            grpFilter = new System.Windows.Forms.GroupBox();
            filterIssuesTableLayout = new System.Windows.Forms.TableLayoutPanel();
            lblTypeFilter = new System.Windows.Forms.Label();
            lblAssignedToFilter = new System.Windows.Forms.Label();
            cmbType = new System.Windows.Forms.ComboBox();
            cmbAssignedTo = new System.Windows.Forms.ComboBox();
            lblAreaFilter = new System.Windows.Forms.Label();
            lblDeadlineFilter = new System.Windows.Forms.Label();
            cmbArea = new System.Windows.Forms.ComboBox();
            lblMilestoneFilter = new System.Windows.Forms.Label();
            cmbMilestone = new System.Windows.Forms.ComboBox();
            lblLabelsFilter = new System.Windows.Forms.Label();
            cmbLabel = new System.Windows.Forms.ComboBox();
            lblPriorityFilter = new System.Windows.Forms.Label();
            chkShowActive = new System.Windows.Forms.CheckBox();
            chkShowResolved = new System.Windows.Forms.CheckBox();
            chkShowClosed = new System.Windows.Forms.CheckBox();
            chkHideInvisibleForAll = new System.Windows.Forms.CheckBox();
            chkShowToApprove = new System.Windows.Forms.CheckBox();
            lblCreatedByFilter = new System.Windows.Forms.Label();
            cmbCreatedBy = new System.Windows.Forms.ComboBox();
            lblCustom2Filter = new System.Windows.Forms.Label();
            lblCustom1Filter = new System.Windows.Forms.Label();
            cmbCustom2 = new System.Windows.Forms.ComboBox();
            cmbCustom1 = new System.Windows.Forms.ComboBox();
            lblApproval = new System.Windows.Forms.Label();
            cmbApproval = new System.Windows.Forms.ComboBox();
            priorityTableLayout = new System.Windows.Forms.TableLayoutPanel();
            cmbPriorities = new System.Windows.Forms.ComboBox();
            cmbPriorityOperator = new System.Windows.Forms.ComboBox();
            deadlineTableLayout = new System.Windows.Forms.TableLayoutPanel();
            cmbDeadlineOperator = new System.Windows.Forms.ComboBox();
            dateTimePicker = new BCF_Manager.UcDateTimePicker();
            mainTableLayout = new System.Windows.Forms.TableLayoutPanel();
            actionButtonsTableLayout = new System.Windows.Forms.TableLayoutPanel();
            btnReset = new System.Windows.Forms.Button();
            btnSave = new System.Windows.Forms.Button();
            savedFiltersTableLayout = new System.Windows.Forms.TableLayoutPanel();
            cmbSavedFilters = new System.Windows.Forms.ComboBox();
            btnDelete = new System.Windows.Forms.Button();
            lblSavedFilters = new System.Windows.Forms.Label();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            grpFilter.SuspendLayout();
            filterIssuesTableLayout.SuspendLayout();
            priorityTableLayout.SuspendLayout();
            deadlineTableLayout.SuspendLayout();
            mainTableLayout.SuspendLayout();
            actionButtonsTableLayout.SuspendLayout();
            savedFiltersTableLayout.SuspendLayout();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.AccessibleName = "btnCancel";
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.AutoSize = true;
            btnCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(397, 3);
            btnCancel.MinimumSize = new System.Drawing.Size(96, 23);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(96, 26);
            btnCancel.TabIndex = 20;
            btnCancel.Text = "&Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            btnOk.AccessibleName = "btnOk";
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btnOk.AutoSize = true;
            btnOk.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(295, 3);
            btnOk.MinimumSize = new System.Drawing.Size(96, 23);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(96, 26);
            btnOk.TabIndex = 10;
            btnOk.Text = "Ok";
            btnOk.UseVisualStyleBackColor = true;
            // 
            // grpFilter
            // 
            grpFilter.AccessibleName = "grpFilter";
            grpFilter.AutoSize = true;
            grpFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            grpFilter.Controls.Add(filterIssuesTableLayout);
            grpFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            grpFilter.Location = new System.Drawing.Point(10, 71);
            grpFilter.Margin = new System.Windows.Forms.Padding(0);
            grpFilter.Name = "grpFilter";
            grpFilter.Size = new System.Drawing.Size(496, 399);
            grpFilter.TabIndex = 0;
            grpFilter.TabStop = false;
            grpFilter.Text = "Show in list";
            // 
            // filterIssuesTableLayout
            // 
            filterIssuesTableLayout.AutoSize = true;
            filterIssuesTableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            filterIssuesTableLayout.ColumnCount = 3;
            filterIssuesTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            filterIssuesTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            filterIssuesTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            filterIssuesTableLayout.Controls.Add(lblTypeFilter, 0, 0);
            filterIssuesTableLayout.Controls.Add(lblAssignedToFilter, 2, 0);
            filterIssuesTableLayout.Controls.Add(cmbType, 0, 1);
            filterIssuesTableLayout.Controls.Add(cmbAssignedTo, 2, 1);
            filterIssuesTableLayout.Controls.Add(lblAreaFilter, 0, 2);
            filterIssuesTableLayout.Controls.Add(lblDeadlineFilter, 2, 2);
            filterIssuesTableLayout.Controls.Add(cmbArea, 0, 3);
            filterIssuesTableLayout.Controls.Add(lblMilestoneFilter, 0, 4);
            filterIssuesTableLayout.Controls.Add(cmbMilestone, 0, 5);
            filterIssuesTableLayout.Controls.Add(lblLabelsFilter, 0, 6);
            filterIssuesTableLayout.Controls.Add(cmbLabel, 0, 7);
            filterIssuesTableLayout.Controls.Add(lblPriorityFilter, 0, 8);
            filterIssuesTableLayout.Controls.Add(chkShowActive, 0, 11);
            filterIssuesTableLayout.Controls.Add(chkShowResolved, 0, 12);
            filterIssuesTableLayout.Controls.Add(chkShowClosed, 0, 13);
            filterIssuesTableLayout.Controls.Add(chkHideInvisibleForAll, 0, 15);
            filterIssuesTableLayout.Controls.Add(chkShowToApprove, 0, 16);
            filterIssuesTableLayout.Controls.Add(lblCreatedByFilter, 2, 4);
            filterIssuesTableLayout.Controls.Add(cmbCreatedBy, 2, 5);
            filterIssuesTableLayout.Controls.Add(lblCustom2Filter, 2, 8);
            filterIssuesTableLayout.Controls.Add(lblCustom1Filter, 2, 6);
            filterIssuesTableLayout.Controls.Add(cmbCustom2, 2, 9);
            filterIssuesTableLayout.Controls.Add(cmbCustom1, 2, 7);
            filterIssuesTableLayout.Controls.Add(lblApproval, 2, 10);
            filterIssuesTableLayout.Controls.Add(cmbApproval, 2, 11);
            filterIssuesTableLayout.Controls.Add(priorityTableLayout, 0, 9);
            filterIssuesTableLayout.Controls.Add(deadlineTableLayout, 2, 3);
            filterIssuesTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            filterIssuesTableLayout.Location = new System.Drawing.Point(3, 16);
            filterIssuesTableLayout.Name = "filterIssuesTableLayout";
            filterIssuesTableLayout.Padding = new System.Windows.Forms.Padding(5);
            filterIssuesTableLayout.RowCount = 17;
            filterIssuesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            filterIssuesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            filterIssuesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            filterIssuesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            filterIssuesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            filterIssuesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            filterIssuesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            filterIssuesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            filterIssuesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            filterIssuesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            filterIssuesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            filterIssuesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            filterIssuesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            filterIssuesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            filterIssuesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            filterIssuesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            filterIssuesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            filterIssuesTableLayout.Size = new System.Drawing.Size(490, 380);
            filterIssuesTableLayout.TabIndex = 49;
            // 
            // lblTypeFilter
            // 
            lblTypeFilter.AccessibleName = "lblTypeFilter";
            lblTypeFilter.AutoSize = true;
            lblTypeFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            lblTypeFilter.Location = new System.Drawing.Point(8, 8);
            lblTypeFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            lblTypeFilter.Name = "lblTypeFilter";
            lblTypeFilter.Size = new System.Drawing.Size(224, 13);
            lblTypeFilter.TabIndex = 39;
            lblTypeFilter.Text = "Type:";
            // 
            // lblAssignedToFilter
            // 
            lblAssignedToFilter.AccessibleName = "lblAssignedToFilter";
            lblAssignedToFilter.AutoSize = true;
            lblAssignedToFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            lblAssignedToFilter.Location = new System.Drawing.Point(258, 8);
            lblAssignedToFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            lblAssignedToFilter.Name = "lblAssignedToFilter";
            lblAssignedToFilter.Size = new System.Drawing.Size(224, 13);
            lblAssignedToFilter.TabIndex = 40;
            lblAssignedToFilter.Text = "Assigned to:";
            // 
            // cmbType
            // 
            cmbType.AccessibleName = "cmbType";
            cmbType.DisplayMember = "0";
            cmbType.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbType.FormattingEnabled = true;
            cmbType.Location = new System.Drawing.Point(8, 24);
            cmbType.Name = "cmbType";
            cmbType.Size = new System.Drawing.Size(224, 21);
            cmbType.TabIndex = 0;
            cmbType.SelectedIndexChanged += cmbType_SelectedIndexChanged;
            // 
            // cmbAssignedTo
            // 
            cmbAssignedTo.AccessibleName = "cmbAssignedTo";
            cmbAssignedTo.DisplayMember = "0";
            cmbAssignedTo.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbAssignedTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbAssignedTo.FormattingEnabled = true;
            cmbAssignedTo.Location = new System.Drawing.Point(258, 24);
            cmbAssignedTo.Name = "cmbAssignedTo";
            cmbAssignedTo.Size = new System.Drawing.Size(224, 21);
            cmbAssignedTo.TabIndex = 1;
            cmbAssignedTo.SelectedIndexChanged += cmbAssignedTo_SelectedIndexChanged;
            // 
            // lblAreaFilter
            // 
            lblAreaFilter.AccessibleName = "lblAreaFilter";
            lblAreaFilter.AutoSize = true;
            lblAreaFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            lblAreaFilter.Location = new System.Drawing.Point(8, 51);
            lblAreaFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            lblAreaFilter.Name = "lblAreaFilter";
            lblAreaFilter.Size = new System.Drawing.Size(224, 13);
            lblAreaFilter.TabIndex = 36;
            lblAreaFilter.Text = "Area:";
            // 
            // lblDeadlineFilter
            // 
            lblDeadlineFilter.AccessibleName = "lblDeadlineFilter";
            lblDeadlineFilter.AutoSize = true;
            lblDeadlineFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            lblDeadlineFilter.Location = new System.Drawing.Point(258, 51);
            lblDeadlineFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            lblDeadlineFilter.Name = "lblDeadlineFilter";
            lblDeadlineFilter.Size = new System.Drawing.Size(224, 13);
            lblDeadlineFilter.TabIndex = 43;
            lblDeadlineFilter.Text = "Before deadline:";
            // 
            // cmbArea
            // 
            cmbArea.AccessibleName = "cmbArea";
            cmbArea.DisplayMember = "0";
            cmbArea.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbArea.FormattingEnabled = true;
            cmbArea.Location = new System.Drawing.Point(8, 67);
            cmbArea.Name = "cmbArea";
            cmbArea.Size = new System.Drawing.Size(224, 21);
            cmbArea.TabIndex = 2;
            cmbArea.SelectedIndexChanged += cmbArea_SelectedIndexChanged;
            // 
            // lblMilestoneFilter
            // 
            lblMilestoneFilter.AccessibleName = "lblMilestoneFilter";
            lblMilestoneFilter.AutoSize = true;
            lblMilestoneFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            lblMilestoneFilter.Location = new System.Drawing.Point(8, 94);
            lblMilestoneFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            lblMilestoneFilter.Name = "lblMilestoneFilter";
            lblMilestoneFilter.Size = new System.Drawing.Size(224, 13);
            lblMilestoneFilter.TabIndex = 37;
            lblMilestoneFilter.Text = "Milestone:";
            // 
            // cmbMilestone
            // 
            cmbMilestone.AccessibleName = "cmbMilestone";
            cmbMilestone.DisplayMember = "0";
            cmbMilestone.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbMilestone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbMilestone.FormattingEnabled = true;
            cmbMilestone.Location = new System.Drawing.Point(8, 110);
            cmbMilestone.Name = "cmbMilestone";
            cmbMilestone.Size = new System.Drawing.Size(224, 21);
            cmbMilestone.TabIndex = 5;
            cmbMilestone.SelectedIndexChanged += cmbMilestone_SelectedIndexChanged;
            // 
            // lblLabelsFilter
            // 
            lblLabelsFilter.AccessibleName = "lblLabelsFilter";
            lblLabelsFilter.AutoSize = true;
            lblLabelsFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            lblLabelsFilter.Location = new System.Drawing.Point(8, 137);
            lblLabelsFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            lblLabelsFilter.Name = "lblLabelsFilter";
            lblLabelsFilter.Size = new System.Drawing.Size(224, 13);
            lblLabelsFilter.TabIndex = 38;
            lblLabelsFilter.Text = "Label:";
            // 
            // cmbLabel
            // 
            cmbLabel.AccessibleName = "cmbLabel";
            cmbLabel.DisplayMember = "0";
            cmbLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbLabel.FormattingEnabled = true;
            cmbLabel.Location = new System.Drawing.Point(8, 153);
            cmbLabel.Name = "cmbLabel";
            cmbLabel.Size = new System.Drawing.Size(224, 21);
            cmbLabel.TabIndex = 7;
            cmbLabel.SelectedIndexChanged += cmbLabel_SelectedIndexChanged;
            // 
            // lblPriorityFilter
            // 
            lblPriorityFilter.AccessibleName = "lblPriorityFilter";
            lblPriorityFilter.AutoSize = true;
            lblPriorityFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            lblPriorityFilter.Location = new System.Drawing.Point(8, 180);
            lblPriorityFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            lblPriorityFilter.Name = "lblPriorityFilter";
            lblPriorityFilter.Size = new System.Drawing.Size(224, 13);
            lblPriorityFilter.TabIndex = 42;
            lblPriorityFilter.Text = "Priority:";
            // 
            // chkShowActive
            // 
            chkShowActive.AccessibleName = "chkShowActive";
            chkShowActive.AutoSize = true;
            chkShowActive.Dock = System.Windows.Forms.DockStyle.Fill;
            chkShowActive.Location = new System.Drawing.Point(8, 239);
            chkShowActive.Name = "chkShowActive";
            chkShowActive.Size = new System.Drawing.Size(224, 21);
            chkShowActive.TabIndex = 11;
            chkShowActive.Text = "Active issues";
            chkShowActive.UseVisualStyleBackColor = true;
            chkShowActive.CheckedChanged += chkShowActive_CheckedChanged;
            // 
            // chkShowResolved
            // 
            chkShowResolved.AccessibleName = "chkShowResolved";
            chkShowResolved.AutoSize = true;
            filterIssuesTableLayout.SetColumnSpan(chkShowResolved, 3);
            chkShowResolved.Dock = System.Windows.Forms.DockStyle.Fill;
            chkShowResolved.Location = new System.Drawing.Point(8, 266);
            chkShowResolved.Name = "chkShowResolved";
            chkShowResolved.Size = new System.Drawing.Size(474, 17);
            chkShowResolved.TabIndex = 12;
            chkShowResolved.Text = "Resolved issues";
            chkShowResolved.UseVisualStyleBackColor = true;
            chkShowResolved.CheckedChanged += chkShowResolved_CheckedChanged;
            // 
            // chkShowClosed
            // 
            chkShowClosed.AccessibleName = "chkShowClosed";
            chkShowClosed.AutoSize = true;
            filterIssuesTableLayout.SetColumnSpan(chkShowClosed, 3);
            chkShowClosed.Dock = System.Windows.Forms.DockStyle.Fill;
            chkShowClosed.Location = new System.Drawing.Point(8, 289);
            chkShowClosed.Name = "chkShowClosed";
            chkShowClosed.Size = new System.Drawing.Size(474, 17);
            chkShowClosed.TabIndex = 13;
            chkShowClosed.Text = "Closed issues";
            chkShowClosed.UseVisualStyleBackColor = true;
            chkShowClosed.CheckedChanged += chkShowClosed_CheckedChanged;
            // 
            // chkHideInvisibleForAll
            // 
            chkHideInvisibleForAll.AccessibleName = "chkHideInvisibleForAll";
            chkHideInvisibleForAll.AutoSize = true;
            filterIssuesTableLayout.SetColumnSpan(chkHideInvisibleForAll, 3);
            chkHideInvisibleForAll.Dock = System.Windows.Forms.DockStyle.Fill;
            chkHideInvisibleForAll.Location = new System.Drawing.Point(8, 332);
            chkHideInvisibleForAll.Name = "chkHideInvisibleForAll";
            chkHideInvisibleForAll.Size = new System.Drawing.Size(474, 17);
            chkHideInvisibleForAll.TabIndex = 14;
            chkHideInvisibleForAll.Text = "Hide issues not visible for all team members";
            chkHideInvisibleForAll.UseVisualStyleBackColor = true;
            chkHideInvisibleForAll.CheckedChanged += chkHideInvisibleForAll_CheckedChanged;
            // 
            // chkShowToApprove
            // 
            chkShowToApprove.AccessibleName = "chkShowToApprove";
            chkShowToApprove.AutoSize = true;
            filterIssuesTableLayout.SetColumnSpan(chkShowToApprove, 3);
            chkShowToApprove.Dock = System.Windows.Forms.DockStyle.Fill;
            chkShowToApprove.Location = new System.Drawing.Point(8, 355);
            chkShowToApprove.Name = "chkShowToApprove";
            chkShowToApprove.Size = new System.Drawing.Size(474, 17);
            chkShowToApprove.TabIndex = 15;
            chkShowToApprove.Text = "Include issues assigned to others which I have to approve";
            chkShowToApprove.UseVisualStyleBackColor = true;
            chkShowToApprove.CheckedChanged += chkShowToApprove_CheckedChanged;
            // 
            // lblCreatedByFilter
            // 
            lblCreatedByFilter.AccessibleName = "lblCreatedByFilter";
            lblCreatedByFilter.AutoSize = true;
            lblCreatedByFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            lblCreatedByFilter.Location = new System.Drawing.Point(258, 94);
            lblCreatedByFilter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            lblCreatedByFilter.Name = "lblCreatedByFilter";
            lblCreatedByFilter.Size = new System.Drawing.Size(224, 13);
            lblCreatedByFilter.TabIndex = 41;
            lblCreatedByFilter.Text = "Created by:";
            // 
            // cmbCreatedBy
            // 
            cmbCreatedBy.AccessibleName = "cmbCreatedBy";
            cmbCreatedBy.DisplayMember = "0";
            cmbCreatedBy.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbCreatedBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbCreatedBy.FormattingEnabled = true;
            cmbCreatedBy.Location = new System.Drawing.Point(258, 110);
            cmbCreatedBy.Name = "cmbCreatedBy";
            cmbCreatedBy.Size = new System.Drawing.Size(224, 21);
            cmbCreatedBy.TabIndex = 6;
            cmbCreatedBy.SelectedIndexChanged += cmbCreatedBy_SelectedIndexChanged;
            // 
            // lblCustom2Filter
            // 
            lblCustom2Filter.AccessibleName = "lblPriorityFilter";
            lblCustom2Filter.AutoSize = true;
            lblCustom2Filter.Dock = System.Windows.Forms.DockStyle.Fill;
            lblCustom2Filter.Location = new System.Drawing.Point(258, 180);
            lblCustom2Filter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            lblCustom2Filter.Name = "lblCustom2Filter";
            lblCustom2Filter.Size = new System.Drawing.Size(224, 13);
            lblCustom2Filter.TabIndex = 48;
            lblCustom2Filter.Text = "Custom2:";
            // 
            // lblCustom1Filter
            // 
            lblCustom1Filter.AccessibleName = "lblLabelsFilter";
            lblCustom1Filter.AutoSize = true;
            lblCustom1Filter.Dock = System.Windows.Forms.DockStyle.Fill;
            lblCustom1Filter.Location = new System.Drawing.Point(258, 137);
            lblCustom1Filter.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            lblCustom1Filter.Name = "lblCustom1Filter";
            lblCustom1Filter.Size = new System.Drawing.Size(224, 13);
            lblCustom1Filter.TabIndex = 47;
            lblCustom1Filter.Text = "Custom1:";
            // 
            // cmbCustom2
            // 
            cmbCustom2.AccessibleName = "cmbPriorities";
            cmbCustom2.DisplayMember = "0";
            cmbCustom2.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbCustom2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbCustom2.FormattingEnabled = true;
            cmbCustom2.Location = new System.Drawing.Point(258, 196);
            cmbCustom2.Name = "cmbCustom2";
            cmbCustom2.Size = new System.Drawing.Size(224, 21);
            cmbCustom2.TabIndex = 10;
            cmbCustom2.SelectedIndexChanged += cmbCustom2_SelectedIndexChanged;
            // 
            // cmbCustom1
            // 
            cmbCustom1.AccessibleName = "cmbLabel";
            cmbCustom1.DisplayMember = "0";
            cmbCustom1.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbCustom1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbCustom1.FormattingEnabled = true;
            cmbCustom1.Location = new System.Drawing.Point(258, 153);
            cmbCustom1.Name = "cmbCustom1";
            cmbCustom1.Size = new System.Drawing.Size(224, 21);
            cmbCustom1.TabIndex = 8;
            cmbCustom1.SelectedIndexChanged += cmbCustom1_SelectedIndexChanged;
            // 
            // lblApproval
            // 
            lblApproval.AutoSize = true;
            lblApproval.Dock = System.Windows.Forms.DockStyle.Fill;
            lblApproval.Location = new System.Drawing.Point(258, 223);
            lblApproval.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            lblApproval.Name = "lblApproval";
            lblApproval.Size = new System.Drawing.Size(224, 13);
            lblApproval.TabIndex = 50;
            lblApproval.Text = "Approver";
            // 
            // cmbApproval
            // 
            cmbApproval.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbApproval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbApproval.FormattingEnabled = true;
            cmbApproval.Location = new System.Drawing.Point(258, 239);
            cmbApproval.Name = "cmbApproval";
            cmbApproval.Size = new System.Drawing.Size(224, 21);
            cmbApproval.TabIndex = 51;
            cmbApproval.SelectedIndexChanged += cmbApproval_SelectedIndexChanged;
            // 
            // priorityTableLayout
            // 
            priorityTableLayout.AutoSize = true;
            priorityTableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            priorityTableLayout.ColumnCount = 2;
            priorityTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            priorityTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            priorityTableLayout.Controls.Add(cmbPriorities, 1, 0);
            priorityTableLayout.Controls.Add(cmbPriorityOperator, 0, 0);
            priorityTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            priorityTableLayout.Location = new System.Drawing.Point(5, 193);
            priorityTableLayout.Margin = new System.Windows.Forms.Padding(0);
            priorityTableLayout.Name = "priorityTableLayout";
            priorityTableLayout.RowCount = 1;
            priorityTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            priorityTableLayout.Size = new System.Drawing.Size(230, 27);
            priorityTableLayout.TabIndex = 52;
            // 
            // cmbPriorities
            // 
            cmbPriorities.AccessibleName = "cmbPriorities";
            cmbPriorities.DisplayMember = "0";
            cmbPriorities.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbPriorities.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPriorities.FormattingEnabled = true;
            cmbPriorities.Location = new System.Drawing.Point(55, 3);
            cmbPriorities.Name = "cmbPriorities";
            cmbPriorities.Size = new System.Drawing.Size(172, 21);
            cmbPriorities.TabIndex = 9;
            cmbPriorities.SelectedIndexChanged += cmbPriorities_SelectedIndexChanged;
            // 
            // cmbPriorityOperator
            // 
            cmbPriorityOperator.Dock = System.Windows.Forms.DockStyle.Fill;
            cmbPriorityOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPriorityOperator.FormattingEnabled = true;
            cmbPriorityOperator.Location = new System.Drawing.Point(3, 3);
            cmbPriorityOperator.Name = "cmbPriorityOperator";
            cmbPriorityOperator.Size = new System.Drawing.Size(42, 21);
            cmbPriorityOperator.TabIndex = 10;
            cmbPriorityOperator.SelectedIndexChanged += cmbPriorityOperator_SelectedIndexChanged;
            // 
            // deadlineTableLayout
            // 
            deadlineTableLayout.ColumnCount = 2;
            deadlineTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            deadlineTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            deadlineTableLayout.Controls.Add(cmbDeadlineOperator, 0, 0);
            deadlineTableLayout.Controls.Add(dateTimePicker, 1, 0);
            deadlineTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            deadlineTableLayout.Location = new System.Drawing.Point(255, 64);
            deadlineTableLayout.Margin = new System.Windows.Forms.Padding(0);
            deadlineTableLayout.Name = "deadlineTableLayout";
            deadlineTableLayout.RowCount = 1;
            deadlineTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            deadlineTableLayout.Size = new System.Drawing.Size(230, 27);
            deadlineTableLayout.TabIndex = 53;
            // 
            // cmbDeadlineOperator
            // 
            cmbDeadlineOperator.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cmbDeadlineOperator.Dock = System.Windows.Forms.DockStyle.None;
            cmbDeadlineOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDeadlineOperator.FormattingEnabled = true;
            cmbDeadlineOperator.Location = new System.Drawing.Point(3, 3);
            cmbDeadlineOperator.Name = "cmbDeadlineOperator";
            cmbDeadlineOperator.Size = new System.Drawing.Size(42, 21);
            cmbDeadlineOperator.TabIndex = 0;
            cmbDeadlineOperator.SelectedIndexChanged += cmbDeadlineOperator_SelectedIndexChanged;
            // 
            // dateTimePicker
            // 
            dateTimePicker.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            dateTimePicker.Dock = System.Windows.Forms.DockStyle.Fill;
            dateTimePicker.Location = new System.Drawing.Point(52, 0);
            dateTimePicker.Margin = new System.Windows.Forms.Padding(0);
            dateTimePicker.Name = "dateTimePicker";
            dateTimePicker.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            dateTimePicker.Size = new System.Drawing.Size(178, 27);
            dateTimePicker.TabIndex = 49;
            // 
            // mainTableLayout
            // 
            mainTableLayout.AutoSize = true;
            mainTableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            mainTableLayout.ColumnCount = 1;
            mainTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            mainTableLayout.Controls.Add(grpFilter, 0, 1);
            mainTableLayout.Controls.Add(actionButtonsTableLayout, 0, 2);
            mainTableLayout.Controls.Add(savedFiltersTableLayout, 0, 0);
            mainTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            mainTableLayout.Location = new System.Drawing.Point(0, 0);
            mainTableLayout.Name = "mainTableLayout";
            mainTableLayout.Padding = new System.Windows.Forms.Padding(10);
            mainTableLayout.RowCount = 3;
            mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            mainTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            mainTableLayout.Size = new System.Drawing.Size(516, 517);
            mainTableLayout.TabIndex = 196;
            // 
            // actionButtonsTableLayout
            // 
            actionButtonsTableLayout.AutoSize = true;
            actionButtonsTableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            actionButtonsTableLayout.ColumnCount = 5;
            actionButtonsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            actionButtonsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            actionButtonsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            actionButtonsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            actionButtonsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            actionButtonsTableLayout.Controls.Add(btnOk, 3, 0);
            actionButtonsTableLayout.Controls.Add(btnCancel, 4, 0);
            actionButtonsTableLayout.Controls.Add(btnReset, 0, 0);
            actionButtonsTableLayout.Controls.Add(btnSave, 1, 0);
            actionButtonsTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            actionButtonsTableLayout.Location = new System.Drawing.Point(10, 475);
            actionButtonsTableLayout.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            actionButtonsTableLayout.Name = "actionButtonsTableLayout";
            actionButtonsTableLayout.RowCount = 1;
            actionButtonsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            actionButtonsTableLayout.Size = new System.Drawing.Size(496, 32);
            actionButtonsTableLayout.TabIndex = 197;
            // 
            // btnReset
            // 
            btnReset.AccessibleName = "btnReset";
            btnReset.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btnReset.AutoSize = true;
            btnReset.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnReset.Location = new System.Drawing.Point(3, 3);
            btnReset.MinimumSize = new System.Drawing.Size(96, 23);
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size(96, 26);
            btnReset.TabIndex = 195;
            btnReset.Text = "Reset";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += btnReset_Click;
            // 
            // btnSave
            // 
            btnSave.AccessibleName = "btnSave";
            btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btnSave.AutoSize = true;
            btnSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnSave.Location = new System.Drawing.Point(105, 3);
            btnSave.MinimumSize = new System.Drawing.Size(96, 23);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(96, 26);
            btnSave.TabIndex = 195;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // savedFiltersTableLayout
            // 
            savedFiltersTableLayout.AutoSize = true;
            savedFiltersTableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            savedFiltersTableLayout.ColumnCount = 2;
            savedFiltersTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            savedFiltersTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            savedFiltersTableLayout.Controls.Add(cmbSavedFilters, 0, 1);
            savedFiltersTableLayout.Controls.Add(btnDelete, 1, 1);
            savedFiltersTableLayout.Controls.Add(lblSavedFilters, 0, 0);
            savedFiltersTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            savedFiltersTableLayout.Location = new System.Drawing.Point(13, 13);
            savedFiltersTableLayout.Name = "savedFiltersTableLayout";
            savedFiltersTableLayout.Padding = new System.Windows.Forms.Padding(5);
            savedFiltersTableLayout.RowCount = 2;
            savedFiltersTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            savedFiltersTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            savedFiltersTableLayout.Size = new System.Drawing.Size(490, 55);
            savedFiltersTableLayout.TabIndex = 198;
            // 
            // cmbSavedFilters
            // 
            cmbSavedFilters.AccessibleName = "cmbType";
            cmbSavedFilters.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cmbSavedFilters.DisplayMember = "0";
            cmbSavedFilters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSavedFilters.FormattingEnabled = true;
            cmbSavedFilters.Location = new System.Drawing.Point(8, 25);
            cmbSavedFilters.Name = "cmbSavedFilters";
            cmbSavedFilters.Size = new System.Drawing.Size(372, 21);
            cmbSavedFilters.TabIndex = 197;
            cmbSavedFilters.SelectedIndexChanged += cmbSavedFilters_SelectedIndexChanged;
            // 
            // btnDelete
            // 
            btnDelete.AccessibleName = "btnDelete";
            btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            btnDelete.AutoSize = true;
            btnDelete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            btnDelete.Location = new System.Drawing.Point(386, 24);
            btnDelete.MinimumSize = new System.Drawing.Size(96, 23);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new System.Drawing.Size(96, 23);
            btnDelete.TabIndex = 196;
            btnDelete.Text = "Delete";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += btnDelete_Click;
            // 
            // lblSavedFilters
            // 
            lblSavedFilters.AccessibleName = "lblSavedFilters";
            lblSavedFilters.AutoSize = true;
            savedFiltersTableLayout.SetColumnSpan(lblSavedFilters, 2);
            lblSavedFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            lblSavedFilters.Location = new System.Drawing.Point(8, 8);
            lblSavedFilters.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            lblSavedFilters.Name = "lblSavedFilters";
            lblSavedFilters.Size = new System.Drawing.Size(474, 13);
            lblSavedFilters.TabIndex = 40;
            lblSavedFilters.Text = "Saved filters";
            // 
            // IssueFilterView
            // 
            AcceptButton = btnOk;
            AccessibleName = "IssueFilterView";
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(516, 517);
            Controls.Add(mainTableLayout);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = BcfManagerResources.Resources.Icon;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "IssueFilterView";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Issue filter";
            grpFilter.ResumeLayout(false);
            grpFilter.PerformLayout();
            filterIssuesTableLayout.ResumeLayout(false);
            filterIssuesTableLayout.PerformLayout();
            priorityTableLayout.ResumeLayout(false);
            deadlineTableLayout.ResumeLayout(false);
            mainTableLayout.ResumeLayout(false);
            mainTableLayout.PerformLayout();
            actionButtonsTableLayout.ResumeLayout(false);
            actionButtonsTableLayout.PerformLayout();
            savedFiltersTableLayout.ResumeLayout(false);
            savedFiltersTableLayout.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
