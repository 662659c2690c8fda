/*
 * Emits a fixed catalogue of removable language packs and built-in apps as flat Element nodes on
 * the form's shared writer_Xml, one start, attributes and end sequence per entry.
 * Composants_Remove_Languages writes 37 entries, each with a display Name, a Selected flag and its
 * culture tag as Value. The entry whose tag equals Mount_Language.Text exactly is flagged DEFAULT
 * and all others false. Composants_Remove_ModernUIApps writes 31 entries whose Selected is always
 * false and which carry no Value. Neither method opens an enclosing element, so one must already
 * be open on writer_Xml, and entries appear in call order.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Open : Form
    {
        /// <summary>
        /// Writes one Element per language in a fixed order, 37 in all, and sets each Selected
        /// attribute by an exact, case-sensitive ordinal comparison of Mount_Language.Text against
        /// that entry's tag. The 37 tags are all different, so at most one element gets DEFAULT. If
        /// the text matches none of them, for instance when it is empty or holds "en-AU" or
        /// "EN-us", every element is written with false. The method only appends to writer_Xml, so
        /// calling it twice writes every language twice.
        /// </summary>
        private void Composants_Remove_Languages()
        {
            // Each entry is a start, four attributes and an end on writer_Xml. The attributes must
            // come after WriteStartElement and before WriteEndElement because they attach to
            // whatever element is open at that moment. Their call order, Category, Name, Selected,
            // Value, is the order they appear in the output.
            writer_Xml.WriteStartElement("Element");
            // The category text is repeated literally in all 37 entries, so a reader filtering by
            // category sees only entries spelled exactly this way; changing it means changing
            // every copy.
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Bulgaria");
            // Traced example: with Mount_Language.Text equal to "bg-BG" this test is true and this
            // element gets DEFAULT, while the 36 later tests compare the same text against other
            // tags and all fail, so those elements get false.
            if (Mount_Language.Text == "bg-BG")
            {
                // The entry matching the mounted language text gets DEFAULT rather than "true", so
                // a consumer can tell it apart from the entries written with false.
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                // Exactly one of the two branches runs, so every language element carries exactly
                // one Selected attribute, never none and never two.
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            // The Value written here and the tag compared in the if above are the same literal.
            // When adding or editing an entry, both must change together, or the element would
            // show one tag while being flagged by another.
            writer_Xml.WriteAttributeString("Value", "bg-BG");
            // Closing each element here, before the next WriteStartElement, keeps the entries as
            // siblings; leaving one open would nest every following entry inside it.
            writer_Xml.WriteEndElement();

            // From here on each entry repeats the same pattern with its own display name and tag;
            // only the two literals change from entry to entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Brazil");
            // pt-BR and the later pt-PT share the language part but differ by region, and the
            // whole-string comparison keeps them apart: a mounted "pt-PT" flags only the Portugal
            // entry, never this one.
            if (Mount_Language.Text == "pt-BR")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "pt-BR");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            // The three Chinese entries differ only by region subtag (HK, CN, TW). The text in
            // parentheses in Name is only a display label and plays no part in the match.
            writer_Xml.WriteAttributeString("Name", "China (HK)");
            if (Mount_Language.Text == "zh-HK")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "zh-HK");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "China (S)");
            if (Mount_Language.Text == "zh-CN")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "zh-CN");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "China (T)");
            if (Mount_Language.Text == "zh-TW")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "zh-TW");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Croatia");
            if (Mount_Language.Text == "hr-HR")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "hr-HR");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Czech Republic");
            // Matching is on the whole tag text, not a prefix, so a mounted text of just "cs"
            // would leave this entry at false, as it would every other entry.
            if (Mount_Language.Text == "cs-CZ")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "cs-CZ");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Denmark");
            if (Mount_Language.Text == "da-DK")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "da-DK");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Estonia");
            if (Mount_Language.Text == "et-EE")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "et-EE");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Finland");
            if (Mount_Language.Text == "fi-FI")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "fi-FI");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "France");
            // Example: Mount_Language.Text "fr-FR" makes this the only DEFAULT entry. A text of
            // "fr-fr" would fail here because the comparison is case-sensitive, and then every
            // entry would be false.
            if (Mount_Language.Text == "fr-FR")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "fr-FR");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Germany");
            if (Mount_Language.Text == "de-DE")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "de-DE");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Greece");
            if (Mount_Language.Text == "el-GR")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "el-GR");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Hungary");
            if (Mount_Language.Text == "hu-HU")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "hu-HU");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Israel");
            if (Mount_Language.Text == "he-IL")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "he-IL");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Italy");
            if (Mount_Language.Text == "it-IT")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "it-IT");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Japan");
            // Every tag in this list has the two-part language-region form, as here, except the
            // Serbian one, which adds a script part.
            if (Mount_Language.Text == "ja-JP")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "ja-JP");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Korea");
            if (Mount_Language.Text == "ko-KR")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "ko-KR");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Latvia");
            if (Mount_Language.Text == "lv-LV")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "lv-LV");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Lithuania");
            if (Mount_Language.Text == "lt-LT")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "lt-LT");
            writer_Xml.WriteEndElement();
           

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Norway");
            // The tag here is "nb-NO" while the Name says Norway, so a mounted text of "no-NO" or
            // "nn-NO" matches nothing, since only this literal is compared.
            if (Mount_Language.Text == "nb-NO")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "nb-NO");
            writer_Xml.WriteEndElement();

            // Output order is call order, not sorted by Name, so Norway is written before
            // Netherlands; anything that needs alphabetical order has to sort the entries itself.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Netherlands");
            if (Mount_Language.Text == "nl-NL")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "nl-NL");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Poland");
            if (Mount_Language.Text == "pl-PL")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "pl-PL");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Portugal");
            if (Mount_Language.Text == "pt-PT")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "pt-PT");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Romania");
            if (Mount_Language.Text == "ro-RO")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "ro-RO");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Russia");
            if (Mount_Language.Text == "ru-RU")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "ru-RU");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Saudi Arabia");
            if (Mount_Language.Text == "ar-SA")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "ar-SA");
            writer_Xml.WriteEndElement();


            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Serbia");
            // The Serbian tag has three parts: language, script and region. The comparison needs
            // the full "sr-Latn-CS" text, so a mounted "sr-Latn-RS" or "sr-RS" leaves this entry
            // at false.
            if (Mount_Language.Text == "sr-Latn-CS")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "sr-Latn-CS");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Slovakia");
            if (Mount_Language.Text == "sk-SK")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "sk-SK");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Slovenia");
            if (Mount_Language.Text == "sl-SI")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "sl-SI");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Spain");
            if (Mount_Language.Text == "es-ES")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "es-ES");
            writer_Xml.WriteEndElement();
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Sweden");
            if (Mount_Language.Text == "sv-SE")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "sv-SE");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Thailand");
            if (Mount_Language.Text == "th-TH")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "th-TH");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Turkey");
            if (Mount_Language.Text == "tr-TR")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "tr-TR");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Ukraine");
            if (Mount_Language.Text == "uk-UA")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "uk-UA");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "United Kingdom");
            // en-GB and the following en-US are kept apart only by region, so at most one of the
            // two can be DEFAULT for a given mounted text.
            if (Mount_Language.Text == "en-GB")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "en-GB");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "United States");
            // Last language entry. Because the tags are distinct, no two tests can both succeed,
            // and the order of these tests affects only the order of the output.
            if (Mount_Language.Text == "en-US")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }

            writer_Xml.WriteAttributeString("Value", "en-US");
            // After this end call, no element opened by this method is left open, so writer_Xml is
            // back at the depth it had on entry.
            writer_Xml.WriteEndElement();
        }
        /// <summary>
        /// Writes 31 fixed app entries in the same start, attributes, end shape as the language
        /// list, but with no condition. Nothing is read from the form, Selected is always the
        /// literal false, and no Value is written, so the Name string is the only data that differs
        /// between entries. Like the language method, it only appends to writer_Xml and relies on
        /// an enclosing element already being open.
        /// </summary>
        private void Composants_Remove_ModernUIApps()
        {
            // Attribute order here is Category, Name, Selected. With no separate tag attribute,
            // anything reading these entries has to identify an app by its Name text alone.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Bing Finance");
            // Every app entry starts out false; unlike the language list, no entry here is ever
            // flagged DEFAULT, whatever language is mounted.
            writer_Xml.WriteAttributeString("Selected", "false");
            // Ending each element before the next start keeps all 31 app entries as flat siblings
            // rather than nested elements.
            writer_Xml.WriteEndElement();

            // The next several entries share a common leading word in Name, but each is still a
            // separate element, distinguished only by its full name text.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Bing Food and Drink");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Bing Health And Fitness");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Bing Maps");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Bing News");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Bing Sports");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Bing Travel");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Bing Weather");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Camera here and Lockscreen Camera further down are distinct Name strings and
            // therefore distinct entries; neither is derived from the other.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Camera");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Communication Applications");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "File Manager");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Help And Tips");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            // Names are written exactly as given, including internal spaces and capitals, so a
            // reader comparing by name has to use the same spelling and case.
            writer_Xml.WriteAttributeString("Name", "Immersive Control Panel");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Lockscreen Camera");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Media Play Ready");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Media Viewer");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Reader");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Skype");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Slide to Shutdown");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "VPN Plugins");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Windows Alarms");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Windows Calculator");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Windows Java Script");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Windows Reading");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Windows Scan");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Windows Sound Recorder");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Windows Store");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            // The '+' characters are ordinary attribute text and are written as they stand.
            writer_Xml.WriteAttributeString("Name", "Windows Visual C++ Runtime");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Xbox LIVE Games");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Zune Music");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Last app entry. After its end call, nothing opened by this method remains open, so
            // whatever the caller writes next lands at the depth it had before the call.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Zune Video");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
        }
    }
}
