/*
 * Removes keyboard layouts and their locale entries, one method per locale, from registry trees
 * under HKEY_LOCAL_MACHINE\WR8_Software and WR8_System and from Windows folders, and repeats the
 * work on the WR8_Boot_ trees when ActivateBootMount is checked. Every step first sets the shared
 * fields component_Removed and folder_Removed and then calls a parameterless helper of the partial
 * class, so each assignment must come before the call that uses it, and whatever a step leaves in
 * those fields carries into the next step. Each method clears a MIME Rfc1766 value, manifests by
 * name prefix, keyboard DLLs where the locale has them, and values and keys under both
 * ControlSet001 and ControlSet002. All steps of a method share one try block, so the first
 * exception stops the rest of that method and calls RemoverApply_Error, and progress is reported
 * with totalCompo either way.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.DirectoryServices;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Removes the 0804 layout in three forms: the four-digit Rfc1766 value name, the 0804_
		/// manifest prefix and the eight-digit 00000804 layout id. No DLL is deleted for this
		/// locale, unlike csCZ and daDK.
		/// </summary>
		void RemoveKeyboards_zhCN()
		{
			// Everything up to the catch runs as one unit; an exception at any step leaves all
			// later steps undone, the whole boot branch included.
			try {
				component_Removed = "0804";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
				Registry_Cleanup_Value();
				// The trailing underscore sets this apart from the bare value name used just
				// above.
				component_Removed = "0804_";
				Manifests_Cleanup();
				
				// One value name, four locations: component_Removed stays 00000804 while
				// folder_Removed moves through DosKeybCodes and Nls\Locale in ControlSet001 and
				// then ControlSet002.
				component_Removed = "00000804";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
				Registry_Cleanup_Value();
				// The whole key path goes into component_Removed, so 00000804 becomes
				// HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00000804
				// before Registry_Cleanup is called.
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
				Registry_Cleanup();
				// This reset is required because the line above replaced the bare id with a full
				// path; concatenating again without it would give
				// ...\ControlSet002\Control\Keyboard
				// Layouts\HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\...\00000804.
				component_Removed = "00000804";
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
				Registry_Cleanup();
				
				// The boot branch starts by reassigning component_Removed, since the main part
				// left it holding the ControlSet002 key path.
				if (ActivateBootMount.Checked == true)
				{
					component_Removed = "0804";
					// Same steps as above, but against the WR8_Boot_ trees and through the Boot_
					// helpers.
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
					Boot_Registry_Cleanup_Value();
					component_Removed = "0804_";
					Boot_Manifests_Cleanup();
					
					component_Removed = "00000804";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
					component_Removed = "00000804";
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
				}
			} catch (Exception e) 	{
				string Error = "" + e.Message + "";
				RemoverApply_Error();
			}
			// Sits outside the try, so it runs after both success and failure; totalCompo is
			// passed as it stands and is not changed in this method.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// Same sequence as RemoveKeyboards_zhCN with 0404, 0404_ and 00000404 in place of the 0804
		/// forms; no DLL is removed here either.
		/// </summary>
		void RemoveKeyboards_zhTW()
		{
			try {
				component_Removed = "0404";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
				Registry_Cleanup_Value();
				component_Removed = "0404_";
				Manifests_Cleanup();
				
				// component_Removed must be set to the eight-digit id before these four value
				// removals; it still holds the 0404_ prefix from the manifest step.
				component_Removed = "00000404";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
				Registry_Cleanup_Value();
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
				Registry_Cleanup();
				// Same reset as in the zhCN method, needed before the ControlSet002 key path is
				// built.
				component_Removed = "00000404";
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
				Registry_Cleanup();
								
				// Mirrors the main part on the boot trees, again beginning with the four-digit
				// Rfc1766 name because component_Removed holds a key path at this point.
				if (ActivateBootMount.Checked == true)
				{
					component_Removed = "0404";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
					Boot_Registry_Cleanup_Value();
					component_Removed = "0404_";
					Boot_Manifests_Cleanup();
					
					component_Removed = "00000404";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
					component_Removed = "00000404";
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
				}
			} catch (Exception e) 	{
				string Error = "" + e.Message + "";
				RemoverApply_Error();
			}
			// Reached on both success and failure, as in the other methods.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// Croatian layout 041a; besides the steps common to every locale, it reads Temp.xml to
		/// decide whether the kbdcr manifest and KBDCR.DLL are removed too.
		/// </summary>
		void RemoveKeyboards_hrHR()
		{
			try {
				// The Rfc1766 name is given here in upper case (041A), while the manifest prefix
				// and layout ids below are written with a lower-case a.
				component_Removed = "041A";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
				Registry_Cleanup_Value();
				component_Removed = "041a_";
				Manifests_Cleanup();
				component_Removed = "windows-i..onal-keyboard-kbdcr";
				Manifests_Cleanup();
				
				// The kbdcr manifest and KBDCR.DLL are removed only when the "Slovenian" keyboard
				// entry has its third attribute set to "true", that is when Slovenian, which uses
				// the same layout, is removed too. The manifest named just above is removed in
				// every case.
				string slovenianKeyboardSelected = null;
				XmlDocument tempXml = new XmlDocument();
				// The file is read fresh from Folder_Apps on each call; if Load throws, the catch
				// skips everything after this point, including the registry cleanups below and the
				// boot branch.
				tempXml.Load("" + Folder_Apps + @"\Temp.xml");
				XmlNodeList nodes = tempXml.GetElementsByTagName("Element");
				for (int i = 0; i < nodes.Count; i++)
				{
					// Attributes are taken by position, not by name: the one at index 1 is
					// compared with Slovenian and the one at index 2 with true, both as exact,
					// case-sensitive string matches. The loop does not stop at the first match, so
					// several matching elements have the same effect as one.
					if (nodes.Item(i).Attributes.Item(1).InnerXml == "Slovenian" && nodes.Item(i).Attributes.Item(2).InnerXml == "true")
					{
						slovenianKeyboardSelected = "1";
					}
				}
				// The flag is a string: any value other than "1", including null when no element
				// matched, skips the KBDCR removal.
				if (slovenianKeyboardSelected == "1")
				{
					component_Removed = "kbdcr_";
					Manifests_Cleanup();
					component_Removed = "KBDCR.DLL";
					// folder_Removed is built from the file name just set, so this gives
					// Windows\System32\KBDCR.DLL and the next assignment gives
					// Windows\SysWOW64\KBDCR.DLL; the DLL name must be assigned first.
					folder_Removed = @"Windows\System32\" + component_Removed + "";
					Files_Cleanup();
					folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
					Files_Cleanup();
				}
				// Cleared so that the boot branch decides from its own read of Temp.xml; without
				// it, a "1" left from here would carry into the boot check even if that read found
				// no match.
				slovenianKeyboardSelected = null;

				// The layout id is set anew because component_Removed holds the last file name;
				// from here the steps match the other locales.
				component_Removed = "0000041a";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
				Registry_Cleanup_Value();
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
				Registry_Cleanup();
				component_Removed = "0000041a";
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
				Registry_Cleanup();
				
				// Boot branch for 041a, with the same Slovenian check repeated inside it.
				if (ActivateBootMount.Checked == true)
				{
					component_Removed = "041A";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
					Boot_Registry_Cleanup_Value();
					component_Removed = "041a_";
					Boot_Manifests_Cleanup();
					
					// Temp.xml is loaded again into a separate document and the same positional
					// test repeated, so the boot decision rests on the file's content at this
					// moment.
					XmlDocument bootTempXml = new XmlDocument();
					bootTempXml.Load("" + Folder_Apps + @"\Temp.xml");
					XmlNodeList nodes2 = bootTempXml.GetElementsByTagName("Element");
					for (int i = 0; i < nodes2.Count; i++)
					{
						if (nodes2.Item(i).Attributes.Item(1).InnerXml == "Slovenian" && nodes2.Item(i).Attributes.Item(2).InnerXml == "true")
						{
							slovenianKeyboardSelected = "1";
						}
					}
					if (slovenianKeyboardSelected == "1")
					{
						// Boot_Manifests_Cleanup and Boot_Files_Cleanup receive the same prefix
						// and relative System32 and SysWOW64 paths as the main part.
						component_Removed = "kbdcr_";
						Boot_Manifests_Cleanup();
						component_Removed = "KBDCR.DLL";
						folder_Removed = @"Windows\System32\" + component_Removed + "";
						Boot_Files_Cleanup();
						folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
						Boot_Files_Cleanup();
					}
					slovenianKeyboardSelected = null;
					
					component_Removed = "0000041a";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					
					// component_Removed still holds 0000041a here because the value removals above
					// changed only folder_Removed.
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
					component_Removed = "0000041a";
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
				}
			} catch (Exception e) 	{
				string Error = "" + e.Message + "";
				RemoverApply_Error();
			}
			// Reached on both success and failure, as in the other methods.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// Czech locale 0405 with three layout variants, 00000405, 00010405 and 00020405, and three
		/// DLLs, KBDCZ.DLL, KBDCZ1.DLL and KBDCZ2.DLL, each deleted from System32 and SysWOW64.
		/// </summary>
		void RemoveKeyboards_csCZ()
		{
			try {
				component_Removed = "0405";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
				Registry_Cleanup_Value();
				component_Removed = "0405_";
				Manifests_Cleanup();
				// Each DLL name is set once and used for both folders; folder_Removed is rebuilt
				// from component_Removed, so the name assignment must come before each pair of
				// paths.
				component_Removed = "KBDCZ.DLL";
				folder_Removed = @"Windows\System32\" + component_Removed + "";
				Files_Cleanup();
				folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
				Files_Cleanup();
				component_Removed = "KBDCZ1.DLL";
				folder_Removed = @"Windows\System32\" + component_Removed + "";
				Files_Cleanup();
				folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
				Files_Cleanup();
				component_Removed = "KBDCZ2.DLL";
				folder_Removed = @"Windows\System32\" + component_Removed + "";
				Files_Cleanup();
				folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
				Files_Cleanup();
				
				// Each of the three variants runs the same block: four value removals, then the
				// Keyboard Layouts key in ControlSet001 and ControlSet002.
				component_Removed = "00000405";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
				Registry_Cleanup_Value();
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
				Registry_Cleanup();
				component_Removed = "00000405";
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
				Registry_Cleanup();
				
				// Reassigning the id is needed here, since component_Removed still holds the
				// ControlSet002 key path of the previous variant.
				component_Removed = "00010405";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
				Registry_Cleanup_Value();
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
				Registry_Cleanup();
				component_Removed = "00010405";
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
				Registry_Cleanup();
				
				// Third variant, same block; if a step of an earlier variant threw, this one is
				// never reached.
				component_Removed = "00020405";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
				Registry_Cleanup_Value();
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
				Registry_Cleanup();
				component_Removed = "00020405";
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
				Registry_Cleanup();
				
				// In the boot branch the DLL deletions come before the registry work, in the same
				// order as the main part.
				if (ActivateBootMount.Checked == true)
				{
					component_Removed = "0405";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
					Boot_Registry_Cleanup_Value();
					component_Removed = "0405_";
					Boot_Manifests_Cleanup();
					
					// Same three DLLs and the same relative paths, handed to Boot_Files_Cleanup.
					component_Removed = "KBDCZ.DLL";
					folder_Removed = @"Windows\System32\" + component_Removed + "";
					Boot_Files_Cleanup();
					folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
					Boot_Files_Cleanup();
					component_Removed = "KBDCZ1.DLL";
					folder_Removed = @"Windows\System32\" + component_Removed + "";
					Boot_Files_Cleanup();
					folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
					Boot_Files_Cleanup();
					component_Removed = "KBDCZ2.DLL";
					folder_Removed = @"Windows\System32\" + component_Removed + "";
					Boot_Files_Cleanup();
					folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
					Boot_Files_Cleanup();
					
					
					// The three variants are cleared again on the boot trees, each with its own
					// reset before the ControlSet002 key.
					component_Removed = "00000405";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
					component_Removed = "00000405";
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
					
					component_Removed = "00010405";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
					component_Removed = "00010405";
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
					
					// Last boot variant; after it component_Removed is left holding the
					// ControlSet002 key path for 00020405.
					component_Removed = "00020405";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
					component_Removed = "00020405";
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
				}
			} catch (Exception e) 	{
				string Error = "" + e.Message + "";
				RemoverApply_Error();
			}
			// Reached on both success and failure, as in the other methods.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// Danish locale 0406 with one layout, 00000406, and one DLL, KBDDA.DLL, removed from
		/// System32 and SysWOW64.
		/// </summary>
		void RemoveKeyboards_daDK()
		{
			try {
				component_Removed = "0406";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
				Registry_Cleanup_Value();
				component_Removed = "0406_";
				Manifests_Cleanup();
				// The DLL steps come after the manifest step and before the layout id is set, so
				// component_Removed is switched from the prefix to the file name here.
				component_Removed = "KBDDA.DLL";
				folder_Removed = @"Windows\System32\" + component_Removed + "";
				Files_Cleanup();
				folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
				Files_Cleanup();
				
				// The layout id replaces the DLL name still in component_Removed.
				component_Removed = "00000406";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
				Registry_Cleanup_Value();
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
				Registry_Cleanup();
				component_Removed = "00000406";
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
				Registry_Cleanup();

				// Boot branch with the same DLL and registry steps on the WR8_Boot_ trees.
				if (ActivateBootMount.Checked == true)
				{
					component_Removed = "0406";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
					Boot_Registry_Cleanup_Value();
					component_Removed = "0406_";
					Boot_Manifests_Cleanup();
					
					component_Removed = "KBDDA.DLL";
					folder_Removed = @"Windows\System32\" + component_Removed + "";
					Boot_Files_Cleanup();
					folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
					Boot_Files_Cleanup();
					
					component_Removed = "00000406";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
					component_Removed = "00000406";
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
				}
			} catch (Exception e) 	{
				string Error = "" + e.Message + "";
				RemoverApply_Error();
			}
			// Reached on both success and failure, as in the other methods.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
	}
}
