using System;
using ComponentFactory.Krypton.Toolkit;

namespace JobsFinder.Utilities
{
    /// <summary>
    /// Modal window that shows a message while work runs elsewhere. The caller closes it.
    /// </summary>
    public partial class WaitForm : KryptonForm
    {
        /// <summary>
        /// Initializes a new instance of the WaitForm
        /// </summary>
        /// <param name="message">The text shown in the window</param>
        public WaitForm(string message)
        {
            InitializeComponent();
            lblMessage.Values.Text = message;
        }
    }
}
