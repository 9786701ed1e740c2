using System;
using System.Resources;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace JobsFinder.Utilities
{
    /// <summary>
    /// Edits the note of one or more jobs. Note holds the edited text after OK.
    /// </summary>
    public partial class NoteEditForm : KryptonForm
    {
        private ResourceManager resourceManager;

        public string Note { get; set; }

        /// <summary>
        /// Initializes a new instance of the NoteEditForm
        /// </summary>
        /// <param name="note">The note shown in the text box at start</param>
        public NoteEditForm(string note, ResourceManager resourceManager)
        {
            InitializeComponent();
            this.resourceManager = resourceManager;
            SetLanguage();

            Note = note;
            txtNote.Text = note;
        }

        /// <summary>
        /// Displays the form with the proper language
        /// </summary>
        private void SetLanguage()
        {
            this.Text = resourceManager.GetString("NoteEditForm_Text");
            lblNote.Values.Text = resourceManager.GetString("lblNote_Text");
            btnCancel.Values.Text = resourceManager.GetString("btnCancel_Text");
        }

        /// <summary>
        /// Keeps the edited note and closes with OK
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Note = txtNote.Text;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes with Cancel
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
