/*
 * Removes Windows accessory and accessibility components, one method per component. Each method
 * points the shared fields component_Removed and folder_Removed at a target and then calls a
 * parameterless cleanup routine for manifests, files, folders, registry keys or registry values.
 * The targets travel through those shared fields, so each assignment must sit directly before the
 * call it feeds, and every later assignment overwrites the earlier one. Every method wraps its
 * steps in one try block, so the first failure skips the remaining steps of that component and
 * calls RemoverApply_Error. After that block, whether the steps finished or failed, the method
 * reports totalCompo through bGW_RemoverApply.ReportProgress.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BelraTro.My;
using BelraTro.My.Resources;

namespace BelraTro
{
    public partial class Form_Remover_Apply
    {

        // Remove accessibility RecoveryDrive 
        private void RemoveAccessories_RecoveryDriveCreator()
        {

            // Local    
            Exception e = null;
            string safeDebug = null;

            // Local    
            e = null;

            // All steps of this component share one try block, so if any cleanup call throws,
            // every step after it is skipped; no single step is retried or resumed.
            try
            {
                // Recovery manifests
                component_Removed = "windows-recoverydrive";
                // Manifests_Cleanup takes no arguments, and the only input set for it here is
                // component_Removed, which holds a manifest name fragment rather than a path.
                Manifests_Cleanup();

                // Recovery language manifests
                component_Removed = "windows-r..verydrive.resources";
                // A second manifest fragment for the same tool replaces the first value of
                // component_Removed, so the previous call must already have run.
                Manifests_Cleanup();

                // Recovery files
                component_Removed = "RecoveryDrive.exe";

                // folder_Removed is a relative path with no drive letter, built from the fixed
                // folder plus the file name, e.g. Windows\System32\RecoveryDrive.exe;
                // component_Removed keeps the bare file name so the .mui step below can append to
                // it.
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                // The same file name is removed again under SysWOW64, the 32-bit system folder on
                // 64-bit Windows.
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // Recovery files language
                component_Removed = "" + component_Removed + ".mui";

                // This relies on component_Removed having just become the file name with .mui
                // appended, so the path is Windows\System32\ + Language_Extract +
                // \RecoveryDrive.exe.mui, with Language_Extract used as a subfolder name.
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

            }

            catch (Exception localE)
            {
                // The caught exception is copied into the outer local e; the inner braces only
                // group the error handling and declare nothing.
                e = localE;
                {
                    safeDebug = "" + e.Message + "";

                    // RemoverApply_Error gets no arguments, so no exception detail reaches it
                    // through this call; the exception is not rethrown, and control goes on to the
                    // progress report below.
                    RemoverApply_Error();
                }
            }

            // This sits outside the try block, so it runs both after success and after a caught
            // failure. It reports totalCompo, which this method never changes, so the reported
            // value does not depend on how far the cleanup got. An exception thrown by this call
            // itself is not caught here.
            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        // Remove accessibility RunLegacyCPLElevated 
        private void RemoveAccessories_RunLegacyCPLElevated()
        {

            // Local    
            Exception e = null;
            string safeDebug = null;

            // Local    
            e = null;

            try
            {
                // RunLegacy manifests
                component_Removed = "windows-r..lelevated";
                Manifests_Cleanup();

                // Two manifest name fragments are removed for this tool, and each call sees only
                // the value assigned immediately before it.
                component_Removed = "windows-runlegacycplelevated";
                Manifests_Cleanup();

                // RunLegacy files
                component_Removed = "RunLegacyCPLElevated.exe";

                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // RunLegacy language
                component_Removed = "" + component_Removed + ".mui";

                // At this point component_Removed is RunLegacyCPLElevated.exe.mui, so the path
                // becomes Windows\System32\ + Language_Extract + \RunLegacyCPLElevated.exe.mui.
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // RunLegacy Regky
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\AppID\\RunLegacyCPLElevated.exe";
                // For Registry_Cleanup the whole key path goes into component_Removed, and
                // folder_Removed is not reassigned, so it still holds the last language file path.
                Registry_Cleanup();

                // A second AppID key, named by a GUID, is removed by a separate call with its full
                // path.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\AppID\\{a2d9ca22-a492-400c-b875-78ac25c0a6f3}";
                Registry_Cleanup();

            }

            catch (Exception localE)
            {
                e = localE;
                {
                    safeDebug = "" + e.Message + "";

                    RemoverApply_Error();
                }
            }

            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        // Remove accessibility SCREEN MAGNIFIER
        private void RemoveAccessories_ScreenMagnifier()
        {

            // Local    
            Exception e = null;
            string safeDebug = null;

            // Local    
            e = null;

            try
            {
                // Magnify manifests
                component_Removed = "windows-magnify";
                // Only one manifest fragment is removed for this tool before its executable and
                // .mui files.
                Manifests_Cleanup();

                // Magnify files
                component_Removed = "Magnify.exe";

                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // Magnify language
                component_Removed = "" + component_Removed + ".mui";

                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // Menu entries
                component_Removed = "Magnify.lnk";

                // Start menu shortcuts are removed per profile, under Users\Administrator and
                // Users\Default; no other profile path is listed here.
                folder_Removed = "Users\\Administrator\\AppData\\Roaming\\Microsoft\\Windows\\Start Menu\\Programs\\Accessibility\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Users\\Default\\AppData\\Roaming\\Microsoft\\Windows\\Start Menu\\Programs\\Accessibility\\" + component_Removed + "";
                Files_Cleanup();

                // Magnify Registry
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Channels\\Microsoft-Windows-EaseOfAccess/Diagnostic";
                // The forward slash in EaseOfAccess/Diagnostic is part of the key name, because
                // registry paths here separate keys with backslashes only.
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Publishers\\{74b4a4b1-2302-4768-ac5b-9773dd456b08}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Accessibility\\ATs\\magnifierpane";
                Registry_Cleanup();

                // Wow6432Node holds the 32-bit view of the same key, so the native and 32-bit
                // copies need separate calls.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows NT\\CurrentVersion\\Accessibility\\ATs\\magnifierpane";
                Registry_Cleanup();

                // For Registry_Cleanup_Value, folder_Removed is set to a key path and
                // component_Removed to a value name inside that key; the two value names here
                // differ only in their amd64 or x86 suffix.
                component_Removed = "0E5082C2B412155B_Magnify_lnk_amd64.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();

                // folder_Removed is reassigned to the same key, so the value name is the only
                // input that changes.
                component_Removed = "0E5082C2B412155B_Magnify_lnk_x86.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();

            }

            catch (Exception localE)
            {
                e = localE;
                {
                    safeDebug = "" + e.Message + "";

                    RemoverApply_Error();
                }
            }

            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        // Remove accessibility SCREEN READER
        private void RemoveAccessories_ScreenReader()
        {

            // Local    
            Exception e = null;
            string safeDebug = null;

            // Local    
            e = null;

            try
            {
                // Narrator manifests
                component_Removed = "windows-narrator";
                Manifests_Cleanup();

                // Narrator files
                component_Removed = "Narrator.exe";

                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // Narrator language
                component_Removed = "" + component_Removed + ".mui";

                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // Narrator settings
                component_Removed = "narrator";

                // Files_Cleanup_Recursive is given a directory in folder_Removed and a bare name,
                // narrator, in component_Removed, unlike Files_Cleanup, which gets a full file
                // path.
                folder_Removed = "Windows\\ImmersiveControlPanel\\Settings";
                Files_Cleanup_Recursive();

                // Menu entries
                component_Removed = "Narrator.lnk";

                // component_Removed must be reset to the shortcut name before these paths are
                // built, because it still holds narrator from the settings step.
                folder_Removed = "Users\\Administrator\\AppData\\Roaming\\Microsoft\\Windows\\Start Menu\\Programs\\Accessibility\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Users\\Default\\AppData\\Roaming\\Microsoft\\Windows\\Start Menu\\Programs\\Accessibility\\" + component_Removed + "";
                Files_Cleanup();

                // Narrator Registry
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Publishers\\{835b79e2-e76a-44c4-9885-26ad122d3b4d}";
                // Narrator gets a Publishers key and the native and 32-bit ATs keys here, but no
                // WINEVT\Channels key as Magnify does.
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Accessibility\\ATs\\Narrator";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows NT\\CurrentVersion\\Accessibility\\ATs\\Narrator";
                Registry_Cleanup();

                component_Removed = "0E5082C2B412155B_Narrator_lnk_amd64.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();

                component_Removed = "0E5082C2B412155B_Narrator_lnk_x86.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();

            }

            catch (Exception localE)
            {
                e = localE;
                {
                    safeDebug = "" + e.Message + "";

                    RemoverApply_Error();
                }
            }

            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        // Remove accessories SET PROGRAM ACCESS
        private void RemoveAccessories_SetProgramAccessandDefaults()
        {

            // Local    
            Exception e = null;
            string safeDebug = null;

            // Local    
            e = null;

            try
            {
                // Computer defaults manifests
                component_Removed = "windows-computerdefaults";
                Manifests_Cleanup();

                component_Removed = "windows-c..rdefaults.resources";
                Manifests_Cleanup();

                // A third manifest fragment, windows-sud, belongs with the sud.dll file removed
                // further down in this method.
                component_Removed = "windows-sud";
                Manifests_Cleanup();

                // Computer defaults files
                component_Removed = "ComputerDefaults.exe";

                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // This builds ComputerDefaults.exe.mui from the current value, and the next two
                // paths place it under the Language_Extract subfolder.
                component_Removed = "" + component_Removed + ".mui";

                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // component_Removed must be reset to a new base name before the second .mui step;
                // appending to the old value would give ComputerDefaults.exe.mui.mui.
                component_Removed = "sud.dll";

                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "" + component_Removed + ".mui";

                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // Computer defaults menu
                component_Removed = "Default Programs.lnk";

                // This shortcut is in the shared ProgramData Start menu rather than a user
                // profile, so one path covers it.
                folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\System Tools\\" + component_Removed + "";
                Files_Cleanup();

                // Computer defaults registry
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{17cd9488-1228-4b2f-88ce-4298e93e0966}";
                // Four CLSID keys are each removed from both Classes\CLSID and
                // Classes\Wow6432Node\CLSID, which gives eight calls in native and 32-bit pairs.
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{17cd9488-1228-4b2f-88ce-4298e93e0966}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{1968106d-f3b5-44cf-890e-116fcb9ecef1}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{1968106d-f3b5-44cf-890e-116fcb9ecef1}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{D4EFF9CD-16DE-446e-83C5-9537543CF4A1}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{D4EFF9CD-16DE-446e-83C5-9537543CF4A1}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{E44E5D18-0652-4508-A4E2-8A090067BCB0}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{E44E5D18-0652-4508-A4E2-8A090067BCB0}";
                Registry_Cleanup();

                // ShowSetProgramAccessAndDefaults is passed as a key path; the 32-bit copy below
                // spells explorer in lower case, which is the same key because registry paths are
                // case-insensitive.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartMenu\\StartPanel\\ShowSetProgramAccessAndDefaults";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\explorer\\StartMenu\\StartPanel\\ShowSetProgramAccessAndDefaults";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Publishers\\{65d99466-7a8e-489c-b8e1-962bc945031e}";
                Registry_Cleanup();

                component_Removed = "1D47596512F18D56_Default_Programs_lnk_amd64.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();

                component_Removed = "1D47596512F18D56_Default_Programs_lnk_x86.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();

            }

            catch (Exception localE)
            {
                e = localE;
                {
                    safeDebug = "" + e.Message + "";

                    RemoverApply_Error();
                }
            }

            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        // Remove accessibility SNIPPING TOOL
        private void RemoveAccessories_SnippingTool()
        {

            // Local    
            Exception e = null;
            string safeDebug = null;

            // Local    
            e = null;

            try
            {
                // Snipping manifests
                component_Removed = "windows-snippingtool";
                Manifests_Cleanup();

                component_Removed = "windows-s..gtool-app.resources";
                Manifests_Cleanup();

                // Snipping files
                component_Removed = "SnippingTool.exe";

                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "" + component_Removed + ".mui";

                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // Snipping licensing token
                component_Removed = "SnippingToolLicensing-ppdlic.xrm-ms";

                // The licensing token file is removed only from System32\spp\tokens\ppdlic; no
                // SysWOW64 or language copy is tried for it.
                folder_Removed = "Windows\\System32\\spp\\tokens\\ppdlic\\" + component_Removed + "";
                Files_Cleanup();

                // Snipping menu
                component_Removed = "Snipping Tool.lnk";

                folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories\\" + component_Removed + "";
                Files_Cleanup();

                // The same shortcut is also removed through the Users\All Users path, in addition
                // to the ProgramData path above.
                folder_Removed = "Users\\All Users\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories\\" + component_Removed + "";
                Files_Cleanup();

                // Snipping registry
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\SnippingTool.exe";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\TabletPC\\Snipping Tool";
                Registry_Cleanup();

                component_Removed = "56230F2FD0CC3EB4_Snipping_Tool_lnk_amd64.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();

                component_Removed = "56230F2FD0CC3EB4_Snipping_Tool_lnk_x86.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();

                // From here component_Removed is the package name Microsoft-Windows-SnippingTool
                // and folder_Removed is a directory searched recursively, first the servicing
                // Packages folder and then System32\catroot.
                component_Removed = "Microsoft-Windows-SnippingTool";
                folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();

                folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();

                // This assigns the value component_Removed already holds, so only folder_Removed
                // changes for the registry pass.
                component_Removed = "Microsoft-Windows-SnippingTool";
                // This key path uses the short HKLM\ prefix, unlike the HKEY_LOCAL_MACHINE\ form
                // in the other registry steps of this file.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();
                // This runs right after the previous call with the same two field values, because
                // no field changes between them.
                Registry_Cleanup_Recursive_Features();
            }

            catch (Exception localE)
            {
                e = localE;
                {
                    safeDebug = "" + e.Message + "";

                    RemoverApply_Error();
                }
            }

            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        // Remove accessories SOUND RECORDER
        private void RemoveAccessories_SoundRecorder()
        {

            // Local    
            Exception e = null;
            string safeDebug = null;

            // Local    
            e = null;

            try
            {
                // Recorder manifests
                component_Removed = "windows-soundrec";
                Manifests_Cleanup();

                component_Removed = "windows-s..drecorder.resources";
                Manifests_Cleanup();

                // Recorder files
                component_Removed = "SoundRec.exe";

                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // This yields SoundRec.exe.mui before the two language paths are built.
                component_Removed = "" + component_Removed + ".mui";

                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // A new base name, WavDest.dll, starts the file-then-.mui sequence again; without
                // this reset the next append would build on SoundRec.exe.mui.
                component_Removed = "WavDest.dll";

                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "" + component_Removed + ".mui";

                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // Here component_Removed has no extension, and the two paths add .admx for the
                // policy file and .adml for its copy under the Language_Extract subfolder.
                component_Removed = "SoundRec";

                folder_Removed = "Windows\\PolicyDefinitions\\" + component_Removed + ".admx";
                Files_Cleanup();

                folder_Removed = "Windows\\PolicyDefinitions\\" + Language_Extract + "\\" + component_Removed + ".adml";
                Files_Cleanup();

                // Recorder menu
                component_Removed = "Sound Recorder.lnk";

                folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Users\\All Users\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories\\" + component_Removed + "";
                Files_Cleanup();

                // Recorder registry
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{083863F1-70DE-11D0-BD40-00A0C911CE86}\\Instance\\{E882F102-F626-49E9-BD68-CE2BE7E59EA0}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{E882F102-F626-49E9-BD68-CE2BE7E59EA0}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{E882F102-F626-49E9-BD68-CE2BE7E59EB0}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{E882F102-F626-49E9-BD68-CE2BE7E59EC0}";
                Registry_Cleanup();

                // The forward slashes and the COMMONSTART word are literal text of this value
                // name. It is removed from the WindowsFeatureCategories key, not from
                // ShellCompatibility\InboxApp as the two values after it are.
                component_Removed = "COMMONSTART/Programs/Accessories/Sound Recorder.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\App Management\\WindowsFeatureCategories";
                Registry_Cleanup_Value();

                component_Removed = "56232F17EB1E3FC2_Sound_Recorder_lnk_amd64.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();

                component_Removed = "56232F17EB1E3FC2_Sound_Recorder_lnk_x86.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();

            }

            catch (Exception localE)
            {
                e = localE;
                {
                    safeDebug = "" + e.Message + "";

                    RemoverApply_Error();
                }
            }

            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        // Remove accessories SPELL CHECKING
        private void RemoveAccessories_SpellChecking()
        {

            // Local    
            Exception e = null;
            string safeDebug = null;

            // Local    
            e = null;

            try
            {
                // MS Spell Check manifests
                component_Removed = "windows-spelling";
                // Thirteen manifest fragments are removed, one call each, before any files are
                // touched.
                Manifests_Cleanup();

                component_Removed = "windows-s..tionaries-directory";
                Manifests_Cleanup();

                component_Removed = "windows-s..spellcheck.binaries";
                Manifests_Cleanup();

                component_Removed = "windows-s..ries-catalan-update";
                Manifests_Cleanup();

                component_Removed = "windows-s..pellcheck.resources";
                Manifests_Cleanup();

                // Several fragments differ only slightly, such as windows-s..onaries and
                // windows-s..naries, and each gets its own call.
                component_Removed = "windows-s..onaries";
                Manifests_Cleanup();

                component_Removed = "windows-s..naries";
                Manifests_Cleanup();

                component_Removed = "windows-s..ling-spellcheck-etw";
                Manifests_Cleanup();

                component_Removed = "windows-s..ling-host.resources";
                Manifests_Cleanup();

                component_Removed = "windows-s..ionaries-deployment";
                Manifests_Cleanup();

                component_Removed = "windows-s..ictionaries";
                Manifests_Cleanup();

                component_Removed = "windows-s..dictionaries";
                Manifests_Cleanup();

                // autocorrect_ has no windows- prefix and ends with an underscore, and it is
                // passed exactly as written.
                component_Removed = "autocorrect_";
                Manifests_Cleanup();

                // MS Spell Check files
                component_Removed = "MsSpellCheckingFacility.dll";

                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // This appends .mui to MsSpellCheckingFacility.dll; MsSpellCheckingHost.exe is
                // assigned fresh below before its own .mui step.
                component_Removed = "" + component_Removed + ".mui";

                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "MsSpellCheckingHost.exe";

                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "" + component_Removed + ".mui";

                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();


                component_Removed = "SpellDictionaries";

                folder_Removed = "Windows\\Globalization\\ELS\\" + component_Removed + "";
                // SpellDictionaries is passed to Folders_Cleanup as the full folder path
                // Windows\Globalization\ELS\SpellDictionaries instead of going through
                // Files_Cleanup.
                Folders_Cleanup();

                // MS Spell Check registry

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\AppID\\{F1425A67-1545-44A2-AB59-8DF1020452D9}";
                // One GUID is removed under AppID and both CLSID views, and the other under both
                // CLSID views and WindowsRuntime\AllowedCOMCLSIDs.
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{F1425A67-1545-44A2-AB59-8DF1020452D9}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{F1425A67-1545-44A2-AB59-8DF1020452D9}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{7AB36653-1796-484B-BDFA-E74F1DB7C1DC}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{7AB36653-1796-484B-BDFA-E74F1DB7C1DC}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\WindowsRuntime\\AllowedCOMCLSIDs\\{7AB36653-1796-484B-BDFA-E74F1DB7C1DC}";
                Registry_Cleanup();

            }

            catch (Exception localE)
            {
                e = localE;
                {
                    safeDebug = "" + e.Message + "";

                    RemoverApply_Error();
                }
            }

            bGW_RemoverApply.ReportProgress(totalCompo);

        }

        // Remove accessories STEPS RECORDER
        private void RemoveAccessories_StepsRecorder()
        {

            // Local    
            Exception e = null;
            string safeDebug = null;

            // Local    
            e = null;

            try
            {
                // PSR manifests
                component_Removed = "windows-a..roblemstepsrecorder";
                Manifests_Cleanup();

                component_Removed = "windows-a..srecorder.resources";
                Manifests_Cleanup();

                // PSR files
                component_Removed = "psr.exe";

                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "" + component_Removed + ".mui";

                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // PSR menu
                component_Removed = "Steps Recorder.lnk";

                // Steps Recorder gets a single shortcut path, in ProgramData only.
                folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories\\" + component_Removed + "";
                Files_Cleanup();

                // PSR registry
                component_Removed = "56230F2FD0CC3EB4_Steps_Recorder_lnk_amd64.lnk";
                // These value names share their leading hex group with the Snipping Tool entries,
                // but they are distinct names because the rest of each name differs.
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();

                component_Removed = "56230F2FD0CC3EB4_Steps_Recorder_lnk_x86.lnk";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();

            }

            catch (Exception localE)
            {
                e = localE;
                {
                    safeDebug = "" + e.Message + "";

                    RemoverApply_Error();
                }
            }

            // As in every method of this file, the progress report comes after the try block.
            bGW_RemoverApply.ReportProgress(totalCompo);

        }

    }
}
