using System;
using System.Resources;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using JobsFinder.Controls;

namespace JobsFinder.Utilities
{
    /// <summary>
    /// Find dialog of a jobs list. Each Find click raises FindInList; the owner does the search.
    /// </summary>
    public partial class FindForm : KryptonForm
    {
        private ResourceManager resourceManager;

        /// <summary>
        /// One args object per search text. The handler records its hits in foundedIndexes, so
        /// keeping the object between clicks lets it tell "no more" from "nothing found".
        /// </summary>
        private FindInListEventArgs findArgs;

        public event FindInListHandler FindInList;

        /// <summary>
        /// Initializes a new instance of the FindForm
        /// </summary>
        public FindForm(ResourceManager resourceManager)
        {
            InitializeComponent();
            this.resourceManager = resourceManager;
            SetLanguage();
        }

        /// <summary>
        /// Displays the form with the proper language
        /// </summary>
        private void SetLanguage()
        {
            this.Text = resourceManager.GetString("Find_Text");
            lblFind.Values.Text = resourceManager.GetString("lblCauta_Text");
            grpDirection.Text = resourceManager.GetString("grpDirection_Text");
            optUp.Text = resourceManager.GetString("optUp_Text");
            optDown.Text = resourceManager.GetString("optDown_Text");
            btnFind.Values.Text = resourceManager.GetString("btnFind_Text");
            btnCancel.Values.Text = resourceManager.GetString("btnCancel_Text");
        }

        /// <summary>
        /// Raises FindInList, with new args only when the search text changed
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            if (findArgs == null || findArgs.What != txtFind.Text)
            {
                findArgs = new FindInListEventArgs(txtFind.Text, SearchDirections.Down);
            }
            findArgs.Direction = optUp.Checked ? SearchDirections.Up : SearchDirections.Down;
            OnFindInList(findArgs);
        }

        protected virtual void OnFindInList(FindInListEventArgs e)
        {
            if (FindInList != null)
            {
                FindInList(this, e);
            }
        }

        /// <summary>
        /// Closes the dialog box
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
