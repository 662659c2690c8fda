/*
 * Deletes folders, files and registry keys whose names contain a set of component strings from a
 * Windows image mounted at WR8_MountFolder, by building cmd-syntax command lines and running them
 * through the shared Remove_Process. Each method sets the shared fields component_Removed and
 * folder_Removed and composes an Arguments string that lists the matches. For each match it takes
 * ownership and grants full access with Folder_Apps\SetACL.exe, then deletes it. One Process
 * object is restarted for every step, so Arguments must be assigned before each Start, and
 * WaitForExit appears only after some steps, blocking on the most recently started command. Each
 * method sends its exceptions to RemoverApply_Error, then passes totalCompo to
 * bGW_RemoverApply.ReportProgress.
 */
using System;
using System.Windows.Forms;

namespace BelraTro {
  public partial class Form_Remover_Apply : Form {
		
		/// <summary>
		/// Works through four search strings in turn: gameport, two winsxs component names, and
		/// joy.cpl. Each command reads component_Removed and folder_Removed when its string is
		/// built, so every new block reassigns them first.
		/// </summary>
		private void RemoveDrivers_GameGameport () {
			String variable = null;
      Exception catchedError = null;
			try {
			  component_Removed = "gameport";
		    // Worked example: with WR8_MountFolder set to C:\Mount, the search root becomes
		    // C:\Mount\Windows\System32\DriverStore\FileRepository, and any listed folder path
		    // containing gameport anywhere is a match.
		    folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
				// FOR /F with tokens=* and a space delimiter passes each output line of the inner
				// command, leading spaces trimmed, to the DO part as %X. DIR /A:D /B /S prints the
				// full path of every folder under the root, and findstr keeps the lines that
				// contain the component text. The caret makes the pipe part of the inner command.
				// SetACL then sets the owner and adds a full-control entry, both recursively,
				// before RD /S /Q deletes the folder tree.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
        // No WaitForExit follows this Start, so the next block replaces Arguments and starts
        // another command without waiting for this one to end.
        Remove_Process.Start ();
		    
		    // This is the same folder pass again, rooted at winsxs, so component folders there
		    // that contain the string are deleted.
		    folder_Removed = "Windows\\winsxs";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
        Remove_Process.Start ();
        // Blocks until the process most recently started through Remove_Process has exited, before
        // the file passes begin.
        Remove_Process.WaitForExit ();
        
		    folder_Removed = "Windows\\Inf";
		    // WHERE /r lists every file under the root whose name matches *gameport*. Matching
		    // here is by file name, not by full folder path as in the DIR passes. DEL /F /Q /A:A
		    // deletes each file after its ACL change: /A:A selects files carrying the archive
		    // attribute and /F includes read-only ones.
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
        Remove_Process.Start ();
		    
		    // DriverStore contains FileRepository, so files inside it whose names hold the string
		    // are searched again here by name, after the folder pass above.
		    folder_Removed = "Windows\\System32\\DriverStore";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
        Remove_Process.Start ();
        
		    // Matches individual manifest files by name inside winsxs\Manifests, separate from the
		    // winsxs folder pass.
		    folder_Removed = "Windows\\winsxs\\Manifests";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
        Remove_Process.Start ();
        Remove_Process.WaitForExit ();
        
		    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		    // REG QUERY /S /K /F searches key names only (/K) through all subkeys (/S) for the
		    // wildcard pattern. Each output line becomes %X. SetACL runs with -ot reg so the value
		    // is treated as a registry key, and REG DELETE /F removes the key without a prompt.
		    // The root is HKLM\WR8_Software, so the image's hive must already be loaded under that
		    // name for the query to find anything.
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        Remove_Process.Start ();
        Remove_Process.WaitForExit ();

        // Game Controller (Dynamic)
			  component_Removed = "windows-d..ctx-directinput-cpl";
			  // For this string only three passes run: the winsxs folder pass, the Manifests file
			  // pass and the Winners key pass. The FileRepository, Inf and DriverStore passes are
			  // not repeated.
			  folder_Removed = "Windows\\winsxs";
			  Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			  Remove_Process.Start ();
		    
		    folder_Removed = "Windows\\winsxs\\Manifests";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
        Remove_Process.Start ();
        Remove_Process.WaitForExit ();
        
        // Like the gameport Winners query, except no WaitForExit follows, so the next component's
        // folder pass starts right away.
        folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        Remove_Process.Start ();
		    
		    // Game Controller (Resources)
			  component_Removed = "windows-d..input-cpl.resources";
			  // The resources string goes through the same three passes as the string above, with
			  // no wait until the Manifests pass of joy.cpl later on.
			  folder_Removed = "Windows\\winsxs";
			  Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
			  Remove_Process.Start ();
		    
		    folder_Removed = "Windows\\winsxs\\Manifests";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
        Remove_Process.Start ();
        
        folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        Remove_Process.Start ();
		    
		    // Control Panel Game Controllers
        component_Removed = "joy.cpl";
        // joy.cpl is matched by file name under System32 first and under SysWOW64 next. Because
        // the pattern is *joy.cpl*, any file name containing that text counts.
        folder_Removed = "Windows\\System32";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
        Remove_Process.Start ();
        
        folder_Removed = "Windows\\SysWOW64";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
        Remove_Process.Start ();
        // This wait covers only the SysWOW64 search started just above.
        Remove_Process.WaitForExit ();
        
        component_Removed = "joy.cpl";
        // This root is spelled HKEY_LOCAL_MACHINE, which REG accepts the same as HKLM. The Cpls
        // key is searched here and its Wow6432Node counterpart is searched below.
        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Control Panel\\Cpls";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        Remove_Process.Start ();
        folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Control Panel\\Cpls";
        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        Remove_Process.Start ();
        // The one wait at the end of the method covers the Wow6432Node query started just before
        // it.
        Remove_Process.WaitForExit ();
        
        // Close sits inside the try, so it is skipped when an earlier step throws. Remove_Process
        // is used again by the next method either way.
        Remove_Process.Close ();
			} catch (Exception ex) {
			  catchedError = ex;
				variable = "" + catchedError.Message + "";
			  // Any exception raised while building or starting a command lands here. After
			  // RemoverApply_Error returns, control falls through to the progress report.
			  RemoverApply_Error ();
			}
			// Runs both after success and after a handled error, each time reporting the same
			// totalCompo value.
			bGW_RemoverApply.ReportProgress (totalCompo);
		}
		
