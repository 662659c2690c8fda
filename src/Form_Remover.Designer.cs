namespace BelraTro
{
    public partial class Form_Remover : System.Windows.Forms.Form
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
