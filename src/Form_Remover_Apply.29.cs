/*
 * Strips four Windows components (tablet text prediction, the Time and Date control panel, the
 * webcam experience and the Welcome Center) by feeding shared cleanup helpers through two fields.
 * Each step sets component_Removed, and folder_Removed where needed, then calls a parameterless
 * helper such as Manifests_Cleanup, Files_Cleanup, Folders_Cleanup or Registry_Cleanup, so every
 * assignment has to come before the call that uses it. File paths are relative, starting at
 * Windows or Program Files with no drive letter. Registry paths sit under
 * HKEY_LOCAL_MACHINE\WR8_Software or WR8_System. Each method runs its steps inside one try, calls
 * RemoverApply_Error on any exception and then reports totalCompo as progress, whether or not a
 * step failed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// RemoveAccessories_TabletPCTextPrediction()
        /// </summary>
        private void RemoveAccessories_TabletPCTextPrediction()
        {
            // Tablet text prediction goes in three stages: component manifests, then loose files,
            // folders and registry keys, then servicing packages and their registry entries. An
            // exception at any step skips every later step in this method, because they all share
            // this single try.
            try
            {
                #region  Cleanup Manifests Windows-TabletPCTextPrediction

                #region Cleanup Manifest Folders

                // The helper takes no arguments and gets each name only through component_Removed,
                // so each assignment must stay directly before its own Manifests_Cleanup call. The
                // ".." inside these names is part of the literal and is passed on exactly as
                // written.
                component_Removed = "windows-t..ventextservice-core";
                Manifests_Cleanup();

                component_Removed = "windows-t..vice-core.resources";
                Manifests_Cleanup();

                component_Removed = "windows-t..xtservice-migration";
                Manifests_Cleanup();

                component_Removed = "windows-t..textservice-amharic";
                Manifests_Cleanup();

                component_Removed = "windows-t..extservice-tigrinya";
                Manifests_Cleanup();

                component_Removed = "windows-t..riventextservice-yi";
                Manifests_Cleanup();

                component_Removed = "windows-t..ional-chinese-array";
                Manifests_Cleanup();

                component_Removed = "windows-t..tional-chinese-dayi";
                Manifests_Cleanup();

                component_Removed = "windows-textprediction";
                Manifests_Cleanup();

                component_Removed = "windows-t..predictionengine";
                Manifests_Cleanup();

                component_Removed = "windows-t..ediction-deployment";
                Manifests_Cleanup();

                component_Removed = "windows-t..ictionengine-events";
                Manifests_Cleanup();

                component_Removed = "windows-t..ionengine.resources";
                Manifests_Cleanup();

                #endregion

                #region Cleanup Manifest Files

                component_Removed = "msTextPrediction.dll";
                // Path.Combine with one argument returns that argument unchanged, so this only
                // concatenates: "Windows\\System32\\" + "msTextPrediction.dll" gives
                // "Windows\\System32\\msTextPrediction.dll".
                folder_Removed = Path.Combine("Windows\\System32\\") + component_Removed + "";
                Files_Cleanup();

                // component_Removed is not reassigned here, so the same DLL name is reused for the
                // 32-bit SysWOW64 copy.
                folder_Removed = Path.Combine("Windows\\SysWOW64\\") + component_Removed + "";
                Files_Cleanup();

                // Adds ".mui" to whatever name component_Removed holds at this point, turning
                // "msTextPrediction.dll" into "msTextPrediction.dll.mui". This step must come
                // after the DLL assignment and before any other assignment, or the wrong name gets
                // the suffix.
                component_Removed = ""+ component_Removed + ".mui";

                // Puts the resource file inside the Language_Extract subfolder. With a value such
                // as "en-US" the result is "Windows\\System32\\en-US\\msTextPrediction.dll.mui".
                folder_Removed = Path.Combine(Path.Combine("Windows\\System32\\") + Language_Extract + "\\") + component_Removed + "";
                Files_Cleanup();

                folder_Removed = Path.Combine(Path.Combine("Windows\\SysWOW64\\") + Language_Extract + "\\") + component_Removed + "";
                Files_Cleanup();
                #endregion

                #endregion

                #region  Cleanup Compatibile Windows-TabletPCTextPrediction

                #region Cleanup Compatibile Files

                component_Removed = "tabletextservice";
                // Here folder_Removed names only a directory, not a path that ends in
                // component_Removed as in the neighbouring calls. Only the bare name
                // "tabletextservice" identifies what is targeted inside FileMaps.
                folder_Removed = "Windows\\WinSxS\\FileMaps";
                Files_Cleanup();

                // This one name is set once and then reused for the four migration folders below,
                // in both the System32 and SysWOW64 trees.
                component_Removed = "TableTextServiceMig.dll";
                folder_Removed = Path.Combine("Windows\\System32\\migration\\") + component_Removed + "";
                Files_Cleanup();

                folder_Removed = Path.Combine("Windows\\SysWOW64\\migration\\") + component_Removed + "";
                Files_Cleanup();

                folder_Removed = Path.Combine("Windows\\System32\\migwiz\\dlmanifests\\Microsoft-Windows-TextServicesFramework-Migration-DL\\") + component_Removed + "";
                Files_Cleanup();

                folder_Removed = Path.Combine("Windows\\SysWOW64\\migwiz\\dlmanifests\\Microsoft-Windows-TextServicesFramework-Migration-DL\\") + component_Removed + "";
                Files_Cleanup();

                #endregion

                #region Cleanup Compatibile Folders

                // Folders_Cleanup gets whole directories under both Program Files roots, so the
                // 64-bit and x86 installs are covered.
                component_Removed = "TableTextService";
                folder_Removed = Path.Combine("Program Files\\Windows NT\\") + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = Path.Combine("Program Files (x86)\\Windows NT\\") + component_Removed + "";
                Folders_Cleanup();

                // Gives "Windows\\SKB", a folder directly under Windows.
                component_Removed = "SKB";
                folder_Removed = Path.Combine("Windows\\") + component_Removed + "";
                Folders_Cleanup();

                #endregion

                #region Cleanup Compatibile Registries

                // For registry steps, component_Removed holds a full key path under the
                // WR8_Software hive instead of a file name. folder_Removed is left holding its
                // last file path.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\TPG\\LanguageModel";
                Registry_Cleanup();

                // The same CLSID is removed from the native Classes view and from Wow6432Node, so
                // that neither 32-bit nor 64-bit registration of the class is left behind.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{E429B25A-E5D3-4D1F-9BE3-0C608477E3A1}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{E429B25A-E5D3-4D1F-9BE3-0C608477E3A1}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\CTF\\TIP\\{E429B25A-E5D3-4D1F-9BE3-0C608477E3A1}";
                Registry_Cleanup();
                #endregion

                #endregion

                #region  Cleanup Servicing Windows-TabletPCTextPrediction

                #region Cleanup Servicing Files

                // The one package name is used for two scans, servicing\\Packages and then
                // System32\\catroot. The recursive variant receives a folder plus a name fragment
                // instead of a single file path.
                component_Removed = "Windows-TextPrediction";
                folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();

                folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();

                #endregion

                #region Cleanup Servicing Registries

                component_Removed = "Windows-TextPrediction";
                // This root is written with the short "HKLM" prefix, while the Registry_Cleanup
                // keys above use "HKEY_LOCAL_MACHINE". It is passed through folder_Removed, and
                // the package name goes through component_Removed.
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();

                // Nothing is reassigned before this call, so it sees the same component_Removed
                // and folder_Removed values that the previous call used.
                Registry_Cleanup_Recursive_Features();
                #endregion

                #endregion
            }
            catch (Exception)
            {
                // The exception is swallowed here, and the method still reaches the progress
                // report below.
                RemoverApply_Error();
            }

            // This call is outside the try, so the BackgroundWorker reports totalCompo after both
            // a full run and a run that stopped early.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// RemoveAccessories_TimeandDate()
        /// </summary>
        private void RemoveAccessories_TimeandDate()
        {
            // Time and Date has no servicing-package stage. It ends by adding a policy value
            // through an external process instead.
            try
            {
                #region  Cleanup Manifests Windows-TimeDate

                component_Removed = "windows-timedate";
                Manifests_Cleanup();

                component_Removed = "windows-time-help";
                Manifests_Cleanup();
                #endregion

                #region  Cleanup Files Windows-TimeDate

                // timedate.cpl is handled like the DLLs: System32 and SysWOW64 copies first, then
                // their .mui resources.
                component_Removed = "timedate.cpl";
                folder_Removed = Path.Combine("Windows\\System32\\") + component_Removed + "";
                Files_Cleanup();

                folder_Removed = Path.Combine("Windows\\SysWOW64\\") + component_Removed + "";
                Files_Cleanup();

                // Gives "timedate.cpl.mui". This must come before the reassignment to
                // TimeDateMUICallback.dll two steps later.
                component_Removed = ""+ component_Removed + ".mui";

                folder_Removed = Path.Combine(Path.Combine("Windows\\System32\\") + Language_Extract + "\\") + component_Removed + "";
                Files_Cleanup();

                folder_Removed = Path.Combine(Path.Combine("Windows\\SysWOW64\\") + Language_Extract + "\\") + component_Removed + "";
                Files_Cleanup();

                // component_Removed is overwritten with a fresh name here, so the earlier ".mui"
                // suffix does not carry over.
                component_Removed = "TimeDateMUICallback.dll";
                folder_Removed = Path.Combine("Windows\\System32\\") + component_Removed + "";
                Files_Cleanup();

                folder_Removed = Path.Combine("Windows\\SysWOW64\\") + component_Removed + "";
                Files_Cleanup();

                component_Removed = "timedate.ptxml";
                // Gives "Windows\\System32\\wdi\\perftrack\\timedate.ptxml", with a matching
                // SysWOW64 path next.
                folder_Removed = Path.Combine("Windows\\System32\\wdi\\perftrack\\") + component_Removed + "";
                Files_Cleanup();

                folder_Removed = Path.Combine("Windows\\SysWOW64\\wdi\\perftrack\\") + component_Removed + "";
                Files_Cleanup();
                #endregion

                #region  Cleanup Registries Windows-TimeDate

                // The Control Panel registration is removed from both the native and Wow6432Node
                // software views.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Control Panel\\Cpls\\timedate.cpl";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Control Panel\\Cpls\\timedate.cpl";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{E2E7934B-DCE5-43C4-9576-7FE4F75E7480}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{E2E7934B-DCE5-43C4-9576-7FE4F75E7480}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace\\{E2E7934B-DCE5-43C4-9576-7FE4F75E7480}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\explorer\\ControlPanel\\NameSpace\\{E2E7934B-DCE5-43C4-9576-7FE4F75E7480}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Publishers\\{741fc222-44ed-4ba7-98e3-f405b2d2c4b4}";
                Registry_Cleanup();

                // This key lies in the WR8_System hive under ControlSet001, not in WR8_Software
                // like most keys in this method.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WDI\\Scenarios\\{fd5aa730-b53f-4b39-84e5-cb4303621d74}\\Instrumentation\\{741fc222-44ed-4ba7-98e3-f405b2d2c4b4};*";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WMI\\Autologger\\EventLog-Application\\{741fc222-44ed-4ba7-98e3-f405b2d2c4b4}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{a323554a-0fe1-4e49-aee1-6722465d799f}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{a323554a-0fe1-4e49-aee1-6722465d799f}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\AppID\\{9df523b0-a6c0-4ea9-b5f1-f4565c3ac8b8}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{9df523b0-a6c0-4ea9-b5f1-f4565c3ac8b8}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{9df523b0-a6c0-4ea9-b5f1-f4565c3ac8b8}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{500DD1A1-B32A-4a37-9283-1185FB613899}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Interface\\{500DD1A1-B32A-4a37-9283-1185FB613899}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{500DD1A1-B32A-4a37-9283-1185FB613899}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\Interface\\{500DD1A1-B32A-4a37-9283-1185FB613899}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{E2E7934B-DCE5-43C4-9576-7FE4F75E7480}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{500DD1A1-B32A-4a37-9283-1185FB613899}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\MUI\\CallbackDlls\\Microsoft-Windows-Timedate";
                Registry_Cleanup();

                // This is a REG ADD command line: /F overwrites without prompting, /V names the
                // value HideClock, /T makes it REG_DWORD and /D sets it to 1, under
                // Policies\\Explorer in the WR8_Software hive. The executable and the other
                // StartInfo settings come from how Remove_Process was set up before this call.
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer\" /F /V \"HideClock\" /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                // WaitForExit blocks the worker until the command finishes, so progress is not
                // reported while the registry write is still running.
                Remove_Process.WaitForExit();
                // Close releases the resources held for this run. The exit code is never read, so
                // a failed REG ADD does not reach the catch block.
                Remove_Process.Close();
                #endregion
            }
            catch (Exception)
            {
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// RemoveAccessories_WebcamExperience()
        /// </summary>
        private void RemoveAccessories_WebcamExperience()
        {
            // The webcam experience goes through manifests, files, COM registry keys and servicing
            // packages, in the same order as the text prediction method.
            try
            {
                #region  Cleanup Manifests Windows-WebcamExperience

                component_Removed = "windows-webcamexperience";
                Manifests_Cleanup();

                component_Removed = "windows-w..xperience.resources";
                Manifests_Cleanup();
                #endregion

                #region  Cleanup Files Windows-WebcamExperience

                component_Removed = "WebcamUi.dll";
                folder_Removed = Path.Combine("Windows\\System32\\") + component_Removed + "";
                Files_Cleanup();

                folder_Removed = Path.Combine("Windows\\SysWOW64\\") + component_Removed + "";
                Files_Cleanup();

                // Gives "WebcamUi.dll.mui". The reassignment to CameraSettingsUIHost.exe below
                // resets the name before the next ".mui" is added, so the suffixes never stack.
                component_Removed = ""+ component_Removed + ".mui";

                folder_Removed = Path.Combine(Path.Combine("Windows\\System32\\") + Language_Extract + "\\") + component_Removed + "";
                Files_Cleanup();

                folder_Removed = Path.Combine(Path.Combine("Windows\\SysWOW64\\") + Language_Extract + "\\") + component_Removed + "";
                Files_Cleanup();

                component_Removed = "CameraSettingsUIHost.exe";
                folder_Removed = Path.Combine("Windows\\System32\\") + component_Removed + "";
                Files_Cleanup();

                folder_Removed = Path.Combine("Windows\\SysWOW64\\") + component_Removed + "";
                Files_Cleanup();

                // Gives "CameraSettingsUIHost.exe.mui" for the System32 and SysWOW64 language
                // folders.
                component_Removed = ""+ component_Removed + ".mui";

                folder_Removed = Path.Combine(Path.Combine("Windows\\System32\\") + Language_Extract + "\\") + component_Removed + "";
                Files_Cleanup();

                folder_Removed = Path.Combine(Path.Combine("Windows\\SysWOW64\\") + Language_Extract + "\\") + component_Removed + "";
                Files_Cleanup();
                #endregion

                #region  Cleanup Registries Windows-WebcamExperience

                // Each interface and class ID is removed twice, first from the native Classes view
                // and then from its Wow6432Node twin.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Interface\\{3B0D5E34-3906-4b7d-946C-7BDE844499AE}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\Interface\\{3B0D5E34-3906-4b7d-946C-7BDE844499AE}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Interface\\{77B56877-5BAB-4750-93A6-81122DFD2766}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\Interface\\{77B56877-5BAB-4750-93A6-81122DFD2766}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Interface\\{C0496B8F-22D5-4BED-9146-99C4AB6C3949}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\Interface\\{C0496B8F-22D5-4BED-9146-99C4AB6C3949}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Interface\\{1E9A63AE-3D91-4C08-B7B8-535E24E4B4F0}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\Interface\\{1E9A63AE-3D91-4C08-B7B8-535E24E4B4F0}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{57804CEE-0B00-49AC-94FD-F26E474CCE16}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{57804CEE-0B00-49AC-94FD-F26E474CCE16}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{44838BA6-68C6-4951-8CD5-1DD1B4787B53}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{44838BA6-68C6-4951-8CD5-1DD1B4787B53}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{53A2A994-97C2-4545-A9CE-0FD6405EA2B2}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{53A2A994-97C2-4545-A9CE-0FD6405EA2B2}";
                Registry_Cleanup();
                #endregion

                #region  Cleanup Servicing Windows-WebcamExperience

                #region Cleanup Servicing Files

                // The same two servicing locations as for text prediction are scanned, this time
                // for the "Windows-WebcamExperience" package name.
                component_Removed = "Windows-WebcamExperience";
                folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();

                folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();

                #endregion

                #region Cleanup Servicing Registries

                component_Removed = "Windows-WebcamExperience";
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing";
                Registry_Cleanup_Recursive();

                // This runs with the component and folder values left by
                // Registry_Cleanup_Recursive just above.
                Registry_Cleanup_Recursive_Features();
                #endregion

                #endregion
            }
            catch (Exception)
            {
                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// RemoveAccessories_WelcomeCenter()
        /// </summary>
        private void RemoveAccessories_WelcomeCenter()
        {
            // Welcome Center has no registry or servicing stage. After its one manifest, it only
            // removes files.
            try
            {
                #region  Cleanup Manifests Desktop-WelcomeCenter

                component_Removed = "desktop_shell-gettingstarted";
                Manifests_Cleanup();
                #endregion

                #region  Cleanup Files Desktop-WelcomeCenter

                // OobeFldr.dll and its .mui resources follow the same System32 and SysWOW64
                // pattern as the other DLLs.
                component_Removed = "OobeFldr.dll";
                folder_Removed = Path.Combine("Windows\\System32\\") + component_Removed + "";
                Files_Cleanup();

                folder_Removed = Path.Combine("Windows\\SysWOW64\\") + component_Removed + "";
                Files_Cleanup();

                component_Removed = ""+ component_Removed + ".mui";

                folder_Removed = Path.Combine(Path.Combine("Windows\\System32\\") + Language_Extract + "\\") + component_Removed + "";
                Files_Cleanup();

                folder_Removed = Path.Combine(Path.Combine("Windows\\SysWOW64\\") + Language_Extract + "\\") + component_Removed + "";
                Files_Cleanup();

                // This recursive scan runs over the whole WinSxS folder. The trailing dot in
                // "ShellWelcomeCenter." is part of the name passed on, so it differs from the
                // plain name used in the next step.
                component_Removed = "ShellWelcomeCenter.";
                folder_Removed = "Windows\\WinSxS";
                Files_Cleanup_Recursive();

                component_Removed = "ShellWelcomeCenter";
                // Gives "Windows\\PolicyDefinitions\\ShellWelcomeCenter.admx". The extension is
                // added here instead of being stored in component_Removed.
                folder_Removed = Path.Combine("Windows\\PolicyDefinitions\\") + component_Removed + ".admx";
                Files_Cleanup();

                // The language resource for the policy is an .adml file in the Language_Extract
                // subfolder, for example
                // "Windows\\PolicyDefinitions\\en-US\\ShellWelcomeCenter.adml".
                folder_Removed = Path.Combine(Path.Combine("Windows\\PolicyDefinitions\\") + Language_Extract + "\\") + component_Removed + ".adml";
                Files_Cleanup();
                #endregion
            }
            catch (Exception)
            {
                RemoverApply_Error();
            }

            // Progress is reported even when the try block failed, so the count moves on for every
            // method that runs.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
