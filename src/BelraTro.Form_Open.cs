#pragma warning disable 1591

namespace BelraTro
{
    partial class Form_Open
    {
        /// <summary>
        /// Emits the 21 entries whose Category is "Remove - Multimedia", in the order written
        /// below. The entries are hard-coded, so adding or renaming one means editing the literal
        /// Name here, and anything that later looks entries up by Name has to use identical text.
        /// </summary>
        private void Composants_Remove_Multimedia()
        {
            // Every entry follows the same five-call pattern: start an "Element", add Category,
            // Name and Selected in that order, then end it. Attributes must be written after the
            // start call and before the end call, because the writer accepts attributes only while
            // the element's start tag is still open.
            writer_Xml.WriteStartElement("Element");
            // Category is repeated on each entry instead of being written once on a parent, so
            // every Element carries its own group label and can be read without knowing which
            // method produced it.
            writer_Xml.WriteAttributeString("Category", "Remove - Multimedia");
            writer_Xml.WriteAttributeString("Name", "DVD-Video Playback");
            // Selected is written as the text "false", not as a typed boolean, so a consumer
            // receives a string and must parse it; every entry in this file starts out unselected.
            writer_Xml.WriteAttributeString("Selected", "false");
            // Ending the element here with no content yields an empty Element. Omitting any end
            // call would nest the following entries inside this one instead of making them
            // siblings.
            writer_Xml.WriteEndElement();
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
            // Names are written verbatim, including spaces and parentheses; the writer escapes
            // attribute-value characters that need it, so the text can be edited without
            // hand-escaping.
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
            // The four "Mobile PC (...)" entries are separate Elements that share only a name
            // prefix; nothing groups them beyond the common Category.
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
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Multimedia");
            writer_Xml.WriteAttributeString("Name", "Windows System Assessment Tool (WinSAT)");
            writer_Xml.WriteAttributeString("Selected", "false");
            // After the 21st entry the writer is back at the depth it had on entry, ready for the
            // caller's next method or closing tag.
            writer_Xml.WriteEndElement();
        }

        /// <summary>
        /// Emits the 7 entries with Category "Remove - Network", using the same sequence as the
        /// multimedia list: start, three attributes, end.
        /// </summary>
        private void Composants_Remove_Network()
        {
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Network");
            // Output order matches call order, so this is the first Network element a reader meets
            // after whatever the caller wrote before this method.
            writer_Xml.WriteAttributeString("Name", "Adobe Flash for Windows");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Network");
            writer_Xml.WriteAttributeString("Name", "Internet Explorer (Developer Tools)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Network");
            writer_Xml.WriteAttributeString("Name", "Internet Explorer (Engine)");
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
            writer_Xml.WriteAttributeString("Name", "Smart Screen");
            writer_Xml.WriteAttributeString("Selected", "false");
            // Last of the 7 Network entries. The method writes no wrapper element, so grouping by
            // category relies only on the Category attribute.
            writer_Xml.WriteEndElement();
        }

        /// <summary>
        /// Emits the 27 entries with Category "Remove - Themes", each as its own Element: cursor
        /// sets, icons, lock-screen pictures, screensavers, sounds, themes and wallpapers.
        /// </summary>
        private void Composants_Remove_Themes()
        {
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            // The Cursors, Themes and Wallpapers names use an en dash "–" after the group word.
            // The Icons, Lockscreen and Screensavers names and the Category value use a plain
            // hyphen, so any exact comparison on Name must reproduce the same character.
            writer_Xml.WriteAttributeString("Name", "Cursors – Aero (M)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Cursors – Aero (L)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            // Size variants of a cursor set are separate entries distinguished only by the suffix
            // in parentheses, such as (M), (L) or (XL), so each size can be flagged on its own.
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
            writer_Xml.WriteAttributeString("Name", "Cursors – Standard");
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
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            // From here the separator switches to a plain hyphen, which holds for the icon,
            // lock-screen and screensaver entries.
            writer_Xml.WriteAttributeString("Name", "Icons - More Icons");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            writer_Xml.WriteAttributeString("Name", "Lockscreen - Pictures");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            // The six "Screensavers - ..." entries are written consecutively, so they stay
            // adjacent in the output; reordering these calls reorders the file.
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
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            // "Sounds" is the only Themes entry whose Name has no separator at all.
            writer_Xml.WriteAttributeString("Name", "Sounds");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Themes");
            // The en dash separator returns for the Themes and Wallpapers entries and continues to
            // the end of the list.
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
            // Closing the 27th entry ends the method with the writer at its starting depth, as in
            // the other two methods.
            writer_Xml.WriteEndElement();
        }
    }
}

#pragma warning restore 1591
