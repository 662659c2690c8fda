using Microsoft.Win32;
using System.Drawing.Text;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Network

        /// <summary>
        /// Starts removal of the network component named by the list entry at index i; an entry
        /// matching none of these names does nothing.
        /// </summary>
        private void Element_RemoveNetwork()
        {
            // The name is read from the entry's second attribute by position, so reordering
            // attributes in the list breaks matching. Comparisons are exact and case-sensitive.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Adobe Flash for Windows")
            {
                RemoveNetwork_AdobeFlashforWindows();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Internet Explorer (Developer Tools)")
            {
                RemoveNetwork_IE_DeveloperTools();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Internet Explorer (Engine)")
            {
                RemoveNetwork_IE_Engine();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Remote Applications")
            {
                RemoveNetwork_RemoteApplications();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Remote Assistance")
            {
                RemoveNetwork_RemoteAssistance();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Remote Desktop Connection")
            {
                RemoveNetwork_RemoteDesktopConnection();
            }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Smart Screen")
            {
                RemoveNetwork_SmartScreen();
            }
        }

        #endregion
    }
}
