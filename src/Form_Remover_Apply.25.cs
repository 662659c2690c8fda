/*
 * Removes the Notepad, On-Screen Keyboard, Open With, Paint and Private Character Editor
 * components, each through a fixed script of cleanup steps. Each method writes a target into the
 * shared fields component_Removed and folder_Removed and then calls a parameterless helper:
 * Manifests_Cleanup, Files_Cleanup, Registry_Cleanup or Registry_Cleanup_Value. Each helper
 * therefore depends on those fields being set just before the call. Within a method, where the
 * steps appear, manifests come first, then files with their .mui resources, then Start Menu
 * shortcuts, registry keys and registry values. An exception skips the rest of that component and
 * goes to RemoverApply_Error, and every method ends by reporting progress through
 * bGW_RemoverApply.
 */
namespace BelraTro
{
    using System;
    using System.Diagnostics;
    using System.DirectoryServices;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Notepad has the widest file footprint of these components: the executable and its .mui
        /// are looked for under the Windows root as well as System32 and SysWOW64.
        /// </summary>
        private void RemoveAccessories_Notepad()
        {
            Exception exception1;
            string Print_NotificationMessage = null;
            exception1 = null;
            // One try block covers the whole script. A throw at any step skips every later step of
            // this component, including all registry work, and nothing is retried.
            try
            {
                // Manifests_Cleanup is given a component identity string rather than a file path.
                // folder_Removed is not assigned for this call, so it still holds whatever an
                // earlier step or component left in it.
                this.component_Removed = "windows-notepad";
                Manifests_Cleanup();

                // Paths are relative, with no drive or root, and are built by plain concatenation;
                // the trailing + "" adds nothing. component_Removed keeps "notepad.exe" across the
                // next three Files_Cleanup calls, and only folder_Removed changes.
                this.component_Removed = "notepad.exe";
                this.folder_Removed = "Windows\\" + this.component_Removed + "";
                Files_Cleanup();

                this.folder_Removed = "Windows\\System32\\" + this.component_Removed + "";
                Files_Cleanup();

                this.folder_Removed = "Windows\\SysWOW64\\" + this.component_Removed + "";
                Files_Cleanup();


                // The suffix is appended to the current value, so this line must follow the
                // executable steps. Worked example: "notepad.exe" becomes "notepad.exe.mui".
                this.component_Removed = "" + this.component_Removed + ".mui";

                // The resource file sits in a subfolder named by Language_Extract. With the value
                // above, this builds "Windows\" + Language_Extract + "\notepad.exe.mui", and the
                // two lines after it do the same under System32 and SysWOW64.
                this.folder_Removed = "Windows\\" + Language_Extract + "\\" + this.component_Removed + "";
                Files_Cleanup();

                this.folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + this.component_Removed + "";
                Files_Cleanup();

                this.folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + this.component_Removed + "";
                Files_Cleanup();


                // The shortcut is removed from two profile folders, Administrator and Default.
                // Other profiles are not touched by this method.
                this.component_Removed = "Notepad.lnk";

                this.folder_Removed = "Users\\Administrator\\AppData\\Roaming\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories\\" + this.component_Removed + "";
                Files_Cleanup();

                this.folder_Removed = "Users\\Default\\AppData\\Roaming\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories\\" + this.component_Removed + "";
                Files_Cleanup();


                // Registry_Cleanup is handed the key path in component_Removed alone.
                // folder_Removed still holds the last shortcut path and is not reset, so it is not
                // part of this call's input. This first key uses the short HKLM prefix while most
                // others spell out HKEY_LOCAL_MACHINE; each string is passed exactly as written.
                this.component_Removed = "HKLM\\WR8_Software\\Classes\\.txt\\ShellNew";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Applications\\notepad.exe";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\*\\OpenWithList\\notepad.exe";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\.htm\\OpenWithList\\notepad.exe";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\SystemFileAssociations\\text\\OpenWithList\\Notepad.exe";
                Registry_Cleanup();


                // For each file class only the innermost command subkey of a verb is named, for
                // example batfile\shell\edit\command. The parent verb keys such as shell\edit are
                // not passed to Registry_Cleanup here.
                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\batfile\\shell\\edit\\command";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\batfile\\shell\\print\\command";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\cmdfile\\shell\\edit\\command";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\cmdfile\\shell\\print\\command";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\inffile\\shell\\open\\command";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\inffile\\shell\\print\\command";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\inifile\\shell\\open\\command";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\inifile\\shell\\print\\command";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\SystemFileAssociations\\text\\shell\\edit\\command";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\SystemFileAssociations\\text\\shell\\open\\command";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\txtfile\\shell\\open\\command";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\txtfile\\shell\\print\\command";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\txtfile\\shell\\printto\\command";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\zapfile\\shell\\open\\command";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\zapfile\\shell\\print\\command";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\zapfile\\shell\\printto\\command";
                Registry_Cleanup();


                // For Registry_Cleanup_Value both fields matter: folder_Removed carries the key
                // and component_Removed a name under it. The amd64 and x86 names are removed as
                // separate calls. folder_Removed is reassigned to the same key before each call,
                // so every call stands on its own, whatever ran before it.
                this.component_Removed = "34C79473B74D1D5C_Notepad_lnk_amd64.lnk";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();

                this.component_Removed = "34C79473B74D1D5C_Notepad_lnk_x86.lnk";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();
            }

            catch (Exception exception1Temp)
            {
                // The exception is caught here so the method can still reach the progress report
                // below. RemoverApply_Error takes no arguments, so nothing from the exception is
                // passed to it.
                exception1 = exception1Temp;
                Print_NotificationMessage = "" + exception1.Message + "";
                RemoverApply_Error();
            }


            // This runs after the try/catch, so progress is reported whether the script finished
            // or stopped early. totalCompo is passed unchanged as the percent argument; it is not
            // incremented here. BackgroundWorker.ReportProgress throws InvalidOperationException
            // if the worker was not set to report progress.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// On-Screen Keyboard covers two binaries, osk.exe and OskSupport.dll, each with a .mui.
        /// Unlike Notepad, neither is looked for under the Windows root.
        /// </summary>
        private void RemoveAccessories_OnScreenKeyboard()
        {
            Exception exception1;
            string Print_NotificationMessage = null;
            exception1 = null;
            try
            {
                this.component_Removed = "windows-osk";
                Manifests_Cleanup();

                this.component_Removed = "osk.exe";
                this.folder_Removed = "Windows\\System32\\" + this.component_Removed + "";
                Files_Cleanup();

                this.folder_Removed = "Windows\\SysWOW64\\" + this.component_Removed + "";
                Files_Cleanup();


                // Worked example: "osk.exe" becomes "osk.exe.mui" for the two language-folder
                // deletions that follow.
                this.component_Removed = "" + this.component_Removed + ".mui";

                this.folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + this.component_Removed + "";
                Files_Cleanup();

                this.folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + this.component_Removed + "";
                Files_Cleanup();


                // component_Removed is reset to a plain file name before .mui is appended again;
                // without this reset the suffix would stack. Worked example: here "OskSupport.dll"
                // becomes "OskSupport.dll.mui". If this assignment were removed, the later append
                // would give "osk.exe.mui.mui".
                this.component_Removed = "OskSupport.dll";
                this.folder_Removed = "Windows\\System32\\" + this.component_Removed + "";
                Files_Cleanup();

                this.folder_Removed = "Windows\\SysWOW64\\" + this.component_Removed + "";
                Files_Cleanup();


                this.component_Removed = "" + this.component_Removed + ".mui";

                this.folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + this.component_Removed + "";
                Files_Cleanup();

                this.folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + this.component_Removed + "";
                Files_Cleanup();


                // This shortcut lives in the Accessibility Start Menu folder rather than
                // Accessories. It is removed from the same two profiles, Administrator and
                // Default.
                this.component_Removed = "On-Screen Keyboard.lnk";

                this.folder_Removed = "Users\\Administrator\\AppData\\Roaming\\Microsoft\\Windows\\Start Menu\\Programs\\Accessibility\\" + this.component_Removed + "";
                Files_Cleanup();

                this.folder_Removed = "Users\\Default\\AppData\\Roaming\\Microsoft\\Windows\\Start Menu\\Programs\\Accessibility\\" + this.component_Removed + "";
                Files_Cleanup();


                // This key sits under WR8_Default, not WR8_Software, unlike every other registry
                // path in this file.
                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Osk";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SettingSync\\Namespace\\Windows\\Osk";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SettingSync\\WindowsSettingHandlers\\Osk";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Accessibility\\ATs\\osk";
                Registry_Cleanup();


                // These are the same InboxApp amd64/x86 pair as in the Notepad method, with this
                // component's own value names. Both are removed under the same key.
                this.component_Removed = "0E5082C2B412155B_On-Screen_Keyboard_lnk_amd64.lnk";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();

                this.component_Removed = "0E5082C2B412155B_On-Screen_Keyboard_lnk_x86.lnk";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();
            }

            catch (Exception exception1Temp)
            {
                exception1 = exception1Temp;
                Print_NotificationMessage = "" + exception1.Message + "";
                RemoverApply_Error();
            }


            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Open With has no Start Menu shortcut. Instead it has a ToastData shortcut, extra
        /// System32 files and COM registrations in both registry views.
        /// </summary>
        private void RemoveAccessories_OpenWith()
        {
            Exception exception1;
            string Print_NotificationMessage = null;
            exception1 = null;
            try
            {
                this.component_Removed = "windows-openwith";
                Manifests_Cleanup();

                this.component_Removed = "OpenWith.exe";
                this.folder_Removed = "Windows\\System32\\" + this.component_Removed + "";
                Files_Cleanup();

                this.folder_Removed = "Windows\\SysWOW64\\" + this.component_Removed + "";
                Files_Cleanup();


                // Worked example: "OpenWith.exe" becomes "OpenWith.exe.mui".
                this.component_Removed = "" + this.component_Removed + ".mui";

                this.folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + this.component_Removed + "";
                Files_Cleanup();

                this.folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + this.component_Removed + "";
                Files_Cleanup();


                // The shortcut name matches the PushNotifications key removed further down,
                // Windows.SystemToast.OpenWith. The file and the key are removed as separate
                // steps.
                this.component_Removed = "Windows.SystemToast.OpenWith.lnk";
                this.folder_Removed = "Windows\\ToastData\\" + this.component_Removed + "";
                Files_Cleanup();


                // These two files are removed only from System32, with no SysWOW64 copy and no
                // .mui step.
                this.component_Removed = "@OpenWithToastLogo.png";
                this.folder_Removed = "Windows\\System32\\" + this.component_Removed + "";
                Files_Cleanup();

                this.component_Removed = "OEMDefaultAssociations.xml";
                this.folder_Removed = "Windows\\System32\\" + this.component_Removed + "";
                Files_Cleanup();


                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Applications\\OpenWith.exe";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\OpenWith";
                Registry_Cleanup();

                // The key name ends in "Open With", with a space. It is passed unchanged, like
                // every other path here.
                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\*\\shellex\\ContextMenuHandlers\\Open With";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\OpenWith";
                Registry_Cleanup();


                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SettingSync\\Namespace\\Windows\\OpenWith";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SettingSync\\WindowsSettingHandlers\\OpenWith";
                Registry_Cleanup();

                // The same GUID is removed under AppID and under CLSID, each in the native view
                // and under Wow6432Node, as four separate Registry_Cleanup calls.
                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\AppID\\{e44e9428-bdbc-4987-a099-40dc8fd255e7}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\AppID\\{e44e9428-bdbc-4987-a099-40dc8fd255e7}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{e44e9428-bdbc-4987-a099-40dc8fd255e7}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{e44e9428-bdbc-4987-a099-40dc8fd255e7}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\PushNotifications\\Applications\\Windows.SystemToast.OpenWith";
                Registry_Cleanup();


                // These InboxApp value names follow the same amd64/x86 pairing as the other
                // components. They are removed under the same ShellCompatibility\InboxApp key.
                this.component_Removed = "4D0471B859942316_Windows_SystemToast_OpenWith_lnk_amd64.lnk";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();

                this.component_Removed = "4D0471B859942316_Windows_SystemToast_OpenWith_lnk_x86.lnk";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();
            }

            catch (Exception exception1Temp)
            {
                exception1 = exception1Temp;
                Print_NotificationMessage = "" + exception1.Message + "";
                RemoverApply_Error();
            }


            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Paint has the longest registry script here: file-type verbs, COM and OLE registrations,
        /// event-log channels and several named values.
        /// </summary>
        private void RemoveAccessories_Paint()
        {
            Exception exception1;
            string Print_NotificationMessage = null;
            exception1 = null;
            try
            {
                this.component_Removed = "windows-mspaint";
                Manifests_Cleanup();

                this.component_Removed = "mspaint.exe";
                this.folder_Removed = "Windows\\System32\\" + this.component_Removed + "";
                Files_Cleanup();

                this.folder_Removed = "Windows\\SysWOW64\\" + this.component_Removed + "";
                Files_Cleanup();


                // Worked example: "mspaint.exe" becomes "mspaint.exe.mui".
                this.component_Removed = "" + this.component_Removed + ".mui";

                this.folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + this.component_Removed + "";
                Files_Cleanup();

                this.folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + this.component_Removed + "";
                Files_Cleanup();


                // The Paint shortcut is looked for under ProgramData and Users\All Users instead
                // of individual profile folders.
                this.component_Removed = "Paint.lnk";

                this.folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories\\" + this.component_Removed + "";
                Files_Cleanup();

                this.folder_Removed = "Users\\All Users\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories\\" + this.component_Removed + "";
                Files_Cleanup();


                this.component_Removed = "HKLM\\WR8_Software\\Classes\\.bmp\\ShellNew";
                Registry_Cleanup();

                // One GUID is removed under AppID, under CLSID and under Wow6432Node\CLSID, each
                // as its own call.
                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\AppID\\{D3E34B21-9D75-101A-8C3D-00AA001A1652}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{D3E34B21-9D75-101A-8C3D-00AA001A1652}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{D3E34B21-9D75-101A-8C3D-00AA001A1652}";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\*\\OpenWithList\\MSPaint.exe";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\.bmp\\OpenWithList\\MSPaint.exe";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Applications\\mspaint.exe";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\SystemFileAssociations\\image\\OpenWithList\\MSPaint.exe";
                Registry_Cleanup();

                // Under Paint.Picture\protocol\StdFileEditing only the server and verb\0 subkeys
                // are named. The StdFileEditing key itself is not passed.
                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Paint.Picture\\protocol\\StdFileEditing\\server";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Paint.Picture\\protocol\\StdFileEditing\\verb\\0";
                Registry_Cleanup();


                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Paint.Picture\\shell\\edit\\command";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Paint.Picture\\shell\\printto\\command";
                Registry_Cleanup();

                // Applets\Paint is removed in both the native and the Wow6432Node view.
                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Applets\\Paint";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Applets\\Paint";
                Registry_Cleanup();

                // In these channel names the forward slash is part of the last key name and not a
                // level separator, because only backslashes separate registry path levels. Each of
                // the Admin, Debug and Diagnostic channels is a separate key.
                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Channels\\Microsoft-Windows-MSPaint/Admin";
                Registry_Cleanup();


                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Channels\\Microsoft-Windows-MSPaint/Debug";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Channels\\Microsoft-Windows-MSPaint/Diagnostic";
                Registry_Cleanup();

                this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\pbrush.exe";
                Registry_Cleanup();


                // The emffile, rlefile and wmffile classes each lose DefaultIcon plus open, print
                // and printto command keys. The PBrush class loses edit, print and printto. All of
                // these use the short HKLM prefix.
                this.component_Removed = "HKLM\\WR8_Software\\Classes\\emffile\\DefaultIcon";
                Registry_Cleanup();

                this.component_Removed = "HKLM\\WR8_Software\\Classes\\emffile\\shell\\open\\command";
                Registry_Cleanup();

                this.component_Removed = "HKLM\\WR8_Software\\Classes\\emffile\\shell\\print\\command";
                Registry_Cleanup();

                this.component_Removed = "HKLM\\WR8_Software\\Classes\\emffile\\shell\\printto\\command";
                Registry_Cleanup();

                this.component_Removed = "HKLM\\WR8_Software\\Classes\\PBrush\\shell\\edit\\command";
                Registry_Cleanup();

                this.component_Removed = "HKLM\\WR8_Software\\Classes\\PBrush\\shell\\print\\command";
                Registry_Cleanup();

                this.component_Removed = "HKLM\\WR8_Software\\Classes\\PBrush\\shell\\printto\\command";
                Registry_Cleanup();

                this.component_Removed = "HKLM\\WR8_Software\\Classes\\rlefile\\DefaultIcon";
                Registry_Cleanup();

                this.component_Removed = "HKLM\\WR8_Software\\Classes\\rlefile\\shell\\open\\command";
                Registry_Cleanup();

                this.component_Removed = "HKLM\\WR8_Software\\Classes\\rlefile\\shell\\print\\command";
                Registry_Cleanup();

                this.component_Removed = "HKLM\\WR8_Software\\Classes\\rlefile\\shell\\printto\\command";
                Registry_Cleanup();

                this.component_Removed = "HKLM\\WR8_Software\\Classes\\wmffile\\DefaultIcon";
                Registry_Cleanup();

                this.component_Removed = "HKLM\\WR8_Software\\Classes\\wmffile\\shell\\open\\command";
                Registry_Cleanup();

                this.component_Removed = "HKLM\\WR8_Software\\Classes\\wmffile\\shell\\print\\command";
                Registry_Cleanup();

                this.component_Removed = "HKLM\\WR8_Software\\Classes\\wmffile\\shell\\printto\\command";
                Registry_Cleanup();


                // From here on only named values are removed, so each step sets folder_Removed to
                // the key and component_Removed to the name under it.
                this.component_Removed = "Paint";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\RegisteredApplications";
                Registry_Cleanup_Value();

                // This value name contains forward slashes. It is a single value name under
                // WindowsFeatureCategories, not a path to split.
                this.component_Removed = "COMMONSTART/Programs/Accessories/Paint.lnk";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\App Management\\WindowsFeatureCategories";
                Registry_Cleanup_Value();

                // The value named ItemName sits under .bmp\ShellNew, the same key given to
                // Registry_Cleanup near the start of the registry steps.
                this.component_Removed = "ItemName";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\.bmp\\ShellNew";
                Registry_Cleanup_Value();

                // These InboxApp value names follow the same amd64/x86 pairing as the other
                // components.
                this.component_Removed = "56230F2FD0CC3EB4_Paint_lnk_amd64.lnk";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();

                this.component_Removed = "56230F2FD0CC3EB4_Paint_lnk_x86.lnk";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();
            }

            catch (Exception exception1Temp)
            {
                exception1 = exception1Temp;
                Print_NotificationMessage = "" + exception1.Message + "";
                RemoverApply_Error();
            }


            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }


        /// <summary>
        /// The Private Character Editor script has only a manifest step and file steps. Nothing
        /// here removes a shortcut or touches the registry, so its progress report follows file
        /// work alone.
        /// </summary>
        private void RemoveAccessories_PrivateCharacterEditor()
        {
            Exception exception1;
            string Print_NotificationMessage = null;
            exception1 = null;
            try
            {
                this.component_Removed = "windows-eudcedit";
                Manifests_Cleanup();

                this.component_Removed = "eudcedit.exe";
                this.folder_Removed = "Windows\\System32\\" + this.component_Removed + "";
                Files_Cleanup();

                this.folder_Removed = "Windows\\SysWOW64\\" + this.component_Removed + "";
                Files_Cleanup();


                // Worked example: "eudcedit.exe" becomes "eudcedit.exe.mui".
                this.component_Removed = "" + this.component_Removed + ".mui";

                this.folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + this.component_Removed + "";
                Files_Cleanup();

                this.folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + this.component_Removed + "";
                Files_Cleanup();


                // The migration manifest is removed from migwiz\dlmanifests under both System32
                // and SysWOW64. A separate replacement manifest comes next.
                this.component_Removed = "eudcedit-dl.man";
                this.folder_Removed = "Windows\\System32\\migwiz\\dlmanifests\\" + this.component_Removed + "";
                Files_Cleanup();

                this.folder_Removed = "Windows\\SysWOW64\\migwiz\\dlmanifests\\" + this.component_Removed + "";
                Files_Cleanup();


                // The replacement manifest has its own file name and its own
                // migwiz\replacementmanifests folder, again under both System32 and SysWOW64.
                this.component_Removed = "eudcedit-replacement.man";
                this.folder_Removed = "Windows\\System32\\migwiz\\replacementmanifests\\" + this.component_Removed + "";
                Files_Cleanup();

                this.folder_Removed = "Windows\\SysWOW64\\migwiz\\replacementmanifests\\" + this.component_Removed + "";
                Files_Cleanup();
            }

            catch (Exception exception1Temp)
            {
                exception1 = exception1Temp;
                Print_NotificationMessage = "" + exception1.Message + "";
                RemoverApply_Error();
            }


            // As in the other methods, progress is reported after the try/catch, so it runs even
            // when a file step threw.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
