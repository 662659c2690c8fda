/*
 * Removes keyboard-layout and locale entries for three language groups by driving shared cleanup
 * routines through two form fields. Each step sets component_Removed (an id, a manifest prefix, a
 * file name or a full key path) and, where needed, folder_Removed (a key path or a relative file
 * path). It then calls a cleanup routine that takes no arguments, so the values assigned just
 * before a call are what set it apart from the next. The targets are the WR8_Software and
 * WR8_System hives under HKEY_LOCAL_MACHINE and DLLs under System32 and SysWOW64. When
 * ActivateBootMount is checked, the same sequence is repeated against the WR8_Boot_ hives through
 * the Boot_ routines. An exception skips the rest of that method and goes to RemoverApply_Error,
 * and each method then reports totalCompo to bGW_RemoverApply.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Handles the MIME ids 080C and 0813, four manifest prefixes and two DLLs in both system
		/// folders. It then handles three layout ids, 0000080c, 00000813 and 0001080c. Each layout
		/// id is cleared from DosKeybCodes and Nls\Locale in both control sets before its Keyboard
		/// Layouts key is removed.
		/// </summary>
		private void RemoveKeyboards_Belgian() // Belgian new components
		{
			// error and errorMessage are assigned only in the catch block below; on success both
			// stay null.
			Exception error = null;
			
			string errorMessage = null;
			// One try spans both the main and the boot section, so a failure at any step skips
			// every later step in this method, including the whole boot section; nothing already
			// removed is restored here.
			try
			{
				// Registry_Cleanup_Value receives a pair: the id in component_Removed and the key
				// path in folder_Removed, here 080C with the Rfc1766 key of the WR8_Software hive.
				component_Removed = "080C";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
				// The routine takes no arguments, so order matters: both fields must hold this
				// step's values before the call, and no later assignment may be moved above it.
				Registry_Cleanup_Value();
				component_Removed = "0813";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
				Registry_Cleanup_Value();
				// Manifests_Cleanup is given only component_Removed; folder_Removed still holds
				// the Rfc1766 key from the previous step and is not reset. The trailing underscore
				// is part of each string passed, as in 080c_ and kbdbe_.
				component_Removed = "080c_";
				Manifests_Cleanup();
				component_Removed = "0813_";
				Manifests_Cleanup();
				component_Removed = "1080c_";
				Manifests_Cleanup();
				component_Removed = "kbdbe_";
				Manifests_Cleanup();
				// File steps set the bare name first and then build a path with no drive or root:
				// KBDBE.DLL becomes Windows\System32\KBDBE.DLL.
				component_Removed = "KBDBE.DLL";
				folder_Removed = @"Windows\System32\" + component_Removed + "";
				Files_Cleanup();
				// component_Removed is unchanged, so only the folder prefix differs between the
				// System32 and SysWOW64 calls for the same DLL.
				folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
				Files_Cleanup();
				component_Removed = "KBDBENE.DLL";
				folder_Removed = @"Windows\System32\" + component_Removed + "";
				Files_Cleanup();
				folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
				Files_Cleanup();
				// From here each layout id gets six calls. Four value calls target DosKeybCodes
				// and Nls\Locale in ControlSet001 and ControlSet002, then two key calls target
				// Keyboard Layouts in both control sets.
				component_Removed = "0000080c";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
				Registry_Cleanup_Value();
				// Nls\Locale is given the same id as DosKeybCodes; across these four calls only
				// folder_Removed changes while component_Removed stays 0000080c.
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
				Registry_Cleanup_Value();
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
				Registry_Cleanup_Value();
				// For Registry_Cleanup the whole key path is carried in component_Removed,
				// replacing the id: 0000080c becomes
				// HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\0000080c.
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
				Registry_Cleanup();
				// The id has to be restored because the line above replaced it with a full path.
				// Without this, the next line would build ...Keyboard
				// Layouts\HKEY_LOCAL_MACHINE\WR8_System\...\0000080c.
				component_Removed = "0000080c";
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
				Registry_Cleanup();
				// The next id is assigned as a bare value because component_Removed still holds
				// the ControlSet002 key path left by the previous call.
				component_Removed = "00000813";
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
				component_Removed = "00000813";
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
				Registry_Cleanup();
				// Third layout id, treated with the same six calls as 0000080c and 00000813.
				component_Removed = "0001080c";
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
				component_Removed = "0001080c";
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed +"";
				Registry_Cleanup();
				//end
				if (ActivateBootMount.Checked)
				{
					// This runs only when ActivateBootMount is checked. The same ids and relative file
					// paths are reused; only the hive names change from WR8_ to WR8_Boot_, and
					// each call goes to its Boot_ counterpart.
					component_Removed = "080C";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
					Boot_Registry_Cleanup_Value();
					component_Removed = "0813";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
					Boot_Registry_Cleanup_Value();
					component_Removed = "080c_";
					Boot_Manifests_Cleanup();
					component_Removed = "0813_";
					Boot_Manifests_Cleanup();
					component_Removed = "1080c_";
					Boot_Manifests_Cleanup();
					component_Removed = "kbdbe_";
					Boot_Manifests_Cleanup();
					component_Removed = "KBDBE.DLL";
					folder_Removed = @"Windows\System32\" + component_Removed + "";
					Boot_Files_Cleanup();
					folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
					Boot_Files_Cleanup();
					component_Removed = "KBDBENE.DLL";
					folder_Removed = @"Windows\System32\" + component_Removed + "";
					Boot_Files_Cleanup();
					folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
					Boot_Files_Cleanup();
					component_Removed = "0000080c";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					// As in the main section, the id is replaced by a full WR8_Boot_System key
					// path and restored on the next line before the ControlSet002 key is built.
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
					component_Removed = "0000080c";
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
					component_Removed = "00000813";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					// With escaped backslashes this plain string is the same path as the verbatim
					// strings around it.
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
					component_Removed = "00000813";
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
					component_Removed = "0001080c";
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
					component_Removed = "0001080c";
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed +"";
					Boot_Registry_Cleanup();
					//end
				}
			}
			catch (Exception ex)
			{
				// Any exception thrown by a step lands here; the remaining steps of this method
				// are skipped and RemoverApply_Error runs.
				error = ex;
				errorMessage = ""+error.Message+"";
				RemoverApply_Error();
			}
			// This sits outside the try, so totalCompo is reported after success and after a
			// handled failure alike; an exception from ReportProgress itself is not caught here.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		
		/// <summary>
		/// Handles the id 0402 with one MIME value and one manifest prefix, plus four DLLs in each
		/// system folder. It then handles five layout ids, each given the same six registry calls
		/// as the Belgian layouts.
		/// </summary>
		private void RemoveKeyboards_bgBG() /// bulgarian new components
		{
			Exception error = null;
			
			string errorMessage = null;
			// As in the Belgian method, one try spans both the main and the boot section.
			try
			{
				// Only one Rfc1766 value is cleared here, against two in the Belgian method.
				component_Removed = "0402";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
				Registry_Cleanup_Value();
				component_Removed = "0402_";
				Manifests_Cleanup();
				// KBDBU, KBDBGPH, KBDBULG and KBDBGPH1 each get a System32 and a SysWOW64 call,
				// eight file calls in all.
				component_Removed = "KBDBU.DLL";
				folder_Removed = @"Windows\System32\" + component_Removed + "";
				Files_Cleanup();
				folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
				Files_Cleanup();
				component_Removed = "KBDBGPH.DLL";
				folder_Removed = @"Windows\System32\" + component_Removed + "";
				Files_Cleanup();
				folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
				Files_Cleanup();
				component_Removed = "KBDBULG.DLL";
				folder_Removed = @"Windows\System32\" + component_Removed + "";
				Files_Cleanup();
				folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
				Files_Cleanup();
				component_Removed = "KBDBGPH1.DLL";
				folder_Removed = @"Windows\System32\" + component_Removed + "";
				Files_Cleanup();
				folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
				Files_Cleanup();
				// The five layout ids 00000402 to 00040402 differ only in their fourth digit, 0 to
				// 4. Each block sets the bare id, makes four value calls, then builds the two
				// Keyboard Layouts paths for its two key calls.
				component_Removed = "00000402";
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
				// The bare id is restored before the ControlSet002 key is built, because the line
				// above left the ControlSet001 key path in component_Removed.
				component_Removed = "00000402";
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
				Registry_Cleanup();
				// The same six-call pattern follows for 00010402, then 00020402, 00030402 and
				// 00040402.
				component_Removed = "00010402";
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
				component_Removed = "00010402";
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
				Registry_Cleanup();
				component_Removed = "00020402";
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
				component_Removed = "00020402";
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
				Registry_Cleanup();
				component_Removed = "00030402";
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
				component_Removed = "00030402";
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
				Registry_Cleanup();
				component_Removed = "00040402";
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
				component_Removed = "00040402";
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
				// After this call component_Removed holds the ControlSet002 key path for 00040402
				// and folder_Removed the ControlSet002 Nls\Locale path. The boot section reassigns
				// both before it uses them.
				Registry_Cleanup();
				//end
				if (ActivateBootMount.Checked)
				{
					// The boot section repeats the main one step for step, with WR8_Boot_ hive
					// names and the Boot_ routines. The relative file paths are the same as in the
					// main section.
					component_Removed = "0402";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
					Boot_Registry_Cleanup_Value();
					component_Removed = "0402_";
					Boot_Manifests_Cleanup();
					component_Removed = "KBDBU.DLL";
					folder_Removed = @"Windows\System32\" + component_Removed + "";
					Boot_Files_Cleanup();
					folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
					Boot_Files_Cleanup();
					component_Removed = "KBDBGPH.DLL";
					folder_Removed = @"Windows\System32\" + component_Removed + "";
					Boot_Files_Cleanup();
					folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
					Boot_Files_Cleanup();
					component_Removed = "KBDBULG.DLL";
					folder_Removed = @"Windows\System32\" + component_Removed + "";
					Boot_Files_Cleanup();
					folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
					Boot_Files_Cleanup();
					component_Removed = "KBDBGPH1.DLL";
					folder_Removed = @"Windows\System32\" + component_Removed + "";
					Boot_Files_Cleanup();
					folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
					Boot_Files_Cleanup();
					// Boot layout ids follow the same order and the same restore-after-path
					// pattern as the main section.
					component_Removed = "00000402";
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
					component_Removed = "00000402";
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
					component_Removed = "00010402";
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
					component_Removed = "00010402";
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
					component_Removed = "00020402";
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
					component_Removed = "00020402";
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
					component_Removed = "00030402";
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
					component_Removed = "00030402";
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
					component_Removed = "00040402";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					// With escaped backslashes this plain string is the same path as the verbatim
					// strings around it.
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
					component_Removed = "00040402";
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
					//end
				}
			}
			catch (Exception ex)
			{
				// A failure in either section ends the method here, so later ids and any boot
				// steps not yet reached are left in place.
				error = ex;
				errorMessage = ""+error.Message+"";
				RemoverApply_Error();
			}
			// Runs on both success and failure, reporting totalCompo, which this method does not
			// change.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		
		/// <summary>
		/// Handles the single id 0C04 with one MIME value, one manifest prefix and one layout id,
		/// 00000c04. There are no file steps, so folder_Removed is only ever set to registry key
		/// paths here.
		/// </summary>
		private void RemoveKeyboards_zhHK() /// chinese HK new components
		{
			Exception error = null;
			
			string errorMessage = null;
			try
			{
				component_Removed = "0C04";
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
				Registry_Cleanup_Value();
				// The manifest prefix is lower case (0c04_) while the MIME id above is upper case
				// (0C04); each is passed exactly as written.
				component_Removed = "0c04_";
				Manifests_Cleanup();
				// The layout id gets the same four value calls and two key calls as the other
				// languages.
				component_Removed = "00000c04";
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
				// The bare id is restored because the line above replaced it with the
				// ControlSet001 key path.
				component_Removed = "00000c04";
				component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
				Registry_Cleanup();
				//end
				if (ActivateBootMount.Checked)
				{
					// The boot section repeats the three steps above against the WR8_Boot_Software
					// and WR8_Boot_System hives.
					component_Removed = "0C04";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
					Boot_Registry_Cleanup_Value();
					component_Removed = "0c04_";
					Boot_Manifests_Cleanup();
					component_Removed = "00000c04";
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					// With escaped backslashes this plain string is the same path as the verbatim
					// strings around it.
					folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
					Boot_Registry_Cleanup_Value();
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
					component_Removed = "00000c04";
					component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
					Boot_Registry_Cleanup();
					//end
				}
			}
			catch (Exception ex)
			{
				// An exception here skips any remaining main or boot steps for 0C04 before
				// RemoverApply_Error runs.
				error = ex;
				errorMessage = ""+error.Message+"";
				RemoverApply_Error();
			}
			// Reached whether or not the try completed, so progress is always reported once per
			// call of this method.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
	}
}
