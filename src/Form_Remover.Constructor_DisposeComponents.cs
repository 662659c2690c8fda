/*
 * Builds the form's designer controls, disposing the half-built form if that setup throws;
 * DisposeComponents releases the designer's component container when one exists.
 */
using System.Windows.Forms;


namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        public Form_Remover()
        {
            bool initialized = false;
            try
            {
                InitializeComponent();
                initialized = true;
            }
            finally
            {
                // The flag stays false only when InitializeComponent threw, so cleanup runs before
                // the exception leaves the constructor.
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
    }
}
