/*
 * Removes a fixed set of keyboard layout entries from registry hives and file trees reached
 * through the WR8_ prefixed paths, with one method per layout group. Each step sets the shared
 * fields component_Removed and folder_Removed and then calls a helper that takes no arguments, so
 * the order of assignment before each call matters. Every group runs against the WR8_Software and
 * WR8_System paths first. It runs again against the WR8_Boot_ paths through the Boot_ helpers when
 * the ActivateBootMount box is checked. Both methods end by reporting totalCompo through the
 * bGW_RemoverApply worker, whether or not a step threw.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.AccessControl;
using Microsoft.Win32;
using System.Drawing.Text;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        // *************************** Remover_Part_3 *************************** //

        #region - RemoveKeyboards_elGR

        private void RemoveKeyboards_elGR()
        {
            // The worker is only used after the try/catch, to report progress once the whole
            // removal sequence has finished or failed.
            BackgroundWorker worker = (BackgroundWorker)this.bGW_RemoverApply;
            // This is compared with ActivateBootMount.Checked further down, so the boot-mounted
            // block runs only when the box is checked.
            bool mount = true;
            Exception t_Exception = null;
            string t = null;

            // An exception from any helper jumps straight to the catch, so every later step in
            // this method is skipped, including the whole boot-mounted block; steps already done
            // are not undone.
            try
            {
                //******************* Registry *******************//
                //******************* 00000408 *******************//
                //******** KBDHE / KBDHE220 / KBDHE319 *********//
                //******** KBDHELA2 / KBDHELA3 / BDGKL *********//
                //******** KBDHEPT *********//

                component_Removed = "0408";
                // For this call folder_Removed holds the key path and component_Removed holds the
                // short name "0408", unlike the Registry_Cleanup calls below, which take a full
                // key path in component_Removed.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();
                // Only component_Removed changes here; folder_Removed still holds the Rfc1766 key
                // path from the previous step when Manifests_Cleanup runs.
                component_Removed = "0408_";
                Manifests_Cleanup();
                // Each file step builds a relative path without a drive letter from the DLL name,
                // e.g. "KBDHE.DLL" gives "Windows\System32\KBDHE.DLL", and the same name is then
                // tried under SysWOW64, so each DLL gets two Files_Cleanup calls.
                component_Removed = "KBDHE.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();
                // This reuses component_Removed unchanged, so the SysWOW64 path always names the
                // same DLL as the System32 step just before it.
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "KBDHE220.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "KBDHE319.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "KBDHELA2.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "KBDHELA3.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Files_Cleanup();
                
                component_Removed = "BDGKL.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Files_Cleanup();

                // This is the last of the seven DLL names handled as file pairs; from here on
                // component_Removed holds layout identifiers rather than file names.
                component_Removed = "KBDHEPT.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Files_Cleanup();

                // The same identifier stays in component_Removed for the four value calls that
                // follow. Only folder_Removed changes between them, so a single name is cleared
                // from each of the four keys.
                component_Removed = "00000408";
                // ControlSet001 and ControlSet002 are handled by separate calls, so the entry is
                // cleared from both sets even when only one of them holds it.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                
                // The Nls\Locale key gets the same identifier as the DosKeybCodes key above, again
                // once per control set.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();
                
                // component_Removed is overwritten with a full key path built from its current
                // value, e.g. "00000408" becomes
                // "HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\00000408".
                // Registry_Cleanup is then called with that path and with folder_Removed left at
                // the Nls\Locale path.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
                Registry_Cleanup();
                component_Removed = "00000408";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                Registry_Cleanup();

                //******************* 00010408 *******************//
                //******** KBDHE / KBDHE220 / KBDHE319 *********//
                //******** KBDHELA2 / KBDHELA3 / BDGKL *********//
                //******** KBDHEPT *********//

                component_Removed = "00010408";
                // From this identifier on, each section touches only the DosKeybCodes, Nls\Locale
                // and Keyboard Layouts entries; the MIME, manifest and DLL steps appear only in
                // the 00000408 section.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();

                // This is the same rebuild as in the first section: component_Removed becomes the
                // ControlSet001 key path for 00010408, so the next line has to restore the bare
                // identifier.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
                Registry_Cleanup();
                // This restores the bare identifier so that the ControlSet002 path gets a single
                // "00010408" at its end.
                component_Removed = "00010408";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                Registry_Cleanup();

                //******************* 00020408 *******************//
                //******** KBDHE / KBDHE220 / KBDHE319 *********//
                //******** KBDHELA2 / KBDHELA3 / BDGKL *********//
                //******** KBDHEPT *********//

                component_Removed = "00020408";
                // Each new section assigns component_Removed afresh before its first call, so the
                // full ControlSet002 path left over from the previous section never reaches these
                // value calls.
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
                // This reset follows the same pattern and is needed for the same reason as in the
                // sections above; a mistyped identifier here would leave the two control sets
                // cleaned of different keys.
                component_Removed = "00020408";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                Registry_Cleanup();

                //******************* 00030408 *******************//
                //******** KBDHE / KBDHE220 / KBDHE319 *********//
                //******** KBDHELA2 / KBDHELA3 / BDGKL *********//
                //******** KBDHEPT *********//

                component_Removed = "00030408";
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
                // The reset and the value assigned two lines earlier must match, or ControlSet001
                // and ControlSet002 would be cleared of different Keyboard Layouts subkeys.
                component_Removed = "00030408";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                Registry_Cleanup();
                
                //******************* 00040408 *******************//
                //******** KBDHE / KBDHE220 / KBDHE319 *********//
                //******** KBDHELA2 / KBDHELA3 / BDGKL *********//
                //******** KBDHEPT *********//

                component_Removed = "00040408";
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
                // This reset has to match the identifier assigned at the start of this section for
                // the same reason: both control sets must end up missing the same subkey.
                component_Removed = "00040408";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                Registry_Cleanup();

                //******************* 00050408 *******************//
                //******** KBDHE / KBDHE220 / KBDHE319 *********//
                //******** KBDHELA2 / KBDHELA3 / BDGKL *********//
                //******** KBDHEPT *********//

                component_Removed = "00050408";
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
                // This line follows the same reset pattern; seven identifiers in total, from
                // 00000408 to 00060408, go through the identical six-call registry sequence.
                component_Removed = "00050408";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                Registry_Cleanup();

                //******************* 00060408 *******************//
                //******** KBDHE / KBDHE220 / KBDHE319 *********//
                //******** KBDHELA2 / KBDHELA3 / BDGKL *********//
                //******** KBDHEPT *********//

                component_Removed = "00060408";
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
                // This is the last identifier in the first pass. After the next call
                // component_Removed holds a full ControlSet002 path, but the boot block assigns it
                // again before its first helper call.
                component_Removed = "00060408";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                Registry_Cleanup();

                //*********************** Boot Mounted System **********************//

                if (ActivateBootMount.Checked == mount)
                {
                    //******************* 00000408 *******************//
                    //******** KBDHE / KBDHE220 / KBDHE319 *********//
                    //******** KBDHELA2 / KBDHELA3 / BDGKL *********//
                    //******** KBDHEPT *********//

                    component_Removed = "0408";
                // The boot pass repeats the whole first pass with WR8_Boot_Software and
                // WR8_Boot_System in place of WR8_Software and WR8_System, and with the Boot_
                // counterpart of each helper.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                Boot_Registry_Cleanup_Value();
                // As in the first pass, only the name changes here and folder_Removed still points
                // at the boot Rfc1766 key when Boot_Manifests_Cleanup runs.
                component_Removed = "0408_";
                Boot_Manifests_Cleanup();
                component_Removed = "KBDHE.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                // The relative file paths are exactly the same strings as in the first pass, so
                // any difference in which files are reached comes from Boot_Files_Cleanup rather
                // than from the path built here.
                Boot_Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Boot_Files_Cleanup();

                component_Removed = "KBDHE220.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Boot_Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Boot_Files_Cleanup();

                component_Removed = "KBDHE319.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Boot_Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Boot_Files_Cleanup();

                component_Removed = "KBDHELA2.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Boot_Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Boot_Files_Cleanup();

                component_Removed = "KBDHELA3.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Boot_Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Boot_Files_Cleanup();

                component_Removed = "BDGKL.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Boot_Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Boot_Files_Cleanup();

                component_Removed = "KBDHEPT.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Boot_Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Boot_Files_Cleanup();

                // The boot-side registry steps for each identifier use the same DosKeybCodes,
                // Nls\Locale and Keyboard Layouts sequence as in the first pass, under the
                // WR8_Boot_System root.
                component_Removed = "00000408";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Boot_Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Boot_Registry_Cleanup_Value();
                
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                Boot_Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                Boot_Registry_Cleanup_Value();
                
                // This builds the full boot key path from the identifier, e.g.
                // "...\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\00000408", and
                // therefore destroys the bare identifier.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
                Boot_Registry_Cleanup();
                // This reset is needed for the same reason as in the first pass; without it the
                // ControlSet002 boot path would contain a second, nested key path.
                component_Removed = "00000408";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                Boot_Registry_Cleanup();

                    //******************* 00010408 *******************//
                    //******** KBDHE / KBDHE220 / KBDHE319 *********//
                    //******** KBDHELA2 / KBDHELA3 / BDGKL *********//
                    //******** KBDHEPT *********//

                    component_Removed = "00010408";
                // In the boot pass too, only the 00000408 section removes MIME, manifest and DLL
                // entries; the later identifiers touch the registry alone.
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
                component_Removed = "00010408";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                Boot_Registry_Cleanup();

                    //******************* 00020408 *******************//
                    //******** KBDHE / KBDHE220 / KBDHE319 *********//
                    //******** KBDHELA2 / KBDHELA3 / BDGKL *********//
                    //******** KBDHEPT *********//

                    component_Removed = "00020408";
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
                // The reset here follows the same rule: whatever component_Removed holds at the
                // moment of concatenation becomes the last part of the key path.
                component_Removed = "00020408";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                Boot_Registry_Cleanup();

                    //******************* 00030408 *******************//
                    //******** KBDHE / KBDHE220 / KBDHE319 *********//
                    //******** KBDHELA2 / KBDHELA3 / BDGKL *********//
                    //******** KBDHEPT *********//

                    component_Removed = "00030408";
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
                // This reset keeps the ControlSet002 boot key for 00030408 in line with the
                // ControlSet001 key removed just above.
                component_Removed = "00030408";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                Boot_Registry_Cleanup();

                    //******************* 00040408 *******************//
                    //******** KBDHE / KBDHE220 / KBDHE319 *********//
                    //******** KBDHELA2 / KBDHELA3 / BDGKL *********//
                    //******** KBDHEPT *********//

                    component_Removed = "00040408";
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
                // This reset serves the same purpose for 00040408 before its ControlSet002 boot
                // key is built.
                component_Removed = "00040408";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                Boot_Registry_Cleanup();

                    //******************* 00050408 *******************//
                    //******** KBDHE / KBDHE220 / KBDHE319 *********//
                    //******** KBDHELA2 / KBDHELA3 / BDGKL *********//
                    //******** KBDHEPT *********//

                    component_Removed = "00050408";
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
                // This reset serves the same purpose for 00050408 before its ControlSet002 boot
                // key is built.
                component_Removed = "00050408";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                Boot_Registry_Cleanup();

                    //******************* 00060408 *******************//
                    //******** KBDHE / KBDHE220 / KBDHE319 *********//
                    //******** KBDHELA2 / KBDHELA3 / BDGKL *********//
                    //******** KBDHEPT *********//

                    component_Removed = "00060408";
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
                // This is the last reset of the boot pass; after the next call nothing else in the
                // method reads component_Removed or folder_Removed.
                component_Removed = "00060408";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                Boot_Registry_Cleanup();
            }
            }
            catch (Exception e)
            {
                // The exception and its message are only kept in locals; RemoverApply_Error takes
                // no arguments, and control then falls through to the progress report.
                t_Exception = e;
                t = "" + e.Message + "";
                RemoverApply_Error();
            }

            // This runs after both a normal finish and a caught exception, so the worker reports
            // totalCompo once per call either way. BackgroundWorker.ReportProgress throws
            // InvalidOperationException if the worker does not have WorkerReportsProgress enabled.
            worker.ReportProgress(totalCompo);
        }
        #endregion

        #region - RemoveKeyboards_heIL

        /// <summary>
        /// This method follows the same shape as RemoveKeyboards_elGR, but with a single identifier
        /// and a single DLL: one MIME value, one manifest name, one DLL pair and one set of six
        /// registry calls per pass.
        /// </summary>
        private void RemoveKeyboards_heIL()
        {
            // Here too, the worker is only used for the progress report at the end of the method.
            BackgroundWorker worker = (BackgroundWorker)this.bGW_RemoverApply;
            // As above, the boot-mounted block below runs only while ActivateBootMount.Checked is
            // true.
            bool mount = true;
            Exception t_Exception = null;
            string t = null;

            // A failure at any step skips the rest of the method, including the boot pass, and
            // goes on to the error call and the progress report.
            try
            {
                //******************* Keyboard Layout Hebrew Standard 040d *******************//

                component_Removed = "040D";
                // The MIME value name is given as "040D" in upper case, while the manifest and
                // layout steps below use a lower-case "040d"; each string is passed to its helper
                // exactly as written.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766";
                Registry_Cleanup_Value();
                // folder_Removed still holds the Rfc1766 key path from the step above when
                // Manifests_Cleanup is called with the "040d_" name.
                component_Removed = "040d_";
                Manifests_Cleanup();
                // KBDHEB.DLL is the only file handled for this group, once under System32 and once
                // under SysWOW64.
                component_Removed = "KBDHEB.DLL";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Files_Cleanup();

                // This identifier is used for the two DosKeybCodes calls and the two Nls\Locale
                // calls before it is turned into a key path.
                component_Removed = "0000040d";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                Registry_Cleanup_Value();
               
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Nls\Locale";
                Registry_Cleanup_Value();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Nls\Locale";
                Registry_Cleanup_Value();

                // After this line component_Removed holds
                // "HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\0000040d",
                // so the bare identifier has to be restored before the ControlSet002 path is
                // built.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
                Registry_Cleanup();
                // Without this reset the ControlSet002 key path would end in a nested copy of the
                // full ControlSet001 path instead of "0000040d".
                component_Removed = "0000040d";
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                Registry_Cleanup();

                //*********************** Boot Mounted System **********************//

                if (ActivateBootMount.Checked == mount)
                {
                    //******************* Keyboard Layout Hebrew Standard 040d *******************//

                    component_Removed = "040D";
                    // The boot pass repeats the steps above against the WR8_Boot_ roots, with the
                    // Boot_ helpers in place of the first-pass ones.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766";
                    Boot_Registry_Cleanup_Value();
                    component_Removed = "040d_";
                    // As in the first pass, folder_Removed still holds the boot Rfc1766 path when
                    // Boot_Manifests_Cleanup runs.
                    Boot_Manifests_Cleanup();
                    component_Removed = "KBDHEB.DLL";
                    folder_Removed = @"Windows\System32\" + component_Removed + "";
                    Boot_Files_Cleanup();
                    folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                    Boot_Files_Cleanup();

                    // The same four value calls follow, against DosKeybCodes and Nls\Locale in
                    // both boot control sets.
                    component_Removed = "0000040d";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layout\DosKeybCodes";
                    Boot_Registry_Cleanup_Value();
                    
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Nls\Locale";
                    Boot_Registry_Cleanup_Value();
                    
                    // This builds the boot ControlSet001 key path and overwrites the identifier,
                    // so the next line has to restore it.
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet001\Control\Keyboard Layouts\" + component_Removed + "";
                    Boot_Registry_Cleanup();
                    // This restores the identifier before the ControlSet002 boot path is built,
                    // matching the ControlSet001 key just handled.
                    component_Removed = "0000040d";
                    component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_System\ControlSet002\Control\Keyboard Layouts\" + component_Removed + "";
                    Boot_Registry_Cleanup();
                }
            }
            catch (Exception e)
            {
                // As in the Greek group, the exception is only kept in locals before
                // RemoverApply_Error runs, and execution continues to the progress report.
                t_Exception = e;
                t = "" + e.Message + "";
                RemoverApply_Error();
            }

            // The progress report runs whether or not a step threw, so the worker always receives
            // totalCompo at the end of this group.
            worker.ReportProgress(totalCompo);
        }
        #endregion
    }
}
