/*
 * Two methods of the form append fixed lists of XML entries to the shared writer_Xml field: one
 * writes 75 entries in the Tweaks category, the other writes 9 in the Optimizations category. Each
 * entry is an Element node with Category, Name and Selected attributes, and Selected is written as
 * false on every one, so both lists come out with nothing chosen. Neither method creates, flushes
 * or closes the writer, and neither opens or closes a container element. A caller must therefore
 * create writer_Xml, start the enclosing parent element, call these methods while that parent is
 * open, and close it afterwards. Entries appear in the output in exactly the order the calls are
 * made in the code.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;
using System.Threading;
using System.Data.SqlClient;
using System.DirectoryServices;


namespace BelraTro
{
    public partial class Form_Open : Form
    {
        #region Composants List

        /// <summary>
        /// Writes the 75 Tweaks entries as consecutive sibling elements at the writer's current
        /// position. It returns nothing and keeps no state of its own, so calling it twice inside
        /// the same parent writes every entry twice, with identical Name values. Each block keeps
        /// the same three-step order: start the element, add its attributes, then end it.
        /// Attributes can only be attached between the start call and the end call, because once an
        /// element is ended nothing more can be added to it.
        /// </summary>
        private void Composants_Remove_Tweaks()
        {
            // The first entry is the only one in either method that also writes a Value attribute,
            // and that attribute is written empty. All later entries carry only Category, Name and
            // Selected, so code reading this output cannot count on every element having Value.
            writer_Xml.WriteStartElement("Element");
            // Every entry in this method uses the same Category literal, so all 75 elements share
            // it and only Name differs between them.
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Context Menu - Add Take Ownership (with Pause)");
            // Selected is passed as the lowercase text false rather than as a boolean, so the
            // output holds exactly that string for every entry.
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteAttributeString("Value", "");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // Nine Desktop entries follow the single Context Menu entry. The group label and the
            // description share one Name string, separated by space-hyphen-space, rather than
            // being stored in separate attributes.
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
            writer_Xml.WriteAttributeString("Name", "Desktop - Save User Customized Settings");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            
            // The Explorer group starts here and runs for 23 entries, tying with the System group
            // as the largest in this list.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - Disable Files and Folders Descriptions");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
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
            
            // Position follows the code, not the alphabet. This Disable Recently Opened entry
            // comes after Disable Thumbnails File Icons and before Disable User Tracking, so a
            // consumer that expects sorted names must sort them itself.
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
            writer_Xml.WriteAttributeString("Name", "Explorer - Enable Preview Pane");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - PowerShell instead of Command Prompt");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // This entry and the next share the text Explorer - Recent Document History and differ
            // only in the parenthetical, (Delete on Exit) versus (Do Not Save). The full string,
            // parentheses included, is what tells them apart.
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
            writer_Xml.WriteAttributeString("Name", "Explorer - Run in a Separate Process");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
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
            // Show Hidden Files and Folders and the next entry, Show Hidden System Files, are
            // written as two separate elements, each with its own Selected attribute, rather than
            // as one combined entry.
            writer_Xml.WriteAttributeString("Name", "Explorer - Show Hidden Files and Folders");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Explorer - Show Hidden System Files");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // Two Internet Explorer entries follow. A test for whether a name contains Explorer
            // would match both this group and the previous one. Comparing the full label before
            // the first separator, Explorer versus Internet Explorer, keeps the two groups apart.
            writer_Xml.WriteAttributeString("Name", "Internet Explorer - Do not Save Encrypt Pages to Disk");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Internet Explorer - Turn Off Location Sharing");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // The Logon group has four entries. Enable Secure Logon is written before the three
            // Disable entries, which is another place where the order is not alphabetical.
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
            // Modern UI, Open and Save Dialog, and Recycle Bin each have a single entry here, so
            // their labels appear only once in the output.
            writer_Xml.WriteAttributeString("Name", "Modern UI - Enable Apps to Work with UAC Disable");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Open and Save Dialog - Remove User Folders Link");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Recycle Bin - Enable Confirmation Dialog");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // The Sound group has three entries. Auto System Sounds Leveling is written last,
            // after Startup Sounds, again following code order rather than sorted order.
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
            // The System group starts here with 23 entries and runs until the Taskbar group.
            writer_Xml.WriteAttributeString("Name", "System - Boot directly to Desktop");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // Six entries share the second-level text System - CTRL+ALT+DEL Screen - , so these
            // names contain two separators. For example, System - CTRL+ALT+DEL Screen - Hide
            // Logoff splits on every separator into System, CTRL+ALT+DEL Screen and Hide Logoff,
            // but splits on the first separator only into System and the rest.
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
            // Disable Paging Executive and the next entry, Disable Paging File, differ only in
            // their last word, so a prefix match on Disable Paging would hit both.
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
            // The text (5 sec) is only part of the name string. Nothing in this method reads it,
            // converts it or uses it as a number.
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
            // Unlike the other names, the separator in this entry is an en dash character rather
            // than a hyphen. Code that splits names on space-hyphen-space, or compares them
            // character by character, must use this exact character for this entry.
            writer_Xml.WriteAttributeString("Name", "System – Improve Windows Shell Response");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "System - Reduce Launch Delay For Desktop Startup Apps");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "System - Show Apps View on Start Screen");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            // The Taskbar group has seven entries and is the last group this method writes.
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

            // This is the last Tweaks entry. The method ends right after it, leaving the writer
            // inside whatever parent element was open when it was called.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Tweaks");
            writer_Xml.WriteAttributeString("Name", "Taskbar - Use Small Icons");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
        }

        /// <summary>
        /// Writes the nine Optimizations entries in the same element shape as the Tweaks list, but
        /// none of them has a Value attribute. It has the same requirement that a parent element
        /// already be open. Whether it is called before or after the Tweaks method decides which
        /// category comes first in the output.
        /// </summary>
        private void Composants_Remove_Optimizations()
        {
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Optimizations");
            // The two ISO - Boot entries come first, followed by two ISO - Windows entries.
            writer_Xml.WriteAttributeString("Name", "ISO - Boot - Clean Boot Wim");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Optimizations");
            writer_Xml.WriteAttributeString("Name", "ISO - Boot - Delete Unneeded Editions");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Optimizations");
            // Delete Unneeded Editions appears under both ISO - Boot and ISO - Windows, and only
            // the middle segment separates them. Matching on the trailing words alone would
            // therefore find two entries.
            writer_Xml.WriteAttributeString("Name", "ISO - Windows - Delete Unneeded Editions");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Optimizations");
            writer_Xml.WriteAttributeString("Name", "ISO - Windows - Unneeded Files Cleanup");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Optimizations");
            // This name is the same as the previous entry without its leading ISO - label. A
            // suffix match on Windows - Unneeded Files Cleanup would hit both entries, while an
            // exact match hits one.
            writer_Xml.WriteAttributeString("Name", "Windows - Unneeded Files Cleanup");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Optimizations");
            // The WinSXS Backup Folder Cleanup and WinSXS Folder Compression entries are written
            // as separate elements with distinct names, even though both start with Windows -
            // WinSXS.
            writer_Xml.WriteAttributeString("Name", "Windows - WinSXS Backup Folder Cleanup");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Optimizations");
            writer_Xml.WriteAttributeString("Name", "Windows - WinSXS Folder Compression");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Optimizations");
            // The two EXPERT entries are written last. Their uppercase label is part of the name
            // text, so a case-sensitive comparison must use it exactly as written.
            writer_Xml.WriteAttributeString("Name", "EXPERT - Net Framework Cleanup");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Optimizations");
            // This is the final Optimizations entry. The method returns with the writer still
            // inside the caller's open parent element, which the caller must close.
            writer_Xml.WriteAttributeString("Name", "EXPERT - WinSXS Cleanup");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();


        }
        #endregion
    }
}
