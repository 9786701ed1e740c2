/*
 * Defines the two search directions and the handler signature for find-in-list events.
 */
namespace JobsFinder.Controls
{
    public enum SearchDirections { Down, Up }

    public delegate void FindInListHandler(object sender, FindInListEventArgs e);

}
