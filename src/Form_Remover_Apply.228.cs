/*
 * Applies a batch of Explorer, Internet Explorer and logon registry changes to keys under
 * HKLM\WR8_Software and HKLM\WR8_Default by running command lines through the shared
 * Remove_Process. Many steps first run SetACL.exe from Folder_Apps to make the Administrators
 * group (well-known SID S-1-5-32-544) owner of a key with full control, then REG DELETE a subkey
 * or REG ADD a value. The shortcut-arrow step instead writes RunOnce command lines with
 * Registry.SetValue. Every method reports totalCompo through bGW_RemoverApply whether its commands
 * succeed or throw, and a thrown exception skips that method's remaining commands and calls
 * RemoverApply_Error.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Folder that holds SetACL.exe; it is put in front of "\SetACL.exe" unquoted, so a path
        /// with spaces would split the command line.
        /// </summary>
        string Folder_Apps;
        /// <summary>
        /// One Process object reused by every method: only StartInfo.Arguments is changed here, so
        /// the executable and other start settings must already be configured before any of these
        /// methods runs.
        /// </summary>
        Process Remove_Process;
        /// <summary>
        /// Value passed to ReportProgress at the end of every method, whatever the outcome; these
        /// methods never change it.
        /// </summary>
        int totalCompo;
        /// <summary>
        /// Scratch values shared by the methods: folder_Removed is the key path and
        /// component_Removed the subkey or value name for the next command. Each method overwrites
        /// them before use, so the methods rely on running one at a time.
        /// </summary>
        string component_Removed, folder_Removed;
        /// <summary>
        /// Worker whose ReportProgress is called once at the end of each method below.
        /// </summary>
        BackgroundWorker bGW_RemoverApply;

        /// <summary>
        /// Deletes six subkeys, named by GUID strings, from the MyComputer\NameSpace key, in both
        /// the plain and the Wow6432Node branch of WR8_Software. That gives twelve command runs,
        /// one after another, because each is awaited before the shared StartInfo is rewritten.
        /// </summary>
        private void Tweaks_Explorer_RemoveLibrariesfromNavigationPane()
        {
            Exception exp = null;
            string Log = null;
            try
            {
                // component_Removed keeps its GUID across the next two commands; only
                // folder_Removed switches between the plain and the Wow6432Node branch.
                component_Removed = "{1CF1260C-4DD0-4ebb-811F-33C572699FDE}";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\MyComputer\\NameSpace";

                // Three commands joined by &: take ownership of the key for the Administrators
                // group, grant that group full control, then force-delete the subkey. Example:
                // with this GUID the last part reads REG DELETE
                // "HKEY_LOCAL_MACHINE\WR8_Software\...\NameSpace\{1CF1260C-...}" /F.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                // WaitForExit makes sure this command finishes before the arguments are replaced
                // and the process is started again.
                Remove_Process.WaitForExit();
                // Same GUID, now aimed at the Wow6432Node copy of the NameSpace key, so both
                // registry views lose the entry.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\MyComputer\\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // From here the pattern repeats per GUID: set component_Removed, run against the
                // plain key, switch folder_Removed to Wow6432Node, run again.
                component_Removed = "{374DE290-123F-4565-9164-39C4925E467B}";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\MyComputer\\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\MyComputer\\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "{3ADD1653-EB32-4cb0-BBD7-DFA0ABB5ACCA}";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\MyComputer\\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\MyComputer\\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "{A0953C92-50DC-43bf-BE83-3742FED03C9C}";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\MyComputer\\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\MyComputer\\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "{A8CDFF1C-4878-43be-B5FD-F8091C1C60D0}";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\MyComputer\\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\MyComputer\\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "{B4BFCC3A-DB2C-424C-B029-7FE99A87C641}";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\MyComputer\\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\MyComputer\\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Reached only if all twelve runs started without throwing; an exception jumps to
                // the catch and skips this Close.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                exp = ex;
                Log = "" + exp.Message + "";
                // Any exception from building or starting a command lands here, and the GUIDs not
                // yet processed are skipped.
                RemoverApply_Error();
            }
            // Runs after both success and failure, so progress advances by totalCompo either way.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Adds a single DWORD value of 1, named by a GUID string, under Policies\NonEnum in
        /// WR8_Software; no ownership change is run first.
        /// </summary>
        private void Tweaks_Explorer_RemoveNetworkfromNavigationPane()
        {
            Exception exp = null;
            string Log = null;
            try
            {
                // Close is called before the new arguments are set and the process is started.
                Remove_Process.Close();
                // /F overwrites an existing value without prompting, so running this step twice
                // leaves the same result.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\NonEnum\" /F /V {F02C1A0D-BE21-4350-88B0-7367FC96EF3C} /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
            }
            catch (Exception ex)
            {
                exp = ex;
                Log = "" + exp.Message + "";
                RemoverApply_Error();
            }
            // Progress is reported even if the REG ADD start threw.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Deletes the PintoStartScreen subkey from the shell and shellex\ContextMenuHandlers keys
        /// of four classes: *, exefile, Folder and mscfile. That is eight ownership-plus-delete
        /// runs in a fixed sequence.
        /// </summary>
        private void Tweaks_Explorer_RemovePintoStartScreen()
        {
            Exception exp = null;
            string Log = null;
            try
            {
                // The subkey name stays the same for all eight runs; only the parent key in
                // folder_Removed changes.
                component_Removed = "PintoStartScreen";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\*\\shell";

                // Ownership and full control are granted on the parent key, recursively over its
                // subkeys, before REG DELETE /F removes PintoStartScreen beneath it.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                // Second key for the same class: the context menu handler list, which can carry a
                // subkey with the same name.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\*\\shellex\\ContextMenuHandlers";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Next class, exefile; the shell / shellex pair repeats, and later for Folder and
                // mscfile as well.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\exefile\\shell";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\exefile\\shellex\\ContextMenuHandlers";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Folder\\shell";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Folder\\shellex\\ContextMenuHandlers";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\mscfile\\shell";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\mscfile\\shellex\\ContextMenuHandlers";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\\" + component_Removed + "\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Skipped if any of the eight runs threw, because control jumps to the catch.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                exp = ex;
                Log = "" + exp.Message + "";
                RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Writes two RunOnce entries into WR8_Default instead of changing Shell Icons directly.
        /// Windows runs these REG ADD command lines once at logon, and both target value "29" under
        /// HKLM Shell Icons.
        /// </summary>
        private void Tweaks_Explorer_RemoveShortcutArrow()
        {
            Exception exp = null;
            string Log = null;
            try
            {
                // Registry.SetValue creates the RunOnce key if it is missing. The stored string is
                // a complete REG ADD command with its own escaped quotes, run later on the target
                // system rather than now.
                Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\RunOnce", "RemoveShortcutArrow_1", "REG ADD \"HKLM\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Icons\" /F /V \"29\" /T REG_SZ /D \"imageres.dll,-121\"", Microsoft.Win32.RegistryValueKind.String);
                // Second entry for the same value "29", differing only in its /D data.
                Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\RunOnce", "RemoveShortcutArrow_2", "REG ADD \"HKLM\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Icons\" /F /V \"29\" /T REG_SZ /D \"\"", Microsoft.Win32.RegistryValueKind.String);
                // No process is started in this method; Close only releases whatever
                // Remove_Process still holds.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                exp = ex;
                Log = "" + exp.Message + "";
                RemoverApply_Error();
            }
            // Progress is reported after both SetValue calls, or after the error handler if one of
            // them threw.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Sets the SeparateProcess DWORD to 1 under Explorer\Advanced in WR8_Default, after
        /// granting the Administrators group ownership and full control of that key.
        /// </summary>
        private void Tweaks_Explorer_RuninaSeparateProcess()
        {
            Exception exp = null;
            string Log = null;
            try
            {
                component_Removed = "SeparateProcess";
                folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced";

                // Unlike the delete steps, the third command is REG ADD of a value named by
                // component_Removed. Example: REG ADD "HKLM\WR8_Default\...\Advanced" /F /V
                // SeparateProcess /T REG_DWORD /D "00000001".
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_DWORD /D \"00000001\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                exp = ex;
                Log = "" + exp.Message + "";
                RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Sets HideFileExt to 0 under the same Explorer\Advanced key, using the same
        /// ownership-then-REG ADD sequence.
        /// </summary>
        private void Tweaks_Explorer_ShowFileExtension()
        {
            Exception exp = null;
            string Log = null;
            try
            {
                component_Removed = "HideFileExt";
                folder_Removed = "HKLM\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced";

                // Traced: folder_Removed plus component_Removed "HideFileExt" yields REG ADD
                // "HKLM\WR8_Default\...\Advanced" /F /V HideFileExt /T REG_DWORD /D "00000000".
                // The value name is unquoted, which works because it contains no spaces.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_DWORD /D \"00000000\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                exp = ex;
                Log = "" + exp.Message + "";
                RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Sets HideMergeConflicts to 0 under Explorer\Advanced in WR8_Default with a lone REG ADD
        /// and no SetACL step.
        /// </summary>
        private void Tweaks_Explorer_ShowFolderMergeConflicts()
        {
            Exception exp = null;
            string Log = null;
            try
            {
                // The full key path is written inline, so folder_Removed and component_Removed
                // keep whatever the previous method left in them.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced\" /F /V HideMergeConflicts /T REG_DWORD /D 00000000";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                exp = ex;
                Log = "" + exp.Message + "";
                RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Sets the "Hidden" DWORD to 1 under Explorer\Advanced in WR8_Default with a single REG
        /// ADD.
        /// </summary>
        private void Tweaks_Explorer_ShowHiddenFilesandFolders()
        {
            Exception exp = null;
            string Log = null;
            try
            {
                // /F replaces an existing value without a prompt, so this step works whether or
                // not "Hidden" is already present.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced\" /F /V \"Hidden\" /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                exp = ex;
                Log = "" + exp.Message + "";
                RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);

        }

        /// <summary>
        /// Sets ShowSuperHidden to 1 under the same Explorer\Advanced key, the same way as the step
        /// above.
        /// </summary>
        private void Tweaks_Explorer_ShowHiddenSystemFiles()
        {
            Exception exp = null;
            string Log = null;
            try
            {
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced\" /F /V \"ShowSuperHidden\" /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                exp = ex;
                Log = "" + exp.Message + "";
                RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Sets DisableCachingOfSSLPages to 1 under Internet Settings in WR8_Software, the
        /// machine-wide hive, not WR8_Default.
        /// </summary>
        private void Tweaks_InternetExplorer_DonotSaveEncryptPagestoDisk()
        {
            Exception exp = null;
            string Log = null;
            try
            {
                // Single REG ADD with no ownership change, so it relies on the key already being
                // writable.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Internet Settings\" /F /V \"DisableCachingOfSSLPages\" /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                exp = ex;
                Log = "" + exp.Message + "";
                RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Sets BlockAllWebsites to 1 under Internet Explorer\Geolocation in WR8_Default with a
        /// single REG ADD.
        /// </summary>
        private void Tweaks_InternetExplorer_TurnOffLocationSharing()
        {
            Exception exp = null;
            string Log = null;
            try
            {
                // REG ADD creates the Geolocation key if it does not exist yet, so no separate
                // create step is needed.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Internet Explorer\\Geolocation\" /F /V \"BlockAllWebsites\" /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                exp = ex;
                Log = "" + exp.Message + "";
                RemoverApply_Error();
            }
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Sets DisableCAD to 0 under Winlogon in WR8_Software, after granting the Administrators
        /// group ownership and full control of the Winlogon key.
        /// </summary>
        private void Tweaks_Logon_EnableSecureLogon()
        {
            Exception exp = null;
            string Log = null;
            try
            {
                component_Removed = "DisableCAD";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Winlogon";

                // Ownership change, full-control grant, then REG ADD of DisableCAD with data
                // "00000000", all chained with & on one command line.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG ADD \"" + folder_Removed + "\" /F /V " + component_Removed + " /T REG_DWORD /D \"00000000\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                exp = ex;
                Log = "" + exp.Message + "";
                RemoverApply_Error();
            }
            // Progress is reported whether the command ran or RemoverApply_Error was called.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
