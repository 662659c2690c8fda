/*
 * Applies registry tweaks to keys under HKLM\WR8_Software and HKLM\WR8_Default, one method per
 * tweak, all sharing Remove_Process and the fields folder_Removed and component_Removed. Most
 * steps set a command line that runs SetACL from Folder_Apps to make the Administrators group
 * (S-1-5-32-544) owner of the target key and grant it full control, then runs REG ADD or REG
 * DELETE on that key. Some values go through Registry.SetValue instead. Each step waits for its
 * process to exit before the next starts. Every method then reports totalCompo to
 * bGW_RemoverApply, even after an exception, which goes to RemoverApply_Error.
 */
#region Namespace

using System;
using System.IO;
using System.Windows.Forms;

using Microsoft.Win32;
using BelraTro.Properties;

#endregion

namespace BelraTro
{
  public partial class Form_Remover_Apply: Form
  {
    #region Function: Tweaks_ContextMenu_AddTakeOwnership

    /// <summary>
    /// Adds an elevated "runas" verb to the context menu of four targets: all files (*), Directory,
    /// dllfile and Drive. Each target follows the same order: delete the old key, recreate it with
    /// its caption, add the HasLUAShield and NoWorkingDirectory flags, create the command subkey,
    /// then set its default and IsolatedCommand values to a takeown/icacls command line. The
    /// caption comes from the fourth attribute of Xml_Temp_BelraTro_List.Item(i), so the caller
    /// must have set i to this tweak's entry before the call.
    /// </summary>
    void Tweaks_ContextMenu_AddTakeOwnership()
    {
      // Failures of the SetACL and REG commands do not throw here, because their exit codes are
      // never read. Only exceptions from the Process, XML or Registry calls reach the catch below.
      Exception e = null;
      string error_message = null;
      try {
        // Restore & Modify
        ////////////////////////////////////////////////////////////////////////////////////////////////
        // HKEY_LOCAL_MACHINE\Software\Classes\*\shell\runas
        //   (Default)                 : REG_SZ : [Take ownership]
        //   HasLUAShield              : REG_SZ :                  // Null exist
        //   NoWorkingDirectory        : REG_SZ :                  // Null exist
        // HKEY_LOCAL_MACHINE\Software\Classes\*\shell\runas\command
        //   (Default)                 : REG_SZ : cmd.exe /c takeown /f "%1" & icacls "%1" /grant *S-1-5-32-544:F & Pause
        //   IsolatedCommand           : REG_SZ : cmd.exe /c takeown /f "%1" & icacls "%1" /grant *S-1-5-32-544:F & Pause

        // All Files
        //// Remove Key
        folder_Removed = @"HKLM\WR8_Software\Classes\*\shell\runas";
        // Three steps are joined by &. First, SetACL makes Administrators owner of the key and its
        // subkeys (-rec cont_obj). A second SetACL grants that group full control. Then REG DELETE
        // /F removes the key without prompting. Ownership comes first, because the owner can
        // rewrite the key's permissions, and the delete needs the access just granted. If the key
        // does not exist, the commands fail inside the process and this method carries on.
        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
        // WaitForExit keeps the steps strictly ordered. The next assignment to StartInfo.Arguments
        // and the next Start reuse this same Process object, and the recreate step must not run
        // until the delete has finished.
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        //// Create Key & Value
        folder_Removed = @"HKLM\WR8_Software\Classes\*\shell\runas";
        // Recreates the key that was just deleted. REG ADD with /V "" and /D "" writes an empty
        // default value, which also creates the key. The SetACL steps run first again. On a key
        // that REG DELETE has just removed they have nothing to act on, and REG ADD still runs
        // after them.
        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V """" /T REG_SZ /D """"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        // Overwrites the empty default value with the menu caption, taken from attribute index 3
        // (the fourth) of the current XML list item. An empty value name selects the key's default
        // value. If that attribute is missing, or the key cannot be opened for writing, an
        // exception sends control to the catch and skips every remaining target.
        Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Software\Classes\*\shell\runas", "", Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText, RegistryValueKind.String);

        // Each flag value gets its own SetACL and REG ADD run. component_Removed carries the value
        // name into /V unquoted, which works because neither name contains a space.
        component_Removed = "HasLUAShield";
        folder_Removed = @"HKLM\WR8_Software\Classes\*\shell\runas";
        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + @" /T REG_SZ /D """"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();

        component_Removed = "NoWorkingDirectory";
        folder_Removed = @"HKLM\WR8_Software\Classes\*\shell\runas";
        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + @" /T REG_SZ /D """"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();

        folder_Removed = @"HKLM\WR8_Software\Classes\*\shell\runas\command";
        // Creates the command subkey with an empty default value, so the key exists before its
        // values are set below. Unlike the steps above, no SetACL runs first.
        Remove_Process.StartInfo.Arguments = @"/C REG ADD """ + folder_Removed + @""" /F /V """" /T REG_SZ /D """"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();

        // The command text contains & and double quotes, which would split or break the /C command
        // line if passed through REG ADD, so it is written with Registry.SetValue. takeown /f "%1"
        // gives ownership of the clicked item to the user running it, and icacls then grants
        // Administrators full control. Pause keeps the console open so the output can be read.
        // Explorer substitutes the clicked path for %1.
        Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Software\Classes\*\shell\runas\command", "", @"cmd.exe /c takeown /f ""%1"" & icacls ""%1"" /grant *S-1-5-32-544:F & Pause", RegistryValueKind.String);
        component_Removed = "IsolatedCommand";
        folder_Removed = @"HKLM\WR8_Software\Classes\*\shell\runas\command";
        // IsolatedCommand is first created empty with REG ADD and then filled by Registry.SetValue
        // below, the same two-step pattern used for the default value. It ends up holding the same
        // text as the default value.
        Remove_Process.StartInfo.Arguments = @"/C REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + @" /T REG_SZ /D """"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();

        Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Software\Classes\*\shell\runas\command", "IsolatedCommand", @"cmd.exe /c takeown /f ""%1"" & icacls ""%1"" /grant *S-1-5-32-544:F & Pause", RegistryValueKind.String);

        // Directory
        //// Remove Key
        folder_Removed = @"HKLM\WR8_Software\Classes\Directory\shell\runas";
        // The Directory target repeats the all-files sequence with its own key path. Only the
        // command text written further down differs.
        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        //// Create Key & Value
        folder_Removed = @"HKLM\WR8_Software\Classes\Directory\shell\runas";
        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V """" /T REG_SZ /D """"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Directory\shell\runas", "", Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText, RegistryValueKind.String);

        component_Removed = "HasLUAShield";
        folder_Removed = @"HKLM\WR8_Software\Classes\Directory\shell\runas";
        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + @" /T REG_SZ /D """"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();

        component_Removed = "NoWorkingDirectory";
        folder_Removed = @"HKLM\WR8_Software\Classes\Directory\shell\runas";
        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + @" /T REG_SZ /D """"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();

        folder_Removed = @"HKLM\WR8_Software\Classes\Directory\shell\runas\command";
        Remove_Process.StartInfo.Arguments = @"/C REG ADD """ + folder_Removed + @""" /F /V """" /T REG_SZ /D """"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();

        // For folders, takeown /r and icacls /t recurse into every contained file and subfolder,
        // so one click covers the whole tree.
        Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Directory\shell\runas\command", "", @"cmd.exe /c takeown /f ""%1"" /r & icacls ""%1"" /grant *S-1-5-32-544:F /t & Pause", RegistryValueKind.String);
        component_Removed = "IsolatedCommand";
        folder_Removed = @"HKLM\WR8_Software\Classes\Directory\shell\runas\command";
        Remove_Process.StartInfo.Arguments = @"/C REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + @" /T REG_SZ /D """"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();

        Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Directory\shell\runas\command", "IsolatedCommand", @"cmd.exe /c takeown /f ""%1"" /r & icacls ""%1"" /grant *S-1-5-32-544:F /t & Pause", RegistryValueKind.String);

        // DLL File
        //// Remove Key
        folder_Removed = @"HKLM\WR8_Software\Classes\dllfile\shell";
        // Unlike the other targets, this deletes the whole dllfile\shell key rather than only its
        // runas subkey, so any other verbs under dllfile\shell are removed too. The following REG
        // ADD recreates shell together with shell\runas.
        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        //// Create Key & Value
        folder_Removed = @"HKLM\WR8_Software\Classes\dllfile\shell\runas";
        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V """" /T REG_SZ /D """"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Software\Classes\dllfile\shell\runas", "", Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText, RegistryValueKind.String);

