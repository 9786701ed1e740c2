using System;
using JobsFinder.BusinessEntities;

namespace JobsFinder.Controls
{
    /// <summary>
    /// The job whose details are asked for, and whether its job or its company page is wanted.
    /// </summary>
    public class DisplayDetailEventArgs : EventArgs
    {
        public Job Job { get; private set; }
        public DisplayDetailType DisplayDetailType { get; private set; }

        public DisplayDetailEventArgs(Job job, DisplayDetailType displayDetailType)
        {
            Job = job;
            DisplayDetailType = displayDetailType;
        }
    }
}
