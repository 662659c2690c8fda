/*
 * Applies one selected setting for the EventSystem and COMSysApp services, read from the current
 * entry of the XML component list. Each method reads the entry at index i, and its fourth
 * attribute chooses one of two actions: rewrite the service's startup values under
 * HKLM\WR8_System, or, for "5", remove the component. Removal runs shell command lines through the
 * shared Remove_Process. Each line takes ownership of the matching files, folders or registry
 * keys, grants full control and then deletes them. Both methods write the shared fields
 * component_Removed and folder_Removed as they go and report progress with totalCompo when they
 * finish.
 */
using Microsoft.Win32;
using System;
using System.Data;
using System.Windows.Forms;
namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Handles the list entry at index i as the EventSystem service. Modes "1" to "4" only
        /// rewrite Start and DelayedAutostart. Mode "5" deletes the component's WinSxS folders,
        /// manifests and SideBySide registry entries, may delete comres.dll, and finally deletes
        /// the service's own registry key.
        /// </summary>
        private void Services_COMEventSystemService()
        {
            // Gathers a marker for each related service whose Start value could not be read. The
            // marker string decides whether the shared comres.dll is deleted.
            string text = null;
            // Holds the last exception message. Nothing later in this method reads it.
            string text2 = null;
            try
            {
                // The service key name is used for modes "1" to "4". Mode "5" replaces it with
                // component search strings.
                this.component_Removed = "EventSystem";
                // The attribute is taken by position, not by name, so the mode must be the fourth
                // attribute of the entry. Any value other than "1" to "5", including empty,
                // changes nothing, but progress is still reported.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "1")
                {
                    // Start 2 is the standard automatic start value, and DelayedAutostart 1 delays
                    // it. The string "2" is passed with RegistryValueKind.DWord, so it is stored
                    // as a number.
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord);
                }
                // Mode "2" is plain automatic start. DelayedAutostart is set to 0 explicitly, so a
                // delay written earlier by mode "1" is cleared.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "2")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord);
                }
                // Start 3 is manual (demand) start. DelayedAutostart is left as it was.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "3")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "3", RegistryValueKind.DWord);
                }
                // Start 4 disables the service.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "4")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "4", RegistryValueKind.DWord);
                }
                // Mode "5" removes the component. The same three steps run for each search string:
                // WinSxS folders, manifest files, then SideBySide Winners keys.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "5")
                {
                    this.component_Removed = "windows-com-complus.res";
                    this.folder_Removed = "Windows\\winsxs";
                    // FOR /F with tokens=* and an empty delims takes each whole output line as %X,
                    // so paths with spaces stay in one piece. The ^ escapes the pipe, so findstr
                    // filters the DIR output inside the FOR. DIR /B /S prints full paths, so /C:
                    // matches the literal string anywhere in a path. The SetACL calls give
                    // ownership and full control to S-1-5-32-544 (the built-in Administrators
                    // group) before RD can remove the folder.
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" ^| findstr /C:\"",
						this.component_Removed,
						"\"') DO ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
                    // This call does not wait for exit before the next Arguments value is built
                    // and Start is called again.
                    this.Remove_Process.Start();
                    this.folder_Removed = "Windows\\winsxs\\Manifests";
                    // WHERE /r searches the Manifests tree recursively for files whose names
                    // contain the string. Each match gets the same owner and ACL change, and then
                    // DEL /F /Q /A:A.
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"*",
						this.component_Removed,
						"*\"') DO ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
                    this.Remove_Process.Start();
                    // folder_Removed holds a registry key path here, not a folder. The key sits
                    // under HKLM\WR8_Software.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // REG QUERY /S /K /F lists every subkey whose name matches the pattern. Each
                    // match is taken over with SetACL using -ot reg and is then deleted with REG
                    // DELETE /F.
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
                    this.Remove_Process.Start();
                    // Waiting here lets this registry pass finish before the next pass reuses
                    // Remove_Process.
                    this.Remove_Process.WaitForExit();
                    // The second search string repeats the same three passes. Each pass waits
                    // before the next one starts.
                    this.component_Removed = "windows-c..mplus.res.resources";
                    this.folder_Removed = "Windows\\winsxs";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" ^| findstr /C:\"",
						this.component_Removed,
						"\"') DO ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "Windows\\winsxs\\Manifests";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"*",
						this.component_Removed,
						"*\"') DO ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // msdtcStart and ktmRmStart are only assigned. The probes matter only for
                    // whether they throw.
                    int msdtcStart;
                    try
                    {
                        // Registry.GetValue returns null when the key is missing. It returns the
                        // default "" when the Start value is missing. Casting either to int
                        // throws, so the catch runs exactly when this service's Start value can't
                        // be read as an int.
                        int comSysAppStart = (int)Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\COMSysApp", "Start", "");
                    }
                    catch (Exception ex)
                    {
                        text2 = ex.Message;
                        // The first marker is set directly, and later markers are appended.
                        // Example: if COMSysApp and MSDTC are missing but KtmRm is present, text
                        // ends as "1 3".
                        text = "1";
                    }
                    int ktmRmStart;
                    try
                    {
                        ktmRmStart = (int)Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\KtmRm", "Start", "");
                    }
                    catch (Exception ex)
                    {
                        text2 = ex.Message;
                        // Concatenating a null text gives " 2", so the exact string "1 2 3" can
                        // only come from all three probes failing.
                        text = string.Concat(new string[]
						{
							text,
							" 2"
						});
                    }
                    try
                    {
                        msdtcStart = (int)Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\MSDTC", "Start", "");
                    }
                    catch (Exception ex)
                    {
                        text2 = ex.Message;
                        text = string.Concat(new string[]
						{
							text,
							" 3"
						});
                    }
                    // comres.dll is deleted only when none of the three services has a readable
                    // Start value. Order matters. If EventSystem is removed while COMSysApp is
                    // still registered, this step is skipped. A later COMSysApp removal then finds
                    // EventSystem gone (if its key was deleted) and can delete the file, provided
                    // KtmRm and MSDTC are also absent.
                    if (text == "1 2 3")
                    {
                        this.component_Removed = "comres.dll";
                        this.folder_Removed = "Windows\\System32";
                        // WHERE /r under System32 matches any file whose name contains comres.dll,
                        // including copies in subfolders.
                        this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \"*",
							this.component_Removed,
							"*\"') DO ",
							this.Folder_Apps,
							"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
							this.Folder_Apps,
							"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
						});
                        this.Remove_Process.Start();
                        // The same search repeats in SysWOW64. Only this second pass is waited on.
                        this.folder_Removed = "Windows\\SysWOW64";
                        this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \"*",
							this.component_Removed,
							"*\"') DO ",
							this.Folder_Apps,
							"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
							this.Folder_Apps,
							"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
						});
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                    }
                    // The service's own key is the last thing deleted. The probes in the companion
                    // method check that key, so its removal affects that method's comres.dll
                    // decision.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventSystem";
                    // There is no FOR loop here because the exact key path is known. Ownership and
                    // full control are applied recursively before REG DELETE /F.
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"",
						this.folder_Removed,
						"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"",
						this.folder_Removed,
						"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
						this.folder_Removed,
						"\" /F"
					});
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Close releases the process resources only on the removal path. Modes "1" to
                    // "4" never start Remove_Process.
                    this.Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                text2 = ex.Message;
                // Any exception escaping the steps above, such as a registry write failure or a
                // process start error, goes to RemoverApply_Error. Work already done is not
                // undone.
                this.RemoverApply_Error();
            }
            // Runs on success and after an error alike. It reports totalCompo as the progress
            // value through the background worker.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
        /// <summary>
        /// Same flow as the EventSystem handler, applied to COMSysApp. The only difference is that
        /// its probe set checks EventSystem instead of COMSysApp, so whichever of the two is
        /// removed second can delete comres.dll.
        /// </summary>
        private void Services_COMSystemApplicationService()
        {
            string text = null;
            string text2 = null;
            try
            {
                // The key name for modes "1" to "4". Mode "5" overwrites it with search strings.
                this.component_Removed = "COMSysApp";
                // Reads the same fourth attribute of the entry at index i. This handler therefore
                // relies on being called while i points at the COMSysApp entry.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "1")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord);
                }
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "2")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord);
                }
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "3")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "3", RegistryValueKind.DWord);
                }
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "4")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + this.component_Removed + "", "Start", "4", RegistryValueKind.DWord);
                }
                // Mode "5" runs the same WinSxS, manifest and SideBySide Winners passes for both
                // search strings, with the same shared owner and ACL steps.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "5")
                {
                    this.component_Removed = "windows-com-complus.res";
                    this.folder_Removed = "Windows\\winsxs";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" ^| findstr /C:\"",
						this.component_Removed,
						"\"') DO ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
                    this.Remove_Process.Start();
                    this.folder_Removed = "Windows\\winsxs\\Manifests";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"*",
						this.component_Removed,
						"*\"') DO ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
                    this.Remove_Process.Start();
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // The second search string's passes each wait for exit, unlike the first
                    // string's folder and manifest passes.
                    this.component_Removed = "windows-c..mplus.res.resources";
                    this.folder_Removed = "Windows\\winsxs";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" ^| findstr /C:\"",
						this.component_Removed,
						"\"') DO ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
					});
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "Windows\\winsxs\\Manifests";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
						this.WR8_MountFolder,
						"\\",
						this.folder_Removed,
						"\" \"*",
						this.component_Removed,
						"*\"') DO ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
					});
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
						this.folder_Removed,
						"\" /S /K /F \"*",
						this.component_Removed,
						"*\"') DO ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
					});
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    int msdtcStart;
                    try
                    {
                        // A missing EventSystem key or Start value makes the cast throw, and that
                        // adds marker "1".
                        int eventSystemStart = (int)Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventSystem", "Start", "");
                    }
                    catch (Exception ex)
                    {
                        text2 = ex.Message;
                        text = "1";
                    }
                    int ktmRmStart;
                    try
                    {
                        ktmRmStart = (int)Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\KtmRm", "Start", "");
                    }
                    catch (Exception ex)
                    {
                        text2 = ex.Message;
                        // As in the other handler, a successful first probe leaves a leading space
                        // (" 2"), which cannot equal "1 2 3".
                        text = string.Concat(new string[]
						{
							text,
							" 2"
						});
                    }
                    try
                    {
                        msdtcStart = (int)Registry.GetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\MSDTC", "Start", "");
                    }
                    catch (Exception ex)
                    {
                        text2 = ex.Message;
                        text = string.Concat(new string[]
						{
							text,
							" 3"
						});
                    }
                    // Example: EventSystem was removed earlier, and KtmRm and MSDTC are absent.
                    // Then text is "1 2 3", and comres.dll is deleted from System32 and SysWOW64.
                    if (text == "1 2 3")
                    {
                        this.component_Removed = "comres.dll";
                        this.folder_Removed = "Windows\\System32";
                        this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \"*",
							this.component_Removed,
							"*\"') DO ",
							this.Folder_Apps,
							"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
							this.Folder_Apps,
							"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
						});
                        this.Remove_Process.Start();
                        this.folder_Removed = "Windows\\SysWOW64";
                        this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
						{
							"/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"",
							this.WR8_MountFolder,
							"\\",
							this.folder_Removed,
							"\" \"*",
							this.component_Removed,
							"*\"') DO ",
							this.Folder_Apps,
							"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
							this.Folder_Apps,
							"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\""
						});
                        this.Remove_Process.Start();
                        this.Remove_Process.WaitForExit();
                    }
                    // Deletes the COMSysApp service key after taking ownership and granting full
                    // control. This is the key the EventSystem handler probes.
                    this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\COMSysApp";
                    this.Remove_Process.StartInfo.Arguments = string.Concat(new string[]
					{
						"/C ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"",
						this.folder_Removed,
						"\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
						this.Folder_Apps,
						"\\SetACL.exe -on \"",
						this.folder_Removed,
						"\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"",
						this.folder_Removed,
						"\" /F"
					});
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Closing here means any later user of Remove_Process must set it up and start
                    // it again.
                    this.Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                text2 = ex.Message;
                // Errors only trigger RemoverApply_Error. The changes made up to that point stay
                // in place.
                this.RemoverApply_Error();
            }
            // Progress is reported even when nothing changed or an error occurred.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
