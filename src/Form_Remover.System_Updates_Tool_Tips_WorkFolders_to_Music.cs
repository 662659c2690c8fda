/*
 * Drives the hint area of the remover form. Each hover handler reloads the language XML named by
 * File_Language and looks for a Tips element whose first attribute equals a fixed key. On a match
 * it writes that element's second attribute into Informations and a later attribute into
 * Informations_Text. When no key matches, and on every mouse leave, the text comes instead from
 * the Remover element whose first attribute is named Informations, so leaving a control puts the
 * panel's default hint back. The click handler writes an empty ToolsUpdates flag file, deletes any
 * ToolsUpdatesTemp file, and shows Form_Tools modally while this form is hidden.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        /// <summary>
        /// Shows the Work Folders Service hint. The lookup is positional: attribute 0 of a Tips
        /// element is the key, 1 the heading and 2 the body. The order of attributes in the
        /// language file therefore matters, not their names.
        /// </summary>
        private void Remover_Panel_Services_WorkFoldersService_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            // Holds "0" or "1" instead of a bool, and it is compared only against "0" after the
            // loop, so "1" just means some Tips key matched.
            string tipFound = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;
            tipFound = "0";

            languageXml = new XmlDocument();
            // With no resolver, XmlDocument does not fetch external DTDs or entities that the
            // language file might reference while it loads.
            languageXml.XmlResolver = null;
            // The file is parsed from disk on every hover, so edits to it show on the next hover
            // without a restart. A missing or malformed file throws here, inside the event
            // handler.
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            // The loop does not stop at a match, so if several Tips elements share this key the
            // last one in document order wins. Item returns null past the end of the collection,
            // so a Tips element with fewer than three attributes throws a NullReferenceException
            // on InnerText. Because Item(0) is read on every element, a Tips element with no
            // attributes throws even when it is not the one sought.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).InnerText == "Work Folders Service") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; tipFound = "1"; } }
            // Runs only when no Tips key matched. Remover elements are picked by the name of their
            // first attribute, not its value. The heading is that attribute's text and the body is
            // the third attribute. Example: <Remover Informations="A" x="B" y="C"/> gives heading
            // A and body C here, while the leave handlers show A and B.
            if (tipFound == "0") { languageNodes = languageXml.GetElementsByTagName("Remover"); for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; } } }
        }
        /// <summary>
        /// Restores the default hint when the pointer leaves the Work Folders control. The body
        /// here is the second attribute of the Remover element, position 1.
        /// </summary>
        private void Remover_Panel_Services_WorkFoldersService_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            // A hover followed by a leave parses the whole language file twice. Nothing is cached
            // between events.
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");

            // If no Remover element has a first attribute named Informations, both labels keep
            // whatever the last hover wrote.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; } }
        }
        /// <summary>
        /// Same lookup as the Work Folders handler, keyed on the WWAN AutoConfig Service entry.
        /// </summary>
        private void Remover_Panel_Services_WWANAutoConfig_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            string tipFound = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;
            tipFound = "0";

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            // The == comparison is ordinal and case-sensitive, so "wwan autoconfig service" in the
            // file would not match and the default hint would show instead.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).InnerText == "WWAN AutoConfig Service") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; tipFound = "1"; } }
            // tipFound also stays "0" when the file has no Tips elements at all (Count 0), so such
            // a file always yields the Remover default on hover.
            if (tipFound == "0") { languageNodes = languageXml.GetElementsByTagName("Remover"); for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; } } }
        }
        /// <summary>
        /// Leave counterpart for the WWAN control; it does not depend on which tip, if any, the
        /// hover found.
        /// </summary>
        private void Remover_Panel_Services_WWANAutoConfig_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");

            // As with the Tips scan, several matching Remover elements are all visited and the
            // last one decides the final text.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; } }
        }

        /// <summary>
        /// Prepares marker files and then opens the tools window modally, hiding this form for the
        /// duration.
        /// </summary>
        private void Remover_Panel_System_Updates_Tool_Click(object sender, EventArgs e)
        {
            FileStream flagStream = null;
            FileStream fallbackFlagStream = null;
            Form_Tools Tools = null;

            fallbackFlagStream = null;
            flagStream = null;
            Tools = null;

            // Directory.Exists is false when Folder_Apps names a file, does not exist or cannot be
            // accessed. In all those cases the flag goes to the relative path below.
            if (Directory.Exists("" + Folder_Apps + ""))
            {
                // File.Create makes the file or truncates an existing one to zero length; nothing
                // is written into it.
                flagStream = File.Create("" + Folder_Apps + "\\ToolsUpdates");
                // Closing at once releases the handle, so the flag file is not held open while
                // Form_Tools runs.
                flagStream.Close();
            }
            else
            {
                // A bare file name resolves against the process's current working directory, which
                // need not be the folder of the executable.
                fallbackFlagStream = File.Create("ToolsUpdates");
                fallbackFlagStream.Close();
            }

            // Hidden before the dialog appears and shown again at the end, so during the tools
            // session only Form_Tools is on screen.
            this.Hide();

            // Both locations are checked independently of the branch taken above, so a
            // ToolsUpdatesTemp file left in either place is removed. File.Delete throws if the
            // file is in use.
            if (File.Exists("" + Folder_Apps + "\\ToolsUpdatesTemp"))
            {
                File.Delete("" + Folder_Apps + "\\ToolsUpdatesTemp");
            }
            if (File.Exists("ToolsUpdatesTemp"))
            {
                File.Delete("ToolsUpdatesTemp");
            }

            // By this point the ToolsUpdates flag exists and both ToolsUpdatesTemp paths are gone,
            // and construction of Form_Tools happens only after that.
            Tools = new Form_Tools();
            // ShowDialog blocks this handler until the tools window closes; passing this makes the
            // remover form its owner.
            Tools.ShowDialog(this);

            // Reached however the dialog was closed. An exception from a delete after Hide skips
            // this line and leaves the form hidden.
            this.Show();
        }

        /// <summary>
        /// Hint for the Drivers control, keyed on the "Integrate - Drivers" Tips entry.
        /// </summary>
        private void Remover_Panel_System_Drivers_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            string tipFound = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;
            tipFound = "0";

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            // Loading uses the same File_Language path as every handler here, so switching that
            // field switches the language of all hints at once.
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            // Heading from position 1, body from position 2. A Tips entry with exactly these three
            // attributes is enough for this control.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).InnerText == "Integrate - Drivers") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; tipFound = "1"; } }
            // Default text used when the Drivers key is absent from the loaded file.
            if (tipFound == "0") { languageNodes = languageXml.GetElementsByTagName("Remover"); for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; } } }
        }
        /// <summary>
        /// Leave handler for the Drivers control: heading from position 0 and body from position 1
        /// of the Remover element.
        /// </summary>
        private void Remover_Panel_System_Drivers_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");

            // Writes both labels on each match; one with no match leaves them unchanged.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; } }
        }
        /// <summary>
        /// Hint for the .NET Framework 3.5 control. Its key must match the file's Tips entry
        /// character for character, spelling and spacing included, or only the default hint
        /// appears.
        /// </summary>
        private void Remover_Panel_System_NetFramework35_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            string tipFound = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;
            tipFound = "0";

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            // Example: a Tips element whose first attribute is "Integrate - Net Framwork 3.5" puts
            // its second attribute in Informations and its third in Informations_Text.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).InnerText == "Integrate - Net Framwork 3.5") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; tipFound = "1"; } }
            // Fallback for the same control, with the body taken from the third attribute as in
            // the other hover handlers.
            if (tipFound == "0") { languageNodes = languageXml.GetElementsByTagName("Remover"); for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; } } }
        }
        /// <summary>
        /// Clears the .NET Framework hint back to the default once the pointer leaves.
        /// </summary>
        private void Remover_Panel_System_NetFramework35_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");

            // Text is set through the Text properties directly on the UI thread that raised the
            // event, so no Invoke is needed.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; } }
        }

        /// <summary>
        /// Hint for the Updates control, keyed on "Integrate - Updates".
        /// </summary>
        private void Remover_Panel_System_Updates_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            string tipFound = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;
            tipFound = "0";

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            // This key is shared with the Updates tool control, and the two handlers differ only
            // in which attribute supplies the body.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).InnerText == "Integrate - Updates") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; tipFound = "1"; } }
            if (tipFound == "0") { languageNodes = languageXml.GetElementsByTagName("Remover"); for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; } } }
        }
        /// <summary>
        /// Leave handler for the Updates control; it restores the same default as every other leave
        /// handler in this class.
        /// </summary>
        private void Remover_Panel_System_Updates_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");

            // Reading the Remover element starts from position 0, so its first attribute must be
            // the one named Informations.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; } }
        }

        /// <summary>
        /// Hint for the Updates tool control. It reuses the "Integrate - Updates" Tips entry but
        /// takes the body from the fourth attribute, position 3.
        /// </summary>
        private void Remover_Panel_System_Updates_Tool_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            string tipFound = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;
            tipFound = "0";

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            // Because position 3 is read, the shared Updates entry needs at least four attributes.
            // With only three, the Updates control still works but hovering the tool control
            // throws a NullReferenceException.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).InnerText == "Integrate - Updates") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(3).InnerText + ""; tipFound = "1"; } }
            // The fallback here still reads position 2 for the body, like the other hover
            // handlers.
            if (tipFound == "0") { languageNodes = languageXml.GetElementsByTagName("Remover"); for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; } } }
        }
        /// <summary>
        /// Leave handler for the Updates tool control.
        /// </summary>
        private void Remover_Panel_System_Updates_Tool_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");

            // Same default text as all leave handlers, so the hint resets no matter which Updates
            // attribute the hover showed.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; } }
        }

        /// <summary>
        /// Hint for the Contacts user-folder control; the user-folder keys all start with "Folders
        /// - ".
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Contacts_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            string tipFound = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;
            tipFound = "0";

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            // Matching is on the attribute's text only, so a Tips entry keyed "Folders - Contacts"
            // is found wherever it sits in the document, at any nesting depth.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).InnerText == "Folders - Contacts") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; tipFound = "1"; } }
            // Reached only when that key is missing from the file.
            if (tipFound == "0") { languageNodes = languageXml.GetElementsByTagName("Remover"); for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; } } }
        }
        /// <summary>
        /// Restores the default hint after the Contacts control.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Contacts_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");

            // Any exception from Load or a short attribute list escapes the event handler, since
            // nothing here catches it.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; } }
        }

        /// <summary>
        /// Hint for the Desktop user-folder control, keyed on "Folders - Desktop".
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Desktop_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            string tipFound = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;
            tipFound = "0";

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            // GetElementsByTagName matches the element name exactly, so Tips elements written in
            // another case are not seen.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).InnerText == "Folders - Desktop") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; tipFound = "1"; } }
            // Default used for Desktop when its key is absent.
            if (tipFound == "0") { languageNodes = languageXml.GetElementsByTagName("Remover"); for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; } } }
        }
        /// <summary>
        /// Leave counterpart for Desktop.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Desktop_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");

            // The leave scan visits every Remover element, even after a match.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; } }
        }

        /// <summary>
        /// Hint for the Documents user-folder control, keyed on "Folders - Documents".
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Documents_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            string tipFound = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;
            tipFound = "0";

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            // If the key occurs more than once, both labels are overwritten on each match, and the
            // final pair comes from the last one.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).InnerText == "Folders - Documents") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; tipFound = "1"; } }
            // Default for Documents.
            if (tipFound == "0") { languageNodes = languageXml.GetElementsByTagName("Remover"); for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; } } }
        }
        /// <summary>
        /// Leave counterpart for Documents.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Documents_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");

            // The file is reloaded here even though the hover just read it, so a change made
            // between the two events is picked up.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; } }
        }

        /// <summary>
        /// Hint for the Downloads user-folder control, keyed on "Folders - Downloads".
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Downloads_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            string tipFound = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;
            tipFound = "0";

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            // An entry with the right key but only two attributes fails at position 2, after
            // Informations has already been updated.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).InnerText == "Folders - Downloads") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; tipFound = "1"; } }
            // Default for Downloads.
            if (tipFound == "0") { languageNodes = languageXml.GetElementsByTagName("Remover"); for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; } } }
        }
        /// <summary>
        /// Leave counterpart for Downloads.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Downloads_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");

            // Writes heading and body from positions 0 and 1 of the matched Remover element.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; } }
        }

        /// <summary>
        /// Hint for the Favorites user-folder control, keyed on "Folders - Favorites".
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Favorites_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            string tipFound = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;
            tipFound = "0";

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            // Heading from position 1 and body from position 2 of the matching Tips element.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).InnerText == "Folders - Favorites") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; tipFound = "1"; } }
            // Default for Favorites when the key is absent.
            if (tipFound == "0") { languageNodes = languageXml.GetElementsByTagName("Remover"); for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; } } }
        }
        /// <summary>
        /// Leave counterpart for Favorites.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Favorites_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");

            // Leaves both labels as they are if the file has no Remover element with an
            // Informations first attribute.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; } }
        }

        /// <summary>
        /// Hint for the Links user-folder control, keyed on "Folders - Links".
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Links_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            string tipFound = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;
            tipFound = "0";

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            // Whitespace matters in the key, so "Folders -  Links" with two spaces in the file
            // would not match.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).InnerText == "Folders - Links") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; tipFound = "1"; } }
            // Default for Links.
            if (tipFound == "0") { languageNodes = languageXml.GetElementsByTagName("Remover"); for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; } } }
        }
        /// <summary>
        /// Leave counterpart for Links.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Links_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");

            // Resets the hint so that the Links text does not stay visible after the pointer moves
            // off.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; } }
        }

        /// <summary>
        /// Hint for the Music user-folder control, keyed on "Folders - Music".
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Music_MouseHover(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            string tipFound = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;
            tipFound = "0";

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            // Positions 1 and 2 feed Informations and Informations_Text; position 0 is only
            // compared with the key.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).InnerText == "Folders - Music") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; tipFound = "1"; } }
            // Default for Music when its key is absent.
            if (tipFound == "0") { languageNodes = languageXml.GetElementsByTagName("Remover"); for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(2).InnerText + ""; } } }
        }
        /// <summary>
        /// Leave counterpart for Music; it restores the same default pair as every other leave
        /// handler.
        /// </summary>
        private void Remover_Panel_System_Tab_UserFolders_Music_MouseLeave(object sender, EventArgs e)
        {
            XmlNodeList languageNodes = null;
            XmlDocument languageXml = null;
            int index = 0;

            languageXml = null;
            languageNodes = null;

            languageXml = new XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");

            // Heading from position 0 and body from position 1. The body differs from the hover
            // fallback, which reads position 2.
            for (index = 0; index < languageNodes.Count; index++) { if (languageNodes.Item(index).Attributes.Item(0).Name == "Informations") { Informations.Text = "" + languageNodes.Item(index).Attributes.Item(0).InnerText + ""; Informations_Text.Text = "" + languageNodes.Item(index).Attributes.Item(1).InnerText + ""; } }
        }
    }
}
