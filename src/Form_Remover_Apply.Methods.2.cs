/*
 * Removes Ukrainian (uk-UA) language folders, files and registry entries from a Windows image
 * mounted at WR8_MountFolder, with an optional second pass over the image at WR8_MountBootFolder;
 * it also removes folders and registry keys whose names contain Microsoft.BingFinance_. Each step
 * stores a search text in component_Removed and a location in folder_Removed, writes a command
 * line into the shared Remove_Process.StartInfo.Arguments, and starts the process. That command
 * lists the matches, uses SetACL from Folder_Apps to make the Administrators group owner and grant
 * it full control, and then deletes each match. Element_RemoveModernUIApps chooses a removal
 * method from the second attribute of node i in Xml_Temp_BelraTro_List. Both removal methods catch
 * any exception, pass it to RemoverApply_Error, and then report totalCompo through
 * bGW_RemoverApply. All of this relies on fields such as WR8_MountFolder, Folder_Apps and i
 * already holding values.
 */
#region Using Directives
using System;
using System.IO;
using System.Windows.Forms;
#endregion

namespace BelraTro {
		/// <summary>
		/// Metodos del formulario Form_Remover_Apply.
		/// </summary>	
	public partial class Form_Remover_Apply : Form {
		
		
		//***************************************
		// Language indicated in the parameters *
		//***************************************

		#region http://en.wikipedia.org/wiki/IETF_language_tag Language: uk-UA Remove	

