/*
 * Changes how one service in an offline Windows image starts, or strips that service out of the
 * image, depending on a mode stored on the current XML list entry. Modes 1 to 4 write the Start
 * value, and for the automatic modes the DelayedAutostart value, under Services\Fax in the hive
 * loaded at HKLM\WR8_System. Mode 5 builds a long series of cmd command lines one after another in
 * the shared Remove_Process. Each command makes the Administrators group the owner with SetACL,
 * grants it full control, and then deletes files, folders, registry keys or single values inside
 * WR8_MountFolder and the WR8_System, WR8_Software and WR8_Default hives. The fields
 * component_Removed and folder_Removed are scratch values that are overwritten before the command
 * that uses them, so the order of the assignments matters. Any exception goes to
 * RemoverApply_Error, and a progress report is sent whether the steps succeeded, failed or were
 * skipped.
 */
using System;
using System.DirectoryServices;
using Microsoft.Win32;
using System.IO;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : System.Windows.Forms.Form
    {
        #region Services Removal Step
        /// <summary>
        /// Takes no parameters and returns nothing. Its input is the form fields
        /// Xml_Temp_BelraTro_List and i, so the caller must point i at the entry to apply before
        /// calling. Its output is registry writes, external commands, the progress report at the
        /// end and, if something throws, a call to RemoverApply_Error. Because it reports through
        /// bGW_RemoverApply, that worker must have progress reporting enabled or ReportProgress
        /// throws.
        /// </summary>
        private void Services_FaxService() {
                                                
            #region Parse
            // Every registry write and command start sits inside this one try. The first
            // exception, whether from reading the XML entry, a refused registry write or a process
            // that cannot start, skips every later step. Control then jumps to the catch and still
            // reaches the progress report.
            try
            {
                // "Fax" is the subkey under Services that modes 1 to 4 write to. Mode 5 overwrites
                // this field dozens of times, so any step below that needs "Fax" again has to set
                // it again.
                component_Removed = "Fax";
				
				// Attribute index 3 (the fourth attribute, counting from zero) of list entry i
				// holds the mode as text. Each check is an exact string comparison, so values such
				// as " 1" or "01" match no branch, and the method then only reports progress. The
				// five values cannot match at once, so at most one branch runs. A missing entry or
				// attribute makes this first check throw, which lands in the catch.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1") {
					//Automatic (Delay Start)
					Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
					// Delayed automatic needs two values: Start set to 2 plus DelayedAutostart set
					// to 1. Registry.SetValue creates any missing key on the path instead of
					// failing. Both values are written under ControlSet001 only, and no other
					// control set in the hive is changed.
					Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord);
				}
				// Mode 2 also uses Start 2. It differs from mode 1 only in the DelayedAutostart
				// value written next.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2") {
					//Automatic
					Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
					// DelayedAutostart is written as 0 explicitly so that a 1 left by an earlier
					// mode-1 run, or already present in the image, does not keep the service
					// delayed. Modes 3 and 4 below leave DelayedAutostart as it is.
					Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord);
				}
				// Only Start is changed (to 3). Any DelayedAutostart value already in the key
				// stays.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3") {
					//Manual
					Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "3", RegistryValueKind.DWord);
				}
				// Start 4 keeps the service key, its files and its registrations in the image.
				// Only mode 5 deletes anything.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4") {
					//Disable
					Registry.SetValue("HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "4", RegistryValueKind.DWord);
				}
				// Mode 5 writes no Start value at all. It removes the component instead. Every
				// step below follows the same order: set the scratch fields, build
				// Remove_Process.StartInfo.Arguments from them, then call Start. Since one Process
				// object is reused, the arguments must be replaced before each Start, or the
				// previous command runs again.
				if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5") {
					
					// Ticking the protect option skips only the manifest file deletions in this
					// block. The registry deletes, the WinSxS folder removals, the System32 and
					// SysWOW64 file deletions and the class key searches after the block still
					// run.
					if (ProtectWindowsFeaturesandNetFramework.Checked == false) 
					{
						//Remove File(s)
						component_Removed = "windows-fax-service";
						// Here folder_Removed is a path relative to the mounted image root and is
						// appended to WR8_MountFolder after a backslash. For example, a mount root
						// of C:\Mount gives C:\Mount\Windows\WinSxS\Manifests. Further down the
						// same field holds complete registry paths, so its meaning depends on
						// which command template reads it.
						folder_Removed = "Windows\\WinSxS\\Manifests";
						// WHERE /r walks the folder tree and prints the full path of every file
						// whose name matches *windows-fax-service*, with text allowed on both
						// sides. FOR /F with tokens=* and an empty delims passes each printed line
						// whole as %X, so paths containing spaces stay intact. %X has a single
						// percent sign because this is a direct /C command line and not a batch
						// file. For each path, SetACL first sets the owner to S-1-5-32-544 (the
						// built-in Administrators group) and then grants that group full control.
						// DEL /F /Q then removes the file without prompting.
						Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
						// The commands are joined with &, so DEL runs even if a SetACL call fails.
						// DEL's /A:A switch selects only files that have the archive attribute
						// set, so a matching file without that attribute stays in place.
						Remove_Process.Start();
						// Waiting here means the manifest steps run strictly one after another.
						// When WHERE finds no match it writes an error to stderr and FOR runs no
						// body, so the step finishes with nothing deleted and no exception reaches
						// this method.
						Remove_Process.WaitForExit();

						// Any name containing "windows-fax-service.resources" also contains
						// "windows-fax-service". The previous step already matched every file this
						// step can find, so this pass acts only on files that step left behind.
						component_Removed = "windows-fax-service.resources";
						folder_Removed = "Windows\\WinSxS\\Manifests";
						// Same WHERE template as the step above. Only the name in
						// component_Removed has changed.
						Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
						Remove_Process.Start();
						Remove_Process.WaitForExit();

						// "*windows-fax*" is the broadest of these manifest patterns. It covers
						// both earlier name sets plus any other manifest whose name contains
						// windows-fax anywhere.
						component_Removed = "windows-fax";
						folder_Removed = "Windows\\WinSxS\\Manifests";
						// The command text is identical to the two before it. Only
						// component_Removed selects which manifests are hit.
						Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
						Remove_Process.Start();
						Remove_Process.WaitForExit();

						// The ".." in this name and in the next one is literal text in the WHERE
						// pattern. It only matches file names that contain those two dots at that
						// position.
						component_Removed = "windows-f..client-applications";
						folder_Removed = "Windows\\WinSxS\\Manifests";
						// This step uses the same Manifests folder and template as before, with
						// the client-applications name.
						Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
						Remove_Process.Start();
						Remove_Process.WaitForExit();

						// This resources name is the counterpart of the client-applications name.
						// The two patterns do not contain each other, so each step can match its
						// own files.
						component_Removed = "windows-f..lications.resources";
						folder_Removed = "Windows\\WinSxS\\Manifests";
						// Same WHERE template as the step above, with the resources name.
						Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
						Remove_Process.Start();
						Remove_Process.WaitForExit();

						// prnms002 is the only manifest pattern here without "windows-f" in it.
						// This is the last step skipped when the protect option is ticked.
						component_Removed = "prnms002";
						folder_Removed = "Windows\\WinSxS\\Manifests";
						// Same WHERE template, searched under the Manifests folder.
						Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
						Remove_Process.Start();
						Remove_Process.WaitForExit();
					}

					//Remove Registry Printers
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Print\\Printers\\Fax";
					// Registry template: SetACL runs on the key itself (-ot reg), and -rec
					// cont_obj extends the owner change and the full-control entry to every
					// subkey. REG DELETE with /F then removes the key and its whole subtree
					// without asking. The path starts with HKEY_LOCAL_MACHINE in full, a form both
					// SetACL and REG accept.
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
					Remove_Process.Start();
					// This wait lets the Printers key delete finish before the same Arguments
					// property is rebuilt for the driver value.
					Remove_Process.WaitForExit();
                    // The driver, Devices and PrinterPorts values are deleted by the name in
                    // component_Removed. The manifest steps above may have replaced it, so it is
                    // set back to "Fax" here.
                    component_Removed = "Fax";
					// With /V, REG DELETE removes only the value named by component_Removed
					// ("Fax") from the Microsoft Shared Fax Driver key. The key and its other
					// values stay. SetACL still changes ownership and permissions on the whole key
					// tree first, because the value delete needs write access to the key.
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Print\\Environments\\Windows NT x86\\Drivers\\Version-3\\Microsoft Shared Fax Driver";
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// The same single-value delete is repeated under the Windows x64 environment.
					// Only these two environment keys are visited.
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Print\\Environments\\Windows x64\\Drivers\\Version-3\\Microsoft Shared Fax Driver";
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
					Remove_Process.Start();
					// This wait ends the driver-value steps before the values under WR8_Default
					// are handled.
					Remove_Process.WaitForExit();
					// This key is under WR8_Default rather than WR8_Software, and only the value
					// named Fax is removed from it.
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows NT\\CurrentVersion\\Devices";
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
					// This Start is not followed by a wait. Process.Start releases the object's
					// link to the command that is running, so from here on the object tracks only
					// the newest command. Commands started back to back can overlap, and each
					// WaitForExit below waits only for the command started last.
					Remove_Process.Start();
                    // The PrinterPorts key under WR8_Default loses its Fax value in the same way
                    // as Devices just above.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows NT\\CurrentVersion\\PrinterPorts";
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
					Remove_Process.Start();
					// The wait covers the PrinterPorts command, the last one started. The Devices
					// command may or may not have finished by then.
					Remove_Process.WaitForExit();
					// The field is switched from "Fax" to a component name. The value deletes
					// above were the last steps that needed "Fax".
					component_Removed = "windows-fax-service";
					// From here on the WinSxS root itself is searched for folders, not the
					// Manifests subfolder.
					folder_Removed = "Windows\\WinSxS";
					// Folder template: DIR /A:D /B /S prints every folder below WinSxS as a full
					// path. The root folder itself is not listed, so it is never removed. The pipe
					// is escaped as ^| so it becomes part of the command inside the FOR
					// parentheses. findstr /C: keeps lines containing the text as one literal
					// string and, without /I, compares case-sensitively. Each kept folder gets
					// ownership and full control for its whole tree and is then removed with RD /S
					// /Q.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					// If a matching folder contains another matching folder, both appear in the
					// list. Once the outer one is removed, the commands for the inner path find
					// nothing and only print errors. RD runs twice per folder, and when the first
					// call succeeds the second finds nothing.
					Remove_Process.Start();
					// Each WinSxS folder search is paired with a search of the SideBySide Winners
					// keys for the same component_Removed text. The field is not reassigned
					// between the two commands.
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					// Key template: REG QUERY /S /K /F "*text*" searches key names only, not
					// values or data, at every depth below Winners. The match is case-insensitive
					// because /C is not given. Each printed full key path goes through the same
					// owner and permission steps and is then deleted with its subkeys by REG
					// DELETE /F.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// The resources name is handled by the same folder-then-key pair. Because
					// findstr matches a substring, "windows-fax-service" above already listed
					// these folders too.
					component_Removed = "windows-fax-service.resources";
					folder_Removed = "Windows\\WinSxS";
					// Same DIR and findstr template as the windows-fax-service folder step above.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					Remove_Process.Start();
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					// Same Winners key search, now for the resources name.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// This wait pauses for the resources Winners search only. The commands started
					// before it in this group may still be running.
					Remove_Process.WaitForExit();
					// "windows-fax" drives three commands: a WinSxS folder search, a System32 file
					// search and a Winners key search. Its folder and key matches also cover the
					// names handled just above.
					component_Removed = "windows-fax";
					folder_Removed = "Windows\\WinSxS";
					// Folder search with the broader windows-fax text. findstr stays
					// case-sensitive, so a folder whose name differs only in letter case is not
					// listed.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					Remove_Process.Start();
					// A System32 pass is made only for windows-fax among the WinSxS component
					// names in this method.
					folder_Removed = "Windows\\System32";
					// This WHERE pattern has no leading star, so only names that start with the
					// text match. For example, "windows-fax.x" matches but "a-windows-fax.x" does
					// not. The search still goes into every subfolder of System32.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					// The folder field is set back to the Winners key, while component_Removed
					// still holds windows-fax from the folder step.
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// The client-applications name gets the folder-then-key pair, with no System32
					// file step.
					component_Removed = "windows-f..client-applications";
					folder_Removed = "Windows\\WinSxS";
					// Same folder template. The literal ".." is part of the text findstr looks
					// for.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					Remove_Process.Start();
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// This wait follows the client-applications key search and separates that
					// group from the resources group.
					Remove_Process.WaitForExit();
					// Last of the folder-then-key pairs over WinSxS and Winners.
					component_Removed = "windows-f..lications.resources";
					folder_Removed = "Windows\\WinSxS";
					// Same DIR and findstr template for the client resources name.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					Remove_Process.Start();
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					// Same Winners key search for the client resources name.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// MSFax is searched as folder names below ProgramData\Microsoft\Windows NT
					// with the same DIR and findstr template. The match is case-sensitive, and the
					// Windows NT folder itself is never listed, so it stays.
					component_Removed = "MSFax";
					folder_Removed = "ProgramData\\Microsoft\\Windows NT";
					// Same folder template with a different root folder. Any folder whose name
					// contains MSFax at any depth below that root is removed with everything in
					// it.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					Remove_Process.Start();
					// MSScan uses the same root and template. Being a substring match, it also
					// takes any folder whose name only contains MSScan.
					component_Removed = "MSScan";
					folder_Removed = "ProgramData\\Microsoft\\Windows NT";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					Remove_Process.Start();
					// The wait pauses for the MSScan command before the file deletions in System32
					// and SysWOW64 begin.
					Remove_Process.WaitForExit();
					// Each of the next three names is searched as a file-name prefix in System32
					// and then in SysWOW64. component_Removed stays the same for both folders, and
					// only folder_Removed changes.
					component_Removed = "fxs";
					folder_Removed = "Windows\\System32";
					// The "fxs*" pattern matches any file whose name starts with fxs, at any depth
					// below System32. The match is not limited to one extension or one subfolder.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					// Same prefix search under SysWOW64, reusing the fxs name set just above.
					folder_Removed = "Windows\\SysWOW64";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					// WinFax gets the same two-folder prefix search as fxs.
					component_Removed = "WinFax";
					folder_Removed = "Windows\\System32";
					// The same WHERE prefix template, run on System32, then on SysWOW64 in the
					// next command.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					folder_Removed = "Windows\\SysWOW64";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					// WelcomeScan is the last of the three prefix names, again for both system
					// folders.
					component_Removed = "WelcomeScan";
					folder_Removed = "Windows\\System32";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					folder_Removed = "Windows\\SysWOW64";
					// The SysWOW64 WelcomeScan search starts without a wait. The next wait comes
					// after the shortcut search below.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					// The name contains a space. It is quoted inside the WHERE command, and FOR /F
					// keeps each found path whole, so the space does not split it.
					component_Removed = "Fax Recipient.lnk";
					folder_Removed = "Windows\\ServiceProfiles";
					// Same prefix template, searched under Windows\ServiceProfiles. Any file whose
					// name starts with "Fax Recipient.lnk" at any depth there is deleted.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// component_Removed now holds a value name, not a search pattern. The four
					// steps that follow each delete one named value from the InboxApp key with REG
					// DELETE /V and leave the key in place. Each step repeats the SetACL owner and
					// permission change over the whole InboxApp tree before its delete.
					component_Removed = "56230F2FD0CC3EB4_Windows_Fax_and_Scan_lnk_x86.lnk";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
					// Same single-value template as the driver, Devices and PrinterPorts deletes
					// above.
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
					Remove_Process.Start();
					// This is the amd64 entry of the same shortcut. Both architecture entries are
					// removed as separate values.
					component_Removed = "56230F2FD0CC3EB4_Windows_Fax_and_Scan_lnk_amd64.lnk";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
					Remove_Process.Start();
					// This wait separates the first shortcut's two values from the second
					// shortcut's two.
					Remove_Process.WaitForExit();
					// The x86 and amd64 entries of the second shortcut are removed in the same
					// two-step way.
					component_Removed = "D3D0E6A60C4DAF8F_Fax_Recipient_lnk_x86.lnk";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
					Remove_Process.Start();
					component_Removed = "D3D0E6A60C4DAF8F_Fax_Recipient_lnk_amd64.lnk";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
					Remove_Process.Start();
					// This wait closes the InboxApp value deletes before whole keys are removed.
					Remove_Process.WaitForExit();
					// These three commands delete whole keys with REG DELETE /F: Microsoft\Fax and
					// Microsoft\FaxServer under WR8_Software, and Microsoft\Fax under WR8_Default.
					// Each key's full subtree goes with it.
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Fax";
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
					Remove_Process.Start();
					// This deletes the FaxServer key under Software\Microsoft by its exact path.
					// The FaxServer search under Classes further down is a separate, pattern-based
					// step.
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\FaxServer";
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
					Remove_Process.Start();
					// Same whole-key delete, but under WR8_Default.
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Fax";
					Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// From here to the end, each name or identifier is searched as part of key
					// names anywhere below WR8_Software\Classes with the REG QUERY key template.
					// The search is case-insensitive and surrounded by wildcards. For example,
					// "*FaxCommon*" matches a key named FaxCommon and any longer key name that
					// contains it.
					component_Removed = "FaxCommon";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					// Each of these searches walks the whole Classes tree again, so this stretch
					// takes far longer than the single-key deletes above.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "FaxComEx";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "FaxControl";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "FaxCover";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// This wait pauses for the FaxCover search only. The name searches started
					// earlier in this group may still be running.
					Remove_Process.WaitForExit();
					// This Classes search matches key names containing FaxServer at any depth. It
					// is independent of the Software\Microsoft\FaxServer key deleted above.
					component_Removed = "FaxServer";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// FaxTiff is the last plain-name search. The identifier strings below are
					// handled the same way.
					component_Removed = "FaxTiff";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// Identifiers are written without braces. The wildcards around them still
					// match keys named with braces, so "*87099231-C7AF-11D0-B225-00C04FB6C2F5*"
					// finds "{87099231-C7AF-11D0-B225-00C04FB6C2F5}" wherever that name appears
					// below Classes.
					component_Removed = "87099231-C7AF-11D0-B225-00C04FB6C2F5";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					// Every identifier step uses the same key-name template. Only
					// component_Removed changes, and the text is passed to REG QUERY /F unchanged.
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "59347292-B72D-41F2-98C5-E9ACA1B247A2";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// Waits come after every three to five searches. Each one pauses the method
					// until the command started last has finished, then the next group begins.
					Remove_Process.WaitForExit();
					// From here the list continues with more identifiers under the same rules. A
					// key deleted as part of a matched parent is simply absent when a later search
					// runs.
					component_Removed = "4A4EBE8E-AE27-4AA3-B702-F365C4A90FAC";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "D73733C8-CC80-11D0-B225-00C04FB6C2F5";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "0F3F9F91-C838-415E-A4F3-3E828CA445E0";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "CDA8ACB0-8CF5-4F6C-9BA2-5931D40C8CAE";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					component_Removed = "2BF34C1A-8CAC-419F-8547-32FDF6505DB8";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "4A4EBE8E-AE27-4AA3-B702-F365C4A90FAC";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "2E037B27-CF8A-4ABD-B1E0-5704943BEA6F";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "475B6469-90A5-4878-A577-17A86E8E3462";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// As in the groups above, this wait holds only for the search started just
					// before it.
					Remove_Process.WaitForExit();
					component_Removed = "9FB76F62-4C7E-43A5-B6FD-502893F7E13E";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "290EAC63-83EC-449C-8417-F148DF8C682A";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "9E46783E-F34F-482E-A360-0416BECBBD96";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "49306C59-B52E-4867-9DF4-CA5841C956D0";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					component_Removed = "8148C20F-9D52-45B1-BF96-38FC12713527";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "2F6C9673-7B26-42DE-8EB0-915DCD2A4F4C";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "885B5E08-C26C-4EF9-AF83-51580A750BE1";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "783FCA10-8908-4473-9D69-F67FBEA0C6B9";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// Each REG DELETE also removes all subkeys of the matched key. A later
					// identifier that only existed under an already-deleted key therefore finds no
					// match.
					Remove_Process.WaitForExit();
					component_Removed = "45700061-AD9D-4776-A8C4-64065492CF4B";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "DCE3B2A8-A7AB-42BC-9D0A-3149457261A0";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "80B1DF24-D9AC-4333-B373-487CEDC80CE5";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "2C56D8E6-8C2F-4573-944C-E505F8F5AEED";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					component_Removed = "6356DAAD-6614-4583-BF7A-3AD67BBFC71C";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "0D879D7D-F57A-4CC6-A6F9-3EE5D527B46A";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "9A3DA3A0-538D-42B6-9444-AAA57D0CE2BC";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "902E64EF-8FD8-4B75-9725-6014DF161545";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// When REG QUERY finds no key it prints no key path. The loop then has no key
					// to act on for that identifier.
					Remove_Process.WaitForExit();
					component_Removed = "011F04E9-4FD6-4C23-9513-B6B66BB26BE9";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "207529E6-654A-4916-9F88-4D232EE8A107";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "76062CC7-F714-4FBD-AA06-ED6E4A4B70F3";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					component_Removed = "FD73ECC4-6F06-4F52-82A8-F7BA06AE3108";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "7CAB88FA-2EF9-4851-B2F3-1D148FED8447";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "C9C28F40-8D80-4E53-810F-9A79919B49FD";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "F5EC5D4F-B840-432F-9980-112FE42A9B7A";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "F0EA35DE-CAA5-4A7C-82C7-2B60BA5F2BE2";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// The identifier list continues unchanged. Reordering it only changes which
					// group a search waits with, not what it deletes.
					Remove_Process.WaitForExit();
					component_Removed = "34E64FB9-6B31-4D32-8B27-D286C0C33606";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "0880D965-20E8-42E4-8E17-944F192CAAD4";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "1E29078B-5A69-497B-9592-49B7E7FADDB5";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "4B106F97-3DF5-40F2-BC3C-44CB8115EBDF";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					component_Removed = "25DC05A4-9909-41BD-A95B-7E5D1DEC1D43";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "235CBEF7-C2DE-4BFD-B8DA-75097C82C87F";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "CA6289A1-7E25-4F87-9A0B-93365734962C";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "2F0F813F-4CE9-443E-8CA1-738CFAEEE149";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// These steps follow the same owner change, full control, then delete order as
					// every other key search in this method.
					Remove_Process.WaitForExit();
					component_Removed = "DCEFA1E7-AE7D-4ED6-8521-369EDCCA5120";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "E1F795D5-07C2-469F-B027-ACACC23219DA";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "378EFAEB-5FCB-4AFB-B2EE-E16E80614487";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "77B508C1-09C0-47A2-91EB-FCE7FDF2690E";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					component_Removed = "8B86F485-FD7F-4824-886B-40C5CAA617CC";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "B207A246-09E3-4A4E-A7DC-FEA31D29458F";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "B9C9DE5A-894E-4492-9FA3-08C627C11D5D";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "98F63271-6C09-48B3-A571-990155932D0B";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// Identifiers still go to REG QUERY exactly as written, with wildcards on both
					// sides.
					Remove_Process.WaitForExit();
					component_Removed = "E4DE3030-0142-4ACA-BA48-8613B56A2555";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "32B56515-D48B-4DD9-87AC-9216F6BEAA6F";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "55DABFD5-5C9E-11D1-B791-000000000000";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "B19BB45F-B91C-11D1-83E1-00C04FB6E984";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					component_Removed = "55DABFD3-5C9E-11D1-B791-000000000000";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "D73733CC-CC80-11D0-B225-00C04FB6C2F5";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "D73733C7-CC80-11D0-B225-00C04FB6C2F5";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "2199F5F3-CEFC-11D0-A341-0000F800E68D";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// Each wait in this stretch only guarantees that the one command started last
					// has ended.
					Remove_Process.WaitForExit();
					component_Removed = "8B97E605-D054-11D0-B226-00C04FB6C2F5";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "FA21F4C5-5C4C-11D1-83CF-00C04FB6E984";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "D73733D5-CC80-11D0-B225-00C04FB6C2F5";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "87099223-C7AF-11D0-B225-00C04FB6C2F5";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					component_Removed = "2199F5F5-CEFC-11D0-A341-0000F800E68D";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "E1347661-F9EF-4D6D-B4A5-C0A068B65CFF";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// The identifiers from here on are written in lower case. REG QUERY /F
					// compares key names case-insensitively unless /C is given, so they still
					// match key names stored in upper case.
					component_Removed = "10f4d0f7-0994-4543-ab6e-506949128c40";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "7428fbae-841e-47b8-86f4-2288946dca1b";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// This wait divides the lower-case identifiers into groups just like the
					// upper-case ones above.
					Remove_Process.WaitForExit();
					component_Removed = "93ea8162-8be7-42d1-ae7b-ec74e2d989da";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "68535b33-5dc4-4086-be26-b76f9b711006";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "418a8d96-59a0-4789-b176-edf3dc8fa8f7";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "6463f89d-23d8-46a9-8f86-c47b77ca7926";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "dd142d92-0186-4a95-a090-cbc3eadba6b4";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "0f1424e9-f22d-4553-b7a5-0d24bd0d7e46";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "b37df687-bc88-4b46-b3be-b458b3ea9e7f";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// The same lower-case key-name search continues with the next group of
					// identifiers.
					Remove_Process.WaitForExit();
					component_Removed = "a8a5b6ef-e0d6-4aee-955c-91625bec9db4";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "5463076d-ec14-491f-926e-b3ceda5e5662";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "17d851f4-d09b-48fc-99c9-8f24c4db9ab1";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "616ca8d6-a77a-4062-abfd-0e471241c7aa";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// Second-to-last group of lower-case identifiers before the final wait.
					Remove_Process.WaitForExit();
					component_Removed = "0b5e5bd1-b8a9-47a0-a323-ef4a293ba06a";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "571ced0f-5609-4f40-9176-547e3a72ca7c";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					component_Removed = "f9208503-e2bc-48f3-9ec0-e6236f9b509a";
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
					Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					Remove_Process.Start();
					// The final wait lets the last identifier search finish before the Process
					// object is closed.
					Remove_Process.WaitForExit();
					// Close releases the resources the Process object holds for the command it
					// last started. It is only reached in mode 5 when no step threw.
					Remove_Process.Close();
				}
            }
            #endregion

            #region Return Error
            catch (Exception ex)
            {
                // The local string takes the exception message.
                string error = "";
                error = error + ex.Message + "";
                // RemoverApply_Error is called without any argument. After it returns, execution
                // continues past the catch to the progress report, so a failed run still advances
                // progress.
                RemoverApply_Error();
            }
            #endregion

            #region Report Progress
            // This sits outside the try and catch, so it runs after a successful mode, after a
            // caught exception and when the mode matched no branch. totalCompo is passed unchanged
            // as the percentProgress argument, and the ProgressChanged handler receives it as
            // ProgressPercentage.
            bGW_RemoverApply.ReportProgress(totalCompo);
            #endregion
			
        }
        #endregion
    }
}
