/*
 * Prunes the WinSxS folder of a mounted Windows image, and optionally of a mounted boot image, and
 * turns a settings entry into the matching service routine. The cleanup runs a series of cmd-style
 * command lines through the shared Remove_Process one after another. Each command takes ownership
 * of a path, grants full control to it and then moves or removes it. Chosen component folders and
 * WinSxS subfolders are gathered in a scratch EXPERIMENTAL folder, the old WinSxS is removed, and
 * the scratch folder is moved back into its place. Element_Services reads the current XML list
 * entry at index this.i and calls the handler whose fixed display name equals that entry's second
 * attribute.
 */
using System;
using System.Windows.Forms;
using System.DirectoryServices;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
        /// <summary>
        /// The steps run in a fixed order that must hold. First the kept items are gathered into
        /// EXPERIMENTAL, then WinSxS is removed, and last EXPERIMENTAL is moved in as the new
        /// WinSxS. Every Start is followed by WaitForExit, so no removal begins before the earlier
        /// moves have finished. Any exception ends the rest of the sequence and goes to
        /// RemoverApply_Error. Progress is reported in both cases.
        /// </summary>
        private void Optimizations_EXPERT_WinSXSCleanup()
        {
            //
            // Cleaning WinSxS folder.
            //

            try
            {
                //
                // Move the files to keep to the EXPERIMENTAL folder.
                //
                if (System.IO.Directory.Exists("" + this.WR8_MountFolder + "\\EXPERIMENTAL"))
                {
                    // A leftover EXPERIMENTAL folder is deleted recursively so that only folders
                    // gathered in this run end up in the rebuilt WinSxS.
                    System.IO.Directory.Delete("" + this.WR8_MountFolder + "\\EXPERIMENTAL", true);
                }

                // The folder must exist before the component moves below run. MOVE puts a
                // directory inside an existing target directory rather than renaming it to the
                // target.
                System.IO.Directory.CreateDirectory("" + this.WR8_MountFolder + "\\EXPERIMENTAL");

                // component_Removed and folder_Removed are shared fields that only feed the
                // command string built next. After this method ends they keep the last values
                // assigned.
                this.component_Removed = "vc80.crt";
                this.folder_Removed = "Windows\\winsxs";
                    // FOR /F runs DIR /A:D /B /S, which lists every directory under winsxs as a
                    // full path, and keeps the lines that contain the component text. The caret
                    // escapes the pipe inside the FOR parentheses, and "tokens=* delims= " keeps
                    // each whole path, spaces included. For each match, SetACL makes S-1-5-32-544
                    // (the built-in Administrators group) the owner and grants it full control
                    // recursively, and then MOVE /Y puts the folder under EXPERIMENTAL. The "&"
                    // separator runs each command even if the one before it failed.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE /Y \"%X\" \"" + this.WR8_MountFolder + "\\EXPERIMENTAL\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Each component block repeats the same command with a different search text. The
                // match is against the full path, so a directory whose path contains the text
                // anywhere is picked up, including subfolders of one that matched. FOR /F gathers
                // the DIR output before it runs any move.
                this.component_Removed = "vc90.crt";
                this.folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &  MOVE /Y \"%X\" \"" + this.WR8_MountFolder + "\\EXPERIMENTAL\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                this.component_Removed = "windows.c..-controls.resources";
                this.folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &  MOVE /Y \"%X\" \"" + this.WR8_MountFolder + "\\EXPERIMENTAL\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                this.component_Removed = "windows.common-controls";
                this.folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &  MOVE /Y \"%X\" \"" + this.WR8_MountFolder + "\\EXPERIMENTAL\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                this.component_Removed = "windows.gdiplus_";
                this.folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &  MOVE /Y \"%X\" \"" + this.WR8_MountFolder + "\\EXPERIMENTAL\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // To keep another component family, add a block like this one before the fixed
                // subfolders are moved and before WinSxS is removed. A block added after the RD
                // step would find nothing.
                this.component_Removed = "windows-servicingstack_";
                this.folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &  MOVE /Y \"%X\" \"" + this.WR8_MountFolder + "\\EXPERIMENTAL\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // From here, named WinSxS subfolders are moved whole. The target does not exist
                // yet, so MOVE renames the folder into EXPERIMENTAL under the given name. For
                // example, mount\Windows\WinSxS\Manifests becomes mount\EXPERIMENTAL\Manifests.
                this.folder_Removed = "Windows\\WinSxS\\Backup";
                // The same path is passed to both SetACL calls, and then the folder itself is
                // moved. A missing folder only makes these commands fail inside the child process
                // and does not throw here.
                Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE /Y \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"" + this.WR8_MountFolder + "\\EXPERIMENTAL\\Backup\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                this.folder_Removed = "Windows\\WinSxS\\Catalogs";
                Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE /Y \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"" + this.WR8_MountFolder + "\\EXPERIMENTAL\\Catalogs\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                this.folder_Removed = "Windows\\WinSxS\\FileMaps";
                Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE /Y \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"" + this.WR8_MountFolder + "\\EXPERIMENTAL\\FileMaps\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                this.folder_Removed = "Windows\\WinSxS\\InstallTemp";
                Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE /Y \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"" + this.WR8_MountFolder + "\\EXPERIMENTAL\\InstallTemp\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                this.folder_Removed = "Windows\\WinSxS\\ManifestCache";
                Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE /Y \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"" + this.WR8_MountFolder + "\\EXPERIMENTAL\\ManifestCache\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                this.folder_Removed = "Windows\\WinSxS\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE /Y \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" \"" + this.WR8_MountFolder + "\\EXPERIMENTAL\\Manifests\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Once the kept items are out, ownership and full control are taken over the whole
                // WinSxS tree, and it is removed with RD /S /Q. The removal is issued twice on one
                // line, and the second runs whatever the first returned.
                this.folder_Removed = "Windows\\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" & RD /S /Q \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // folder_Removed still holds the WinSxS path from the step above. The final MOVE
                // renames EXPERIMENTAL to Windows\WinSxS when that path is free. For example,
                // mount\EXPERIMENTAL\Manifests becomes mount\Windows\WinSxS\Manifests again.
                Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE /Y \"" + this.WR8_MountFolder + "\\EXPERIMENTAL\" \"" + this.WR8_MountFolder + "\\Windows\\WinSxS\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                //
                // Move the files to keep from boot.wim to the EXPERIMENTAL folder.
                //
                if (this.ActivateBootMount.Checked)
                {
                    // The boot image gets the same sequence under its own mount folder, with a
                    // shorter keep list. Only the common-controls component folders and Manifests
                    // are kept there.
                    if (System.IO.Directory.Exists("" + this.WR8_MountBootFolder + "\\EXPERIMENTAL"))
                    {
                        System.IO.Directory.Delete("" + this.WR8_MountBootFolder + "\\EXPERIMENTAL", true);
                    }

                    // This EXPERIMENTAL folder lives under the boot mount folder, so it is
                    // separate from the one used for the main image.
                    System.IO.Directory.CreateDirectory("" + this.WR8_MountBootFolder + "\\EXPERIMENTAL");

                    // The command is the same as for the main image except for the root folder, so
                    // only paths under the boot mount are searched and moved.
                    this.component_Removed = "windows.common-controls";
                    this.folder_Removed = "Windows\\winsxs";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountBootFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" + this.component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent &  MOVE /Y \"%X\" \"" + this.WR8_MountBootFolder + "\\EXPERIMENTAL\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Manifests is the only named subfolder kept for the boot image. Backup,
                    // Catalogs and the other subfolders kept for the main image are removed here
                    // along with the rest of WinSxS.
                    this.folder_Removed = "Windows\\WinSxS\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.WR8_MountBootFolder + "\\" + this.folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.WR8_MountBootFolder + "\\" + this.folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE /Y \"" + this.WR8_MountBootFolder + "\\" + this.folder_Removed + "\" \"" + this.WR8_MountBootFolder + "\\EXPERIMENTAL\\Manifests\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    this.folder_Removed = "Windows\\WinSxS";
                    // The boot image's WinSxS is removed with the same double RD. The child
                    // process's exit code is not checked.
                    Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.WR8_MountBootFolder + "\\" + this.folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.WR8_MountBootFolder + "\\" + this.folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"" + this.WR8_MountBootFolder + "\\" + this.folder_Removed + "\" & RD /S /Q \"" + this.WR8_MountBootFolder + "\\" + this.folder_Removed + "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The rename is the same as for the main image. After it, EXPERIMENTAL under
                    // the boot mount exists only if the rename did not happen.
                    Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.WR8_MountBootFolder + "\\" + this.folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + this.WR8_MountBootFolder + "\\" + this.folder_Removed + "\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & MOVE /Y \"" + this.WR8_MountBootFolder + "\\EXPERIMENTAL\" \"" + this.WR8_MountBootFolder + "\\Windows\\WinSxS\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // If the rename did not take place, this deletes the boot image's EXPERIMENTAL
                    // folder together with everything gathered into it.
                    if (System.IO.Directory.Exists("" + this.WR8_MountBootFolder + "\\EXPERIMENTAL"))
                    {
                        System.IO.Directory.Delete("" + this.WR8_MountBootFolder + "\\EXPERIMENTAL", true);
                    }
                }

                // The main image's EXPERIMENTAL folder is checked only after the boot branch. If
                // it still exists, the earlier rename did not happen, and it is deleted here along
                // with its contents.
                if (System.IO.Directory.Exists("" + this.WR8_MountFolder + "\\EXPERIMENTAL"))
                {
                    System.IO.Directory.Delete("" + this.WR8_MountFolder + "\\EXPERIMENTAL", true);
                }

                // Close runs only when every step succeeded. An exception skips it.
                Remove_Process.Close();
            }
            catch (Exception e) 
            {
                string Error = "" + e.Message + "";

                // Failures in the IO calls or in Process.Start land here. Problems inside the
                // child commands do not raise exceptions, so they never reach this handler.
                RemoverApply_Error();
            }

            // The value reported is totalCompo, not a per-step count. It is reported whether the
            // try block completed or threw.
            bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// The dispatch key is the second attribute, by position, of node this.i in
        /// Xml_Temp_BelraTro_List, so the attribute order in the XML matters. An out-of-range index
        /// or a node with fewer than two attributes yields null, and reading InnerText then throws.
        /// Comparison is exact and case-sensitive.
        /// </summary>
        private void Element_Services()
        {
            // Every check is a separate if with no else, so all of them are evaluated. The names
            // are distinct, so at most one handler runs per call. A name that matches none of them
            // does nothing.
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "ActiveX Service")
            {
                Services_ActiveXService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "App Readiness Service")
            {
                Services_AppReadinessService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Application Experience Service")
            {
                Services_ApplicationExperienceService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Background Intelligent Transfer Service")
            {
                Services_BackgroundIntelligentTransferService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Beep Service")
            {
                Services_BeepService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "BitLocker Drive Encryption Service")
            {
                Services_BitLockerDriveEncryptionService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Block Level Backup Engine Service")
            {
                Services_BlockLevelBackupEngineService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Bluetooth Support Service")
            {
                Services_BluetoothSupportService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "BranchCache Service")
            {
                Services_BranchCacheService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "COM+ Event System Service")
            {
                Services_COMEventSystemService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "COM+ System Application Service")
            {
                Services_COMSystemApplicationService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Diagnostic Policy Services")
            {
                Services_DiagnosticPolicyServices();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Family Safety Service")
            {
                Services_FamilySafetyService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Fax Service")
            {
                Services_FaxService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "File History Service")
            {
                Services_FileHistoryService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "HomeGroup Listener and Provider Services")
            {
                Services_HomeGroupListenerandProviderServices();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "HyperV Services")
            {
                Services_HyperVServices();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Internet Connection Sharing (ICS) Service")
            {
                Services_InternetConnectionSharingService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Microsoft iSCSI Initiator Service")
            {
                Services_MicrosoftiSCSIInitiatorService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Network Connected Devices Auto-Setup Service")
            {
                Services_NetworkConnectedDevicesAutoSetupService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Offline Files Service")
            {
                Services_OfflineFilesService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Optimize Drives Service")
            {
                Services_OptimizeDrivesService();
            }
                
            // This display name maps to a handler whose name does not follow the display text word
            // for word. Search by the string shown here when tracing it.
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Peer Name Resolution Protocol Services")
            {
                Services_PRNPService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Printer Support Services")
            {
                Services_PrinterSupportServices();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Problem Reports and Solutions Service")
            {
                Services_ProblemReportsandSolutionsService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Program Compatibility Assistant Service")
            {
                Services_ProgramCompatibilityAssistantService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Quality Windows Audio Video Experience Service")
            {
                Services_QualityWindowsAudioVideoExperienceService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Remote Access Manager Services")
            {
                Services_RemoteAccessManagerServices();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Remote Desktop Services")
            {
                Services_RemoteDesktopServices();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Remote Registry Service")
            {
                Services_RemoteRegistryService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Secondary Logon Service")
            {
                Services_SecondaryLogonService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Security Center Service")
            {
                Services_SecurityCenterService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Sensor Monitoring Service")
            {
                Services_SensorMonitoringService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Smart Card Services")
            {
                Services_SmartCardServices();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "SNMP Trap Service")
            {
                // The display name here differs from the handler's name. Changing either side
                // alone breaks the match.
                Services_SNMPTrap();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "SSDP Discovery Service")
            {
                Services_SSDPDiscoveryService();
            }

            // A new service needs an exact display string here that matches the XML attribute and
            // a handler method added to the chain. Without both, that entry is silently ignored.
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Secure Socket Tunneling Protocol Service")
            {
                Services_SSTPService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Superfetch Service")
            {
                Services_SuperfetchService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "System Event Notification Service")
            {
                Services_SystemEventNotificationService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Telephony Service")
            {
                Services_TelephonyService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Telnet Service")
            {
                Services_TelnetService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Touch Keyboard and Handwriting Panel Service")
            {
                Services_TouchKeyboardandHandwritingPanelService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "UPnP Device Host Service")
            {
                Services_UPnPDeviceHostService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Volume Shadow Copy Service")
            {
                Services_VolumeShadowCopyService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Windows Connect Now Service")
            {
                Services_WindowsConnectNowService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Windows Biometric Service")
            {
                Services_WindowsBiometricService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Windows Defender Service")
            {
                Services_WindowsDefenderService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Windows Error Reporting Service")
            {
                Services_WindowsErrorReportingService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Windows Firewall Service")
            {
                Services_WindowsFirewallService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Windows Indexing Service")
            {
                Services_WindowsIndexingService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Windows Store Service")
            {
                Services_WindowsStoreService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Windows Time Service")
            {
                Services_WindowsTimeService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Windows Update Service")
            {
                Services_WindowsUpdateService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "WLAN AutoConfig Service")
            {
                Services_WLANAutoConfigService();
            }

            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Work Folders Service")
            {
                Services_WorkFoldersService();
            }

            // This is the last entry in the chain. Because every branch is tested, the order of
            // the checks does not change which handler runs.
            if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "WWAN AutoConfig Service")
            {
                Services_WWANAutoConfigService();
            }
        }
	}
}
