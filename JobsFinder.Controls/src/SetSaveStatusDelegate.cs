/*
 * Declares the handler signature for events that carry a SetSaveStatusEventArgs payload.
 */
using JobsFinder.BusinessEntities;
using JobsFinder.Utilities;

namespace JobsFinder.Controls
{
    public delegate void SetSaveStatusHandler(object sender, SetSaveStatusEventArgs e);
}
