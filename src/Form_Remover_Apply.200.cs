/*
 * Removes selected Metro (modern) app packages from a mounted Windows image and routes multimedia
 * component names to their removal methods. Each app removal method sets component_Removed to a
 * package-name fragment, then runs three cmd.exe loops through the shared Remove_Process, one
 * after another: one over package folders under WR8_MountFolder and two over registry keys under
 * HKLM\WR8_Software. In each loop SetACL first takes ownership and grants full control, then the
 * item is deleted. Every removal method ends by calling bGW_RemoverApply.ReportProgress with
 * totalCompo, even after a failure. Element_RemoveMultimedia reads the component name from the
 * list entry at the shared index i.
 */
using System;
using System.Security.Principal;
using System.Windows.Forms;
namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Removes the package folders and registry keys whose names contain "Microsoft.VCLibs.".
		/// The trailing dot matches any name where that prefix is followed by a dot, while the
		/// other app methods use a trailing underscore.
		/// </summary>
		private void RemoveAccessories_MetroUIWindowsVisualCRuntime()
		{
			try
			{
				// component_Removed and folder_Removed are shared fields that later steps read, so
				// they must be set before each argument string is built.
				component_Removed = "Microsoft.VCLibs.";
				folder_Removed = "Program Files\\WindowsApps";
				// DIR /A:D /B /S lists every subfolder path under the mounted WindowsApps folder,
				// and findstr /C: keeps paths containing the fragment as a literal substring
				// anywhere in the path. The ^ escapes the pipe so it runs inside the FOR's quoted
				// command rather than splitting the outer command line. "tokens=* delims= " puts
				// each whole line, spaces included, into %X. For each path, SetACL sets the owner
				// to S-1-5-32-544 (the built-in Administrators group), grants that group full
				// control recursively on containers and objects, and then RD /S /Q deletes the
				// folder.
				Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder), "\\"), folder_Removed), "\" ^| findstr /C:\""), component_Removed), "\"') DO "), Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "), Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
				Remove_Process.Start();
				// WaitForExit makes each cmd loop finish before folder_Removed and the arguments
				// are overwritten for the next step, so the three passes never overlap.
				Remove_Process.WaitForExit();
				// This is a registry path under the HKLM\WR8_Software key, not a folder in the
				// mount, so REG QUERY finds matches only while something is loaded at that key.
				folder_Removed = "HKLM\\WR8_Software\\Classes\\ActivatableClasses\\Package";
				// REG QUERY /S /K /F "*fragment*" searches key names only, recursively, with
				// wildcards on both sides. For example, "*Microsoft.VCLibs.*" matches any subkey
				// whose name contains that text. Each output line goes to %X. SetACL runs with -ot
				// reg to take ownership and grant full control, and then REG DELETE /F removes the
				// key without a prompt.
				Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed), "\" /S /K /F \"*"), component_Removed), "*\"') DO "), Folder_Apps), "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "), Folder_Apps), "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// The second registry pass repeats the same take-ownership-and-delete loop under
				// the AppxAllUserStore\Applications key.
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";
				Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed), "\" /S /K /F \"*"), component_Removed), "*\"') DO "), Folder_Apps), "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "), Folder_Apps), "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// Close runs only when all three passes succeed. If any step throws, the remaining
				// passes are skipped.
				Remove_Process.Close();
			}
			catch (Exception)
			{
				// Any exception from building arguments, starting the process, or waiting for it
				// ends up here. The method does not rethrow.
				RemoverApply_Error();
			}
			// This sits outside the try, so progress is reported whether the removal succeeded or
			// failed. totalCompo is passed as the percentage argument unchanged.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		/// <summary>
		/// Applies the same three-pass removal to names containing "Microsoft.XboxLIVEGames_". The
		/// underscore in the fragment means the package name must be followed directly by an
		/// underscore to match.
		/// </summary>
		private void RemoveAccessories_MetroUIXboxLIVEGames()
		{
			try
			{
				component_Removed = "Microsoft.XboxLIVEGames_";
				folder_Removed = "Program Files\\WindowsApps";
				// The folder pass matches this fragment anywhere in the full path returned by DIR
				// /S.
				Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder), "\\"), folder_Removed), "\" ^| findstr /C:\""), component_Removed), "\"') DO "), Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "), Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKLM\\WR8_Software\\Classes\\ActivatableClasses\\Package";
				// The key-name search wraps the fragment in wildcards, so keys containing
				// "Microsoft.XboxLIVEGames_" at any position are deleted.
				Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed), "\" /S /K /F \"*"), component_Removed), "*\"') DO "), Folder_Apps), "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "), Folder_Apps), "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";
				Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed), "\" /S /K /F \"*"), component_Removed), "*\"') DO "), Folder_Apps), "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "), Folder_Apps), "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception)
			{
				RemoverApply_Error();
			}
			// Progress is reported even if the catch block ran.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		/// <summary>
		/// Applies the same three-pass removal to names containing "Microsoft.ZuneMusic_".
		/// </summary>
		private void RemoveAccessories_MetroUIZuneMusic()
		{
			try
			{
				component_Removed = "Microsoft.ZuneMusic_";
				folder_Removed = "Program Files\\WindowsApps";
				// Folders matched here are taken over and then deleted with RD /S /Q. Quoting %X
				// keeps paths containing spaces intact.
				Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder), "\\"), folder_Removed), "\" ^| findstr /C:\""), component_Removed), "\"') DO "), Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "), Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKLM\\WR8_Software\\Classes\\ActivatableClasses\\Package";
				// Only key names are searched (/K), so values or data mentioning the package are
				// not matched.
				Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed), "\" /S /K /F \"*"), component_Removed), "*\"') DO "), Folder_Apps), "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "), Folder_Apps), "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";
				Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed), "\" /S /K /F \"*"), component_Removed), "*\"') DO "), Folder_Apps), "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "), Folder_Apps), "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception)
			{
				RemoverApply_Error();
			}
			// Progress is reported once per call, whatever the outcome.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		/// <summary>
		/// Applies the same three-pass removal to names containing "Microsoft.ZuneVideo_".
		/// </summary>
		private void RemoveAccessories_MetroUIZuneVideo()
		{
			try
			{
				component_Removed = "Microsoft.ZuneVideo_";
				folder_Removed = "Program Files\\WindowsApps";
				// The folder pass for this package starts from WR8_MountFolder joined with
				// "Program Files\WindowsApps".
				Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder), "\\"), folder_Removed), "\" ^| findstr /C:\""), component_Removed), "\"') DO "), Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "), Folder_Apps), "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKLM\\WR8_Software\\Classes\\ActivatableClasses\\Package";
				Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed), "\" /S /K /F \"*"), component_Removed), "*\"') DO "), Folder_Apps), "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "), Folder_Apps), "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Appx\\AppxAllUserStore\\Applications";
				// The last pass clears matching keys under AppxAllUserStore\Applications before
				// the process is closed.
				Remove_Process.StartInfo.Arguments = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed), "\" /S /K /F \"*"), component_Removed), "*\"') DO "), Folder_Apps), "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & "), Folder_Apps), "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception)
			{
				RemoverApply_Error();
			}
			// Progress is reported after the try/catch, as in the other removal methods.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		/// <summary>
		/// Chooses the multimedia removal method from the text of attribute index 1 of node i in
		/// Xml_Temp_BelraTro_List. The comparisons use == on strings, so they are exact and
		/// case-sensitive. A name that matches none of the listed strings does nothing. Every if is
		/// checked in turn, but the strings are all distinct, so at most one method runs per call.
		/// </summary>
		private void Element_RemoveMultimedia()
		{
			// The node and attribute are looked up again for each comparison. i must be a valid
			// index into the list, and the node must have at least two attributes.
			if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "DVD-Video Playback")
			{
				RemoveMultimedia_DVDVideoPlayback();
			}
			if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Codec - Indeo5")
			{
				RemoveMultimedia_CodecIndeo5();
			}
			if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Codec - MP3")
			{
				RemoveMultimedia_CodecMP3();
			}
			if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Codec - MP4")
			{
				RemoveMultimedia_CodecMP4();
			}
			if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Codec - MPEG2")
			{
				RemoveMultimedia_CodecMPEG2();
			}
			if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Codec - MPEG4")
			{
				RemoveMultimedia_CodecMPEG4();
			}
			if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Codec - WMA")
			{
				RemoveMultimedia_CodecWMA();
			}
			if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Codec - WMV")
			{
				RemoveMultimedia_CodecWMV();
			}
			if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "DirectX Diagnostic Tool")
			{
				RemoveMultimedia_DirectXDiagnosticTool();
			}
			if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Games Explorer")
			{
				RemoveMultimedia_GamesExplorer();
			}
			if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "MIDI Support")
			{
				RemoveMultimedia_MIDISupport();
			}
			// The four Mobile PC entries differ only by the text in parentheses, so each needs its
			// own full string.
			if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Mobile PC (Mobility Center)")
			{
				RemoveMultimedia_MobilePCMobilityCenter();
			}
			if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Mobile PC (Presentation)")
			{
				RemoveMultimedia_MobilePCPresentation();
			}
			if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Mobile PC (Sensors)")
			{
				RemoveMultimedia_MobilePCSensors();
			}
			if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Mobile PC (SideShow)")
			{
				RemoveMultimedia_MobilePCSideShow();
			}
			if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Photo Viewer")
			{
				RemoveMultimedia_PhotoViewer();
			}
			if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Speech")
			{
				RemoveMultimedia_Speech();
			}
			if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Media Center")
			{
				RemoveMultimedia_WindowsMediaCenter();
			}
			// Both long names must match the stored text exactly, including the parenthesised
			// abbreviations.
			if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows Optical Character Recognition (OCR)")
			{
				RemoveMultimedia_WindowsOCR();
			}
			if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows PlayTo")
			{
				RemoveMultimedia_WindowsPlayTo();
			}
			// This is the last check. If it does not match either, the method returns without
			// removing anything.
			if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Windows System Assessment Tool (WinSAT)")
			{
				RemoveMultimedia_WinSAT();
			}
		}
	}
}
