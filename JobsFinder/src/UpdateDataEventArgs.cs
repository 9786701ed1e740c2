using System;
using System.Collections.Generic;
using JobsFinder.BusinessEntities;

namespace JobsFinder
{
    /// <summary>
    /// Raised by a site parser for each page of jobs it has read.
    /// </summary>
    public delegate void UpdateDataHandler(object sender, UpdateDataEventArgs e);

    /// <summary>
    /// The jobs of one result page.
    /// </summary>
    public class UpdateDataEventArgs : EventArgs
    {
        public List<Job> ArrNewJobs { get; private set; }

        public UpdateDataEventArgs(List<Job> arrNewJobs)
        {
            ArrNewJobs = arrNewJobs;
        }
    }
}
