// Stand-in for DevExpress (not available here): base forms, user controls and the editors' repository items.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form { }
    public class XtraUserControl : UserControl { }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an in-place editor (grid cells, bar edit items, tree cells).</summary>
    public class RepositoryItem : System.ComponentModel.Component { }
}
