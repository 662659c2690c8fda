/*
 * Strips Windows XPS Viewer and XPS Document Writer pieces from a mounted Windows image, and
 * routes accessory removals chosen in an XML list to their handler methods.
 * FeaturesCleanup_XPSViewerandPrinter loads one cmd command line after another into the shared
 * Remove_Process. Each command finds matching side-by-side manifest files, component folders or
 * registry keys, makes the Administrators group owner with full control through SetACL.exe, then
 * deletes them. The manifest file deletions run only when ProtectWindowsFeaturesandNetFramework is
 * unchecked, while the registry and folder steps run either way. Element_RemoveAccessories reads
 * the entry at index i of Xml_Temp_BelraTro_List, so the caller must set i before each call.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Directory holding SetACL.exe. Every command line calls it as Folder_Apps +
        /// "\SetACL.exe", so the code adds the separator itself.
        /// </summary>
        private String Folder_Apps;
        /// <summary>
        /// Process reused for every command. Each step overwrites only StartInfo.Arguments and then
        /// calls Start, so its other StartInfo settings must already be prepared before these
        /// methods run.
        /// </summary>
        private Process Remove_Process;
        /// <summary>
        /// Root of the mounted image. File and folder searches join it with relative paths such as
        /// "Windows\winsxs" through an added backslash.
        /// </summary>
        private String WR8_MountFolder;
        /// <summary>
        /// Scratch match text shared by the steps. Depending on the command that reads it, it is a
        /// file or folder name fragment, a key-name filter or a registry value name, and it keeps
        /// its value from one step to the next until reassigned.
        /// </summary>
        private String component_Removed;
        /// <summary>
        /// Scratch target shared by the steps. Despite the name, it holds either a folder relative
        /// to WR8_MountFolder or a full registry key path.
        /// </summary>
        private String folder_Removed;
        /// <summary>
        /// XML nodes whose second attribute names an accessory. Element_RemoveAccessories reads
        /// only the node at index i.
        /// </summary>
        private System.Xml.XmlNodeList Xml_Temp_BelraTro_List;
        /// <summary>
        /// Index into Xml_Temp_BelraTro_List that Element_RemoveAccessories reads. The caller sets
        /// it before each call.
        /// </summary>
        private Int32 i;
        /// <summary>
        /// Set to checked by Element_RemoveAccessories when the "Snipping Tool" entry is processed.
        /// </summary>
        private CheckBox Removed_SnippingTool;
        /// <summary>
        /// When checked, the manifest file deletions in FeaturesCleanup_XPSViewerandPrinter are
        /// skipped; the registry and folder steps still run.
        /// </summary>
        private CheckBox ProtectWindowsFeaturesandNetFramework;
        /// <summary>
        /// Set to checked by Element_RemoveAccessories after the "Sticky Notes" handler returns.
        /// </summary>
        private CheckBox Removed_StickyNotes;

        /// <summary>
        /// Runs in order: optional manifest file deletion, printer registry keys and values, then
        /// winsxs folders paired with matching SideBySide Winners keys for three name fragments. An
        /// exception from setting up or starting a process stops the remaining steps and jumps to
        /// the catch block.
        /// </summary>
        private void FeaturesCleanup_XPSViewerandPrinter()
        {
            // Collects the failure message wrapped in quotes. Because concatenating null adds
            // nothing, a message Access denied leaves e as "Access denied" with its quote marks.
            String e = null;
            Exception RemoverApply_ErrorX = null;

            try
            {
                //Windows XPS Viewer

                // AUTO | NET
                if (ProtectWindowsFeaturesandNetFramework.Checked == false)
                {
                    // MANIFESTS - FILES
                    component_Removed = "prnms005";
                    // Worked example: with WR8_MountFolder set to D:\Mount, the command runs WHERE
                    // /r "D:\Mount\Windows\winsxs\Manifests" "*prnms005*". FOR /F with tokens=*
                    // then hands each whole path line, spaces included, to %X.
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    // For every file found, SetACL first makes the Administrators group
                    // (well-known SID S-1-5-32-544) owner and then grants it full control, so the
                    // following DEL is not stopped by the file's permissions. DEL /A:A limits the
                    // delete to files with the archive attribute set. Commands joined by & run one
                    // after another whether or not the previous one failed.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + '"' + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"' + "";
                    Remove_Process.Start();
                    // Waiting here lets this deletion finish before Arguments is overwritten for
                    // the next step.
                    Remove_Process.WaitForExit();

                    // MANIFESTS - FILES
                    component_Removed = "windows-xps";
                    // Same file pass for "windows-xps". The asterisks on both sides match the
                    // fragment anywhere in a file name.
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + '"' + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"' + "";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // MANIFESTS - FILES
                    component_Removed = "windows-x..achviewer.resources";
                    // WHERE treats only * and ? as wildcards, so the dots in this fragment match
                    // literal dots.
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + '"' + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"' + "";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }

                // MANIFESTS - KEY
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Print\\Printers\\Microsoft XPS Document Writer";
                // With no /V, REG DELETE removes the whole key and its subkeys. The -ot reg SetACL
                // calls first take ownership of that key tree and grant full control over it, and
                // -rec cont_obj carries both changes down to the subkeys.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Print\\Environments\\Windows NT x86\\Drivers\\Version-4\\Microsoft XPS Document Writer v4";
                // With /V, REG DELETE removes from this x86 driver key only the value named by
                // component_Removed's current contents, and leaves the key in place.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + '"' + " /F /V " + '"' + component_Removed + '"' + "";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Same value deletion under the x64 driver environment key.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Print\\Environments\\Windows x64\\Drivers\\Version-4\\Microsoft XPS Document Writer v4";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + '"' + " /F /V " + '"' + component_Removed + '"' + "";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // The printer name is used here as a value name rather than a key. The next two
                // commands delete just that value from Devices and then from PrinterPorts under
                // the WR8_Default path.
                component_Removed = "Microsoft XPS Document Writer";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Default\\Microsoft\\Windows NT\\CurrentVersion\\Devices";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + '"' + " /F /V " + '"' + component_Removed + '"' + "";
                Remove_Process.Start(); 
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Default\\Microsoft\\Windows NT\\CurrentVersion\\PrinterPorts";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + '"' + folder_Removed + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + folder_Removed + '"' + " /F /V " + '"' + component_Removed + '"' + "";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // MANIFESTS - FOLDERS
                component_Removed = "prnms005";
                // Folder pass: DIR /A:D /B /S lists every directory under winsxs as a bare full
                // path, and findstr /C: keeps the lines that contain the fragment as a literal
                // string. The caret escapes the pipe so that cmd passes it into the FOR command
                // instead of splitting the outer line.
                folder_Removed = "Windows\\winsxs";
                // Each matching directory is taken over and then removed with RD /S /Q, contents
                // included.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " +Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"' + "";
                Remove_Process.Start();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F searches only key names below Winners for the wildcard
                // fragment. Each output line is passed to %X as a key path for takeover and
                // deletion.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // MANIFESTS - FOLDERS
                component_Removed = "windows-xps";
                // The same folder-and-Winners pair for "windows-xps".
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"' + "";
                Remove_Process.Start();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // MANIFESTS - FOLDERS
                component_Removed = "windows-x..achviewer.resources";
                // The same folder-and-Winners pair for the resources fragment, matched literally
                // by findstr /C: and as a wildcard pattern by REG QUERY /F.
                folder_Removed = "Windows\\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"' + "";
                Remove_Process.Start();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Close releases the resources held by the Process object after the last command
                // has ended.
                Remove_Process.Close();
            }
            catch (Exception RemoverApply_Exception)
            {
                // Whichever step threw, its message is appended in quotes.
                e += '"' + RemoverApply_Exception.Message + '"';
                RemoverApply_ErrorX = RemoverApply_Exception;
                // RemoverApply_Error is called once the failure has been recorded, and none of the
                // steps after the failing one run.
                RemoverApply_Error();
            }
        }

        /// <summary>
        /// Dispatches one XML entry to its RemoveAccessories_ handler by comparing the node's
        /// second attribute (Item(1), zero-based) with fixed names using exact, case-sensitive
        /// string equality. Every if is tested because there is no else, but the names are
        /// distinct, so at most one handler runs and unknown text runs none. An index past the list
        /// end or a node with fewer than two attributes gives null and a NullReferenceException,
        /// which this method does not catch.
        /// </summary>
        private void Element_RemoveAccessories()
        {
           // The node and attribute lookup is repeated for each comparison, so every test reads
           // the same current value of i.
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Accessibility") { RemoveAccessories_Accessibility(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Anytime Upgrade") { RemoveAccessories_AnytimeUpgrade(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Application Experience (Compatibility Tab)") { RemoveAccessories_ApplicationExperienceCompatibilityTab(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Auto Play") { RemoveAccessories_AutoPlay(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Automatic Maintenance") { RemoveAccessories_AutomaticMaintenance(); } 
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Briefcase") { RemoveAccessories_Briefcase(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Calculator") { RemoveAccessories_Calculator(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Character Map") { RemoveAccessories_CharacterMap(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cleartype Tuner") { RemoveAccessories_CleartypeTuner(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Diagnostics Troubleshooting Wizard") { RemoveAccessories_DiagnosticsTroubleshootingWizard(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Disk Space Cleaner") { RemoveAccessories_DiskSpaceCleaner(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Disk Image Burning Tool") { RemoveAccessories_DiskImageBurningTool(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Disk Quota") { RemoveAccessories_DiskQuota(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Display Switch") { RemoveAccessories_DisplaySwitch(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Help and Support") { RemoveAccessories_HelpandSupport(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Imapi") { RemoveAccessories_Imapi(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Input Method Editor") { RemoveAccessories_InputMethodEditor(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Natural Languages") { RemoveAccessories_NaturalLanguages(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Notepad") { RemoveAccessories_Notepad(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "On Screen Keyboard") { RemoveAccessories_OnScreenKeyboard(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Open With") { RemoveAccessories_OpenWith(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Paint") { RemoveAccessories_Paint(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Private Character Editor") { RemoveAccessories_PrivateCharacterEditor(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Recovery Drive Creator") { RemoveAccessories_RecoveryDriveCreator(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Run Legacy CPL Elevated") { RemoveAccessories_RunLegacyCPLElevated(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Screen Magnifier") { RemoveAccessories_ScreenMagnifier(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Screen Reader") { RemoveAccessories_ScreenReader(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Set Program Access and Defaults") { RemoveAccessories_SetProgramAccessandDefaults(); }
           // The checkbox is set before the handler runs, so it stays checked even if
           // RemoveAccessories_SnippingTool throws.
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Snipping Tool") { Removed_SnippingTool.Checked = true; RemoveAccessories_SnippingTool(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Sound Recorder") { RemoveAccessories_SoundRecorder(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Spell Checking") { RemoveAccessories_SpellChecking(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Steps Recorder") { RemoveAccessories_StepsRecorder(); }
           // Here the checkbox is set only after RemoveAccessories_StickyNotes returns, so an
           // exception from that handler leaves it unchecked.
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Sticky Notes") { RemoveAccessories_StickyNotes(); Removed_StickyNotes.Checked = true; }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "System Restore") { RemoveAccessories_SystemRestore(); }
           // Tablet PC entries match only by their full labels, parentheses included. "Tablet PC
           // (Engine)" calls RemoveAccessories_TabletPC.
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Tablet PC (Engine)") { RemoveAccessories_TabletPC(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Tablet PC (Flick Learning Wizard)") { RemoveAccessories_TabletPCFlickLearningWizard(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Tablet PC (Journal)") { RemoveAccessories_TabletPCJournal(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Tablet PC (Keyboard Input Panel)") { RemoveAccessories_TabletPCKeyboardInputPanel(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Tablet PC (Math Input Panel)") { RemoveAccessories_TabletPCMathInputPanel(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Tablet PC (Text Prediction)") { RemoveAccessories_TabletPCTextPrediction(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Time and Date") { RemoveAccessories_TimeandDate(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Webcam Experience") { RemoveAccessories_WebcamExperience(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Welcome Center") { RemoveAccessories_WelcomeCenter(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Contacts") { RemoveAccessories_WindowsContacts(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Easy Transfer") { RemoveAccessories_WindowsEasyTransfer(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Features") { RemoveAccessories_WindowsFeatures(); }
           // The label must include the parenthesised "(FONDUE)" exactly; the plain "Windows
           // Features" entry matches only the line above.
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Features On Demand User Experience (FONDUE)") { RemoveAccessories_WindowsFeaturesFONDUE(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Mail") { RemoveAccessories_WindowsMail(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Recovery Environment") { RemoveAccessories_WindowsRecoveryEnvironment(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Sidebar") { RemoveAccessories_WindowsSidebar(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Wordpad") { RemoveAccessories_Wordpad(); }
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Write") { RemoveAccessories_Write(); }
           // "Zip" is the last name checked. When no name matches, the method returns without
           // doing anything.
           if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Zip") { RemoveAccessories_Zip(); }
        }
    }
}
