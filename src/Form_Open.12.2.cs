/*
 * Writes a fixed list of Element entries, all in the "Remove - Keyboards" category, to the
 * writer_Xml XmlWriter, one per named keyboard, each with a Name, a Selected flag and a
 * four-character Value string. The only input is the text of the Mount_Language control: an entry
 * whose culture tag matches that text exactly gets Selected="DEFAULT", and every other entry gets
 * "false". The method neither opens nor closes the writer or any enclosing element, so the caller
 * must have writer_Xml open inside a parent element before the call and must close that parent
 * afterwards. Entries come out in the order of the calls below, which is alphabetical by Name.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Open : Form
    {
        #region Xml
        /// <summary>
        /// Emits 48 sibling Element entries with no child content; each block is one
        /// WriteStartElement, four WriteAttributeString calls and one WriteEndElement. Because the
        /// tags compared below are all different, at most one entry can be DEFAULT per call; if
        /// Mount_Language.Text is empty or holds a tag not listed, such as "en-AU", every entry is
        /// written as "false".
        /// </summary>
        private void Composants_Remove_Keyboards()
        {
            // Each WriteStartElement must be matched by the WriteEndElement at the end of its
            // block; dropping one would nest every later Element inside this one instead of
            // writing them as siblings.
            writer_Xml.WriteStartElement("Element");
            // Attributes must be written before any content of the element, which is why all four
            // come straight after WriteStartElement; XmlWriter throws InvalidOperationException
            // for an attribute written after content.
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Albanian");
            writer_Xml.WriteAttributeString("Selected", "false");
            // Value is a string literal, not a number, so the leading zero and the lower-case
            // letters reach the output exactly as typed, for example Value="041c".
            writer_Xml.WriteAttributeString("Value", "041c");
            // With no content written, WriteEndElement closes the element in short form, so this
            // block yields <Element Category="Remove - Keyboards" Name="Albanian" Selected="false"
            // Value="041c" />.
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Arabic");
            // The comparison is C# string ==, which is ordinal and case-sensitive, so "ar-SA"
            // matches but "ar-sa", or "ar-SA" with a trailing space, leaves this entry at "false".
            if (Mount_Language.Text == "ar-SA")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0401");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Armenian");
            // Armenian has no culture test, so its Selected is "false" whatever
            // Mount_Language.Text holds; Albanian, Azeri, Belarusian, Belgian, German (S),
            // Icelandic, Macedonian, Persian, Tajik and Vietnamese are written the same way.
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteAttributeString("Value", "042b");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Azeri");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteAttributeString("Value", "042c");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Belarusian");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteAttributeString("Value", "0423");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Belgian");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteAttributeString("Value", "080c");
            // Belgian and French are separate entries with different Value strings, and only
            // French is tied to a tag ("fr-FR"), so a text such as "fr-BE" marks neither of them.
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Bulgarian");
            // Worked case: with Mount_Language.Text = "bg-BG" this test is true and Bulgarian is
            // written with Selected="DEFAULT"; every other test in the method is false for that
            // text, so all other entries stay "false".
            if (Mount_Language.Text == "bg-BG")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0402");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Chinese (HK)");
            // The three Chinese entries are told apart only by their tags: "zh-HK", "zh-CN" and
            // "zh-TW" each select exactly one of them, and a text such as "zh-SG" selects none.
            if (Mount_Language.Text == "zh-HK")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0c04");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Chinese (S)");
            // Name "Chinese (S)" is paired with "zh-CN"; Name and the tested tag are independent
            // literals, so renaming an entry does not change which tag selects it.
            if (Mount_Language.Text == "zh-CN")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0804");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Chinese (T)");
            if (Mount_Language.Text == "zh-TW")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0404");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Croatian");
            if (Mount_Language.Text == "hr-HR")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "041a");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Czech");
            if (Mount_Language.Text == "cs-CZ")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0405");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Danish");
            if (Mount_Language.Text == "da-DK")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0406");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Dutch");
            // Only "nl-NL" selects Dutch; "nl-BE" matches no test at all, so the Belgian entry
            // does not pick it up either.
            if (Mount_Language.Text == "nl-NL")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0413");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "English (UK)");
            // "en-GB" selects "English (UK)" and "en-US" selects "English (US)"; nothing links a
            // Name to its tag except sitting in the same block, so the two must be edited
            // together.
            if (Mount_Language.Text == "en-GB")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0809");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "English (US)");
            if (Mount_Language.Text == "en-US")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0409");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            // The Category text is repeated as a literal in every block rather than taken from one
            // shared value, so a typo in a copied block would put that entry in a different
            // category.
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Estonian");
            if (Mount_Language.Text == "et-EE")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0425");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Finnish");
            if (Mount_Language.Text == "fi-FI")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "040b");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "French");
            // Worked case: for "fr-FR" only this test passes, giving <Element Category="Remove -
            // Keyboards" Name="French" Selected="DEFAULT" Value="040c" />, while Belgian, written
            // before it, stays "false".
            if (Mount_Language.Text == "fr-FR")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "040c");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "German (G)");
            // German (G) is matched on "de-DE" only; German (S) below has no test, so "de-CH",
            // "de-AT" or any other German tag marks no German entry.
            if (Mount_Language.Text == "de-DE")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0407");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "German (S)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteAttributeString("Value", "0807");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Greek");
            if (Mount_Language.Text == "el-GR")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0408");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Hebrew");
            if (Mount_Language.Text == "he-IL")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "040d");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Hungarian");
            if (Mount_Language.Text == "hu-HU")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "040e");
            writer_Xml.WriteEndElement();

            // Icelandic is one of the entries with a fixed "false" and no test, so no value of
            // Mount_Language.Text can make it DEFAULT.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Icelandic");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteAttributeString("Value", "040f");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Italian");
            // Tags are compared with their hyphen, so a text written with an underscore, such as
            // "it_IT", matches nothing here.
            if (Mount_Language.Text == "it-IT")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0410");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Japanese");
            // For "ja-JP" the output of this block is <Element Category="Remove - Keyboards"
            // Name="Japanese" Selected="DEFAULT" Value="0411" />; note that DEFAULT is upper case
            // while the other value, false, is lower case.
            if (Mount_Language.Text == "ja-JP")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0411");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Korean");
            if (Mount_Language.Text == "ko-KR")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0412");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Latvian");
            if (Mount_Language.Text == "lv-LV")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0426");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Lithuanian");
            if (Mount_Language.Text == "lt-LT")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0427");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Macedonian");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteAttributeString("Value", "042f");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Norwegian");
            // Norwegian is matched on "nb-NO" only; "no-NO" and "nn-NO" compare unequal and leave
            // it at "false".
            if (Mount_Language.Text == "nb-NO")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0414");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Persian");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteAttributeString("Value", "0446");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Polish");
            if (Mount_Language.Text == "pl-PL")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0415");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Portuguese (B)");
            // "pt-BR" selects Portuguese (B) and the next block's "pt-PT" selects Portuguese (P);
            // since these are different literals, the two can never both be DEFAULT.
            if (Mount_Language.Text == "pt-BR")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0416");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Portuguese (P)");
            if (Mount_Language.Text == "pt-PT")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0816");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Romanian");
            if (Mount_Language.Text == "ro-RO")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0418");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Russian");
            // The tests are separate if statements, not an else-if chain, so every test runs
            // whatever matched before it; the at-most-one-DEFAULT rule rests only on the tags
            // being distinct, and a second block testing "ru-RU" would yield two DEFAULT entries.
            if (Mount_Language.Text == "ru-RU")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0419");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Serbian");
            // Serbian matches only the three-part tag "sr-Latn-CS"; forms such as "sr-Latn-RS" or
            // "sr-Cyrl-CS" compare unequal and leave Serbian at "false".
            if (Mount_Language.Text == "sr-Latn-CS")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "081a");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Slovak");
            if (Mount_Language.Text == "sk-SK")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "041b");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Slovenian");
            if (Mount_Language.Text == "sl-SI")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0424");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Spanish");
            // Only "es-ES" selects Spanish; other Spanish tags such as "es-MX" reach no test and
            // every entry stays "false".
            if (Mount_Language.Text == "es-ES")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "040a");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Swedish");
            if (Mount_Language.Text == "sv-SE")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "041d");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Tajik");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteAttributeString("Value", "0428");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Thai");
            if (Mount_Language.Text == "th-TH")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "041e");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Turkish");
            // Because == compares ordinally, without the current culture, no Turkish casing rules
            // for the letter i can make a differently cased tag match here.
            if (Mount_Language.Text == "tr-TR")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "041f");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Ukrainian");
            if (Mount_Language.Text == "uk-UA")
            { writer_Xml.WriteAttributeString("Selected", "DEFAULT"); }
            else
            { writer_Xml.WriteAttributeString("Selected", "false"); }
            writer_Xml.WriteAttributeString("Value", "0422");
            writer_Xml.WriteEndElement();

            // Vietnamese is the last entry and is always "false"; after its WriteEndElement the
            // writer is back inside whatever parent element the caller opened, ready for the
            // caller's next element or its closing call.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Vietnamese");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteAttributeString("Value", "042a");
            writer_Xml.WriteEndElement();
        }
        #endregion Xml
    }
}