		/// <summary>
		/// Component Localized: uk-UA. Remove.
		/// </summary>	
		private void RemoveLanguages_ukUA()
		{
				

					// Parameters (Available data)
					// --------------------------------
					// Boolean: value that the boot image option must match to be processed.
					bool Boleano_Programa_BelraTro_RemoveOnly_Parameters = true;
					// --------------------------------
					
				string t = null;
					
				// bGW_RemoverApply.ReportProgress. Error control
				try {

							
							/****************************************/
							// ==============================================
							// Remover - Cambio Nombre - uk-UA internal WinDir/WA
							// ==============================================					
							
							component_Removed = "uk-UA";
							folder_Removed = "Program Files\\Common Files\\microsoft shared\\ink";
							// FOR /F with tokens=* hands each whole output line to %X, so paths
							// with spaces stay intact. The ^ escapes the pipe so that it belongs
							// to the command inside IN (...) rather than splitting the outer line.
							// SetACL sets the owner to the Administrators group (well-known SID
							// S-1-5-32-544), adds a full-control entry and recurses into child
							// folders and files. RD /S /Q then deletes the tree. The & operator
							// runs each next command whether or not the previous one succeeded.
							Remove_Process.StartInfo.Arguments = 
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"RD /S /Q \"%X\" " + 
													"& " + 
													"RD /S /Q \"%X\"";

							// Start launches a new process from the StartInfo as it is at this
							// moment. Overwriting Arguments for the next step therefore does not
							// change the command that is already running. No wait follows, so this
							// search and the next ones can run at the same time.
							Remove_Process.Start();									
							/****************************************/

							/****************************************/
							// ==============================================
							// Remover - Cambio Nombre - uk-UA Boot
							// ==============================================														

							folder_Removed = "Windows\\Boot";
							// Same folder command as the ink step, now applied to Windows\Boot of
							// the main image.
							Remove_Process.StartInfo.Arguments = 
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"RD /S /Q \"%X\" " + 
													"& " + 
													"RD /S /Q \"%X\"";

							// Calling Start again on the same Process object ties the object to
							// the newest process. Earlier commands keep running on their own.
							Remove_Process.Start();									

							/****************************************/
							// ==============================================
							// Remover - Cambio Nombre - uk-UA System32
							// ==============================================							

							folder_Removed = "Windows\\System32";
							// System32 is searched with the same case-sensitive filter, uk-UA, and
							// the same SetACL and RD chain.
							Remove_Process.StartInfo.Arguments = 
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"RD /S /Q \"%X\" " + 
													"& " + 
													"RD /S /Q \"%X\"";					

							// This run is also started without a wait.
							Remove_Process.Start();
							/****************************************/
							
							/****************************************/
							// ==============================================
							// Remover - Cambio Nombre - uk-UA SysWOW64
							// ==============================================							

							folder_Removed = "Windows\\SysWOW64";	
							// The SysWOW64 pass is the last folder search that uses the upper-case
							// form.
							Remove_Process.StartInfo.Arguments = 
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"RD /S /Q \"%X\" " + 
													"& " + 
													"RD /S /Q \"%X\"";					

							// This is the process that the following WaitForExit tracks.
							Remove_Process.Start();
							// WaitForExit blocks only until the most recently started process, the
							// SysWOW64 pass, ends. The ink, Boot and System32 commands are no
							// longer linked to the object, so they are not waited for.
							Remove_Process.WaitForExit();	
							/****************************************/

							component_Removed = "uk-ua";

							/****************************************/
							// ==============================================
							// Remover - Cambio Nombre - uk-ua WinSxS
							// ==============================================							

							folder_Removed = "Windows\\winsxs";
							// findstr /C: compares case-sensitively unless /I is given.
							// component_Removed was therefore switched to lower-case uk-ua before
							// this winsxs search: a folder name spelled only in lower case would
							// not contain uk-UA.
							Remove_Process.StartInfo.Arguments = 
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"RD /S /Q \"%X\" " + 
													"& " + 
													"RD /S /Q \"%X\"";					

							// Started without a wait; the file searches below begin while this
							// folder pass may still be deleting.
							Remove_Process.Start();									

							// From here on the searches target files rather than folders. WHERE /r
							// walks the tree below the given root and prints the full path of each
							// file whose name fits the wildcard *uk-ua*.
							folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents";
							// Here ownership and the access entry are set in two separate SetACL
							// calls. DEL /F /Q /A:A then deletes the file: /F includes read-only
							// files, /Q suppresses prompts, and /A:A limits the delete to files
							// that have the archive attribute set, so a matching file without that
							// attribute is left in place.
							Remove_Process.StartInfo.Arguments =  
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
													"& " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"DEL /F /Q /A:A \"%X\"";														
													

							// Each WHERE pass reuses the same owner, access and DEL chain; only
							// the root folder changes.
							Remove_Process.Start();										

							// The Backup, FileMaps and Manifests roots are all below winsxs, which
							// the DIR pass above already searched for folders. These passes handle
							// matching files by name.
							folder_Removed = "Windows\\WinSxS\\Backup";
							Remove_Process.StartInfo.Arguments = 
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
													"& " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"DEL /F /Q /A:A \"%X\"";														
													

							// Also started without a wait.
							Remove_Process.Start();	

							// FileMaps gets the same wildcard file search.
							folder_Removed = "Windows\\winsxs\\FileMaps";
							Remove_Process.StartInfo.Arguments =  
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
													"& " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"DEL /F /Q /A:A \"%X\"";														
													

							// Started without a wait, like the other WHERE passes.
							Remove_Process.Start();		

							// Manifests is the last file search on the main image.
							folder_Removed = "Windows\\winsxs\\Manifests";
							Remove_Process.StartInfo.Arguments =  
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
													"& " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"DEL /F /Q /A:A \"%X\"";														
													

							// No wait follows, so the registry commands below can start while file
							// deletions are still running.
							Remove_Process.Start();													
							/****************************************/

							/****************************************/
							// ==============================================
							// Remover - Cambio Nombre - uk-ua WR8_Software_Hive
							// ==============================================							

							folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
							// This root is a full HKEY_LOCAL_MACHINE path, so WR8_MountFolder is
							// not prepended. REG QUERY /S /K /F "*uk-ua*" matches key names only,
							// at any depth below PackageDetect, and prints each match as a full
							// key path. SetACL then uses that path with -ot reg, and REG DELETE /F
							// removes the key and its subkeys without a prompt.
							Remove_Process.StartInfo.Arguments = 
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
													"& " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"REG DELETE \"%X\" /F";																							

							// Started without a wait before the next query is prepared.
							Remove_Process.Start();	
							
							
							// The same key-name search and delete runs below SideBySide\Winners in
							// the same key.
							folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
							Remove_Process.StartInfo.Arguments = 
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
													"& " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"REG DELETE \"%X\" /F";								
							
							// This is the last process before the wait below.
							Remove_Process.Start();	
							
							// Waits for the Winners pass before component_Removed changes from a
							// name fragment to a value name.
							Remove_Process.WaitForExit();	
							/****************************************/

							component_Removed = "0422";

							/****************************************/
							// ==============================================
							// Remover - Cambio Nombre - uk-UA / WR8_Software_Hive
							// ==============================================								

							folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
							// This step has no search. SetACL works on the Rfc1766 key itself, and
							// REG DELETE with /V removes only the value named by
							// component_Removed. The key and its other values stay.
							Remove_Process.StartInfo.Arguments = 
													"/C " +
													Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
													"& " + 
													Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"REG DELETE \"" + folder_Removed + "\" /F " + "/V \"" + component_Removed + "\"";						

							// The value deletion is a single command chain.
							Remove_Process.Start();	
							
							// Waited on before the next key is processed.
							Remove_Process.WaitForExit();							

							// A fixed key path below HKEY_LOCAL_MACHINE\WR8_System is deleted as a
							// whole, with its subkeys. component_Removed plays no part in this
							// command.
							folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\ContentIndex\\Language\\Ukrainian_Default";
							// The key path is quoted directly into each command because no FOR
							// loop supplies it.
							Remove_Process.StartInfo.Arguments = 
													"/C " +
													Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
													"& " + 
													Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"REG DELETE \"" + folder_Removed + "\" /F";

							// Started without a wait; the GUID searches below overlap with it.
							Remove_Process.Start();	

							// component_Removed now holds a GUID string. The *...* wildcards
							// around it match any key name that contains the GUID, for example one
							// wrapped in braces.
							component_Removed = "D9581C03-9766-45A6-B970-1EABBE985986";

							// The search root is all of Classes, with /S covering every depth.
							folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
							// Each key found is re-owned, given a full-control entry and deleted,
							// following the pattern of the earlier key searches.
							Remove_Process.StartInfo.Arguments = 
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
													"& " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"REG DELETE \"%X\" /F";				
						
							// Started without a wait, so both GUID searches may run at the same
							// time.
							Remove_Process.Start();	
					
							// A second GUID is searched the same way below Classes.
							component_Removed = "773229CD-D53C-4211-ACD8-8F2C7BF2AE7C";					

							folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
							// The command differs from the previous one only in the search text.
							Remove_Process.StartInfo.Arguments = 
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
													"& " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"REG DELETE \"%X\" /F";				
						
							// This is the process the following wait tracks.
							Remove_Process.Start();	
					
							// This is the last wait before Close, so it covers only the second
							// GUID search.
							Remove_Process.WaitForExit();
							/****************************************/
							
							Remove_Process.Close();

							/****************************************/
							// ==============================================
							// Remover - Cambio Nombre - uk-UA Boot / Opcional
							// ==============================================								
							if (ActivateBootMount.Checked == Boleano_Programa_BelraTro_RemoveOnly_Parameters)
							{
							// This block runs only when the ActivateBootMount check box is
							// checked, because Boleano_Programa_BelraTro_RemoveOnly_Parameters is
							// fixed at true. The steps then target WR8_MountBootFolder and the
							// WR8_Boot_Software key. component_Removed is reset to uk-UA because
							// the main section left it holding a GUID.
							component_Removed = "uk-UA";
							/****************************************/

							folder_Removed = "Windows\\Boot";
							// RD /S /Q is chained four times per match here instead of twice. Any
							// RD after a successful one finds no folder, and & carries on
							// regardless.
							Remove_Process.StartInfo.Arguments = 
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"RD /S /Q \"%X\" " + 
													"& " + 
													"RD /S /Q \"%X\" " + 
													"& " + 
													"RD /S /Q \"%X\" " + 
													"& " + 
													"RD /S /Q \"%X\"";

							// Starts the Boot folder pass of the boot image.
							Remove_Process.Start();									
							// This pass is waited on before System32 starts, whereas in the main
							// image Boot and System32 overlapped.
							Remove_Process.WaitForExit();	
							/****************************************/

							folder_Removed = "Windows\\System32";
							// System32 of the boot image is searched with the upper-case filter.
							Remove_Process.StartInfo.Arguments = 
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"RD /S /Q \"%X\" " + 
													"& " + 
													"RD /S /Q \"%X\" " + 
													"& " + 
													"RD /S /Q \"%X\" " + 
													"& " + 
													"RD /S /Q \"%X\"";					

							// Started without a wait, so it may overlap the SysWOW64 pass.
							Remove_Process.Start();		

							// SysWOW64 is the last upper-case folder search of the boot image.
							folder_Removed = "Windows\\SysWOW64";	
							Remove_Process.StartInfo.Arguments = 
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"RD /S /Q \"%X\" " + 
													"& " + 
													"RD /S /Q \"%X\" " + 
													"& " + 
													"RD /S /Q \"%X\" " + 
													"& " + 
													"RD /S /Q \"%X\"";					

							// The SysWOW64 pass is the process tracked by the next line.
							Remove_Process.Start();
							// Waits for SysWOW64 only, not for the System32 run started before it.
							Remove_Process.WaitForExit();	
							/****************************************/

							component_Removed = "uk-ua";

							/****************************************/

							folder_Removed = "Windows\\winsxs";
							// This is the lower-case winsxs folder search, matching the main image
							// step because findstr compares case-sensitively.
							Remove_Process.StartInfo.Arguments = 
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"RD /S /Q \"%X\" " + 
													"& " + 
													"RD /S /Q \"%X\" " + 
													"& " + 
													"RD /S /Q \"%X\" " + 
													"& " + 
													"RD /S /Q \"%X\"";					

							// Started without a wait.
							Remove_Process.Start();									

							// The boot pass has no BitLockerDiscoveryVolumeContents step and goes
							// straight to the winsxs file searches.
							folder_Removed = "Windows\\WinSxS\\Backup";
							// Same WHERE file search and DEL chain as in the main image, rooted at
							// WR8_MountBootFolder.
							Remove_Process.StartInfo.Arguments =  
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
													"& " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"DEL /F /Q /A:A \"%X\"";														
													

							// Starts the Backup file pass.
							Remove_Process.Start();	
							// Waited on before the FileMaps pass begins.
							Remove_Process.WaitForExit();	

							// FileMaps of the boot image.
							folder_Removed = "Windows\\winsxs\\FileMaps";
							// The file command is built the same way as the Backup step.
							Remove_Process.StartInfo.Arguments =  
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
													"& " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"DEL /F /Q /A:A \"%X\"";														

							// Started without a wait.
							Remove_Process.Start();		

							// Manifests of the boot image.
							folder_Removed = "Windows\\winsxs\\Manifests";
							// Same file command again; only the root differs.
							Remove_Process.StartInfo.Arguments =  
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
													"& " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"DEL /F /Q /A:A \"%X\"";														
													

							// The Manifests run is the one the next line tracks.
							Remove_Process.Start();			
							// Finishes the file stage before the boot registry searches.
							Remove_Process.WaitForExit();	
							/****************************************/

							/****************************************/

							folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
							// This is the key-name search in PackageDetect again, but in
							// WR8_Boot_Software, the key that holds the boot image's software
							// entries in this pass.
							Remove_Process.StartInfo.Arguments = 
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
													"& " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"REG DELETE \"%X\" /F";																							

							// Started without a wait.
							Remove_Process.Start();	
							
							// SideBySide\Winners in the boot software key.
							folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
							// Same query and delete chain as for WR8_Software.
							Remove_Process.StartInfo.Arguments = 
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
													"& " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"REG DELETE \"%X\" /F";								
							
							// This is the last key search of the boot image.
							Remove_Process.Start();

							// Waits for the Winners pass before the value deletion.
							Remove_Process.WaitForExit();	
							/****************************************/

							component_Removed = "0422";

							/****************************************/

							folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
							// Deletes only the 0422 value below Rfc1766 in the boot software key.
							// No ContentIndex or GUID steps follow for the boot image.
							Remove_Process.StartInfo.Arguments = 
													"/C " +
													Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
													"& " + 
													Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"REG DELETE \"" + folder_Removed + "\" /F " + "/V \"" + component_Removed + "\"";						

							// The final command of the boot branch.
							Remove_Process.Start();	

							// Waits for the value deletion to end before Close.
							Remove_Process.WaitForExit();
							// Close releases the resources tied to the process object.
							Remove_Process.Close();

							}
							/****************************************/
				
				} catch (Exception e) {
						// The message is copied before the error handler runs.
						t = "" + e.Message + "";
						// An exception from any Start or WaitForExit call skips all later steps.
						// The method then continues to the progress report, so totalCompo is
						// reported whether or not the removal finished.
						RemoverApply_Error();	
				}


			// bGW_RemoverApply.ReportProgress. Send parameter to the countdown
			bGW_RemoverApply.ReportProgress(totalCompo);
				

		}		
		#endregion
		

		

