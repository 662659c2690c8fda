/*
 * Strips PCAT and PXE boot support from an offline Windows image mounted at WR8_MountFolder and,
 * when ActivateBootMount is checked, from a second image at WR8_MountBootFolder. Both methods
 * drive the shared Remove_Process through a fixed series of command lines. For each step they
 * store a search pattern in component_Removed and a root in folder_Removed, build the arguments
 * from them, then start the process. SetACL.exe from Folder_Apps first gives ownership and full
 * control of each matching directory, file or registry key to the built-in Administrators group
 * (SID S-1-5-32-544), and the item is then deleted. A thrown exception goes to RemoverApply_Error,
 * and afterwards the background worker bGW_RemoverApply receives progress totalCompo.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.DirectoryServices;
using System.Management;
namespace BelraTro
{
	partial class Form_Remover_Apply
	{
		
		#region Metodos FM Remo PCAT

		/// <summary>
		/// Runs its steps in a fixed order. First come reference passes for two WinSxS component
		/// patterns, then a basic removal of the DVD PCAT boot folder and loose pcat files, then
		/// the same for the boot image if enabled. Every step starts Remove_Process and waits for
		/// it, so a step's arguments are only replaced after the previous command line has
		/// finished.
		/// </summary>
		private void RemoveDrivers_BootPCATSupport()
		{
		  // Ex and Str_Ex are locals that take the caught exception and its message in the catch
		  // block below.
		  Exception Ex = null;
		  string Str_Ex = null;
		  try
		  {
		  	//REMOVE REFERENCES
		    component_Removed = "windows-b..nvironment-dvd-pcat";
		    // Directory pass: DIR /A:D /B /S lists every folder below the image's WinSxS as a bare
		    // full path. findstr /C: keeps the lines that hold the component text as one literal
		    // string, so the two dots in the name match only themselves. With WR8_MountFolder
		    // "C:\Mount", a hit is a folder under C:\Mount\Windows\WinSxS whose path contains
		    // windows-b..nvironment-dvd-pcat.
		    folder_Removed = "Windows\\WinSxS";
		    // The pipe is written as ^| so it belongs to the command inside FOR /F's parentheses.
		    // tokens=* with an empty delims keeps each path whole even when it contains spaces.
		    // For each path %X, SetACL sets the owner and grants full control recursively over
		    // containers and objects, and then RD /S /Q deletes the tree; RD is written twice on
		    // the same path.
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
		    Remove_Process.Start();
		    // WaitForExit holds this thread until the command line ends, because the next step
		    // overwrites StartInfo.Arguments on the same Process object.
		    Remove_Process.WaitForExit();
		    folder_Removed = "Windows\\WinSxS";
		    // File pass: WHERE /r walks the same WinSxS root and prints every file whose name
		    // matches *component*, so files sitting outside the matched folders are caught as
		    // well. SetACL runs twice here, first for the owner and then for the ACE, before DEL
		    // /F /Q /A:A removes the file; /A:A limits DEL to files carrying the archive
		    // attribute.
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    // Registry pass: the key path sits under HKLM\WR8_Software, so the image's hive must
		    // already be loaded there when this runs. REG QUERY /S /K /F searches key names only,
		    // recursively, for the wildcard pattern. Each returned line goes through SetACL with
		    // -ot reg, and then REG DELETE /F removes it without a prompt.
		    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    // The same three passes repeat for the resources component. component_Removed is
		    // replaced before the commands are rebuilt, so every line below reads the new pattern.
		    component_Removed = "windows-b..ager-pcat.resources";
		    folder_Removed = "Windows\\WinSxS";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    folder_Removed = "Windows\\WinSxS";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    //BASIC REMOVE
		    
		    component_Removed = "PCAT";
		    // Basic removal here names the boot folder by its fixed path instead of searching, so
		    // under the main image only Windows\Boot\DVD\PCAT and its contents are taken.
		    folder_Removed = "Windows\\Boot\\DVD\\PCAT";
		    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + WR8_MountFolder + "\\" + folder_Removed + "\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\" & RD /S /Q \"" + WR8_MountFolder + "\\" + folder_Removed + "\"";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    // Files with boot_pcat in their names anywhere under WinSxS go through the file pass.
		    component_Removed = "boot_pcat";
		    folder_Removed = "Windows\\WinSxS";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    // The underscores on both sides narrow the FileMaps match. For example, a name
		    // containing x_pcat_y matches, while one that merely ends in pcat does not.
		    component_Removed = "_pcat_";
		    folder_Removed = "Windows\\FileMaps";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    // Close releases the resources tied to the finished run; the boot block below still
		    // sets Arguments on the same Remove_Process object and starts it again.
		    Remove_Process.Close();		    
		    //REMOVE MOUNT BOOT
		    if(ActivateBootMount.Checked)
		    {
		    //REMOVE REFERENCES
		    component_Removed = "windows-b..nvironment-dvd-pcat";
		    // The boot image block mirrors the main one, with WR8_MountBootFolder as the file
		    // root. Its registry passes use HKLM\WR8_Boot_Software, so that hive must also be
		    // loaded when the option is checked.
		    folder_Removed = "Windows\\WinSxS";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    folder_Removed = "Windows\\WinSxS";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    component_Removed = "windows-b..ager-pcat.resources";
		    folder_Removed = "Windows\\WinSxS";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    folder_Removed = "Windows\\WinSxS";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    //BASIC REMOVE
		    component_Removed = "PCAT";
		    // Unlike the main image, basic removal here searches all of Windows\Boot for
		    // directories whose path contains PCAT and deletes each one it finds. findstr is
		    // case-sensitive without /I, so only the upper-case spelling matches.
		    folder_Removed = "Windows\\Boot";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    // File pass for boot_pcat names under the boot image's WinSxS, the same as for the
		    // main image.
		    component_Removed = "boot_pcat";
		    folder_Removed = "Windows\\WinSxS";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    // FileMaps cleanup of the boot image, with the same underscore-bounded pattern used
		    // for the main image.
		    component_Removed = "_pcat_";
		    folder_Removed = "Windows\\FileMaps";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    Remove_Process.Close();	    
		    }
		  }
		  catch(Exception e)
		  {
		  	// Only exceptions raised in this process reach here, such as a failed Process.Start or
		  	// a missing control. A command that fails inside the shell does not, since the exit
		  	// codes of Remove_Process are not read. Any steps after the one that threw are
		  	// skipped.
		  	Ex = e;
		  	Str_Ex = Str_Ex+e.Message+"";
		  	// RemoverApply_Error is called for any caught exception before progress is reported.
		  	RemoverApply_Error();
		  }
		  // This runs both on success and after a caught exception, so the worker receives
		  // totalCompo for this component either way.
		  bGW_RemoverApply.ReportProgress(totalCompo);		
		}
		
		#endregion
		
		#region Metodos FM Remo PXE
		
		/// <summary>
		/// Removes PXE boot support with the same layout as the PCAT method. It runs reference
		/// passes for the pxe and pxe.resources components, then removes the PXE directories under
		/// Windows\Boot and the boot_pxe files, then repeats this for the boot image when enabled.
		/// No FileMaps pass is run for PXE.
		/// </summary>
		private void RemoveDrivers_BootPXESupport()
		{
		  Exception Ex = null;
		  string Str_Ex = null;
		  try
		  {
		    //REMOVE REFERENCES
		    component_Removed = "windows-bootenvironment-pxe";
		    // windows-bootenvironment-pxe is written out in full, without the two-dot abbreviation
		    // that the other component names carry.
		    folder_Removed = "Windows\\WinSxS";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
		    Remove_Process.Start();
		    folder_Removed = "Windows\\WinSxS";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
		    Remove_Process.Start();
		    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		    // Registry pass against the main image's SideBySide Winners key, with the same
		    // loaded-hive precondition as in the PCAT method.
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    // The resources name carries the two-dot form. findstr matches it literally, and WHERE
		    // and REG QUERY match it as part of their wildcard patterns.
		    component_Removed = "windows-b..nment-pxe.resources";
		    folder_Removed = "Windows\\WinSxS";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
		    Remove_Process.Start();
		    folder_Removed = "Windows\\WinSxS";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
		    Remove_Process.Start();
		    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    //BASIC REMOVE
		    component_Removed = "PXE";
		    // Searches Windows\Boot for directories whose path contains upper-case PXE and deletes
		    // each with its contents. For example, with WR8_MountFolder "C:\Mount",
		    // C:\Mount\Windows\Boot\PXE would match.
		    folder_Removed = "Windows\\Boot";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    // Files with boot_pxe in their names under WinSxS go through the file pass.
		    component_Removed = "boot_pxe";
		    folder_Removed = "Windows\\WinSxS";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    // Close releases the finished run; the boot block reuses the same Process object.
		    Remove_Process.Close();		    
		    //REMOVE MOUNT BOOT
		    if(ActivateBootMount.Checked)
		    {
		    //REMOVE REFERENCES
		    component_Removed = "windows-bootenvironment-pxe";
		    // The boot image block repeats the main passes with WR8_MountBootFolder as the file
		    // root and HKLM\WR8_Boot_Software as the registry root.
		    folder_Removed = "Windows\\WinSxS";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
		    Remove_Process.Start();
		    folder_Removed = "Windows\\WinSxS";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
		    Remove_Process.Start();
		    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    component_Removed = "windows-b..nment-pxe.resources";
		    folder_Removed = "Windows\\WinSxS";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
		    Remove_Process.Start();
		    folder_Removed = "Windows\\WinSxS";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
		    Remove_Process.Start();
		    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    //BASIC REMOVE		    
		    component_Removed = "PXE";
		    // Searches the boot image's Windows\Boot for directories whose path contains PXE,
		    // matched case-sensitively as above.
		    folder_Removed = "Windows\\Boot";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    // File pass for boot_pxe names under the boot image's WinSxS.
		    component_Removed = "boot_pxe";
		    folder_Removed = "Windows\\WinSxS";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
		    Remove_Process.Start();
		    Remove_Process.WaitForExit();
		    Remove_Process.Close();		    
		    }
		  }
		  catch(Exception e)
		  {
		  	// As in the PCAT method, only exceptions thrown in this process land here, and the
		  	// remaining steps are skipped.
		  	Ex = e;
		  	Str_Ex = Str_Ex+e.Message+"";
		  	RemoverApply_Error();
		  }
		  // Progress is reported after both the success path and the catch path.
		  bGW_RemoverApply.ReportProgress(totalCompo);		
		}
		
		#endregion
	}
}
