/*
 * Removes Bing-branded store apps from a Windows image mounted at WR8_MountFolder, with one method
 * per package name. Each method sets the shared fields component_Removed and folder_Removed, then
 * runs the shared Remove_Process three times with command-shell arguments. The first run takes
 * ownership of and deletes matching package folders under Program Files\WindowsApps; the next two
 * delete matching keys under two HKLM\WR8_Software registry branches. SetACL.exe from Folder_Apps
 * changes ownership and access before each delete. Because every method reuses the same Process
 * object and fields, the methods must run one after another, and each reports progress to
 * bGW_RemoverApply whether or not removal succeeded.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Deletes the BingFoodAndDrink package. The other six methods repeat this body with only
		/// the package prefix changed, so any edit to a command string has to be copied into all
		/// seven.
		/// </summary>
		private void RemoveAccessories_MetroUIBingFoodandDrink()
		{
			try
			{
				// The trailing underscore makes the match require an underscore right after the
				// package name. For example, a folder named Microsoft.BingFoodAndDrink_1.0_x86
				// matches, but a name that merely starts with Microsoft.BingFoodAndDrink and
				// continues with other letters does not.
				component_Removed = "Microsoft.BingFoodAndDrink_";
				folder_Removed = "Program Files\\WindowsApps";
				// /C runs the string as one shell command and then exits. FOR /F with tokens=* and
				// an empty delims takes each output line whole as %X, so paths containing spaces
				// stay intact. DIR /A:D /B /S lists every subdirectory as a full path, and ^|
				// escapes the pipe so findstr filters inside the FOR command instead of splitting
				// the outer line. For example, with WR8_MountFolder = D:\Mount, D:\Mount\Program
				// Files\WindowsApps\Microsoft.BingFoodAndDrink_x becomes one %X.
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
					WR8_MountFolder,
					"\\",
					folder_Removed,
					"\" ^| findstr /C:\"",
					component_Removed,
					"\"') DO ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
				});
				Remove_Process.Start();
				// Waiting here lets the folder pass end before StartInfo.Arguments is overwritten
				// for the registry pass.
				Remove_Process.WaitForExit();
				// REG QUERY /S /K /F with the prefix wrapped in * wildcards searches key names
				// recursively below this branch. FOR then hands each output line to SetACL with
				// -ot reg, and finally to REG DELETE /F, which deletes without prompting.
				folder_Removed = "HKLM\\WR8_Software\\Classes\\ActivatableClasses\\Package";
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
					folder_Removed,
					"\" /S /K /F \"*",
					component_Removed,
					"*\"') DO ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
				});
				Remove_Process.Start();
				// Only folder_Removed changes here, so component_Removed set at the top of the
				// method still selects which keys are matched in this second registry branch.
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
					folder_Removed,
					"\" /S /K /F \"*",
					component_Removed,
					"*\"') DO ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
				});
				Remove_Process.Start();
				// WaitForExit blocks until this last command ends. Close then releases the process
				// resources before the next method assigns new arguments to the same object.
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception)
			{
				// Only exceptions thrown by the .NET calls reach this handler. A shell command
				// that runs but fails raises nothing here, because no exit code is read.
				RemoverApply_Error();
			}
			// This call sits outside the try, so progress is reported even after an error. Every
			// method passes the same totalCompo value. BackgroundWorker.ReportProgress throws if
			// the worker is not set to report progress.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Runs the same three passes for the BingHealthAndFitness prefix.
		/// </summary>
		private void RemoveAccessories_MetroUIBingHealthAndFitness()
		{
			try
			{
				// findstr matches the prefix anywhere in a full path, so the subfolders inside a
				// matched package folder are listed too. DIR prints the parent before its
				// children, and FOR /F collects the whole listing before looping, so by the time a
				// child's turn comes its parent has already been removed.
				component_Removed = "Microsoft.BingHealthAndFitness_";
				folder_Removed = "Program Files\\WindowsApps";
				// The commands are joined with a single &, so each step runs even if the one
				// before it failed. RD still runs when SetACL could not change a folder, and the
				// loop moves on to the next %X either way.
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
					WR8_MountFolder,
					"\\",
					folder_Removed,
					"\" ^| findstr /C:\"",
					component_Removed,
					"\"') DO ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
				});
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKLM\\WR8_Software\\Classes\\ActivatableClasses\\Package";
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
					folder_Removed,
					"\" /S /K /F \"*",
					component_Removed,
					"*\"') DO ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
				});
				Remove_Process.Start();
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
					folder_Removed,
					"\" /S /K /F \"*",
					component_Removed,
					"*\"') DO ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
				});
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception)
			{
				RemoverApply_Error();
			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Runs the same three passes for the BingMaps prefix.
		/// </summary>
		private void RemoveAccessories_MetroUIBingMaps()
		{
			try
			{
				// findstr /C: treats the search text as a literal string. The dot in
				// Microsoft.BingMaps_ is therefore matched as a dot, not as a pattern character.
				component_Removed = "Microsoft.BingMaps_";
				folder_Removed = "Program Files\\WindowsApps";
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
					WR8_MountFolder,
					"\\",
					folder_Removed,
					"\" ^| findstr /C:\"",
					component_Removed,
					"\"') DO ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
				});
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// A key such as ...\Package\Microsoft.BingMaps_x under this branch matches the
				// *Microsoft.BingMaps_* filter and is deleted together with its subkeys.
				folder_Removed = "HKLM\\WR8_Software\\Classes\\ActivatableClasses\\Package";
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
					folder_Removed,
					"\" /S /K /F \"*",
					component_Removed,
					"*\"') DO ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
				});
				Remove_Process.Start();
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
					folder_Removed,
					"\" /S /K /F \"*",
					component_Removed,
					"*\"') DO ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
				});
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception)
			{
				RemoverApply_Error();
			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Runs the same three passes for the BingNews prefix.
		/// </summary>
		private void RemoveAccessories_MetroUIBingNews()
		{
			try
			{
				component_Removed = "Microsoft.BingNews_";
				folder_Removed = "Program Files\\WindowsApps";
				// Ownership is set before the access entry is added, because on Windows the owner
				// of an object can always rewrite its access list. Granting full control first
				// could fail on folders the running account does not own.
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
					WR8_MountFolder,
					"\\",
					folder_Removed,
					"\" ^| findstr /C:\"",
					component_Removed,
					"\"') DO ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
				});
				Remove_Process.Start();
				// The folder pass must finish before folder_Removed is reassigned. The arguments
				// string is built from the field values at the moment string.Concat runs.
				Remove_Process.WaitForExit();
				folder_Removed = "HKLM\\WR8_Software\\Classes\\ActivatableClasses\\Package";
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
					folder_Removed,
					"\" /S /K /F \"*",
					component_Removed,
					"*\"') DO ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
				});
				Remove_Process.Start();
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
					folder_Removed,
					"\" /S /K /F \"*",
					component_Removed,
					"*\"') DO ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
				});
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception)
			{
				RemoverApply_Error();
			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Runs the same three passes for the BingSports prefix.
		/// </summary>
		private void RemoveAccessories_MetroUIBingSports()
		{
			try
			{
				component_Removed = "Microsoft.BingSports_";
				folder_Removed = "Program Files\\WindowsApps";
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
					WR8_MountFolder,
					"\\",
					folder_Removed,
					"\" ^| findstr /C:\"",
					component_Removed,
					"\"') DO ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
				});
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKLM\\WR8_Software\\Classes\\ActivatableClasses\\Package";
				// -ot reg makes SetACL work on registry keys instead of files. -rec cont_obj
				// carries the new owner and the full-control entry down to every subkey, so REG
				// DELETE /F can remove the whole subtree.
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
					folder_Removed,
					"\" /S /K /F \"*",
					component_Removed,
					"*\"') DO ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
				});
				Remove_Process.Start();
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
					folder_Removed,
					"\" /S /K /F \"*",
					component_Removed,
					"*\"') DO ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
				});
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception)
			{
				RemoverApply_Error();
			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Runs the same three passes for the BingTravel prefix.
		/// </summary>
		private void RemoveAccessories_MetroUIBingTravel()
		{
			try
			{
				// If nothing in the image carries this prefix, DIR and REG QUERY yield no matching
				// lines and the FOR bodies delete nothing. No exception is raised, and progress is
				// still reported.
				component_Removed = "Microsoft.BingTravel_";
				folder_Removed = "Program Files\\WindowsApps";
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
					WR8_MountFolder,
					"\\",
					folder_Removed,
					"\" ^| findstr /C:\"",
					component_Removed,
					"\"') DO ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
				});
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKLM\\WR8_Software\\Classes\\ActivatableClasses\\Package";
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
					folder_Removed,
					"\" /S /K /F \"*",
					component_Removed,
					"*\"') DO ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
				});
				Remove_Process.Start();
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
					folder_Removed,
					"\" /S /K /F \"*",
					component_Removed,
					"*\"') DO ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
				});
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception)
			{
				RemoverApply_Error();
			}
			// The progress value is the same one every sibling method sends, so the worker's
			// handler sees no difference between packages.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Runs the same three passes for the BingWeather prefix.
		/// </summary>
		private void RemoveAccessories_MetroUIBingWeather()
		{
			try
			{
				// component_Removed keeps this value after the method returns, until the next
				// removal method overwrites it.
				component_Removed = "Microsoft.BingWeather_";
				folder_Removed = "Program Files\\WindowsApps";
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"",
					WR8_MountFolder,
					"\\",
					folder_Removed,
					"\" ^| findstr /C:\"",
					component_Removed,
					"\"') DO ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\""
				});
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKLM\\WR8_Software\\Classes\\ActivatableClasses\\Package";
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
					folder_Removed,
					"\" /S /K /F \"*",
					component_Removed,
					"*\"') DO ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
				});
				Remove_Process.Start();
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";
				Remove_Process.StartInfo.Arguments = string.Concat(new string[]
				{
					"/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"",
					folder_Removed,
					"\" /S /K /F \"*",
					component_Removed,
					"*\"') DO ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ",
					Folder_Apps,
					"\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F"
				});
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// After Close, Remove_Process is reused by whichever removal method runs next. The
				// sequence of Start, WaitForExit and Close has to stay in this order for that
				// reuse to see a finished process.
				Remove_Process.Close();
			}
			catch (Exception)
			{
				RemoverApply_Error();
			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
	}
}
