/*
 * Deletes registry keys, registry values, folders and files tied to one keyboard layout from a
 * mounted offline Windows image, by running a series of shell commands through the shared
 * Remove_Process. Each step sets folder_Removed, and often component_Removed, then builds an
 * argument string that makes the SID S-1-5-32-544 owner of each target and grants it full control
 * with SetACL.exe from Folder_Apps. The same string then deletes the target with REG DELETE, RD or
 * DEL. Steps run strictly in order, because each waits for exit before the next one reuses the
 * process. An exception sends control to RemoverApply_Error, and progress is reported in both
 * cases.
 */
namespace BelraTro
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

	public partial class Form_Remover_Apply : Form
	{

		/// <summary>
		/// Assumes the image is mounted at WR8_MountFolder and that its hives are reachable under
		/// HKLM as WR8_Software and WR8_System. Exit codes are never read, so a step that fails
		/// does not stop the later ones.
		/// </summary>
		private void RemoveKeyboards_Icelandic()
		{
			Exception e;
			string text;

			try
			{

				this.component_Removed = "040F";
				this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
				// The whole command sits inside one extra pair of quotes, so the /C handling
				// strips only that pair and keeps the inner ones. With Folder_Apps set to C:\Apps,
				// the tail reads: & REG DELETE "HKEY_LOCAL_MACHINE\...\Rfc1766" /F /V "040F"".
				// Because the commands are joined with &, the delete runs even if SetACL fails. /V
				// removes only the named value and leaves the key in place.
				this.Remove_Process.StartInfo.Arguments = "/C \"\"" + this.Folder_Apps + @"\SetACL.exe"" -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F /V """ + this.component_Removed + @"""""";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();

				// Eliminar carpetas y manifests
				this.component_Removed = "040f_";
				this.folder_Removed = @"Windows\winsxs";
				// DIR /A:D /B /S lists every folder under winsxs as a full path, and findstr keeps
				// those whose path contains "040f_". The ^ escapes the pipe so it runs inside the
				// FOR command, and tokens=* with an empty delims keeps paths that contain spaces
				// whole.
				this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + @""" ^| findstr /C:""" + this.component_Removed + @"""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();

				this.folder_Removed = @"Windows\winsxs\Manifests";
				// component_Removed still holds "040f_" from the winsxs step, so WHERE /r finds
				// manifest files whose names contain it. DEL /A:A matches only files that carry
				// the archive attribute.
				this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + @""" ""*" + this.component_Removed + @"*""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();

				this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect";
				// REG QUERY /S /K /F lists the full path of every subkey whose name matches the
				// pattern. Each path is taken over and then deleted with its whole subtree.
				this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();

				this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
				// This search uses the same "040f_" pattern and the same take-over-then-delete
				// sequence, here under SideBySide\Winners.
				this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();

				// Eliminar archivos System32/SysWOW64
				this.component_Removed = "KBDIC.DLL";
				this.folder_Removed = "Windows\\System32";
				// No wildcard is used here, so WHERE matches only files named exactly KBDIC.DLL
				// anywhere below System32.
				this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + @""" """ + this.component_Removed + @"""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();

				this.folder_Removed = "Windows\\SysWOW64";
				// This repeats the System32 search in SysWOW64, still using KBDIC.DLL from
				// component_Removed.
				this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountFolder + "\\" + this.folder_Removed + @""" """ + this.component_Removed + @"""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();

				// Eliminar claves del sistema
				this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\0000040f";
				// No /V is given, so the whole layout key and its subkeys are deleted.
				this.Remove_Process.StartInfo.Arguments = "/C \"\"" + this.Folder_Apps + @"\SetACL.exe"" -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F""";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();

				this.component_Removed = "0000040f";
				this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
				// "0000040f" is the name of a value to delete inside the key, and the key itself
				// is kept. The Locale step that follows reuses the same value name.
				this.Remove_Process.StartInfo.Arguments = "/C \"\"" + this.Folder_Apps + @"\SetACL.exe"" -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F /V """ + this.component_Removed + @"""""";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();

				this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
				this.Remove_Process.StartInfo.Arguments = "/C \"\"" + this.Folder_Apps + @"\SetACL.exe"" -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F /V """ + this.component_Removed + @"""""";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();

				this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Icelandic_Default";
				// The entire Icelandic_Default key is deleted, not just one of its values.
				this.Remove_Process.StartInfo.Arguments = "/C \"\"" + this.Folder_Apps + @"\SetACL.exe"" -on """ + this.folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on """ + this.folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + this.folder_Removed + @""" /F""";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();

				// Eliminar claves del software
				this.component_Removed = "8E67B6EF-205D-490F-A004-7B04F8F65B62";
				this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				// Every key under Classes whose name contains this GUID is found and deleted. This
				// line reads the same field without the this prefix.
				this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();

				this.component_Removed = "53DA1CBB-0F45-46A4-AA6E-47CAAD84C921";
				this.folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
				// The same search-and-delete runs again for a second GUID under Classes.
				this.Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + this.folder_Removed + @""" /S /K /F ""*" + this.component_Removed + @"*""') DO """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & """ + this.Folder_Apps + @"\SetACL.exe"" -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();

				// Close is reached only when every earlier step finished without throwing.
				this.Remove_Process.Close();
			}
			catch (Exception ex)
			{
				e = ex;
				text = "" + e.Message + "";
				// The message is copied into text, but the error routine is called without any
				// arguments.
				this.RemoverApply_Error();
			}

			// This runs after both the try and the catch, so totalCompo is reported whether or not
			// a step threw.
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
	}

}
