/*
 * Declares a handler signature that takes the base EventArgs, so it carries no data of its own.
 */
using System;

namespace JobsFinder.Controls
{
    public delegate void SetResultsHandler(object sender, EventArgs e);

}
