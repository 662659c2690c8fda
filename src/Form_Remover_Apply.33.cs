/*
 * Removes components from the locations under WR8_MountFolder and HKLM\WR8_Software by running cmd
 * command lines that find matching registry keys, files or folders, make the built-in
 * Administrators group (SID S-1-5-32-544) their owner with full control through SetACL.exe, and
 * then delete them. Each method follows one pattern. It sets the shared fields component_Removed
 * (the search pattern) and folder_Removed (the search root), rebuilds
 * Remove_Process.StartInfo.Arguments from them, then calls Start and WaitForExit, so each command
 * ends before the next one overwrites the arguments. An exception skips the method's remaining
 * steps and calls RemoverApply_Error, and every method then passes totalCompo to
 * bGW_RemoverApply.ReportProgress.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Remove_Accessories                                   /// Remove "Accessories"

        /// <summary>
        /// Deletes every key whose name contains one GUID in three places: anywhere under Classes,
        /// then the ControlPanel NameSpace key and its Wow6432Node counterpart. The GUID is set
        /// once and reused by all three commands; only folder_Removed changes between them.
        /// </summary>
        private void RemoveAccessories_ControlPanelAdministrativeTools()
        {
            try
            {
                #region Control Panel > Administrative Tools

                // REG QUERY /F gets this wrapped as *...*, so any key name containing the string
                // matches, with or without surrounding braces. The match is case-insensitive
                // unless /C is given, so the mixed-case letters here need not match the stored
                // case.
                component_Removed = "D20EA4E1-3957-11d2-A40B-0C5020524153";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                // FOR /F runs the quoted REG QUERY, which searches key names only (/K) and
                // recursively (/S). Because of tokens=*, each output line reaches %X whole. Per
                // line, three commands joined by & run even if an earlier one fails: set the
                // owner, grant full control, then REG DELETE /F without a prompt. The owner is set
                // first because the owner of a key can rewrite its access list. A single %X is the
                // form cmd accepts on a /C command line; a batch file would need %%X.
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();
                // Blocks until cmd and its whole FOR loop have finished, so the next search only
                // sees keys left by this one and the same Process object is started again only
                // after this run ends.
                Remove_Process.WaitForExit();

                // REG accepts both HKEY_LOCAL_MACHINE and the short HKLM root used above, so the
                // two spellings reach the same hive.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The Wow6432Node copy holds the 32-bit registry view, so entries registered there
                // are removed too.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Called only after the last WaitForExit. The next method sets new Arguments on
                // this same field before calling Start.
                Remove_Process.Close();

                #endregion Control Panel > Administrative Tools
            }
            catch (Exception)
            {
                // Only .NET exceptions reach this point, such as Start throwing. A command that
                // fails inside the cmd loop raises nothing, because no exit code is read. Steps
                // after the throwing one are skipped.
                RemoverApply_Error();
            }

            // Runs after success and after a caught exception alike, so progress is reported once
            // per call of this method.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Uses the same three searches as RemoveAccessories_ControlPanelAdministrativeTools,
        /// Classes first and then both NameSpace views, with a different GUID.
        /// </summary>
        private void RemoveAccessories_ControlPanelAutoPlay()
        {
            try
            {
                #region Control Panel > Autoplay

                // This string stays in component_Removed for all three commands below; only the
                // root is reassigned.
                component_Removed = "9C60DE1E-E5FC-40f4-A487-460851A8D915";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // NameSpace is searched with /S as well, so a matching key at any depth below it
                // is deleted along with its subkeys.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Closed after the Wow6432Node pass, as in the other methods.
                Remove_Process.Close();

                #endregion Control Panel > Autoplay
            }
            catch (Exception)
            {
                // Any remaining searches for this GUID are skipped when an exception lands here.
                RemoverApply_Error();
            }

            // Reported unconditionally, as in the other methods.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Only the two NameSpace views are searched here. Classes keys for the same GUID are
        /// removed by RemoveAccessories_ControlPanelColorManagementFiles, so each method covers
        /// only part of this component.
        /// </summary>
        private void RemoveAccessories_ControlPanelColorManagement()
        {
            // Remove Accessories > Control Panel > Color Management
            // Remove Registry Key

            try
            {
                #region Control Panel > Color Management

                component_Removed = "B2C761C6-29BC-4f19-9251-E6195265BAF1";
                // The 64-bit NameSpace view comes first and the Wow6432Node view second; the two
                // deletions do not depend on each other.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Ends the last run of this method.
                Remove_Process.Close();

                #endregion Control Panel > Color Management
            }
            catch (Exception)
            {
                // Any exception lands here whether it comes from the first NameSpace pass or the
                // second.
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Deletes files whose names contain colorcpl.exe below three image folders, then the
        /// Classes keys for the GUID whose NameSpace entries
        /// RemoveAccessories_ControlPanelColorManagement removes.
        /// </summary>
        private void RemoveAccessories_ControlPanelColorManagementFiles()
        {
            // Remove Accessories > Control Panel > Color Management
            // Files

            try
            {
                #region Control Panel > Color Management Files

                // WHERE wraps this as *colorcpl.exe*, so with /r a file such as colorcpl.exe.mui
                // in a language subfolder also matches, along with colorcpl.exe itself.
                component_Removed = "colorcpl.exe";
                folder_Removed = "Windows\\System32";
                // WHERE /r prints the full path of every matching file below WR8_MountFolder plus
                // folder_Removed, one per line, and FOR /F feeds each path to %X. The file
                // template uses -ot file and ends with DEL /F /Q /A:A. That deletes read-only
                // files, asks no questions, and only selects files that carry the archive
                // attribute.
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // SysWOW64 is searched separately because the System32 search above does not
                // descend into it.
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // WinSxS is searched recursively, so a matching file in any component subfolder is
                // deleted, while the folder itself is left.
                folder_Removed = "Windows\\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // component_Removed goes back from a file name to a GUID, and folder_Removed must
                // change with it, because the next command uses the registry template instead of
                // the file one.
                component_Removed = "B2C761C6-29BC-4f19-9251-E6195265BAF1";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Closes the process after the registry pass, the last step here.
                Remove_Process.Close();

                #endregion Control Panel > Color Management Files
            }
            catch (Exception)
            {
                // An exception in any of the four passes ends the method here, so later passes are
                // not attempted.
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes this GUID only from the two NameSpace views. Its Classes keys are deleted near
        /// the end of RemoveAccessories_ControlPanelCredentialManagerFiles.
        /// </summary>
        private void RemoveAccessories_ControlPanelCredentialManager()
        {
            // Remove Accessories > Control Panel > Credential Manager
            // Remove Registry Key

            try
            {
                #region Control Panel > Credential Manager

                // Wrapped as *...* by REG QUERY /F, so the stored key name may differ in case or
                // carry braces.
                component_Removed = "1206F5F1-0569-412C-8FEC-3204630DFB70";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Closed after the Wow6432Node run, the last of the two.
                Remove_Process.Close();

                #endregion Control Panel > Credential Manager
            }
            catch (Exception)
            {
                // Either NameSpace pass can raise the exception that ends the method here.
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Runs the same three steps for each of two names: whole WinSxS folders, files in
        /// WinSxS\Manifests, then SideBySide\Winners keys. It then deletes Vault.dll from System32
        /// and SysWOW64 and finally removes three GUIDs from Classes. The steps run strictly one
        /// after another because each changes the shared fields before the next Start.
        /// </summary>
        private void RemoveAccessories_ControlPanelCredentialManagerFiles()
        {
            // Remove Accessories > Control Panel > Credential Manager
            // Files

            try
            {
                #region Control Panel > Credential Manager Files

                component_Removed = "windows-security-vault-cpl";
                folder_Removed = "Windows\\WinSxS";
                // DIR /A:D /B /S lists every folder below WinSxS as a full path, and findstr /C:
                // keeps the lines containing the name. The caret makes cmd pass the pipe into the
                // FOR's inner command instead of piping the FOR itself. RD /S /Q removes each
                // matched tree without a prompt. Subfolders of a matched folder also contain the
                // name in their path, so their own RD finds nothing once the parent is gone.
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('DIR /A:D /B /S ""{WR8_MountFolder}\{folder_Removed}"" ^| findstr /C:""{component_Removed}""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Manifests are single files rather than folders, so the file template with WHERE
                // and DEL is used here instead of DIR and RD.
                folder_Removed = "Windows\\WinSxS\\Manifests";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // component_Removed still holds the folder name set above, so Winners keys whose
                // names contain it are deleted in this registry pass.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The three steps above repeat with this second name, each on its own root and in
                // the same order.
                component_Removed = "windows-s..vault-cpl.resources";
                folder_Removed = "Windows\\WinSxS";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('DIR /A:D /B /S ""{WR8_MountFolder}\{folder_Removed}"" ^| findstr /C:""{component_Removed}""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "Windows\\WinSxS\\Manifests";
                // Searches Manifests with the second name set above.
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // Searches Winners keys with the second name set above.
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // WHERE wraps this as *Vault.dll*, so a file such as Vault.dll.mui in a language
                // subfolder matches as well. WHERE compares names without regard to case.
                component_Removed = "Vault.dll";
                folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Keeps the same file name and switches only the root to SysWOW64.
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('WHERE /r ""{WR8_MountFolder}\{folder_Removed}"" ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""");
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Classes keys for the GUID that RemoveAccessories_ControlPanelCredentialManager
                // cleared from NameSpace.
                component_Removed = "1206F5F1-0569-412C-8FEC-3204630DFB70";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Each of these two commands is waited on before the next step.
                component_Removed = "525C410E-B007-4F15-81DD-49DF9B17139B";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Third and last GUID of this method. The reassignment of folder_Removed above
                // keeps the same Classes root.
                component_Removed = "2968B3C3-CC07-40BE-B78F-094B7C310479";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Ends the last of this method's runs.
                Remove_Process.Close();

                #endregion Control Panel > Credential Manager Files
            }
            catch (Exception)
            {
                // Because the steps share component_Removed and folder_Removed, an exception here
                // leaves every later name and GUID of this method untouched.
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Uses the three-location pattern of RemoveAccessories_ControlPanelAdministrativeTools,
        /// Classes first and then both NameSpace views, with one GUID set once.
        /// </summary>
        private void RemoveAccessories_ControlPanelDateandTime()
        {
            // Remove Accessories > Control Panel > Date and Time
            // Remove Registry Key

            try
            {
                #region Control Panel > Date and Time

                // Reused unchanged by all three commands below.
                component_Removed = "E2E7934B-DCE5-43C4-9576-7FE4F75E7480";
                folder_Removed = "HKLM\\WR8_Software\\Classes";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Only the root changes here; the GUID set above still applies.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Closed after the Wow6432Node pass.
                Remove_Process.Close();

                #endregion Control Panel > Date and Time
            }
            catch (Exception)
            {
                // An exception skips whichever of the three passes have not run yet.
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the GUID from the two NameSpace views only; no Classes search is made in this
        /// method.
        /// </summary>
        private void RemoveAccessories_ControlPanelDeviceCenter()
        {
            // Remove Accessories > Control Panel > Device Center
            // Remove Registry Key

            try
            {
                #region Control Panel > Device Center

                // Wrapped as *...* by REG QUERY /F, so any NameSpace subkey whose name contains it
                // matches at any depth under /S.
                component_Removed = "A8A91A66-3A7D-4424-8D24-04E180695C7A";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
                Remove_Process.StartInfo.Arguments = "/C" +
                                       (" FOR /F " + $@"""tokens=* delims= "" %X IN ('REG QUERY ""{folder_Removed}"" /S /K /F ""*{component_Removed}*""') DO ") +
                                       ($@"{Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & {Folder_Apps}\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F");
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                // Called once after the second run, like the final step of each method here.
                Remove_Process.Close();

                #endregion Control Panel > Device Center
            }
            catch (Exception)
            {
                // Handles exceptions from either NameSpace pass.
                RemoverApply_Error();
            }

            // Reported after success or failure alike, as in every method in this region.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion Remove_Accessories                                 /// Remove "Accessories"
    }
}