		//*******************************
		// For each Element in XML file *
		//*******************************
		#region Element's Run
			/// <summary>
			/// Method that contains the various "Method" Remove components
			/// </summary>
			private void Element_RemoveModernUIApps()
			{
		
						    //********************************
		                    // Bing Finance
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Bing Finance") {
							// Reads attribute index 1, the second attribute, of node i. i is a
							// field, so the caller must set it to the current node first. The node
							// must have at least two attributes, because InnerText is read
							// directly from the attribute lookup.
							RemoveAccessories_MetroUIBingFinance();
					}

						    //********************************
		                    // Bing Food and Drink
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Bing Food and Drink") {
							// Each test is a separate if, and == compares exactly and
							// case-sensitively. A name that differs only in case, such as bing
							// maps, calls nothing. Because all the names are different, at most
							// one method runs per call.
							RemoveAccessories_MetroUIBingFoodandDrink();
					}

						    //********************************
		                    // Bing Health And Fitness
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Bing Health And Fitness") {
							// The attribute text must read Bing Health And Fitness, with an
							// upper-case And.
							RemoveAccessories_MetroUIBingHealthAndFitness();
					}

						    //********************************
		                    // Bing Maps
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Bing Maps") {
							// Exact match on Bing Maps.
							RemoveAccessories_MetroUIBingMaps();
					}

						    //********************************
		                    // Bing News
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Bing News") {
							// Exact match on Bing News.
							RemoveAccessories_MetroUIBingNews();
					}

						    //********************************
		                    // Bing Sports
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Bing Sports") {
							// Exact match on Bing Sports.
							RemoveAccessories_MetroUIBingSports();
					}

						    //********************************
		                    // Bing Travel
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Bing Travel") {
							// Exact match on Bing Travel.
							RemoveAccessories_MetroUIBingTravel();
					}

						    //********************************
		                    // Bing Weather
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Bing Weather") {
							// Exact match on Bing Weather.
							RemoveAccessories_MetroUIBingWeather();
					}

						    //********************************
		                    // Camera
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Camera") {
							// Exact match on Camera.
							RemoveAccessories_MetroUICamera();
					}

						    //********************************
		                    // Communication Applications
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Communication Applications") {
							// Exact match on Communication Applications.
							RemoveAccessories_MetroUICommunicationApplications();
					}

						    //********************************
		                    // File Manager
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="File Manager") {
							// Exact match on File Manager.
							RemoveAccessories_MetroUIFileManager();
					}

						    //********************************
		                    // Help And Tips
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Help And Tips") {
							// Exact match on Help And Tips.
							RemoveAccessories_MetroUIHelpAndTips();
					}

						    //********************************
		                    // Immersive ControlPanel
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Immersive Control Panel") {
							// The compared text is Immersive Control Panel, with spaces, even
							// though the heading above writes it as one word.
							RemoveAccessories_MetroUIImmersiveControlPanel();
					}

						    //********************************
		                    // Lockscreen Camera
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Lockscreen Camera") {
							// Exact match on Lockscreen Camera.
							RemoveAccessories_MetroUILockscreenCamera();
					}

						    //********************************
		                    // Media Play Ready
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Media Play Ready") {
							// Exact match on Media Play Ready.
							RemoveAccessories_MetroUIMediaPlayReady();
					}

						    //********************************
		                    // Media Viewer
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Media Viewer") {
							// Exact match on Media Viewer.
							RemoveAccessories_MetroUIMediaViewer();
					}

						    //********************************
		                    // Reader
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Reader") {
							// Exact match on Reader.
							RemoveAccessories_MetroUIReader();
					}

						    //********************************
		                    // Skype
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Skype") {
							// Exact match on Skype.
							RemoveAccessories_MetroUISkype();
					}

						    //********************************
		                    // Slide To Shutdown
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Slide to Shutdown") {
							// The compared text uses a lower-case to (Slide to Shutdown), unlike
							// the heading, so the list entry must be spelled that way.
							RemoveAccessories_MetroUISlidetoShutdown();
					}

						    //********************************
		                    // VPN Plugins
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="VPN Plugins") {
							// Exact match on VPN Plugins.
							RemoveAccessories_MetroUIVPNPlugins();
					}

						    //********************************
		                    // Windows Alarms
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Windows Alarms") {
							// Exact match on Windows Alarms.
							RemoveAccessories_MetroUIWindowsAlarms();
					}

						    //********************************
		                    // Windows Calculator
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Windows Calculator") {
							// Exact match on Windows Calculator.
							RemoveAccessories_MetroUIWindowsCalculator();
					}

						    //********************************
		                    // Windows Java Script
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Windows Java Script") {
							// Exact match on Windows Java Script, with a space between Java and
							// Script.
							RemoveAccessories_MetroUIWindowsJavaScript();
					}

						    //********************************
		                    // Windows Reading
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Windows Reading") {
							// Exact match on Windows Reading.
							RemoveAccessories_MetroUIWindowsReading();
					}

						    //********************************
		                    // Windows Scan
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Windows Scan") {
							// Exact match on Windows Scan.
							RemoveAccessories_MetroUIWindowsScan();
					}

						    //********************************
		                    // Windows Sound Recorder
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Windows Sound Recorder") {
							// Exact match on Windows Sound Recorder.
							RemoveAccessories_MetroUIWindowsSoundRecorder();
					}

						    //********************************
		                    // Windows Store
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Windows Store") {
							// Exact match on Windows Store.
							RemoveAccessories_MetroUIWindowsStore();
					}

						    //********************************
		                    // Windows Visual C++ Runtime
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Windows Visual C++ Runtime") {
							// The compared text keeps the ++ that the method name leaves out.
							RemoveAccessories_MetroUIWindowsVisualCRuntime();
					}

						    //********************************
		                    // Xbox LIVE Games
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Xbox LIVE Games") {
							// Exact match on Xbox LIVE Games, with LIVE in upper case.
							RemoveAccessories_MetroUIXboxLIVEGames();
					}

						    //********************************
		                    // Zune Music
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Zune Music") {
							// Exact match on Zune Music.
							RemoveAccessories_MetroUIZuneMusic();
					}

						    //********************************
		                    // Zune Video
		                    //********************************
					if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText=="Zune Video") {
							// There is no final else, so a name that matches none of these tests
							// runs no removal at all.
							RemoveAccessories_MetroUIZuneVideo();
					}      


			}
			#endregion		
		

		//*******
		// METRO *
		//*******
		#region http://www.microsoft.com/en-us/windows/windows-8/what-is-windows-8.aspx Metro remover
			
		#region http://en.wikipedia.org/wiki/IETF_language_tag Component's Code: en-US Remove - Microsoft.BingFinance_

		/// <summary>
		/// Component's Code: en-US. Remove - Microsoft.BingFinance_
		/// </summary>	
		private void RemoveAccessories_MetroUIBingFinance()
		{
				
				// Holds the exception message when the catch block runs.
				string t = null;
					
				// bGW_RemoverApply.ReportProgress. Error control
				try {

							
							/****************************************/
							// Remover - Bing Finance - en-US
							// -------------		

							component_Removed = "Microsoft.BingFinance_";

							// Only the WindowsApps folder of the main image is searched, and this
							// method has no boot-image branch.
							folder_Removed = "Program Files\\WindowsApps";
							// Unlike the language removal, ownership and the full-control entry
							// are applied in two separate SetACL calls before the two RD commands.
							Remove_Process.StartInfo.Arguments = 
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
													"& " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"RD /S /Q \"%X\" " + 
													"& " + 
													"RD /S /Q \"%X\"";

							// Starts the folder pass for the package.
							Remove_Process.Start();	
							// Waits for the folder deletions before the registry searches begin.
							Remove_Process.WaitForExit();										
							/****************************************/



							/****************************************/
							// Remover - Bing Finance - en-US 
							// --------------																				

							folder_Removed = "HKLM\\WR8_Software\\Classes\\ActivatableClasses\\Package";
							// REG accepts HKLM as the short form of HKEY_LOCAL_MACHINE. REG QUERY
							// prints each match with the full root name, so %X is a complete key
							// path for SetACL and REG DELETE.
							Remove_Process.StartInfo.Arguments = 
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
													"& " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"REG DELETE \"%X\" /F";																							

							// Started without a wait, so it may overlap the AppxAllUserStore
							// search.
							Remove_Process.Start();											

							// The same key-name search, now below AppxAllUserStore\Applications.
							folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";
							// Matches any key name that contains Microsoft.BingFinance_ and
							// deletes it with its subkeys.
							Remove_Process.StartInfo.Arguments = 
													"/C " +
													"FOR /F \"tokens=* delims= \" %X " +
																"IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') " +
													"DO " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent " +
													"& " + 
													Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent " +
													"& " + 
													"REG DELETE \"%X\" /F";																							

							// This run is the one the next line waits for.
							Remove_Process.Start();													
							// Waits only for the Applications pass, the process started last.
							Remove_Process.WaitForExit();
							
							// Releases the process resources once the last tracked command has
							// ended.
							Remove_Process.Close();
							/****************************************/
				
				} catch (Exception e) {
						// The message is copied before the error handler runs.
						t = "" + e.Message + "";
						// Any exception skips the remaining steps of this method, and execution
						// continues to the progress report below.
						RemoverApply_Error();	
				}


			// bGW_RemoverApply.ReportProgress. Send parameter to the countdown
			bGW_RemoverApply.ReportProgress(totalCompo);
				

		}		
		#endregion
		
		#endregion

	}
}
