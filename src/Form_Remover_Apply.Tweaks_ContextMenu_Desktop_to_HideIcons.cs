/*
 * Applies context-menu and desktop tweaks to keys under HKLM\WR8_Software and HKLM\WR8_Default,
 * with one method per tweak. Most steps build a /C command line for the shared Remove_Process.
 * That line chains SetACL.exe from Folder_Apps, which makes the SID S-1-5-32-544 owner of a key
 * and grants it full control, and then runs REG DELETE or REG ADD on the same key. Each step waits
 * for the process to exit before the next step rewrites its arguments. The fields folder_Removed
 * and component_Removed are overwritten per step with the key and value in use. Every method
 * closes the process, hands exceptions to RemoverApply_Error and then reports totalCompo through
 * bGW_RemoverApply.
 */
namespace BelraTro {
    #region Libraries

    using Microsoft.Win32;
    using System;
    using System.IO;

    #endregion Libraries

    public partial class Form_Remover_Apply : System.Windows.Forms.Form {
        #region Tweaks_ContextMenu

        /// <summary>
        /// Builds a runas verb under four classes, in this order: *, Directory, dllfile and Drive.
        /// For each class it deletes the old verb key, re-adds it with a caption read from the
        /// shared list, marks it with HasLUAShield and NoWorkingDirectory, and writes a takeown
        /// plus icacls command line as both the default value and IsolatedCommand of its command
        /// subkey. The caption reads Xml_Temp_BelraTro_List at the shared index i, so the caller
        /// must set i to the entry for this tweak before calling.
        /// </summary>
        private void Tweaks_ContextMenu_AddTakeOwnership() {
            // Holds the caught exception only inside the catch block; nothing after the try reads
            // it.
            Exception ex = null;

            // Exit codes of SetACL and REG are never read, so a failed registry edit does not
            // throw. Only errors raised in this process reach the catch, such as a failed Start or
            // a missing list entry, and those skip every remaining step.
            try {
                // The delete step comes first so the verb is rebuilt from an empty key rather than
                // merged with values already there.
                folder_Removed = @"HKLM\WR8_Software\Classes\*\shell\runas";
                // Expands to: /C <Folder_Apps>\SetACL.exe -on
                // "HKLM\WR8_Software\Classes\*\shell\runas" -ot reg -actn setowner -ownr
                // "n:S-1-5-32-544" -rec cont_obj -silent & the same SetACL call with -actn ace
                // -ace "n:S-1-5-32-544;p:full" & REG DELETE "<key>" /F. Because & runs each
                // command in turn regardless of the previous result, REG DELETE is still attempted
                // if SetACL fails. The /F switch suppresses the confirmation prompt.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG DELETE " + @"""" + folder_Removed + @"""" + " /F";
                Remove_Process.Start();
                // WaitForExit keeps the steps in order; without it the next assignment to
                // Arguments and the next Start could overlap a command that is still running on
                // the same key.
                Remove_Process.WaitForExit();

                // Re-adds the key with /V "" (empty quotes), which targets its unnamed default
                // value.
                folder_Removed = @"HKLM\WR8_Software\Classes\*\shell\runas";
                // The caption is the InnerText of the fourth attribute (index 3) of list entry i,
                // with double quotes removed so it cannot close the quoted /D argument early. For
                // example, Take "ownership" becomes /D "Take ownership". If entry i or its fourth
                // attribute is missing, this expression throws and the catch ends the whole
                // method.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + @"""" + @"""" + " /T REG_SZ" + " /D " + @"""" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Replace(@"""", string.Empty) + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // component_Removed names the value that the next REG ADD creates; this one and
                // NoWorkingDirectory are written as REG_SZ with empty data, so only their presence
                // is set.
                component_Removed = "HasLUAShield";
                folder_Removed = @"HKLM\WR8_Software\Classes\*\shell\runas";
                // Same ownership and ACE prefix as above, then REG ADD ... /F /V HasLUAShield /T
                // REG_SZ /D "", where /F overwrites any existing value without asking.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + component_Removed + " /T REG_SZ" + " /D " + @"""" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "NoWorkingDirectory";
                folder_Removed = @"HKLM\WR8_Software\Classes\*\shell\runas";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + component_Removed + " /T REG_SZ" + " /D " + @"""" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This REG ADD has no SetACL prefix. It runs right after the parent runas key was
                // recreated by this same sequence, and it creates the command subkey with an empty
                // default value that the next statement replaces.
                folder_Removed = @"HKLM\WR8_Software\Classes\*\shell\runas\command";
                // /C and REG are joined as "/C REG ADD", so the leading space in " REG ADD" is
                // what separates them.
                Remove_Process.StartInfo.Arguments = "/C" + " REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + @"""" + @"""" + " /T REG_SZ" + " /D " + @"""" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Writes the default value directly from this process through
                // Microsoft.Win32.Registry rather than through Remove_Process. The
                // HKEY_LOCAL_MACHINE\ prefix maps to the same WR8_Software key that REG used as
                // HKLM\. When the verb runs, %1 is replaced with the selected path. The line takes
                // ownership of that path, grants the S-1-5-32-544 SID full control through icacls
                // (the leading * marks a SID), and ends with Pause so the window stays open to
                // show the output.
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Software\Classes\*\shell\runas\command", "", "cmd.exe /c takeown /f " + @"""" + "%1" + @"""" + " & icacls " + @"""" + "%1" + @"""" + " /grant *S-1-5-32-544:F & Pause", RegistryValueKind.String);

                // IsolatedCommand is first created as an empty REG_SZ through REG and then filled
                // with the same command line as the default value.
                component_Removed = "IsolatedCommand";
                folder_Removed = @"HKLM\WR8_Software\Classes\*\shell\runas\command";
                Remove_Process.StartInfo.Arguments = "/C" + " REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + component_Removed + " /T REG_SZ" + " /D " + @"""" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // This text must stay identical to the default value written above for the same
                // class; each class repeats the pair.
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Software\Classes\*\shell\runas\command", "IsolatedCommand", "cmd.exe /c takeown /f " + @"""" + "%1" + @"""" + " & icacls " + @"""" + "%1" + @"""" + " /grant *S-1-5-32-544:F & Pause", RegistryValueKind.String);

                // Directory runs the same six-step sequence as *, with only the class path and the
                // command text changed.
                folder_Removed = @"HKLM\WR8_Software\Classes\Directory\shell\runas";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG DELETE " + @"""" + folder_Removed + @"""" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Classes\Directory\shell\runas";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + @"""" + @"""" + " /T REG_SZ" + " /D " + @"""" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Replace(@"""", string.Empty) + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "HasLUAShield";
                folder_Removed = @"HKLM\WR8_Software\Classes\Directory\shell\runas";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + component_Removed + " /T REG_SZ" + " /D " + @"""" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "NoWorkingDirectory";
                folder_Removed = @"HKLM\WR8_Software\Classes\Directory\shell\runas";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + component_Removed + " /T REG_SZ" + " /D " + @"""" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Classes\Directory\shell\runas\command";
                Remove_Process.StartInfo.Arguments = "/C" + " REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + @"""" + @"""" + " /T REG_SZ" + " /D " + @"""" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // For folders, takeown gets /r and icacls gets /t, so ownership and the grant
                // recurse into every file and subfolder beneath %1.
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Directory\shell\runas\command", "", "cmd.exe /c takeown /f " + @"""" + "%1" + @"""" + " /r & icacls " + @"""" + "%1" + @"""" + " /grant *S-1-5-32-544:F /t & Pause", RegistryValueKind.String);

                component_Removed = "IsolatedCommand";
                folder_Removed = @"HKLM\WR8_Software\Classes\Directory\shell\runas\command";
                Remove_Process.StartInfo.Arguments = "/C" + " REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + component_Removed + " /T REG_SZ" + " /D " + @"""" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Directory\shell\runas\command", "IsolatedCommand", "cmd.exe /c takeown /f " + @"""" + "%1" + @"""" + " /r & icacls " + @"""" + "%1" + @"""" + " /grant *S-1-5-32-544:F /t & Pause", RegistryValueKind.String);

                // For dllfile the whole shell key is deleted, not only runas, so every verb
                // previously under dllfile\shell is dropped before runas is rebuilt below it.
                folder_Removed = @"HKLM\WR8_Software\Classes\dllfile\shell";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG DELETE " + @"""" + folder_Removed + @"""" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The verb key is re-added one level below the key that was just deleted. REG ADD
                // creates the missing shell parent along the way.
                folder_Removed = @"HKLM\WR8_Software\Classes\dllfile\shell\runas";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + @"""" + @"""" + " /T REG_SZ" + " /D " + @"""" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Replace(@"""", string.Empty) + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "HasLUAShield";
                folder_Removed = @"HKLM\WR8_Software\Classes\dllfile\shell\runas";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + component_Removed + " /T REG_SZ" + " /D " + @"""" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "NoWorkingDirectory";
                folder_Removed = @"HKLM\WR8_Software\Classes\dllfile\shell\runas";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + component_Removed + " /T REG_SZ" + " /D " + @"""" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Classes\dllfile\shell\runas\command";
                Remove_Process.StartInfo.Arguments = "/C" + " REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + @"""" + @"""" + " /T REG_SZ" + " /D " + @"""" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The dllfile command is the non-recursive form used for *, since it applies to a
                // single file.
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Software\Classes\dllfile\shell\runas\command", "", "cmd.exe /c takeown /f " + @"""" + "%1" + @"""" + " & icacls " + @"""" + "%1" + @"""" + " /grant *S-1-5-32-544:F & Pause", RegistryValueKind.String);

                component_Removed = "IsolatedCommand";
                folder_Removed = @"HKLM\WR8_Software\Classes\dllfile\shell\runas\command";
                Remove_Process.StartInfo.Arguments = "/C" + " REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + component_Removed + " /T REG_SZ" + " /D " + @"""" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Software\Classes\dllfile\shell\runas\command", "IsolatedCommand", "cmd.exe /c takeown /f " + @"""" + "%1" + @"""" + " & icacls " + @"""" + "%1" + @"""" + " /grant *S-1-5-32-544:F & Pause", RegistryValueKind.String);

                // Drive uses the same sequence as Directory, with one more takeown switch in its
                // command line.
                folder_Removed = @"HKLM\WR8_Software\Classes\Drive\shell\runas";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG DELETE " + @"""" + folder_Removed + @"""" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Classes\Drive\shell\runas";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + @"""" + @"""" + " /T REG_SZ" + " /D " + @"""" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Replace(@"""", string.Empty) + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "HasLUAShield";
                folder_Removed = @"HKLM\WR8_Software\Classes\Drive\shell\runas";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + component_Removed + " /T REG_SZ" + " /D " + @"""" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "NoWorkingDirectory";
                folder_Removed = @"HKLM\WR8_Software\Classes\Drive\shell\runas";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + component_Removed + " /T REG_SZ" + " /D " + @"""" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKLM\WR8_Software\Classes\Drive\shell\runas\command";
                Remove_Process.StartInfo.Arguments = "/C" + " REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + @"""" + @"""" + " /T REG_SZ" + " /D " + @"""" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // /r /d y makes takeown recurse and answers Y to the prompt it raises for folders
                // it cannot list, so a drive-wide run does not stop for input.
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Drive\shell\runas\command", "", "cmd.exe /c takeown /f " + @"""" + "%1" + @"""" + " /r /d y & icacls " + @"""" + "%1" + @"""" + " /grant *S-1-5-32-544:F /t & Pause", RegistryValueKind.String);

                component_Removed = "IsolatedCommand";
                folder_Removed = @"HKLM\WR8_Software\Classes\Drive\shell\runas\command";
                Remove_Process.StartInfo.Arguments = "/C" + " REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + component_Removed + " /T REG_SZ" + " /D " + @"""" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Drive\shell\runas\command", "IsolatedCommand", "cmd.exe /c takeown /f " + @"""" + "%1" + @"""" + " /r /d y & icacls " + @"""" + "%1" + @"""" + " /grant *S-1-5-32-544:F /t & Pause", RegistryValueKind.String);

                // Close releases the process resources; the next tweak method starts
                // Remove_Process again with its own arguments.
                Remove_Process.Close();
            } catch (Exception error) {
                // Any exception, whichever step threw it, is handled the same way. The method does
                // not retry and does not roll back keys already changed.
                ex = error;

                string text = @"""" + ex.Message + @"""";

                // Error handling is delegated to RemoverApply_Error; folder_Removed and
                // component_Removed still hold the key and value of the step that was running.
                RemoverApply_Error();
            }
            // Sits outside the try, so progress is reported once per call whether the tweak
            // succeeded or failed. It reports totalCompo rather than a per-step count.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Runs one step: it takes ownership of the Library Location handler key under
        /// Folder\ShellEx\ContextMenuHandlers, grants full control, and deletes it.
        /// </summary>
        private void Tweaks_ContextMenu_IncludeinLibraryHide() {
            Exception ex = null;

            try {
                // The key name contains a space, so every use of it is wrapped in quotes inside
                // the command line. REG DELETE without /V removes the key together with all its
                // values and subkeys.
                folder_Removed = @"HKLM\WR8_Software\Classes\Folder\ShellEx\ContextMenuHandlers\Library Location";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG DELETE " + @"""" + folder_Removed + @"""" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            } catch (Exception error) {
                ex = error;

                string text = @"""" + ex.Message + @"""";

                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Deletes the print verb of inifile in one ownership, ACE and delete chain, which removes
        /// the whole print key including any command subkey.
        /// </summary>
        private void Tweaks_ContextMenu_RemovePrintlinkforinifiles() {
            Exception ex = null;

            try {
                // Only the print verb is targeted; other verbs under inifile\shell are left as
                // they are.
                folder_Removed = @"HKLM\WR8_Software\Classes\inifile\shell\print";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG DELETE " + @"""" + folder_Removed + @"""" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            } catch (Exception error) {
                ex = error;

                string text = @"""" + ex.Message + @"""";

                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion Tweaks_ContextMenu

        #region Tweaks_Desktop

        /// <summary>
        /// Writes a DWORD value, named by the CLSID below and set to 0, under both
        /// HideDesktopIcons\NewStartPanel and HideDesktopIcons\ClassicStartMenu, so both subkeys
        /// carry the same setting.
        /// </summary>
        private void Tweaks_Desktop_AddMyPCShortcut() {
            Exception ex = null;

            try {
                // The CLSID is used as the value name, not as a key; the same name is set again
                // for the second subkey.
                component_Removed = "{20D04FE0-3AEA-1069-A2D8-08002B30309D}";
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\HideDesktopIcons\NewStartPanel";
                // REG parses "00000000" as the number 0, so the value is stored as DWORD 0. The
                // SetACL prefix runs first so that REG ADD can write into a key whose owner may
                // not be the S-1-5-32-544 SID.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + component_Removed + " /T REG_DWORD" + " /D " + @"""" + "00000000" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "{20D04FE0-3AEA-1069-A2D8-08002B30309D}";
                // Identical to the previous step except for the subkey. Both writes happen in the
                // same call, so a failure between them leaves only NewStartPanel set.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\HideDesktopIcons\ClassicStartMenu";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + component_Removed + " /T REG_DWORD" + " /D " + @"""" + "00000000" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            } catch (Exception error) {
                ex = error;

                string text = @"""" + ex.Message + @"""";

                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Same two-subkey pattern as Tweaks_Desktop_AddMyPCShortcut, with a different CLSID as the
        /// value name.
        /// </summary>
        private void Tweaks_Desktop_AddUserDocumentsShortcut() {
            Exception ex = null;

            try {
                // This CLSID is in lower case, unlike the one in the method above; it is passed to
                // REG as written.
                component_Removed = "{59031a47-3f72-44a7-89c5-5595fe6b30ee}";
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\HideDesktopIcons\NewStartPanel";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + component_Removed + " /T REG_DWORD" + " /D " + @"""" + "00000000" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "{59031a47-3f72-44a7-89c5-5595fe6b30ee}";
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\HideDesktopIcons\ClassicStartMenu";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + component_Removed + " /T REG_DWORD" + " /D " + @"""" + "00000000" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            } catch (Exception error) {
                ex = error;

                string text = @"""" + ex.Message + @"""";

                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// The only method here with no SetACL prefix, so REG ADD relies on the key under
        /// WR8_Default\Control Panel\Desktop already being writable.
        /// </summary>
        private void Tweaks_Desktop_AddWindowsBuildNumber() {
            Exception ex = null;

            try {
                // Sets PaintDesktopVersion to DWORD 1. The key path contains a space and is
                // quoted, and the value name is quoted as well.
                Remove_Process.StartInfo.Arguments = "/C REG ADD " + @"""" + @"HKLM\WR8_Default\Control Panel\Desktop" + @"""" + " /F /V " + @"""" + "PaintDesktopVersion" + @"""" + " /T REG_DWORD" + " /D " + @"""" + "1" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            } catch (Exception error) {
                ex = error;

                string text = @"""" + ex.Message + @"""";

                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes DWORD 1 to DisableCharmsHint under ImmersiveShell\EdgeUI in the WR8_Default hive,
        /// after the usual ownership and ACE steps.
        /// </summary>
        private void Tweaks_Desktop_HideCharmsBar() {
            Exception ex = null;

            try {
                component_Removed = "DisableCharmsHint";
                folder_Removed = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\ImmersiveShell\EdgeUI";
                // "00000001" is parsed by REG as 1. /F replaces any existing DisableCharmsHint
                // value, whatever its type.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + component_Removed + " /T REG_DWORD" + " /D " + @"""" + "00000001" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            } catch (Exception error) {
                ex = error;

                string text = @"""" + ex.Message + @"""";

                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes DWORD 1 to HideIcons under Explorer\Advanced in WR8_Default, with the same
        /// ownership, ACE and REG ADD chain as the other desktop tweaks.
        /// </summary>
        private void Tweaks_Desktop_HideIcons() {
            Exception ex = null;

            try {
                component_Removed = "HideIcons";
                folder_Removed = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";
                // SetACL runs with -rec cont_obj, so the ownership and the full-control entry also
                // apply to every subkey of Explorer\Advanced, not just to the key that receives
                // the value.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + @"""" + "n:S-1-5-32-544" + @"""" + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + @"""" + "n:S-1-5-32-544;p:full" + @"""" + " -rec cont_obj -silent & REG ADD " + @"""" + folder_Removed + @"""" + " /F /V " + component_Removed + " /T REG_DWORD" + " /D " + @"""" + "00000001" + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                Remove_Process.Close();
            } catch (Exception error) {
                ex = error;

                string text = @"""" + ex.Message + @"""";

                RemoverApply_Error();
            }
            // Progress is reported after the catch, as in every method here, so a failed write
            // still advances the count by totalCompo.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion Tweaks_Desktop
    }
}
