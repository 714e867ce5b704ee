// Stand-in for Janus.Windows.GridEX.GridEXDropDown (Janus Systems): the lookup list behind a column's drop-down.
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public class GridEXDropDown : Control
    {
        // The lookup rows (DataTable/DataView); DataMember is the value column, DisplayMember the text column.
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string DisplayMember { get; set; }
    }
}
