/*
 * Shows a modal dialog listing the components of one BCF viewpoint in a virtual-mode grid that is
 * backed by a DataTable. ShowForm stores the viewpoint, creates the table columns and fills the
 * rows for camera viewpoints, builds a summary line, and then blocks in ShowDialog. The grid holds
 * no data of its own: CellValueNeeded reads each cell from dataTable by row index and column name.
 * Because of that, sorting replaces dataTable with a sorted copy, and the "Check components"
 * button rewrites its rows in place; both then invalidate the grid so it asks for the values
 * again. Row selection only selects the component in the model after that button has been clicked
 * once.
 */
using BCF_Manager.BcfManagerResources;
using PRIVIVEX;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BCF_Manager
{
    partial class DlgIFCinfo : Form
    {
        /// <summary>
        /// Viewpoint passed to ShowForm; every other method reads components and counts from it.
        /// </summary>
        private BC_ViewPoint vpT;
        /// <summary>
        /// Sort state shared with SortDatatable through ref parameters so it survives between
        /// header clicks. direction starts as Ascending, the enum's default value.
        /// </summary>
        ListSortDirection direction;
        DataGridViewColumn newColumn;
        DataGridViewColumn oldColumn;
        DataGridViewColumn previousSortedColumn;
        bool checkComponentsClicked; //prevent clearSelection from doing stuff before any value checking. 
        /// <summary>
        /// Backing store for the virtual-mode grid. Its column names must match the grid column
        /// names, because CellValueNeeded looks them up by name.
        /// </summary>
        DataTable dataTable = new DataTable();
        /// <summary>
        /// Summary text that LoadComponentList appends to and ShowForm puts into the info label.
        /// </summary>
        private string componentInfoString = "";

        public DlgIFCinfo()
        {
            InitializeComponent();

            //Resize the form
            float resizeScale = IconHelper.GetResizeScale();
            // Row height, header height and column widths are multiplied by the same scale factor,
            // so the grid layout keeps its proportions at other display scalings.
            dgvIFC.RowTemplate.Height = (int)(dgvIFC.RowTemplate.Height * resizeScale);
            dgvIFC.ColumnHeadersHeight = (int)(dgvIFC.ColumnHeadersHeight * resizeScale);
            foreach (DataGridViewColumn column in dgvIFC.Columns)
            {
                column.Width = (int)(column.Width * resizeScale);
            }

            TranslateCaptions();

            //HIDE ADVANCED GUI ELEMENTS
            dgvIFC.Columns["revitId"].Visible = false;
            // The hidden Revit ID column's width, already scaled, is given to the GUID column so
            // the visible columns still fill the same space. The revitId grid column has no
            // matching DataTable column, so it must stay hidden or CellValueNeeded would fail on
            // it.
            dgvIFC.Columns["ifcGUID"].Width += dgvIFC.Columns["revitId"].Width;
            lblCopyRevitId.Visible = false;
            txtRevitId.Visible = false;
            // The gap between the two "to copy" rows is the space freed by hiding the Revit ID
            // row. The grid grows by that amount and the GUID label and box move down by it to
            // fill the gap.
            int newSize = lblCopyRevitId.Location.Y - lblCopyIfcGuid.Location.Y;
            dgvIFC.Height += newSize;
            lblCopyIfcGuid.Location = new Point(lblCopyIfcGuid.Location.X, lblCopyIfcGuid.Location.Y + newSize);
            txtIFCguid.Location = new Point(txtIFCguid.Location.X, txtIFCguid.Location.Y + newSize);

            //EXPERIMENT: VIRTUALMODE
            dgvIFC.VirtualMode = true;
            // In virtual mode the grid asks for each cell through this handler instead of holding
            // values itself.
            dgvIFC.CellValueNeeded += dgvIFC_CellValueNeeded;
            // Starting with column 0 as the previous sort column means the first click on the GUID
            // header sorts descending. oldColumn equals newColumn and direction is still
            // Ascending, so it flips.
            previousSortedColumn = dgvIFC.Columns[0];
            this.Icon = Resources.Icon;
        }

        /// <summary>
        /// Fills the dialog from the viewpoint and shows it modally; the call returns only when the
        /// dialog closes. A null viewpoint shows the "no viewpoint" text and an empty, inert grid.
        /// </summary>
        public void ShowForm(ref BC_ViewPoint vp)
        {
            vpT = vp;
            // Table columns have to exist before LoadComponentList adds rows.
            SetupIssuelist();
            if (vp != null)
            {
                uint camera_mode = vpT.GetProjectionType();
                System.String type1 = vpT.GetProject().GetProjectionTypeLabelByIndex(camera_mode);
                var message = "";
                switch (vpT.GetProjectionType())
                {
                    // Projection types 1 and 2 are the camera cases, 1 giving the orthogonal label
                    // and 2 the perspective label. Only these two load components. Type 3
                    // describes a 2D drawing viewport, and any other value reports no camera.
                    case 1:
                    case 2:
                        //Send some components info
                        LoadComponentList();
                        message = (vpT.GetProjectionType() == 1 ? Localization.GetText(Globals.TEXT_VIEWPOINT_INFO_ORTHO_CAM) : Localization.GetText(Globals.TEXT_VIEWPOINT_INFO_PERSP_CAM)) + ": " + componentInfoString;
                        break;
                    case 3:
                        message = Localization.GetText(Globals.TEXT_VIEWPOINT_INFO_2D, vpT.GetDrawingViewportClient(), vpT.GetDrawingViewportViewName());
                        break;
                    default:
                        message = Localization.GetText(Globals.TEXT_VIEWPOINT_INFO_NO_CAMERA);
                        break;
                }
                lblInfo1.Text = message;
                // Checking presence needs a loaded model and at least one row, so the button stays
                // disabled otherwise.
                if (!(App_Interface.hasModel && dgvIFC.Rows.Count > 0))
                {
                    btnCheckPresence.Enabled = false;
                }
            }
            else
            {
                btnCheckPresence.Enabled = false;
                lblInfo1.Text = Localization.GetText(Globals.TEXT_VIEWPOINT_INFO_NO_VIEWPOINT);
            }

            ShowDialog();
        }

        #region Issues list
        private void SetupIssuelist()
        {
            dataTable.Columns.Add(new DataColumn("ifcGUID", typeof(string)));
            dataTable.Columns.Add(new DataColumn("ifcVisible", typeof(string)));
            dataTable.Columns.Add(new DataColumn("ifcSelected", typeof(string)));
            dataTable.Columns.Add(new DataColumn("ifcColored", typeof(string)));
            dataTable.Columns.Add(new DataColumn("ifcCategory", typeof(string)));
            dataTable.Columns.Add(new DataColumn("color", typeof(Color)));
        }

        /// <summary>
        /// Does nothing until checkComponentsClicked is set. After that, the first selected row's
        /// GUID is copied to the text box and the component is selected in the model.
        /// </summary>
        private void dgvIFC_SelectionChanged(object sender, EventArgs e)
        {
            if (checkComponentsClicked && dgvIFC.Rows.Count > 0 && dgvIFC.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dgvIFC.SelectedRows[0];
                string guid = row.Cells["ifcGUID"].Value.ToString();
                this.txtIFCguid.Text = guid;
                App_Interface.SelectComponent(guid);
            }
        }

        /// <summary>
        /// Rebuilds the rows from the viewpoint's component iterator and counts visible, selected
        /// and colored components. It then appends the summary to componentInfoString.
        /// </summary>
        private void LoadComponentList()
        {
            uint visible_count = 0, selected_count = 0, colored_count = 0;
            uint componentCount = vpT.GetNumberOfComponentsInSource();
            bool hasComponents = true;
            dgvIFC.Visible = hasComponents;
            lblCopyIfcGuid.Visible = hasComponents;
            txtIFCguid.Visible = hasComponents;
            btnCheckPresence.Visible = hasComponents;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                dataTable.Rows.Clear();

                try
                {
                    // With zero components the iterator is not touched at all. Otherwise
                    // MoveComponentIteratorToFirst positions it and the do-while loop reads until
                    // MoveComponentIteratorToNext returns false.
                    if (componentCount > 0)
                    {
                        string checkMark = "✔";
                        vpT.MoveComponentIteratorToFirst();
                        do
                        {
                            BC_Component componentSelected = vpT.GetComponent();
                            if (hasComponents)
                            {
                                DataRow drAS = dataTable.NewRow();
                                drAS["ifcGUID"] = componentSelected.GetIfcGlobalId();
                                drAS["ifcVisible"] = (componentSelected.IsVisible() ? checkMark : "");
                                drAS["ifcSelected"] = (componentSelected.IsSelected() ? checkMark : "");
                                // A component counts as colored when its color string is
                                // non-empty. Each flag becomes a check mark or an empty string, so
                                // sorting those columns sorts text.
                                drAS["ifcColored"] = (!string.IsNullOrEmpty(componentSelected.GetColor()) ? checkMark : "");
                                // Category starts as "not checked" in black until btnCheckPresence
                                // fills in real IFC types.
                                drAS["ifcCategory"] = Localization.GetText(Globals.TEXT_NOT_CHECKED);
                                drAS["color"] = Color.Black;
                                dataTable.Rows.Add(drAS);
                            }
                            if (componentSelected.IsVisible())
                            {
                                visible_count++;
                            }
                            if (componentSelected.IsSelected())
                            {
                                selected_count++;
                            }
                            if (!string.IsNullOrEmpty(componentSelected.GetColor()))
                            {
                                colored_count++;
                            }
                        }
                        while (vpT.MoveComponentIteratorToNext());
                    }
                }
                catch (Exception exc)
                {
                    Globals.HandleException(exc);
                }
            }
            catch (Exception exc)
            {
                Globals.HandleException(exc);
            }

            // Tells the virtual grid how many rows to request. The count is taken from the table,
            // so rows read before an exception still show.
            this.dgvIFC.RowCount = dataTable.Rows.Count;


            // Example summary: 3 components, 2 visible, 1 selected, 0 colored, 1 clipping plane
            // and 0 annotations give "3 components, 2 visible, 1 selected, 0 colored, 1 clipping
            // plane, 0 annotations". The singular or plural text is chosen by whether the count
            // equals 1.
            uint total_count = vpT.GetNumberOfComponentsInSource();
            componentInfoString += total_count.ToString() + " ";
            if (total_count == 1)
            {
                componentInfoString += Localization.GetText(Globals.TEXT_COMPONENT_LC_S);
            }
            else
            {
                componentInfoString += Localization.GetText(Globals.TEXT_COMPONENT_LC_P);
            }
            componentInfoString += ", " + visible_count.ToString() + " " + Localization.GetText(Globals.TEXT_VISIBLE_LC) + ", " + selected_count.ToString() + " " + Localization.GetText(Globals.TEXT_SELECTED_LC) + ", " + colored_count.ToString() + " " + Localization.GetText(Globals.TEXT_COLORED_LC) + ", " + vpT.GetNumberOfClippingPlanes().ToString() + " ";
            if (vpT.GetNumberOfClippingPlanes() == 1)
            {
                componentInfoString += Localization.GetText(Globals.TEXT_CLIPPING_PLANE_LC_S);
            }
            else
            {
                componentInfoString += Localization.GetText(Globals.TEXT_CLIPPING_PLANE_LC_P);
            }
            componentInfoString += ", " + vpT.GetNumberOfAnnotations().ToString() + " ";
            if (vpT.GetNumberOfAnnotations() == 1)
            {
                componentInfoString += Localization.GetText(Globals.TEXT_ANNOTATION_LC_S);
            }
            else
            {
                componentInfoString += Localization.GetText(Globals.TEXT_ANNOTATION_LC_P);
            }

            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region Element info
        private void btnCheckPresence_Click(object sender, EventArgs e)
        {
            GetElementInfo();
        }

        /// <summary>
        /// Looks up each row's IFC type in the model. A null or empty type is replaced by the "not
        /// found" text and the row is colored red. Invalidate makes the virtual grid re-read every
        /// cell so the new values and colors appear.
        /// </summary>
        private void GetElementInfo()
        {
            Cursor.Current = Cursors.WaitCursor;
            foreach (DataRow row in dataTable.Rows)
            {
                string category = App_Interface.GetComponentIfcType(row["ifcGUID"].ToString());
                Color textColor = Color.Black;
                if (string.IsNullOrEmpty(category))
                {
                    category = Localization.GetText(Globals.TEXT_COMPONENT_NOT_FOUND);
                    textColor = Color.Red;
                }
                row["ifcCategory"] = category;
                row["color"] = textColor;
            }
            dgvIFC.Invalidate();
            dgvIFC.ClearSelection();
            Cursor.Current = Cursors.Default;

            // The first check arms row selection: it sets the flag and attaches the
            // SelectionChanged handler again.
            if (checkComponentsClicked == false)
            {
                checkComponentsClicked = true;
                dgvIFC.SelectionChanged += new EventHandler(dgvIFC_SelectionChanged);
            }
        }
        #endregion

        #region DataGridViewSortableAndEditable
        private void dgvIFC_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = dgvIFC.HitTest(e.X, e.Y);
            // RowIndex -1 is the header row, so only clicks on a column header start a sort.
            if (hit.RowIndex == -1 && hit.ColumnIndex >= 0 && hit.ColumnIndex < dgvIFC.ColumnCount)
            {
                this.Cursor = Cursors.WaitCursor;
                SortDatatable(dgvIFC, ref dataTable, hit.ColumnIndex, ref direction, ref newColumn, ref oldColumn, ref previousSortedColumn);
                this.Cursor = Cursors.Default;
            }
        }

        //EXPERIMENT: VIRTUALMODE
        private void dgvIFC_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Ignores requests for rows beyond the table, for example while RowCount and the table
            // are out of step after a rebuild.
            if (e.RowIndex > dataTable.Rows.Count - 1)
                return;

            DataRow row = dataTable.Rows[e.RowIndex];
            string columnName = dgvIFC.Columns[e.ColumnIndex].Name;
            e.Value = row[columnName];
            // The row's text color comes from the hidden "color" column: black by default, red for
            // components not found.
            dgvIFC.Rows[e.RowIndex].DefaultCellStyle.ForeColor = (Color)row["color"];
        }

        /// <summary>
        /// Passes grid data errors to the shared exception handler.
        /// </summary>
        private void dgvIFC_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            Globals.HandleException(e.Exception);
        }

        /// <summary>
        /// Works out the sort direction from the clicked column and the previous sort column.
        /// Clicking the same column while it is ascending switches to descending. Any other click
        /// sorts ascending and clears the old column's sort glyph.
        /// </summary>
        public static void SortDatatable(DataGridView dgv, ref DataTable dataTable, int iColumnIndex, ref ListSortDirection direction,
            ref DataGridViewColumn newColumn, ref DataGridViewColumn oldColumn, ref DataGridViewColumn previousSortedColumn)
        {
            newColumn = dgv.Columns[iColumnIndex];
            oldColumn = previousSortedColumn;
            if (oldColumn != null)
            {
                if (oldColumn == newColumn &&
                        direction == ListSortDirection.Ascending)
                {
                    direction = ListSortDirection.Descending;
                }
                else
                {
                    // Sort a new column and remove the old SortGlyph.
                    direction = ListSortDirection.Ascending;
                    oldColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
            else
            {
                direction = ListSortDirection.Ascending;
            }

            previousSortedColumn = newColumn;

            // Example: clicking the Type header gives the sort string "ifcCategory asc".
            string sortDirection = direction == ListSortDirection.Ascending ? " asc" : " desc";
            dgv.ClearSelection();
            DataView dv = dataTable.DefaultView;
            dv.Sort = newColumn.Name.ToString() + sortDirection;
            // ToTable builds a new table in view order, and the ref parameter replaces the
            // caller's table with it. The virtual grid reads rows by index, so the new order shows
            // after Invalidate.
            dataTable = dv.ToTable();
            dgv.Invalidate();
        }
        #endregion

        /// <summary>
        /// Clears the grid's default first-row selection when the dialog opens, so no row looks
        /// selected before the user picks one.
        /// </summary>
        private void DlgIFCinfo_Shown(object sender, EventArgs e)
        {
            dgvIFC.ClearSelection();
            dgvIFC.CurrentCell = null;
        }

        #region Translation
        /// <summary>
        /// Replaces the designer's captions with localized text. The Revit ID label is translated
        /// even though the constructor hides it.
        /// </summary>
        public void TranslateCaptions()
        {
            this.Text = Globals.GUI_JALTATRA_BCF_MANAGER + " - " + Localization.GetText(Globals.GUI_VIEWPOINT_INFO);
            btnOk.Text = Localization.GetText(Globals.GUI_CLOSE);
            ifcGUID.HeaderText = Localization.GetText(Globals.GUI_COLUMN_IFC_GUID);
            ifcVisible.HeaderText = Localization.GetText(Globals.GUI_COLUMN_VISIBLE);
            ifcSelected.HeaderText = Localization.GetText(Globals.GUI_COLUMN_SELECTED);
            ifcColored.HeaderText = Localization.GetText(Globals.GUI_COLUMN_COLOR);
            ifcCategory.HeaderText = Localization.GetText(Globals.GUI_COLUMN_IFC_TYPE);
            btnCheckPresence.Text = Localization.GetText(Globals.GUI_CHECK_COMPONENTS);
            lblCopyIfcGuid.Text = Localization.GetText(Globals.GUI_LBL_IFC_GUID_COPY);
            lblCopyRevitId.Text = Localization.GetText(Globals.GUI_LBL_REVIT_ID_COPY);
        }
        #endregion
    }
}
