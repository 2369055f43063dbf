/*
 * Keeps three things in step for every rule: a grid row, an entry at the same index in each of the
 * parallel per-row lists (the selected type, property, operator and action tags and names, plus
 * the row's property names, sets, value types, attributes and units), and the smart view's native
 * rule. FillData fills the translated operator, action and type lists that UpdateGridWithRules,
 * ItemClick and ImportButtonClick look up by key or text. A user choice goes through ItemClick
 * into the lists and cells, and UpdateRule writes it to the native rule. Save and Show write every
 * row through UpdateRules. Inserting, removing, copying or moving a rule has to touch the lists,
 * the native rules and the grid at the same index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IfcViewer;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;

using Color = System.Drawing.Color;

/// <summary>
/// The editor's own half: the translated texts and lists it offers, the rules kept in step between
/// the grid rows, the per-row lists and the smart view's native rules, the units of measured
/// values, and the button, menu item and drag handlers.
/// </summary>
public unsafe partial class EntityQueryEditorView
{
    /// <summary>
    /// Action tags are positions in _actions as AddAll assigns them: "Color" is 3, "Transparent
    /// color" is 7 and MAP_VALUE is 9, so reordering that list would break these tags.
    /// </summary>
    private const int ActionColor = 3;
    private const int ActionColorTransparent = 7;
    private const int ActionMapValue = 9;

    /// <summary>
    /// Falls back to the given text when the resource manager has no text for the key or returns
    /// the key itself.
    /// </summary>
    string Translate(string key, string text)
    {
        return SvColorDialogLocalizationProvider.Translate(_resourceManager, key, text);
    }

    /// <summary>
    /// Each text's current value is its fallback. FillData copies ANY_ELEMENT and MAP_VALUE into
    /// its lists, so a call made after FillData leaves those lists with the older text.
    /// </summary>
    void InitStrings()
    {
        HIDE_ALL = Translate("SmartViews_HideAll", HIDE_ALL);
        SHOW_ALL = Translate("SmartViews_ShowAll", SHOW_ALL);
        SHOW_WITHOUT_SPACES = Translate("SmartViews_ShowAllWithoutSpaces", SHOW_WITHOUT_SPACES);
        SELECT_PROPERTY = Translate("SmartViews_SelectProperty", SELECT_PROPERTY);
        SELECT_OPERATOR = Translate("SmartViews_SelectOperator", SELECT_OPERATOR);
        ANY_ELEMENT = Translate("SmartViews_AnyElement", ANY_ELEMENT);
        MAP_VALUE = Translate("SmartViews_MapValue", MAP_VALUE);

        _nameLabel.Text = Translate("SmartViews_Name", _nameLabel.Text);
        _descriptionLabel.Text = Translate("SmartViews_Description", _descriptionLabel.Text);
        _autocolorLabel.Text = Translate("SmartViews_AutoColor", _autocolorLabel.Text);
        _saveButton.Text = Translate("MainDialog_Save", _saveButton.Text);
        _cancelButton.Text = Translate("MainDialog_Cancel", _cancelButton.Text);
        _includeChildNodesCheckBox.Text = Translate("SmartViews_IncludeChildNodes", _includeChildNodesCheckBox.Text);
    }

    /// <summary>
    /// Each tooltip is kept in a field, one per toolbar button.
    /// </summary>
    void InitTooltips()
    {
        _addButtonTooltip = NewTooltip(_addButton, Translate("SmartViews_AddRule", "Add rule"));
        _showButtonTooltip = NewTooltip(_showButton, Translate("SmartViews_ShowResult", "Show result"));
        _removeButtonTooltip = NewTooltip(_removeButton, Translate("SmartViews_RemoveRule", "Remove rule"));
        _copyButtonTooltip = NewTooltip(_copyButton, Translate("SmartViews_CopyRule", "Copy rule"));
        _exportButtonTooltip = NewTooltip(_exportButton, Translate("SmartViews_Export", "Export"));
        _importButtonTooltip = NewTooltip(_importButton, Translate("SmartViews_Import", "Import"));
    }

    /// <summary>
    /// The text shows whenever the pointer rests on the control.
    /// </summary>
    static ToolTip NewTooltip(Control control, string text)
    {
        var toolTip = new ToolTip();
        toolTip.SetToolTip(control, text);
        return toolTip;
    }

    /// <summary>
    /// Fills the operator, action and element type lists once after they were freed; the display
    /// order of the operators is the one ConvertDisplayListIndexToConditionType reads.
    /// </summary>
    void FillData()
    {
        // Returns at once unless _freedData is set, which Closing does after ClearData. Repeated
        // calls therefore cost nothing until the editor is closed again.
        if (!_freedData)
            return;
        _freedData = false;

        // Keys are positions: "is" is 0, "is not" is 1 and "computed areas" is 9. A translation
        // key is "SmartViews_" plus the text without spaces, so "is not" looks up
        // "SmartViews_isnot".
        AddAll(_strConditions, "is", "is not", "begins with", "contains", "ends with", "is contained in",
            "exists", "does not exist", "has value different from", "computed areas");
        // For numbers "does not exist" is 0, ">" is 1 and "between" is 7. The same key can name a
        // different operator in another list.
        AddAll(_doubleConditions, "does not exist", ">", ">=", "<", "=", "<=", "<>", "between");
        AddAll(_boolConditions, "true or false", "is true", "is false", "has value");
        AddAll(_logicalConditions, "<", "<=", ">", ">=", "=");
        // MAP_VALUE is already translated and goes through Translate again with a key built from
        // its own text, so it keeps its text unless that key exists.
        AddAll(_actions, "Show", "Hide", "Transparent", "Color", "Select", "Show only",
            "Included in another clash rule", "Transparent color", "Unselect", MAP_VALUE, "Set value", "And");

        // Element types: "Any element" for the unknown type, the others named by their type.
        foreach (Viewer.IfcObjectType type in Enum.GetValues(typeof(Viewer.IfcObjectType)))
        {
            // Every type except Unknown goes into one group named by the translated "Element
            // types". Unknown gets a group of its own named ANY_ELEMENT.
            string group = type == Viewer.IfcObjectType.Unknown ? ANY_ELEMENT : Translate("SmartViews_ElementTypes", "Element types");
            // The group's dictionary is created the first time the group is met and is keyed by
            // the enum's integer value.
            if (!_typesDict.TryGetValue(group, out Dictionary<int, string> types))
                _typesDict[group] = types = new Dictionary<int, string>();
            types[(int)type] = type == Viewer.IfcObjectType.Unknown ? ANY_ELEMENT : type.ToString();
        }
    }

    /// <summary>
    /// Only keys 0 to n−1 are written, so a key at or above n that the dictionary already held is
    /// left in place.
    /// </summary>
    void AddAll(SortedDictionary<int, string> list, params string[] texts)
    {
        for (int i = 0; i < texts.Length; i++)
            list[i] = Translate("SmartViews_" + texts[i].Replace(" ", string.Empty), texts[i]);
    }

    /// <summary>
    /// The lists are filled first. The selection handler then sets the buttons' enabled state as if
    /// the grid's selection had just changed.
    /// </summary>
    void Shown()
    {
        FillData();
        ResetInformationTakeoffControls();
        GridSelectionChanged(_smartViewGrid, EventArgs.Empty);
    }

    /// <summary>
    /// Ends any edit and closes an open drop-down before ClearData. It then marks the data freed so
    /// the next FillData refills the lists.
    /// </summary>
    void Closing()
    {
        if (_smartViewGrid.IsInEditMode)
            _smartViewGrid.EndEdit();
        _selectedCellDropDownButtonElement?.HideDropDown();
        _selectedCellDropDownButtonElement = null;
        ClearData();
        _freedData = true;
    }

    #region Rules

    /// <summary>Refills the grid, one row per rule of the edited smart view.</summary>
    void UpdateGridWithRules(std.NativePropertyVector* elementIds)
    {
        // The operator and action lookups below need the lists, so they are filled first if
        // Closing freed them.
        FillData();
        // Row-change handling stays off while the rows are rebuilt and is switched back on once
        // EndUpdate has run.
        _rowsChangedEventEnabled = false;
        _smartViewGrid.BeginUpdate();
        // Grid rows and per-row lists are emptied together, so index i means the same rule in both
        // while they are refilled.
        _smartViewGrid.Rows.Clear();
        ClearRowLists();

        uint count = _smartView->RuleCount();
        for (int i = 0; i < count; i++)
        {
            SmartRule* rule = _smartView->Rule((uint)i);
            // The list entries must exist at index i before the cells and tags below are written
            // into them.
            InsertRowLists(i);
            GridViewRowInfo row = NewRow(i);

            // FillElementTypeCell stores the type tag in _selectedTypeTag[i], which
            // GetPropertiesForType reads on the next line to build row i's property lists.
            FillElementTypeCell(i, row.Cells[0], rule->ObjectType());
            GetPropertiesForType(_selectedTypeTag[i], i);

            // The rule's property is an index into the row's property list, where 0 is None. An
            // index outside the list leaves the cell at SELECT_PROPERTY and the tag at -1.
            int property = rule->Property();
            if (property >= 0 && property < _propertyNames[i].Count)
            {
                _selectedPropTag[i] = property;
                _selectedPropName[i] = _propertyNames[i][property];
                row.Cells[1].Value = _propertyNames[i][property];
                row.Cells[1].Tag = property;
            }

            // The operator is only looked up for a property that was found.
            // GetConditionsForProperty returns null for an index outside the list, and an unknown
            // operator key leaves the operator cell empty.
            int condition = rule->Condition();
            SortedDictionary<int, string> conditions = property >= 0 ? GetConditionsForProperty(i, property) : null;
            if (conditions != null && conditions.TryGetValue(condition, out string conditionName))
            {
                _selectedCondTag[i] = condition;
                _selectedCondNames[i] = conditionName;
                row.Cells[2].Value = conditionName;
                row.Cells[2].Tag = condition;
            }

            // An action key not in _actions leaves the action cell empty and its tag at -1.
            int action = rule->Action();
            if (_actions.TryGetValue(action, out string actionName))
            {
                _selectedActTag[i] = action;
                row.Cells[4].Value = actionName;
                row.Cells[4].Tag = action;
            }

            // Value, colour and query value are copied as stored. The colour comes back from the
            // ARGB integer the rule keeps.
            row.Cells[3].Value = rule->Value();
            row.Cells[5].Value = Color.FromArgb(rule->Color());
            row.Cells[6].Value = rule->QueryValue();
            // Besides locking cells, this writes the row's operator back into its native rule
            // through SetConditionAndCheckIsValueNeeded.
            SetReadOnlyCells(i);
        }

        _smartViewGrid.EndUpdate();
        _rowsChangedEventEnabled = true;
        // A drag recorded before the rebuild must not be applied to the new rows.
        _reorderedIndexes.Clear();

        SelectRule(0);
        // Keeps this view reachable until the native calls above have returned. The other methods
        // end with the same call for that reason.
        GC.KeepAlive(this);
    }

    /// <summary>A new row at the index with empty cells; the colour cell always holds a colour.</summary>
    GridViewRowInfo NewRow(int index)
    {
        // The row joins the grid before its cells are set. All eight cells get a value, so no cell
        // is null afterwards.
        var row = new GridViewDataRowInfo(_smartViewGrid.MasterView);
        _smartViewGrid.Rows.Insert(index, row);
        row.Cells[0].Value = ANY_ELEMENT;
        row.Cells[1].Value = SELECT_PROPERTY;
        row.Cells[2].Value = string.Empty;
        row.Cells[3].Value = string.Empty;
        row.Cells[4].Value = string.Empty;
        row.Cells[5].Value = Color.White;
        row.Cells[6].Value = string.Empty;
        row.Cells[7].Value = string.Empty;
        return row;
    }

    /// <summary>
    /// In read-only mode every cell is locked. Otherwise the operator needs a real property, the
    /// value also needs an operator that compares with a value, the colour needs action 3 or 7, and
    /// the query value needs action 9. For example, a row with action 3 has its colour cell
    /// editable and its query value cell locked.
    /// </summary>
    void SetReadOnlyCells(int index)
    {
        var row = _smartViewGrid.Rows[index];
        // A property counts only when its tag is set and its name is neither None nor the "select
        // property" prompt.
        bool hasProperty = _selectedPropTag[index] != -1 && _selectedPropName[index] != NONE && _selectedPropName[index] != SELECT_PROPERTY;
        row.Cells[2].ReadOnly = _readOnly || !hasProperty;
        // The value check also records the operator on the native rule, so this method has that
        // side effect for every row it handles.
        row.Cells[3].ReadOnly = _readOnly || !hasProperty || !SetConditionAndCheckIsValueNeeded(index, _selectedCondTag[index]);
        row.Cells[5].ReadOnly = _readOnly || !(_selectedActTag[index] == ActionColor || _selectedActTag[index] == ActionColorTransparent);
        row.Cells[6].ReadOnly = _readOnly || _selectedActTag[index] != ActionMapValue;
        row.Cells[0].ReadOnly = _readOnly;
        row.Cells[1].ReadOnly = _readOnly;
        row.Cells[4].ReadOnly = _readOnly;
    }

    /// <summary>
    /// All eleven per-row lists are emptied together so none keeps entries for rows that are gone.
    /// </summary>
    void ClearRowLists()
    {
        _selectedActTag.Clear();
        _selectedCondTag.Clear();
        _selectedCondNames.Clear();
        _selectedPropTag.Clear();
        _selectedTypeTag.Clear();
        _selectedPropName.Clear();
        _propertyNames.Clear();
        _propertySetNames.Clear();
        _propertyValueTypes.Clear();
        _propertyTypes.Clear();
        _propertyUnits.Clear();
    }

    /// <summary>The per-row lists get an empty entry at the index; the property lists move along.</summary>
    void InsertRowLists(int index)
    {
        // -1 and an empty name mean nothing has been chosen yet.
        _selectedActTag.Insert(index, -1);
        _selectedCondTag.Insert(index, -1);
        _selectedCondNames.Insert(index, string.Empty);
        _selectedPropTag.Insert(index, -1);
        _selectedTypeTag.Insert(index, -1);
        _selectedPropName.Insert(index, string.Empty);
        InsertPropertyLists(index);
    }

    void InsertPropertyLists(int index)
    {
        // List.Insert beyond Count would throw, so property lists shorter than the index are left
        // alone. GetPropertiesForType later pads them up to the row it needs.
        if (index > _propertyNames.Count)
            return;
        _propertyNames.Insert(index, new List<string>());
        _propertySetNames.Insert(index, new List<string>());
        _propertyValueTypes.Insert(index, new List<int>());
        _propertyTypes.Insert(index, new List<int>());
        _propertyUnits.Insert(index, new List<int>());
    }

    /// <summary>
    /// The index must be valid for the six selection lists. The property lists are only touched
    /// when they reach that far, since they can be shorter.
    /// </summary>
    void RemoveRowLists(int index)
    {
        _selectedActTag.RemoveAt(index);
        _selectedCondTag.RemoveAt(index);
        _selectedCondNames.RemoveAt(index);
        _selectedPropTag.RemoveAt(index);
        _selectedTypeTag.RemoveAt(index);
        _selectedPropName.RemoveAt(index);
        if (index < _propertyNames.Count)
        {
            _propertyNames.RemoveAt(index);
            _propertySetNames.RemoveAt(index);
            _propertyValueTypes.RemoveAt(index);
            _propertyTypes.RemoveAt(index);
            _propertyUnits.RemoveAt(index);
        }
    }

    /// <summary>
    /// Adds a rule at the index and makes its row current; the per-row lists already hold its
    /// entry (InsertRule). A rule added after an "And" row opens with "And" too, so the block grows.
    /// </summary>
    void InsertSmartRuleForAndBlock(int newIndex)
    {
        // The native rule is inserted first. The grid row and the native rule then share newIndex.
        _smartView->InsertRule(newIndex);
        InsertPropertyLists(newIndex);
        GridViewRowInfo row = NewRow(newIndex);

        // Clash rule editors start a rule with action 0, the first entry of _actions ("Show"). A
        // rule-set editor starts it with MAP_VALUE (9), and anything else with 0.
        int action = _editorType == ManagedEntityQueryEditorType.SourceClashRuleEditor || _editorType == ManagedEntityQueryEditorType.TargetClashRuleEditor ? 0
            : _entityQueryEditorViewHelper->IsRuleSet() ? ActionMapValue : 0;
        // Following an "And" row, the new rule becomes "And" too, so a row added inside an And
        // block stays in it.
        if (newIndex > 0 && _selectedActTag[newIndex - 1] == ActionTypeAnd())
            action = ActionTypeAnd();

        // The type cell already shows ANY_ELEMENT from NewRow, and only its tag is set here.
        row.Cells[0].Tag = (int)Viewer.IfcObjectType.Unknown;
        row.Cells[4].Value = _actions.TryGetValue(action, out string actionName) ? actionName : string.Empty;
        row.Cells[4].Tag = action;
        row.Cells[6].ReadOnly = action != ActionMapValue;

        // Making the row current also makes it the target of the next drop-down choice in
        // ItemClick.
        _smartViewGrid.CurrentRow = row;
        row.IsSelected = true;

        // The native rule gets the same type, action and white colour that the cells show, so grid
        // and rule agree before any further edit.
        SmartRule* rule = _smartView->Rule((uint)newIndex);
        rule->SetObjectType(Viewer.IfcObjectType.Unknown);
        rule->SetAction(action);
        rule->SetColor(Color.White.ToArgb());
    }

    /// <summary>Copies the rule and all its cells to a new row at the index.</summary>
    void CopyRuleTo(int currentRowIndex, int newRowIndex)
    {
        // CopyFrom fills the newly inserted native rule with the source rule's settings.
        SmartRule* source = _smartView->Rule((uint)currentRowIndex);
        SmartRule* copy = _smartView->InsertRule(newRowIndex);
        copy->CopyFrom(source);

        // The grid row is not inserted yet; the property lists shift when the copy goes above.
        var sourceRow = _smartViewGrid.Rows[currentRowIndex];
        // Inserting the new property lists pushes the source's lists down when the copy goes at or
        // above it. Copying row 2 to row 1 reads the lists at 3, while copying row 2 to row 3
        // reads them at 2.
        int sourceIndex = newRowIndex <= currentRowIndex ? currentRowIndex + 1 : currentRowIndex;
        InsertPropertyLists(newRowIndex);
        if (sourceIndex < _propertyNames.Count && newRowIndex < _propertyNames.Count)
        {
            // AddRange copies the entries into the new lists, so the two rows do not share a list.
            _propertyNames[newRowIndex].AddRange(_propertyNames[sourceIndex]);
            _propertySetNames[newRowIndex].AddRange(_propertySetNames[sourceIndex]);
            _propertyValueTypes[newRowIndex].AddRange(_propertyValueTypes[sourceIndex]);
            _propertyTypes[newRowIndex].AddRange(_propertyTypes[sourceIndex]);
            _propertyUnits[newRowIndex].AddRange(_propertyUnits[sourceIndex]);
        }

        GridViewRowInfo row = NewRow(newRowIndex);
        // Value, tag and read-only state of every cell are copied, so the copy is editable in the
        // same places as the source.
        for (int i = 0; i < row.Cells.Count; i++)
        {
            row.Cells[i].Value = sourceRow.Cells[i].Value;
            row.Cells[i].Tag = sourceRow.Cells[i].Tag;
            row.Cells[i].ReadOnly = sourceRow.Cells[i].ReadOnly;
        }
    }

    /// <summary>
    /// Copies a rule whose clash action includes the rules below it, together with those rules,
    /// to just after the block; the first copied row is the new one.
    /// </summary>
    void CopyAndRulesBlock(int copyRowIndex, out int newRowIndex)
    {
        // The block is the rows after the copied one whose native rules are included in another
        // clash rule's action. With rows 3 and 4 included and row 5 not, copying row 2 gives
        // blockEnd 5 and count 3, and rows 2, 3 and 4 are copied to 5, 6 and 7.
        int blockEnd = copyRowIndex + 1;
        while (blockEnd < _smartViewGrid.Rows.Count && _smartView->IsIncludedInAnotherClashRuleAction(blockEnd))
            blockEnd++;

        newRowIndex = blockEnd;
        int count = blockEnd - copyRowIndex;
        // Each copy lands after the block, at or below copyRowIndex + i, so the rows still to be
        // copied never shift.
        for (int i = 0; i < count; i++)
            CopySingleRow(copyRowIndex + i, blockEnd + i);
    }

    void RemoveRule()
    {
        // Nothing is removed in read-only mode or without a current row.
        if (_readOnly || _smartViewGrid.CurrentRow == null)
            return;

        int index = _smartViewGrid.CurrentRow.Index;
        if (index < 0 || index >= _smartViewGrid.Rows.Count)
            return;

        // A rule whose clash action includes the rules below it goes together with them.
        int count = 1;
        // With row 1's clash action included in another rule and rows 2 and 3 included in its
        // action, count becomes 3. Rows 1 to 3 go together.
        if (_smartView->IsClashActionIncludedInAnotherClashRule(index))
        {
            while (index + count < _smartViewGrid.Rows.Count && _smartView->IsIncludedInAnotherClashRuleAction(index + count))
                count++;
        }

        _smartViewGrid.BeginUpdate();
        // Each pass removes at the same index because the following rows move up. The lists, the
        // native rule and the grid row are removed in that order for each rule.
        for (int i = 0; i < count; i++)
        {
            RemoveRowLists(index);
            _smartView->RemoveRule(index);
            _smartViewGrid.Rows.RemoveAt(index);
        }
        _smartViewGrid.EndUpdate();

        // The row that moved into the removed place is selected, or the last row when the removal
        // was at the end. With no rows left the index passed is -1.
        SelectRule(Math.Min(index, _smartViewGrid.Rows.Count - 1));
        GC.KeepAlive(this);
    }

    /// <summary>Writes a rule's choices to the smart view's native rule; runs the view when asked.</summary>
    void UpdateRule(int ruleId, int itemValue, int propertyValue, int conditionValue, string value, int actionValue, Color color, bool execute)
    {
        // Nothing is written without a smart view or for an index outside its rules.
        if (_smartView == null || ruleId < 0 || ruleId >= _smartView->RuleCount())
            return;

        SmartRule* rule = _smartView->Rule((uint)ruleId);
        // A negative type tag, such as the -1 of a row with no type chosen, is clamped to 0 before
        // the cast.
        rule->SetObjectType((Viewer.IfcObjectType)Math.Max(itemValue, 0));
        rule->SetProperty(propertyValue, ruleId < _selectedPropName.Count ? _selectedPropName[ruleId] : string.Empty);
        // The rule keeps both the list key of the operator and the core condition type derived
        // from that key and the property's value type.
        rule->SetCondition(conditionValue, ConvertDisplayListIndexToConditionType(conditionValue, PropertyValueTypeOf(ruleId, propertyValue)));
        rule->SetValue(value ?? string.Empty);
        rule->SetAction(actionValue);
        rule->SetColor(color.ToArgb());
        // The query value comes from the grid's cell 6, not from a parameter, so it is only
        // written for an index that has a row.
        if (ruleId < _smartViewGrid.Rows.Count)
            rule->SetQueryValue(_smartViewGrid.Rows[ruleId].Cells[6].Value?.ToString() ?? string.Empty);

        // Only callers that pass true run the view. UpdateRules passes false, and ShowButtonClick
        // runs the view once afterwards.
        if (execute)
            _executeSmartViewDelegate?.Invoke();

        GC.KeepAlive(this);
    }

    /// <summary>Writes every row to its native rule.</summary>
    void UpdateRules()
    {
        // Requires every selection list to hold an entry per grid row. A colour cell that does not
        // hold a Color is written as white.
        for (int i = 0; i < _smartViewGrid.Rows.Count; i++)
        {
            var row = _smartViewGrid.Rows[i];
            var color = row.Cells[5].Value is Color c ? c : Color.White;
            UpdateRule(i, _selectedTypeTag[i], _selectedPropTag[i], _selectedCondTag[i], row.Cells[3].Value?.ToString(), _selectedActTag[i], color, false);
        }
    }

    /// <summary>Applies a finished drag: the dragged rule moves in the lists and the native rules.</summary>
    void TryReorderRows()
    {
        // The grid removes the row and then inserts it; the move is applied once it is back.
        if (_reorderedIndexes.Count < 2 || _smartViewGrid.Rows.Count != _selectedActTag.Count)
            return;

        // These are the dragged row's index and the drop target's index as GridPreviewDragDrop
        // recorded them.
        int from = _reorderedIndexes[0];
        int to = _reorderedIndexes[1];
        // Cleared before the move, so a second rows-changed event cannot apply it again.
        _reorderedIndexes.Clear();

        // Every parallel list and the native rule are moved with the same pair of indexes, so
        // index i still names one rule everywhere.
        Move(_selectedActTag, from, to);
        Move(_selectedCondTag, from, to);
        Move(_selectedCondNames, from, to);
        Move(_selectedPropTag, from, to);
        Move(_selectedTypeTag, from, to);
        Move(_selectedPropName, from, to);
        Move(_propertyNames, from, to);
        Move(_propertySetNames, from, to);
        Move(_propertyValueTypes, from, to);
        Move(_propertyTypes, from, to);
        Move(_propertyUnits, from, to);
        _smartView->MoveRule(from, to);

        GC.KeepAlive(this);
    }

    /// <summary>
    /// With [a, b, c, d], from 1 and to 3, b is removed to give [a, c, d] and inserted at 3 to give
    /// [a, c, d, b]. Indexes outside the list, or equal ones, leave it unchanged.
    /// </summary>
    static void Move<T>(List<T> list, int from, int to)
    {
        if (from < 0 || from >= list.Count || to < 0 || to >= list.Count || from == to)
            return;
        T item = list[from];
        list.RemoveAt(from);
        list.Insert(to, item);
    }

    /// <summary>
    /// A negative index, which is no row, also refuses the drop.
    /// </summary>
    bool IsDropAllowed(int index)
    {
        // Rows inside another rule's block take no drop, so a block stays together.
        return !_readOnly && index >= 0 && !_smartView->IsIncludedInAnotherClashRuleAction(index);
    }

    #endregion

    #region Properties, operators and values

    /// <summary>
    /// The property groups for an element type, "None" first; the row's property lists are
    /// refilled with the properties in the order of their tags.
    /// </summary>
    List<Tuple<string, List<Tuple<int, string>>>> GetPropertiesForType(int typeTag, int rowNr)
    {
        // Rows without property lists yet get empty ones appended until rowNr exists.
        while (_propertyNames.Count <= rowNr)
            InsertPropertyLists(_propertyNames.Count);

        var names = _propertyNames[rowNr];
        var setNames = _propertySetNames[rowNr];
        var valueTypes = _propertyValueTypes[rowNr];
        var types = _propertyTypes[rowNr];
        var units = _propertyUnits[rowNr];
        // The row's five lists are refilled from scratch, so a property's tag is its position in
        // them.
        names.Clear();
        setNames.Clear();
        valueTypes.Clear();
        types.Clear();
        units.Clear();

        var groups = new List<Tuple<string, List<Tuple<int, string>>>>();
        var groupIndexes = new Dictionary<string, int>();

        // Tag 0 is "None".
        names.Add(NONE);
        // Tag 0 is None with no value type, a string attribute and unit -1, which the unit methods
        // treat as "no unit".
        setNames.Add(NONE);
        valueTypes.Add((int)PropertyValueType.NONE);
        types.Add((int)ViewerAttribute.STRING);
        units.Add(-1);
        groups.Add(Tuple.Create(NONE, new List<Tuple<int, string>> { Tuple.Create(0, NONE) }));

        // A type tag of -1 (none chosen) is asked for as 0.
        std.NativePropertyVector* items = Module1.LoadDropdownItems(_dropdownCache, Math.Max(typeTag, 0), _typePropertyMap, true);
        if (items != null)
        {
            // The native vector is read as a begin and an end pointer. Each element between them
            // is a pointer to a drop-down item.
            long** vector = (long**)items;
            for (long* item = vector[0]; item < vector[1]; item++)
            {
                var dropdownItem = (Zoom.IPropertyDropdownItem*)*item;
                // Items that are not properties get no tag, so the tags run without gaps.
                if (!Zoom.IPropertyDropdownItem.IsProperty(dropdownItem))
                    continue;

                string setName = Module1.WStringToManagedString(Zoom.PropertyDropdownItem.get_PropertySetName(dropdownItem));
                string name = Module1.WStringToManagedString(Zoom.PropertyDropdownItem.get_PropertyName(dropdownItem));
                // The tag is taken before the name is added, so the first property gets tag 1 and
                // each tag is the index in all five lists.
                int tag = names.Count;
                names.Add(name);
                setNames.Add(setName);
                valueTypes.Add((int)Zoom.PropertyDropdownItem.get_ValueType(dropdownItem));
                types.Add((int)Zoom.PropertyDropdownItem.get_Attribute(dropdownItem));
                units.Add(Zoom.PropertyDropdownItem.get_Unit(dropdownItem));

                // Groups are keyed by property set name and keep the order in which sets are first
                // met. A set met again gets the property appended to its existing group.
                if (!groupIndexes.TryGetValue(setName, out int groupIndex))
                {
                    groupIndexes[setName] = groupIndex = groups.Count;
                    groups.Add(Tuple.Create(setName, new List<Tuple<int, string>>()));
                }
                groups[groupIndex].Item2.Add(Tuple.Create(tag, name));
            }
        }

        GC.KeepAlive(this);
        return groups;
    }

    /// <summary>
    /// Returns the fallback when either index is out of range. A property id of -1 (none chosen)
    /// therefore always gives the fallback.
    /// </summary>
    static T At<T>(List<List<T>> lists, int ruleId, int propertyId, T missing)
    {
        if (ruleId < 0 || ruleId >= lists.Count || propertyId < 0 || propertyId >= lists[ruleId].Count)
            return missing;
        return lists[ruleId][propertyId];
    }

    PropertyValueType PropertyValueTypeOf(int ruleId, int propertyId)
    {
        return (PropertyValueType)At(_propertyValueTypes, ruleId, propertyId, (int)PropertyValueType.NONE);
    }

    int SelectedPropertyUnit(int ruleId)
    {
        // Gives -1 when the rule has no entry or no property chosen, which every unit switch
        // treats as having no unit.
        return ruleId >= 0 && ruleId < _selectedPropTag.Count ? At(_propertyUnits, ruleId, _selectedPropTag[ruleId], -1) : -1;
    }

    /// <summary>The value type of a property of the rule's list, or -1 when unknown.</summary>
    int GetPropertyType(int propId, int ruleId)
    {
        return At(_propertyValueTypes, ruleId, propId, -1);
    }

    /// <summary>
    /// The value type selects the operator list. None and any type other than string, number or
    /// boolean get the comparison list "&lt;" to "=".
    /// </summary>
    SortedDictionary<int, string> GetConditionsForProperty(int ruleId, int propertyTag)
    {
        // A property outside the row's list has type -1 and no operators.
        if (GetPropertyType(propertyTag, ruleId) == -1)
            return null;

        switch (PropertyValueTypeOf(ruleId, propertyTag))
        {
            case PropertyValueType.STRING:
                return _strConditions;
            case PropertyValueType.DOUBLE:
                return _doubleConditions;
            case PropertyValueType.BOOL:
                return _boolConditions;
            default:
                return _logicalConditions;
        }
    }

    /// <summary>
    /// Records the operator on the rule and asks the core whether it compares with a value; no
    /// operator needs none.
    /// </summary>
    bool SetConditionAndCheckIsValueNeeded(int ruleId, int conditionTag)
    {
        // A negative operator tag, such as the -1 of a new row, needs no value and records
        // nothing.
        if (conditionTag < 0 || ruleId < 0 || ruleId >= _selectedPropTag.Count)
            return false;

        PropertyValueType valueType = PropertyValueTypeOf(ruleId, _selectedPropTag[ruleId]);
        ConditionType conditionType = ConvertDisplayListIndexToConditionType(conditionTag, valueType);

        // The operator is recorded only when the rule exists in the native view.
        if (_smartView != null && ruleId < _smartView->RuleCount())
            _smartView->Rule((uint)ruleId)->SetCondition(conditionTag, conditionType);

        // The condition is 144 bytes, as the core allocates it.
        var condition = (RuleCondition*)Module1.@new(144ul);
        // The condition is built, asked, disposed and freed in that order, and the freed size must
        // equal the allocated one.
        Module1.RuleCondition_Construct(condition, conditionType, false);
        bool valueNeeded = Module1.RuleCondition_ValueNeeded(condition);
        Module1.RuleCondition_Dispose(condition);
        Module1.delete(condition, 144ul);

        GC.KeepAlive(this);
        return valueNeeded;
    }

    int GetNumberOfDecimalsForProperty(int ruleId)
    {
        // Measured values use the decimals configured for their unit kind. Other numbers get 0
        // decimals for an integer attribute and MAX_DECIMALS otherwise.
        switch (SelectedPropertyUnit(ruleId))
        {
            case (int)Unit.UNIT_LENGTH:
                return _lengthDecimals;
            case (int)Unit.UNIT_AREA:
                return _areaDecimals;
            case (int)Unit.UNIT_VOLUME:
                return _volumeDecimals;
        }

        int propertyTag = ruleId >= 0 && ruleId < _selectedPropTag.Count ? _selectedPropTag[ruleId] : -1;
        // A missing attribute counts as DOUBLE, so a row with no property gets MAX_DECIMALS.
        if (IsIntegerType((ViewerAttribute)At(_propertyTypes, ruleId, propertyTag, (int)ViewerAttribute.DOUBLE)))
            return 0;
        return MAX_DECIMALS;
    }

    string GetUnitToPrint(int ruleId)
    {
        // A missing unit symbol is printed as nothing rather than null.
        switch (SelectedPropertyUnit(ruleId))
        {
            case (int)Unit.UNIT_LENGTH:
                return _lengthUnit ?? string.Empty;
            case (int)Unit.UNIT_AREA:
                return _areaUnit ?? string.Empty;
            case (int)Unit.UNIT_VOLUME:
                return _volumeUnit ?? string.Empty;
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Requires a property that is a double and carries a unit other than -1.
    /// </summary>
    bool IsDoublePropertyAndViewerUnit(int ruleId, int propertyId)
    {
        return IsDoubleProperty(ruleId, propertyId) && At(_propertyUnits, ruleId, propertyId, -1) != -1;
    }

    /// <summary>Converts a value from the previous user unit of its kind to the current one.</summary>
    double RecomputeToNewUserUnit(int ruleId, double value)
    {
        // The power is the dimension of the unit: 1 for length, 2 for area and 3 for volume.
        string previous, current;
        int power;
        switch (SelectedPropertyUnit(ruleId))
        {
            case (int)Unit.UNIT_LENGTH: previous = _prevLengthUnit; current = _lengthUnit; power = 1; break;
            case (int)Unit.UNIT_AREA: previous = _prevAreaUnit; current = _areaUnit; power = 2; break;
            case (int)Unit.UNIT_VOLUME: previous = _prevVolumeUnit; current = _volumeUnit; power = 3; break;
            default: return value;
        }

        // From cm² to m², from is 0.01, to is 1 and power is 2, so the factor is 0.0001 and 25000
        // cm² becomes 2.5 m².
        double from = MetresPerUnit(previous);
        double to = MetresPerUnit(current);
        // When either symbol is not recognised, the value is returned unchanged.
        if (from == 0 || to == 0)
            return value;
        return value * Math.Pow(from / to, power);
    }

    /// <summary>Metres per length unit, read from a length, area or volume symbol; 0 when unknown.</summary>
    static double MetresPerUnit(string unit)
    {
        if (string.IsNullOrEmpty(unit))
            return 0;
        // Powers are stripped, so "m²", "m^2" and "m2" all read as "m". "MM" reads as "mm" after
        // lowercasing.
        string length = unit.Replace("²", "").Replace("³", "").Replace("^", "").Replace("2", "").Replace("3", "").Trim().ToLowerInvariant();
        switch (length)
        {
            case "mm": return 0.001;
            case "cm": return 0.01;
            case "dm": return 0.1;
            case "m": return 1;
            case "km": return 1000;
            // The inch and foot marks count as inches and feet.
            case "in": case "\"": return 0.0254;
            case "ft": case "'": return 0.3048;
            case "yd": return 0.9144;
            default: return 0;
        }
    }

    /// <summary>The query values of a rule are the names of the properties its value can be taken from.</summary>
    void FillQueryValuesDD(RadDropDownButtonElement el, GridViewCellEventArgs e)
    {
        // Only rows that have property lists get items.
        int rowNr = e.Row.Index;
        if (rowNr < 0 || rowNr >= _propertyNames.Count)
            return;

        // Index 0, None, is skipped. Each item's tag is the property's index, and ItemClick writes
        // only the item's text into the query cell.
        for (int i = 1; i < _propertyNames[rowNr].Count; i++)
        {
            var item = new RadMenuItem(_propertyNames[rowNr][i]);
            item.Click += ItemClick;
            item.Tag = i;
            el.Items.Add(item);
        }

        SetCheckSelectedQueryValue(el.Items);
        // The button shows the cell's current query value, or nothing when the cell is empty.
        el.Text = e.Row.Cells[QUERY_VALUE_STR].Value?.ToString() ?? string.Empty;
        GC.KeepAlive(this);
    }

    /// <summary>Only "Map value" rules take a query value; the others have none.</summary>
    void UpdateQueryValues(int ruleId)
    {
        if (ruleId < 0 || ruleId >= _smartViewGrid.Rows.Count)
            return;

        var cell = _smartViewGrid.Rows[ruleId].Cells[QUERY_VALUE_STR];
        // Any action other than MAP_VALUE clears the query value, so no other rule keeps one.
        bool mapValue = _selectedActTag[ruleId] == ActionMapValue;
        cell.ReadOnly = _readOnly || !mapValue;
        if (!mapValue)
            cell.Value = string.Empty;

        GC.KeepAlive(this);
    }

    void FillElementTypeCell(int index, GridViewCellInfo cell, Viewer.IfcObjectType elementType)
    {
        int tag = (int)elementType;
        string name = ANY_ELEMENT;
        // All groups are searched and the last match wins. A tag found in no group keeps the name
        // ANY_ELEMENT but still stores the given tag.
        foreach (var group in _typesDict)
        {
            if (group.Value.TryGetValue(tag, out string typeName))
                name = typeName;
        }

        cell.Value = name;
        cell.Tag = tag;
        // The row's list entry must already exist at index.
        _selectedTypeTag[index] = tag;
        GC.KeepAlive(this);
    }

    #endregion

    #region Event handlers

    /// <summary>A drop-down item of a rule cell was chosen: the row takes it and the rule is written.</summary>
    void ItemClick(object sender, EventArgs e)
    {
        var item = sender as RadMenuItem;
        var currentRow = _smartViewGrid.CurrentRow;
        // Chosen items do nothing in read-only mode, without a current row, or when the sender is
        // not a tagged menu item.
        if (item == null || item.Tag == null || currentRow == null || currentRow.Index < 0 || _readOnly)
            return;

        int row = currentRow.Index;
        // The item's tag is the key of the chosen entry in the list that fills the current column.
        int tag = (int)item.Tag;
        string column = _smartViewGrid.CurrentColumn?.Name;

        if (column == EL_TYPE_STR)
        {
            // Choosing the same type again changes nothing, so the property and operator are kept.
            if (_selectedTypeTag[row] != tag)
            {
                UpdateElementTypeTag(row, tag);
                currentRow.Cells[0].Value = item.Text;
                currentRow.Cells[0].Tag = tag;

                // The property list depends on the type, so the property and operator start over.
                GetPropertiesForType(tag, row);
                UpdatePropertyTypeTag(row, -1);
                _selectedPropName[row] = SELECT_PROPERTY;
                currentRow.Cells[1].Value = SELECT_PROPERTY;
                currentRow.Cells[1].Tag = null;
                ResetCondition();
                currentRow.Cells[3].Value = string.Empty;
            }
        }
        else if (column == PROPERTY_STR)
        {
            int previous = _selectedPropTag[row];
            UpdatePropertyTypeTag(row, tag);
            _selectedPropName[row] = item.Text;
            currentRow.Cells[1].Value = item.Text;
            currentRow.Cells[1].Tag = tag;

            // The operator and value are reset when ArePropertiesSameType reports a different type
            // for the new property, or when None is chosen. A property of the same type keeps
            // them.
            if (!ArePropertiesSameType(row, previous, tag) || item.Text == NONE)
            {
                ResetCondition();
                currentRow.Cells[3].Value = string.Empty;
            }
        }
        else if (column == CONDITION_STR)
        {
            _selectedCondTag[row] = tag;
            _selectedCondNames[row] = item.Text;
            currentRow.Cells[2].Value = item.Text;
            currentRow.Cells[2].Tag = tag;
        }
        else if (column == ACTION_STR)
        {
            _selectedActTag[row] = tag;
            // The action cell shows the text from _actions when the tag is known, so it always
            // matches what UpdateGridWithRules would show.
            currentRow.Cells[4].Value = _actions.TryGetValue(tag, out string actionName) ? actionName : item.Text;
            currentRow.Cells[4].Tag = tag;
        }
        else if (column == QUERY_VALUE_STR)
        {
            currentRow.Cells[6].Value = item.Text;
        }

        // The drop-down is closed and the edit ended before the locks are recomputed, so the new
        // state shows at once.
        _selectedCellDropDownButtonElement?.HideDropDown();
        _selectedCellDropDownButtonElement = null;
        if (_smartViewGrid.IsInEditMode)
            _smartViewGrid.EndEdit();

        SetReadOnlyCells(row);
        // An operator change can add or drop the need for a value, so the value cell is set up
        // again.
        if (column == CONDITION_STR)
            SetValueCell(row);
        // Query values are only kept in step in the rule-set editor.
        if (_entityQueryEditorViewHelper->IsRuleSet())
            UpdateQueryValues(row);

        // The rule is written without running the view, and Show runs it.
        var color = currentRow.Cells[5].Value is Color c ? c : Color.White;
        UpdateRule(row, _selectedTypeTag[row], _selectedPropTag[row], _selectedCondTag[row], currentRow.Cells[3].Value?.ToString(), _selectedActTag[row], color, false);

        GC.KeepAlive(this);
    }

    void AddButtonClick(object sender, EventArgs e)
    {
        if (_readOnly || _smartView == null)
            return;

        FillData();
        // The new rule goes below the current row, or at the end when no row is current.
        int newIndex = _smartViewGrid.CurrentRow != null && _smartViewGrid.CurrentRow.Index >= 0
            ? _smartViewGrid.CurrentRow.Index + 1
            : _smartViewGrid.Rows.Count;

        // A new rule goes after the block of the current rule, never into it.
        while (newIndex < _smartViewGrid.Rows.Count && _smartView->IsIncludedInAnotherClashRuleAction(newIndex))
            newIndex++;

        _smartViewGrid.BeginUpdate();
        InsertRule(newIndex);
        _smartViewGrid.EndUpdate();
        SelectRule(newIndex);
    }

    void ShowButtonClick(object sender, EventArgs e)
    {
        // Ending the edit puts a value still being typed into its cell before UpdateRules reads
        // the cells.
        if (_smartViewGrid.IsInEditMode)
            _smartViewGrid.EndEdit();
        UpdateRules();
        _executeSmartViewDelegate?.Invoke();
    }

    void SaveButtonClick(object sender, EventArgs e)
    {
        // Nothing is saved without a view or in read-only mode.
        if (_smartView == null || _readOnly)
            return;

        if (_smartViewGrid.IsInEditMode)
            _smartViewGrid.EndEdit();
        // All rows reach the native rules before the controller saves the view.
        UpdateRules();

        // The text box shows Environment.NewLine; the view keeps "\n".
        _smartView->SetName(_nameTextBox.Text);
        _smartView->SetQuery(_descriptionTextBox.Text.Replace(Environment.NewLine, "\n"));
        if (_editorController != null)
            _editorController->Save(_smartView);

        GC.KeepAlive(this);
    }

    void CancelButtonClick(object sender, EventArgs e)
    {
        // Cancel goes to the controller with the view even when the view is null.
        if (_editorController != null)
            _editorController->Cancel(_smartView);
        GC.KeepAlive(this);
    }

    /// <summary>Writes the rules of the view to a text file, one rule a line, cells split by tabs.</summary>
    void ExportButtonClick(object sender, EventArgs e)
    {
        // The dialog is shown over the editor's form and disposed when the export ends.
        using (var dialog = new SaveFileDialog())
        {
            dialog.Filter = "Text files (*.txt)|*.txt";
            // The file name is proposed from the view's name.
            dialog.FileName = _nameTextBox.Text;
            if (dialog.ShowDialog(_addButton.FindForm()) != DialogResult.OK)
                return;

            var lines = new List<string>();
            // Each line holds type, property, operator, value, action, colour and query value, in
            // that order. Cell 7 is not written, a null cell becomes an empty field, and the
            // colour is written in HTML notation, which has no alpha.
            foreach (var row in _smartViewGrid.Rows)
            {
                var color = row.Cells[5].Value is Color c ? c : Color.White;
                lines.Add(string.Join("\t", row.Cells[0].Value, row.Cells[1].Value, row.Cells[2].Value, row.Cells[3].Value,
                    row.Cells[4].Value, ColorTranslator.ToHtml(color), row.Cells[6].Value));
            }
            System.IO.File.WriteAllLines(dialog.FileName, lines);
        }
    }

    /// <summary>
    /// Reads rules written by Export and adds those whose type, property, operator and action are
    /// known here; lines that do not match are skipped.
    /// </summary>
    void ImportButtonClick(object sender, EventArgs e)
    {
        // Import adds rules, so it is refused in read-only mode or without a view.
        if (_readOnly || _smartView == null)
            return;

        using (var dialog = new OpenFileDialog())
        {
            dialog.Filter = "Text files (*.txt)|*.txt";
            if (dialog.ShowDialog(_addButton.FindForm()) != DialogResult.OK)
                return;

            // Names are matched against the translated lists, so they must be filled. A file
            // written in another language matches no names and leaves defaults.
            FillData();
            foreach (string line in System.IO.File.ReadAllLines(dialog.FileName))
            {
                // Lines with fewer than seven fields are skipped, and fields beyond the seventh
                // are ignored.
                string[] cells = line.Split('\t');
                if (cells.Length < 7)
                    continue;

                // Each imported rule is appended at the end.
                int index = _smartViewGrid.Rows.Count;
                InsertRule(index);
                var row = _smartViewGrid.Rows[index];

                // The type is matched by its text across all groups and the last match wins. No
                // match leaves the row's default type.
                foreach (var group in _typesDict)
                    foreach (var type in group.Value)
                        if (type.Value == cells[0])
                        {
                            _selectedTypeTag[index] = type.Key;
                            row.Cells[0].Value = type.Value;
                            row.Cells[0].Tag = type.Key;
                        }

                // The row's properties are loaded for the matched type, or for tag 0 when none
                // matched.
                GetPropertiesForType(_selectedTypeTag[index], index);
                // The first property with that name is taken, and a property that is not found
                // leaves the operator unset too.
                int property = _propertyNames[index].IndexOf(cells[1]);
                if (property >= 0)
                {
                    _selectedPropTag[index] = property;
                    _selectedPropName[index] = cells[1];
                    row.Cells[1].Value = cells[1];
                    row.Cells[1].Tag = property;

                    // Operators are matched by text within the list for the property's value type.
                    var conditions = GetConditionsForProperty(index, property);
                    if (conditions != null)
                        foreach (var condition in conditions)
                            if (condition.Value == cells[2])
                            {
                                _selectedCondTag[index] = condition.Key;
                                _selectedCondNames[index] = condition.Value;
                                row.Cells[2].Value = condition.Value;
                                row.Cells[2].Tag = condition.Key;
                            }
                }

                foreach (var action in _actions)
                    if (action.Value == cells[4])
                    {
                        _selectedActTag[index] = action.Key;
                        row.Cells[4].Value = action.Value;
                        row.Cells[4].Tag = action.Key;
                    }

                // Value and query value are taken as written, without checking them against the
                // action or operator.
                row.Cells[3].Value = cells[3];
                // A colour that ColorTranslator cannot read leaves the cell as it was.
                try { row.Cells[5].Value = ColorTranslator.FromHtml(cells[5]); } catch (Exception) { }
                row.Cells[6].Value = cells[6];
                SetReadOnlyCells(index);
            }

            // Every row, old and new, is written to its native rule at the end.
            UpdateRules();
        }
    }

    void GridPreviewDragDrop(object sender, RadDropEventArgs e)
    {
        // Drops outside a data row, or on a row inside a block, are cancelled.
        var element = e.HitTarget as GridDataRowElement;
        if (element == null || !IsDropAllowed(element.RowInfo.Index))
        {
            e.Cancel = true;
            return;
        }

        // GridRowsChanged applies the move once the grid has moved the row.
        _reorderedIndexes.Clear();
        // The dragged index comes from _draggedRowIndex, which is recorded when the drag starts.
        _reorderedIndexes.Add(_draggedRowIndex);
        _reorderedIndexes.Add(element.RowInfo.Index);
        GC.KeepAlive(this);
    }

    void GridSelectionChanged(object sender, EventArgs e)
    {
        bool hasSelection = _smartViewGrid.SelectedRows != null && _smartViewGrid.SelectedRows.Count > 0;
        _addButton.Enabled = !_readOnly;
        // Copy and remove need a selected row. The other buttons depend only on read-only mode.
        _copyButton.Enabled = !_readOnly && hasSelection;
        _removeButton.Enabled = !_readOnly && hasSelection;
        _importButton.Enabled = !_readOnly;
        _saveButton.Enabled = !_readOnly;
        GC.KeepAlive(this);
    }

    void GridViewCellFormatting(object sender, CellFormattingEventArgs e)
    {
        // The Drag and Color columns have no header text; the drag column shows the drag image.
        if (e.CellElement is GridHeaderCellElement)
        {
            // Header cells only get the drag image and take none of the row styling below.
            if (e.Column != null && e.Column.Name == DRAG)
                e.CellElement.Image = _dragDropImage;
            return;
        }

        // Cells that cannot be edited are shown greyed.
        if (e.Row != null && e.ColumnIndex >= 0 && e.Column.Name != DRAG && e.Column.Name != COLOR_STR)
            e.CellElement.ForeColor = e.Row.Cells[e.ColumnIndex].ReadOnly ? SystemColors.GrayText : SystemColors.ControlText;

        GC.KeepAlive(this);
    }

    /// <summary>With no property chosen for the takeoff, no operation applies.</summary>
    void DDBPropertiesITOTextChanged(object sender, EventArgs e)
    {
        // Choosing None unchecks every operation and resets the operation control.
        if (_ddbPropertiesITO.Text == NONE)
        {
            UncheckAllDropDownItems(_ddbOperationsITO);
            ResetInformationTakeoffControl(_ddbOperationsITO);
        }
        GC.KeepAlive(this);
    }

    #endregion
}

/// <summary>The grid's drop-down editor for the rule cells: a drop-down button element.</summary>
public class CustomBaseGridEditor : BaseGridEditor
{
    /// <summary>
    /// The editor element is a drop-down button whose text is the edited value.
    /// </summary>
    public CustomBaseGridEditor()
    {
        EditorElement = new RadDropDownButtonElement();
    }

    public override object Value
    {
        get { return ((RadDropDownButtonElement)EditorElement).Text; }
        // A null value shows as empty text.
        set { ((RadDropDownButtonElement)EditorElement).Text = value?.ToString() ?? string.Empty; }
    }
}

/// <summary>A colour cell that shows its colour as the cell's background and no text.</summary>
public class CustomGridColorCellElement : GridColorCellElement
{
    public CustomGridColorCellElement(GridViewColumn column, GridRowElement row) : base(column, row)
    {
        // The colour is applied only when the cell's value is a Color at construction. Otherwise
        // the background stays as the base class set it.
        DrawText = false;
        if (Value is Color color)
            BackColor = color;
    }
}

/// <summary>The colour dialog's texts in the program's language.</summary>
public class SvColorDialogLocalizationProvider : ColorDialogLocalizationProvider
{
    public override string GetLocalizedString(string id)
    {
        // Keys are "ColorDialog_" plus the dialog's id, and the dialog's own text is the fallback.
        return Translate(AlleTro.Properties.Resources.ResourceManager, "ColorDialog_" + id, base.GetLocalizedString(id));
    }

    /// <summary>
    /// The program's text for the key, or the given text when it has none (the program's resource
    /// manager answers a missing text with its key).
    /// </summary>
    internal static string Translate(System.Resources.ResourceManager resourceManager, string key, string text)
    {
        // A null resource manager yields null, and so the fallback text.
        string translated = resourceManager?.GetString(key);
        // An empty translation or one equal to its key counts as missing. A lookup of
        // "SmartViews_Export" that returns "SmartViews_Export" gives back the passed text
        // "Export".
        return string.IsNullOrEmpty(translated) || translated == key ? text : translated;
    }
}
