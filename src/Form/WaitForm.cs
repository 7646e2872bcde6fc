/*
 * Form with no control box that holds a single label.
 */
using System.Windows.Forms;

namespace FWOperator.Form
{
    public partial class WaitForm : System.Windows.Forms.Form
    {
        public WaitForm()
        {
            InitializeComponent();
        }
    }
}
