/*
 * Copies the saved choices from an extracted BelraTro.wccf XML file into the Temp.xml working
 * document in the apps folder. It then rewrites some status values to "OK". Both files must exist
 * before anything happens. Each Element in Temp.xml is paired with each Element in the wccf file
 * whose second attribute (the item name) holds the same text. The first attribute of the wccf
 * element (its category) decides how many value attributes are copied across. Attributes are read
 * by position, not by name, so both files must keep the same attribute order. Temp.xml is written
 * back to disk after every single change.
 */
namespace BelraTro
{
    public partial class Form_Remover : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes no arguments and returns nothing; its inputs are the Folder_Apps and
        /// Folder_Extract fields, and its only output is the rewritten Temp.xml. If either file is
        /// missing it returns without doing anything. A file that exists but is not well-formed XML
        /// makes Load throw, and nothing here catches it.
        /// </summary>
        private void WCCF_Transfer_XML()
        {
            int sourceIndex;
            // Xml_Element_Source holds the Element nodes from the wccf file and Xml_Element_Output
            // holds those from Temp.xml. The nested loops below walk every output/source pair.
            System.Xml.XmlNodeList Xml_Element_Source, Xml_Element_Output;
            int outputIndex;
            System.Xml.XmlDocument Xml_Temp = null;
            int ik;
            System.Xml.XmlDocument Xml_WCCF = null;
            System.Xml.XmlElement Xml_Root = null;
            Xml_Element_Output = null;
            Xml_Element_Source = null;

            // Both paths are built by appending a backslash and a fixed file name to a folder
            // field. A null folder turns into an empty string through the "" + concatenation, so
            // the test then checks "\Temp.xml" at the root of the current drive. The same path
            // expression is rebuilt for every Load and Save below.
            if ((System.IO.File.Exists(string.Concat("" + this.Folder_Apps, "\\Temp.xml"))) && (System.IO.File.Exists(string.Concat("" + this.Folder_Extract, "\\BelraTro.wccf"))))
            {
                Xml_Temp = new System.Xml.XmlDocument();
                // Clearing the resolver stops Load from fetching external DTDs or entities that
                // the file refers to. Only the file's own content is parsed.
                Xml_Temp.XmlResolver = null;
                Xml_Temp.Load(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                Xml_WCCF = new System.Xml.XmlDocument();
                Xml_WCCF.XmlResolver = null;
                // The wccf file is only read and never saved here. All changes go into Xml_Temp.
                Xml_WCCF.Load(string.Concat("" + this.Folder_Extract, "\\BelraTro.wccf"));
                // Starting the source search from the document element covers every Element at any
                // depth of the wccf file. GetElementsByTagName matches descendants, not just
                // direct children.
                Xml_Root = Xml_WCCF.DocumentElement;
                // The output list is live: it reflects Temp.xml as edits happen. Only attribute
                // values are changed, never nodes, so its count stays fixed while the loop runs.
                Xml_Element_Output = Xml_Temp.GetElementsByTagName("Element");
                // Outer loop over the target elements. If Temp.xml has no Element nodes, nothing
                // is copied and the file is never saved.
                for (outputIndex = 0; outputIndex < Xml_Element_Output.Count; outputIndex++)
                {
                    // The source list is fetched again for each output element. It is the same set
                    // each time because the wccf document is never modified.
                    Xml_Element_Source = Xml_Root.GetElementsByTagName("Element");
                    // Inner loop over every source element. Every matching source element is
                    // applied in document order, not just the first one. If two wccf elements
                    // share a name under different categories, the later one's values are the ones
                    // left in the output.
                    for (sourceIndex = 0; sourceIndex < Xml_Element_Source.Count; sourceIndex++)
                    {
                        // Match rule: the source category (attribute 0) must be one of the known
                        // names below, and the source name (attribute 1) must equal the output
                        // name (attribute 1). The output element's own category is not compared.
                        // For example, a source with category "Appearance" and name "Wallpaper"
                        // updates any Temp.xml element named "Wallpaper". Attributes.Item returns
                        // null for an index past the end, so a source or output element with too
                        // few attributes makes the InnerText access throw.
                        if (((Xml_Element_Source.Item(sourceIndex).Attributes.Item(0).InnerText) == "Appearance") && ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == (Xml_Element_Output.Item(outputIndex).Attributes.Item(1).InnerText)))
                        {
                            // Appearance items carry two values, in attributes 2 and 3. The Concat
                            // with empty strings yields the same text as the source attribute.
                            Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                            Xml_Element_Output.Item(outputIndex).Attributes.Item(3).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(3).InnerText, "");
                            // Saving inside the loop means that if a later step throws, Temp.xml
                            // on disk already holds every change made so far. The final file
                            // content is the same as one save at the end.
                            Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                        }
                        // Features items are handled exactly like Appearance: attributes 2 and 3
                        // are copied from source to output.
                        if (((Xml_Element_Source.Item(sourceIndex).Attributes.Item(0).InnerText) == "Features") && ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == (Xml_Element_Output.Item(outputIndex).Attributes.Item(1).InnerText)))
                        {
                            Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                            Xml_Element_Output.Item(outputIndex).Attributes.Item(3).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(3).InnerText, "");
                            Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                        }
                        // Each "Remove - …" category from here down carries a single value. Only
                        // attribute 2 is copied, so attribute 3 of the output element keeps
                        // whatever Temp.xml already had.
                        if (((Xml_Element_Source.Item(sourceIndex).Attributes.Item(0).InnerText) == "Remove - Accessories") && ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == (Xml_Element_Output.Item(outputIndex).Attributes.Item(1).InnerText)))
                        {
                            Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                            Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                        }
                        // Same single-value copy as above, applied to the Control Panels removal
                        // category.
                        if (((Xml_Element_Source.Item(sourceIndex).Attributes.Item(0).InnerText) == "Remove - Control Panels") && ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == (Xml_Element_Output.Item(outputIndex).Attributes.Item(1).InnerText)))
                        {
                            Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                            Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                        }
                        // Same single-value copy, applied to the Drivers removal category.
                        if (((Xml_Element_Source.Item(sourceIndex).Attributes.Item(0).InnerText) == "Remove - Drivers") && ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == (Xml_Element_Output.Item(outputIndex).Attributes.Item(1).InnerText)))
                        {
                            Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                            Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                        }
                        // Same single-value copy, applied to the Fonts removal category.
                        if (((Xml_Element_Source.Item(sourceIndex).Attributes.Item(0).InnerText) == "Remove - Fonts") && ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == (Xml_Element_Output.Item(outputIndex).Attributes.Item(1).InnerText)))
                        {
                            Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                            Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                        }
                        // Same single-value copy, applied to the Keyboards removal category.
                        if (((Xml_Element_Source.Item(sourceIndex).Attributes.Item(0).InnerText) == "Remove - Keyboards") && ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == (Xml_Element_Output.Item(outputIndex).Attributes.Item(1).InnerText)))
                        {
                            Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                            Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                        }
                        // Same single-value copy, applied to the Languages removal category.
                        if (((Xml_Element_Source.Item(sourceIndex).Attributes.Item(0).InnerText) == "Remove - Languages") && ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == (Xml_Element_Output.Item(outputIndex).Attributes.Item(1).InnerText)))
                        {
                            Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                            Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                        }
                        // Same single-value copy, applied to the Modern UI Apps removal category.
                        if (((Xml_Element_Source.Item(sourceIndex).Attributes.Item(0).InnerText) == "Remove - Modern UI Apps") && ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == (Xml_Element_Output.Item(outputIndex).Attributes.Item(1).InnerText)))
                        {
                            Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                            Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                        }
                        // Same single-value copy, applied to the Multimedia removal category.
                        if (((Xml_Element_Source.Item(sourceIndex).Attributes.Item(0).InnerText) == "Remove - Multimedia") && ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == (Xml_Element_Output.Item(outputIndex).Attributes.Item(1).InnerText)))
                        {
                            Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                            Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                        }
                        // Same single-value copy, applied to the Network removal category.
                        if (((Xml_Element_Source.Item(sourceIndex).Attributes.Item(0).InnerText) == "Remove - Network") && ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == (Xml_Element_Output.Item(outputIndex).Attributes.Item(1).InnerText)))
                        {
                            Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                            Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                        }
                        // Same single-value copy, applied to the Themes removal category.
                        if (((Xml_Element_Source.Item(sourceIndex).Attributes.Item(0).InnerText) == "Remove - Themes") && ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == (Xml_Element_Output.Item(outputIndex).Attributes.Item(1).InnerText)))
                        {
                            Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                            Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                        }
                        // Tweaks also copy only attribute 2. These values are among those the
                        // final pass may turn into "OK".
                        if (((Xml_Element_Source.Item(sourceIndex).Attributes.Item(0).InnerText) == "Tweaks") && ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == (Xml_Element_Output.Item(outputIndex).Attributes.Item(1).InnerText)))
                        {
                            Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                            Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                        }
                        // Optimizations follow the same single-attribute copy as Tweaks.
                        if (((Xml_Element_Source.Item(sourceIndex).Attributes.Item(0).InnerText) == "Optimizations") && ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == (Xml_Element_Output.Item(outputIndex).Attributes.Item(1).InnerText)))
                        {
                            Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                            Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                        }
                        // Services carry two values, so attributes 2 and 3 are both copied, as for
                        // Appearance.
                        if (((Xml_Element_Source.Item(sourceIndex).Attributes.Item(0).InnerText) == "Services") && ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == (Xml_Element_Output.Item(outputIndex).Attributes.Item(1).InnerText)))
                        {
                            Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                            Xml_Element_Output.Item(outputIndex).Attributes.Item(3).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(3).InnerText, "");
                            Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                        }
                        // System items also copy attributes 2 and 3.
                        if (((Xml_Element_Source.Item(sourceIndex).Attributes.Item(0).InnerText) == "System") && ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == (Xml_Element_Output.Item(outputIndex).Attributes.Item(1).InnerText)))
                        {
                            Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                            Xml_Element_Output.Item(outputIndex).Attributes.Item(3).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(3).InnerText, "");
                            Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                        }
                        // Unattended items have a different number of values per item name. After
                        // the shared match test, the name is checked again to decide how many
                        // attributes, from 2 up to 6, are copied.
                        if (((Xml_Element_Source.Item(sourceIndex).Attributes.Item(0).InnerText) == "Unattended") && ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == (Xml_Element_Output.Item(outputIndex).Attributes.Item(1).InnerText)))
                        {
                            // Settings such as Computer Name copy two values. The output must have
                            // at least four attributes, or the write to Item(3) throws.
                            if ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == "Computer Name")
                            {
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(3).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(3).InnerText, "");
                                Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                            }
                            // Network Location copies two values, attributes 2 and 3.
                            if ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == "Network Location")
                            {
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(3).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(3).InnerText, "");
                                Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                            }
                            // Power Schemes copies two values, attributes 2 and 3.
                            if ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == "Power Schemes")
                            {
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(3).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(3).InnerText, "");
                                Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                            }
                            // Protect your PC copies two values, attributes 2 and 3.
                            if ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == "Protect your PC")
                            {
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(3).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(3).InnerText, "");
                                Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                            }
                            // Screen Resolution is the widest entry: attributes 2 through 6 are
                            // copied. Both elements therefore need at least seven attributes in
                            // the same order.
                            if ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == "Screen Resolution")
                            {
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(3).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(3).InnerText, "");
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(4).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(4).InnerText, "");
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(5).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(5).InnerText, "");
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(6).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(6).InnerText, "");
                                Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                            }
                            // Serial Number copies two values, attributes 2 and 3.
                            if ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == "Serial Number")
                            {
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(3).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(3).InnerText, "");
                                Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                            }
                            // System Language copies three values, attributes 2 to 4. Both
                            // elements need at least five attributes.
                            if ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == "System Language")
                            {
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(3).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(3).InnerText, "");
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(4).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(4).InnerText, "");
                                Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                            }
                            // System Keyboard copies three values, attributes 2 to 4, the same as
                            // System Language.
                            if ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == "System Keyboard")
                            {
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(3).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(3).InnerText, "");
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(4).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(4).InnerText, "");
                                Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                            }
                            // Text Size (DPI) copies two values, attributes 2 and 3.
                            if ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == "Text Size (DPI)")
                            {
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(3).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(3).InnerText, "");
                                Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                            }
                            // Turn Off Computer Sleep copies two values, attributes 2 and 3.
                            if ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == "Turn Off Computer Sleep")
                            {
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(3).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(3).InnerText, "");
                                Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                            }
                            // Turn Off Display copies two values, attributes 2 and 3.
                            if ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == "Turn Off Display")
                            {
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(3).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(3).InnerText, "");
                                Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                            }
                            // Work Group Name copies two values, attributes 2 and 3.
                            if ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == "Work Group Name")
                            {
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(3).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(3).InnerText, "");
                                Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                            }
                            // Administrator Account carries a single value. Only attribute 2 is
                            // copied.
                            if ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == "Administrator Account")
                            {
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                                Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                            }
                            // Administrator Password copies two values, attributes 2 and 3. The
                            // text is written into Temp.xml exactly as it appears in the wccf
                            // file.
                            if ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == "Administrator Password")
                            {
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(3).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(3).InnerText, "");
                                Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                            }
                            // User Account Name copies three values, attributes 2 to 4. Both
                            // elements need at least five attributes.
                            if ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == "User Account Name")
                            {
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(3).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(3).InnerText, "");
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(4).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(4).InnerText, "");
                                Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                            }
                            // User Password copies two values, attributes 2 and 3, in the same way
                            // as the administrator password.
                            if ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == "User Password")
                            {
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(3).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(3).InnerText, "");
                                Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                            }
                            // The else below pairs only with this Activate Autologon test. Any
                            // Unattended element with another name reaches that branch, which
                            // copies attribute 2 once more and saves again.
                            if ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == "Activate Autologon")
                            {
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(3).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(3).InnerText, "");
                                Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                            }
                            else
                            {
                                Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                                Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                            }
                        }
                        // Presets carry a single value in attribute 2, copied like the removal
                        // categories.
                        if (((Xml_Element_Source.Item(sourceIndex).Attributes.Item(0).InnerText) == "Presets") && ((Xml_Element_Source.Item(sourceIndex).Attributes.Item(1).InnerText) == (Xml_Element_Output.Item(outputIndex).Attributes.Item(1).InnerText)))
                        {
                            Xml_Element_Output.Item(outputIndex).Attributes.Item(2).InnerText = string.Concat("" + Xml_Element_Source.Item(sourceIndex).Attributes.Item(2).InnerText, "");
                            Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                        }
                    }
                }
                // After all copying, the Temp.xml elements are fetched again for a second pass.
                // This pass looks only at attribute 2 and does not use the wccf file.
                Xml_Element_Output = Xml_Temp.GetElementsByTagName("Element");
                // The loop covers every Element in Temp.xml, including those that no source
                // element matched. Values that were already in Temp.xml are therefore normalized
                // as well.
                for (ik = 0; ik < Xml_Element_Output.Count; ik++)
                {
                    // Four exact, case-sensitive values count as selected: "true", "OK", "enable"
                    // and "disable". For example, "disable" becomes "OK" and "true" becomes "OK",
                    // while "false", "True" or an empty string are left unchanged.
                    if (((Xml_Element_Output.Item(ik).Attributes.Item(2).InnerText) == "true") || ((Xml_Element_Output.Item(ik).Attributes.Item(2).InnerText) == "OK") || ((Xml_Element_Output.Item(ik).Attributes.Item(2).InnerText) == "enable") || ((Xml_Element_Output.Item(ik).Attributes.Item(2).InnerText) == "disable"))
                    {
                        // After this pass, attribute 2 of every selected item reads "OK" whatever
                        // word it held before. An element already holding "OK" is rewritten with
                        // the same text and saved again.
                        Xml_Element_Output.Item(ik).Attributes.Item(2).InnerText = "OK";
                        Xml_Temp.Save(string.Concat("" + this.Folder_Apps, "\\Temp.xml"));
                    }
                }
            }
        }
    }
}
