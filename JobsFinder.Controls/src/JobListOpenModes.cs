/*
 * Enumerates the four modes in which a job list can be opened.
 */
using JobsFinder.BusinessEntities;

namespace JobsFinder.Controls
{
    public enum JobListOpenModes
    {
        NewMode,
        EditMode,
        HistoryMode,
        NonListMode
    }
}
