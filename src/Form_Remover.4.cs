/*
 * Carries option values from the saved BelraTro.wccf into the working Temp.xml; both files are
 * lists of Element nodes read by attribute position. The two folder fields say where the files
 * are, so they must be set before WCCF_Transfer_XML runs. The method compares every Temp.xml
 * Element with every saved Element. The key is the saved entry's category and the option name the
 * two share. On a match it copies a number of positional attributes that depends on the category,
 * then rewrites Temp.xml. A closing pass over Temp.xml replaces four recognised value words with
 * "OK".
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    /// <summary>
    /// Windows Forms form. Set both folder fields before calling WCCF_Transfer_XML: if either file
    /// is absent, the method returns without doing anything and without any error.
    /// </summary>
    public class Form_Remover : System.Windows.Forms.Form
    {
        /// <summary>
        /// Folder that holds Temp.xml, which WCCF_Transfer_XML both loads and rewrites in place. A
        /// null value concatenates as an empty string, so the path becomes "\Temp.xml", the root of
        /// the current drive.
        /// </summary>
        private string Folder_Apps = null;
        /// <summary>
        /// Folder searched for BelraTro.wccf, the saved configuration that WCCF_Transfer_XML
        /// reads but never writes.
        /// </summary>
        private string Folder_Extract = null;

        /// <summary>
        /// Copies saved options from BelraTro.wccf in Folder_Extract into Temp.xml in
        /// Folder_Apps, matching elements by name. It then turns every selected value in Temp.xml
        /// into "OK". Temp.xml must already hold an Element for each option; source options with no
        /// counterpart there are dropped.
        /// </summary>
        private void WCCF_Transfer_XML()
        {
            int I = 0;
            System.Xml.XmlNodeList XMLN_Central2 = null;
            System.Xml.XmlNodeList XMLN_Central1 = null;


            // ***************...Transfer from Central (source) to Temp*******************
            int I1 = 0;


            // XMLD_Central1 is the target (Temp.xml) and XMLD_Central2 the source (BelraTro.wccf).
            // The target document is created here but loaded only once both files are known to
            // exist.
            System.Xml.XmlDocument XMLD_Central1 = new System.Xml.XmlDocument();
            System.Xml.XmlDocument XMLD_Central2 = null;
            System.Xml.XmlElement XML_Central1 = null;



            // Both files must exist, or nothing is read or written. Nothing here catches errors,
            // so malformed XML in Load or a locked file in Save throws out of this method. Copies
            // already saved stay on disk.
            if (System.IO.File.Exists(Folder_Apps + "\\Temp.xml") && System.IO.File.Exists(Folder_Extract + "\\" + "BelraTro.wccf"))
            {
                XMLD_Central1.Load(Folder_Apps + "\\" + "Temp.xml");
                XMLD_Central2 = new System.Xml.XmlDocument();
                XMLD_Central2.Load(Folder_Extract + "\\" + "BelraTro.wccf");
                // The source list is taken from the root element, so it holds descendants only: a
                // root named Element is never a source entry. The target list comes from the whole
                // document and would include such a root.
                XML_Central1 = XMLD_Central2.DocumentElement;
                // Attributes are addressed by position throughout: [0] category, [1] option name,
                // [2] main value, [3] and up extra fields. Their order in both files therefore
                // matters. An index beyond an element's attribute count throws instead of being
                // skipped.
                XMLN_Central1 = XMLD_Central1.GetElementsByTagName("Element");

                // Every target/source pair is compared, so the work grows with the product of the
                // two counts. The target's own category at [0] is never checked. A saved "Tweaks"
                // entry named X also writes into a Temp.xml entry named X in any other category.
                for (I1 = 0; I1 < XMLN_Central1.Count; I1++)
                {
                    // The list is fetched again for every target element. The source document is
                    // never changed, so each pass sees the same nodes in the same order.
                    XMLN_Central2 = XML_Central1.GetElementsByTagName("Element");
                    for (I = 0; I < XMLN_Central2.Count; I++)
                    {

                        //***Appearances*** - For being "True"/"False" only
                        if (XMLN_Central2.Item(I).Attributes[0].InnerText == "Appearance" && XMLN_Central2.Item(I).Attributes[1].InnerText == XMLN_Central1.Item(I1).Attributes[1].InnerText)
                        {
                            // Adding empty strings on both sides leaves the copied text unchanged.
                            // This is a plain copy of the source value.
                            XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                            XMLN_Central1.Item(I1).Attributes[3].InnerText = "" + XMLN_Central2.Item(I).Attributes[3].InnerText + "";
                            // Each match rewrites the whole of Temp.xml at once. If several saved
                            // entries match the same target, the last one in document order wins,
                            // both in memory and on disk.
                            XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                        }

                        //***Features*** - For being "True"/"False" only
                        if (XMLN_Central2.Item(I).Attributes[0].InnerText == "Features" && XMLN_Central2.Item(I).Attributes[1].InnerText == XMLN_Central1.Item(I1).Attributes[1].InnerText)
                        {
                            XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                            XMLN_Central1.Item(I1).Attributes[3].InnerText = "" + XMLN_Central2.Item(I).Attributes[3].InnerText + "";
                            XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                        }

                        //***Remove*** - For being "True"/"False" only
                        //1. Accessories
                        if (XMLN_Central2.Item(I).Attributes[0].InnerText == "Remove - Accessories" && XMLN_Central2.Item(I).Attributes[1].InnerText == XMLN_Central1.Item(I1).Attributes[1].InnerText)
                        {
                            XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                            XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                        }

                        //2. Control Panel
                        if (XMLN_Central2.Item(I).Attributes[0].InnerText == "Remove - Control Panels" && XMLN_Central2.Item(I).Attributes[1].InnerText == XMLN_Central1.Item(I1).Attributes[1].InnerText)
                        {
                            XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                            XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                        }

                        //3.Drivers
                        if (XMLN_Central2.Item(I).Attributes[0].InnerText == "Remove - Drivers" && XMLN_Central2.Item(I).Attributes[1].InnerText == XMLN_Central1.Item(I1).Attributes[1].InnerText)
                        {
                            XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                            XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                        }

                        //4. Fonts
                        if (XMLN_Central2.Item(I).Attributes[0].InnerText == "Remove - Fonts" && XMLN_Central2.Item(I).Attributes[1].InnerText == XMLN_Central1.Item(I1).Attributes[1].InnerText)
                        {
                            XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                            XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                        }

                        //5.Keyboards
                        if (XMLN_Central2.Item(I).Attributes[0].InnerText == "Remove - Keyboards" && XMLN_Central2.Item(I).Attributes[1].InnerText == XMLN_Central1.Item(I1).Attributes[1].InnerText)
                        {
                            XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                            XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                        }

                        //6.Languages
                        if (XMLN_Central2.Item(I).Attributes[0].InnerText == "Remove - Languages" && XMLN_Central2.Item(I).Attributes[1].InnerText == XMLN_Central1.Item(I1).Attributes[1].InnerText)
                        {
                            XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                            XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                        }

                        // 7. Modern UI Apps
                        if (XMLN_Central2.Item(I).Attributes[0].InnerText == "Remove - Modern UI Apps" && XMLN_Central2.Item(I).Attributes[1].InnerText == XMLN_Central1.Item(I1).Attributes[1].InnerText)
                        {
                            XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                            XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                        }

                        //8.Multimedia
                        if (XMLN_Central2.Item(I).Attributes[0].InnerText == "Remove - Multimedia" && XMLN_Central2.Item(I).Attributes[1].InnerText == XMLN_Central1.Item(I1).Attributes[1].InnerText)
                        {
                            XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                            XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                        }

                        //9.Network
                        if (XMLN_Central2.Item(I).Attributes[0].InnerText == "Remove - Network" && XMLN_Central2.Item(I).Attributes[1].InnerText == XMLN_Central1.Item(I1).Attributes[1].InnerText)
                        {
                            XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                            XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                        }

                        //10.Themes
                        if (XMLN_Central2.Item(I).Attributes[0].InnerText == "Remove - Themes" && XMLN_Central2.Item(I).Attributes[1].InnerText == XMLN_Central1.Item(I1).Attributes[1].InnerText)
                        {
                            XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                            XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                        }



                        //***Tweaks*** - For being "True"/"False" only 
                        if (XMLN_Central2.Item(I).Attributes[0].InnerText == "Tweaks" && XMLN_Central2.Item(I).Attributes[1].InnerText == XMLN_Central1.Item(I1).Attributes[1].InnerText) // For being True_False only
                        {
                            XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                            XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                        }


                        //***Optimizations*** - For being "True"/"False" only
                        if (XMLN_Central2.Item(I).Attributes[0].InnerText == "Optimizations" && XMLN_Central2.Item(I).Attributes[1].InnerText == XMLN_Central1.Item(I1).Attributes[1].InnerText)
                        {
                            XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                            XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                        }



                        //***Services*** - For being "True"/"False" only
                        if (XMLN_Central2.Item(I).Attributes[0].InnerText == "Services" && XMLN_Central2.Item(I).Attributes[1].InnerText == XMLN_Central1.Item(I1).Attributes[1].InnerText)
                        {
                            XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                            XMLN_Central1.Item(I1).Attributes[3].InnerText = "" + XMLN_Central2.Item(I).Attributes[3].InnerText + "";
                            XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                        }


                        //***System*** - For being "True"/"False" only
                        if (XMLN_Central2.Item(I).Attributes[0].InnerText == "System" && XMLN_Central2.Item(I).Attributes[1].InnerText == XMLN_Central1.Item(I1).Attributes[1].InnerText)
                        {
                            XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                            XMLN_Central1.Item(I1).Attributes[3].InnerText = "" + XMLN_Central2.Item(I).Attributes[3].InnerText + "";
                            XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                        }

                        //***Unattended***
                        if (XMLN_Central2.Item(I).Attributes[0].InnerText == "Unattended" && XMLN_Central2.Item(I).Attributes[1].InnerText == XMLN_Central1.Item(I1).Attributes[1].InnerText)
                        {

                            //----------------------------------
                            if (XMLN_Central2.Item(I).Attributes[1].InnerText == "Computer Name") //Not a combobox. Can't use Index for combobox list
                            {
                                XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                                XMLN_Central1.Item(I1).Attributes[3].InnerText = "" + XMLN_Central2.Item(I).Attributes[3].InnerText + "";
                                XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                            }

                            //--------------------
                            if (XMLN_Central2.Item(I).Attributes[1].InnerText == "Network Location")
                            {
                                XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                                XMLN_Central1.Item(I1).Attributes[3].InnerText = "" + XMLN_Central2.Item(I).Attributes[3].InnerText + "";
                                XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                            }

                            //--------------------
                            if (XMLN_Central2.Item(I).Attributes[1].InnerText == "Power Schemes")
                            {
                                XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                                XMLN_Central1.Item(I1).Attributes[3].InnerText = "" + XMLN_Central2.Item(I).Attributes[3].InnerText + "";
                                XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                            }

                            if (XMLN_Central2.Item(I).Attributes[1].InnerText == "Protect your PC")
                            {
                                XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                                XMLN_Central1.Item(I1).Attributes[3].InnerText = "" + XMLN_Central2.Item(I).Attributes[3].InnerText + "";
                                XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                            }

                            //--------------------
                            if (XMLN_Central2.Item(I).Attributes[1].InnerText == "Screen Resolution") //For being index option. List box replaced by a combo box.
                            {
                                XMLN_Central1.Item(I1).Attributes[2].InnerText = ""
                                    + XMLN_Central2.Item(I).Attributes[2].InnerText + "";

                                XMLN_Central1.Item(I1).Attributes[3].InnerText = ""
                                    + XMLN_Central2.Item(I).Attributes[3].InnerText + "";

                                XMLN_Central1.Item(I1).Attributes[4].InnerText = ""
                                    + XMLN_Central2.Item(I).Attributes[4].InnerText + "";

                                XMLN_Central1.Item(I1).Attributes[5].InnerText = ""
                                    + XMLN_Central2.Item(I).Attributes[5].InnerText + "";

                                XMLN_Central1.Item(I1).Attributes[6].InnerText = ""
                                    + XMLN_Central2.Item(I).Attributes[6].InnerText + "";

                                XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                            }

                            //--------------------
                            if (XMLN_Central2.Item(I).Attributes[1].InnerText == "Serial Number")
                            {
                                XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                                XMLN_Central1.Item(I1).Attributes[3].InnerText = "" + XMLN_Central2.Item(I).Attributes[3].InnerText + "";
                                XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                            }

                            //--------------------
                            if (XMLN_Central2.Item(I).Attributes[1].InnerText == "System Language")
                            {
                                XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                                XMLN_Central1.Item(I1).Attributes[3].InnerText = "" + XMLN_Central2.Item(I).Attributes[3].InnerText + "";
                                XMLN_Central1.Item(I1).Attributes[4].InnerText = "" + XMLN_Central2.Item(I).Attributes[4].InnerText + "";
                                XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                            }

                            //--------------------
                            if (XMLN_Central2.Item(I).Attributes[1].InnerText == "System Keyboard")
                            {
                                XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                                XMLN_Central1.Item(I1).Attributes[3].InnerText = "" + XMLN_Central2.Item(I).Attributes[3].InnerText + "";
                                XMLN_Central1.Item(I1).Attributes[4].InnerText = "" + XMLN_Central2.Item(I).Attributes[4].InnerText + "";
                                XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                            }

                            //--------------------
                            if (XMLN_Central2.Item(I).Attributes[1].InnerText == "Text Size (DPI)")
                            {
                                XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                                XMLN_Central1.Item(I1).Attributes[3].InnerText = "" + XMLN_Central2.Item(I).Attributes[3].InnerText + "";
                                XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                            }

                            //---------------------
                            if (XMLN_Central2.Item(I).Attributes[1].InnerText == "Time Zone")
                            {
                                XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                                XMLN_Central1.Item(I1).Attributes[3].InnerText = "" + XMLN_Central2.Item(I).Attributes[3].InnerText + "";
                                XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                            }

                            //---------------------
                            if (XMLN_Central2.Item(I).Attributes[1].InnerText == "Time Zone Disable Auto Daylight")
                            {
                                XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                                XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                            }

                            //----------------------------------

                            if (XMLN_Central2.Item(I).Attributes[1].InnerText == "Turn Off Computer Sleep")
                            {
                                XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                                XMLN_Central1.Item(I1).Attributes[3].InnerText = "" + XMLN_Central2.Item(I).Attributes[3].InnerText + "";
                                XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                            }

                            //--------------------
                            if (XMLN_Central2.Item(I).Attributes[1].InnerText == "Turn Off Display")
                            {
                                XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                                XMLN_Central1.Item(I1).Attributes[3].InnerText = "" + XMLN_Central2.Item(I).Attributes[3].InnerText + "";
                                XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                            }

                            //--------------------
                            if (XMLN_Central2.Item(I).Attributes[1].InnerText == "Turn Off Hard Disk Drive")
                            {
                                XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                                XMLN_Central1.Item(I1).Attributes[3].InnerText = "" + XMLN_Central2.Item(I).Attributes[3].InnerText + "";
                                XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                            }

                            //--------------------
                            if (XMLN_Central2.Item(I).Attributes[1].InnerText == "Work Group Name")
                            {
                                XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                                XMLN_Central1.Item(I1).Attributes[3].InnerText = "" + XMLN_Central2.Item(I).Attributes[3].InnerText + "";
                                XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                            //---------------------
                            if (XMLN_Central2.Item(I).Attributes[1].InnerText == "Administrator Account")
                            {
                                XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                                XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                            //---------------------
                            if (XMLN_Central2.Item(I).Attributes[1].InnerText == "Administrator Password")
                            {
                                XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                                XMLN_Central1.Item(I1).Attributes[3].InnerText = "" + XMLN_Central2.Item(I).Attributes[3].InnerText + "";
                                XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                            //---------------------
                            if (XMLN_Central2.Item(I).Attributes[1].InnerText == "User Account Name")
                            {
                                XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                                XMLN_Central1.Item(I1).Attributes[3].InnerText = "" + XMLN_Central2.Item(I).Attributes[3].InnerText + "";
                                XMLN_Central1.Item(I1).Attributes[4].InnerText = "" + XMLN_Central2.Item(I).Attributes[4].InnerText + "";
                                XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                            //---------------------
                            if (XMLN_Central2.Item(I).Attributes[1].InnerText == "User Password")
                            {
                                XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                                XMLN_Central1.Item(I1).Attributes[3].InnerText = "" + XMLN_Central2.Item(I).Attributes[3].InnerText + "";
                                XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                            //---------------------
                            if (XMLN_Central2.Item(I).Attributes[1].InnerText == "Activate Autologon")
                            {
                                XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                                XMLN_Central1.Item(I1).Attributes[3].InnerText = "" + XMLN_Central2.Item(I).Attributes[3].InnerText + "";
                                XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                            else // takes case for when check boxes are "False"
                            {
                                XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                                XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");

                            }
                            //***********************
                        }


                        //***Special Presets*** - For being "True"/"False" only 
                        if (XMLN_Central2.Item(I).Attributes[0].InnerText == "Presets" && XMLN_Central2.Item(I).Attributes[1].InnerText == XMLN_Central1.Item(I1).Attributes[1].InnerText) // For being True_False only
                        {
                            XMLN_Central1.Item(I1).Attributes[2].InnerText = "" + XMLN_Central2.Item(I).Attributes[2].InnerText + "";
                            XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                        }

                    }
                }



                //***this deals with a True/false selection and changes the value of that tools_used_options to "ok" for doing the task.
                XMLN_Central1 = XMLD_Central1.GetElementsByTagName("Element");
                for (int I2 = 0; I2 < XMLN_Central1.Count; I2++)
                {

                    // The comparisons are ordinal and case-sensitive. "true", "OK", "enable" and
                    // "disable" match, but "True", "false" and "" do not and keep their text.
                    // Example: [2] = "disable" becomes "OK"; [2] = "False" stays "False".
                    if (XMLN_Central1.Item(I2).Attributes[2].InnerText == "true" //used with Checkboxes True_False
                        || XMLN_Central1.Item(I2).Attributes[2].InnerText == "OK" // used with Comboboxes and Domain (in unattended)
                        || XMLN_Central1.Item(I2).Attributes[2].InnerText == "enable" // used with Tweaks/Driveprep.ps1
                        || XMLN_Central1.Item(I2).Attributes[2].InnerText == "disable") // used with Tweaks/Driveprep.ps1
                    {
                        // Entries that already read "OK" are rewritten to the same text and the
                        // file is saved again. Only [2] changes; the other attributes of the entry
                        // are left as they are.
                        XMLN_Central1.Item(I2).Attributes[2].InnerText = "OK";
                        XMLD_Central1.Save(Folder_Apps + "\\" + "Temp.xml");
                    }
                }

            }

        }
    }
}
