/*
 * Writes two groups of XML elements through the form's writer_Xml field: one lists culture codes
 * under the category "Remove - Languages", the other lists app names under "Remove - Modern UI
 * Apps". Both methods write flat sibling elements named "Element" at the writer's current depth.
 * Each block opens and closes its own element, so the writer's nesting is the same when a method
 * returns as when it was called. The languages method reads Mount_Language.Text and gives
 * Selected="DEFAULT" to the entry whose code equals it exactly, and "false" to every other entry.
 * The apps method reads no form state and writes a fixed list in which every entry is unselected.
 * writer_Xml must be open and positioned where these elements belong before either method runs,
 * and elements appear in the order the calls are made.
 */
namespace BelraTro
{
    public partial class Form_Open : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes 37 language entries, each with the attributes Category, Name, Selected and Value
        /// in that order. Name is a display label and Value is the culture code. Each block uses
        /// the same code literal in its comparison and in its Value, so an edited entry needs both
        /// changed together. The 37 codes are all distinct, so at most one entry can receive
        /// "DEFAULT". If Mount_Language.Text is empty or matches no code, all 37 entries are
        /// written with "false".
        /// </summary>
        private void Composants_Remove_Languages()
        {          

            // Every block starts an element, writes all of its attributes, then ends it. An
            // XmlWriter cannot take attributes for an element that has already been closed, so the
            // order matters. Nothing here checks for earlier output, so calling the method twice
            // on the same writer appends a second full set of 37 elements.
            writer_Xml.WriteStartElement("Element");
            // All 37 blocks in this method repeat this exact category literal. Changing one
            // character in a single block would give that entry a different Category value from
            // its neighbours.
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Bulgaria");
            // C# string == is an ordinal, case-sensitive comparison of the whole text. "bg-BG"
            // matches, but "bg-bg", "BG-BG" or "bg-BG " with a trailing space do not, and this
            // entry falls through to "false". Mount_Language.Text is read again in every block
            // rather than once before the first.
            if (Mount_Language.Text == "bg-BG")
            {
                // The mounted language is marked with the literal "DEFAULT" rather than "true", so
                // in the output it differs from both a plain selection and the "false" written for
                // every other entry.
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                // Every non-matching case ends here, including an empty Text and a code that
                // differs only in letter case.
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            // Value is written last, after Selected, and repeats the literal compared above. With
            // a mounted language of "bg-BG", this element carries Selected="DEFAULT" and
            // Value="bg-BG".
            writer_Xml.WriteAttributeString("Value", "bg-BG");
            // The element has no content between its start and end, so XmlWriter writes a
            // self-closing tag. With any other mounted language the output is <Element
            // Category="Remove - Languages" Name="Bulgaria" Selected="false" Value="bg-BG" />.
            writer_Xml.WriteEndElement();

            // Every language block follows the same fixed pattern. To add a language, copy a whole
            // block and change the Name, the compared code and the Value, keeping the last two
            // identical.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Brazil");
            // Portugal is a separate entry further down with "pt-PT". Because the comparison is
            // exact, a mounted "pt-BR" marks only Brazil, and Portugal is written with "false".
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
            writer_Xml.WriteAttributeString("Name", "China (HK)");
            // Three entries share the zh prefix: zh-HK here, then zh-CN and zh-TW in the next two
            // blocks. Only whole-string equality is tested, so a mounted "zh-CN" marks China (S)
            // alone and the other two stay "false".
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
            // This entry is selected only when the text is exactly "zh-CN". A prefix such as "zh"
            // or a differently cased "ZH-CN" leaves all three Chinese entries at "false".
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
            // Each block is independent of the others: none reads what an earlier block wrote.
            // Reordering blocks therefore changes only the order of elements in the output, not
            // which entry is marked.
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
            // Name is a country label and Value the code. Here "Israel" pairs with "he-IL", and
            // only the code decides Selected, so renaming the label leaves selection unchanged.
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
            // This entry is selected only when the text is exactly "nb-NO"; any other spelling
            // matches nothing in this method.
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

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Languages");
            writer_Xml.WriteAttributeString("Name", "Netherlands");
            // Elements are written in source order with no sorting at write time, so Norway is
            // written before Netherlands in the output.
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
            // Worked trace for a mounted "ru-RU": the 25 blocks before this one write "false",
            // this one writes "DEFAULT", and the 11 blocks after it write "false". That gives 37
            // elements with exactly one marked.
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
            // This is the only code with three subtags. The comparison covers the full string, so
            // "sr-Latn" alone, or the same script with another region, does not select it.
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
            // The two English entries differ only in region. A mounted "en-GB" marks United
            // Kingdom with "DEFAULT" and writes United States as "false", and the reverse holds
            // for "en-US".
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
            // This is the final language entry. When its end tag is written the method returns,
            // with the writer back at the depth it had on entry and ready for whatever the caller
            // writes next.
            if (Mount_Language.Text == "en-US")
            {
                writer_Xml.WriteAttributeString("Selected", "DEFAULT");
            }
            else
            {
                writer_Xml.WriteAttributeString("Selected", "false");
            }
            writer_Xml.WriteAttributeString("Value", "en-US");
            writer_Xml.WriteEndElement();
        }

        /// <summary>
        /// Writes 33 app entries under their own category literal. Nothing from the form is read,
        /// so every call produces the same elements in the same order. Unlike the language entries,
        /// these carry no Value attribute and no condition: each one always gets Selected="false".
        /// </summary>
        private void Composants_Remove_ModernUIApps()
        {
            // Each app element has three attributes: Category, Name and Selected. Without a Value
            // attribute, the Name string is the only thing that tells one entry from another.
            writer_Xml.WriteStartElement("Element");
            // This category literal differs from the one in the languages method, which keeps app
            // entries apart from language entries in the same output. All 33 blocks below repeat
            // it exactly.
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Bing Finance");
            // Selected is the fixed literal "false" here and in every block of this method, with
            // no check against any form control.
            writer_Xml.WriteAttributeString("Selected", "false");
            // As with the language entries, the empty element is written as a self-closing tag
            // holding three attributes.
            writer_Xml.WriteEndElement();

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

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Camera");
            writer_Xml.WriteAttributeString("Selected", "false");
            // For this entry the written element is <Element Category="Remove - Modern UI Apps"
            // Name="Camera" Selected="false" />.
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Communication Applications");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            // Name values are passed to WriteAttributeString as they stand. The writer escapes
            // characters such as &, < or a double quote in attribute text, so a new name
            // containing them still produces well-formed XML.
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
            // A new app entry is added by copying one complete six-line block and changing only
            // its Name. Leaving out WriteEndElement would nest every later element inside this
            // one.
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
            writer_Xml.WriteAttributeString("Name", "Lockscreen SlideShow");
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
            // Entries are not checked for duplicate names. Two blocks with the same Name would
            // produce two identical elements.
            writer_Xml.WriteAttributeString("Name", "OneNote");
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

            // The writer places these elements in the order they are called, so their position in
            // the output follows this source order exactly.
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
            // The '+' characters need no escaping in XML attribute text, so this name is written
            // unchanged.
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

            // This is the last app entry. Like every block in this method, it closes its own
            // element, so the writer returns to the depth it had when the method was called.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Modern UI Apps");
            writer_Xml.WriteAttributeString("Name", "Zune Video");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();
        }
    }
}
