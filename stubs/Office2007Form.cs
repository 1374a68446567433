// Stand-in for DevComponents.DotNetBar's Office2007Form: a plain Form, without the themed frame.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Office2007Form : Form
    {
    }
}