		/// <summary>
		/// Runs the same six passes as the gameport block for one string, xusb22: FileRepository
		/// and winsxs folders, then Inf, DriverStore and Manifests files, then Winners keys.
		/// </summary>
		private void RemoveDrivers_GameXbox360Controller () {
			String variable = null;
      Exception catchedError = null;
			try {
			  // The pattern is a substring match, so a folder path containing xusb22 anywhere,
			  // including in a parent folder name, is listed and deleted.
			  component_Removed = "xusb22";
			  folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start ();
	      
	      folder_Removed = "Windows\\winsxs";
	      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
	      Remove_Process.Start ();
	      // As in the gameport method, this method waits after the winsxs folder pass and again
	      // after the Manifests and Winners passes.
	      Remove_Process.WaitForExit ();
	      
	      folder_Removed = "Windows\\Inf";
	      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
	      Remove_Process.Start ();
	      
	      folder_Removed = "Windows\\System32\\DriverStore";
	      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
        Remove_Process.Start ();
	      
	      folder_Removed = "Windows\\winsxs\\Manifests";
	      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
        Remove_Process.Start ();
        Remove_Process.WaitForExit ();
        
	      // The Winners key search depends on the image hive being loaded at HKLM\WR8_Software,
	      // the same as in the other methods.
	      folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
	      Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        Remove_Process.Start ();
        Remove_Process.WaitForExit ();
				
				// Skipped if a step above throws; the catch then handles the error and progress is
				// still reported.
				Remove_Process.Close ();
			} catch (Exception ex) {
			  catchedError = ex;
				variable = "" + catchedError.Message + "";
			  RemoverApply_Error ();
			}
			// Reports progress once per method, on both the success and error paths.
			bGW_RemoverApply.ReportProgress (totalCompo);
		}
		
		/// <summary>
		/// Runs the same six passes for vhdmp, but here the first wait comes after the Inf file
		/// pass instead of after the winsxs folder pass.
		/// </summary>
		private void RemoveDrivers_HyperVController () {
			String variable = null;
      Exception catchedError = null;
			try {
			  // For example, a file named vhdmp.sys under Windows\Inf or DriverStore would match
			  // *vhdmp* and be deleted.
			  component_Removed = "vhdmp";
			  folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start ();
		    
		    folder_Removed = "Windows\\winsxs";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
        Remove_Process.Start ();
		    
		    folder_Removed = "Windows\\Inf";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
        Remove_Process.Start ();
        // The two folder passes and the Inf pass are started one after another before this single
        // wait.
        Remove_Process.WaitForExit ();
		    
		    folder_Removed = "Windows\\System32\\DriverStore";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
        Remove_Process.Start ();
        
		    folder_Removed = "Windows\\winsxs\\Manifests";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
        Remove_Process.Start ();
        
		    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        Remove_Process.Start ();
        // Only the Winners query is waited on here; the DriverStore and Manifests passes started
        // before it have no wait of their own.
        Remove_Process.WaitForExit ();
        
				Remove_Process.Close ();
			} catch (Exception ex) {
			  catchedError = ex;
				variable = "" + catchedError.Message + "";
			  RemoverApply_Error ();
			}
			bGW_RemoverApply.ReportProgress (totalCompo);
		}
		
		/// <summary>
		/// Runs the same six passes for wvmbusvideo, with the same wait points as the vhdmp method:
		/// after the Inf pass and after the Winners pass.
		/// </summary>
		private void RemoveDrivers_HyperVGraphicCard () {
			String variable = null;
      Exception catchedError = null;
			try {
			  // The same substring rule applies: any folder path or file name containing
			  // wvmbusvideo is matched, so changing the string widens or narrows every pass at
			  // once.
			  component_Removed = "wvmbusvideo";
			  folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start ();
		    
		    folder_Removed = "Windows\\winsxs";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
        Remove_Process.Start ();
		    
		    folder_Removed = "Windows\\Inf";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
        Remove_Process.Start ();
        // Blocks on the Inf search, the most recently started command, before the DriverStore pass
        // begins.
        Remove_Process.WaitForExit ();
		    
		    folder_Removed = "Windows\\System32\\DriverStore";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
        Remove_Process.Start ();
        
		    folder_Removed = "Windows\\winsxs\\Manifests";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
        Remove_Process.Start ();
        
		    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
		    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
        Remove_Process.Start ();
        Remove_Process.WaitForExit ();
        
				Remove_Process.Close ();
			} catch (Exception ex) {
			  catchedError = ex;
				variable = "" + catchedError.Message + "";
			  RemoverApply_Error ();
			}
			// Like the other methods, this reports totalCompo whether or not the try block
			// completed.
			bGW_RemoverApply.ReportProgress (totalCompo);
		}
  }
}
