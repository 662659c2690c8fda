/*
 * Removes pen, ink and tablet input components from a mounted Windows image in one long fixed
 * sequence of steps. Nearly every step sets the shared fields component_Removed and folder_Removed
 * and then calls a cleanup helper that takes no arguments, so each assignment must come right
 * before its call. Choices read from Temp.xml and from form checkboxes decide which DLLs in the
 * shared ink folder are moved to temp files at the mount root, kept while that folder is deleted,
 * and then moved back with a new owner. An exception skips every later step, and progress is
 * reported either way.
 */
#pragma warning disable 1591

namespace BelraTro
{
    public partial class Form_Remover_Apply : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs all removal steps in this order: manifests, servicing package and catalog files,
        /// servicing registry keys, parsing the selections in Temp.xml, the stash, delete and
        /// restore cycle for chosen ink DLLs, loose file deletion, class and feature registry
        /// cleanup, and a last pass for the boot mount. It takes no parameters and returns nothing.
        /// Its results are side effects on the mounted image, on shared fields such as Error_Code
        /// and component_Removed, and on the Speed_Optimal and Speed_Good checkboxes, which it
        /// changes for a while and then restores.
        /// </summary>
        private void RemoveAccessories_TabletPC()
        {
            #region Variable Declaration

            // Loop index over the Element nodes read from Temp.xml. It is used only in the
            // selection scan.
            int i;
            // Holds "0" or "1" as text, not as a bool. It becomes "1" only when an enabled "Sticky
            // Notes" entry is found. While it stays "0", mshwgst.dll and rtscom.dll are stashed
            // before the ink folder is deleted and restored afterwards.
            string stickyNotesSelected = null;
            // Filled from GetElementsByTagName once Temp.xml is loaded. The list holds Element
            // nodes at any depth, in document order.
            System.Xml.XmlNodeList tempElements;
            System.Xml.XmlDocument tempXml = null;
            tempElements = null;
            // Set only in the catch, where it receives the exception whose message is copied into
            // StrMsgError15.
            System.Exception error;
            // Has two separate jobs. On the normal path it holds "0" or "1" to remember whether
            // Speed_Optimal was checked before the feature cleanup. In the catch it is overwritten
            // with the exception message.
            string StrMsgError15 = null;
            error = null;

            #endregion

            // Everything up to the boot-mount pass runs inside this one try. The first exception
            // from a helper, a process start or the XML load therefore skips all later steps. The
            // progress report after the catch still runs in both cases.
            try
            {
                // Each pair sets component_Removed to a manifest name fragment and then calls
                // Manifests_Cleanup. The helper takes no arguments, so it only sees the fragment
                // if the assignment comes first. Fragments containing ".." are passed exactly as
                // written, so editing one changes what the helper is asked to remove.
                component_Removed = "microsoft.ink";
                Manifests_Cleanup();

                component_Removed = "windows-tabletpc";
                Manifests_Cleanup();

                component_Removed = "windows-t..-coreinkrecognition";
                Manifests_Cleanup();

                component_Removed = "windows-t..acyinkingcomponents";
                Manifests_Cleanup();

                component_Removed = "windows-t..andinkinputservices";
                Manifests_Cleanup();

                component_Removed = "windows-t..atform-input-ninput";
                Manifests_Cleanup();

                component_Removed = "windows-t..c-inputpanel-events";
                Manifests_Cleanup();

                // This fragment is shorter than its neighbours but still gets one assignment and
                // one call. No call reuses the value left from an earlier line.
                component_Removed = "windows-t..cognition";
                Manifests_Cleanup();

                component_Removed = "windows-t..ecognizer-licensing";
                Manifests_Cleanup();

                component_Removed = "windows-t..ediction-deployment";
                Manifests_Cleanup();

                component_Removed = "windows-t..etpc-ihm-deployment";
                Manifests_Cleanup();

                component_Removed = "windows-t..etpc-platform-input";
                Manifests_Cleanup();

                component_Removed = "windows-t..krecognition-events";
                Manifests_Cleanup();

                component_Removed = "windows-t..krecognition-forime";
                Manifests_Cleanup();

                component_Removed = "windows-t..latform-.netruntime";
                Manifests_Cleanup();

                component_Removed = "windows-t..latform-input-proxy";
                Manifests_Cleanup();

                component_Removed = "windows-t..nputpersonalization";
                Manifests_Cleanup();

                component_Removed = "windows-t..pc-accessories-main";
                Manifests_Cleanup();

                // From here on the pairs are written without blank lines. They follow the same
                // rule: each Manifests_Cleanup call must come right after its own assignment.
                component_Removed = "windows-t..platform-comruntime";
                Manifests_Cleanup();
                component_Removed = "windows-t..platform-input-wisp";
                Manifests_Cleanup();
                component_Removed = "windows-t..recognition-gesture";
                Manifests_Cleanup();
                component_Removed = "windows-t..sonalization-events";
                Manifests_Cleanup();
                component_Removed = "windows-t..tform-manipulations";
                Manifests_Cleanup();
                component_Removed = "windows-t..threcognizer-events";
                Manifests_Cleanup();
                // Fragments ending in .resources go through the same helper, one call per
                // fragment.
                component_Removed = "windows-t..alization.resources";
                Manifests_Cleanup();
                component_Removed = "windows-t..languages.resources";
                Manifests_Cleanup();
                component_Removed = "windows-t..nput-wisp.resources";
                Manifests_Cleanup();
                component_Removed = "windows-t..nputpanel-languages";
                Manifests_Cleanup();
                component_Removed = "windows-t..omponents.resources";
                Manifests_Cleanup();
                component_Removed = "windows-t..omruntime.resources";
                Manifests_Cleanup();
                component_Removed = "windows-t..panel-adm.resources";
                Manifests_Cleanup();
                component_Removed = "windows-t..pc-tabbtn.resources";
                Manifests_Cleanup();
                component_Removed = "windows-t..pulations.resources";
                Manifests_Cleanup();
                component_Removed = "windows-t..tkeyboard.resources";
                Manifests_Cleanup();
                component_Removed = "windows-t..trolpanel.resources";
                Manifests_Cleanup();
                component_Removed = "windows-t..tservices.resources";
                Manifests_Cleanup();
                component_Removed = "windows-t..ut-ninput.resources";
                Manifests_Cleanup();
                component_Removed = "windows-t..utcontrol.resources";
                Manifests_Cleanup();

                // component_Removed keeps this value for both recursive file cleanups below, and
                // only folder_Removed changes between them. Paths are written without a drive or
                // mount prefix, like the paths that are later joined to WR8_MountFolder in the cmd
                // lines.
                component_Removed = "Microsoft-Windows-TabletPC";

                // Files and Folders in the Packages directory.
                folder_Removed = @"Windows\servicing\Packages";
                Files_Cleanup_Recursive();

                // Same component name as the Packages search, now applied to catroot.
                folder_Removed = @"Windows\System32\catroot";
                Files_Cleanup_Recursive();

                // Registry tweaks: Assemblies, Tablet PC
                component_Removed = "Microsoft-Windows-TabletPC";
                // component_Removed is assigned the same value again just above. That keeps this
                // registry step correct even if the file steps before it are moved or removed. The
                // key uses the short HKLM form, passed to the helper as written.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing";
                Registry_Cleanup_Recursive();

                // Features
                Registry_Cleanup_Recursive_Features();

                // From here Error_Code works as a flag, not an error number. "0" means no enabled
                // Snipping Tool entry was found and "1" means one was. It must be reset before the
                // scan because the loop only ever sets it to "1". Without this line, whatever
                // value the shared field already held would decide the branches below.
                Error_Code = "0";
                stickyNotesSelected = "0";
                // A fresh document is created on every call and loaded from Temp.xml in
                // Folder_Apps. If the file is missing or badly formed, Load throws and the catch
                // ends the method. The manifest and servicing steps above have already run by
                // then.
                tempXml = new System.Xml.XmlDocument();
                // Load the file.
                tempXml.Load(Folder_Apps + @"\Temp.xml");
                // Takes every element named Element at any depth. Elements that do not belong to
                // the accessories group are skipped by the test below.
                tempElements = tempXml.GetElementsByTagName("Element");

                // Scans all entries. Nothing in the loop sets a flag back to "0", so one enabled
                // matching entry is enough to set it, even if a later entry for the same item is
                // disabled.
                for (i = 0; i < tempElements.Count; i++)
                {
                    // Attributes are read by position, not by name. Position 0 is compared with
                    // the group name, 1 with the item name and 2 with the state. Elements in
                    // Temp.xml must list their attributes in that order. If an element has too few
                    // attributes, Item returns null, reading InnerText throws, and the catch ends
                    // the method.
                    if (tempElements.Item(i).Attributes.Item(0).InnerText == "Remove - Accessories")
                    {

                        // Snipping Tool
                        if ((tempElements.Item(i).Attributes.Item(2).InnerText == "true") | (tempElements.Item(i).Attributes.Item(2).InnerText == "OK"))
                        {
                            // The state counts as enabled when it is either "true" or "OK". The
                            // bool | operator evaluates both comparisons, which has no side effect
                            // here. Example: attributes ("Remove - Accessories", "Snipping Tool",
                            // "OK") set Error_Code to "1".
                            if (tempElements.Item(i).Attributes.Item(1).InnerText == "Snipping Tool")
                            {
                                Error_Code = "1";
                            }
                        }

                        // Sticky Notes
                        if ((tempElements.Item(i).Attributes.Item(2).InnerText == "true") | (tempElements.Item(i).Attributes.Item(2).InnerText == "OK"))
                        {
                            // Same test for the Sticky Notes item. With ("Remove - Accessories",
                            // "Sticky Notes", "false") the flag stays "0", and the two Sticky
                            // Notes related DLLs are kept later on.
                            if (tempElements.Item(i).Attributes.Item(1).InnerText == "Sticky Notes")
                            {
                                stickyNotesSelected = "1";
                            }
                        }

                    }
                }

                // Ink
                if (!ProtectMSOffice.Checked)
                {
                    // InkEd.dll is deleted only when ProtectMSOffice is unchecked. Each of the two
                    // paths is built from component_Removed, so the name must be set before either
                    // folder_Removed assignment.
                    component_Removed = "InkEd.dll";
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Files_Cleanup();
                    // Same file name under SysWOW64. Files_Cleanup is called once for each bitness
                    // folder.
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                    Files_Cleanup();
                }
                if (ProtectMSOffice.Checked)
                {
                    // With ProtectMSOffice checked, InkDiv.dll is moved out of the ink folder to
                    // temp_2.dll at the mount root before that folder is deleted, and moved back
                    // afterwards. The temp name here must match the one in the restore block that
                    // is guarded by the same checkbox.
                    component_Removed = "InkDiv.dll";
                    folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
                    // One cmd /C line with three commands joined by &, so each runs whatever the
                    // result of the one before. SetACL makes the SID given with -ownr the owner of
                    // the file. SetACL then grants that SID full access. MOVE then takes the file
                    // to the mount root. The ownership and access changes come first so the move
                    // is allowed on a file the running account might not own.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" \"" + WR8_MountFolder + "\\temp_2.dll\"";
                    Remove_Process.Start();
                    // WaitForExit keeps the steps strictly in sequence. Remove_Process and its
                    // StartInfo.Arguments are reused by the next command, and the later restore
                    // depends on this move having finished.
                    Remove_Process.WaitForExit();
                }

                // InkObj.dll is stashed when any of three things holds: Office protection is on,
                // no Snipping Tool entry was enabled, or no Sticky Notes entry was enabled. It is
                // left to be deleted only when protection is off and both items were enabled.
                // Example: Snipping Tool enabled, Sticky Notes not, protection off gives false,
                // false, true, so this block runs.
                if ((ProtectMSOffice.Checked | (Error_Code == "0") | (stickyNotesSelected == "0")))
                {
                    component_Removed = "InkObj.dll";
                    folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
                    // InkObj.dll goes to temp_3.dll using the same owner, access and MOVE sequence
                    // as InkDiv.dll.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" \"" + WR8_MountFolder + "\\temp_3.dll\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // tpcps.dll is kept only when no Snipping Tool entry was enabled. Whenever
                    // this inner check is true the outer condition is true as well, so this check
                    // alone decides.
                    if (Error_Code == "0")
                    {
                        component_Removed = "tpcps.dll";
                        folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" \"" + WR8_MountFolder + "\\temp_4.dll\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                    }

                    // mshwgst.dll and rtscom.dll are kept only when no Sticky Notes entry was
                    // enabled, and go to temp_5.dll and temp_6.dll. In the example above, both are
                    // stashed and tpcps.dll is not, so temp_4.dll is never created.
                    if (stickyNotesSelected == "0")
                    {
                        component_Removed = "mshwgst.dll";
                        folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" \"" + WR8_MountFolder + "\\temp_5.dll\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        component_Removed = "rtscom.dll";
                        folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
                        Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" \"" + WR8_MountFolder + "\\temp_6.dll\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                    }
                }
                // With ProtectSysprep checked, IpsMigrationPlugin.dll is stashed as temp.dll, the
                // only temp name without a number. Its restore further down is guarded by the same
                // checkbox.
                if (ProtectSysprep.Checked)
                {
                    component_Removed = "IpsMigrationPlugin.dll";
                    folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" \"" + WR8_MountFolder + "\\temp.dll\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }

                // Deletes the whole ink folder under Program Files (x86), not a single file.
                // SetACL takes ownership recursively with cont_obj, grants full access to two
                // SIDs, and then RD /S /Q removes the tree without prompting. RD appears twice in
                // the line, and both run because & does not depend on the result of the command
                // before it.
                component_Removed = "ink";
                folder_Removed = @"Program Files (x86)\Common Files\microsoft shared\" + component_Removed + @"";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\" & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "ink";
                // Same deletion for the ink folder under Program Files, the folder the stashed
                // DLLs came from. Anything that was not moved out above is removed with it.
                folder_Removed = @"Program Files\Common Files\microsoft shared\" + component_Removed + @"";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\" & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "Tablet PC";
                // Removes the Tablet PC folder from the Start Menu programs under ProgramData,
                // using the same ownership, access and RD sequence.
                folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\" + component_Removed + @"";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\" & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "Tablet PC";
                // Same removal for the Tablet PC folder under Accessories.
                folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\Accessories\" + component_Removed + @"";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -ace \"n:S-1-5-32-545;p:full\" -rec cont_obj -silent & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\" & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Microsoft.Ink
                component_Removed = "Microsoft.Ink";
                // Folders_Cleanup_Recursive is given Windows\assembly and the name Microsoft.Ink.
                // This is the one call to that helper in this method.
                folder_Removed = @"Windows\assembly";
                Folders_Cleanup_Recursive();

                if (!ProtectSysprep.Checked)
                {
                    // Sysprep: HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\Setup\Sysprep\Cleanup
                    // Only if Sysprep is not protect.
                    // Value of {e0053bef-049c-9ba1-e7db-793f9e538edd}: "Ink"
                    component_Removed = @"{e0053bef-049c-9ba1-e7db-793f9e538edd}";
                    // For this helper, component_Removed holds a value name and folder_Removed
                    // holds the key path. The file helpers use folder_Removed for a file or folder
                    // path instead.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Setup\Sysprep\Cleanup";
                    Registry_Cleanup_Value();
                }

                // Recreates the ink folder when any stash block ran. The condition is the union of
                // the four stash conditions above. MKDIR on a folder that already exists only
                // prints an error and leaves it as it is, so the MKDIR calls repeated in the
                // blocks below change nothing when the folder is there.
                if ((ProtectSysprep.Checked | ProtectMSOffice.Checked | (Error_Code == "0") | (stickyNotesSelected == "0")))
                {
                    folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
                    Remove_Process.StartInfo.Arguments = "/C MKDIR \"" + WR8_MountFolder + "\\" + folder_Removed + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
                if (ProtectSysprep.Checked)
                {
                    // Each restore block is guarded by the same condition as its stash block, so
                    // every temp file that was made is moved back. If the two conditions differ, a
                    // temp file stays at the mount root, or MOVE looks for a file that was never
                    // created.
                    folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
                    Remove_Process.StartInfo.Arguments = "/C MKDIR \"" + WR8_MountFolder + "\\" + folder_Removed + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "IpsMigrationPlugin.dll";
                    folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
                    // Moves temp.dll back under its own name in the recreated folder.
                    Remove_Process.StartInfo.Arguments = "/C MOVE \"" + WR8_MountFolder + "\\temp.dll\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // icacls /setowner with /t makes the TrustedInstaller service account the
                    // owner of the restored file, replacing the owner that SetACL set during the
                    // stash.
                    Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
                if (ProtectMSOffice.Checked)
                {
                    folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
                    Remove_Process.StartInfo.Arguments = "/C MKDIR \"" + WR8_MountFolder + "\\" + folder_Removed + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "InkDiv.dll";
                    folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
                    // InkDiv.dll comes back from temp_2.dll, followed by the same owner reset.
                    Remove_Process.StartInfo.Arguments = "/C MOVE \"" + WR8_MountFolder + "\\temp_2.dll\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }
                if ((ProtectMSOffice.Checked | (Error_Code == "0") | (stickyNotesSelected == "0")))
                {
                    // Same guard as the InkObj stash. The nested Error_Code and
                    // stickyNotesSelected checks follow the stash nesting and read the same flags,
                    // so temp_3 through temp_6 come back only when they were made.
                    folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
                    Remove_Process.StartInfo.Arguments = "/C MKDIR \"" + WR8_MountFolder + "\\" + folder_Removed + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    component_Removed = "InkObj.dll";
                    folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
                    // Restores InkObj.dll from temp_3.dll. The icacls call that follows sets its
                    // owner.
                    Remove_Process.StartInfo.Arguments = "/C MOVE \"" + WR8_MountFolder + "\\temp_3.dll\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    if (Error_Code == "0")
                    {
                        component_Removed = "tpcps.dll";
                        folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
                        // tpcps.dll returns from temp_4.dll, only when no Snipping Tool entry was
                        // enabled. The folder already exists from the MKDIR at the top of this
                        // block.
                        Remove_Process.StartInfo.Arguments = "/C MOVE \"" + WR8_MountFolder + "\\temp_4.dll\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                    }

                    if (stickyNotesSelected == "0")
                    {
                        component_Removed = "mshwgst.dll";
                        folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
                        // mshwgst.dll returns from temp_5.dll and gets its own icacls call, so
                        // each restored file ends up with the same owner.
                        Remove_Process.StartInfo.Arguments = "/C MOVE \"" + WR8_MountFolder + "\\temp_5.dll\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        component_Removed = "rtscom.dll";
                        folder_Removed = @"Program Files\Common Files\microsoft shared\ink";
                        // rtscom.dll returns from temp_6.dll in the same way.
                        Remove_Process.StartInfo.Arguments = "/C MOVE \"" + WR8_MountFolder + "\\temp_6.dll\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                    }
                }

                // wisptis.exe and its .mui resource are deleted only when a Snipping Tool entry
                // was enabled. component_Removed is rebuilt with .mui appended before the two
                // language paths, so from then on it no longer holds the bare file name.
                if (Error_Code == "1")
                {
                    component_Removed = "wisptis.exe";
                    folder_Removed = @"Windows\System32\" + component_Removed + @"";
                    Files_Cleanup();
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                    Files_Cleanup();
                    component_Removed = @"" + component_Removed + @".mui";
                    // Worked path: if Language_Extract holds a culture folder name L, this gives
                    // Windows\System32\L\wisptis.exe.mui, and the next gives the same under
                    // SysWOW64.
                    folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + @"";
                    Files_Cleanup();
                    folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + @"";
                    Files_Cleanup();
                }

                // From here the file blocks run unconditionally and follow one pattern of four
                // Files_Cleanup calls. The first two remove the binary from System32 and SysWOW64.
                // The last two remove the same name with .mui appended from the Language_Extract
                // subfolder of each.
                component_Removed = "TabletPC.cpl";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = @"" + component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + @"";
                Files_Cleanup();

                component_Removed = "hwrreg.exe";
                // hwrreg.exe follows the same four-call pattern. component_Removed is assigned the
                // bare name again because the block before left it ending in .mui.
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = @"" + component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + @"";
                Files_Cleanup();

                component_Removed = "hwrcomp.exe";
                // hwrcomp.exe: same pattern, same reset of the bare name first.
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = @"" + component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + @"";
                Files_Cleanup();

                component_Removed = "Tabbtn.dll";
                // Tabbtn.dll: same pattern. The .mui name is derived from whatever
                // component_Removed holds at that moment.
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = @"" + component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + @"";
                Files_Cleanup();

                component_Removed = "TabbtnEx.dll";
                // TabbtnEx.dll: same pattern.
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = @"" + component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + @"";
                Files_Cleanup();

                component_Removed = "tabcal.exe";
                // tabcal.exe: same pattern, covering the binary and its .mui in both folders.
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = @"" + component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + @"";
                Files_Cleanup();

                // MultiDigiMon.exe follows the same pattern. Every block must begin by assigning
                // the bare name, or the .mui step would append a second extension to the previous
                // file's name.
                component_Removed = "MultiDigiMon.exe";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = @"" + component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + @"";
                Files_Cleanup();

                component_Removed = "tabcal.exe";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = @"" + component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + @"";
                Files_Cleanup();

                component_Removed = "mshw";
                // mshw is passed as a name to Files_Cleanup_Recursive for the two IME folders and
                // for WinSxS. Unlike the blocks above, it names no single file and has no
                // extension.
                folder_Removed = @"Windows\System32\IME";
                Files_Cleanup_Recursive();
                folder_Removed = @"Windows\SysWOW64\IME";
                Files_Cleanup_Recursive();
                // WinSxS is searched with the same name as the IME folders, since
                // component_Removed is unchanged.
                folder_Removed = @"Windows\WinSxS";
                Files_Cleanup_Recursive();

                // migwiz thing
                component_Removed = "TabletPC-TabBtn-DL.man";
                // Deployment and replacement manifests under migwiz are deleted by exact file
                // name, once under System32 and once under SysWOW64.
                folder_Removed = @"Windows\System32\migwiz\dlmanifests\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\migwiz\dlmanifests\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = "TabletPCInputPanel-DL.man";
                folder_Removed = @"Windows\System32\migwiz\dlmanifests\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\migwiz\dlmanifests\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = "TabletPCJournal-DL.man";
                folder_Removed = @"Windows\System32\migwiz\dlmanifests\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\migwiz\dlmanifests\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = "TabletPCPlatformInput-core-DL.man";
                folder_Removed = @"Windows\System32\migwiz\dlmanifests\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\migwiz\dlmanifests\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = "TabletPC-UIHub-Replacement.man";
                // Replacement manifests live in a sibling folder to dlmanifests. Each path has to
                // name its own folder explicitly.
                folder_Removed = @"Windows\System32\migwiz\replacementmanifests\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\migwiz\replacementmanifests\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = "TabletPCPlatformInput-core-Replacement.man";
                folder_Removed = @"Windows\System32\migwiz\replacementmanifests\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\migwiz\replacementmanifests\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = "tabletpcstickynotes-replacement.man";
                folder_Removed = @"Windows\System32\migwiz\replacementmanifests\" + component_Removed + @"";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\migwiz\replacementmanifests\" + component_Removed + @"";
                Files_Cleanup();

                component_Removed = @"TabletPCInputPanel";
                // Policy definitions come in pairs: the .admx at the top of PolicyDefinitions and
                // the .adml in its Language_Extract subfolder. component_Removed holds the base
                // name without an extension so both paths can reuse it.
                folder_Removed = @"Windows\PolicyDefinitions\" + component_Removed + @".admx";
                Files_Cleanup();
                folder_Removed = @"Windows\PolicyDefinitions\" + Language_Extract + @"\" + component_Removed + @".adml";
                Files_Cleanup();
                component_Removed = "ShapeCollector";
                folder_Removed = @"Windows\PolicyDefinitions\" + component_Removed + @".admx";
                Files_Cleanup();
                folder_Removed = @"Windows\PolicyDefinitions\" + Language_Extract + @"\" + component_Removed + @".adml";
                Files_Cleanup();

                // SPP
                component_Removed = "TabletPC-MathInputLicensing-ppdlic.xrm-ms";
                // License token files under spp\tokens\ppdlic are removed only from System32, with
                // one Files_Cleanup call per file.
                folder_Removed = @"Windows\System32\spp\tokens\ppdlic\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = "TabletPC-tabbtn-ppdlic.xrm-ms";
                folder_Removed = @"Windows\System32\spp\tokens\ppdlic\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = "TabletPC-UIHub-ppdlic.xrm-ms";
                folder_Removed = @"Windows\System32\spp\tokens\ppdlic\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = "TabletPCAccessories-ppdlic.xrm-ms";
                folder_Removed = @"Windows\System32\spp\tokens\ppdlic\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = "TabletPCCoreInkRecognitionLicensing-ppdlic.xrm-ms";
                folder_Removed = @"Windows\System32\spp\tokens\ppdlic\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = "TabletPCInputPanel-ppdlic.xrm-ms";
                folder_Removed = @"Windows\System32\spp\tokens\ppdlic\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = "TabletPCInputPersonalization-ppdlic.xrm-ms";
                folder_Removed = @"Windows\System32\spp\tokens\ppdlic\" + component_Removed + @"";
                Files_Cleanup();
                component_Removed = "TabletPCPlatformInput-core-ppdlic.xrm-ms";
                folder_Removed = @"Windows\System32\spp\tokens\ppdlic\" + component_Removed + @"";
                Files_Cleanup();

                // Registry_Cleanup is given the whole key path in component_Removed, and no
                // folder_Removed is set for it. Registry_Cleanup_Recursive, used later, gets a
                // root key in folder_Removed and a name ending in a dot in component_Removed.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{B86BB667-9FEC-4285-A03A-10BC98C1CA1C}";
                Registry_Cleanup();

                // TabIP
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{B86BB667-9FEC-4285-A03A-10BC98C1CA1C}";
                // The same class key is removed from the Wow6432Node view as well, so the 32-bit
                // registry view of the image loses it too.
                Registry_Cleanup();

                // TabTip
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{3529B1D2-313A-4202-BD3E-5996B7E18A10}";
                // A second class key, handled the same way as the one above, first in the native
                // view.
                Registry_Cleanup();

                // TabTip - WOW64
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{3529B1D2-313A-4202-BD3E-5996B7E18A10}";
                // The Wow6432Node counterpart of that key.
                Registry_Cleanup();

                component_Removed = "f744e496-1b5a-489e-81dc-fbd7ac6298a8";
                // Each identifier is passed to FeaturesCleanup_TabletPC_Registry in bare form,
                // without the braces used in the class keys above. Some are in lower or mixed
                // case, and all are passed as written. Each call must come right after its own
                // assignment.
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "802B1FB9-056B-4720-B0CC-80D23B71171E";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "2853ADD3-F096-4C63-A78F-7FA3EA837FB7";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "807C1E6C-1D00-453f-B920-B61BB7CDD997";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "8613E14C-D0C0-4161-AC0F-1DD2563286BC";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "9F074EE2-E6E9-4d8a-A047-EB5B5C3C55DA";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "A666634D-333F-4CC9-AF78-65ED7DB1D6C3";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "F25E9F57-2FC8-4EB3-A41A-CCE5F08541E6";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "F9B189D7-228B-4F2B-8650-B97F59E02C8C";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "0A64A1E4-9441-4BF4-9FD0-C7762F5047D0";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "0FACF6B5-5F18-4363-8B82-B894D0C887C0";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "11C4304D-0FAA-4C31-8BDD-4B0000C99472";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "17445657-80CC-11D7-9331-00065B83EE53";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "18A0255A-9108-4285-8419-518477081F76";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "18D841F5-B172-49F9-B432-40614139C996";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "22445657-CD13-11D7-93CC-00065B83EE53";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "27560408-8E64-4FE1-804E-421201584B31";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "278E3759-C985-40A7-846E-6E7FAC1B49F4";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "2BE5F37E-86FC-411F-9AE1-92AD4644F3EA";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "32445657-79B4-11D7-932A-00065B83EE53";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "D7CDB50E-4428-4F39-8BC6-F789A95AC6D6";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "3883B893-216F-4094-AD9A-61C2BD85F12B";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "3B620DB1-1932-40E2-A6AC-82AB295029BC";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "09FA2184-99EF-4095-AB1E-54E317B5CB8B";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "46E4E7F0-B5C6-4863-B600-59887BB71965";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "4F445657-CD13-11D7-93CC-00065B83EE53";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "51448AEC-7C3F-4FFC-9A53-1338BE79CAE4";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "535573DD-68B1-463F-8916-EEFF79094419";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "55445657-CD13-11D7-93CC-00065B83EE53";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "59B25A45-2A43-4CC4-953B-36E56A402954";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "6075496E-0DAD-4447-AD4D-99EDB723AE0C";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "619382FC-7C3F-4FFC-9A53-1338BE79CAE4";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "6406B9F8-8FBD-41A9-BD46-FC39272510AE";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "657356EF-7B91-4F24-9E81-98E1816050B8";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "68FFF241-CA49-4754-A3D8-4B4127518549";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "6C097461-52CA-445F-9BD2-F54E000F5E3D";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "6E280899-E6C6-49D0-A524-540531314EA2";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "6F2D40E5-4BA4-4E76-AFFF-A1D9E0C4941C";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "7465467B-2C47-463B-A3A1-F7F245358A73";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "79CA9226-153D-492B-9F4B-327E5DEF7CEF";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "7A37349C-D48B-45F5-818A-DB7FD898757A";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "8241DDBA-CFA9-42E3-9D7B-4B6C8A9DADDF";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "864AC9FF-9083-437D-88CD-DDA3809C8269";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "88068FD0-69A1-4EA2-B9B9-0DB81CBF529A";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "933ACAAB-227A-4DAE-81FB-E6A2D4A0CDB1";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "93AB0D66-F064-48AD-8522-EB7C77DED3EC";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "9497186F-8171-4CEE-B9B0-D91AEC322A7E";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "98A7AD2E-A53A-470C-A5C0-D33D7E98DB96";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "9F424568-1920-48cc-9811-A993CBF5ADBA";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "9FE2B76C-5DB8-4ADC-899F-2C133BD50569";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "A480A0EF-9CC0-4DB0-ABB1-166015A5C88B";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "A5445657-79C1-11D7-932A-00065B83EE53";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "A666634D-333F-4CC9-AF78-65ED7DB1D6C3";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "A8445657-79B6-11D7-932A-00065B83EE53";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "B0445657-79B6-11D7-932A-00065B83EE53";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "B71FAA77-728F-41D5-BF74-C66503B96FFC";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "B7E489DA-3719-439F-848F-E7ACBD820F17";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "BC843378-4207-4631-955C-59572CF139A2";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "BE445657-B22D-11D7-9393-00065B83EE53";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "C48790CD-016F-46C7-AEB9-DAAF0098C2F6";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "C5445657-B22D-11D7-9393-00065B83EE53";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "C8756A4D-A78F-4579-8E5A-7CB5E240169E";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "CC3E4D95-23DD-4c46-8EC4-28B80D262971";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "37c994e7-432b-4834-a2f7-dce1f13b834b";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "D2FB3106-B00C-44D3-8DFF-13C72E018906";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "D41925C4-FB13-414A-A1FC-71DDB0642765";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "AC1700FD-669E-4cfe-B2D7-08BFA49657A1";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "DD9DEA72-E17E-4056-AC79-F889A1647CE4";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "DE445657-B2A1-11D9-996B-00301BB132BA";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "E4445657-B2A1-11D9-996B-00301BB132BA";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "E639735A-52D2-487D-9DA9-B0FD67445325";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "E7445657-C6C6-11D7-93CA-00065B83EE53";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "E9DE8562-5E3F-4AC6-9BD4-76F657B70177";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "EA445657-8249-11D7-9332-00065B83EE53";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "ED087339-770C-4CEA-B5F5-AF38950C0DE9";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "F6473D53-678D-4AD2-8FE7-1C5355D45F0A";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "F65ADC43-E426-4288-A5B6-56E79D752D55";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "F7A82D5F-79A6-42AF-9A46-1FF138CC84FF";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "FA7A4083-5747-4040-A182-0B0E9FD4FAC7";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "FEF057D6-7C9E-4B1A-B332-0653D19DE8DF";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "FF445657-8249-11D7-9332-00065B83EE53";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "D7CA032C-B7D0-429E-9FD7-82241C356B4A";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "BA9FCBAC-3AE4-46BF-B7BA-669498CCC8DE";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "C4D77430-755D-4E19-A6E1-AA8CA5E0E7BC";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = @"PenInputPanel.";
                // Registry_Cleanup_Recursive is given the Classes root and a name ending in a dot.
                // The same root is assigned before each of the three calls, so any one of them can
                // be moved without the others.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Registry_Cleanup_Recursive();

                component_Removed = @"TextInputPanel.";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Registry_Cleanup_Recursive();

                component_Removed = @"TipAutoCompleteClient.";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Registry_Cleanup_Recursive();

                // Before the feature cleanup below, Speed_Optimal is forced off and Speed_Good on,
                // and StrMsgError15 records whether Speed_Optimal was checked. Example:
                // Speed_Optimal checked gives StrMsgError15 "1". Unchecked gives "0" and leaves
                // Speed_Good as it was.
                StrMsgError15 = "0";
                if (Speed_Optimal.Checked)
                {
                    Speed_Optimal.Checked = false;
                    StrMsgError15 = "1";
                    Speed_Good.Checked = true;
                }
                // Disabling Speed_Optimal stops it being changed while the steps below run. It is
                // re-enabled after them whether or not it was checked, but only if no exception
                // occurs in between, because the catch does not touch these controls.
                Speed_Optimal.Enabled = false;

                // Note: Communicator and Shape Collector are optionally-installable applications for the Tablet PC.

                if (Error_Code == "1")
                {
                    // Communicator

                    component_Removed = "A5055FC1-1A22-4F22-B306-76151BD53850";
                    // This large block runs only when a Snipping Tool entry was enabled. It covers
                    // the identifiers listed under the two headings inside it, the class names
                    // that follow each group, and the full registry keys at its end.
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "3776F33D-6BF8-4ADD-9C7E-946AB4A7718D";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "C2E8F101-5D03-42EE-B90A-352557831039";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "788459C8-26C8-4666-BF57-04AD3A0A5EB5";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "051A0FA4-FCEE-4E18-BF46-89726728FB26";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "E6DAB875-75AF-4C8A-9665-2B6A44DD0F26";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "2080FF4F-297F-4F66-AA83-CACA65F67216";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "A56AB812-2AC7-443D-A87A-F1EE1CD5A0E6";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "997A992E-8B6C-4945-BC17-A1EE563B3AB7";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "A5558507-9B96-46BA-94ED-982E684A9A6B";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "FCA502B0-5409-434D-8C35-A96C76CCA99C";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "5EE46C56-1537-4CC5-8A93-A7ED4D139387";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "37ADC645-ACE6-4A31-B6A1-FD1F4EF48012";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "B9C4A0C1-16ED-4DC2-B34A-4E830326587E";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "764DE8AA-1867-47C1-8F6A-122445ABD89A";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "E65752FA-600B-43BD-8BFE-6A686FA3A201";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "DE5D1ED5-41D4-475D-BDD8-EA749677B3A1";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "27e803e1-6662-41a2-adec-c88f21c79e65";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "9E358D23-02B2-4CCD-9FEE-6B75EE8DD5CA";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "3A182AD6-596A-4070-A574-73941817B674";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "B0ECE4A1-FF78-43FA-B06E-EBEAAA1BFD6D";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "11F962C5-242E-4D4D-B205-0F3AB3562FDE";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "8341F277-756B-433B-A78E-2221A2577339";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "250CEF9C-121F-493D-ADCD-7A2A6823C0FD";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "287A9E67-8D1D-4A65-8DB4-51915395D019";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "D499C1B0-9E97-4CC4-AE10-F8DCCCE1DE09";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "E0ABA4C5-1726-4240-8E00-5EE31788A11B";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "45AAAF04-9D6F-41AE-8ED1-ECD6D4B2F17F";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "663C73A5-8715-4499-B809-43689A93086B";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "538A9C7B-858A-4FF1-9769-62B6D74993D9";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "4E6B4F16-5A0C-4815-9AA2-DE231F5AAA26";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "EF9953C6-B472-4B02-9D22-D0E247ADE0E8";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "946665F9-71E3-447B-A896-3359DA411532";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "1207B722-009D-495B-8C98-3A130F6DBE47";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "251F1257-1DCB-4AD0-A826-4F9E326FE490";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "120AE7C9-36F7-4BE6-93DA-E5F266847B01";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "CDF7D7D6-2E5D-47C7-90FC-C638C7FA3FC4";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "1CB2EFC3-ABC7-4172-8FCB-3BC9CB93E29F";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "C247F616-BBEB-406A-AED3-F75E656599AE";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "AC0E3951-0A2F-448E-88D0-49DA0C453460";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "22F74D0A-694F-4F47-A5CE-AE08A6409AC8";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "57FEB0A1-BE8A-49CC-9B90-AA5717359D44";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "35DE0002-232C-4629-A915-7E600E80CD88";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = @"msinkaut.";
                    // Class names removed under the Classes root only in the Snipping Tool case,
                    // using the same root-and-name pattern as the unconditional ones above.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Registry_Cleanup_Recursive();

                    component_Removed = @"SketchObj.";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Registry_Cleanup_Recursive();

                    component_Removed = @"TpcCom.";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Registry_Cleanup_Recursive();

                    component_Removed = @"HWXInk.";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Registry_Cleanup_Recursive();

                    // Shape Collector
                    component_Removed = "13DE4A42-8D21-4C8E-BF9C-8F69CB068FCA";
                    // Same feature helper, continuing the list under the Shape Collector heading.
                    // Nothing is assigned to folder_Removed for these calls.
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "03F8E511-43A1-11D3-8BB6-0080C7D6BAD5";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "3671CC40-B624-4671-9FA0-DB119D952D54";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "242025BB-8546-48B6-B9B0-F4406C54ACFC";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "85EF9417-1D59-49B2-A13C-702C85430894";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "F1F4C9D8-590A-4963-B3AE-1935671BB6F3";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "937C1A34-151D-4610-9CA6-A8CC9BDB5D83";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "43242FEA-91D1-4A72-963E-FBB91829CFA2";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "99E89F48-A745-416d-A4E0-ECF53C65DFA0";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "F33053EC-5D25-430A-928F-76A6491DDE15";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "2DE25EAA-6EF8-42D5-AEE9-185BC81B912D";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "90C91AD2-FA36-49D6-9516-CE8D570F6F85";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "7e313997-1327-41dd-8ca9-79f24be17250";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "AAC46A37-9229-4fc0-8CCE-4497569BF4D1";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "76BA3491-CB2F-406B-9961-0E0C4CDAAEF2";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "786CDB70-1628-44A0-853C-5D340A499137";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "7E23A88F-C30E-420F-9BDB-28902543F0C1";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "C52FF1FD-EB6C-42CF-9140-83DEFECA7E29";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "9C1CC6E4-D7EB-4EEb-9091-15A7C8791ED9";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "3BC129A8-86CD-45AD-BDE8-E0D32D61C16D";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "632A2D3D-86AF-411A-8654-7511B51B3D5F";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "60FF4FEE-22FF-4484-ACC1-D308D9CD7EA3";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "DECBDC16-E824-436e-872D-14E8C7BF7D8B";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "9D398FA0-C4E2-4FCD-9973-975CAAF47EA6";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "31179B69-E563-489E-B16F-712F1E8A0651";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "836FA1B6-1190-4005-B434-7ED921BE2026";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "43FB1553-AD74-4ee8-88E4-3E6DAAC915DB";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "11A583F2-712D-4FEA-ABCF-AB4AF38EA06B";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "B4563688-98EB-4646-B279-44DA14D45748";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "3BDC0A97-04E5-4E26-B813-18F052D41DEF";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "43B07326-AAE0-4B62-A83D-5FD768B7353C";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "DB489209-B7C3-411D-90F6-1548CFFF271E";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "E9A6AB1B-0C9C-44AC-966E-560C2771D1E8";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "615F1D43-8703-4565-88E2-8201D2ECD7B7";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "C68F52F9-32A3-4625-906C-44FC23B40958";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "6E4FCB12-510A-4d40-9304-1DA10AE9147C";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "427B1865-CA3F-479A-83A9-0F420F2A0073";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "9FD4E808-F6E6-4e65-98D3-AA39054C1255";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "9DE85094-F71F-44f1-8471-15A2FA76FCF3";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "AC82FF6D-E524-4c0f-8D0B-0C74C1ECAAEA";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "65d00646-cde3-4a88-9163-6769f0f1a97d";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "639F5AF5-BCED-4369-AC34-360B16D955FD";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "BF519B75-0A15-4623-ADC9-C00D436A8092";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "9CCC4F12-B0B7-4A8B-BF58-4AECA4E8CEFD";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "04a1e553-fe36-4fde-865e-344194e69424";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "A248C1AC-C698-4E06-9E5C-D57F77C7E647";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "AD30C630-40C5-4350-8405-9C71012FC558";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "DE815B00-9460-4F6E-9471-892ED2275EA5";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "89F2A8BE-95A9-4530-8B8F-88E971E3E25F";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "3EE60F5C-9BAD-4CD8-8E21-AD2D001D06EB";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "7D868ACD-1A5D-4A47-A247-F39741353012";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "524B13ED-2E57-40B8-B801-5FA35122EB5C";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "D8BF32A2-05A5-44c3-B3AA-5E80AC7D2576";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "D934BE07-7B84-4208-9136-83C20994E905";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "9794FF82-6071-4717-8A8B-6AC7C64A686E";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "F0291081-E87C-4E07-97DA-A0A03761E586";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "112086D9-7779-4535-A699-862B43AC1863";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "286A167F-9F19-4C61-9D53-4F07BE622B84";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "3336B8BF-45AF-429f-85CB-8C435FBF21E4";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "EFB4A0CB-A01F-451C-B6B7-56F02F77D76F";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "BD4F77B3-70B0-4464-83A5-785F205B823B";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "17BCE92F-2E21-47FD-9D33-3C6AFBFD8C59";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "E85662E0-379A-40D7-9B5C-757D233F9923";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "176D323D-E591-4535-9A09-26F698E5AC5D";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "B82A463B-C1C5-45A3-997C-DEAB5651B67A";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "E6257A9C-B511-4F4C-A8B0-A7DBC9506B83";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "8405D0DF-9FDD-4829-AEAD-8E2B0A18FEA4";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "E3B0B797-A72E-46DB-A0D7-6C9EBA8E9BBC";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "E5CA59F5-57C4-4DD8-9BD6-1DEEEDD27AF4";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "F2127A19-FBFB-4AED-8464-3F36D78CFEFB";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "85AEE342-48B0-4244-9DD5-1ED435410FAB";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "56D04F5D-964F-4DBF-8D23-B97989E53418";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "2DBEC0A7-74C7-4B38-81EB-AA8EF0C24900";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "8854F6A0-4683-4AE7-9191-752FE64612C3";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "5DE00405-F9A4-4651-B0C5-C317DEFD58B9";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "1BB5DDC2-31CC-4135-AB82-2C66C9F00C41";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "E26B366D-F998-43ce-836F-CB6D904432B0";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "EA30C654-C62C-441f-AC00-95F9A196782C";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "E810CEE7-6E51-4cb0-AA3A-0B985B70DAF7";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "ECD32AEA-746F-4dcb-BF68-082757FAFF18";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "ABB27087-4CE0-4E58-A0CB-E24DF96814BE";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "597D4FB0-47FD-4aff-89B9-C6CFAE8CF08E";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "B4124623-FC0E-47CE-BCA9-126A6104ADA1";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "EABAA706-4A6D-4E45-A255-A6E86C403ADB";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = @"Wisptis.";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    // More class names under the Classes root. The folder_Removed assignment is
                    // repeated before each call.
                    Registry_Cleanup_Recursive();
                    component_Removed = @"Journal.JournalReader";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Registry_Cleanup_Recursive();
                    component_Removed = @"FSLoaderParser.";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Registry_Cleanup_Recursive();
                    component_Removed = @"FSLoaderParser2.";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Registry_Cleanup_Recursive();
                    component_Removed = @"SKBMonitor.";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Registry_Cleanup_Recursive();
                    component_Removed = @"KSGenerator.";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Registry_Cleanup_Recursive();
                    component_Removed = @"statemodel.StateController.";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                    Registry_Cleanup_Recursive();

                    component_Removed = "A5B020FD-E04B-4e67-B65A-E7DEED25B2CF";
                    // A further group of identifiers, still inside the Snipping Tool condition and
                    // handled like the ones before.
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "773F1B9A-35B9-4E95-83A0-A210F2DE3B37";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "7F429620-16D1-471E-A81A-114992148034";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "F82DF8F7-8B9F-442E-A48C-818EA735FF9B";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "80F3F1D5-FECA-45F3-BC32-752C152E456E";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "6A514DB9-3EC1-4F36-9F95-BC0B00152D0B";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "884CFF4F-0BB0-4CAA-83BD-4FB9ECE938FA";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "0A56CD6C-B45A-4A6C-A88C-3F42AC7BCED4";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "66D2323-D35A-4C15-AE22-F88F136C1613";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "632B0530-3CBF-44F4-BFDC-750A80D4B00A";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "E13B9A7F-EC39-4E7F-9970-12F348C89FD0";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "E25EA085-8F3A-4CA5-86A9-5FD4A743E43D";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "E800E945-780D-48D3-89E7-D822EA18F0A2";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "F3252D7B-E51D-4B14-AA5E-8E3D4315F73C";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "68904ac7-1801-47f8-af3a-dac14848fd75";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "634F8410-E924-46B8-A1B5-E8B08E8B8750";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "6af6b181-3a90-4fac-9655-b34041d46b8f";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "BFC7DC7B-8F11-4A40-8DB2-207302E2D61B";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "220A0D48-03A8-4F7B-8408-4EB506EF68D9";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "61E79517-4A4E-45D8-9219-30E71A9EFF39";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "211480EF-5DB7-41C2-ADE0-C68678B5C7DB";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "E96C060D-6CEE-4B10-9D77-9B0643D546E5";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = "2E7D6A71-56CE-4A77-B58F-05DFFF85E251";
                    FeaturesCleanup_TabletPC_Registry();

                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\TouchKeyboard";
                    // Full key paths under three roots: WR8_Software, WR8_Default and WR8_System.
                    // Each is deleted through Registry_Cleanup with the path held in
                    // component_Removed.
                    Registry_Cleanup();

                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\TabletPC";
                    Registry_Cleanup();

                    // The System path names ControlSet001 directly, so only that control set under
                    // WR8_System is affected.
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventLog\Application\Handwriting Recognition";
                    Registry_Cleanup();

                    // This key uses the short HKLM form while its neighbours use
                    // HKEY_LOCAL_MACHINE. The string is passed to Registry_Cleanup unchanged.
                    component_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Control Panel\Cpls\tabletpc.cpl";
                    Registry_Cleanup();

                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\TPG\System Recognizers";
                    Registry_Cleanup();

                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\TPG\InputPersonalization";
                    Registry_Cleanup();

                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\TPG\HWRCustomization";
                    Registry_Cleanup();

                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\Tablet PC";
                    Registry_Cleanup();

                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\Tablet PC";
                    // The Tablet PC key is removed from the native view and again from
                    // Wow6432Node.
                    Registry_Cleanup();

                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\TabletTip";
                    Registry_Cleanup();

                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\CTF\TIP\{8613E14C-D0C0-4161-AC0F-1DD2563286BC}";
                    // These CTF TIP keys use the braced form of two identifiers that also appear
                    // bare in the unconditional feature list. In the Snipping Tool case, both the
                    // feature entries and these TIP keys are removed.
                    Registry_Cleanup();

                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\CTF\TIP\{F25E9F57-2FC8-4EB3-A41A-CCE5F08541E6}";
                    Registry_Cleanup();
                }

                component_Removed = "D50442F8-FD26-4DC5-BE08-DE35FDFDD49A";
                // Back outside the Snipping Tool condition. These identifiers and the three class
                // names below are always processed, while Speed_Optimal is still disabled.
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "46445657-1F22-11DA-A2D9-00065B83EE53";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "783B2B7A-D36D-480F-8D6C-526FFAF039DC";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "0D445657-7327-11da-A2EA-00065B83EE53";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "EC0D97DD-FF4D-4959-AAB3-05896DB958A4";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "57445657-D881-11D9-9545-00065B83EE53";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "82034A04-ACDA-4013-9F92-54CEFBAD5DCD";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "8DC8D490-7F98-4737-B78F-F6AD397F5823";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "76F6E722-C88A-4339-9261-DB7A0624DAA6";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "D32CF60C-7937-47EC-8456-B4C211B3FAA6";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "1E4EB414-79DE-406E-AD9D-F0165360AD06";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "FDCB8701-DF70-48d9-BF51-A2415971FAB7";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "7F445657-F4B9-11D9-A2C5-00065B83EE53";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "F67FA002-0744-4F60-83B2-B78505FC7901";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "8E445657-4D68-11da-A2E3-00065B83EE53";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "4A445657-4D51-11D9-A4E0-00301BB132BA";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "42A76564-1BBF-4F3B-B3C1-8C6FD3846234";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "4DA2F471-3046-4DED-B75E-C1060463223E";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "7CABE6FE-E14C-4ee2-8BE5-723DB7F0CEF7";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "B1445657-5A98-11d9-A4E5-00301BB132BA";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "64445657-9101-11d9-994B-00301BB132BA";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "70445657-5AB0-11d9-A4E5-00301BB132BA";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "56676660-4A4D-45B0-B24E-9CF6B35E9ABF";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "1E2D67D6-F596-4640-84F6-CE09D630E983";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "83FEFA40-6F67-4244-AA04-1E590C1CB1D9";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "f33915da-f694-41db-a87e-a0ad42ee00c3";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = "137f5ec6-cf6b-482f-acea-c687dfbd199d";
                FeaturesCleanup_TabletPC_Registry();

                component_Removed = @"MSSearch.IpsPi.";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                // The last class names under the Classes root. These three run in every case.
                Registry_Cleanup_Recursive();

                component_Removed = @"ShapeCollector.";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Registry_Cleanup_Recursive();

                component_Removed = @"TabIps.";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Registry_Cleanup_Recursive();

                // Restores Speed_Optimal only if it was checked on entry. With StrMsgError15 at
                // "0", Speed_Optimal stays unchecked and Speed_Good keeps the state it had before
                // this method.
                if (StrMsgError15 == "1")
                {
                    Speed_Optimal.Checked = true;
                    Speed_Good.Checked = false;
                }

                // Necessary Protection
                Speed_Optimal.Enabled = true;
                // Error_Code is set back to "0" after its use as the Snipping Tool flag, so the
                // field does not keep a "1" from the selection scan once this method finishes
                // normally.
                Error_Code = "0";

                // With ActivateBootMount checked, Boot_Folders_Cleanup is given both ink folders
                // under Microsoft Shared. This runs after the restores, so the Program Files path
                // may point at the folder that was recreated above for protected DLLs.
                if (ActivateBootMount.Checked)
                {
                    component_Removed = @"ink";
                    folder_Removed = @"Program Files\Common Files\Microsoft Shared\" + component_Removed;
                    Boot_Folders_Cleanup();
                    folder_Removed = @"Program Files (x86)\Common Files\Microsoft Shared\" + component_Removed;
                    Boot_Folders_Cleanup();
                }

            }
            catch (System.Exception exc) {
                // Any exception from the try ends up here. Its message replaces the Speed_Optimal
                // marker in StrMsgError15, and RemoverApply_Error is called. Steps after the
                // failing one do not run, and this method itself reverses nothing that already
                // ran, including temp files at the mount root and the Speed checkbox changes.
                error = (exc);
                StrMsgError15 = "" + error.Message + "";
                RemoverApply_Error();
            }

            // Reports totalCompo through bGW_RemoverApply after both success and failure, because
            // it sits outside the try.
            bGW_RemoverApply.ReportProgress(totalCompo);

        }

    }

}
#pragma warning restore 1591
