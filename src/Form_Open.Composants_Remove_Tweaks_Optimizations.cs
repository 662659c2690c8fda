/*
 * Writes a fixed catalogue of options into the shared XmlWriter field writer_Xml as one empty
 * "Element" per option. Each element carries a Category, a display Name and a Selected flag that
 * is always the text "false". Composants_Remove_Tweaks emits the "Tweaks" entries and
 * Composants_Remove_Optimizations emits the nine "Optimizations" entries. Neither method takes
 * arguments, returns a value or touches any state other than the writer. Both need writer_Xml to
 * exist and to sit where a new element may begin. Each entry is closed before the next starts, so
 * the writer ends each call at the depth where it began.
 */
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Open : Form {

        // *************************************************************************
        #region Composants

        private void Composants_Remove_Tweaks()
        {
            // Every block follows the same three-step pattern: open an element, write its
            // attributes, close it. XmlWriter only accepts WriteAttributeString after
            // WriteStartElement and before any content or the closing call, and otherwise throws
            // InvalidOperationException. The element gets no child content, so WriteEndElement
            // emits the short self-closing form, for example <Element Category="Tweaks" Name="..."
            // Selected="false" />.
            writer_Xml.WriteStartElement("Element");
            // The category is repeated as a literal on every element rather than taken from a
            // parent element, so each Element stands on its own. Any code that groups entries by
            // Category sees this entry under exactly this text, including its spelling and case.
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // Names follow an "Area - Option" shape, with the area prefix and the option joined by
            // space-hyphen-space. Some names add a further segment or a parenthesised qualifier.
            // The whole string, parentheses included, is one attribute value.
            writer_Xml.WriteAttributeString("Name", "Context Menu - Add Take Ownership (with Pause)");
            // Selected is written as the string "false", not as a bool, so a reader of the XML
            // gets text back. bool.Parse accepts this spelling, but a plain string comparison must
            // use the same lowercase form.
            writer_Xml.WriteAttributeString("Selected", "false");
            // Only this entry writes a Value attribute. Every other entry in both methods omits
            // it, so code that reads these elements back has to cope with Value being absent on
            // all of them except this one.
            writer_Xml.WriteAttributeString("Value", "");
            // Closing here makes the next Element a sibling of this one rather than its child.
            // Dropping or reordering an end call would nest every later entry one level deeper and
            // change the shape of the whole output.
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // The qualifier "(Hide)" is part of the name. The name also shares the words "Include
            // in Library" with the Command Bar entry further down, so exact comparison of the full
            // Name is what keeps the two apart.
            writer_Xml.WriteAttributeString("Name", "Context Menu - Include in Library (Hide)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // The dot in ".ini" is an ordinary character in an attribute value and is written
            // unchanged. Only markup-significant characters such as '&', '<' and the quote
            // character get escaped by the writer.
            writer_Xml.WriteAttributeString("Name", "Context Menu - Remove Print link for .ini files");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // This begins the run of "Desktop - " entries. The writer emits elements in call
            // order, so moving a block here moves its element in the XML by the same amount.
            writer_Xml.WriteAttributeString("Name", "Desktop - Add My PC Shortcut");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Desktop - Add User Documents Shortcut");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Desktop - Add Windows Build Number");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // Each block is independent of its neighbours. Removing one entry leaves the rest
            // intact, as long as its start, attributes and end are removed together.
            writer_Xml.WriteAttributeString("Name", "Desktop - Hide Charms Bar");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Desktop - Hide Icons");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Desktop - Hide Popup Help Tips");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Desktop - Hide Switcher Bar");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Desktop - Remove Recycle Bin Icon");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // As with every entry, this only records a label and an unselected flag in the XML.
            // The method itself neither reads nor changes the settings that the label names.
            writer_Xml.WriteAttributeString("Name", "Desktop - Save User Customized Settings");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // This begins the "Explorer - " run, the largest group in this method. Its names all
            // share that prefix followed by the option text.
            writer_Xml.WriteAttributeString("Name", "Explorer - Automatically Expand to Current Folder");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // This name has three segments: "Explorer", "Command Bar" and the option. The two
            // entries after it use the same middle segment, so any split of a name on " - " can
            // yield more than two parts.
            writer_Xml.WriteAttributeString("Name", "Explorer - Command Bar - Remove Burn");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - Command Bar - Remove Include in Library");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - Command Bar - Remove Library Pane");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - Disable Files and Folders Descriptions");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // "Explorer - Disable Thumbnails" is a prefix of the next two names. A StartsWith test
            // with this text would match all three entries, whereas an exact comparison matches
            // only this one.
            writer_Xml.WriteAttributeString("Name", "Explorer - Disable Thumbnails");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - Disable Thumbnails Cache");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - Disable Thumbnails File Icons");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - Disable Recently Opened Programs List");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - Disable User Tracking");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // Names of any length are accepted. XmlWriter puts no limit on attribute length, and
            // this long label is written on one attribute just like the short ones.
            writer_Xml.WriteAttributeString("Name", "Explorer - Enable Confirmation Dialog to Apply to all Current Items");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - Enable File Transfer Dialog with more Details");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // The parenthesised word states the direction of the option: "(Show)" here, "(Hide)"
            // in the next entry. The two names also differ before the parentheses, so each is
            // unique on its own.
            writer_Xml.WriteAttributeString("Name", "Explorer - Hidden Files and Folders (Show)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - Hidden System Files (Hide)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - Open File Security Warning Removal");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - Preview Pane (Show)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - PowerShell instead of Command Prompt");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // This name and the next are identical up to the opening parenthesis. "(Delete on
            // Exit)" versus "(Do Not Save)" is the only thing that distinguishes them, so matching
            // must include the qualifier.
            writer_Xml.WriteAttributeString("Name", "Explorer - Recent Document History (Delete on Exit)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - Recent Document History (Do Not Save)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // The four navigation-pane entries share the suffix " from Navigation Pane" and differ
            // only in the word before it: Favorites, Homegroup, Libraries and Network.
            writer_Xml.WriteAttributeString("Name", "Explorer - Remove Favorites from Navigation Pane");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - Remove Homegroup from Navigation Pane");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - Remove Libraries from Navigation Pane");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - Remove Network from Navigation Pane");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - Remove Pin to Start Screen");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - Remove Shortcut Arrow");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - Remove Shortcut Suffix");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - Run in a Separate Process");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - Show Drive Letters Before Drive Names");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // The name ends in "Extension" with no plural. Code that looks this entry up by Name
            // has to use this exact wording.
            writer_Xml.WriteAttributeString("Name", "Explorer - Show File Extension");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - Show Folder Merge Conflicts");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - Show Full Path in Explorer Title Bar");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // Names starting "Internet Explorer - " contain the text "Explorer - " inside them. A
            // Contains test for the Explorer group would also pick up these two entries, while
            // StartsWith separates the groups correctly.
            writer_Xml.WriteAttributeString("Name", "Internet Explorer - Do not Save Encrypted Pages to Disk");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Internet Explorer - Turn Off Location Sharing");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // Within the "Logon - " group, "Enable" is written before "Disable". The list is
            // therefore not strictly sorted, and nothing that consumes it should assume
            // alphabetical order.
            writer_Xml.WriteAttributeString("Name", "Logon - Enable Secure Logon");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Logon - Disable first Sign-In animation");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Logon - Disable Lock Screen");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Logon - Disable Shutdown Power Menu Icon");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // "UAC" also appears in the later "System - Disable User Account Control (UAC)" entry.
            // These are separate names in separate area groups, and each gets its own element.
            writer_Xml.WriteAttributeString("Name", "Modern UI - Enable Apps to Work with UAC Disable");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Modern UI - Hide Apps on the Desktop Taskbar");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Modern UI - Hide Power Button on Start Screen");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Modern UI - Show Apps View on Start Screen");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // This is the only entry with the "Mouse - " prefix. An area prefix can therefore
            // cover a single element, and grouping by prefix must handle groups of size one.
            writer_Xml.WriteAttributeString("Name", "Mouse - Set Pointer to Default Button");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Open and Save Dialog - Remove User Folders Link");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Power - Disable USB Power Saving");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // The prefix here is "Recycle Bin - ", which is distinct from the earlier "Desktop -
            // Remove Recycle Bin Icon". Grouping by the first segment puts these two entries in
            // different groups.
            writer_Xml.WriteAttributeString("Name", "Recycle Bin - Enable Confirmation Dialog");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Sound - Disable all Sounds");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Sound - Disable Startup Sounds");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Sound - Disable Auto System Sounds Leveling");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "System - Boot directly to Desktop");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // The '+' signs in "CTRL+ALT+DEL" have no special meaning in XML and are written
            // unchanged. The six entries from here on share this middle segment and differ only in
            // their last part.
            writer_Xml.WriteAttributeString("Name", "System - CTRL+ALT+DEL Screen - Hide Change Password");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "System - CTRL+ALT+DEL Screen - Hide Lock Computer");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "System - CTRL+ALT+DEL Screen - Hide Logoff");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "System - CTRL+ALT+DEL Screen - Hide Shutdown Icon");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "System - CTRL+ALT+DEL Screen - Hide Switch User");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "System - CTRL+ALT+DEL Screen - Hide Task Manager");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // This begins the long "System - Disable" run. Every entry in it is written with the
            // same Category, "Tweaks", like the rest of this method, so the area is visible only
            // in the Name.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "System - Disable Automatic Defragmentation");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "System - Disable Hibernation");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "System - Disable Hybrid Boot");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "System - Disable Metro Boot");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "System - Disable NTFS Short File Names Creation");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "System - Disable Paging Executive");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "System - Disable Paging File");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "System - Disable Ready Boot");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // The commas belong to the single Name value. An attribute holds them literally, so
            // anything that splits names on commas would break this one into three pieces.
            writer_Xml.WriteAttributeString("Name", "System - Disable Superfetch, Prefetcher and Boot Trace");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "System - Disable System Failure");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "System - Disable User Account Control (UAC)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "System - Disable Windows Resource Protection");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "System - Enable Large System Cache");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // "(5 sec)" is only label text inside the name. No number is written as a separate
            // attribute, and nothing in this method sets a timeout.
            writer_Xml.WriteAttributeString("Name", "System - Improve Disk Check Timeout (5 sec)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "System - Improve Shutdown Speed");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // The separator in this name is an en dash, not the hyphen used in every other name.
            // Any code that looks this entry up by exact Name, or splits names on " - ", has to
            // treat this character differently.
            writer_Xml.WriteAttributeString("Name", "System – Improve Windows Shell Response");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "System - Reduce Launch Delay For Desktop Startup Apps");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // This begins the "Taskbar - " run, seven entries that each follow the same
            // single-separator shape.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Taskbar - Disable Notifications");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Taskbar - Disable Promotion of Notification Icons");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Taskbar - Disable Taskbar Grouping");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Taskbar - Remove Language Bar");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Taskbar - Show all Icons");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Taskbar - Unlock");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Taskbar - Use Small Icons");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // This is the last "Tweaks" entry. After its end call the writer is back at the depth
            // where the method started, so the caller can go on to write siblings or close its own
            // parent.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Terminal - Always Launched with Administrator Rights");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
        }

        /// <summary>
        /// This method follows the same block pattern as the one above, with Category set to
        /// "Optimizations". It writes nine entries, all unselected, and it too leaves the writer at
        /// its starting depth. If both methods run, their entries appear in the XML in call order,
        /// because there is no grouping element.
        /// </summary>
        private void Composants_Remove_Optimizations()
        {
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Optimizations");
            // "ISO - Boot - " and "ISO - Windows - " form two three-segment groups. The shared
            // "ISO" first segment means that splitting a name on its first separator alone does
            // not tell them apart.
            writer_Xml.WriteAttributeString("Name", "ISO - Boot - Clean Boot Wim");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Optimizations");
            // "Delete Unneeded Editions" appears again under "ISO - Windows - " two entries later.
            // The names differ only in their middle segment, so a lookup keyed on the last segment
            // would find two matches.
            writer_Xml.WriteAttributeString("Name", "ISO - Boot - Delete Unneeded Editions");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Optimizations");
            writer_Xml.WriteAttributeString("Name", "ISO - Windows - Delete Unneeded Editions");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Optimizations");
            // "Unneeded Files Cleanup" is used here and again with the shorter prefix "Windows -
            // ". For example, EndsWith("Unneeded Files Cleanup") matches both, while an exact
            // comparison on the full Name matches one.
            writer_Xml.WriteAttributeString("Name", "ISO - Windows - Unneeded Files Cleanup");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Optimizations");
            writer_Xml.WriteAttributeString("Name", "Windows - Unneeded Files Cleanup");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Optimizations");
            // This name and the "EXPERT" WinSXS entries further down both mention WinSXS, but they
            // carry different prefixes. Each has its own element and its own Selected flag.
            writer_Xml.WriteAttributeString("Name", "Windows - WinSXS Backup Folder Cleanup");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Optimizations");
            // "EXPERT" is written in capitals, unlike the other prefixes. An ordinal,
            // case-sensitive comparison only matches this exact casing.
            writer_Xml.WriteAttributeString("Name", "EXPERT - Net Framework Folder Cleanup");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Optimizations");
            writer_Xml.WriteAttributeString("Name", "EXPERT - WinSXS Folder Cleanup");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Optimizations");
            writer_Xml.WriteAttributeString("Name", "EXPERT - WinSXS Folder Compression");
            writer_Xml.WriteAttributeString("Selected", "false");
            // This closes the last "Optimizations" entry. As above, every start in this method has
            // a matching end, so the caller regains the writer at the depth it handed over.
            writer_Xml.WriteEndElement();
        }
        #endregion
        // *************************************************************************

    }
}
