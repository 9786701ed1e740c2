using System;

namespace JobsFinder.Controls
{
    /// <summary>
    /// Tells a list whether it holds changes that are not saved yet.
    /// </summary>
    public class SetSaveStatusEventArgs : EventArgs
    {
        public bool ListChanged { get; private set; }

        public SetSaveStatusEventArgs(bool listChanged)
        {
            ListChanged = listChanged;
        }
    }
}
