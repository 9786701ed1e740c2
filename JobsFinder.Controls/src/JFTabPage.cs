using System.Windows.Forms;

namespace JobsFinder.Controls
{
    /// <summary>
    /// A detail tab that remembers what it shows, so the same detail is not opened twice.
    /// </summary>
    public class JFTabPage : TabPage
    {
        public object DisplayDetailData { get; set; }
    }
}
