/*
 * Writes a fixed list of 49 keyboard entries into the XML output held in the form's writer_Xml
 * field, in alphabetical order of their display names. Each entry is one Element with the
 * attributes Category, Name, Selected and Value, always written in that order. The only outside
 * input read is Mount_Language.Text, which decides whether an entry is marked Selected "DEFAULT"
 * instead of "false". The method opens and closes each Element itself but never opens or closes an
 * enclosing element, so the caller must have the writer inside a parent element, because an XML
 * document allows only one root, and must close that parent afterwards.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Open : Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing; its whole effect is the sequence of writes to
        /// writer_Xml. Of the 49 entries, 37 compare Mount_Language.Text with one culture string
        /// using C# string equality, which is ordinal and case-sensitive, and the other 12 are
        /// hard-coded to "false". The 37 compared strings all differ, so at most one entry ends up
        /// DEFAULT. When the text matches none of them, for example an empty string, null or
        /// "en-AU", every entry is written as "false".
        /// </summary>
        void Composants_Remove_Keyboards()
        {
            // Remove keyboards

            writer_Xml.WriteStartElement("Element");
            // The same Category text is repeated in all 49 blocks. A change to it must be made in
            // every block, including the spaces around the hyphen, or the entries end up split
            // across two category values.
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            // Name is a display label only. Nothing here derives it from, or checks it against,
            // the Value or the culture string, so the three must be kept consistent by hand.
            writer_Xml.WriteAttributeString("Name", "Albanian");
            // Albanian has no culture test, so it is written unselected whatever
            // Mount_Language.Text holds. The same holds for Armenian, Azeri, Belarusian, Belgian,
            // French (Switzerland), German (S), Icelandic, Macedonian, Persian, Tajik and
            // Vietnamese: 12 entries in all.
            writer_Xml.WriteAttributeString("Selected", "false");
            // Value is written verbatim as a four-character string, with no parsing, validation or
            // uniqueness check. As listed, no two of the 49 Value strings are the same.
            writer_Xml.WriteAttributeString("Value", "041c");
            // Closing here, after all four attributes, keeps each entry a separate sibling. If a
            // close were left out, every later Element would be nested inside this one.
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            // Arabic is the first entry whose Selected value depends on the mounted language. Each
            // branch writes the Selected attribute exactly once, so every element carries one
            // Selected attribute whichever way the test goes.
            writer_Xml.WriteAttributeString("Name", "Arabic");
            // The comparison is exact. "ar-SA" marks this entry DEFAULT, while "ar-sa", "ar-SA "
            // with a trailing space, or another culture such as "ar-EG" all fall to the else
            // branch.
            if (Mount_Language.Text == "ar-SA")
            {
                // The spellings differ in case: "DEFAULT" is uppercase and the other state is
                // lowercase "false". Both are written exactly as they appear here.
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            // Value comes after Selected in both branches, which keeps the attribute order the
            // same as in the unconditional entries.
            writer_Xml.WriteAttributeString("Value", "0401");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Armenian");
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
            // Belgian has no test. Inputs such as "nl-BE" or "fr-BE" are not equal to "nl-NL" or
            // "fr-FR", so they leave every entry in the list at "false".
            writer_Xml.WriteAttributeString("Name", "Belgian");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteAttributeString("Value", "080c");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Bulgarian");
            // Mount_Language.Text is read afresh at each of the 37 tests; the method keeps no
            // local copy of it.
            if (Mount_Language.Text == "bg-BG")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "0402");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Chinese (HK)");
            // The three Chinese entries are told apart only by the culture string. With
            // Mount_Language.Text equal to "zh-TW", Chinese (HK) and Chinese (S) get "false" and
            // Chinese (T) gets DEFAULT with Value "0404".
            if (Mount_Language.Text == "zh-HK")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "0c04");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Chinese (S)");
            // "zh-CN" selects only this block. The neighbouring tests use "zh-HK" and "zh-TW", so
            // exactly one of the three can match.
            if (Mount_Language.Text == "zh-CN")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "0804");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Chinese (T)");
            if (Mount_Language.Text == "zh-TW")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "0404");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Croatian");
            // Every conditional block has the same shape: one string test, and one Selected
            // attribute in each branch. Adding a new language means copying that whole shape, not
            // just the if line.
            if (Mount_Language.Text == "hr-HR")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "041a");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Czech");
            if (Mount_Language.Text == "cs-CZ")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "0405");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Danish");
            if (Mount_Language.Text == "da-DK")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "0406");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Dutch");
            if (Mount_Language.Text == "nl-NL")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "0413");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "English (UK)");
            // English (UK) and English (US) are separate entries keyed on "en-GB" and "en-US". Any
            // other English culture, such as "en-AU", selects neither, so the whole list is
            // written without a DEFAULT.
            if (Mount_Language.Text == "en-GB")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "0809");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "English (US)");
            if (Mount_Language.Text == "en-US")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "0409");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Estonian");
            if (Mount_Language.Text == "et-EE")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "0425");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Finnish");
            if (Mount_Language.Text == "fi-FI")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "040b");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "French");
            // Only "fr-FR" selects French. No other French culture string is tested anywhere in
            // this method.
            if (Mount_Language.Text == "fr-FR")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "040c");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "French (Switzerland)");
            // French (Switzerland) has no test even though French does. A mounted text such as
            // "fr-CH" therefore matches nothing, and all 49 entries are written as "false".
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteAttributeString("Value", "100c");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "German (G)");
            // Only the exact text "de-DE" makes German (G) the DEFAULT. German (S), just below, is
            // never selected.
            if (Mount_Language.Text == "de-DE")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "0407");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "German (S)");
            // German (S) is written as "false" whatever Mount_Language.Text holds, including
            // "de-DE".
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteAttributeString("Value", "0807");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Greek");
            if (Mount_Language.Text == "el-GR")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "0408");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Hebrew");
            // "he-IL" is the only string that selects Hebrew. The comparison is case-sensitive, so
            // "he-il" leaves it "false".
            if (Mount_Language.Text == "he-IL")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "040d");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Hungarian");
            if (Mount_Language.Text == "hu-HU")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "040e");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Icelandic");
            // Icelandic is one of the 12 entries with no culture test, so it is always emitted
            // unselected.
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteAttributeString("Value", "040f");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Italian");
            if (Mount_Language.Text == "it-IT")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "0410");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Japanese");
            if (Mount_Language.Text == "ja-JP")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "0411");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Korean");
            if (Mount_Language.Text == "ko-KR")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "0412");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Latvian");
            if (Mount_Language.Text == "lv-LV")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "0426");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Lithuanian");
            if (Mount_Language.Text == "lt-LT")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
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
            // The test text is "nb-NO". Inputs such as "no-NO" or "nn-NO" are not equal to it, so
            // they leave Norwegian at "false".
            if (Mount_Language.Text == "nb-NO")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "0414");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Persian");
            // Persian has no test, so it stays "false" even when Mount_Language.Text holds a
            // Persian culture string.
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteAttributeString("Value", "0446");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Polish");
            if (Mount_Language.Text == "pl-PL")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "0415");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Portuguese (B)");
            // The two Portuguese entries work like the Chinese ones. "pt-BR" selects Portuguese
            // (B) with Value "0416", while "pt-PT" selects Portuguese (P) with Value "0816".
            if (Mount_Language.Text == "pt-BR")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "0416");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Portuguese (P)");
            if (Mount_Language.Text == "pt-PT")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "0816");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Romanian");
            if (Mount_Language.Text == "ro-RO")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "0418");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Russian");
            if (Mount_Language.Text == "ru-RU")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "0419");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Serbian");
            // Serbian is the only test with a three-part culture string. "sr-Latn-RS",
            // "sr-Cyrl-CS" or plain "sr" all differ from "sr-Latn-CS" and fall to the else branch.
            if (Mount_Language.Text == "sr-Latn-CS")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "081a");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Slovak");
            if (Mount_Language.Text == "sk-SK")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "041b");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Slovenian");
            if (Mount_Language.Text == "sl-SI")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "0424");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Spanish");
            if (Mount_Language.Text == "es-ES")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "040a");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Swedish");
            // Sweden's entry follows the same pattern: exact text "sv-SE" gives DEFAULT, and
            // anything else gives "false".
            if (Mount_Language.Text == "sv-SE")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "041d");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Tajik");
            // Tajik is written unselected in every case.
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteAttributeString("Value", "0428");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Thai");
            if (Mount_Language.Text == "th-TH")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "041e");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Turkish");
            if (Mount_Language.Text == "tr-TR")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "041f");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Ukrainian");
            // Ukrainian is the last entry with a culture test. Below it, only the unconditional
            // Vietnamese block remains.
            if (Mount_Language.Text == "uk-UA")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "0422");
            writer_Xml.WriteEndElement();

            // Vietnamese is the 49th and final Element, written after the last conditional entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Keyboards");
            writer_Xml.WriteAttributeString("Name", "Vietnamese");
            // Vietnamese is one of the 12 entries that is always "false", because it has no
            // culture test.
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteAttributeString("Value", "042a");
            // This close ends only the Vietnamese element. The enclosing element opened by the
            // caller is still open when the method returns, so the caller must close it.
            writer_Xml.WriteEndElement();
        }
    }
}
