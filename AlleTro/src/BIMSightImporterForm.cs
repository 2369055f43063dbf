/*
 * Runs a project conversion on a background thread while this small fixed dialog shows a progress
 * bar and a phase label, then closes itself. Loading the form starts the worker. DoWork builds a
 * Converter from the source path, a derived target path, the worker (through which progress is
 * reported) and the viewer's linear unit, runs it, and copies its IFC file lists and project name
 * into the public properties. ProgressChanged updates the bar and label, and RunWorkerCompleted
 * restores the cursor and closes the form, after which a caller can read the results.
 */
using AlleTro.BIMSightImporter.Converter;
using AlleTro.BIMSightImporter.Utility;
using AlleTro.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using IfcViewer;


namespace AlleTro
{
    public partial class BIMSightImporterForm : Form
    {
        private readonly BackgroundWorker backgroundWorker;

        private readonly string sourceProjectPath;

        private readonly string targetProjectPath;

        private readonly DNETViewerController viewer;

        public BIMSightImporterForm(DNETViewerController viewer, string sourceProjectPath)
        {
            InitializeComponent();

            this.viewer = viewer;
            this.sourceProjectPath = sourceProjectPath;

            targetProjectPath = Utility.CreateTargetProjectPath(sourceProjectPath);

            // The result lists start empty, so a caller reading them after a failed conversion
            // gets empty lists rather than null; ProjectName has no such default and stays null.
            IfcFilesPaths = new List<string>();
            IfcFilesPrefix = new List<string>();
            IfcFilesTranslations = new List<double[]>();
            IfcFilesRotations = new List<double>();

            backgroundWorker = new BackgroundWorker();
            // Required so the Converter, which receives this worker, can call ReportProgress; with
            // this off, ReportProgress throws InvalidOperationException.
            backgroundWorker.WorkerReportsProgress = true;

            backgroundWorker.DoWork += BackgroundWorker_DoWork;
            backgroundWorker.ProgressChanged += BackgroundWorker_ProgressChanged;
            backgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;

            Icon = Resources.JaltaTra_Icon;

            Text = this.viewer.GetString("GUI_BIMSIGHT_IMPORT_TITLE");
        }

        public List<string> IfcFilesPaths { get; private set; }
        public List<string> IfcFilesPrefix { get; private set; }
        public List<double[]> IfcFilesTranslations { get; private set; }
        public List<double> IfcFilesRotations { get; private set; }
        public string ProjectName { get; private set; }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams parms = base.CreateParams;
                // Adds one extra window-class style bit to the base class styles, keeping all the
                // others.
                parms.ClassStyle = parms.ClassStyle | 0x200;
                return parms;
            }
        }

        private void BIMSightImporterForm_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The wait cursor set here is reset only in RunWorkerCompleted.
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a thread-pool thread, so it touches no controls. If Run throws, the exception is
        /// passed to RunWorkerCompleted and the property assignments below are skipped.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            var converter = new Converter(sourceProjectPath, targetProjectPath,
                backgroundWorker, viewer.GetLinearDimensionUnitUniversal());

            converter.Run();

            IfcFilesPaths = converter.IfcFilesPaths;
            IfcFilesPrefix = converter.IfcFilesPrefix;
            IfcFilesTranslations = converter.IfcFilesTranslations;
            IfcFilesRotations = converter.IfcFilesRotations;
            ProjectName = converter.ProjectName;
        }

        private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // With the default 0 to 100 range, a reported percentage outside it throws here. The
            // label changes only on the exact values 1, 20, 40, 60, 80 and 100; a report of 35,
            // for example, moves the bar and keeps the previous phase text.
            progressBar.Value = e.ProgressPercentage;

            if (progressBar.Value == 1)
                labelProgress.Text = viewer.GetString("GUI_BIMSIGHT_IMPORT_PHASE_1");
            if (progressBar.Value == 20)
                labelProgress.Text = viewer.GetString("GUI_BIMSIGHT_IMPORT_PHASE_2");
            if (progressBar.Value == 40)
                labelProgress.Text = viewer.GetString("GUI_BIMSIGHT_IMPORT_PHASE_3");
            if (progressBar.Value == 60)
                labelProgress.Text = viewer.GetString("GUI_BIMSIGHT_IMPORT_PHASE_4");
            if (progressBar.Value == 80)
                labelProgress.Text = viewer.GetString("GUI_BIMSIGHT_IMPORT_PHASE_5");
            if (progressBar.Value == 100)
                labelProgress.Text = viewer.GetString("GUI_BIMSIGHT_IMPORT_PHASE_6");
        }

        /// <summary>
        /// Closes whether the work finished or failed, because e.Error is not examined.
        /// </summary>
        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Cursor.Current = Cursors.Default;
            Close();
        }
    }
}
