/*
 * A modal password prompt; after OK, callers read the public textBoxPassword, whose text is
 * masked.
 */
using System.Windows.Forms;

namespace policyViewer
{
    public partial class passwordForm : Form
    {
        public passwordForm()
        {
            InitializeComponent();
        }
    }
}
