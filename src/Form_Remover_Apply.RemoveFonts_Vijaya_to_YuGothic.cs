/*
 * Removes a set of fonts from a Windows image whose files lie under WR8_MountFolder, one font per
 * method, by running shell commands through the shared Remove_Process. Each method follows the
 * same order: component directories under Windows\winsxs, matching manifest files, matching
 * SideBySide Winners registry keys, font files under Windows\Fonts, then named values in the Fonts
 * registry key. Before each delete, SetACL.exe from Folder_Apps sets an owner and a full-control
 * entry so the delete command can act on protected items. The shared fields component_Removed and
 * folder_Removed are overwritten before each command, and each command is started and awaited
 * before the next Arguments are set. After the try and catch, each method calls
 * bGW_RemoverApply.ReportProgress with totalCompo.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		
		#region RemoveFonts_Vijaya
		
		/// <summary>
		/// Runs the removal stages for Vijaya: the long component name filters the winsxs
		/// directories, manifests and Winners keys, the short name filters Windows\Fonts, and two
		/// Fonts registry values are then deleted by exact name.
		/// </summary>
		void RemoveFonts_Vijaya()
		{
			// errorMessage starts as null, and the catch appends the exception message to it; a
			// null string concatenates as empty, so the result is just the message text.
			string errorMessage = null; Exception theEx = null;

			// An exception from any Start or WaitForExit skips the remaining stages for this font,
			// but the progress report after the catch still runs.
			try
			{
				// The winsxs component name is the substring filter for the first three stages:
				// directory paths, manifest file names and registry key names.
				component_Removed = "windows-font-truetype-vijaya";
				folder_Removed = @"Windows\winsxs";
				// Stage one: DIR /A:D /B /S lists every directory under winsxs as a full path, one
				// per line, and findstr keeps the lines containing the component name. The caret
				// escapes the pipe so it belongs to the command inside FOR rather than to the
				// outer line. FOR /F with tokens=* passes each whole line, spaces included, as %X.
				// SetACL then sets the owner and grants full control recursively, and RD removes
				// the tree.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+WR8_MountFolder+@"\"+folder_Removed+@""" ^| findstr /C:""" + component_Removed + @"""') DO "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				// Each Start launches a new cmd process with the Arguments in place at that
				// moment. Each run is awaited before the next Arguments are assigned.
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\winsxs\Manifests";
				// Stage two: WHERE /r searches the Manifests folder recursively for files whose
				// names contain the component name between * wildcards. Ownership and the access
				// entry are set in two separate SetACL calls before DEL runs. DEL /A:A selects
				// only files with the archive attribute, /F includes read-only files and /Q
				// suppresses prompts.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*" + component_Removed + @"*""') DO "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				// Stage three works on registry keys, not files, so the path is not prefixed with
				// WR8_MountFolder. REG QUERY /S /K /F lists every subkey of Winners whose name
				// matches the pattern. Each key path becomes %X, receives the same owner and
				// access change with -ot reg, and is removed with REG DELETE /F.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				// WaitForExit applies to the process started last; earlier runs were each awaited
				// already.
				Remove_Process.WaitForExit();
				// Stage four switches to the short font name, so the WHERE pattern becomes
				// *vijaya*; a file named vijaya.ttf under Windows\Fonts would match it.
				component_Removed = "vijaya";
				folder_Removed = @"Windows\Fonts";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*" + component_Removed + @"*""') DO "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				// The last stages target single values rather than keys. SetACL changes the Fonts
				// key itself, then REG DELETE /V removes only the value whose name equals
				// component_Removed, so the display name must match in full, including the
				// (TrueType) suffix.
				component_Removed = "Vijaya (TrueType)";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
				Remove_Process.StartInfo.Arguments = @"/C "+ Folder_Apps +@"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Each style has its own value name, so the bold entry needs a separate run; the
				// key's owner and access entry are applied again before this second value is
				// deleted.
				component_Removed = "Vijaya Bold (TrueType)";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
				Remove_Process.StartInfo.Arguments = @"/C "+ Folder_Apps +@"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Close releases the resources Process holds for the last run; the next removal
				// method assigns new Arguments and calls Start on the same Remove_Process object.
				Remove_Process.Close();
			}
			
			catch (Exception e)
			{
				// RemoverApply_Error takes no arguments. At this point component_Removed and
				// folder_Removed still hold the pattern and location of the stage that was running
				// when the exception was thrown.
				errorMessage += e.Message +"";
				RemoverApply_Error();
			}
				
			// This runs after both success and a caught exception, so progress is reported once
			// per call; totalCompo is passed as it stands and is not computed here.
			bGW_RemoverApply.ReportProgress(totalCompo);

		}
		
		#endregion RemoveFonts_Vijaya
		
		#region RemoveFonts_Vrinda
		
		/// <summary>
		/// Follows the same stages as RemoveFonts_Vijaya with the Vrinda names; only the filter
		/// strings and the two value names differ, so a change to one command template must be
		/// copied into every method to keep them aligned.
		/// </summary>
		void RemoveFonts_Vrinda()
		{
			string errorMessage = null; Exception theEx = null;

			try
			{
				component_Removed = "windows-font-truetype-vrinda";
				folder_Removed = @"Windows\winsxs";
				// The commands in the DO clause are joined with &, so each one, including the
				// second RD, runs whether or not the previous one succeeded.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+WR8_MountFolder+@"\"+folder_Removed+@""" ^| findstr /C:""" + component_Removed + @"""') DO "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\winsxs\Manifests";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*" + component_Removed + @"*""') DO "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// The short name is lowercase, but WHERE matches file names without regard to
				// case, so files whose names contain capitals also match *vrinda*.
				component_Removed = "vrinda";
				folder_Removed = @"Windows\Fonts";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*" + component_Removed + @"*""') DO "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				// If this value is absent, REG DELETE fails inside the shell, but no exception
				// reaches C#: the code only calls Start and WaitForExit and never reads an exit
				// code.
				component_Removed = "Vrinda (TrueType)";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
				Remove_Process.StartInfo.Arguments = @"/C "+ Folder_Apps +@"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "Vrinda Bold (TrueType)";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
				Remove_Process.StartInfo.Arguments = @"/C "+ Folder_Apps +@"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			
			catch (Exception e)
			{
				errorMessage += e.Message +"";
				RemoverApply_Error();
			}
				
			bGW_RemoverApply.ReportProgress(totalCompo);

		}
		
		#endregion RemoveFonts_Vrinda

		#region RemoveFonts_Webdings
		
		/// <summary>
		/// Webdings has a single value in the Fonts key, so only one exact-name value delete
		/// follows the file and Winners stages.
		/// </summary>
		void RemoveFonts_Webdings()
		{
			string errorMessage = null; Exception theEx = null;

			try
			{
				component_Removed = "windows-font-truetype-webdings";
				folder_Removed = @"Windows\winsxs";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+WR8_MountFolder+@"\"+folder_Removed+@""" ^| findstr /C:""" + component_Removed + @"""') DO "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\winsxs\Manifests";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*" + component_Removed + @"*""') DO "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				// With /S and the pattern *windows-font-truetype-webdings*, a Winners subkey at
				// any depth matches if its name contains that text.
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "webdings";
				folder_Removed = @"Windows\Fonts";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*" + component_Removed + @"*""') DO "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				component_Removed = "Webdings (TrueType)";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
				Remove_Process.StartInfo.Arguments = @"/C "+ Folder_Apps +@"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			
			catch (Exception e)
			{
				errorMessage += e.Message +"";
				RemoverApply_Error();
			}
				
			bGW_RemoverApply.ReportProgress(totalCompo);

		}
		
		#endregion RemoveFonts_Webdings

		#region RemoveFonts_Wingdings
		
		/// <summary>
		/// Wingdings adds a stage after the Fonts value: the WINGDINGS value in the FontMapper key
		/// is deleted after the same owner and access steps.
		/// </summary>
		void RemoveFonts_Wingdings()
		{
			string errorMessage = null; Exception theEx = null;

			try
			{
				// This filter is passed exactly as written, dots included, to findstr in stage one
				// and inside the * wildcards of stages two and three.
				component_Removed = "windows-f..-truetype-wingdings";
				folder_Removed = @"Windows\winsxs";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+WR8_MountFolder+@"\"+folder_Removed+@""" ^| findstr /C:""" + component_Removed + @"""') DO "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\winsxs\Manifests";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*" + component_Removed + @"*""') DO "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// The stem wingding, without a trailing s, matches any file name containing it, so
				// *wingding* covers both wingding.ttf and a name such as wingdings2.ttf.
				component_Removed = "wingding";
				folder_Removed = @"Windows\Fonts";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*" + component_Removed + @"*""') DO "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				component_Removed = "Wingdings (TrueType)";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
				Remove_Process.StartInfo.Arguments = @"/C "+ Folder_Apps +@"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// FontMapper holds its own value for this font; registry value names are not
				// case-sensitive, so the capitalised name matches a value stored in any case.
				component_Removed = "WINGDINGS";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\FontMapper";
				Remove_Process.StartInfo.Arguments = @"/C "+ Folder_Apps +@"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			
			catch (Exception e)
			{
				errorMessage += e.Message +"";
				RemoverApply_Error();
			}
				
			bGW_RemoverApply.ReportProgress(totalCompo);

		}
		
		#endregion RemoveFonts_Wingdings

		#region RemoveFonts_YU Gothic
		
		/// <summary>
		/// Yu Gothic uses the stem yugo in its winsxs filter, so every component whose name
		/// contains that text is matched. Three style values are then removed from the Fonts key.
		/// </summary>
		void RemoveFonts_YuGothic()
		{
			string errorMessage = null; Exception theEx = null;

			try
			{
				component_Removed = "windows-font-truetype-yugo";
				folder_Removed = @"Windows\winsxs";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+WR8_MountFolder+@"\"+folder_Removed+@""" ^| findstr /C:""" + component_Removed + @"""') DO "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"Windows\winsxs\Manifests";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*" + component_Removed + @"*""') DO "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// The capitalised stem still matches in any case; the pattern *Yugo* would match a
				// file named yugoth.ttc.
				component_Removed = "Yugo";
				folder_Removed = @"Windows\Fonts";
				Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+@"\"+folder_Removed+@""" ""*" + component_Removed + @"*""') DO "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				Remove_Process.Start();
				
				Remove_Process.WaitForExit();
				component_Removed = "Yu Gothic (TrueType)";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
				Remove_Process.StartInfo.Arguments = @"/C "+ Folder_Apps +@"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				component_Removed = "Yu Gothic Bold (TrueType)";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
				Remove_Process.StartInfo.Arguments = @"/C "+ Folder_Apps +@"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// This is the third style value. Each additional style needs its own
				// component_Removed and full command, because one REG DELETE /V removes exactly
				// one value.
				component_Removed = "Yu Gothic Light (TrueType)";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Fonts";
				Remove_Process.StartInfo.Arguments = @"/C "+ Folder_Apps +@"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & "+ Folder_Apps +@"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			
			catch (Exception e)
			{
				errorMessage += e.Message +"";
				RemoverApply_Error();
			}
				
			// As in the other methods, this runs after the try or the catch. Nothing is rethrown,
			// so callers see no exception from a failed stage.
			bGW_RemoverApply.ReportProgress(totalCompo);

		}
		
		#endregion RemoveFonts_YU Gothic
    }
}
