/*
 * Drives a fixed set of cleanup helpers over one language's folders, component manifests, files
 * and registry entries, with one method per language tag. The helpers take no arguments, so each
 * step first assigns the shared fields component_Removed and folder_Removed and then makes the
 * call; the order of assignment and call therefore matters. A second block of Boot_ helpers works
 * against WR8_Boot_Software and runs only when the ActivateBootMount checkbox was checked at the
 * start of the method. Any exception abandons the rest of that method's list and calls
 * RemoverApply_Error. Progress is then reported to bGW_RemoverApply with totalCompo either way.
 */
using System;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Diagnostics.CodeAnalysis;
using System.DirectoryServices;
using System.Diagnostics.Eventing.Reader;
 
namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Works in a fixed order: localized folders, manifests, FileMaps and BitLocker files,
        /// single files, input-method folders, registry keys, the Rfc1766 value, and last the
        /// optional boot block.
        /// </summary>
        private void RemoveLanguages_zhCN() 
        {
            // The checkbox state is copied once before any work, so the boot block uses the value
            // that was set when the method started, even if the box changes during the run.
            bool ActivateBootMountChecked = ActivateBootMount.Checked;
            try
            {
                // Folder paths are built by concatenation and carry no drive letter or leading
                // backslash. For example, "Windows\\System32\\" + "zh-CN" gives
                // "Windows\\System32\\zh-CN". The trailing + "" adds nothing.
                component_Removed = "zh-CN";
                folder_Removed = "Program Files\\Common Files\\microsoft shared\\ink\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\Boot\\EFI\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\Boot\\PCAT\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\System32\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + ""; Folders_Cleanup();
                
                // The tag switches to lower case for manifest and FileMaps matching.
                // folder_Removed is not reset here, so during these calls it still holds
                // "Windows\\SysWOW64\\zh-CN" from the last folder step.
                component_Removed = "zh-cn"; Manifests_Cleanup();
                component_Removed = "chinese"; Manifests_Cleanup();
                // These component names, including the "..", are passed exactly as written. A
                // changed spelling here changes what the helper is given.
                component_Removed = "windows-i..ese-virtuallexicons"; Manifests_Cleanup();
                component_Removed = "windows-i..nese-domainlexicons"; Manifests_Cleanup();
                component_Removed = "windows-d..-pinyinds-datafiles"; Manifests_Cleanup();
                component_Removed = "windows-d..e-pinyinds-binaries"; Manifests_Cleanup();
                component_Removed = "windows-d..se-roaming-binaries"; Manifests_Cleanup();
                component_Removed = "windows-d..ese-wubids-binaries"; Manifests_Cleanup();
                
                // Here folder_Removed names a directory and component_Removed is the fragment
                // "zh-cn". Further down, Files_Cleanup is instead given a full file path in
                // folder_Removed.
                component_Removed = "zh-cn"; folder_Removed = "Windows\\winsxs\\FileMaps"; Files_Cleanup();
                // Same fragment, but the recursive variant is used on the BitLocker discovery
                // folder rather than the flat Files_Cleanup call.
                component_Removed = "zh-cn"; folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents"; Files_Cleanup_Recursive();
                
                // From here folder_Removed holds the full file path, not a directory. For example,
                // "Windows\\System32\\" + "NOISE.CHS" gives "Windows\\System32\\NOISE.CHS".
                // component_Removed keeps the bare file name.
                component_Removed = "NOISE.CHS";
                folder_Removed = "Windows\\System32\\" + component_Removed + ""; Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + ""; Files_Cleanup();
                
                component_Removed = "MSWB70804.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + ""; Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + ""; Files_Cleanup();
                
                component_Removed = "NL7Data0804.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + ""; Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + ""; Files_Cleanup();
                
                // Only the System32 copy is targeted for this file and for the lexicon file below.
                // No SysWOW64 path is set for them.
                component_Removed = "NL7Models0804.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + ""; Files_Cleanup();
                
                component_Removed = "NL7Lexicons0804.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + ""; Files_Cleanup();
                
                // Input-method folders for this language are named CHS. They are handled as whole
                // folders through Folders_Cleanup, not file by file.
                component_Removed = "CHS";
                folder_Removed = "Windows\\InputMethod\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\System32\\InputMethod\\" + component_Removed + ""; Folders_Cleanup();
                
                // For Registry_Cleanup, the full key path goes in component_Removed.
                // folder_Removed is left at its last file path and is not touched by these steps.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Chinese_Simplified";
                Registry_Cleanup();
                // Each CLSID key is given twice, once under Classes\CLSID and once under
                // Classes\Wow6432Node\CLSID. Adding a CLSID means adding both lines. The
                // {78fe669a-...} key also appears in RemoveLanguages_zhTW.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{78fe669a-186e-4108-96e9-77b586c1332f}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{78fe669a-186e-4108-96e9-77b586c1332f}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{12CE94A0-DEFB-11D2-B31D-00600893A857}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{12CE94A0-DEFB-11D2-B31D-00600893A857}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{81D4E9C9-1D3B-41BC-9E6C-4B40BF79E35E}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{81D4E9C9-1D3B-41BC-9E6C-4B40BF79E35E}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{6a498709-e00b-4c45-a018-8f9e4081ae40}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{6a498709-e00b-4c45-a018-8f9e4081ae40}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{2EAF57E6-3E96-4D68-8F06-ADC55A842EF9}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{2EAF57E6-3E96-4D68-8F06-ADC55A842EF9}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{38018C19-B0ED-489F-A9DC-96EBF886450B}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{38018C19-B0ED-489F-A9DC-96EBF886450B}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{61B7F4E6-ECD0-4da8-AB2F-9517CDB4B8F1}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{61B7F4E6-ECD0-4da8-AB2F-9517CDB4B8F1}"; Registry_Cleanup();
                // Registry_Cleanup_Value swaps the roles of the two fields. The key path goes in
                // folder_Removed and the value name in component_Removed, so here the pair is the
                // Rfc1766 key plus "0804".
                component_Removed = "0804";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766"; Registry_Cleanup_Value();
                
                // Boot steps use only the copied flag. Their folder list differs from the main
                // list: EFI, PXE and System32 are targeted, while PCAT, SysWOW64 and the ink
                // folder are not.
                if (ActivateBootMountChecked == true)
                {
                    component_Removed = "zh-CN";
                    folder_Removed = "Windows\\Boot\\EFI\\" + component_Removed + ""; Boot_Folders_Cleanup();
                    folder_Removed = "Windows\\Boot\\PXE\\" + component_Removed + ""; Boot_Folders_Cleanup();
                    folder_Removed = "Windows\\System32\\" + component_Removed + ""; Boot_Folders_Cleanup();

                    // Boot_Files_Cleanup_Recursive on the next line sets no component_Removed of
                    // its own, so it relies on "zh-cn" assigned here. Reordering these two lines
                    // would change what it is given.
                    component_Removed = "zh-cn"; Boot_Manifests_Cleanup();
                    folder_Removed = "Windows\\winsxs\\FileMaps"; Boot_Files_Cleanup_Recursive();
                    
                    // The same value name is cleared from the Rfc1766 key of the WR8_Boot_Software
                    // hive, with the same argument layout as the main-hive call.
                    component_Removed = "0804";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766"; Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception e)
            {
                // The message is copied into a local and RemoverApply_Error is called. Every step
                // after the one that threw is skipped, and nothing is retried.
                string Value = "" + e.Message + "";
                RemoverApply_Error();
            }
            // This call sits outside the try, so it runs after success and after a caught failure.
            // It always passes totalCompo unchanged. BackgroundWorker.ReportProgress raises
            // ProgressChanged with that number as the percentage.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Same shape as RemoveLanguages_zhCN, with a longer component list. It also clears CHT
        /// input-method folders for SysWOW64 and IMETC folders under IME in three locations.
        /// </summary>
        private void RemoveLanguages_zhTW()
        {
            bool ActivateBootMountChecked = ActivateBootMount.Checked;
            try
            {
                component_Removed = "zh-TW";
                folder_Removed = "Program Files\\Common Files\\microsoft shared\\ink\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\Boot\\EFI\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\Boot\\PCAT\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\System32\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + ""; Folders_Cleanup();
                
                component_Removed = "zh-tw"; Manifests_Cleanup();
                // "chinese" is also passed by RemoveLanguages_zhCN. When both methods run, this
                // manifest target is sent twice.
                component_Removed = "chinese"; Manifests_Cleanup();
                component_Removed = "windows-d..changjieds-binaries"; Manifests_Cleanup();
                component_Removed = "windows-d..e-quickds-datafiles"; Manifests_Cleanup();
                component_Removed = "windows-d..hangjieds-datafiles"; Manifests_Cleanup();
                component_Removed = "windows-d..honeticds-datafiles"; Manifests_Cleanup();
                component_Removed = "windows-d..phoneticds-binaries"; Manifests_Cleanup();
                component_Removed = "windows-d..se-quickds-binaries"; Manifests_Cleanup();
                component_Removed = "windows-d..se-shared-datafiles"; Manifests_Cleanup();
                component_Removed = "windows-d..al-chinese-moimeexe"; Manifests_Cleanup();
                
                // Lower-case "zh-tw" is the fragment for the FileMaps directory here. The
                // recursive call on the next line reuses the same value.
                component_Removed = "zh-tw"; folder_Removed = "Windows\\winsxs\\FileMaps"; Files_Cleanup();
                component_Removed = "zh-tw"; folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents"; Files_Cleanup_Recursive();

                component_Removed = "NOISE.CHT";
                folder_Removed = "Windows\\System32\\" + component_Removed + ""; Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + ""; Files_Cleanup();

                // This is a single file under wdi\perftrack, reached only through SysWOW64.
                // folder_Removed holds the full file path.
                component_Removed = "wow64_IME-Traditional-Chinese-TIP_Profile.ptxml";
                folder_Removed = "Windows\\SysWOW64\\wdi\\perftrack\\" + component_Removed + ""; Files_Cleanup();
                
                // Unlike most single files, this one goes through Files_Cleanup_Recursive, with
                // folder_Removed set to the file path under each migration folder.
                component_Removed = "imtcmig.dll";
                folder_Removed = "Windows\\System32\\migration\\" + component_Removed + ""; Files_Cleanup_Recursive();
                folder_Removed = "Windows\\SysWOW64\\migration\\" + component_Removed + ""; Files_Cleanup_Recursive();
                
                component_Removed = "MSWB70404.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + ""; Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + ""; Files_Cleanup();
                
                component_Removed = "NL7Data0404.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + ""; Files_Cleanup();
                component_Removed = "NL7Data0404.dll";
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + ""; Files_Cleanup();
                
                component_Removed = "NL7Lexicons0404.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + ""; Files_Cleanup();
                
                component_Removed = "NL7Models0404.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + ""; Files_Cleanup();
                
                // CHT folders are targeted under three InputMethod locations, one more than the
                // CHS list in RemoveLanguages_zhCN.
                component_Removed = "CHT";
                folder_Removed = "Windows\\InputMethod\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\System32\\InputMethod\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\InputMethod\\" + component_Removed + ""; Folders_Cleanup();
                
                // IMETC folders are targeted under Windows\IME, System32\IME and SysWOW64\IME,
                // each through Folders_Cleanup.
                component_Removed = "IMETC";
                folder_Removed = "Windows\\IME\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\System32\\IME\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\IME\\" + component_Removed + ""; Folders_Cleanup();
                
                // The content-index key path for this language goes in component_Removed, in the
                // same way as the simplified-Chinese key.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Chinese_Traditional";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{78fe669a-186e-4108-96e9-77b586c1332f}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{78fe669a-186e-4108-96e9-77b586c1332f}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{954F1760-C1BC-11D0-9692-00A0C908146}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{954F1760-C1BC-11D0-9692-00A0C908146}"; Registry_Cleanup();
                // This CLSID is listed twice, in upper and lower case, and each spelling gets its
                // own native and Wow6432Node call, for four calls in all.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{531FDEBF-9B4C-4A43-A2AA-960E8FCDC732}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{531FDEBF-9B4C-4A43-A2AA-960E8FCDC732}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{531fdebf-9b4c-4a43-a2aa-960e8fcdc732}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{531fdebf-9b4c-4a43-a2aa-960e8fcdc732}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{B115690A-EA02-48D5-A231-E3578D2FDF80}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{B115690A-EA02-48D5-A231-E3578D2FDF80}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{AB0D8B78-D7F8-4249-AC86-3A3E3D7BFBC4}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{AB0D8B78-D7F8-4249-AC86-3A3E3D7BFBC4}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{6A66A115-A748-4077-856C-D1B25276668E}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{6A66A115-A748-4077-856C-D1B25276668E}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{C1ADB7B7-B545-4FB2-8C83-DDB4344B3B56}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{C1ADB7B7-B545-4FB2-8C83-DDB4344B3B56}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{BB2FEB41-0FF4-4BE9-A9A8-DAD0FAE602AA}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{BB2FEB41-0FF4-4BE9-A9A8-DAD0FAE602AA}"; Registry_Cleanup();
                // The key and value-name roles are swapped again for Registry_Cleanup_Value. The
                // key is in folder_Removed and "0404" is in component_Removed.
                component_Removed = "0404";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766"; Registry_Cleanup_Value();
                
                // The boot block has the same three folders, the manifest call and the FileMaps
                // call as the simplified-Chinese method, using "zh-TW" and "zh-tw".
                if (ActivateBootMountChecked == true)
                {
                    component_Removed = "zh-TW";
                    folder_Removed = "Windows\\Boot\\EFI\\" + component_Removed + ""; Boot_Folders_Cleanup();
                    folder_Removed = "Windows\\Boot\\PXE\\" + component_Removed + ""; Boot_Folders_Cleanup();
                    folder_Removed = "Windows\\System32\\" + component_Removed + ""; Boot_Folders_Cleanup();

                    component_Removed = "zh-tw"; Boot_Manifests_Cleanup();
                    // No component_Removed is set for this call, so it depends on "zh-tw" from the
                    // line above.
                    folder_Removed = "Windows\\winsxs\\FileMaps"; Boot_Files_Cleanup_Recursive();
                    
                    component_Removed = "0404";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766"; Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception e)
            {
                // On failure the remaining steps, including the whole boot block, are skipped
                // before RemoverApply_Error is called.
                string Value = "" + e.Message + "";
                RemoverApply_Error();
            }
            // This is reached whether or not an exception was caught, and it reports the same
            // totalCompo as the other language methods.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// The shortest list in this group: localized folders, one manifest fragment, FileMaps and
        /// BitLocker files, two CLSID pairs and the Rfc1766 value, then the optional boot block.
        /// </summary>
        private void RemoveLanguages_hrHR()
        {
            bool ActivateBootMountChecked = ActivateBootMount.Checked;
            try
            {
                component_Removed = "hr-HR";
                folder_Removed = "Program Files\\Common Files\\microsoft shared\\ink\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\Boot\\EFI\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\Boot\\PCAT\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\System32\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + ""; Folders_Cleanup();
                
                // Only the tag fragment is passed to Manifests_Cleanup here. No language-name
                // fragment is sent, unlike the "chinese", "czech" and "danish" calls.
                component_Removed = "hr-hr"; Manifests_Cleanup();
                component_Removed = "hr-hr"; folder_Removed = "Windows\\winsxs\\FileMaps"; Files_Cleanup();
                // The recursive BitLocker step reuses "hr-hr", which is re-assigned on the same
                // line.
                component_Removed = "hr-hr"; folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents"; Files_Cleanup_Recursive();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Croatian_Default";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{818C68B0-D4C9-475C-B2CF-AF4242F27C8D}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{818C68B0-D4C9-475C-B2CF-AF4242F27C8D}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{712720F4-F4FF-46CF-B6EC-2CC24FC873A5}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{712720F4-F4FF-46CF-B6EC-2CC24FC873A5}"; Registry_Cleanup();
                // This is the value name cleared from the Rfc1766 key. The same string is set
                // again before the boot-hive call.
                component_Removed = "041A";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766"; Registry_Cleanup_Value();
                
                if (ActivateBootMountChecked == true)
                {
                    component_Removed = "hr-HR";
                    folder_Removed = "Windows\\Boot\\EFI\\" + component_Removed + ""; Boot_Folders_Cleanup();
                    folder_Removed = "Windows\\Boot\\PXE\\" + component_Removed + ""; Boot_Folders_Cleanup();
                    folder_Removed = "Windows\\System32\\" + component_Removed + ""; Boot_Folders_Cleanup();
                    // Boot_Manifests_Cleanup and the FileMaps call that follows both read "hr-hr".
                    // The FileMaps call assigns no component of its own.
                    component_Removed = "hr-hr"; Boot_Manifests_Cleanup();
                    folder_Removed = "Windows\\winsxs\\FileMaps"; Boot_Files_Cleanup_Recursive();
                    
                    component_Removed = "041A";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766"; Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception e)
            {
                // Any exception ends the method's list here, and no later folder or registry step
                // runs.
                string Value = "" + e.Message + "";
                RemoverApply_Error();
            }
            // Runs after both the success and the failure path.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Adds three fragment-based steps to the common pattern: a prediction-engine manifest, ELS
        /// files and SKB language-model files, plus one System32 file.
        /// </summary>
        private void RemoveLanguages_csCZ()
        {
            bool ActivateBootMountChecked = ActivateBootMount.Checked;
            try
            {
                component_Removed = "cs-CZ";
                folder_Removed = "Program Files\\Common Files\\microsoft shared\\ink\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\Boot\\EFI\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\Boot\\PCAT\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\System32\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + ""; Folders_Cleanup();
                
                component_Removed = "cs-cz"; Manifests_Cleanup();
                component_Removed = "czech"; Manifests_Cleanup();
                // The fragment keeps its trailing dot and underscore and is passed to
                // Manifests_Cleanup exactly as written.
                component_Removed = "predictionengine.cs_";
                Manifests_Cleanup();
                // component_Removed is set back to the tag fragment, because the previous value
                // was the prediction-engine fragment and FileMaps needs "cs-cz".
                component_Removed = "cs-cz";
                folder_Removed = "Windows\\winsxs\\FileMaps"; Files_Cleanup();
                component_Removed = "cs-cz"; folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents"; Files_Cleanup_Recursive();

                // Here component_Removed is a short fragment, "7cs.", and folder_Removed is the
                // directory searched by the recursive helper.
                component_Removed = "7cs.";
                folder_Removed = "Windows\\Globalization\\ELS"; Files_Cleanup_Recursive();
                // Same layout: the "lm.cs" fragment plus the Windows\SKB\LanguageModels directory,
                // handled recursively.
                component_Removed = "lm.cs";
                folder_Removed = "Windows\\SKB\\LanguageModels"; Files_Cleanup_Recursive();
                
                // Only the System32 path is set for this file.
                component_Removed = "prm0005.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + ""; Files_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Czech_Default";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{FCB209E8-F668-4124-AC6B-2816E722728E}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{FCB209E8-F668-4124-AC6B-2816E722728E}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{AFD3074E-7656-4F03-9683-0C6BFD8BAE3E}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{AFD3074E-7656-4F03-9683-0C6BFD8BAE3E}"; Registry_Cleanup();
                // This value name for the Rfc1766 key is reused as-is in the boot block.
                component_Removed = "0405";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766"; Registry_Cleanup_Value();
                
                // The boot block mirrors the other methods, with "cs-CZ" for folders and "cs-cz"
                // for manifests and FileMaps.
                if (ActivateBootMountChecked == true)
                {
                    component_Removed = "cs-CZ";
                    folder_Removed = "Windows\\Boot\\EFI\\" + component_Removed + ""; Boot_Folders_Cleanup();
                    folder_Removed = "Windows\\Boot\\PXE\\" + component_Removed + ""; Boot_Folders_Cleanup();
                    folder_Removed = "Windows\\System32\\" + component_Removed + ""; Boot_Folders_Cleanup();
                    // The FileMaps call after this has no assignment of its own, so it receives
                    // "cs-cz".
                    component_Removed = "cs-cz"; Boot_Manifests_Cleanup();
                    folder_Removed = "Windows\\winsxs\\FileMaps"; Boot_Files_Cleanup_Recursive();
                    
                    component_Removed = "0405";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766"; Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception e)
            {
                // After a failure, the remaining steps and the boot block are skipped.
                string Value = "" + e.Message + "";
                RemoverApply_Error();
            }
            // Reached on both paths, with the same totalCompo value.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Same pattern as RemoveLanguages_csCZ, but without a prediction-engine manifest or an SKB
        /// language-model step.
        /// </summary>
        private void RemoveLanguages_daDK()
        {
            bool ActivateBootMountChecked = ActivateBootMount.Checked;
            try
            {
                component_Removed = "da-DK";
                folder_Removed = "Program Files\\Common Files\\microsoft shared\\ink\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\Boot\\EFI\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\Boot\\PCAT\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\System32\\" + component_Removed + ""; Folders_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + ""; Folders_Cleanup();
                
                component_Removed = "da-dk"; Manifests_Cleanup();
                // The language-name fragment is sent to Manifests_Cleanup after the tag fragment.
                component_Removed = "danish";
                Manifests_Cleanup();
                component_Removed = "da-dk"; folder_Removed = "Windows\\winsxs\\FileMaps"; Files_Cleanup();
                component_Removed = "da-dk"; folder_Removed = "Windows\\BitLockerDiscoveryVolumeContents"; Files_Cleanup_Recursive();

                // This ELS fragment follows the same layout as the Czech "7cs." step: fragment in
                // component_Removed, directory in folder_Removed, recursive search.
                component_Removed = "7da.";
                folder_Removed = "Windows\\Globalization\\ELS"; Files_Cleanup_Recursive();
                
                // A single file in System32. folder_Removed holds its full relative path.
                component_Removed = "prm0006.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + ""; Files_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\ContentIndex\Language\Danish_Default";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{603D2398-7D3C-40F0-8879-D7BB83343CB4}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{603D2398-7D3C-40F0-8879-D7BB83343CB4}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{0EB285C9-E821-4DA7-B705-360AD55A89AD}"; Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{0EB285C9-E821-4DA7-B705-360AD55A89AD}"; Registry_Cleanup();
                // This value name is passed to Registry_Cleanup_Value for the main hive and again
                // for the boot hive.
                component_Removed = "0406";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MIME\Database\Rfc1766"; Registry_Cleanup_Value();
                
                // Uses the flag copied at entry, not the live checkbox.
                if (ActivateBootMountChecked == true)
                {
                    component_Removed = "da-DK";
                    folder_Removed = "Windows\\Boot\\EFI\\" + component_Removed + ""; Boot_Folders_Cleanup();
                    folder_Removed = "Windows\\Boot\\PXE\\" + component_Removed + ""; Boot_Folders_Cleanup();
                    folder_Removed = "Windows\\System32\\" + component_Removed + ""; Boot_Folders_Cleanup();
                    
                    // This "da-dk" also feeds the FileMaps call that follows.
                    component_Removed = "da-dk"; Boot_Manifests_Cleanup();
                    folder_Removed = "Windows\\winsxs\\FileMaps"; Boot_Files_Cleanup_Recursive();
                    
                    component_Removed = "0406";
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Boot_Software\Classes\MIME\Database\Rfc1766"; Boot_Registry_Cleanup_Value();
                }
            }
            catch (Exception e)
            {
                // Any failure skips the rest of the list, including the boot block.
                string Value = "" + e.Message + "";
                RemoverApply_Error();
            }
            // Progress is reported after either path, with the shared totalCompo.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
