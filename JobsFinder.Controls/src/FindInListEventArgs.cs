/*
 * Holds a search text, a direction and a list of found indexes; the constructor creates that list
 * empty, so it is not null after construction.
 */
using System.Collections.Generic;

namespace JobsFinder.Controls
{
    public class FindInListEventArgs
    {
        public string What = string.Empty;
        public SearchDirections Direction;
        public List<int> foundedIndexes;

        public FindInListEventArgs(string what, SearchDirections direction)
        {
            What = what;
            Direction = direction;
            foundedIndexes = new List<int>();
        }
    }

}
