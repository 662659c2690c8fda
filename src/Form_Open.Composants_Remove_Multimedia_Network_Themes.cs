/*
 * Writes a fixed catalogue of removable Windows components as XML through the form's shared
 * writer_Xml field, one Element node per component. Each of the three methods covers one category:
 * multimedia with 22 entries, network with 9 and themes with 26. Every entry follows the same
 * five-call pattern: open Element, write the Category, Name and Selected attributes, then close
 * it. The methods take no parameters and return nothing, so their only effect is what they append
 * to writer_Xml at its current position. Several sibling Element nodes at document level would not
 * be well-formed XML, so the writer must be open and positioned inside an enclosing element when
 * these methods run. Entries appear in the output in call order, and every one is written with
 * Selected set to "false".
 */
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.DirectoryServices;
using System.Security.Principal;

namespace BelraTro
{
    public partial class Form_Open : Form
    {
        /// <summary>
        /// Appends the 22 multimedia entries, all with the Category value "Remove - Multimedia". It
        /// has no branches and reads no state besides writer_Xml, so calling it twice writes every
        /// entry twice, because nothing here checks for names already written.
        /// </summary>
        private void Composants_Remove_Multimedia()
        {
            // The attributes have to follow WriteStartElement before anything else goes into the
            // element. The closing WriteEndElement keeps the next entry a sibling rather than a
            // child. Traced, this first block yields an Element with Category "Remove -
            // Multimedia", Name "DVD-Video Playback", Selected "false" and no content.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Multimedia");
            writer_Xml.WriteAttributeString("Name", "DVD-Video Playback");
            // Selected is written as the text "false", not as a boolean, so whatever reads the
            // output gets a string that it has to compare or parse. Every block in all three
            // methods uses this same literal.
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Each codec shares the prefix "Codec - " with a hyphen-minus. Each format (Indeo5,
            // MP3, MP4, MPEG2, MPEG4, WMA, WMV) gets its own Element and its own Selected
            // attribute rather than sharing one codec entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Multimedia");
            writer_Xml.WriteAttributeString("Name", "Codec - Indeo5");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Multimedia");
            writer_Xml.WriteAttributeString("Name", "Codec - MP3");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Multimedia");
            writer_Xml.WriteAttributeString("Name", "Codec - MP4");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Multimedia");
            writer_Xml.WriteAttributeString("Name", "Codec - MPEG2");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Multimedia");
            writer_Xml.WriteAttributeString("Name", "Codec - MPEG4");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Multimedia");
            writer_Xml.WriteAttributeString("Name", "Codec - WMA");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Multimedia");
            writer_Xml.WriteAttributeString("Name", "Codec - WMV");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Multimedia");
            writer_Xml.WriteAttributeString("Name", "DirectX Diagnostic Tool");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Multimedia");
            writer_Xml.WriteAttributeString("Name", "Games Explorer");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Multimedia");
            writer_Xml.WriteAttributeString("Name", "MIDI Support");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Multimedia");
            writer_Xml.WriteAttributeString("Name", "Miracast");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // The four "Mobile PC (...)" entries differ only in the text inside the parentheses. A
            // lookup by Name needs the full string, parentheses included, because the prefix alone
            // matches all four.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Multimedia");
            writer_Xml.WriteAttributeString("Name", "Mobile PC (Mobility Center)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Multimedia");
            writer_Xml.WriteAttributeString("Name", "Mobile PC (Presentation)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Multimedia");
            writer_Xml.WriteAttributeString("Name", "Mobile PC (Sensors)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Multimedia");
            writer_Xml.WriteAttributeString("Name", "Mobile PC (SideShow)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Multimedia");
            writer_Xml.WriteAttributeString("Name", "Photo Viewer");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Multimedia");
            writer_Xml.WriteAttributeString("Name", "Speech");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Multimedia");
            writer_Xml.WriteAttributeString("Name", "Windows Media Center");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Names are passed as plain strings. Parentheses and spaces need no escaping in an XML
            // attribute, while the writer escapes characters such as an ampersand or a double
            // quote if a name ever contains them.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Multimedia");
            writer_Xml.WriteAttributeString("Name", "Windows Optical Character Recognition (OCR)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Multimedia");
            writer_Xml.WriteAttributeString("Name", "Windows PlayTo");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // To add an entry, copy a whole five-call block. If WriteEndElement is left out, every
            // later Element, including those written by the other two methods, becomes a child of
            // the unclosed one.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Multimedia");
            writer_Xml.WriteAttributeString("Name", "Windows System Assessment Tool (WinSAT)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
        }
        
        /// <summary>
        /// Appends the 9 network entries under Category "Remove - Network", with the same pattern
        /// and the same requirement on the writer's position as the multimedia method. The Category
        /// text is the only grouping value written, so it must stay identical across all nine
        /// blocks.
        /// </summary>
        private void Composants_Remove_Network()
        {
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Network");
            writer_Xml.WriteAttributeString("Name", "Adobe Flash for Windows");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // "Internet Explorer (Engine)" and "Internet Explorer (Developer Tools)" are two
            // distinct entries. Nothing in this code links them, so each has its own Selected
            // attribute in the output.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Network");
            writer_Xml.WriteAttributeString("Name", "Internet Explorer (Engine)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Network");
            writer_Xml.WriteAttributeString("Name", "Internet Explorer (Developer Tools)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Network");
            writer_Xml.WriteAttributeString("Name", "OneDrive");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Network");
            writer_Xml.WriteAttributeString("Name", "Remote Applications");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Network");
            writer_Xml.WriteAttributeString("Name", "Remote Assistance");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Network");
            writer_Xml.WriteAttributeString("Name", "Remote Desktop Connection");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Network");
            writer_Xml.WriteAttributeString("Name", "Sharing (Shell Extensions)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // After this last WriteEndElement the writer is back at the nesting depth it had on
            // entry. Every start call in the method has a matching end call, so the three methods
            // can run one after another without one category ending up nested inside another.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Network");
            writer_Xml.WriteAttributeString("Name", "Smart Screen");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
        }
        /// <summary>
        /// Appends the 26 theme entries under Category "Remove - Themes". Aero, Black and Inverted
        /// each appear as a base, "(L)" and "(XL)" cursor entry. Magnified has only the base entry,
        /// and Standard has only the "(L)" and "(XL)" entries, so searching for a plain "Cursors –
        /// Standard" name finds nothing here.
        /// </summary>
        private void Composants_Remove_Themes()
        {
            // The separator after "Cursors" is an en dash, not the hyphen-minus used in the
            // Category value. The Themes and Wallpapers names use the same en dash, while the
            // Icons, Lockscreen and Screensavers names use a hyphen-minus. Exact string matching
            // on Name must use the same character: "Cursors - Aero" typed with a hyphen does not
            // equal the name written here.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Cursors – Aero");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Cursors – Aero (L)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Cursors – Aero (XL)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Cursors – Black");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Cursors – Black (L)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Cursors – Black (XL)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Cursors – Inverted");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Cursors – Inverted (L)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Cursors – Inverted (XL)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Cursors – Magnified");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Cursors – Standard (L)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Cursors – Standard (XL)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // From here through the Screensavers entries the separator is a hyphen-minus again,
            // unlike the en-dash names before and after this run.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Icons - More Icons");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Lockscreen - Pictures");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // The six screensaver entries (Blank, Bubbles, Mystify, Photo, Ribbons, Text 3D) each
            // get their own element. The space inside "Text 3D" is part of the Name value and has
            // to be kept when matching.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Screensavers - Blank");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Screensavers - Bubbles");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Screensavers - Mystify");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Screensavers - Photo");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Screensavers - Ribbons");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Screensavers - Text 3D");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // "Sounds" has no prefix or separator, so it is the only theme entry whose Name is a
            // single word.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Sounds");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Themes and Wallpapers both contain "Flowers" and "Lines and Colors". Only the prefix
            // before the en dash keeps the Name values distinct, as with "Themes – Flowers" versus
            // "Wallpapers – Flowers".
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Themes – Ease of Access");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Themes – Flowers");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Themes – Lines and Colors");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Wallpapers – Flowers");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Wallpapers – Lines and Colors");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
        }

    }
}