        component_Removed = "HasLUAShield";
        folder_Removed = @"HKLM\WR8_Software\Classes\dllfile\shell\runas";
        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + @" /T REG_SZ /D """"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();

        component_Removed = "NoWorkingDirectory";
        folder_Removed = @"HKLM\WR8_Software\Classes\dllfile\shell\runas";
        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + @" /T REG_SZ /D """"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();

        folder_Removed = @"HKLM\WR8_Software\Classes\dllfile\shell\runas\command";
        Remove_Process.StartInfo.Arguments = @"/C REG ADD """ + folder_Removed + @""" /F /V """" /T REG_SZ /D """"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();

        // DLL files use the single-item command form, without the /r and /t recursion used for
        // Directory and Drive.
        Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Software\Classes\dllfile\shell\runas\command", "", @"cmd.exe /c takeown /f ""%1"" & icacls ""%1"" /grant *S-1-5-32-544:F & Pause", RegistryValueKind.String);
        component_Removed = "IsolatedCommand";
        folder_Removed = @"HKLM\WR8_Software\Classes\dllfile\shell\runas\command";
        Remove_Process.StartInfo.Arguments = @"/C REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + @" /T REG_SZ /D """"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();

        Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Software\Classes\dllfile\shell\runas\command", "IsolatedCommand", @"cmd.exe /c takeown /f ""%1"" & icacls ""%1"" /grant *S-1-5-32-544:F & Pause", RegistryValueKind.String);

