/*
 * Constructs the control around its WFEForm owner, disposing the half-built control if designer
 * setup throws, and separately releases the designer's component container when one exists.
 */
using System.Windows.Forms;

namespace WFECombined
{
    public partial class ChildForm : UserControl
    {
        public ChildForm(WFEForm mainForm)
        {
            bool initialized = false;
            try
            {
                this.mainForm = mainForm;
                InitializeComponent();
                initialized = true;
            }
            finally
            {
                // Still false only when InitializeComponent threw; the exception keeps propagating
                // after disposal.
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeComponents()
        {
            // Null when the designer created no components.
            if (components != null)
            {
                components.Dispose();
            }
        }
    }
}
