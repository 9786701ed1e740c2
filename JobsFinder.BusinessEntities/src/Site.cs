/*
 * Holds a job site's identifier, display name, address, rows per page and display color, all set
 * together through the five-argument constructor; the private parameterless constructor lets only
 * code inside the class create an empty instance.
 */
using System.Drawing;

namespace JobsFinder.BusinessEntities
{
    public class Site
    {
        private SiteId id;
        public SiteId Id
        {
            get { return id; }
            set { id = value; }
        }

        private string name = string.Empty;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string url = string.Empty;
        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        private int rowsPerPage;
        public int RowsPerPage
        {
            get { return rowsPerPage; }
            set { rowsPerPage = value; }
        }

        private Color color;
        public Color Color
        {
            get { return color; }
            set { color = value; }
        }


        private Site() { }

        /// <summary>
        /// Id is stored as given; the per-site lists elsewhere assign SiteId from list position,
        /// not from this value.
        /// </summary>
        public Site(SiteId id, string name, string url, int rowsPerPage, Color color)
        {
            this.id = id;
            this.name = name;
            this.url = url;            
            this.rowsPerPage = rowsPerPage;
            this.color = color;
        }
    }

   
}
