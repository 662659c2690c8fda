using System.Windows.Forms;
namespace BelraTro
{
public partial class Form_Remover_Apply: Form
{
/// <summary>
/// Runs the removal routine whose label exactly matches the second attribute of list item i, case
/// included. A label not listed here removes nothing, and an item with fewer than two attributes
/// throws.
/// </summary>
void Element_RemoveNetwork ()
{
// The labels all differ, so at most one routine runs per call.
if (
Xml_Temp_BelraTro_List.Item (i).Attributes.Item (1).InnerText == "Adobe Flash for Windows")
{
RemoveNetwork_AdobeFlashforWindows ();
}
if (
Xml_Temp_BelraTro_List.Item (i).Attributes.Item (1).InnerText ==
 "Internet Explorer (Developer Tools)")
{
RemoveNetwork_IE_DeveloperTools ();
}
if (
Xml_Temp_BelraTro_List.Item (i).Attributes.Item (1).InnerText ==
 "Internet Explorer (Engine)")
{
RemoveNetwork_IE_Engine ();
}
if (
Xml_Temp_BelraTro_List.Item (i).Attributes.Item (1).InnerText == "OneDrive")
{
RemoveNetwork_OneDrive ();
}
if (
Xml_Temp_BelraTro_List.Item (i).Attributes.Item (1).InnerText ==
 "Remote Applications")
{
RemoveNetwork_RemoteApplications ();
}
if (
Xml_Temp_BelraTro_List.Item (i).Attributes.Item (1).InnerText ==
 "Remote Assistance")
{
RemoveNetwork_RemoteAssistance ();
}
if (
Xml_Temp_BelraTro_List.Item (i).Attributes.Item (1).InnerText ==
 "Remote Desktop Connection")
{
RemoveNetwork_RemoteDesktopConnection ();
}
if (
Xml_Temp_BelraTro_List.Item (i).Attributes.Item (1).InnerText ==
 "Sharing (Shell Extensions)")
{
RemoveNetwork_SharingShellExtensions ();
}
if (
Xml_Temp_BelraTro_List.Item (i).Attributes.Item (1).InnerText == "Smart Screen")
{
RemoveNetwork_SmartScreen ();
}
}
}
}
