/*
 * Declares the handler signature for events that pass a DisplayDetailEventArgs payload.
 */
namespace JobsFinder.Controls
{
    public delegate void DisplayJobHandler(object sender, DisplayDetailEventArgs e);

}
