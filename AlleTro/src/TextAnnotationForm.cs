/*
 * Edits one annotation text in a small fixed-size modal dialog. The constructor stores the
 * controller, localizes the two buttons, loads the given text with Environment.NewLine breaks and
 * selects it all, so typing replaces it. AnnotationText turns the breaks back into "\n". A KeyDown
 * handler on the text box confirms the dialog, since the box keeps Return for itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IfcViewer;

namespace AlleTro
{
    /// <summary>
    /// Asks for the text of a text annotation (ClientCallback.AskUserForAnnotationText). The text
    /// given is shown for editing; after OK, AnnotationText holds the edited text.
    /// </summary>
    public class TextAnnotationForm : Form
    {
        private DNETViewerController _viewer;
        private System.ComponentModel.IContainer components = null;
        private Label textLabel;
        private TextBox annotationTextBox;
        private Button btn_Ok;
        private Button btn_Cancel;

        public TextAnnotationForm(DNETViewerController viewer, string text)
        {
            _viewer = viewer;
            InitializeComponent();

            // Runs after InitializeComponent, which creates the buttons and their English
            // placeholder captions.
            btn_Ok.Text = _viewer.GetString("GUI_OK");
            btn_Cancel.Text = _viewer.GetString("GUI_CANCEL");
            // Null shows as empty. "a\nb" and "a\r\nb" both appear as "a" + NewLine + "b".
            annotationTextBox.Text = (text ?? string.Empty).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            annotationTextBox.SelectAll();
        }

        /// <summary>
        /// The text as the user left it, with "\n" line breaks.
        /// </summary>
        public string AnnotationText
        {
            // "a" + NewLine + "b" comes back as "a\nb". After Cancel this still returns whatever
            // was typed, so callers check DialogResult first.
            get { return annotationTextBox.Text.Replace(Environment.NewLine, "\n"); }
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void AnnotationTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter confirms, Shift+Enter starts a new line.
            if (e.KeyCode == Keys.Enter && !e.Shift)
            {
                // Suppressing the key press keeps the Return-accepting box from adding a line
                // break to the text.
                e.SuppressKeyPress = true;
                btn_Ok.PerformClick();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptsReturn gives Enter to the text box, so no AcceptButton is set.
        /// AnnotationTextBox_KeyDown confirms the dialog instead.
        /// </summary>
        private void InitializeComponent()
        {
            textLabel = new Label();
            annotationTextBox = new TextBox();
            btn_Ok = new Button();
            btn_Cancel = new Button();
            SuspendLayout();

            textLabel.AutoSize = true;
            textLabel.Location = new Point(9, 9);
            textLabel.Name = "textLabel";
            textLabel.Text = "Text";

            annotationTextBox.AcceptsReturn = true;
            annotationTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            annotationTextBox.Location = new Point(12, 28);
            annotationTextBox.Multiline = true;
            annotationTextBox.Name = "annotationTextBox";
            annotationTextBox.ScrollBars = ScrollBars.Vertical;
            annotationTextBox.Size = new Size(360, 90);
            annotationTextBox.TabIndex = 0;
            annotationTextBox.KeyDown += AnnotationTextBox_KeyDown;

            btn_Ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_Ok.Location = new Point(191, 128);
            btn_Ok.Name = "btn_Ok";
            btn_Ok.Size = new Size(86, 24);
            btn_Ok.TabIndex = 1;
            btn_Ok.Text = "OK";
            btn_Ok.UseVisualStyleBackColor = true;
            btn_Ok.Click += btn_Ok_Click;

            btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_Cancel.DialogResult = DialogResult.Cancel;
            btn_Cancel.Location = new Point(286, 128);
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Size = new Size(86, 24);
            btn_Cancel.TabIndex = 2;
            btn_Cancel.Text = "Cancel";
            btn_Cancel.UseVisualStyleBackColor = true;
            btn_Cancel.Click += btn_Cancel_Click;

            CancelButton = btn_Cancel;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(384, 162);
            Controls.Add(textLabel);
            Controls.Add(annotationTextBox);
            Controls.Add(btn_Ok);
            Controls.Add(btn_Cancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TextAnnotationForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Text annotation";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