        // Drive
        //// Remove Key
        folder_Removed = @"HKLM\WR8_Software\Classes\Drive\shell\runas";
        // The Drive target follows the same sequence as all files and Directory, deleting only
        // shell\runas.
        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        //// Create Key & Value
        folder_Removed = @"HKLM\WR8_Software\Classes\Drive\shell\runas";
        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V """" /T REG_SZ /D """"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Drive\shell\runas", "", Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText, RegistryValueKind.String);

        component_Removed = "HasLUAShield";
        folder_Removed = @"HKLM\WR8_Software\Classes\Drive\shell\runas";
        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + @" /T REG_SZ /D """"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();

        component_Removed = "NoWorkingDirectory";
        folder_Removed = @"HKLM\WR8_Software\Classes\Drive\shell\runas";
        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + @" /T REG_SZ /D """"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();

        folder_Removed = @"HKLM\WR8_Software\Classes\Drive\shell\runas\command";
        Remove_Process.StartInfo.Arguments = @"/C REG ADD """ + folder_Removed + @""" /F /V """" /T REG_SZ /D """"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();

        // Drives use the recursive form plus /d y. This answers yes to takeown's prompt for
        // folders it cannot list, so the console does not stop partway through a drive waiting for
        // input.
        Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Drive\shell\runas\command", "", @"cmd.exe /c takeown /f ""%1"" /r /d y & icacls ""%1"" /grant *S-1-5-32-544:F /t & Pause", RegistryValueKind.String);
        component_Removed = "IsolatedCommand";
        folder_Removed = @"HKLM\WR8_Software\Classes\Drive\shell\runas\command";
        Remove_Process.StartInfo.Arguments = @"/C REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + @" /T REG_SZ /D """"";
        Remove_Process.Start();
        Remove_Process.WaitForExit();

        Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Drive\shell\runas\command", "IsolatedCommand", @"cmd.exe /c takeown /f ""%1"" /r /d y & icacls ""%1"" /grant *S-1-5-32-544:F /t & Pause", RegistryValueKind.String);

