/*
 * Removes a media-player feature from a Windows image mounted at WR8_MountFolder, working through
 * files, component manifests, folders, registry keys, servicing package entries and two Sysprep
 * values in a fixed order. Every step first writes the shared fields component_Removed and, where
 * needed, folder_Removed, then calls a helper from another part of this partial class, so each
 * call acts on whatever those two fields hold at that moment. The meaning of the fields changes
 * with the helper: for the plain file and folder helpers folder_Removed is the full target path,
 * while for the recursive and value helpers it is the place to search and component_Removed is the
 * name to look for. A single try block covers the whole sequence and passes any failure to
 * RemoverApply_Error.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BelraTro
{
    partial class Form_Remover_Apply
    {
        /// <summary>
        /// Runs a long, strictly sequential script with no loops or return value; its only outputs
        /// are the side effects of the helpers it calls. Reordering steps is risky because several
        /// blocks build on the field values left by the block before them, as with the ".mui" names
        /// further down.
        /// </summary>
        void FeaturesCleanup_WindowsMediaPlayer()
        {
            var argerr = default(string);
            var argex = default(Exception);
            // One try covers every step, so the first exception thrown by any helper stops the
            // method right there and all later steps in the list are skipped rather than attempted
            // one by one.
            try
            {


                // These two libraries are removed only when the ProtectImportantFiles option is
                // unchecked; with it checked the block is skipped and component_Removed and
                // folder_Removed keep whatever values they had before this method ran.
                if (ProtectImportantFiles.Checked == false)
                {

                    component_Removed = "WMVCORE.DLL";
                    // Paths here are relative and carry no leading backslash; for example
                    // "Windows\\System32\\" plus "WMVCORE.DLL" gives
                    // "Windows\System32\WMVCORE.DLL", which is what Files_Cleanup receives in
                    // folder_Removed.
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Files_Cleanup();
                    // Only folder_Removed changes for the second call, so the same file name is
                    // targeted again under SysWOW64; the System32 and SysWOW64 pair repeats for
                    // most files below.
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Files_Cleanup();

                    // A new component_Removed must be set before the path is rebuilt, because each
                    // path concatenates the current value of that field.
                    component_Removed = "WMASF.DLL";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Files_Cleanup();
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Files_Cleanup();

                }



                // From here to the next file step only component_Removed is set before each
                // Manifests_Cleanup call; folder_Removed is left as it was and is not reset here.
                component_Removed = "windows-mediaplayer";
                Manifests_Cleanup();

                component_Removed = "windows-windowsmedia-drm";
                Manifests_Cleanup();

                // Names containing ".." in the middle are passed exactly as written, one per call;
                // editing any of them changes the exact string Manifests_Cleanup receives.
                component_Removed = "windows-m..yer-wmasf.resources";
                Manifests_Cleanup();

                component_Removed = "windows-m..yer-skins.resources";
                Manifests_Cleanup();

                component_Removed = "windows-m..yer-sideshow-gadget";
                Manifests_Cleanup();

                component_Removed = "windows-m..yer-setup.resources";
                Manifests_Cleanup();

                component_Removed = "windows-m..velmanifests-avcore";
                Manifests_Cleanup();

                component_Removed = "windows-m..r-wmerror.resources";
                Manifests_Cleanup();

                component_Removed = "windows-m..playlists.resources";
                Manifests_Cleanup();

                component_Removed = "windows-m..player-wmpfileassoc";
                Manifests_Cleanup();

                component_Removed = "windows-m..player-shellpreview";
                Manifests_Cleanup();

                component_Removed = "windows-m..player-mp3-settings";
                Manifests_Cleanup();

                component_Removed = "windows-m..ow-gadget.resources";
                Manifests_Cleanup();

                component_Removed = "windows-m..layer-vis.resources";
                Manifests_Cleanup();

                component_Removed = "windows-m..layer-mls.resources";
                Manifests_Cleanup();

                component_Removed = "windows-m..er-wmvsdk.resources";
                Manifests_Cleanup();

                component_Removed = "windows-m..ayer-core.resources";
                Manifests_Cleanup();

                component_Removed = "windows-m..-wmpshell.resources";
                Manifests_Cleanup();

                component_Removed = "windows-m..-logagent.resources";
                Manifests_Cleanup();

                component_Removed = "windows-m..-autoplay.resources";
                Manifests_Cleanup();

                // This file is targeted only directly under the Windows folder, so there is a
                // single call with no SysWOW64 counterpart.
                component_Removed = "WMSysPr9.prx";
                folder_Removed = "Windows\\" + component_Removed + "";
                Files_Cleanup();

                // Standard pattern for a library: one name, then the same name under System32 and
                // under SysWOW64.
                component_Removed = "WMNetMgr.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "asferror.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                // Appending ".mui" to the field's current value turns "asferror.dll" into
                // "asferror.dll.mui", so this line must stay after the two calls that use the
                // plain name.
                component_Removed = "" + component_Removed + ".mui";
                // Language_Extract is inserted as a folder between System32 and the file name,
                // giving "Windows\System32\" + Language_Extract + "\asferror.dll.mui"; the next
                // line does the same under SysWOW64.
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // component_Removed is assigned a fresh name here, which drops the ".mui" suffix
                // left by the previous block; without this assignment the next paths would end in
                // "asferror.dll.mui".
                component_Removed = "LAPRXY.DLL";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // Same four-call shape as asferror.dll: the library in both system folders, then
                // its ".mui" file in the Language_Extract folder of each.
                component_Removed = "wmidx.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                // As above, "wmidx.dll" becomes "wmidx.dll.mui" only because this runs after the
                // plain-name calls.
                component_Removed = "" + component_Removed + ".mui";
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // An executable handled like the libraries, including its ".mui" resource in the
                // Language_Extract folders of both system directories.
                component_Removed = "logagent.exe";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();
                // "logagent.exe" becomes "logagent.exe.mui"; the following block again assigns a
                // new name, so the suffix does not carry over.
                component_Removed = "" + component_Removed + ".mui";
                folder_Removed = "Windows\\System32\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // The next several libraries use only the two-call pattern and have no ".mui"
                // step.
                component_Removed = "blackbox.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "drm2clt.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "drmv2clt.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "msnetobj.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "msscp.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "wmdrmsdk.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // This library is removed from both system folders here and, in the next block,
                // searched for again under WinSxS.
                component_Removed = "drmmgrtn.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // The roles of the fields switch for the recursive helper: component_Removed is
                // the name to look for and folder_Removed is the folder to search, not a full file
                // path. The name is assigned again even though it already holds this value.
                component_Removed = "drmmgrtn.dll";
                folder_Removed = "Windows\\WinSxS";
                Files_Cleanup_Recursive();

                component_Removed = "wmdrmdev.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "wmdrmnet.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // A migration manifest is targeted under the migwiz\dlmanifests folder of both
                // system directories.
                component_Removed = "Microsoft-Windows-MediaPlayer-Migration-DL.man";
                folder_Removed = "Windows\\System32\\migwiz\\dlmanifests\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\migwiz\\dlmanifests\\" + component_Removed + "";
                Files_Cleanup();

                // The same shortcut name is targeted in four fixed places: the shared Start Menu,
                // and the taskbar pins and Start Menu of the Administrator profile, plus the All
                // Users path. Other user profiles are not covered by these paths.
                component_Removed = "Windows Media Player.lnk";
                folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Users\\Administrator\\AppData\\Roaming\\Microsoft\\Internet Explorer\\Quick Launch\\User Pinned\\TaskBar\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Users\\Administrator\\AppData\\Roaming\\Microsoft\\Windows\\Start Menu\\Programs\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Users\\All Users\\Microsoft\\Windows\\Start Menu\\Programs\\" + component_Removed + "";
                Files_Cleanup();

                // Folders_Cleanup receives a whole folder path in folder_Removed; the folder is
                // targeted under both Program Files and Program Files (x86).
                component_Removed = "Windows Media Player";
                folder_Removed = "Program Files\\" + component_Removed + "";
                Folders_Cleanup();
                folder_Removed = "Program Files (x86)\\" + component_Removed + "";
                Folders_Cleanup();

                // Only the Administrator profile's local application data folder is targeted for
                // this folder.
                component_Removed = "Media Player";
                folder_Removed = "Users\\Administrator\\AppData\\Local\\Microsoft\\" + component_Removed + "";
                Folders_Cleanup();



                // For Registry_Cleanup the whole key path goes into component_Removed and
                // folder_Removed is not set, so it still holds the last folder path from above.
                // Each key appears in its unversioned form and then with its numeric suffix.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Logagent.Logagent";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Logagent.Logagent.1";
                Registry_Cleanup();

                // Each class name below is paired with its numbered form, for example
                // "WMPlayer.OCX" and "WMPlayer.OCX.7", and each form gets its own call.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\WMPlayer.OCX";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\WMPlayer.OCX.7";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\WMPTheme.WMPSkinMngr";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\WMPTheme.WMPSkinMngr.1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\WMNetSourcePlugin.NetSourcePlugin";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\WMNetSourcePlugin.NetSourcePlugin.1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\WMSDKNamespace.NamespaceFactory";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\WMSDKNamespace.NamespaceFactory.1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\WMSDKMSBSourcePlugin.MSBDSource";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\WMSDKMSBSourcePlugin.MSBDSource.2";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\WMSDKHTTPSourcePlugin.HTTPSource";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\WMSDKHTTPSourcePlugin.HTTPSource.2";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\WMSClientNetManager.ClientNetManager";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\WMSClientNetManager.ClientNetManager.1";
                Registry_Cleanup();

                // This name has two class entries, each with an unversioned and a ".1" form, so
                // four calls are made.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MsScp.MSSCP";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MsScp.MSSCP.1";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MsScp.SCPTRANS";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\MsScp.SCPTRANS.1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\DRM.GetLicense";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\DRM.GetLicense.1";
                Registry_Cleanup();
                // Keys named by GUID follow; most CLSID and Interface keys are removed under
                // Classes and again under Classes\Wow6432Node, while AppID and TypeLib entries
                // appear only once.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\AppID\{F808DF63-6049-11D1-BA20-006097D2898E}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{07A774A0-6047-11D1-BA20-006097D2898E}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{07A774A0-6047-11D1-BA20-006097D2898E}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{8A734961-C4AA-4741-AC1E-791ACEBF5B39}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{8A734961-C4AA-4741-AC1E-791ACEBF5B39}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{B2A7FD52-301F-4348-B93A-638C6DE49229}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{B2A7FD52-301F-4348-B93A-638C6DE49229}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\TypeLib\{5CB42160-CD7C-4806-9367-1C4A65153F4A}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{FB74F625-7D25-4455-B840-7B870B5B9322}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{FB74F625-7D25-4455-B840-7B870B5B9322}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{566A2EFF-5651-4020-AC1A-EB48E4571EA3}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{566A2EFF-5651-4020-AC1A-EB48E4571EA3}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{203b1eed-db9f-40fb-87bd-1990982017d2}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{203b1eed-db9f-40fb-87bd-1990982017d2}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{ad763fa6-3b90-41ab-bd44-4f832beee55f}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{ad763fa6-3b90-41ab-bd44-4f832beee55f}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\TypeLib\{CD12A3C0-9C42-11D2-BEED-0060082F2054}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{CD12A3CE-9C42-11D2-BEED-0060082F2054}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{CD12A3CE-9C42-11D2-BEED-0060082F2054}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{F808DF6F-6049-11D1-BA20-006097D2898E}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{F808DF6F-6049-11D1-BA20-006097D2898E}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{42DFB618-A403-4401-908F-FE979B2215C8}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{42DFB618-A403-4401-908F-FE979B2215C8}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{5C140836-43DE-11d3-847D-00C04F79DBC0}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{5C140836-43DE-11d3-847D-00C04F79DBC0}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{32BAED44-34B5-11D3-9315-00C04F72D6CF}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{32BAED44-34B5-11D3-9315-00C04F72D6CF}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\TypeLib\{32BAED35-34B5-11D3-9315-00C04F72D6CF}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{0086c339-9c0e-4c09-9a2f-ff3d19a44a18}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{0086c339-9c0e-4c09-9a2f-ff3d19a44a18}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{C27BB47A-8823-4613-8C32-ADEBB5959985}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{C27BB47A-8823-4613-8C32-ADEBB5959985}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{C26C18F1-F54A-4632-B245-A33F9C2FA76C}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{C26C18F1-F54A-4632-B245-A33F9C2FA76C}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{A9FC132B-096D-460B-B7D5-1DB0FAE0C062}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{A9FC132B-096D-460B-B7D5-1DB0FAE0C062}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{760C4B83-E211-11D2-BF3E-00805FBE84A6}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{760C4B83-E211-11D2-BF3E-00805FBE84A6}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{760C4B82-E211-11D2-BF3E-00805FBE84A6}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{760C4B82-E211-11D2-BF3E-00805FBE84A6}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{9EA69F99-F8FF-415E-8B90-35D6DFAF160E}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{9EA69F99-F8FF-415E-8B90-35D6DFAF160E}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\TypeLib\{8AA720BF-7468-4DA1-97DA-66D2E41B3DDA}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{82435bdf-f7c1-4df9-8103-eeabebf3d6e1}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{82435bdf-f7c1-4df9-8103-eeabebf3d6e1}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{7f5d25f8-78a5-49a8-a33c-2c0e11831c66}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{7f5d25f8-78a5-49a8-a33c-2c0e11831c66}";
                Registry_Cleanup();
                // Entries keyed by the executable name are removed from AppID, Applications, the
                // audio and video OpenWithList lists, App Paths and Clients\Media.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\AppID\wmplayer.exe";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Applications\wmplayer.exe";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\SystemFileAssociations\audio\OpenWithList\wmplayer.exe";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\SystemFileAssociations\video\OpenWithList\wmplayer.exe";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\App Paths\wmplayer.exe";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Clients\Media\Windows Media Player";
                Registry_Cleanup();

                // The recursive registry helper takes a prefix in component_Removed and a key to
                // search in folder_Removed; here it is run once with "WMP." and once with
                // "WMP11.", both under the same Classes key.
                component_Removed = "WMP.";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Registry_Cleanup_Recursive();
                component_Removed = "WMP11.";
                // folder_Removed is set again to the same value, so this pair of lines still works
                // if the first block is moved or removed.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                Registry_Cleanup_Recursive();

                // The same package prefix is searched for under two folders,
                // Windows\servicing\Packages and Windows\System32\catroot, with one recursive call
                // each.
                component_Removed = "Microsoft-Windows-MediaPlayer";
                folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();
                folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();

                // A second prefix gets the same two folder searches; because the helper searches
                // by name, both spellings of the prefix are covered separately.
                component_Removed = "Microsoft-Windows-WindowsMediaPlayer";
                folder_Removed = "Windows\\servicing\\Packages";
                Files_Cleanup_Recursive();
                folder_Removed = "Windows\\System32\\catroot";
                Files_Cleanup_Recursive();

                component_Removed = "Microsoft-Windows-MediaPlayer";
                // This root is spelled "HKLM" while most other keys in this method use
                // "HKEY_LOCAL_MACHINE"; the string reaches the helpers as written.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing";
                Registry_Cleanup_Recursive();
                // Registry_Cleanup_Recursive_Features runs right after Registry_Cleanup_Recursive
                // with the same two field values, so the pair must stay together and in this
                // order.
                Registry_Cleanup_Recursive_Features();

                component_Removed = "Microsoft-Windows-WindowsMediaPlayer";
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing";
                Registry_Cleanup_Recursive();
                Registry_Cleanup_Recursive_Features();

                // Two UpdateDetect keys are removed directly by full path with the plain
                // Registry_Cleanup helper.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\UpdateDetect\WindowsMediaPlayer";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\UpdateDetect\Microsoft-Windows-WindowsMediaPlayer-Troubleshooters-Update";
                Registry_Cleanup();

                // The playback packages are removed only when neither ehshell.exe nor wmplayer.exe
                // exists in the mounted image; if either file is present, the whole nested block
                // is skipped.
                if (File.Exists("" + WR8_MountFolder + @"\Windows\ehome\ehshell.exe") == false)
                {

                    // The path is plain concatenation: WR8_MountFolder supplies the root and the
                    // literal supplies the leading backslash, so "Program Files\Windows Media
                    // Player\wmplayer.exe" is checked inside the mounted image.
                    if (File.Exists("" + WR8_MountFolder + @"\Program Files\Windows Media Player\wmplayer.exe") == false)
                    {

                        // Same two-folder recursive search as for the player packages, now with
                        // the "Microsoft-Windows-MediaPlayBack" prefix.
                        component_Removed = "Microsoft-Windows-MediaPlayBack";
                        folder_Removed = "Windows\\servicing\\Packages";
                        Files_Cleanup_Recursive();
                        folder_Removed = "Windows\\System32\\catroot";
                        Files_Cleanup_Recursive();



                        // As with the player packages, the servicing registry search and its
                        // Features companion run back to back with identical field values.
                        component_Removed = "Microsoft-Windows-MediaPlayBack";
                        folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing";
                        Registry_Cleanup_Recursive();
                        Registry_Cleanup_Recursive_Features();


                        // The matching UpdateDetect key is removed only inside this guarded
                        // branch, so it remains whenever either of the two checked files exists.
                        component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\UpdateDetect\MediaPlayback";
                        Registry_Cleanup();

                    }

                }



                // For Registry_Cleanup_Value, component_Removed holds a value name and
                // folder_Removed the key that contains it, so only that value is targeted and not
                // the key. This one is in the Sysprep Cleanup key.
                component_Removed = @"{de7df4f0-0ce9-ca23-6049-1807de6941d3}";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Setup\Sysprep\Cleanup";
                Registry_Cleanup_Value();

                // The second value name is taken from the Sysprep Generalize key in the same way.
                component_Removed = @"{68cac03c-b4c6-675e-1b30-cf21359228e2}";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Setup\Sysprep\Generalize";
                Registry_Cleanup_Value();



                // This last file step runs only if no earlier step threw; an exception anywhere
                // above skips it.
                component_Removed = "spwmp.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

            }
            catch (Exception ex)
            {
                // The message and the exception are copied into the two locals declared at the top
                // before the error routine is called.
                argerr = "" + ex.Message + "";
                argex = ex;
                // After RemoverApply_Error the method returns normally, so the caller gets no
                // exception and the remaining removal steps are not run.
                RemoverApply_Error();
            }
        }

    }
}
