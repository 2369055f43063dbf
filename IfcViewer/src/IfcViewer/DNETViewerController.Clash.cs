/*
 * Builds the clash detection views over the host's controls and assigns the clash engine's
 * frontend callbacks, so the engine opens editors, asks about import conflicts and shows results
 * and properties through delegates set here. CreateClashViews has to run before the engine uses
 * those callbacks, because this is where they are assigned. EditClashRule copies a native rule
 * into the editor form, and the rule is saved through the source query editor's Save button. The
 * static IssueApi methods answer the issue panel from the engine's results, selection and
 * statuses, found through the shared _viewerController.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Zoom.Issues;

namespace IfcViewer
{
    /// <summary>
    /// The clash detection views over the host's controls (rules tree, conflict toolbar, rule and
    /// rule set editors, results tree) and what the core's clash engine asks of the frontend.
    /// </summary>
    public unsafe partial class DNETViewerController
    {
        /// <summary>The issue panel the clash results are reported to.</summary>
        public ICSIssuePanelAdapter IssuePanelAdapter { get; set; }

        private void CreateClashViews()
        {
            // One host view supplies the rules tree, the toolbar buttons and the rule editor form,
            // so the views built below share these controls.
            IHost.IGuiClashRulesEditorView clashRules = _host.GetClashRuleEditorView();
            _conflictRulesView = new ConflictRulesView(Module1.CreateConflictRulesViewModel(_viewerController), clashRules.GetTreeView(), new ContextMenuStrip(), null);
            _conflictToolbarView = new ConflictToolbarView(Module1.CreateConflictToolbarViewModel(_viewerController), clashRules.GetRunToolbarButton(), clashRules.GetEditToolbarButton(),
                clashRules.GetShowSpecificationToolbarButton(), clashRules.GetAddToolbarButton(), clashRules.GetRemoveToolbarButton(), clashRules.GetRequestTrialToolbarButton(),
                clashRules.GetImportToolbarButton(), clashRules.GetExportToolbarButton(), clashRules.GetOptionsDropDownButton());
            _clashGrouping = new ClashGroupingViewModel(_host.GetClashGroupingView());
            _clashRuleEditorView = new ClashRuleEditorView(clashRules, (Zoom.Net.Contracts.IConflictRuleEditorView)clashRules.GetClashRuleEditorForm());
            // The rule's one Save is the source editor's: the editor has written the source set by then.
            _host.GetIGuiSourceEntityQueryEditorView().GetSaveButton().Click += (s, e) =>
                Module1.ClashRuleEditorSaved(_viewerController, clashRules.GetRuleTitle(), clashRules.GetDescription());

            // The engine state is looked up once, and every callback below is assigned on its
            // Frontend object.
            ClashFrontend frontend = Module1.ClashEngine(_viewerController).Frontend;
            // The host form and the editor are bound into the lambda, so the engine passes only
            // the rule record and the read-only flag.
            frontend.EditRule = (rule, readOnly) => EditClashRule(clashRules, rule, readOnly);
            frontend.CloseRuleEditor = () => _clashRuleEditorView.CloseWindow();
            frontend.EditRuleSet = set =>
            {
                IHost.IGuiClashRuleSetEditorView setEditor = _host.GetClashRuleSetEditorView();
                // The set's native pointer goes to the editor before the name is shown, so the
                // dialog edits that set.
                _clashRuleSetEditorView.SetClashRuleSetPtr((Zoom.ClashRuleSet*)set.Set);
                setEditor.SetNameOfClashRuleSet(set.Name, set.Description, GetString("GUI_EDIT"));
                // The dialog is modal. The engine gets true only when the user confirms with OK.
                // Cancel or closing the dialog returns false.
                return setEditor.GetClashRuleSetEditorForm().ShowDialog() == DialogResult.OK;
            };
            frontend.ShowResults = engine => _clashResultsView.ShowClashes(_viewerController, engine);
            frontend.AskRuleSetConflict = (name, desc, newName, newDesc, remaining) =>
            {
                // The host sets this through ref to say whether its answer applies to the
                // remaining conflicts too.
                bool all = false;
                int answer = (int)_host.AskUserForConflictsClashRuleSet(name, desc, newName, newDesc, ref all, remaining);
                // The engine gets the host's answer as an int, paired with that flag.
                return new KeyValuePair<int, bool>(answer, all);
            };
            frontend.AskRuleConflict = (name, modifiedBy, remaining) =>
            {
                bool all = false;
                int answer = (int)_host.AskUserForConflictsClashRule(name, modifiedBy, ref all, remaining);
                return new KeyValuePair<int, bool>(answer, all);
            };
            // Selection in the results tree is sent back to the core as clash ids and their
            // components.
            _clashResultsView.SelectionChanged = (ids, components) => Module1.ClashSelect(_viewerController, ids, components);
            var properties = new ClashPropertiesView(_host.GetClashRulePropertyGrid(), _host.GetClashRulePropertyName(), _host.GetClashRulePropertyPages(),
                _host.GetClashRulePropertyTabButtons(), _host.GetClashPropertyMenuStrip(), _host.GetScale());
            frontend.ShowProperties = properties.Fill;
            frontend.CopyValue = value =>
            {
                // The value is copied into a wide string in 32 bytes taken from the native heap,
                // and that pointer is what CopyValue takes.
                var text = (WideString*)NativeHeap.Alloc(32);
                NativeString.InitWide(text, value);
                properties.CopyValue(text);
            };
        }

        /// <summary>Fills the rule editor with the rule (flags, distance, source and target sets) and shows it.</summary>
        private void EditClashRule(IHost.IGuiClashRulesEditorView form, ClashRuleRecord rule, bool readOnly)
        {
            var clashRule = (Zoom.ClashRule*)rule.Rule;
            _clashRuleEditorView.SetClashRulePtr(clashRule);
            form.SetRuleTitle(rule.Title);
            form.SetDescription(rule.Description);
            // The point clash type has its own query. The other checkboxes read named flags of the
            // rule.
            form.SetClashTypeCheckBox(Module1.ClashRule_IsPointClashTypeEnabled(clashRule));
            form.SetDuplicateTypeCheckBox(Module1.ClashRuleFlag(clashRule, "Duplicate"));
            form.SetPenetrationDepthCheckBox(Module1.ClashRuleFlag(clashRule, "PenetrationDepth"));
            form.SetVolumeCheckBox(Module1.ClashRuleFlag(clashRule, "VolumetricTolerance"));
            form.SetIncludeClashesComponentsWithinTheSameModel(Module1.ClashRuleFlag(clashRule, "IgnoreSameModel"));
            form.SetIncludeClashesSameSystem(Module1.ClashRuleFlag(clashRule, "IgnoreSameSystem"));
            form.SetIncludeClashesSubpartsOfTheSameComponent(Module1.ClashRuleFlag(clashRule, "IgnoreSubparts"));
            // The distance controls are on the concrete editor form, so the form is cast to reach
            // them.
            var distance = (AlleTro.ClashRuleEditorForm)form.GetClashRuleEditorForm();
            distance.SetDistanceTypeCheckBox(Module1.ClashRuleFlag(clashRule, "Distance"));
            // Invariant culture keeps a dot as the decimal separator, so 0.05 shows as "0.05" and
            // not "0,05" in every locale.
            distance.MinimumDistance = Module1.ClashRuleMinimumDistance(clashRule).ToString(System.Globalization.CultureInfo.InvariantCulture);
            // The source and target smart views share the read-only state and one property
            // dropdown.
            _sourceSmartViewEditorView.EditSmartView((SmartView*)rule.Source, true, readOnly, Module1.ClashRulePropertyDropdown(_viewerController));
            _targetSmartViewEditorView.EditSmartView((SmartView*)rule.Target, true, readOnly, Module1.ClashRulePropertyDropdown(_viewerController));
            // Read-only is applied after every field is filled. Unlike the modal rule set dialog,
            // the form then opens without blocking.
            form.SetReadOnlyForClashRules(readOnly);
            form.GetClashRuleEditorForm().Show();
        }

        // What the issue panel asks about clashes (Zoom.IssueAPI)

        /// <summary>The clashes selected in the results tree, to report as issues.</summary>
        public static ManagedClashResultsIssueInfo IssueApiGetSelectedClashes()
        {
            ClashEngineState engine = Module1.ClashEngine(_viewerController);
            // Results keep the engine's order, and only those whose id is in the selection are
            // kept.
            var clashes = engine.Results.Where(c => engine.SelectedClashes.Contains(c.Id)).ToList();
            // Each issue's description joins the source and target model paths with " / ", for
            // example "a.ifc / b.ifc". Only the source component's GUID is passed as the selected
            // component.
            return new ManagedClashResultsIssueInfo
            {
                RuleTitle = engine.ResultsTitle,
                Clashes = clashes.Select(c => new ManagedClashIssueInfo { Id = c.Id, Title = c.Title, Description = c.SourceModel.Path + " / " + c.TargetModel.Path, SelectedComponentGuids = new[] { c.Source.GlobalId } }).ToArray()
            };
        }

        /// <summary>The clashes reported in an issue take the reported status.</summary>
        public static void IssueApiReportClashes(string[] clashIds)
        {
            // Each id's status is set to Reported, replacing any status it had before. An empty
            // array changes nothing.
            foreach (string id in clashIds) Module1.ClashEngine(_viewerController).Statuses[id] = (int)ManagedConflictTrackerStatus.Reported;
        }

        /// <summary>Whether the last run of its rule found the clash (null when the rule has not run since).</summary>
        public static bool? IssueApiIsClashFound(string clashId) => Module1.ClashFound(_viewerController, clashId);
    }
}