        // Close runs only on the success path, after the last command has exited.
        Remove_Process.Close();
      } catch (Exception ex) {
        // Any exception stops the remaining steps of this method. Keys already changed stay as
        // they are, since nothing is rolled back. RemoverApply_Error takes no arguments, so
        // whatever it reports comes from state outside this method.
        e = ex;
        error_message = @"" + e.Message + @"";
        RemoverApply_Error();
      }
      // Progress is reported after the try/catch, so the background worker receives totalCompo as
      // the progress value whether the tweak succeeded or failed.
      bGW_RemoverApply.ReportProgress(totalCompo);
      return;
    }
    #endregion

    #region Function: Tweaks_Desktop_AddMyPCShortcut
    /// <summary>
    /// Shows the desktop icon named by the GUID below by writing a REG_DWORD of 0 for it under both
    /// HideDesktopIcons subkeys, NewStartPanel and ClassicStartMenu. Each write follows the SetACL
    /// owner and grant steps. In these keys, 0 means the icon is not hidden.
    /// </summary>
    void Tweaks_Desktop_AddMyPCShortcut()
    {
      Exception e = null; 
      string error_message = null;
      try {
        // The GUID serves as the value name. It contains no spaces, so it goes into /V unquoted.
        component_Removed = "{20D04FE0-3AEA-1069-A2D8-08002B30309D}";
        folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\HideDesktopIcons\NewStartPanel";
        // REG reads /D "00000000" as the number 0, since leading zeros do not change a DWORD.
        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + @" /T REG_DWORD /D ""00000000""";
        Remove_Process.Start();
        Remove_Process.WaitForExit();

        component_Removed = "{20D04FE0-3AEA-1069-A2D8-08002B30309D}";
        folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\HideDesktopIcons\ClassicStartMenu";
        // Writes the same value under ClassicStartMenu. component_Removed is set again to the same
        // GUID, so this step does not rely on the previous one having left the field unchanged.
        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + @" /T REG_DWORD /D ""00000000""";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        // Close follows the second WaitForExit, so both writes have completed before progress is
        // reported.
        Remove_Process.Close();
      } catch (Exception ex) {
        e = ex;
        error_message = @"" + e.Message + @"";
        RemoverApply_Error();
      }
      bGW_RemoverApply.ReportProgress(totalCompo);
      return;
    }
    #endregion

    #region Function: Tweaks_Desktop_AddUserDocumentsShortcut
    /// <summary>
    /// Uses the same pattern as Tweaks_Desktop_AddMyPCShortcut with a different GUID: a DWORD 0
    /// under both HideDesktopIcons subkeys in WR8_Software.
    /// </summary>
    void Tweaks_Desktop_AddUserDocumentsShortcut()
    {
      Exception e = null; 
      string error_message = null;
      try {
        component_Removed = "{59031a47-3f72-44a7-89c5-5595fe6b30ee}";
        folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\HideDesktopIcons\NewStartPanel";
        // Same three-step command line as in the method above. Only the GUID in component_Removed
        // differs.
        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + @" /T REG_DWORD /D ""00000000""";
        Remove_Process.Start();
        Remove_Process.WaitForExit();

        component_Removed = "{59031a47-3f72-44a7-89c5-5595fe6b30ee}";
        folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\HideDesktopIcons\ClassicStartMenu";
        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + @" /T REG_DWORD /D ""00000000""";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        Remove_Process.Close();
      } catch (Exception ex) {
        e = ex;
        error_message = @"" + e.Message + @"";
        RemoverApply_Error();
      }
      bGW_RemoverApply.ReportProgress(totalCompo);
      return;
    }
    #endregion

    #region Function: Tweaks_Desktop_AddWindowsBuildNumber
    /// <summary>
    /// Sets PaintDesktopVersion to 1 under Control Panel\Desktop in WR8_Default. Only REG ADD runs,
    /// with no SetACL step. The shared folder_Removed and component_Removed fields are left as the
    /// previous tweak set them.
    /// </summary>
    void Tweaks_Desktop_AddWindowsBuildNumber()
    {
      Exception e = null;
      string error_message = null;
      try {
        // Apply
        Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKLM\WR8_Default\Control Panel\Desktop"" /F /V ""PaintDesktopVersion"" /T REG_DWORD /D ""1""";
        // WaitForExit makes sure the value is written before the progress report below.
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        Remove_Process.Close();
      } catch (Exception ex) {
        e = ex;
        error_message = @"" + e.Message + @"";
        RemoverApply_Error();
      }
      bGW_RemoverApply.ReportProgress(totalCompo);
      return;
    }
    #endregion

    #region Function: Tweaks_Desktop_HideCharmsBar
    /// <summary>
    /// Writes DisableCharmsHint = 1 under ImmersiveShell\EdgeUI in WR8_Default, after the usual
    /// SetACL owner and grant steps.
    /// </summary>
    void Tweaks_Desktop_HideCharmsBar()
    {
      Exception e = null;
      string error_message = null;
      try {
        // Restore & Modify
        //////////////////////////////////////////////////////////////////////////////////////////////
        // EdgeUI

        // Desktop\User Profile
        component_Removed = "DisableCharmsHint";
        folder_Removed = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\ImmersiveShell\EdgeUI";
        // REG ADD /F creates the EdgeUI key if it is missing and overwrites an existing value
        // without asking. /D "00000001" becomes the DWORD 1.
        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + @" /T REG_DWORD /D ""00000001""";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        Remove_Process.Close();
      } catch (Exception ex) {
        e = ex;
        error_message = @"" + e.Message + @"";
        RemoverApply_Error();
      }
      bGW_RemoverApply.ReportProgress(totalCompo);
      return;
    }
    #endregion

    #region Function: Tweaks_Desktop_HideIcons
    /// <summary>
    /// Writes HideIcons = 1 under Explorer\Advanced in WR8_Default, using the same SetACL-then-REG
    /// ADD command line.
    /// </summary>
    void Tweaks_Desktop_HideIcons()
    {
      Exception e = null;
      string error_message = null;
      try {
        // Restore & Modify
        //////////////////////////////////////////////////////////////////////////////////////////////
        // Advanced

        // Desktop\User Profile
        component_Removed = "HideIcons";
        folder_Removed = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";
        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + @" /T REG_DWORD /D ""00000001""";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        Remove_Process.Close();
      } catch (Exception ex) {
        e = ex;
        error_message = @"" + e.Message + @"";
        RemoverApply_Error();
      }
      bGW_RemoverApply.ReportProgress(totalCompo);
      return;
    }
    #endregion

    #region Function: Tweaks_Desktop_HidePopupHelpTips
    /// <summary>
    /// Writes DisableHelpSticker = 1 under Policies\Microsoft\Windows\EdgeUI in both WR8_Default
    /// and WR8_Software, with one process run for each.
    /// </summary>
    void Tweaks_Desktop_HidePopupHelpTips()
    {
      Exception e = null;
      string error_message = null;
      try {
        // Restore & Modify
        //////////////////////////////////////////////////////////////////////////////////////////////

        // Desktop\User Profile
        component_Removed = "DisableHelpSticker";
        folder_Removed = @"HKLM\WR8_Default\Software\Policies\Microsoft\Windows\EdgeUI";
        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + @" /T REG_DWORD /D ""00000001""";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        // component_Removed is not reassigned, so the second run writes the same
        // DisableHelpSticker value. Only the key changes, from WR8_Default to WR8_Software.
        folder_Removed = @"HKLM\WR8_Software\Policies\Microsoft\Windows\EdgeUI";
        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG ADD """ + folder_Removed + @""" /F /V " + component_Removed + @" /T REG_DWORD /D ""00000001""";
        Remove_Process.Start();
        Remove_Process.WaitForExit();
        // Close follows the second WaitForExit, so both policy writes have finished before
        // progress is reported.
        Remove_Process.Close();
      } catch (Exception ex) {
        e = ex;
        error_message = @"" + e.Message + @"";
        RemoverApply_Error();
      }
      bGW_RemoverApply.ReportProgress(totalCompo);
      return;
    }
    #endregion
  }
}
