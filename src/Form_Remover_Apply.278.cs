/*
 * Maps one preset entry to the form's protection checkboxes, and releases resources on disposal.
 * Element_Presets reads the second attribute of the node at index i in Xml_Temp_BelraTro_List and
 * ticks the checkbox whose label matches it. Dispose calls ea before base disposal, but only when
 * disposing.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        private void Element_Presets()
        {
            // Attributes.Item(1) is the second attribute by position, and each comparison is exact
            // and case-sensitive. This value returns at once and changes no checkbox.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Automatic Removing Process")
            {
                return;
            }
            // The tests are independent and only ever set Checked to true, never false. A value
            // that matches no label leaves every checkbox as it was.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Protect Important Files")
            {
                ProtectImportantFiles.Checked = true;
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Protect ModernUI Apps")
            {
                ProtectMetroUIApps.Checked = true;
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Protect MS Office")
            {
                ProtectMSOffice.Checked = true;
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Protect Sysprep")
            {
                ProtectSysprep.Checked = true;
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Protect VirtualBox")
            {
                ProtectVirtualBox.Checked = true;
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Protect VMware Player and Workstation")
            {
                ProtectVMware.Checked = true;
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Protect Windows Activation GUI")
            {
                ProtectWindowsActivationGUI.Checked = true;
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Protect Windows Features and Net Framework")
            {
                ProtectWindowsFeaturesandNetFramework.Checked = true;
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Protect Windows Search")
            {
                ProtectWindowsSearch.Checked = true;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // ea runs only on the disposing path.
                    this.ea();
                }
                finally
                {
                    // The finally block makes base.Dispose(true) run even if ea throws.
                    base.Dispose(true);
                }
            }
            else
            {
                // On the non-disposing path ea is skipped.
                base.Dispose(false);
            }
        }
    }
}
