/*
 * Strips French language resources from a mounted Windows image by launching a sequence of
 * command-interpreter command lines through the shared Remove_Process object. Each step stores a
 * search string in component_Removed and a folder or registry path in folder_Removed. It then
 * builds a FOR /F command that finds matching folders, files or registry keys, gives the built-in
 * Administrators group ownership and full control with SetACL from Folder_Apps, and deletes each
 * match. Commands are started in batches, and a WaitForExit call ends each batch. When
 * ActivateBootMount is checked, a shorter sequence repeats the work on the boot image and its
 * hive, and progress is reported to bGW_RemoverApply at the end, even after an error.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.XPath;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Takes no input and returns nothing. Its effect lies in the deleted folders, files, keys
		/// and values, and in the fields component_Removed and folder_Removed, which still hold the
		/// last pattern and path when it returns.
		/// </summary>
		void RemoveLanguages_frFR()
		{
			// Any exception skips every remaining step at once. Anything already deleted stays
			// deleted, and the boot pass doesn't run.
			try
			{
				// Case matters here because findstr /C: matches a literal substring
				// case-sensitively by default. This pass finds paths spelled exactly fr-FR, and
				// the separate fr-fr pass further down finds the lower-case spelling under winsxs.
				string newValue = "fr-FR";
				// component_Removed and folder_Removed are fields, and every command below is
				// built from their current values. Each assignment must therefore come before the
				// line that builds the command that uses it.
				component_Removed = newValue;
				newValue = "Program Files\\Common Files\\microsoft shared\\ink";
				folder_Removed = newValue;
				// FOR /F with tokens=* and an empty delims keeps each output line whole, spaces
				// included, as %X. DIR /A:D /B /S prints every subfolder below the root as a bare
				// full path, and ^| escapes the pipe so it runs inside the quoted command instead
				// of splitting the outer line. With WR8_MountFolder as D:\Mount, for example, the
				// listing starts at D:\Mount\Program Files\Common Files\microsoft shared\ink.
				// SetACL makes S-1-5-32-544, the built-in Administrators group, owner and gives it
				// full control over containers and objects recursively, and RD /S /Q then removes
				// the tree without prompting.
				newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				// Every step reuses the same StartInfo, so the next Start runs whatever string was
				// assigned last.
				this.Remove_Process.StartInfo.Arguments = newValue;
				// Start returns once the process is launched, so the following commands start
				// without waiting and can run alongside this one.
				this.Remove_Process.Start();
				// Same folder search with only the root changed. The Boot, System32 and SysWOW64
				// steps all belong to the batch that ends at the wait after SysWOW64.
				newValue = "Windows\\Boot";
				folder_Removed = newValue;
				newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				this.Remove_Process.StartInfo.Arguments = newValue;
				this.Remove_Process.Start();
				newValue = "Windows\\System32";
				folder_Removed = newValue;
				newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				this.Remove_Process.StartInfo.Arguments = newValue;
				this.Remove_Process.Start();
				newValue = "Windows\\SysWOW64";
				folder_Removed = newValue;
				newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				this.Remove_Process.StartInfo.Arguments = newValue;
				this.Remove_Process.Start();
				// Blocks until the process the object was last started with exits. This ends the
				// first batch before the pattern changes to the lower-case spelling.
				this.Remove_Process.WaitForExit();
				// This spelling is matched case-sensitively by findstr in the winsxs folder step.
				// The WHERE and REG QUERY steps that reuse it match file names and key names
				// without regard to case.
				newValue = "fr-fr";
				component_Removed = newValue;
				newValue = "Windows\\winsxs";
				folder_Removed = newValue;
				newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				this.Remove_Process.StartInfo.Arguments = newValue;
				this.Remove_Process.Start();
				newValue = "Windows\\BitLockerDiscoveryVolumeContents";
				folder_Removed = newValue;
				// Targets files rather than folders. WHERE /r walks the folder recursively and
				// prints the full path of each file whose name fits *fr-fr*, so a file named
				// abc_fr-fr_x.cat would match. Ownership and the access entry are set in two
				// separate SetACL runs, then DEL /F /Q force-deletes the file without prompting,
				// and /A:A limits it to files that carry the archive attribute.
				newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				this.Remove_Process.StartInfo.Arguments = newValue;
				this.Remove_Process.Start();
				// Backup, FileMaps and Manifests lie inside winsxs, whose folders were already
				// searched just above. These steps handle individual files whose names contain the
				// pattern, which the folder search doesn't reach.
				newValue = "Windows\\WinSxS\\Backup";
				folder_Removed = newValue;
				newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				this.Remove_Process.StartInfo.Arguments = newValue;
				this.Remove_Process.Start();
				newValue = "Windows\\winsxs\\FileMaps";
				folder_Removed = newValue;
				newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				this.Remove_Process.StartInfo.Arguments = newValue;
				this.Remove_Process.Start();
				newValue = "Windows\\winsxs\\Manifests";
				folder_Removed = newValue;
				newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				this.Remove_Process.StartInfo.Arguments = newValue;
				this.Remove_Process.Start();
				// Registry steps only find anything while a hive is loaded at
				// HKEY_LOCAL_MACHINE\WR8_Software. REG QUERY /S /K /F lists the full path of every
				// subkey below the key whose name matches *fr-fr*. Each path is taken over with
				// -ot reg and removed by REG DELETE /F, which deletes the key with its subkeys and
				// doesn't ask.
				newValue = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
				folder_Removed = newValue;
				newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				this.Remove_Process.StartInfo.Arguments = newValue;
				this.Remove_Process.Start();
				newValue = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				folder_Removed = newValue;
				newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				this.Remove_Process.StartInfo.Arguments = newValue;
				this.Remove_Process.Start();
				// Ends the second batch, which holds the winsxs folder search, the four file
				// searches and the two registry searches started since the previous wait.
				this.Remove_Process.WaitForExit();
				// Lower case on purpose, since the winsxs folder step that uses it goes through
				// case-sensitive findstr.
				newValue = "french";
				component_Removed = newValue;
				newValue = "Windows\\winsxs";
				folder_Removed = newValue;
				// Reuses the folder-search form against winsxs, now keyed on the word french.
				newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
				this.Remove_Process.StartInfo.Arguments = newValue;
				this.Remove_Process.Start();
				newValue = "Windows\\winsxs\\Manifests";
				folder_Removed = newValue;
				newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				this.Remove_Process.StartInfo.Arguments = newValue;
				this.Remove_Process.Start();
				// The Winners search runs again, this time for keys whose names contain french.
				newValue = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
				folder_Removed = newValue;
				newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				this.Remove_Process.StartInfo.Arguments = newValue;
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// The pattern is wrapped as *7fr.* by the WHERE command below. The dot is literal,
				// so a name must contain those four characters in that order.
				newValue = "7fr.";
				component_Removed = newValue;
				newValue = "Windows\\Globalization\\ELS";
				folder_Removed = newValue;
				newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				this.Remove_Process.StartInfo.Arguments = newValue;
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Matched as *lm.fr* inside Windows\SKB\LanguageModels. As with the previous step,
				// it forms a batch of its own with a wait after it.
				newValue = "lm.fr";
				component_Removed = newValue;
				newValue = "Windows\\SKB\\LanguageModels";
				folder_Removed = newValue;
				newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
				this.Remove_Process.StartInfo.Arguments = newValue;
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Nothing is searched here. SetACL opens up the Rfc1766 key itself, and REG DELETE
				// /V removes only the value named by component_Removed, leaving the key and its
				// other values in place.
				newValue = "040C";
				component_Removed = newValue;
				newValue = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
				folder_Removed = newValue;
				newValue = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
				this.Remove_Process.StartInfo.Arguments = newValue;
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Deletes the whole French_French key under the loaded system hive.
				// component_Removed still holds the previous value, but this command doesn't read
				// it.
				newValue = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\ContentIndex\\Language\\French_French";
				folder_Removed = newValue;
				newValue = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F";
				this.Remove_Process.StartInfo.Arguments = newValue;
				this.Remove_Process.Start();
				// Removes every key anywhere under Classes whose name contains this identifier,
				// with the search running recursively over the whole Classes tree.
				newValue = "10A2BDBC-7130-420C-9320-A92CC1919206";
				component_Removed = newValue;
				newValue = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				folder_Removed = newValue;
				newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				this.Remove_Process.StartInfo.Arguments = newValue;
				this.Remove_Process.Start();
				// Same search with a second identifier. The wait after it also covers the
				// ContentIndex deletion and the first Classes search started before it.
				newValue = "92F2118A-E813-4A4D-9DE2-F96A9DC02C53";
				component_Removed = newValue;
				newValue = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
				folder_Removed = newValue;
				newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
				this.Remove_Process.StartInfo.Arguments = newValue;
				this.Remove_Process.Start();
				this.Remove_Process.WaitForExit();
				// Releases the resources tied to the last process started, before the optional
				// boot pass assigns new Arguments and starts again.
				this.Remove_Process.Close();
				// The boot image is only touched when this box is ticked. Paths switch to
				// WR8_MountBootFolder and the WR8_Boot_Software hive, and the pass covers fewer
				// locations: there are no ink, BitLocker, french, ELS, SKB, ContentIndex or
				// Classes steps.
				if (this.ActivateBootMount.Checked)
				{
					newValue = "fr-FR";
					component_Removed = newValue;
					newValue = "Windows\\Boot";
					folder_Removed = newValue;
					newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					this.Remove_Process.StartInfo.Arguments = newValue;
					this.Remove_Process.Start();
					// This wait follows the Boot step alone, so it finishes before the System32
					// and SysWOW64 searches start together.
					this.Remove_Process.WaitForExit();
					newValue = "Windows\\System32";
					folder_Removed = newValue;
					newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					this.Remove_Process.StartInfo.Arguments = newValue;
					this.Remove_Process.Start();
					newValue = "Windows\\SysWOW64";
					folder_Removed = newValue;
					newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					this.Remove_Process.StartInfo.Arguments = newValue;
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// Switches to the lower-case spelling for the boot image's winsxs folder and
					// file searches and its two registry searches.
					newValue = "fr-fr";
					component_Removed = newValue;
					newValue = "Windows\\winsxs";
					folder_Removed = newValue;
					newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + this.WR8_MountBootFolder + "\\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
					this.Remove_Process.StartInfo.Arguments = newValue;
					this.Remove_Process.Start();
					newValue = "Windows\\WinSxS\\Backup";
					folder_Removed = newValue;
					newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					this.Remove_Process.StartInfo.Arguments = newValue;
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					newValue = "Windows\\winsxs\\FileMaps";
					folder_Removed = newValue;
					newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					this.Remove_Process.StartInfo.Arguments = newValue;
					this.Remove_Process.Start();
					newValue = "Windows\\winsxs\\Manifests";
					folder_Removed = newValue;
					newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + this.WR8_MountBootFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
					this.Remove_Process.StartInfo.Arguments = newValue;
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// Needs a hive loaded at HKEY_LOCAL_MACHINE\WR8_Boot_Software. Otherwise REG
					// QUERY finds nothing and no key is deleted.
					newValue = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
					folder_Removed = newValue;
					newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					this.Remove_Process.StartInfo.Arguments = newValue;
					this.Remove_Process.Start();
					newValue = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
					folder_Removed = newValue;
					newValue = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
					this.Remove_Process.StartInfo.Arguments = newValue;
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// Removes only the value with this name from the boot hive's Rfc1766 key,
					// mirroring the main pass.
					newValue = "040C";
					component_Removed = newValue;
					newValue = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
					folder_Removed = newValue;
					newValue = "/C " + this.Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
					this.Remove_Process.StartInfo.Arguments = newValue;
					this.Remove_Process.Start();
					this.Remove_Process.WaitForExit();
					// Releases the process resources again, since the earlier Close covered only
					// the main pass.
					this.Remove_Process.Close();
				}
			}
			catch (Exception e)
			{
				string errorMessage = string.Empty + e.Message + "";
				// Only exceptions thrown while starting, waiting on or closing the process land
				// here, for example when the process file can't be found. A failing command inside
				// a launched process raises nothing, so the steps after it still run.
				this.RemoverApply_Error();
			}
			// Sits outside the try, so progress is reported whether every step finished or an
			// exception cut them short. ReportProgress throws InvalidOperationException unless the
			// worker has WorkerReportsProgress set.
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
		
		
		
		
		
		
		
		
		
	}
}
