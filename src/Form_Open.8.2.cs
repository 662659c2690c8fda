/*
 * Writes a fixed catalogue of removable accessory entries into an XML stream through the
 * writer_Xml member. Each entry becomes one Element node that has attributes but no child content.
 * Every entry carries the same Category text, its own Name and a Selected value of "false", so all
 * of them start out unchosen. The writer must already be open with a parent element started before
 * Composants_Remove_Accessories runs, because 53 sibling elements cannot stand as a document root
 * on their own. The method opens and closes only its own elements and leaves the parent for the
 * caller to end.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using System.Media;

namespace BelraTro
{
    public partial class Form_Open : Form
    {
        #region Composants_InternetExplorer

        private void Composants_InternetExplorer(){
        }
        #endregion
        #region Composants_Remove_Accessories

        /// <summary>
        /// Emits 53 entries, one per five-call block of start element, three attributes and end
        /// element. Nothing is returned; the only effect is text appended to writer_Xml, so calling
        /// the method twice writes every entry twice.
        /// </summary>
        private void Composants_Remove_Accessories(){
            // Attributes may only be written while an element's start tag is still open, so each
            // block must begin with WriteStartElement before any WriteAttributeString call. Moving
            // an attribute call after WriteEndElement would make the writer reject it instead of
            // attaching it to the entry.
            writer_Xml.WriteStartElement("Element");
            // The Category literal is repeated verbatim in every block rather than held in a
            // shared constant. Editing one copy and not the others would split these entries
            // across two category values in the output.
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Accessibility");
            // Selected is written as the lowercase text "false", not as a typed boolean. Any
            // comparison against it therefore deals with that exact string; "False" or "0" would
            // be different values.
            writer_Xml.WriteAttributeString("Selected", "false");
            // WriteEndElement closes the most recently opened element, and with no child content
            // the entry ends as a self-closing tag. Leaving this call out would nest the next
            // Element inside this one instead of placing it as a sibling.
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Anytime Upgrade");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            // Parentheses and spaces in a Name are legal attribute text and are written unchanged.
            // The writer escapes only characters such as ampersands, angle brackets and quotes,
            // and none of these values contain them.
            writer_Xml.WriteAttributeString("Name", "Application Experience (Compatibility Tab)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Auto Play");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Automatic Maintenance");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Briefcase");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            // Each block is independent of the others, so an entry can be removed by deleting its
            // five lines as a unit. The only condition is that the Start and End calls stay
            // paired.
            writer_Xml.WriteAttributeString("Name", "Calculator");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Character Map");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Cleartype Tuner");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Diagnostics Troubleshooting Wizard");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            // This entry comes before "Disk Image Burning Tool" below, which shows that output
            // order is simply call order and not sorted by Name. Anything that needs a sorted list
            // has to sort after reading.
            writer_Xml.WriteAttributeString("Name", "Disk Space Cleaner");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Disk Image Burning Tool");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Disk Quota");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Display Switch");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            // Names are written as plain display text with no identifier or key attribute
            // alongside. The Name string is therefore the only field that tells these entries
            // apart in the output.
            writer_Xml.WriteAttributeString("Name", "Help and Support");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Imapi");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Input Method Editor");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Natural Languages");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Notepad");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "On Screen Keyboard");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Open With");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Paint");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Private Character Editor");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            // No code here checks whether a Name already appeared earlier. Adding a block with a
            // repeated Name would write a second element with identical attributes.
            writer_Xml.WriteAttributeString("Name", "Recovery Drive Creator");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Run Legacy CPL Elevated");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Screen Magnifier");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Screen Reader");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Set Program Access and Defaults");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Snipping Tool");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Sound Recorder");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            // Every block repeats the same three attribute names in the same order: Category,
            // Name, Selected. Attribute order has no meaning in XML, but keeping it uniform keeps
            // the written lines easy to compare.
            writer_Xml.WriteAttributeString("Name", "Spell Checking");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Steps Recorder");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Sticky Notes");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "System Restore");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            // The six Tablet PC entries starting here share a name prefix but are separate sibling
            // elements. No grouping element is written around them, so any grouping would have to
            // come from the Name text.
            writer_Xml.WriteAttributeString("Name", "Tablet PC (Engine)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Tablet PC (Flick Learning Wizard)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Tablet PC (Journal)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Tablet PC (Keyboard Input Panel)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Tablet PC (Math Input Panel)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Tablet PC (Text Prediction)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            // Spaces within a Name are kept as written, so "Time and Date" is stored with its
            // spaces. It does not match a spelling without them.
            writer_Xml.WriteAttributeString("Name", "Time and Date");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Webcam Experience");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Welcome Center");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Windows Contacts");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Windows Easy Transfer");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Windows Features");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            // This is the longest Name in the list. Attribute values have no length limit in the
            // writer, so it is written whole with its parenthesised part.
            writer_Xml.WriteAttributeString("Name", "Windows Features On Demand User Experience (FONDUE)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Windows Mail");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            // Like every other entry, this one is written unselected here. A different initial
            // state would require changing the Selected literal in this block only.
            writer_Xml.WriteAttributeString("Name", "Windows Recovery Environment");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Windows Sidebar");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            // "Wordpad" and "Write" below are distinct Name strings and produce separate elements.
            // No prefix or similarity between names causes them to merge.
            writer_Xml.WriteAttributeString("Name", "Wordpad");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            writer_Xml.WriteAttributeString("Name", "Write");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Accessories");
            // This is the last entry; once its element is closed the method returns. The writer is
            // then left positioned after this sibling, with the enclosing element still open for
            // the caller to continue or end.
            writer_Xml.WriteAttributeString("Name", "Zip");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
        }
        #endregion
    }
}
