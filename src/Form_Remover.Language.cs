/*
 * Loads the interface translation from an XML file and writes its strings into the captions, tabs,
 * buttons and option lists of the Remover form. The single method makes two passes over one parsed
 * document. Elements named Remover are dispatched on the name of their first attribute, and their
 * attributes are then read by position. Elements named Tips are dispatched on the value of their
 * first attribute and give one translated string in their second attribute. Nothing is returned,
 * and when the file is absent every control keeps the text it already had.
 */
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        /// <summary>
        /// Parses the whole file before touching any control, so a file that fails to parse changes
        /// nothing. A file that parses but has an element with too few attributes stops partway:
        /// controls handled before that element are translated and the rest keep their old text.
        /// Because it assigns control properties directly, it has to run on the thread that created
        /// the form. Calling it again with another file re-translates the form, because every text
        /// is overwritten and every list is cleared before it is refilled, so list contents never
        /// pile up across calls.
        /// </summary>
        private void Language()
        {
            // Holds the element list of the current pass. It first holds the Remover elements and
            // is then reassigned to the Tips elements, so neither loop ever sees the other pass's
            // elements.
            XmlNodeList languageNodes;
            // Position within the Remover elements, running from 0 up to one less than their
            // count.
            int i;
            // Position within the Tips elements. It is a separate counter from the first pass and
            // is reset to 0 by its own loop.
            int t;
            // Assigned only inside the existence check, so when the file is missing it stays null
            // and is never read.
            XmlDocument Doc = null;
            languageNodes = null;

            // The folder and file fields are joined by plain concatenation with no separator
            // inserted, so the folder value must already end in a path separator, or the file
            // value must begin with one. A folder ending in a backslash followed by a bare file
            // name gives a full path. A folder without the trailing backslash fuses with the file
            // name into a different path. If no file exists at the joined path, the whole method
            // is skipped silently and the form keeps its current wording.
            if (File.Exists(Path_Language + File_Language + ""))
            {
                // A fresh document is made on each call, so nothing from an earlier language file
                // carries over into this one.
                Doc = new XmlDocument();
                // With no resolver set, loading does not fetch external resources such as an
                // external DTD or externally declared entities. The result therefore depends only
                // on what is written in the file itself.
                Doc.XmlResolver = null;
                // Parses the entire file in one step, using the same concatenated path as the
                // existence check. Malformed XML raises an XmlException. A file deleted or locked
                // between the check and this call raises an I/O exception. Neither is caught here,
                // so both reach the caller before any control has been changed.
                Doc.Load(Path_Language + File_Language + "");
                // Collects every element whose name is exactly Remover, at any depth, in document
                // order. The name test is case-sensitive, so an element spelled with different
                // capitals is not collected. An empty result makes the first pass do nothing.
                languageNodes = Doc.GetElementsByTagName("Remover");
                // Visits each Remover element once. The body is a run of independent if statements
                // rather than an else-if chain, so every test runs for every element, and an
                // element whose key matches none of them is ignored. If two elements share a key,
                // both run: for captions the later one in document order wins, and for lists the
                // later one's Clear discards what the earlier one added.
                for (i = 0; i < languageNodes.Count; i++)
                {
                    // The key is the name of the element's first attribute, and the value of that
                    // same attribute is the first translated string each block reads. This makes
                    // attribute order in the file significant, because XmlDocument keeps
                    // attributes in the order written and every read below is by position. An
                    // element with no attributes makes Item(0) return null, and the member access
                    // then throws a NullReferenceException. That exception ends the method with
                    // only the earlier elements applied.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Start")
                    {
                        // Nine navigation captions come from attributes 0 to 8 in order. Each
                        // caption is prefixed with a glyph string held in a Character_ field,
                        // joined to the text with no space. The element must therefore carry at
                        // least nine attributes. For example, attribute 3 becomes the Logo_Remover
                        // caption and attribute 8 becomes the Logo_APPLY caption.
                        Logo_Start.Text = Character_LeftArrow + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                        Logo_Appearance.Text = Character_Brush + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                        Logo_Features.Text = Character_Table_Plus + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                        // Uses the same Character_Delete prefix as the Remover_Load_Clear button
                        // further down, so both show the same glyph.
                        Logo_Remover.Text = Character_Delete + languageNodes.Item(i).Attributes.Item(3).InnerText + "";
                        Logo_Services.Text = Character_Cog_Update + languageNodes.Item(i).Attributes.Item(4).InnerText + "";
                        // Character_Settings is shared with the Remover_Save caption below.
                        Logo_System.Text = Character_Settings + languageNodes.Item(i).Attributes.Item(5).InnerText + "";
                        Logo_Unattended.Text = Character_Computer + languageNodes.Item(i).Attributes.Item(6).InnerText + "";
                        Logo_Presets.Text = Character_List + languageNodes.Item(i).Attributes.Item(7).InnerText + "";
                        // Unlike the other eight captions, this one puts a single space between
                        // the glyph and the translated word. A value of Go therefore shows as the
                        // Character_Ok glyph, a space, then Go.
                        Logo_APPLY.Text = Character_Ok + " " + languageNodes.Item(i).Attributes.Item(8).InnerText + "";
                    }
                    // An Informations element supplies the panel heading in attribute 0 and the
                    // body text in attribute 1. Only the heading gets a glyph prefix.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = Character_Information + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                        // The body text is used exactly as read. XML normalises literal line
                        // breaks inside attribute values to spaces, so a line break only survives
                        // if the file writes it as a character reference such as &#10;.
                        Informations_Text.Text = languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                    }
                    // Builds one multi-line text from three attributes, placing a fixed quoted
                    // literal after each of the first two.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Tips1")
                    {
                        // With attributes X, Y and Z, the result is: X, a space and the first
                        // quoted literal; a blank line made by two line feeds; Y, a space and the
                        // second quoted literal; one line feed; then Z inside parentheses. The
                        // element needs at least three attributes.
                        Remover_Components_Text.Text = languageNodes.Item(i).Attributes.Item(0).InnerText +
                        " \"contributor_one\"\n\n" + languageNodes.Item(i).Attributes.Item(1).InnerText +
                        " \"contributor_two\"\n(" + languageNodes.Item(i).Attributes.Item(2).InnerText + ")";
                    }
                    // A one-attribute element whose value becomes the Remover_Load caption, after
                    // the Character_Left glyph.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Load")
                    {
                        Remover_Load.Text = Character_Left + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                    }
                    // Keyed Loading1. Its single value goes to the clear button, behind the same
                    // delete glyph the navigation caption uses.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Loading1")
                    {
                        Remover_Load_Clear.Text = Character_Delete + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                    }
                    // Only attribute 0 is read, so any extra attributes on this element are
                    // ignored.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Save")
                    {
                        Remover_Save.Text = Character_Settings + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                    }
                    // The key Apply differs in case from the APPLY in the navigation control's
                    // name. Key comparison is ordinal and case-sensitive, so the file must use
                    // this exact spelling for the Remover_Apply caption.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Apply")
                    {
                        Remover_Apply.Text = Character_Next + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                    }
                    // Plain text with no glyph, used for the presets database note.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "DataBaseInformations")
                    {
                        Remover_Panel_Presets_DataBaseInformations.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                    }
                    // Tab captions from here on carry no glyph prefix, only the translated text.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "DesktopMenu1")
                    {
                        Remover_Panel_Appearance_Tab_DesktopContextMenu.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                    }
                    // Eight strings in attribute order: the tab caption first, then seven sub-tab
                    // captions. The element needs at least eight attributes. With only seven, the
                    // read of attribute 7 returns null and throws after the first seven captions
                    // have already changed.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "ThemeSupport1")
                    {
                        Remover_Panel_Appearance_Tab_ThemeSupport.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                        Remover_Panel_Appearance_Tab_ThemeSupport_ActivateThemeSupport.Text = languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                        Remover_Panel_Appearance_Tab_ThemeSupport_WinReducerThemePack.Text = languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                        Remover_Panel_Appearance_Tab_ThemeSupport_Backgrounds.Text = languageNodes.Item(i).Attributes.Item(3).InnerText + "";
                        Remover_Panel_Appearance_Tab_ThemeSupport_Cursors.Text = languageNodes.Item(i).Attributes.Item(4).InnerText + "";
                        Remover_Panel_Appearance_Tab_ThemeSupport_FileReplacer.Text = languageNodes.Item(i).Attributes.Item(5).InnerText + "";
                        Remover_Panel_Appearance_Tab_ThemeSupport_ModernUI.Text = languageNodes.Item(i).Attributes.Item(6).InnerText + "";
                        Remover_Panel_Appearance_Tab_ThemeSupport_WindowsTheme.Text = languageNodes.Item(i).Attributes.Item(7).InnerText + "";
                    }
                    // A single caption for the Various tab.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Various1")
                    {
                        Remover_Panel_Appearance_Tab_Various.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                    }
                    // Four System tab captions, with attribute 3 going to the WPI tab. Each read
                    // needs its attribute present, or the block stops after the captions set so
                    // far.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Integrate1")
                    {
                        Remover_Panel_System_Tab_Integration.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                        Remover_Panel_System_Tab_UserFolders.Text = languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                        Remover_Panel_System_Tab_SystemFolders.Text = languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                        Remover_Panel_System_Tab_WPI.Text = languageNodes.Item(i).Attributes.Item(3).InnerText + "";
                    }
                    // Sets only the registry integrator tab caption. It comes from its own element
                    // rather than from Integrate1, so both elements are needed for all five System
                    // tab captions.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Integrate5")
                    {
                        Remover_Panel_System_Tab_RegistryIntegrator.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                    }
                    // Rebuilds the option list rather than appending to it, so calling the method
                    // twice still leaves exactly four items.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "ControlPanelView1")
                    {
                        // Clearing first keeps item positions fixed: the blank entry always sits
                        // at index 0 and the translations at indexes 1 to 3. Code that picks an
                        // option by position therefore finds the same option whatever language is
                        // loaded.
                        Remover_Panel_Appearance_ControlPanelView_Check.Items.Clear();
                        // The empty first item means translated options start at index 1. In this
                        // list, index 2 shows attribute 1.
                        Remover_Panel_Appearance_ControlPanelView_Check.Items.Add("");
                        Remover_Panel_Appearance_ControlPanelView_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Appearance_ControlPanelView_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Appearance_ControlPanelView_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                    }
                    // Same four-item shape as the list above: the blank entry, then attributes 0,
                    // 1 and 2 at indexes 1, 2 and 3.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "OpenFilesClick1")
                    {
                        Remover_Panel_Appearance_OpenFilesClick_Check.Items.Clear();
                        Remover_Panel_Appearance_OpenFilesClick_Check.Items.Add("");
                        Remover_Panel_Appearance_OpenFilesClick_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Appearance_OpenFilesClick_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Appearance_OpenFilesClick_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                    }
                    // Five items: the blank entry plus attributes 0 to 3. This element needs four
                    // attributes, and index 4 shows attribute 3.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "TaskbarPosition1")
                    {
                        Remover_Panel_Appearance_TaskbarPosition_Check.Items.Clear();
                        Remover_Panel_Appearance_TaskbarPosition_Check.Items.Add("");
                        Remover_Panel_Appearance_TaskbarPosition_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Appearance_TaskbarPosition_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Appearance_TaskbarPosition_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Appearance_TaskbarPosition_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                    }
                    // The first of two handlers for the ServiceChoices1 key. Because the tests are
                    // independent ifs, one element with that key runs this block and the later one
                    // too. This block fills the features choice list with two items and no blank
                    // entry, so index 0 shows attribute 0 and index 1 shows attribute 1.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "ServiceChoices1")
                    {
                        Remover_Panel_Features_Choices.Items.Clear();
                        Remover_Panel_Features_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        // With no blank entry, this list holds exactly two items after the call.
                        Remover_Panel_Features_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                    }
                    // The Enable element supplies three option texts, which are copied into each
                    // of the 24 feature lists below. Every feature list therefore ends with the
                    // same four items: the blank entry, then attributes 0, 1 and 2. Translating
                    // the three words once in the file changes all 24 lists.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Enable")
                    {
                        // Each list is cleared before it is refilled, so repeated calls never
                        // duplicate items and each list holds exactly what this element supplies.
                        Remover_Panel_Features_DirectPlay_Choices.Items.Clear();
                        Remover_Panel_Features_DirectPlay_Choices.Items.Add("");
                        Remover_Panel_Features_DirectPlay_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Features_DirectPlay_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        // If Enable has only two attributes, this read is the first to fail. The
                        // DirectPlay list is left with three items, and the other 23 lists keep
                        // their previous items.
                        Remover_Panel_Features_DirectPlay_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");

                        Remover_Panel_Features_HyperV_Choices.Items.Clear();
                        Remover_Panel_Features_HyperV_Choices.Items.Add("");
                        Remover_Panel_Features_HyperV_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Features_HyperV_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Features_HyperV_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");

                        Remover_Panel_Features_InternetExplorer_Choices.Items.Clear();
                        Remover_Panel_Features_InternetExplorer_Choices.Items.Add("");
                        Remover_Panel_Features_InternetExplorer_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Features_InternetExplorer_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Features_InternetExplorer_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");

                        // The lists are filled one after another in this fixed order. The order
                        // does not change the result, since each list gets the same texts. It only
                        // decides how many lists are already rebuilt when a read fails.
                        Remover_Panel_Features_Framework35_Choices.Items.Clear();
                        Remover_Panel_Features_Framework35_Choices.Items.Add("");
                        Remover_Panel_Features_Framework35_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Features_Framework35_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Features_Framework35_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");

                        Remover_Panel_Features_Framework45AdvServices_Choices.Items.Clear();
                        Remover_Panel_Features_Framework45AdvServices_Choices.Items.Add("");
                        Remover_Panel_Features_Framework45AdvServices_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Features_Framework45AdvServices_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Features_Framework45AdvServices_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");

                        Remover_Panel_Features_Printing_LPR_Choices.Items.Clear();
                        Remover_Panel_Features_Printing_LPR_Choices.Items.Add("");
                        Remover_Panel_Features_Printing_LPR_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Features_Printing_LPR_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Features_Printing_LPR_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");

                        Remover_Panel_Features_Printing_LPD_Choices.Items.Clear();
                        Remover_Panel_Features_Printing_LPD_Choices.Items.Add("");
                        Remover_Panel_Features_Printing_LPD_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Features_Printing_LPD_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Features_Printing_LPD_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");

                        Remover_Panel_Features_PrintingInternet_Choices.Items.Clear();
                        Remover_Panel_Features_PrintingInternet_Choices.Items.Add("");
                        Remover_Panel_Features_PrintingInternet_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Features_PrintingInternet_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Features_PrintingInternet_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");

                        Remover_Panel_Features_PrintingFax_Choices.Items.Clear();
                        Remover_Panel_Features_PrintingFax_Choices.Items.Add("");
                        Remover_Panel_Features_PrintingFax_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Features_PrintingFax_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Features_PrintingFax_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");

                        Remover_Panel_Features_RemoteAccessConnection_Choices.Items.Clear();
                        Remover_Panel_Features_RemoteAccessConnection_Choices.Items.Add("");
                        Remover_Panel_Features_RemoteAccessConnection_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Features_RemoteAccessConnection_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Features_RemoteAccessConnection_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");

                        Remover_Panel_Features_RemoteDifferentialAPI_Choices.Items.Clear();
                        Remover_Panel_Features_RemoteDifferentialAPI_Choices.Items.Add("");
                        Remover_Panel_Features_RemoteDifferentialAPI_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Features_RemoteDifferentialAPI_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Features_RemoteDifferentialAPI_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");

                        Remover_Panel_Features_SimpleTCP_Choices.Items.Clear();
                        Remover_Panel_Features_SimpleTCP_Choices.Items.Add("");
                        Remover_Panel_Features_SimpleTCP_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Features_SimpleTCP_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Features_SimpleTCP_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");

                        Remover_Panel_Features_SNMP_Choices.Items.Clear();
                        Remover_Panel_Features_SNMP_Choices.Items.Add("");
                        Remover_Panel_Features_SNMP_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Features_SNMP_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Features_SNMP_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");

                        Remover_Panel_Features_SMB1_Choices.Items.Clear();
                        Remover_Panel_Features_SMB1_Choices.Items.Add("");
                        Remover_Panel_Features_SMB1_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Features_SMB1_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Features_SMB1_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");

                        Remover_Panel_Features_Telnet_Choices.Items.Clear();
                        Remover_Panel_Features_Telnet_Choices.Items.Add("");
                        Remover_Panel_Features_Telnet_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Features_Telnet_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Features_Telnet_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");

                        Remover_Panel_Features_TFTP_Choices.Items.Clear();
                        Remover_Panel_Features_TFTP_Choices.Items.Add("");
                        Remover_Panel_Features_TFTP_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Features_TFTP_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Features_TFTP_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");

                        Remover_Panel_Features_TIFF_Choices.Items.Clear();
                        Remover_Panel_Features_TIFF_Choices.Items.Add("");
                        Remover_Panel_Features_TIFF_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Features_TIFF_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Features_TIFF_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");

                        Remover_Panel_Features_WindowsDefender_Choices.Items.Clear();
                        Remover_Panel_Features_WindowsDefender_Choices.Items.Add("");
                        Remover_Panel_Features_WindowsDefender_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Features_WindowsDefender_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Features_WindowsDefender_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");

                        Remover_Panel_Features_WindowsMediaPlayer_Choices.Items.Clear();
                        Remover_Panel_Features_WindowsMediaPlayer_Choices.Items.Add("");
                        Remover_Panel_Features_WindowsMediaPlayer_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Features_WindowsMediaPlayer_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Features_WindowsMediaPlayer_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");

                        Remover_Panel_Features_WindowsMobilePC_Choices.Items.Clear();
                        Remover_Panel_Features_WindowsMobilePC_Choices.Items.Add("");
                        Remover_Panel_Features_WindowsMobilePC_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Features_WindowsMobilePC_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Features_WindowsMobilePC_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");

                        Remover_Panel_Features_WindowsPowershell_Choices.Items.Clear();
                        Remover_Panel_Features_WindowsPowershell_Choices.Items.Add("");
                        Remover_Panel_Features_WindowsPowershell_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Features_WindowsPowershell_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Features_WindowsPowershell_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");

                        Remover_Panel_Features_WindowsSearch_Choices.Items.Clear();
                        Remover_Panel_Features_WindowsSearch_Choices.Items.Add("");
                        Remover_Panel_Features_WindowsSearch_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Features_WindowsSearch_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Features_WindowsSearch_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");

                        Remover_Panel_Features_Workfolders_Choices.Items.Clear();
                        Remover_Panel_Features_Workfolders_Choices.Items.Add("");
                        Remover_Panel_Features_Workfolders_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Features_Workfolders_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Features_Workfolders_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");

                        // This is the last of the 24 feature lists. A feature list added to the
                        // form gets these translated options only if a matching clear-and-add
                        // group is added to this block. Otherwise it keeps whatever items it had
                        // before.
                        Remover_Panel_Features_XPS_Choices.Items.Clear();
                        Remover_Panel_Features_XPS_Choices.Items.Add("");
                        Remover_Panel_Features_XPS_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Features_XPS_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Features_XPS_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                    }
                    // The second handler for ServiceChoices1. It fills the services choice list
                    // with three items and no blank entry, reading one attribute more than the
                    // first handler. The shared element therefore needs at least three attributes.
                    // With only two, this block throws after the features choice list has been
                    // rebuilt and this list has been cleared and given two items.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "ServiceChoices1")
                    {
                        Remover_Panel_Services_Choices.Items.Clear();
                        Remover_Panel_Services_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        // Index 2 of this list shows attribute 2, which the features handler for
                        // the same element does not use.
                        Remover_Panel_Services_Choices.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                    }
                    // The Service1 element carries five option texts, which are copied into each
                    // of the 56 service lists below. Each list becomes six items: a blank entry at
                    // index 0, then attributes 0 to 4 at indexes 1 to 5. For example, index 4 in
                    // any service list shows attribute 3.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Service1")
                    {
                        // The blank entry goes in before the translations in every service list,
                        // so no translated option ever sits at index 0.
                        Remover_Panel_Services_ActiveX_Check.Items.Clear();
                        Remover_Panel_Services_ActiveX_Check.Items.Add("");
                        Remover_Panel_Services_ActiveX_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_ActiveX_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_ActiveX_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_ActiveX_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        // If Service1 has only four attributes, this read is the first to fail.
                        // The ActiveX list is left with five items, the blank plus attributes 0 to
                        // 3, and the 55 lists after it keep their old items.
                        Remover_Panel_Services_ActiveX_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_AppReadiness_Check.Items.Clear();
                        Remover_Panel_Services_AppReadiness_Check.Items.Add("");
                        Remover_Panel_Services_AppReadiness_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_AppReadiness_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_AppReadiness_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_AppReadiness_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_AppReadiness_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_ApplicationExperience_Check.Items.Clear();
                        Remover_Panel_Services_ApplicationExperience_Check.Items.Add("");
                        Remover_Panel_Services_ApplicationExperience_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_ApplicationExperience_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_ApplicationExperience_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_ApplicationExperience_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_ApplicationExperience_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_Beep_Check.Items.Clear();
                        Remover_Panel_Services_Beep_Check.Items.Add("");
                        Remover_Panel_Services_Beep_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_Beep_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_Beep_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_Beep_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_Beep_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Items.Clear();
                        Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Items.Add("");
                        Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_BackgroundIntelligentTransferService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Items.Clear();
                        Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Items.Add("");
                        Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_BitLockerDriveEncryptionService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_BlockLevelBackupEngineService_Check.Items.Clear();
                        Remover_Panel_Services_BlockLevelBackupEngineService_Check.Items.Add("");
                        Remover_Panel_Services_BlockLevelBackupEngineService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_BlockLevelBackupEngineService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_BlockLevelBackupEngineService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_BlockLevelBackupEngineService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_BlockLevelBackupEngineService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_BluetoothSupportService_Check.Items.Clear();
                        Remover_Panel_Services_BluetoothSupportService_Check.Items.Add("");
                        Remover_Panel_Services_BluetoothSupportService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_BluetoothSupportService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_BluetoothSupportService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_BluetoothSupportService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_BluetoothSupportService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_BranchCache_Check.Items.Clear();
                        Remover_Panel_Services_BranchCache_Check.Items.Add("");
                        Remover_Panel_Services_BranchCache_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_BranchCache_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_BranchCache_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_BranchCache_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_BranchCache_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_ComEventSystemService_Check.Items.Clear();
                        Remover_Panel_Services_ComEventSystemService_Check.Items.Add("");
                        Remover_Panel_Services_ComEventSystemService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_ComEventSystemService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_ComEventSystemService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_ComEventSystemService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_ComEventSystemService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_ComSystemApplication_Check.Items.Clear();
                        Remover_Panel_Services_ComSystemApplication_Check.Items.Add("");
                        Remover_Panel_Services_ComSystemApplication_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_ComSystemApplication_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_ComSystemApplication_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_ComSystemApplication_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_ComSystemApplication_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_DiagnosticPolicyServices_Check.Items.Clear();
                        Remover_Panel_Services_DiagnosticPolicyServices_Check.Items.Add("");
                        Remover_Panel_Services_DiagnosticPolicyServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_DiagnosticPolicyServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_DiagnosticPolicyServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_DiagnosticPolicyServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_DiagnosticPolicyServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_FamilySafety_Check.Items.Clear();
                        Remover_Panel_Services_FamilySafety_Check.Items.Add("");
                        Remover_Panel_Services_FamilySafety_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_FamilySafety_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_FamilySafety_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_FamilySafety_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_FamilySafety_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_FaxService_Check.Items.Clear();
                        Remover_Panel_Services_FaxService_Check.Items.Add("");
                        Remover_Panel_Services_FaxService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_FaxService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_FaxService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_FaxService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_FaxService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_FileHistoryService_Check.Items.Clear();
                        Remover_Panel_Services_FileHistoryService_Check.Items.Add("");
                        Remover_Panel_Services_FileHistoryService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_FileHistoryService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_FileHistoryService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_FileHistoryService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_FileHistoryService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_HomeGroupListenerandProvider_Check.Items.Clear();
                        Remover_Panel_Services_HomeGroupListenerandProvider_Check.Items.Add("");
                        Remover_Panel_Services_HomeGroupListenerandProvider_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_HomeGroupListenerandProvider_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_HomeGroupListenerandProvider_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_HomeGroupListenerandProvider_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_HomeGroupListenerandProvider_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        // This services list is separate from
                        // Remover_Panel_Features_HyperV_Choices filled in the Enable block. The
                        // two lists read different elements and end with six and four items
                        // respectively.
                        Remover_Panel_Services_HyperVServices_Check.Items.Clear();
                        Remover_Panel_Services_HyperVServices_Check.Items.Add("");
                        Remover_Panel_Services_HyperVServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_HyperVServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_HyperVServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_HyperVServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_HyperVServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_InternetConnectionSharing_Check.Items.Clear();
                        Remover_Panel_Services_InternetConnectionSharing_Check.Items.Add("");
                        Remover_Panel_Services_InternetConnectionSharing_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_InternetConnectionSharing_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_InternetConnectionSharing_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_InternetConnectionSharing_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_InternetConnectionSharing_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Items.Clear();
                        Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Items.Add("");
                        Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_MicrosoftiSCSIInitiatorService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Items.Clear();
                        Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Items.Add("");
                        Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_NetworkConnectedDevicesAutoSetup_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_OfflineFiles_Check.Items.Clear();
                        Remover_Panel_Services_OfflineFiles_Check.Items.Add("");
                        Remover_Panel_Services_OfflineFiles_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_OfflineFiles_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_OfflineFiles_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_OfflineFiles_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_OfflineFiles_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_OptimizeDrives_Check.Items.Clear();
                        Remover_Panel_Services_OptimizeDrives_Check.Items.Add("");
                        Remover_Panel_Services_OptimizeDrives_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_OptimizeDrives_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_OptimizeDrives_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_OptimizeDrives_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_OptimizeDrives_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_PNRPService_Check.Items.Clear();
                        Remover_Panel_Services_PNRPService_Check.Items.Add("");
                        Remover_Panel_Services_PNRPService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_PNRPService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_PNRPService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_PNRPService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_PNRPService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_PrinterSupportServices_Check.Items.Clear();
                        Remover_Panel_Services_PrinterSupportServices_Check.Items.Add("");
                        Remover_Panel_Services_PrinterSupportServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_PrinterSupportServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_PrinterSupportServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_PrinterSupportServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_PrinterSupportServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Items.Clear();
                        Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Items.Add("");
                        Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Items.Clear();
                        Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Items.Add("");
                        Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_ProgramCompatibilityAssistantService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Items.Clear();
                        Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Items.Add("");
                        Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_QualityWindowsAudioVideoExperience_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_RemoteAccessManagerServices_Check.Items.Clear();
                        Remover_Panel_Services_RemoteAccessManagerServices_Check.Items.Add("");
                        Remover_Panel_Services_RemoteAccessManagerServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_RemoteAccessManagerServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_RemoteAccessManagerServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_RemoteAccessManagerServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_RemoteAccessManagerServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_RemoteDesktopServices_Check.Items.Clear();
                        Remover_Panel_Services_RemoteDesktopServices_Check.Items.Add("");
                        Remover_Panel_Services_RemoteDesktopServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_RemoteDesktopServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_RemoteDesktopServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_RemoteDesktopServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_RemoteDesktopServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_RemoteRegistry_Check.Items.Clear();
                        Remover_Panel_Services_RemoteRegistry_Check.Items.Add("");
                        Remover_Panel_Services_RemoteRegistry_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_RemoteRegistry_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_RemoteRegistry_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_RemoteRegistry_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_RemoteRegistry_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_SecondaryLogon_Check.Items.Clear();
                        Remover_Panel_Services_SecondaryLogon_Check.Items.Add("");
                        Remover_Panel_Services_SecondaryLogon_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_SecondaryLogon_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_SecondaryLogon_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_SecondaryLogon_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_SecondaryLogon_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_SecurityCenter_Check.Items.Clear();
                        Remover_Panel_Services_SecurityCenter_Check.Items.Add("");
                        Remover_Panel_Services_SecurityCenter_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_SecurityCenter_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_SecurityCenter_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_SecurityCenter_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_SecurityCenter_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_SensorMonitoringService_Check.Items.Clear();
                        Remover_Panel_Services_SensorMonitoringService_Check.Items.Add("");
                        Remover_Panel_Services_SensorMonitoringService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_SensorMonitoringService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_SensorMonitoringService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_SensorMonitoringService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_SensorMonitoringService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_SmartCardServices_Check.Items.Clear();
                        Remover_Panel_Services_SmartCardServices_Check.Items.Add("");
                        Remover_Panel_Services_SmartCardServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_SmartCardServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_SmartCardServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_SmartCardServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_SmartCardServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        // Separate from the features SNMP list. This one gets the five Service1
                        // texts, not the three Enable texts.
                        Remover_Panel_Services_SNMPServices_Check.Items.Clear();
                        Remover_Panel_Services_SNMPServices_Check.Items.Add("");
                        Remover_Panel_Services_SNMPServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_SNMPServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_SNMPServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_SNMPServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_SNMPServices_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_SSDPDiscovery_Check.Items.Clear();
                        Remover_Panel_Services_SSDPDiscovery_Check.Items.Add("");
                        Remover_Panel_Services_SSDPDiscovery_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_SSDPDiscovery_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_SSDPDiscovery_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_SSDPDiscovery_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_SSDPDiscovery_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_SSTPService_Check.Items.Clear();
                        Remover_Panel_Services_SSTPService_Check.Items.Add("");
                        Remover_Panel_Services_SSTPService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_SSTPService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_SSTPService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_SSTPService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_SSTPService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_Superfetch_Check.Items.Clear();
                        Remover_Panel_Services_Superfetch_Check.Items.Add("");
                        Remover_Panel_Services_Superfetch_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_Superfetch_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_Superfetch_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_Superfetch_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_Superfetch_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_SystemEventNotificationService_Check.Items.Clear();
                        Remover_Panel_Services_SystemEventNotificationService_Check.Items.Add("");
                        Remover_Panel_Services_SystemEventNotificationService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_SystemEventNotificationService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_SystemEventNotificationService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_SystemEventNotificationService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_SystemEventNotificationService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_TelephonyService_Check.Items.Clear();
                        Remover_Panel_Services_TelephonyService_Check.Items.Add("");
                        Remover_Panel_Services_TelephonyService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_TelephonyService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_TelephonyService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_TelephonyService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_TelephonyService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        // The telnet service list and the telnet feature list are filled from
                        // different elements, so changing one element's wording leaves the other
                        // list as it was.
                        Remover_Panel_Services_TelnetService_Check.Items.Clear();
                        Remover_Panel_Services_TelnetService_Check.Items.Add("");
                        Remover_Panel_Services_TelnetService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_TelnetService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_TelnetService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_TelnetService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_TelnetService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Items.Clear();
                        Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Items.Add("");
                        Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_TouchKeyboardandHandwritingPanelService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_UPnPDeviceHost_Check.Items.Clear();
                        Remover_Panel_Services_UPnPDeviceHost_Check.Items.Add("");
                        Remover_Panel_Services_UPnPDeviceHost_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_UPnPDeviceHost_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_UPnPDeviceHost_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_UPnPDeviceHost_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_UPnPDeviceHost_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_VolumeShadowCopy_Check.Items.Clear();
                        Remover_Panel_Services_VolumeShadowCopy_Check.Items.Add("");
                        Remover_Panel_Services_VolumeShadowCopy_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_VolumeShadowCopy_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_VolumeShadowCopy_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_VolumeShadowCopy_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_VolumeShadowCopy_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_WindowsConnectNow_Check.Items.Clear();
                        Remover_Panel_Services_WindowsConnectNow_Check.Items.Add("");
                        Remover_Panel_Services_WindowsConnectNow_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_WindowsConnectNow_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_WindowsConnectNow_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_WindowsConnectNow_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_WindowsConnectNow_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_WindowsBiometricService_Check.Items.Clear();
                        Remover_Panel_Services_WindowsBiometricService_Check.Items.Add("");
                        Remover_Panel_Services_WindowsBiometricService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_WindowsBiometricService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_WindowsBiometricService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_WindowsBiometricService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_WindowsBiometricService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        // Separate from the features Defender list filled from Enable, so the two
                        // lists have different item counts.
                        Remover_Panel_Services_WindowsDefenderService_Check.Items.Clear();
                        Remover_Panel_Services_WindowsDefenderService_Check.Items.Add("");
                        Remover_Panel_Services_WindowsDefenderService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_WindowsDefenderService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_WindowsDefenderService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_WindowsDefenderService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_WindowsDefenderService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_WindowsErrorReportingService_Check.Items.Clear();
                        Remover_Panel_Services_WindowsErrorReportingService_Check.Items.Add("");
                        Remover_Panel_Services_WindowsErrorReportingService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_WindowsErrorReportingService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_WindowsErrorReportingService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_WindowsErrorReportingService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_WindowsErrorReportingService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_WindowsFirewall_Check.Items.Clear();
                        Remover_Panel_Services_WindowsFirewall_Check.Items.Add("");
                        Remover_Panel_Services_WindowsFirewall_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_WindowsFirewall_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_WindowsFirewall_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_WindowsFirewall_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_WindowsFirewall_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        // Filled from Service1 like every list in this block. The features search
                        // list above it gets the three Enable texts instead.
                        Remover_Panel_Services_WindowsSearchService_Check.Items.Clear();
                        Remover_Panel_Services_WindowsSearchService_Check.Items.Add("");
                        Remover_Panel_Services_WindowsSearchService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_WindowsSearchService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_WindowsSearchService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_WindowsSearchService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_WindowsSearchService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_WindowsStoreService_Check.Items.Clear();
                        Remover_Panel_Services_WindowsStoreService_Check.Items.Add("");
                        Remover_Panel_Services_WindowsStoreService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_WindowsStoreService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_WindowsStoreService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_WindowsStoreService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_WindowsStoreService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_WindowsTime_Check.Items.Clear();
                        Remover_Panel_Services_WindowsTime_Check.Items.Add("");
                        Remover_Panel_Services_WindowsTime_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_WindowsTime_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_WindowsTime_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_WindowsTime_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_WindowsTime_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_WindowsUpdate_Check.Items.Clear();
                        Remover_Panel_Services_WindowsUpdate_Check.Items.Add("");
                        Remover_Panel_Services_WindowsUpdate_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_WindowsUpdate_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_WindowsUpdate_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_WindowsUpdate_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_WindowsUpdate_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        Remover_Panel_Services_WLANAutoConfig_Check.Items.Clear();
                        Remover_Panel_Services_WLANAutoConfig_Check.Items.Add("");
                        Remover_Panel_Services_WLANAutoConfig_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_WLANAutoConfig_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_WLANAutoConfig_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_WLANAutoConfig_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_WLANAutoConfig_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        // The work folders service list has six items. The features work folders
                        // list, filled from Enable, has four.
                        Remover_Panel_Services_WorkFoldersService_Check.Items.Clear();
                        Remover_Panel_Services_WorkFoldersService_Check.Items.Add("");
                        Remover_Panel_Services_WorkFoldersService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_WorkFoldersService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_WorkFoldersService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_WorkFoldersService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_WorkFoldersService_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");

                        // The last of the 56 service lists. A service list added to the form needs
                        // its own group here to receive the five translated options.
                        Remover_Panel_Services_WWANAutoConfig_Check.Items.Clear();
                        Remover_Panel_Services_WWANAutoConfig_Check.Items.Add("");
                        Remover_Panel_Services_WWANAutoConfig_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Services_WWANAutoConfig_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Services_WWANAutoConfig_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_Services_WWANAutoConfig_Check.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_Services_WWANAutoConfig_Check.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");
                    }
                    // A single caption for the OOBE add-file control.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Add")
                    {
                        Remover_Panel_System_Tab_WPI_Methods_OOBE_FileAdd.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                    }
                    // Three captions in attribute order: add, check, then save, for the registry
                    // integrator controls.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Registry1")
                    {
                        Remover_Panel_System_Tab_RegistryIntegrator_Add.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                        Remover_Panel_System_Tab_RegistryIntegrator_Check.Text = languageNodes.Item(i).Attributes.Item(1).InnerText + "";
                        Remover_Panel_System_Tab_RegistryIntegrator_Save.Text = languageNodes.Item(i).Attributes.Item(2).InnerText + "";
                    }
                    // Builds a twelve-item list: the blank entry, then attributes 0 through 10.
                    // The OOBE1 element must carry eleven attributes, and index 11 shows attribute
                    // 10.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "OOBE1")
                    {
                        Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.Items.Clear();
                        Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.Items.Add("");
                        Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                        Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.Items.Add(languageNodes.Item(i).Attributes.Item(3).InnerText + "");
                        Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.Items.Add(languageNodes.Item(i).Attributes.Item(4).InnerText + "");
                        Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.Items.Add(languageNodes.Item(i).Attributes.Item(5).InnerText + "");
                        Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.Items.Add(languageNodes.Item(i).Attributes.Item(6).InnerText + "");
                        Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.Items.Add(languageNodes.Item(i).Attributes.Item(7).InnerText + "");
                        Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.Items.Add(languageNodes.Item(i).Attributes.Item(8).InnerText + "");
                        Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.Items.Add(languageNodes.Item(i).Attributes.Item(9).InnerText + "");
                        // Attribute 10 is the highest index read anywhere in this method, so OOBE1
                        // is the widest element the file has to provide.
                        Remover_Panel_System_Tab_WPI_Methods_OOBE_FileOptions.Items.Add(languageNodes.Item(i).Attributes.Item(10).InnerText + "");
                    }
                    // Two menus get the same three texts with no blank entry, so index 0 is
                    // attribute 0. Unlike the option lists above, these start directly with a
                    // translation.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "ContextMenu1")
                    {
                        Remover_Panel_System_Tab_WPI_Methods_OOBE_ConTextMenu.Items.Clear();
                        Remover_Panel_System_Tab_WPI_Methods_OOBE_ConTextMenu.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_System_Tab_WPI_Methods_OOBE_ConTextMenu.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_System_Tab_WPI_Methods_OOBE_ConTextMenu.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");

                        // This menu is filled only after the OOBE menu above has finished. If an
                        // attribute is missing, the throw happens in the first menu, and this one
                        // keeps its previous items.
                        Remover_Panel_System_Tab_RegistryIntegrator_ContextMenu.Items.Clear();
                        Remover_Panel_System_Tab_RegistryIntegrator_ContextMenu.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_System_Tab_RegistryIntegrator_ContextMenu.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_System_Tab_RegistryIntegrator_ContextMenu.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                    }
                    // A single text for the unattended activation note.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "Activate")
                    {
                        Remover_Panel_Unattended_Activated_Text.Text = languageNodes.Item(i).Attributes.Item(0).InnerText + "";
                    }
                    // Three items: the blank entry plus two account group texts. The element needs
                    // only two attributes, and index 2 shows attribute 1.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "UserGroup1")
                    {
                        Remover_Panel_Unattended_UserAccount_Group.Items.Clear();
                        Remover_Panel_Unattended_UserAccount_Group.Items.Add("");
                        Remover_Panel_Unattended_UserAccount_Group.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Unattended_UserAccount_Group.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                    }
                    // The blank entry plus three network location texts, so index 1 shows
                    // attribute 0 and index 3 shows attribute 2.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "NetLocation1")
                    {
                        Remover_Panel_Unattended_HideNetworkLocation_Check.Items.Clear();
                        Remover_Panel_Unattended_HideNetworkLocation_Check.Items.Add("");
                        Remover_Panel_Unattended_HideNetworkLocation_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Unattended_HideNetworkLocation_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Unattended_HideNetworkLocation_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                    }
                    // Same blank-plus-three shape as the network location list, built from the
                    // ProtectPC1 element.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "ProtectPC1")
                    {
                        Remover_Panel_Unattended_ProtectyourPC_Check.Items.Clear();
                        Remover_Panel_Unattended_ProtectyourPC_Check.Items.Add("");
                        Remover_Panel_Unattended_ProtectyourPC_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Unattended_ProtectyourPC_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Unattended_ProtectyourPC_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                    }
                    // The power scheme list also gets a blank entry plus three texts, so it always
                    // holds four items after this block.
                    if (languageNodes.Item(i).Attributes.Item(0).Name == "PowerScheme1")
                    {
                        Remover_Panel_Unattended_PowerScheme_Check.Items.Clear();
                        Remover_Panel_Unattended_PowerScheme_Check.Items.Add("");
                        Remover_Panel_Unattended_PowerScheme_Check.Items.Add(languageNodes.Item(i).Attributes.Item(0).InnerText + "");
                        Remover_Panel_Unattended_PowerScheme_Check.Items.Add(languageNodes.Item(i).Attributes.Item(1).InnerText + "");
                        Remover_Panel_Unattended_PowerScheme_Check.Items.Add(languageNodes.Item(i).Attributes.Item(2).InnerText + "");
                    }
                }
                // The second pass over the same parsed document, which starts only after every
                // Remover element has been applied. As in the first pass, the element name Tips
                // must match exactly, including case.
                languageNodes = Doc.GetElementsByTagName("Tips");
                // An empty Tips list leaves every caption this pass would set unchanged.
                for (t = 0; t < languageNodes.Count; t++)
                {
                    // Only Tips elements whose first attribute is named OfficialName are
                    // considered. Any other Tips element is skipped without error, but one with no
                    // attributes still throws at this test.
                    if (languageNodes.Item(t).Attributes.Item(0).Name == "OfficialName")
                    {
                        // Each test compares the first attribute's value with a fixed English
                        // label using ordinal, case-sensitive equality. On a match, it copies the
                        // second attribute's value into one control. The labels act as keys, so
                        // they must appear in the file exactly as written here, and only the
                        // second attribute is translated. A matching element needs at least two
                        // attributes.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Activate Desktop Context Menu")
                        {
                            // Every label below is compared for every element, even after an
                            // earlier one matched. If the same label appears in two elements, the
                            // later one in document order sets the caption.
                            Remover_Panel_Appearance_ActivateDesktopContextMenu.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // Matching compares whole strings, so this label does not match a longer
                        // value that merely begins with it.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Safe Mode")
                        {
                            Remover_Panel_Appearance_SafeMode.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Hibernate")
                        {
                            Remover_Panel_Appearance_Hibernate.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Logout")
                        {
                            Remover_Panel_Appearance_Logout.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Restart")
                        {
                            Remover_Panel_Appearance_Restart.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Shutdown")
                        {
                            Remover_Panel_Appearance_Shutdown.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // Shutdown and Shutdown (Hybrid) are separate keys. Because matching uses
                        // equality rather than a prefix test, the hybrid element does not also set
                        // the plain shutdown caption.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Shutdown (Hybrid)")
                        {
                            Remover_Panel_Appearance_HybridShutdown.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Activate Theme Support")
                        {
                            // This caption is a different control from the ThemeSupport1 sub-tab
                            // caption set in the first pass, even though the words match.
                            Remover_Panel_Appearance_ActivateThemeSupport.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The key is the theme pack's label, while the target control is named
                        // WinReducerThemePack. To trace which control a file entry drives, search
                        // by the label string.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "LorreTec Theme Pack")
                        {
                            Remover_Panel_Appearance_WinReducerThemePack.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The six background labels all begin with Background followed by a spaced
                        // hyphen, and the spaces and hyphen are part of each key.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Background - Boot")
                        {
                            Remover_Panel_Appearance_BackgroundBoot.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // Distinct from the Background - Boot key above. Exact equality keeps the
                        // two apart.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Background - Boot Window")
                        {
                            Remover_Panel_Appearance_BackgroundBootWindow.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Background - Lockscreen")
                        {
                            Remover_Panel_Appearance_BackgroundLockscreen.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Background - Logo")
                        {
                            Remover_Panel_Appearance_BackgroundLogo.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Background - Picture Password")
                        {
                            Remover_Panel_Appearance_BackgroundPicturePassword.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Background - Wallpaper")
                        {
                            Remover_Panel_Appearance_BackgroundWallpaper.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // Fifteen cursor labels follow, each beginning Cursor followed by a spaced
                        // hyphen. Their target controls are named Mouse rather than Cursor, so
                        // label and control names do not line up word for word.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Cursor - Arrow")
                        {
                            Remover_Panel_Appearance_MouseArrow.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Cursor - Busy")
                        {
                            Remover_Panel_Appearance_MouseBusy.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Cursor - Cross")
                        {
                            Remover_Panel_Appearance_MouseCross.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Cursor - Help")
                        {
                            Remover_Panel_Appearance_MouseHelp.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Cursor - Link")
                        {
                            Remover_Panel_Appearance_MouseLink.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Cursor - Move")
                        {
                            Remover_Panel_Appearance_MouseMove.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Cursor - Pen")
                        {
                            Remover_Panel_Appearance_MousePen.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Cursor - Resize Diagonal 1")
                        {
                            // The digit 1 closes this key and 2 closes the next. Each digit is
                            // matched exactly and sends the text to its own control.
                            Remover_Panel_Appearance_MouseResizeDiagonal1.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Cursor - Resize Diagonal 2")
                        {
                            Remover_Panel_Appearance_MouseResizeDiagonal2.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Cursor - Resize Horizontal")
                        {
                            Remover_Panel_Appearance_MouseResizeHorizontal.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Cursor - Resize Vertical")
                        {
                            Remover_Panel_Appearance_MouseResizeVertical.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Cursor - Text")
                        {
                            Remover_Panel_Appearance_MouseText.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Cursor - Unavailable")
                        {
                            Remover_Panel_Appearance_MouseUnavailable.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Cursor - Up")
                        {
                            Remover_Panel_Appearance_MouseUp.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Cursor - Working")
                        {
                            Remover_Panel_Appearance_MouseWorking.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // File names such as Imageres.dll act as keys here. The match is
                        // case-sensitive, so the file must repeat the capital letter as shown.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Imageres.dll")
                        {
                            Remover_Panel_Appearance_FileReplacer_Imageres.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Shell32.dll")
                        {
                            Remover_Panel_Appearance_FileReplacer_Shell32.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Modern UI Background")
                        {
                            Remover_Panel_Appearance_ModernUIBackground.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The accent label feeds ModernUIColorHighlight, and the background-colour
                        // label after it feeds ModernUIColor. The control names do not follow the
                        // labels.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Modern UI Color (Accent)")
                        {
                            Remover_Panel_Appearance_ModernUIColorHighlight.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Modern UI Color (Background)")
                        {
                            Remover_Panel_Appearance_ModernUIColor.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Modern UI Color (Login)")
                        {
                            Remover_Panel_Appearance_ModernUIColorLogin.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Windows Theme")
                        {
                            Remover_Panel_Appearance_WindowsTheme.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Activate Various Customizations")
                        {
                            Remover_Panel_Appearance_ActivateVariousCustomizations.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // Sets the caption beside the option list that the first pass fills from
                        // ControlPanelView1. The list's items and its caption come from different
                        // elements.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Control Panel View")
                        {
                            Remover_Panel_Appearance_ControlPanelView.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Mouse - Sensitivity")
                        {
                            Remover_Panel_Appearance_MouseSensitivity.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The caption beside the list filled from OpenFilesClick1.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Open Files Click")
                        {
                            Remover_Panel_Appearance_OpenFilesClick.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The caption beside the five-item list filled from TaskbarPosition1.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Taskbar Position")
                        {
                            Remover_Panel_Appearance_TaskbarPosition.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Taskbar Size")
                        {
                            Remover_Panel_Appearance_TaskbarSize.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // Feature captions start here. Each sits beside one of the 24 lists filled
                        // from the Enable element in the first pass.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Direct Play")
                        {
                            Remover_Panel_Features_DirectPlay.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The feature key Hyper-V has a hyphen, while the services section below
                        // uses HyperV Services without one. The two never overwrite each other's
                        // caption.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Hyper-V")
                        {
                            Remover_Panel_Features_HyperV.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Internet Explorer 11")
                        {
                            Remover_Panel_Features_InternetExplorer.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // This label targets the feature caption. The System panel caption for the
                        // same framework has its own, differently spelled label further down.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Net Framework 3.5")
                        {
                            Remover_Panel_Features_Framework35.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The full long label drives the control named Framework45AdvServices.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Net Framework 4.5 Network Advanced Services")
                        {
                            Remover_Panel_Features_Framework45AdvServices.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Printing - LPR Port Monitor")
                        {
                            Remover_Panel_Features_Printing_LPR.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Printing - LPD Print Service")
                        {
                            Remover_Panel_Features_Printing_LPD.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Printing - Internet Printing")
                        {
                            Remover_Panel_Features_PrintingInternet.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Printing - Fax and Scan Services")
                        {
                            Remover_Panel_Features_PrintingFax.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Remote Access Connection")
                        {
                            Remover_Panel_Features_RemoteAccessConnection.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The label spells out Compression, which the control name
                        // Remover_Panel_Features_RemoteDifferentialAPI leaves out.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Remote Differential Compression API")
                        {
                            Remover_Panel_Features_RemoteDifferentialAPI.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // This feature label is the full protocol name. The services section
                        // matches SNMP Trap Service for its own caption.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Simple Network Management Protocol (SNMP)")
                        {
                            Remover_Panel_Features_SNMP.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Simple TCP")
                        {
                            Remover_Panel_Features_SimpleTCP.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "SMB1 Protocol")
                        {
                            Remover_Panel_Features_SMB1.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The parentheses and their contents are part of this key, so the file
                        // must include them exactly.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Tagged Image File Format IFilter (TIFF iFilter)")
                        {
                            Remover_Panel_Features_TIFF.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The feature label names client and server. The services caption uses the
                        // separate label Telnet Service.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Telnet Client and Server")
                        {
                            Remover_Panel_Features_Telnet.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Trivial File Transfer Protocol (TFTP)")
                        {
                            Remover_Panel_Features_TFTP.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Windows Defender")
                        {
                            Remover_Panel_Features_WindowsDefender.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Windows Media Player")
                        {
                            Remover_Panel_Features_WindowsMediaPlayer.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Windows Mobile PC")
                        {
                            Remover_Panel_Features_WindowsMobilePC.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Windows PowerShell")
                        {
                            Remover_Panel_Features_WindowsPowershell.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Windows Search")
                        {
                            Remover_Panel_Features_WindowsSearch.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Work Folders")
                        {
                            Remover_Panel_Features_Workfolders.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "XPS Viewer and Printer")
                        {
                            Remover_Panel_Features_XPS.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // Service captions start here, one for each list filled from the Service1
                        // element in the first pass. The labels end in Service or Services and
                        // must be matched in full.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "ActiveX Service")
                        {
                            Remover_Panel_Services_ActiveX.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "App Readiness Service")
                        {
                            Remover_Panel_Services_AppReadiness.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Application Experience Service")
                        {
                            Remover_Panel_Services_ApplicationExperience.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Background Intelligent Transfer Service")
                        {
                            Remover_Panel_Services_BackgroundIntelligentTransferService.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Beep Service")
                        {
                            Remover_Panel_Services_Beep.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "BitLocker Drive Encryption Service")
                        {
                            Remover_Panel_Services_BitLockerDriveEncryptionService.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Block Level Backup Engine Service")
                        {
                            Remover_Panel_Services_BlockLevelBackupEngineService.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Bluetooth Support Service")
                        {
                            Remover_Panel_Services_BluetoothSupportService.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "BranchCache Service")
                        {
                            Remover_Panel_Services_BranchCache.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The plus signs are literal characters of the key.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "COM+ Event System Service")
                        {
                            Remover_Panel_Services_ComEventSystemService.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "COM+ System Application Service")
                        {
                            Remover_Panel_Services_ComSystemApplication.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Diagnostic Policy Services")
                        {
                            Remover_Panel_Services_DiagnosticPolicyServices.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Family Safety Service")
                        {
                            Remover_Panel_Services_FamilySafety.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Fax Service")
                        {
                            Remover_Panel_Services_FaxService.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "File History Service")
                        {
                            Remover_Panel_Services_FileHistoryService.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The label ends in Services, while the control name ends in Provider.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "HomeGroup Listener and Provider Services")
                        {
                            Remover_Panel_Services_HomeGroupListenerandProvider.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // Written without a hyphen, so it cannot collide with the Hyper-V feature
                        // key.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "HyperV Services")
                        {
                            Remover_Panel_Services_HyperVServices.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The parenthesised abbreviation is part of the key and must appear in the
                        // file exactly as shown.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Internet Connection Sharing (ICS) Service")
                        {
                            Remover_Panel_Services_InternetConnectionSharing.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Microsoft iSCSI Initiator Service")
                        {
                            Remover_Panel_Services_MicrosoftiSCSIInitiatorService.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Network Connected Devices Auto-Setup Service")
                        {
                            Remover_Panel_Services_NetworkConnectedDevicesAutoSetup.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Offline Files Service")
                        {
                            Remover_Panel_Services_OfflineFiles.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Optimize Drives Service")
                        {
                            Remover_Panel_Services_OptimizeDrives.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The label spells out the protocol name, while the control uses the short
                        // form PNRPService.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Peer Name Resolution Protocol Services")
                        {
                            Remover_Panel_Services_PNRPService.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Printer Support Services")
                        {
                            Remover_Panel_Services_PrinterSupportServices.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The label ends in Service, while the control name ends in
                        // ControlPanelSupport. The file has to match the label.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Problem Reports and Solutions Service")
                        {
                            Remover_Panel_Services_ProblemReportsandSolutionsControlPanelSupport.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Program Compatibility Assistant Service")
                        {
                            Remover_Panel_Services_ProgramCompatibilityAssistantService.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Quality Windows Audio Video Experience Service")
                        {
                            Remover_Panel_Services_QualityWindowsAudioVideoExperience.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Remote Access Manager Services")
                        {
                            Remover_Panel_Services_RemoteAccessManagerServices.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Remote Desktop Services")
                        {
                            Remover_Panel_Services_RemoteDesktopServices.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Remote Registry Service")
                        {
                            Remover_Panel_Services_RemoteRegistry.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Secondary Logon Service")
                        {
                            Remover_Panel_Services_SecondaryLogon.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Security Center Service")
                        {
                            Remover_Panel_Services_SecurityCenter.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Sensor Monitoring Service")
                        {
                            Remover_Panel_Services_SensorMonitoringService.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Smart Card Services")
                        {
                            Remover_Panel_Services_SmartCardServices.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The Trap label drives the control named SNMPServices.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "SNMP Trap Service")
                        {
                            Remover_Panel_Services_SNMPServices.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "SSDP Discovery Service")
                        {
                            Remover_Panel_Services_SSDPDiscovery.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The spelled-out protocol label drives the control named SSTPService.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Secure Socket Tunneling Protocol Service")
                        {
                            Remover_Panel_Services_SSTPService.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Superfetch Service")
                        {
                            Remover_Panel_Services_Superfetch.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "System Event Notification Service")
                        {
                            Remover_Panel_Services_SystemEventNotificationService.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Telephony Service")
                        {
                            Remover_Panel_Services_TelephonyService.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Telnet Service")
                        {
                            Remover_Panel_Services_TelnetService.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Touch Keyboard and Handwriting Panel Service")
                        {
                            Remover_Panel_Services_TouchKeyboardandHandwritingPanelService.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "UPnP Device Host Service")
                        {
                            Remover_Panel_Services_UPnPDeviceHost.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Volume Shadow Copy Service")
                        {
                            Remover_Panel_Services_VolumeShadowCopy.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Windows Connect Now Service")
                        {
                            Remover_Panel_Services_WindowsConnectNow.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Windows Biometric Service")
                        {
                            Remover_Panel_Services_WindowsBiometricService.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // A separate key from the feature label without Service, so each sets only
                        // its own caption.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Windows Defender Service")
                        {
                            Remover_Panel_Services_WindowsDefenderService.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Windows Error Reporting Service")
                        {
                            Remover_Panel_Services_WindowsErrorReportingService.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Windows Firewall Service")
                        {
                            Remover_Panel_Services_WindowsFirewall.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // This indexing label drives the control named WindowsSearchService, not
                        // the feature caption matched by Windows Search above.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Windows Indexing Service")
                        {
                            Remover_Panel_Services_WindowsSearchService.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Windows Store Service")
                        {
                            Remover_Panel_Services_WindowsStoreService.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Windows Time Service")
                        {
                            Remover_Panel_Services_WindowsTime.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Windows Update Service")
                        {
                            Remover_Panel_Services_WindowsUpdate.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "WLAN AutoConfig Service")
                        {
                            Remover_Panel_Services_WLANAutoConfig.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // A separate key from the Work Folders feature label, which has no
                        // Service.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Work Folders Service")
                        {
                            Remover_Panel_Services_WorkFoldersService.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "WWAN AutoConfig Service")
                        {
                            Remover_Panel_Services_WWANAutoConfig.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // System panel integration captions start here. Each label begins with
                        // Integrate followed by a spaced hyphen.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Integrate - Drivers")
                        {
                            Remover_Panel_System_Drivers.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // This key is spelled Framwork. Because matching is exact, the language
                        // file must use the same spelling, or this caption keeps its previous
                        // text.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Integrate - Net Framwork 3.5")
                        {
                            Remover_Panel_System_NetFramework35.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Integrate - Updates")
                        {
                            Remover_Panel_System_Updates.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // Eleven user-folder labels follow. Each begins with Folders followed by a
                        // spaced hyphen and targets a control on the user folders tab.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Folders - Contacts")
                        {
                            Remover_Panel_System_Tab_UserFolders_Contacts.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Folders - Desktop")
                        {
                            Remover_Panel_System_Tab_UserFolders_Desktop.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Folders - Documents")
                        {
                            Remover_Panel_System_Tab_UserFolders_Documents.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Folders - Downloads")
                        {
                            Remover_Panel_System_Tab_UserFolders_Downloads.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Folders - Favorites")
                        {
                            Remover_Panel_System_Tab_UserFolders_Favorites.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Folders - Links")
                        {
                            Remover_Panel_System_Tab_UserFolders_Links.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Folders - Music")
                        {
                            Remover_Panel_System_Tab_UserFolders_Music.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Folders - Pictures")
                        {
                            Remover_Panel_System_Tab_UserFolders_Pictures.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Folders - Videos")
                        {
                            Remover_Panel_System_Tab_UserFolders_Videos.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The key keeps the space in Saved Games, while the control name drops it.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Folders - Saved Games")
                        {
                            Remover_Panel_System_Tab_UserFolders_SavedGames.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Folders - Searches")
                        {
                            Remover_Panel_System_Tab_UserFolders_Searches.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // Three system temporary-folder labels follow, with no Folders prefix.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Internet Explorer Temporary Folder")
                        {
                            Remover_Panel_System_Tab_SystemFolders_IETemp.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Local Temporary Folder")
                        {
                            Remover_Panel_System_Tab_SystemFolders_LocalTemp.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Windows Temporary Folder")
                        {
                            Remover_Panel_System_Tab_SystemFolders_WindowsTemp.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The caption for the OEM folder method on the WPI tab.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "OEM Prepared Folder")
                        {
                            Remover_Panel_System_Tab_WPI_Methods_OEMFolder.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // Unattended captions start here and run through the autologon and
                        // password-expiration entries.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Accept EULA")
                        {
                            Remover_Panel_Unattended_AcceptEULA.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Computer Name")
                        {
                            Remover_Panel_Unattended_ComputerName.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Hide Boot Image Selection")
                        {
                            Remover_Panel_Unattended_HideBootImageSelection.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Hide Local Account")
                        {
                            Remover_Panel_Unattended_HideLocalAccount.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Hide Online Account")
                        {
                            Remover_Panel_Unattended_HideOnlineAccount.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Hide Wireless Setup")
                        {
                            Remover_Panel_Unattended_HideWirelessSetup.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // This label drives the control named HideNetworkLocation, the caption
                        // beside the list filled from NetLocation1.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Network Location")
                        {
                            Remover_Panel_Unattended_HideNetworkLocation.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The caption beside the list filled from ProtectPC1.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Protect your PC")
                        {
                            Remover_Panel_Unattended_ProtectyourPC.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The plural label Power Schemes drives the singular-named PowerScheme
                        // control, beside the list filled from PowerScheme1.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Power Schemes")
                        {
                            Remover_Panel_Unattended_PowerScheme.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Screen Resolution")
                        {
                            Remover_Panel_Unattended_ScreenResolution.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Serial Number")
                        {
                            Remover_Panel_Unattended_SerialNumber.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The label System Language drives the control named
                        // Remover_Panel_Unattended_Language.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "System Language")
                        {
                            Remover_Panel_Unattended_Language.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The label System Keyboard drives the control named
                        // Remover_Panel_Unattended_Keyboard.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "System Keyboard")
                        {
                            Remover_Panel_Unattended_Keyboard.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The parentheses and the word DPI inside them are part of the key.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Text Size (DPI)")
                        {
                            Remover_Panel_Unattended_DPI.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Turn Off Computer Sleep")
                        {
                            Remover_Panel_Unattended_TurnOffComputerSleep.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Turn Off Display")
                        {
                            Remover_Panel_Unattended_TurnOffDisplay.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "WinSXS DISM Cleanup")
                        {
                            Remover_Panel_Unattended_WinsxsDismCleanup.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // A distinct key from the plain cleanup label above, so each sets its own
                        // caption.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "WinSXS DISM Cleanup (ResetBase)")
                        {
                            Remover_Panel_Unattended_WinsxsDismCleanup_ResetBase.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The three-word label drives the control named WorkGroup.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Work Group Name")
                        {
                            Remover_Panel_Unattended_WorkGroup.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Administrator Account")
                        {
                            Remover_Panel_Unattended_AdministratorAccount.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Administrator Password")
                        {
                            Remover_Panel_Unattended_AdministratorPassword.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // Sets only the account caption. The group list for this account is filled
                        // from UserGroup1 in the first pass.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "User Account Name")
                        {
                            Remover_Panel_Unattended_UserAccount.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "User Password")
                        {
                            Remover_Panel_Unattended_UserPassword.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // One element sets two captions to the same text, so the administrator and
                        // user autologon options always read alike.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Activate Autologon")
                        {
                            Remover_Panel_Unattended_Administrator_Autologon.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                            Remover_Panel_Unattended_User_Autologon.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Turn Off Password Expiration")
                        {
                            Remover_Panel_Unattended_TurnOffPasswordExpiration.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // Preset captions start here. They sit on the presets panel whose database
                        // note comes from the DataBaseInformations element in the first pass.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Automatic Removing Process")
                        {
                            Remover_Panel_Presets_AutomaticRemovingProcess.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Protect Important Files")
                        {
                            Remover_Panel_Presets_ProtectImportantFiles.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The label says ModernUI, while the control is named ProtectMetroUIApps.
                        // The label is the key.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Protect ModernUI Apps")
                        {
                            Remover_Panel_Presets_ProtectMetroUIApps.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Protect MS Office")
                        {
                            Remover_Panel_Presets_ProtectMSOffice.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Protect Sysprep")
                        {
                            Remover_Panel_Presets_ProtectSysprep.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Protect VirtualBox")
                        {
                            Remover_Panel_Presets_ProtectVirtualBox.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Protect VMware Player and Workstation")
                        {
                            // The control name reads WMwarePlayerandWorkstation, which differs
                            // from its label. Search by the label when tracing.
                            Remover_Panel_Presets_WMwarePlayerandWorkstation.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Protect Windows Activation GUI")
                        {
                            Remover_Panel_Presets_ProtectWindowsActivationGUI.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                        // The last key checked. A label added to the file needs a new test here,
                        // because unknown labels are passed over without notice.
                        if (languageNodes.Item(t).Attributes.Item(0).InnerText == "Protect Windows Search")
                        {
                            Remover_Panel_Presets_ProtectWindowsSearch.Text = languageNodes.Item(t).Attributes.Item(1).InnerText + "";
                        }
                    }
                }
            }
        }
    }
}
