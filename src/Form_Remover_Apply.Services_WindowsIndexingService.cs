/*
 * Applies the chosen setting for the WSearch service to an image whose files lie under
 * WR8_MountFolder and whose registry keys lie under HKLM\WR8_System and HKLM\WR8_Software. The
 * fourth attribute of the current XML list item picks the action. Values 1 to 4 write the
 * service's Start value, and for 1 and 2 also DelayedAutostart. Value 5 deletes search components
 * from WinSxS, their SideBySide Winners keys, the service key and matching task cache keys. Each
 * deletion reuses the shared Remove_Process, changes only its Arguments and waits for exit before
 * the next, while component_Removed and folder_Removed carry the names between steps.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Services

        /// <summary>
        /// Reads the list entry at index this.i, performs at most one of the five actions, then
        /// reports progress even if a step threw.
        /// </summary>
        private void Services_WindowsIndexingService()
        {
            string Err = null;
            Exception error = null;

            try
            {
                // Set before the checks so that the registry paths for values 1 to 4 point at
                // Services\WSearch; value 5 overwrites it with other search strings.
                this.component_Removed = "WSearch";

                // Attributes are taken by position, so Item(3) is the fourth attribute and
                // reordering attributes in the XML changes which one is read. Start 2 is the
                // standard automatic start type, and DelayedAutostart 1 delays it. A value outside
                // "1" to "5" matches no branch, so nothing is changed but progress is still
                // reported.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "1")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" +
                                                      this.component_Removed + "", "Start", "2",
                        Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" +
                                                      this.component_Removed + "", "DelayedAutostart", "1",
                        Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Automatic start without delay: DelayedAutostart is written as 0 so that an
                // earlier delayed setting does not remain.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "2")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" +
                                                      this.component_Removed + "", "Start", "2",
                        Microsoft.Win32.RegistryValueKind.DWord);
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" +
                                                      this.component_Removed + "", "DelayedAutostart", "0",
                        Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Start 3 is the standard manual start type. DelayedAutostart is not touched here.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "3")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" +
                                                      this.component_Removed + "", "Start", "3",
                        Microsoft.Win32.RegistryValueKind.DWord);
                }
                // Start 4 is the standard disabled start type.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "4")
                {
                    Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" +
                                                      this.component_Removed + "", "Start", "4",
                        Microsoft.Win32.RegistryValueKind.DWord);
                }
                // No Start value is written for removal, since the whole WSearch service key is
                // deleted further down.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "5")
                {
                    // Only the three manifest-file passes depend on this checkbox. The directory,
                    // Winners, plugin, service and task steps below run whether it is checked or
                    // not.
                    if (!this.ProtectWindowsFeaturesandNetFramework.Checked)
                    {
                        this.component_Removed = "windowssearch";
                        this.folder_Removed = "Windows\\winsxs\\Manifests";
                        // WHERE /r lists, recursively, every file under the folder whose name
                        // contains component_Removed. FOR /F with tokens=* and an empty delims
                        // keeps each full path whole, spaces included. For each file, SetACL makes
                        // S-1-5-32-544 (the built-in Administrators group) the owner and grants it
                        // full control, and then DEL /F /Q removes it. /A:A limits DEL to files
                        // that have the archive attribute.
                        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                                  WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" +
                                                                  component_Removed + "*\"') DO " +
                                                                  "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                                  "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                                  "DEL /F /Q /A:A \"%X\"";
                        // WaitForExit keeps the steps strictly sequential, so the next Arguments
                        // value is only set once this command has finished.
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();

                        // Same file pass for names containing "windows-search"; a file matching
                        // both strings is already gone from the previous pass.
                        this.component_Removed = "windows-search";
                        this.folder_Removed = "Windows\\winsxs\\Manifests";
                        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                                  WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" +
                                                                  component_Removed + "*\"') DO " +
                                                                  "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                                  "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                                  "DEL /F /Q /A:A \"%X\"";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();

                        // Third manifest pass. The pattern is used exactly as written, dots
                        // included.
                        this.component_Removed = "windows-s..ilenotify.resources";
                        this.folder_Removed = "Windows\\winsxs\\Manifests";
                        this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                                  WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" +
                                                                  component_Removed + "*\"') DO " +
                                                                  "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                                  "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                                  "DEL /F /Q /A:A \"%X\"";
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                    }

                    // DIR /A:D /B /S prints the full path of every directory under winsxs. The
                    // caret escapes the pipe so that it belongs to the command inside the FOR
                    // quotes. findstr /C: keeps lines containing the string, and without /I it
                    // matches case-sensitively. Each matching tree gets the same ownership and ACL
                    // change and is then removed with RD /S /Q.
                    this.component_Removed = "windowssearch";
                    this.folder_Removed = "Windows\\winsxs";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                                                              WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" +
                                                              component_Removed + "\"') DO " +
                                                              "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                              "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                              "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // component_Removed is not set again here, so this query reuses the name from
                    // the directory pass just above. Moving these steps apart would search for the
                    // wrong name. REG QUERY /S /K /F searches key names only, recursively under
                    // Winners, and SetACL uses -ot reg because the targets are keys.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                              this.folder_Removed + "\" /S /K /F \"*" +
                                                              component_Removed + "*\"') DO " +
                                                              "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                              "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                              "REG DELETE \"%X\" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Same directory-then-Winners pair for "windows-search", in the same order and
                    // with the same reliance on component_Removed staying set.
                    this.component_Removed = "windows-search";
                    this.folder_Removed = "Windows\\winsxs";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                                                              WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" +
                                                              component_Removed + "\"') DO " +
                                                              "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                              "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                              "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Searches Winners using the "windows-search" value set just above.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                              this.folder_Removed + "\" /S /K /F \"*" +
                                                              component_Removed + "*\"') DO " +
                                                              "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                              "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                              "REG DELETE \"%X\" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Same pair for the third component string.
                    this.component_Removed = "windows-s..ilenotify.resources";
                    this.folder_Removed = "Windows\\winsxs";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" +
                                                              WR8_MountFolder + "\\" + this.folder_Removed + "\" ^| findstr /C:\"" +
                                                              component_Removed + "\"') DO " +
                                                              "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                              "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                              "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Searches Winners using the third string still held in component_Removed.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                              this.folder_Removed + "\" /S /K /F \"*" +
                                                              component_Removed + "*\"') DO " +
                                                              "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                              "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                              "REG DELETE \"%X\" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Unlike the manifest passes, this file search covers all of winsxs and does
                    // not depend on the checkbox.
                    this.component_Removed = "WSearchMigPlugin";
                    this.folder_Removed = "Windows\\winsxs";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
                                                              WR8_MountFolder + "\\" + this.folder_Removed + "\" \"*" +
                                                              component_Removed + "*\"') DO " +
                                                              "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                              "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                              "DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // The service key is known by exact path, so no FOR loop is needed. The whole
                    // command is wrapped in an extra pair of quotes because cmd /C strips the
                    // first and last quote when the string starts with one. That keeps the quotes
                    // around the SetACL path and the key intact.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\WSearch";
                    this.Remove_Process.StartInfo.Arguments = "/C \"\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + this.folder_Removed +
                                                              "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                              "\"" + Folder_Apps + "\\SetACL.exe\" -on \"" + this.folder_Removed +
                                                              "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                              "REG DELETE \"" + this.folder_Removed + "\" /F\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Deletes every key under TaskCache\Tasks whose name contains this string,
                    // again taking ownership first so REG DELETE can succeed.
                    this.component_Removed = "5AA2CA6A-C7B1-4F9E-BB49-5CCC5D0787E4";
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Schedule\\TaskCache\\Tasks";
                    this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
                                                              this.folder_Removed + "\" /S /K /F \"*" +
                                                              component_Removed + "*\"') DO " +
                                                              "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
                                                              "\"" + Folder_Apps + "\\SetACL.exe\" -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                              "REG DELETE \"%X\" /F";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Frees the process object's resources after the last command of the removal
                    // path. The values 1 to 4 never start it.
                    this.Remove_Process.Close();
                }
            }
            catch (Exception error1)
            {
                // Any exception, from a registry write or from starting the process, skips all
                // remaining steps. The message is kept in Err before RemoverApply_Error is called.
                error = error1;
                Err = "" + error.Message + "";
                this.RemoverApply_Error();
            }
            // Runs after success or after a caught failure, and reports totalCompo rather than a
            // per-step figure.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        #endregion
    }
}
