/*
 * Strips selected shell components from a mounted Windows image by building command lines for the
 * shared Remove_Process and starting it, one method per component. Each method writes a search
 * name into component_Removed and a root into folder_Removed. It then builds a FOR /F loop that
 * lists matching registry keys, directories or files. For each match the loop runs
 * Folder_Apps\SetACL.exe to set the owner and grant full control, then deletes the match. Registry
 * roots sit under WR8_Software and file roots are joined to WR8_MountFolder, so both must be set
 * before any method runs. Each method ends by reporting totalCompo to bGW_RemoverApply.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		#region RemoveAccessories_

		/// <summary>
		/// Removes every registry key whose name contains one GUID, searching Classes and both the
		/// native and Wow6432Node ControlPanel NameSpace roots.
		/// </summary>
		void RemoveAccessories_ControlPanelTabletPCSettings()
		{
			string error = null;
			Exception ex = null;
			try
			{
				// component_Removed and folder_Removed are shared fields. Each argument string
				// below reads them when it is built, so both must be assigned before that line,
				// and each method overwrites what the previous one left.
				component_Removed = "80F3F1D5-FECA-45F3-BC32-752C152E456E";
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				// REG QUERY /S /K /F "*name*" walks the root recursively and matches key names
				// only. FOR /F with tokens=* and an empty delims hands each whole output line to
				// %X, so a path with spaces stays one item. For each item SetACL sets the owner to
				// SID S-1-5-32-544 and grants that SID full control, recursing with cont_obj,
				// before REG DELETE /F removes the key.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				// This launch is not waited on. The next assignment only changes StartInfo for the
				// following Start call.
				Remove_Process.Start();

				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();

				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				// WaitForExit and Close act on the process from the most recent Start, the third
				// launch in this block.
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception e)
			{
				// Any exception from building or starting a command lands here. RemoverApply_Error
				// is called and control falls through to the progress report instead of
				// rethrowing.
				ex = e;
				error = "" + ex.Message + "";
				RemoverApply_Error();

			}
			// Runs after success and after a caught error alike. totalCompo is passed unchanged,
			// since nothing here increments it.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Same three-root key removal as the method above, applied to a different GUID.
		/// </summary>
		void RemoveAccessories_ControlPanelTaskbarandStartMenu()
		{
			string error = null;
			Exception ex = null;
			try
			{
				component_Removed = "0DF44EAA-FF21-4412-828E-260A8728E7F1";
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				// The Classes root is written with the HKLM short form and the NameSpace roots
				// with HKEY_LOCAL_MACHINE. REG accepts both, so the search matches the same keys.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();

				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();

				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception e)
			{
				ex = e;
				error = "" + ex.Message + "";
				RemoverApply_Error();

			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Searches only the two NameSpace roots. Classes keys for this GUID are searched later, in
		/// the method that also removes the matching files.
		/// </summary>
		void RemoveAccessories_ControlPanelTaskbarNotificationIcons()
		{
			string error = null;
			Exception ex = null;
			try
			{
				component_Removed = "05d7b0f4-2121-4eff-bf6b-ed3f69b894d9";

				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();

				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception e)
			{
				ex = e;
				error = "" + ex.Message + "";
				RemoverApply_Error();

			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Removes one component across the image in a fixed order. The order is winsxs
		/// directories, then winsxs manifests, SideBySide Winners keys, the DLL in System32 and
		/// SysWOW64, and finally Classes keys for three GUIDs.
		/// </summary>
		void RemoveAccessories_ControlPanelTaskbarNotificationIconsFiles()
		{
			string error = null;
			Exception ex = null;
			try
			{
				component_Removed = "windows-taskbarcpl";
				folder_Removed = "Windows\\winsxs";
				// DIR /A:D /B /S prints the full path of every directory under the mounted winsxs
				// folder. The pipe is written ^| so it belongs to the command inside FOR's quotes,
				// not the outer line. findstr /C: keeps lines containing the literal text, so any
				// directory whose path contains windows-taskbarcpl is taken over and removed with
				// RD /S /Q.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				Remove_Process.Start();

				folder_Removed = "Windows\\winsxs\\Manifests";
				// WHERE /r searches the Manifests tree recursively for files matching *name*. DEL
				// /A:A selects only files carrying the archive attribute, so a matching file
				// without it is not deleted.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();

				// Winners keys are matched by the same substring. A key with windows-taskbarcpl
				// anywhere in its name is taken over and deleted.
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				// Waits before component_Removed changes, so the last registry search has finished
				// when the file name below takes effect.
				Remove_Process.WaitForExit();

				// From here the search name is a DLL file name. It stays in effect for both the
				// System32 and SysWOW64 searches.
				component_Removed = "taskbarcpl.dll";
				folder_Removed = "Windows\\System32";
				// File targets use -ot file in SetACL, where registry targets use -ot reg. The
				// recursion and SID are the same.
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();

				folder_Removed = "Windows\\SysWOW64";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				Remove_Process.Start();
				// Waits on the SysWOW64 search before the search switches back to registry GUIDs.
				Remove_Process.WaitForExit();

				// Back to registry keys: Classes is searched for each GUID in turn, and each
				// search uses its own assignment of component_Removed.
				component_Removed = "05d7b0f4-2121-4eff-bf6b-ed3f69b894d9";
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();

				// The three GUIDs differ only in the last character. Each gets a separate REG
				// QUERY pattern, so a key matches only if its name contains that exact string.
				component_Removed = "05d7b0f4-2121-4eff-bf6b-ed3f69b894d8";
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();

				component_Removed = "05d7b0f4-2121-4eff-bf6b-ed3f69b894d7";
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				// Only the last launch in this block is waited on before Close.
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception e)
			{
				ex = e;
				error = "" + ex.Message + "";
				RemoverApply_Error();

			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Three-root key removal for another GUID, the same shape as the first method in this
		/// region.
		/// </summary>
		void RemoveAccessories_ControlPanelTexttoSpeech()
		{
			string error = null;
			Exception ex = null;
			try
			{
				component_Removed = "D17D1D6D-CC3F-4815-8FE3-607E7D5D10B3";
				folder_Removed = "HKLM\\WR8_Software\\Classes";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();

				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();

				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception e)
			{
				ex = e;
				error = "" + ex.Message + "";
				RemoverApply_Error();

			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}

		/// <summary>
		/// Searches only the two NameSpace roots for this GUID, with no Classes search.
		/// </summary>
		void RemoveAccessories_ControlPanelUserAccounts()
		{
			string error = null;
			Exception ex = null;
			try
			{
				component_Removed = "60632754-c523-4b62-b45c-4172da012619";
				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();

				folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";
				Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Close releases the Process resources. The same Remove_Process is started again
				// by later methods, which only change StartInfo.Arguments before calling Start.
				Remove_Process.Close();
			}
			catch (Exception e)
			{
				ex = e;
				error = "" + ex.Message + "";
				RemoverApply_Error();

			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		#endregion
	}
}
