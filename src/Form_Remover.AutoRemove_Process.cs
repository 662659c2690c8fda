/*
 * Reads the element list in Temp.xml under Folder_Apps, sets the automatic-removal preset checkbox
 * from it, and then marks dependent entries in the same document for removal. Each rule walks
 * every Element node looking for a trigger entry, matched by its attributes in fixed positions.
 * When a trigger matches, the rule walks the nodes again and sets the third attribute of each
 * dependent entry to "true", saving the file after every change. Feature triggers run only when
 * the preset is on, while the Action Center, Telephony and Control Panel "(Files)" rules run on
 * every call. Both node lists come from the same loaded document, so a later rule sees the changes
 * an earlier rule made in the same call.
 */
using System;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {
        /// <summary>
        /// The method returns nothing. Its results are the checked state of
        /// Presets_AutomaticRemovingProcess and the rewritten Temp.xml. It needs Folder_Apps to
        /// name a folder holding a Temp.xml that XmlDocument.Load can parse. If the load throws,
        /// the method ends with the checkbox already cleared and the file untouched. Rules only
        /// ever set values to "true" (and "5" for some services) and never clear them. Calling the
        /// method again on the same file therefore leaves already-marked entries marked and adds
        /// only what new triggers demand.
        /// </summary>
        private void AutoRemove_Process()
        {
            // Both lists end up holding the same Element nodes of one document. elementNodes is
            // read to find triggers and targetNodes is written to mark dependents, but a write
            // through either list changes the same node objects.
            XmlNodeList targetNodes, elementNodes;
            XmlDocument doc = null; elementNodes = null; targetNodes = null;

            // The checkbox is cleared before the file is read. If no preset element says "true" or
            // "OK", it stays off and the feature rules below are skipped.
            Presets_AutomaticRemovingProcess.Checked = false;

            doc = new XmlDocument();
            // The path is built by plain concatenation with a backslash. Every later Save writes
            // back to this exact path, so the loaded file and the saved file are always the same
            // file.
            doc.Load(Folder_Apps + "\\" + "Temp.xml");
            // GetElementsByTagName collects every element named Element anywhere in the document,
            // in document order. No other element names are considered by any rule in this method.
            elementNodes = doc.GetElementsByTagName("Element");
            // A second call on the same document yields the same nodes in the same order, so index
            // j in targetNodes and index j in elementNodes refer to one element. This is why the
            // inner loops below can bound j by elementNodes.Count while indexing targetNodes.
            targetNodes = doc.GetElementsByTagName("Element");

            int presetIndex;
            // The scan does not stop at the first match. If several preset elements exist, any one
            // of them with an accepted value turns the checkbox on, and no later element can turn
            // it back off.
            for (presetIndex = 0; presetIndex < elementNodes.Count; presetIndex++)
            {
                // Attributes are read by position, not by name. Position 0 holds the category,
                // position 1 the entry name and position 2 its state. Reordering attributes in the
                // XML would silently change which values these comparisons see. The && operators
                // short-circuit, so position 1 is read only for elements whose position 0 is
                // "Presets".
                if (elementNodes.Item(presetIndex).Attributes.Item(0).InnerText == "Presets" && elementNodes.Item(presetIndex).Attributes.Item(1).InnerText == "Automatic Removing Process")
                {
                    // Two spellings are accepted as "on": "true" and "OK". Comparison with == is
                    // ordinal and case-sensitive, so "True" or "ok" would leave the checkbox
                    // unchecked.
                    if (elementNodes.Item(presetIndex).Attributes.Item(2).InnerText == "true" || elementNodes.Item(presetIndex).Attributes.Item(2).InnerText == "OK")
                    {
                        Presets_AutomaticRemovingProcess.Checked = true;
                    }
                }
            }

            // The feature-driven rules run only when the saved preset enables automatic removal. The
            // control panel rules after this block run regardless of the preset.
            if (Presets_AutomaticRemovingProcess.Checked)
            {
                // Each pass tests one element against every feature rule in turn. Because the
                // rules compare different names at position 1, one element can satisfy at most one
                // of them. A Features element fires its rule only when position 2 is "true" and
                // position 3 is "remove", so feature elements need a fourth attribute once their
                // first three match.
                for (int featureIndex = 0; featureIndex < elementNodes.Count; featureIndex++)
                {

                    // Hyper-V trigger. It requires all four conditions, for example ("Features",
                    // "Hyper-V", "true", "remove"). When it matches, the inner loop marks four
                    // Hyper-V driver entries under "Remove - Drivers" and the "HyperV Services"
                    // entry under "Services".
                    if (elementNodes.Item(featureIndex).Attributes.Item(0).InnerText == "Features" && elementNodes.Item(featureIndex).Attributes.Item(1).InnerText == "Hyper-V" && elementNodes.Item(featureIndex).Attributes.Item(2).InnerText == "true" && elementNodes.Item(featureIndex).Attributes.Item(3).InnerText == "remove")
                    {
                        // The inner loop always covers the whole list, whatever the value of
                        // featureIndex. A dependent entry placed before the trigger in the file is
                        // therefore marked just as one placed after it.
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            // Dependents are matched on category and name together. A "Hyper-V -
                            // Controller" entry filed under any category other than "Remove -
                            // Drivers" is left alone.
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Drivers" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Hyper-V - Controller")
                            {
                                // Writing InnerText on an XmlAttribute replaces the attribute's
                                // value in the in-memory document. Because elementNodes shares
                                // these nodes, later rules in this call read the new value.
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                // Save rewrites the whole file each time a dependent is marked. As
                                // a result, the file on disk holds every change made up to the
                                // most recent match, even if a later step stops the method.
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Drivers" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Hyper-V - Graphic Card")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Drivers" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Hyper-V - Keyboard")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Drivers" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Hyper-V - Network")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                            // Unlike the other service rules in this block, the Hyper-V service
                            // entry gets only its state set to "true". Its fourth attribute is not
                            // touched.
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Services" && targetNodes.Item(j).Attributes.Item(1).InnerText == "HyperV Services")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }

                    }

                    // The Internet Explorer 11 trigger reaches into two categories. It marks the
                    // Internet Options control panel and its "(Files)" companion under "Remove -
                    // Control Panels", and two entries under "Remove - Network".
                    if (elementNodes.Item(featureIndex).Attributes.Item(0).InnerText == "Features" && elementNodes.Item(featureIndex).Attributes.Item(1).InnerText == "Internet Explorer 11" && elementNodes.Item(featureIndex).Attributes.Item(2).InnerText == "true" && elementNodes.Item(featureIndex).Attributes.Item(3).InnerText == "remove")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            // The category is checked once and the name afterwards, so each target
                            // element costs one category comparison before its name is examined.
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels")
                            {
                                if (targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Internet Options")
                                {
                                    targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                    doc.Save(Folder_Apps + "\\" + "Temp.xml");
                                }
                                // Marking the "(Files)" companion here means the "(Files)" rule
                                // near the end of the method will also fire for Internet Options.
                                // That rule only sets the base entry again, and this loop has
                                // already set it.
                                if (targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Internet Options (Files)")
                                {
                                    targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                    doc.Save(Folder_Apps + "\\" + "Temp.xml");
                                }
                            }
                            // Entries under "Remove - Network" are matched separately. An element
                            // belongs to only one category, so at most one of the two outer
                            // branches applies to any target.
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Network")
                            {
                                if (targetNodes.Item(j).Attributes.Item(1).InnerText == "Adobe Flash for Windows")
                                {
                                    targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                    doc.Save(Folder_Apps + "\\" + "Temp.xml");
                                }
                                if (targetNodes.Item(j).Attributes.Item(1).InnerText == "Internet Explorer (Developer Tools)")
                                {
                                    targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                    doc.Save(Folder_Apps + "\\" + "Temp.xml");
                                }
                            }
                        }
                    }

                    // This trigger follows the same four-attribute pattern as Hyper-V, for example
                    // ("Features", "Printing - Fax and Scan Services", "true", "remove"). Its only
                    // dependent is the "Fax Service" entry under "Services".
                    if (elementNodes.Item(featureIndex).Attributes.Item(0).InnerText == "Features" && elementNodes.Item(featureIndex).Attributes.Item(1).InnerText == "Printing - Fax and Scan Services" && elementNodes.Item(featureIndex).Attributes.Item(2).InnerText == "true" && elementNodes.Item(featureIndex).Attributes.Item(3).InnerText == "remove")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Services" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Fax Service")
                            {
                                // Service dependents get two writes: "true" at position 2 and "5"
                                // at position 3. A matching service element therefore has to carry
                                // at least four attributes for the second write to have a target.
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true"; targetNodes.Item(j).Attributes.Item(3).InnerText = "5";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }

                    }

                    // Remote Access Connection trigger. Its single dependent, "Remote Access
                    // Manager Services", gets the same "true" and "5" pair as the other service
                    // entries.
                    if (elementNodes.Item(featureIndex).Attributes.Item(0).InnerText == "Features" && elementNodes.Item(featureIndex).Attributes.Item(1).InnerText == "Remote Access Connection" && elementNodes.Item(featureIndex).Attributes.Item(2).InnerText == "true" && elementNodes.Item(featureIndex).Attributes.Item(3).InnerText == "remove")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Services" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Remote Access Manager Services")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true"; targetNodes.Item(j).Attributes.Item(3).InnerText = "5";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }

                    }

                    // SNMP trigger. The feature name must match the full text "Simple Network
                    // Management Protocol (SNMP)" exactly, including the parenthesised part. Its
                    // dependent is the "SNMP Trap Service" entry.
                    if (elementNodes.Item(featureIndex).Attributes.Item(0).InnerText == "Features" && elementNodes.Item(featureIndex).Attributes.Item(1).InnerText == "Simple Network Management Protocol (SNMP)" && elementNodes.Item(featureIndex).Attributes.Item(2).InnerText == "true" && elementNodes.Item(featureIndex).Attributes.Item(3).InnerText == "remove")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Services" && targetNodes.Item(j).Attributes.Item(1).InnerText == "SNMP Trap Service")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true"; targetNodes.Item(j).Attributes.Item(3).InnerText = "5";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }

                    }

                    // Telnet trigger. It marks only the "Telnet Service" entry and does not touch
                    // any control panel.
                    if (elementNodes.Item(featureIndex).Attributes.Item(0).InnerText == "Features" && elementNodes.Item(featureIndex).Attributes.Item(1).InnerText == "Telnet Client and Server" && elementNodes.Item(featureIndex).Attributes.Item(2).InnerText == "true" && elementNodes.Item(featureIndex).Attributes.Item(3).InnerText == "remove")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Services" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Telnet Service")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true"; targetNodes.Item(j).Attributes.Item(3).InnerText = "5";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    // Windows Defender trigger. It marks a control panel entry and a service
                    // entry. Only the service also gets "5" at position 3, because control panel
                    // entries are written at position 2 alone.
                    if (elementNodes.Item(featureIndex).Attributes.Item(0).InnerText == "Features" && elementNodes.Item(featureIndex).Attributes.Item(1).InnerText == "Windows Defender" && elementNodes.Item(featureIndex).Attributes.Item(2).InnerText == "true" && elementNodes.Item(featureIndex).Attributes.Item(3).InnerText == "remove")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Windows Defender")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Services" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Windows Defender Service")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true"; targetNodes.Item(j).Attributes.Item(3).InnerText = "5";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    // Windows Mobile PC trigger. It marks the Mobility Center control panel and
                    // four "Mobile PC (...)" entries under "Remove - Multimedia".
                    if (elementNodes.Item(featureIndex).Attributes.Item(0).InnerText == "Features" && elementNodes.Item(featureIndex).Attributes.Item(1).InnerText == "Windows Mobile PC" && elementNodes.Item(featureIndex).Attributes.Item(2).InnerText == "true" && elementNodes.Item(featureIndex).Attributes.Item(3).InnerText == "remove")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Mobility Center")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                            // The four multimedia names are tested one after another on the same
                            // element. Since an element has one name, at most one of these
                            // branches fires for each j.
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Multimedia")
                            {
                                if (targetNodes.Item(j).Attributes.Item(1).InnerText == "Mobile PC (Mobility Center)")
                                {
                                    targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                    doc.Save(Folder_Apps + "\\" + "Temp.xml");
                                }
                                if (targetNodes.Item(j).Attributes.Item(1).InnerText == "Mobile PC (Presentation)")
                                {
                                    targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                    doc.Save(Folder_Apps + "\\" + "Temp.xml");
                                }
                                if (targetNodes.Item(j).Attributes.Item(1).InnerText == "Mobile PC (Sensors)")
                                {
                                    targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                    doc.Save(Folder_Apps + "\\" + "Temp.xml");
                                }
                                if (targetNodes.Item(j).Attributes.Item(1).InnerText == "Mobile PC (SideShow)")
                                {
                                    targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                    doc.Save(Folder_Apps + "\\" + "Temp.xml");
                                }
                            }

                        }
                    }

                    // Windows Search trigger, traced: for ("Features", "Windows Search", "true",
                    // "remove"), this rule marks "Control Panel - Indexing Options", "Control
                    // Panel - Indexing Options (Files)" and "Windows Indexing Service". The
                    // service also gets "5". Later, the unconditional "(Files)" loop sees the
                    // "(Files)" entry as "true" and marks Indexing Options again, which leaves it
                    // unchanged.
                    if (elementNodes.Item(featureIndex).Attributes.Item(0).InnerText == "Features" && elementNodes.Item(featureIndex).Attributes.Item(1).InnerText == "Windows Search" && elementNodes.Item(featureIndex).Attributes.Item(2).InnerText == "true" && elementNodes.Item(featureIndex).Attributes.Item(3).InnerText == "remove")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels")
                            {
                                if (targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Indexing Options")
                                {
                                    targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                    doc.Save(Folder_Apps + "\\" + "Temp.xml");
                                }
                                if (targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Indexing Options (Files)")
                                {
                                    targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                    doc.Save(Folder_Apps + "\\" + "Temp.xml");
                                }
                            }
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Services" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Windows Indexing Service")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true"; targetNodes.Item(j).Attributes.Item(3).InnerText = "5";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    // Work Folders trigger. Its one dependent is the "Work Folders Service" entry,
                    // marked "true" with "5" at position 3.
                    if (elementNodes.Item(featureIndex).Attributes.Item(0).InnerText == "Features" && elementNodes.Item(featureIndex).Attributes.Item(1).InnerText == "Work Folders" && elementNodes.Item(featureIndex).Attributes.Item(2).InnerText == "true" && elementNodes.Item(featureIndex).Attributes.Item(3).InnerText == "remove")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Services" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Work Folders Service")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true"; targetNodes.Item(j).Attributes.Item(3).InnerText = "5";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }

                    }

                    // This trigger is not a Features element. It fires on the "Tablet PC (Engine)"
                    // accessory entry whose state is "true", and it never reads position 3. Even
                    // so, it sits inside the preset check, so with the preset off a selected
                    // engine entry pulls in nothing.
                    if (elementNodes.Item(featureIndex).Attributes.Item(0).InnerText == "Remove - Accessories" && elementNodes.Item(featureIndex).Attributes.Item(1).InnerText == "Tablet PC (Engine)" && elementNodes.Item(featureIndex).Attributes.Item(2).InnerText == "true")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            // Five other Tablet PC accessories are marked once the engine is
                            // marked, so selecting the engine always drags its companions along
                            // when the preset is on.
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Accessories")
                            {
                                if (targetNodes.Item(j).Attributes.Item(1).InnerText == "Tablet PC (Flick Learning Wizard)")
                                {
                                    targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                    doc.Save(Folder_Apps + "\\" + "Temp.xml");
                                }
                                if (targetNodes.Item(j).Attributes.Item(1).InnerText == "Tablet PC (Journal)")
                                {
                                    targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                    doc.Save(Folder_Apps + "\\" + "Temp.xml");
                                }
                                if (targetNodes.Item(j).Attributes.Item(1).InnerText == "Tablet PC (Keyboard Input Panel)")
                                {
                                    targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                    doc.Save(Folder_Apps + "\\" + "Temp.xml");
                                }
                                if (targetNodes.Item(j).Attributes.Item(1).InnerText == "Tablet PC (Math Input Panel)")
                                {
                                    targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                    doc.Save(Folder_Apps + "\\" + "Temp.xml");
                                }
                                if (targetNodes.Item(j).Attributes.Item(1).InnerText == "Tablet PC (Text Prediction)")
                                {
                                    targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                    doc.Save(Folder_Apps + "\\" + "Temp.xml");
                                }
                            }
                            // Two Tablet PC related control panels are marked as well. These are
                            // ordinary control panel entries with no "(Files)" suffix, so the
                            // "(Files)" loop below does not react to them.
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels")
                            {
                                if (targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Pen and Touch")
                                {
                                    targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                    doc.Save(Folder_Apps + "\\" + "Temp.xml");
                                }
                                if (targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Tablet PC Settings")
                                {
                                    targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                    doc.Save(Folder_Apps + "\\" + "Temp.xml");
                                }
                            }
                        }
                    }
                }
            }

            // From here on, the rules run whether or not the preset is on. This one reads the
            // "(Files)" entry for Action Center and, if that entry's state is "true", marks the
            // base Action Center entry. Only this direction is applied: marking the base entry
            // never marks its "(Files)" entry.
            for (int i = 0; i < elementNodes.Count; i++)
            {
                // The Action Center pair is handled in its own loop rather than in the general
                // "(Files)" loop below. The effect is the same as a branch in that loop: when the
                // trigger's state is "true", the base entry is set to "true".
                if (elementNodes.Item(i).Attributes.Item(0).InnerText == "Remove - Control Panels" && elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Action Center (Files)" && elementNodes.Item(i).Attributes.Item(2).InnerText == "true")
                {
                    for (int j = 0; j < elementNodes.Count; j++)
                    {
                        if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Action Center")
                        {
                            targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                            doc.Save(Folder_Apps + "\\" + "Temp.xml");
                        }
                    }
                }
            }

            // Telephony rule. A "Telephony Service" entry under "Services" whose state is "true"
            // marks both the Phone and Modem control panel and its "(Files)" entry.
            for (int i = 0; i < elementNodes.Count; i++)
            {
                // Only position 2 is checked here. A service's fourth attribute, including the "5"
                // some feature rules write, plays no part in whether this rule fires.
                if (elementNodes.Item(i).Attributes.Item(0).InnerText == "Services" && elementNodes.Item(i).Attributes.Item(1).InnerText == "Telephony Service" && elementNodes.Item(i).Attributes.Item(2).InnerText == "true")
                {
                    for (int j = 0; j < elementNodes.Count; j++)
                    {
                        if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels")
                        {
                            if (targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Phone and Modem")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                            // Because this writes the "(Files)" entry, the Phone and Modem branch
                            // of the next loop also fires in this same call. It only re-marks the
                            // base entry that this loop has already set.
                            if (targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Phone and Modem (Files)")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }
                }
            }

            // Removing Control Panel files for remove ones
            for (int i = 0; i < elementNodes.Count; i++)
            {
                // Each selected "(Files)" entry pulls in its base entry. Example: ("Remove -
                // Control Panels", "Control Panel - Sound (Files)", "true") leads the Sound branch
                // to set "Control Panel - Sound" to "true". The category and state are checked
                // once per element, and position 1 then picks at most one branch, since the names
                // differ.
                if (elementNodes.Item(i).Attributes.Item(0).InnerText == "Remove - Control Panels" && elementNodes.Item(i).Attributes.Item(2).InnerText == "true")
                {
                    // Each branch has the same shape. The trigger name is the base name plus "
                    // (Files)", and the inner loop marks the element whose name is the base name
                    // alone.
                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Color Management (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Color Management")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    // The inner loop walks the whole list for each branch, so the base entry is
                    // found wherever it sits relative to its "(Files)" entry.
                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Credential Manager (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Credential Manager")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Device Center (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Device Center")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    // If the base entry is missing from the file, the inner loop finds nothing and
                    // nothing is saved for this branch. That gap raises no error.
                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Device Manager (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Device Manager")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Diagnostics Troubleshooting (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Diagnostics Troubleshooting")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    // The target must sit under "Remove - Control Panels" as well. A same-named
                    // entry in another category is not changed.
                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Display (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Display")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Ease of Access (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Ease of Access")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Font Folder (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Font Folder")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    // This branch also fires for entries marked earlier in this call by the
                    // Windows Search feature rule. This works because this loop runs after the
                    // feature block and reads the same in-memory nodes.
                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Indexing Options (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Indexing Options")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Infrared (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Infrared")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    // This branch also catches the "(Files)" entry set by the Internet Explorer 11
                    // feature rule. It re-marks the base entry, which that rule has already set,
                    // so the outcome does not change.
                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Internet Options (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Internet Options")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Language Settings (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Language Settings")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Network and Sharing Center (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Network and Sharing Center")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Personalization (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Personalization")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    // The Telephony rule above can set this "(Files)" entry earlier in the same
                    // call. This branch then sets the base entry, which the Telephony rule also
                    // marked, so the two rules agree.
                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Phone and Modem (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Phone and Modem")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Power Options (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Power Options")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    // Matching is exact text comparison, so the trigger and target names must keep
                    // identical spacing and capitalisation. For example, "Programs and Features
                    // (Files)" must equal this text character for character.
                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Programs and Features (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Programs and Features")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Recovery (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Recovery")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Region and Language (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Region and Language")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Sound (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Sound")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    // When an element matches no "(Files)" name in this list, it passes through
                    // every branch without effect. New "(Files)" entries need a branch here before
                    // they pull in their base entry.
                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Storage Spaces (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Storage Spaces")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Sync Center Folder (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Sync Center Folder")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    // The name checks compare the whole string, so "Control Panel - System
                    // (Files)" does not match entries whose names merely start with "Control Panel
                    // - System".
                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - System (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - System")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Taskbar Notification Icons (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Taskbar Notification Icons")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - User Accounts (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - User Accounts")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - View Available Networks (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - View Available Networks")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }

                    // This is the last branch. After it, the method returns, and the file on disk
                    // matches the in-memory document, because every change was saved as it was
                    // made.
                    if (elementNodes.Item(i).Attributes.Item(1).InnerText == "Control Panel - Workspaces Center (Files)")
                    {
                        for (int j = 0; j < elementNodes.Count; j++)
                        {
                            if (targetNodes.Item(j).Attributes.Item(0).InnerText == "Remove - Control Panels" && targetNodes.Item(j).Attributes.Item(1).InnerText == "Control Panel - Workspaces Center")
                            {
                                targetNodes.Item(j).Attributes.Item(2).InnerText = "true";
                                doc.Save(Folder_Apps + "\\" + "Temp.xml");
                            }
                        }
                    }
                }
            }
        }
    }
}
