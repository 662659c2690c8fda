/*
 * Removes the German (0407) and Swiss (0807) keyboard entries from mounted registry hives and
 * system folders, and from the matching boot hives when boot mounting is enabled. The cleanup
 * helpers take no arguments, so each call is preceded by setting the shared fields
 * component_Removed and folder_Removed, and moving any assignment changes what a later call
 * receives. Each method reports progress with totalCompo once it finishes, whether or not a step
 * failed.
 */
using System;
using System.Windows.Forms;
using System.DirectoryServices;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		#region "Subroutines"
		/// <summary>
		/// Handles the 0407 locale: a MIME Rfc1766 value, manifests, two keyboard DLLs in both
		/// system folders, and registry entries in ControlSet001 and ControlSet002.
		/// </summary>
		void RemoveKeyboards_deDE()
		{
			Exception ex = null;
			string strErrorMessage = null;
			
			try
			{
				#region "keyboard_Removal"

				// The short code "0407" is set for the Rfc1766 value; the underscore form "0407_"
				// comes next for the manifest step.
				component_Removed = "0407";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
				Registry_Cleanup_Value();
				component_Removed = "0407_";
				Manifests_Cleanup();
				component_Removed = "KBDGR.DLL";
				// The path is relative with no drive letter, for example
				// Windows\System32\KBDGR.DLL, and the same file name is then used for SysWOW64.
				folder_Removed = @"Windows\System32\"+component_Removed+"";
				Files_Cleanup();
				folder_Removed = @"Windows\SysWOW64\"+component_Removed+"";
				Files_Cleanup();
				component_Removed = "KBDGR1.DLL";
				folder_Removed = @"Windows\System32\"+component_Removed+"";
				Files_Cleanup();
				folder_Removed = @"Windows\SysWOW64\"+component_Removed+"";
				Files_Cleanup();
				// The eight-digit form "00000407" is used as the value for all four DosKeybCodes
				// and Locale keys that follow.
				component_Removed = "00000407";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
				Registry_Cleanup_Value();
				// component_Removed now holds a full key path instead of the layout code, ending
				// in Keyboard Layouts\00000407.
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\"+component_Removed+"";
				Registry_Cleanup();
				component_Removed = "00000407";
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\"+component_Removed+"";
				Registry_Cleanup();

                #endregion

                // The boot pass runs only when the checkbox is ticked. It repeats the same
                // sequence against the WR8_Boot_ hives with the Boot_ helpers.
                if (ActivateBootMount.Checked)
				{
					#region "keyboard_Removal_Boot"

					component_Removed = "0407";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
					Boot_Registry_Cleanup_Value();
					component_Removed = "0407_";
					Boot_Manifests_Cleanup();
					component_Removed = "KBDGR.DLL";
					folder_Removed = @"Windows\System32\"+component_Removed+"";
					Boot_Files_Cleanup();
					folder_Removed = @"Windows\SysWOW64\"+component_Removed+"";
					Boot_Files_Cleanup();
					component_Removed = "KBDGR1.DLL";
					folder_Removed = @"Windows\System32\"+component_Removed+"";
					Boot_Files_Cleanup();
					folder_Removed = @"Windows\SysWOW64\"+component_Removed+"";
					Boot_Files_Cleanup();
					component_Removed = "00000407";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\"+component_Removed+"";
					Boot_Registry_Cleanup();
					component_Removed = "00000407";
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\"+component_Removed+"";
					Boot_Registry_Cleanup();
					
                    #endregion
                }
            }
			catch (Exception ex_1)
			{
				// An exception in any step skips all remaining steps, including the whole boot
				// pass, and control goes to RemoverApply_Error.
				ex = ex_1;
				strErrorMessage = "" + ex.Message + "";
				RemoverApply_Error();
			}
			// This sits outside the try block, so progress is reported after both success and
			// failure.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// This follows the same sequence as the 0407 method with 0807 codes, but it has no DLL
		/// file removal step. Only the Rfc1766 value, the manifests and the registry keys are
		/// handled.
		/// </summary>
		void RemoveKeyboards_Swiss()
		{
			Exception ex = null;
			string strErrorMessage = null;
			
			try
			{
				#region "keyboard_Removal"
				
				component_Removed = "0807";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
				Registry_Cleanup_Value();
				component_Removed = "0807_";
				Manifests_Cleanup();
				component_Removed = "00000807";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
				Registry_Cleanup_Value();
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\"+component_Removed+"";
				Registry_Cleanup();
				component_Removed = "00000807";
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\"+component_Removed+"";
				Registry_Cleanup();

                #endregion

                // The boot hive pass repeats only when boot mounting is checked, using the same
                // reset before the second Keyboard Layouts path.
                if (ActivateBootMount.Checked)
				{
					#region "keyboard_Removal_Boot"

					component_Removed = "0807";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
					Boot_Registry_Cleanup_Value();
					component_Removed = "0807_";
					Boot_Manifests_Cleanup();
					component_Removed = "00000807";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\"+component_Removed+"";
					Boot_Registry_Cleanup();
					component_Removed = "00000807";
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\"+component_Removed+"";
					Boot_Registry_Cleanup();
					
					#endregion
				}
				
			}
			catch (Exception ex_1)
			{
				ex = ex_1;
				strErrorMessage = "" + ex.Message + "";
				RemoverApply_Error();
			}
			// Progress is reported after the try/catch, so a failure part way through still counts
			// this method as done.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		#endregion

	}
}
