/*
 * Drives the cleanup of Japanese and Korean language items in two parallel methods by walking a
 * fixed list of targets: folders, side-by-side manifests, single files, whole-tree file searches,
 * registry keys and one registry value, then the same kinds of targets through the Boot_ helpers
 * when the ActivateBootMount box is checked. None of the cleanup helpers take arguments. Each step
 * first writes the form fields component_Removed and folder_Removed and then calls a helper, so
 * the values of these shared fields at each call define the target. Each method runs all its steps
 * inside one try block and reports progress through bGW_RemoverApply once, after the try/catch.
 */
using System;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer ;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Remove Languages : ja-JP

        /// <summary>
        /// Runs the Japanese sequence from top to bottom. The order matters through the shared
        /// fields, because several calls reuse a value left by an earlier step instead of assigning
        /// it again (see the Manifests, winsxs and boot steps). Everything sits in one try block,
        /// so the first exception skips every later target, including the whole boot section, and
        /// control goes to RemoverApply_Error.
        /// </summary>
        private void RemoveLanguages_jaJP()
        {
            // TRUE is a local constant equal to true and is used only in the ActivateBootMount
            // test below, where Checked == TRUE gives the same result as testing Checked directly.
            const bool TRUE = true;
            string msg;
            // e and msg are only assigned in the catch block below.
            Exception e=null;

            try
            {
                

                #region ja-JP

                #region Common Files

                // The culture name set here stays in component_Removed through the SysWOW64 folder
                // step, so each path below ends in ja-JP without repeating the literal.
                component_Removed = "ja-JP";

                // Paths are relative, with no drive letter or leading backslash; this one
                // evaluates to Program Files\Common Files\microsoft shared\ink\ja-JP.
                // folder_Removed must be written before Folders_Cleanup runs, because the call
                // passes nothing itself.
                folder_Removed = "Program Files" + "\\" + "Common Files" + "\\" + "microsoft shared" + "\\" + "ink" + "\\" + component_Removed + "";

                Folders_Cleanup();

                #endregion Common Files

                #region Boot

                // The ja-JP folder is targeted under both the EFI and the PCAT folders of
                // Windows\Boot. These are plain Folders_Cleanup calls, separate from the Boot_
                // helpers used in the ActivateBootMount section.
                folder_Removed = "Windows" + "\\" + "Boot" + "\\" + "EFI" + "\\" + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = "Windows" + "\\" + "Boot" + "\\" + "PCAT" + "\\" + component_Removed + "";
                Folders_Cleanup();

                #endregion Boot

                #region System32 & SysWOW64

                // Both the System32 copy and the 32-bit SysWOW64 copy are targeted. This System32
                // and SysWOW64 pairing recurs through the rest of the method.
                folder_Removed = "Windows" + "\\" + "System32" + "\\" + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = "Windows" + "\\" + "SysWOW64" + "\\" + component_Removed + "";
                Folders_Cleanup();

                #endregion System32 & SysWOW64

                #endregion ja-JP

                #region Japanese

                #region Manifests

                // Manifests_Cleanup gets only a new component_Removed. folder_Removed is left at
                // Windows\SysWOW64\ja-JP from the step above, so any change to that last folder
                // step also changes what the field holds during this call.
                component_Removed = "japanese";
                Manifests_Cleanup();

                #endregion Manifests

                #region IME Japanese

                #region Manifests

                // Each string is a name fragment, kept exactly as written, including its two-dot
                // sequence. Every fragment is written to component_Removed and gets its own
                // Manifests_Cleanup call, so adding one means adding another assign-and-call pair.
                component_Removed = "windows-d..-charcodedictionary";
                Manifests_Cleanup();

                component_Removed = "windows-d..-katakanadictionary";
                Manifests_Cleanup();

                component_Removed = "windows-d..andlinepropertytool";
                Manifests_Cleanup();

                component_Removed = "windows-d..characterlistapplet";
                Manifests_Cleanup();

                component_Removed = "windows-d..e-coretipjpnprofile";
                Manifests_Cleanup();

                component_Removed = "windows-d..e-handwritingapplet";
                Manifests_Cleanup();

                component_Removed = "windows-d..e-zipcodedictionary";
                Manifests_Cleanup();

                component_Removed = "windows-d..lekanjifinderapplet";
                Manifests_Cleanup();

                component_Removed = "windows-d..nese-eacommonapijpn";
                Manifests_Cleanup();

                component_Removed = "windows-d..nglekanjidictionary";
                Manifests_Cleanup();

                component_Removed = "windows-d..njifinderdictionary";
                Manifests_Cleanup();

                component_Removed = "windows-i..nese_nec98_usb_only";
                Manifests_Cleanup();

                component_Removed = "windows-i..panese_dec_lk411";
                Manifests_Cleanup();

                // The lowercase ja-jp is used for manifests and file searches, while the folder
                // steps above use ja-JP. Each step keeps its own spelling.
                component_Removed = "ja-jp";
                Manifests_Cleanup();

                #endregion Manifests

                #region FileMaps

                // Assigning ja-jp again repeats the value the previous step already left, so this
                // step's target does not depend on the line before it. folder_Removed now points
                // at Windows\winsxs\FileMaps, and this step calls Files_Cleanup rather than the
                // _Recursive variant used for the next folder.
                component_Removed = "ja-jp";
                folder_Removed = "Windows" + "\\" + "winsxs" + "\\" + "FileMaps";
                Files_Cleanup();

                #endregion FileMaps

                #region BitLockerDiscoveryVolumeContents

                // BitLockerDiscoveryVolumeContents is paired with the same ja-jp name but passed
                // to Files_Cleanup_Recursive.
                component_Removed = "ja-jp";
                folder_Removed = "Windows" + "\\" + "BitLockerDiscoveryVolumeContents";
                Files_Cleanup_Recursive();

                #endregion BitLockerDiscoveryVolumeContents

                #region MessagingWizards

                // component_Removed now holds a file name, imjpmig.dll. The same name is searched
                // under the migration folders of both System32 and SysWOW64.
                component_Removed = "imjpmig.dll";
                folder_Removed = "Windows" + "\\" + "System32" + "\\" + "migration";
                Files_Cleanup_Recursive();

                folder_Removed = "Windows" + "\\" + "SysWOW64" + "\\" + "migration";
                Files_Cleanup_Recursive();

                #endregion MessagingWizards

                #region winsxs

                // No new component_Removed is assigned, so this winsxs pass still uses imjpmig.dll
                // from the migration steps. Inserting another assignment between them would change
                // this target too.
                folder_Removed = "Windows" + "\\" + "winsxs";
                Files_Cleanup_Recursive();

                #endregion winsxs

                #region System32 & SysWOW64

                #region Noise.jpn

                // Here the file name is appended to the folder path itself, for example
                // Windows\System32\noise.jpn. When Files_Cleanup runs, folder_Removed therefore
                // names a file rather than a directory, and component_Removed holds the same
                // noise.jpn.
                component_Removed = "noise.jpn";

                folder_Removed = "Windows" + "\\" + "System32" + "\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows" + "\\" + "SysWOW64" + "\\" + component_Removed + "";
                Files_Cleanup();

                #endregion Noise.jpn

                #region IMEJP.dic

                // NL7Data0011.dll is targeted in both System32 and SysWOW64, while
                // NL7Lexicons0011.dll and NL7Models0011.dll below are targeted only in System32.
                component_Removed = "NL7Data0011.dll";

                folder_Removed = "Windows" + "\\" + "System32" + "\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows" + "\\" + "SysWOW64" + "\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NL7Lexicons0011.dll";

                folder_Removed = "Windows" + "\\" + "System32" + "\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NL7Models0011.dll";

                folder_Removed = "Windows" + "\\" + "System32" + "\\" + component_Removed + "";
                Files_Cleanup();

                #endregion IMEJP.dic

                #region wdi	

                // The SysWOW64 perftrack file carries a wow64_ prefix. component_Removed is
                // therefore reassigned before the SysWOW64 path is built, so that path gets its
                // own name instead of the System32 one.
                component_Removed = "IME-Japanese-CoreTIPJPNProfile.ptxml";

                folder_Removed = "Windows" + "\\" + "System32" + "\\" + "wdi" + "\\" + "perftrack" + "\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "wow64_IME-Japanese-CoreTIPJPNProfile.ptxml";

                folder_Removed = "Windows" + "\\" + "SysWOW64" + "\\" + "wdi" + "\\" + "perftrack" + "\\" + component_Removed + "";
                Files_Cleanup();

                #endregion wdi

                #region InputMethod

                // JPN is appended as a folder under three InputMethod roots: the Windows directory
                // itself, System32 and SysWOW64.
                component_Removed = "JPN";

                folder_Removed = "Windows" + "\\" + "InputMethod" + "\\" + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = "Windows" + "\\" + "System32" + "\\" + "InputMethod" + "\\" + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = "Windows" + "\\" + "SysWOW64" + "\\" + "InputMethod" + "\\" + component_Removed + "";
                Folders_Cleanup();

                #endregion InputMethod

                #region IME

                // IMEJP uses the same three-root pattern, under each IME directory.
                component_Removed = "IMEJP";

                folder_Removed = "Windows" + "\\" + "IME" + "\\" + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = "Windows" + "\\" + "System32" + "\\" + "IME" + "\\" + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = "Windows" + "\\" + "SysWOW64" + "\\" + "IME" + "\\" + component_Removed + "";
                Folders_Cleanup();

                #endregion IME

                #endregion System32 & SysWOW64

                #endregion IME Japanese

                #endregion Japanese

                #region Registry

                #region HKEY_LM / System

                #region Current Control Set

                // From here on, component_Removed holds a full registry path, and folder_Removed
                // is not reassigned, so it still holds the last IME path. The key lies under
                // HKEY_LOCAL_MACHINE\WR8_System, not the standard SYSTEM key, and names
                // ControlSet001 explicitly.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\ContentIndex\\Language\\Japanese_Default";
                Registry_Cleanup();

                #endregion Current Control Set

                #endregion HKEY_LM / System

                #region HKEY_LM / Software

                #region Classes

                #region CLSID

                // Every CLSID is listed twice: once under Classes\CLSID and once under
                // Classes\Wow6432Node\CLSID, the 32-bit registry view. Adding a class means adding
                // both paths, each followed by its own Registry_Cleanup call.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{3D5DF14F-649F-4CBC-853D-F18FEDE9CF5D}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{3D5DF14F-649F-4CBC-853D-F18FEDE9CF5D}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{E1E8F15E-8BEC-45DF-83BF-50FF84D0CAB5}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{E1E8F15E-8BEC-45DF-83BF-50FF84D0CAB5}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{03B5835F-F03C-411B-9CE2-AA23E1171E36}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{03B5835F-F03C-411B-9CE2-AA23E1171E36}";
                Registry_Cleanup();
                // MSIME.Japan and MSIME.Japan.11 sit directly under Classes rather than under
                // CLSID, so they are given here as exact key paths. A prefix form of the same name
                // is also passed to Registry_Cleanup_Recursive further down.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MSIME.Japan";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MSIME.Japan.11";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{7aeb63db-f560-4c6c-a35f-24b7985d01e0}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{7aeb63db-f560-4c6c-a35f-24b7985d01e0}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{7516F25D-FFD1-4038-9788-8AF34951D41D}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{7516F25D-FFD1-4038-9788-8AF34951D41D}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{df6b5e0d-ff61-4cdd-b181-1c6f88315f87}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{df6b5e0d-ff61-4cdd-b181-1c6f88315f87}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{50613c35-8120-4721-849e-2df54d82cc33}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{50613c35-8120-4721-849e-2df54d82cc33}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{48d7ed61-3f9f-4d74-8c2f-a10541d4151d}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{48d7ed61-3f9f-4d74-8c2f-a10541d4151d}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{34e5efee-eb08-4714-878a-11bbcbfc592b}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{34e5efee-eb08-4714-878a-11bbcbfc592b}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{0c449b17-06f4-4f1f-a1bf-8cd17fe5d45b}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{0c449b17-06f4-4f1f-a1bf-8cd17fe5d45b}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{78788f3f-e820-4d2f-bf5f-3252c7946aa4}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{78788f3f-e820-4d2f-bf5f-3252c7946aa4}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{8368958c-a3ec-491f-9b4d-18f3f8287ee2}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{8368958c-a3ec-491f-9b4d-18f3f8287ee2}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{d53cd902-7edc-430f-a1e0-c38c01b6fe8b}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{d53cd902-7edc-430f-a1e0-c38c01b6fe8b}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{25F51130-BE08-49a9-B37B-1C4A49FEBD5B}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{25F51130-BE08-49a9-B37B-1C4A49FEBD5B}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{90bd963c-925a-4628-b905-fa122a1890a6}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{90bd963c-925a-4628-b905-fa122a1890a6}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{af13dff0-e40f-4e6b-b4cd-009b81be6f6d}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{af13dff0-e40f-4e6b-b4cd-009b81be6f6d}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{03ca8927-0bf5-4df6-9534-0f5e17851944}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{03ca8927-0bf5-4df6-9534-0f5e17851944}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{5a4b3263-4381-4499-bf2f-c98d168e3ee2}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{5a4b3263-4381-4499-bf2f-c98d168e3ee2}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{a405dda4-a05a-46be-b481-526ad2e0c791}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{a405dda4-a05a-46be-b481-526ad2e0c791}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{b855b632-7dfb-4826-a172-3600ebd86948}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{b855b632-7dfb-4826-a172-3600ebd86948}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{1c773157-69bb-4998-abf1-93a94fd766d3}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{1c773157-69bb-4998-abf1-93a94fd766d3}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{4fe2776b-b0f9-4396-b5fc-e9d4cf1ec195}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{4fe2776b-b0f9-4396-b5fc-e9d4cf1ec195}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{e7a7a3e2-c61b-4f1f-ab41-e929dd7fa60d}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{e7a7a3e2-c61b-4f1f-ab41-e929dd7fa60d}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{04e6aa66-0b6c-4c42-bcbb-9334c9a73d63}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{04e6aa66-0b6c-4c42-bcbb-9334c9a73d63}";
                Registry_Cleanup();

                // Interface keys follow the same pairing of the native view and the Wow6432Node
                // view as the CLSIDs.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Interface\\{019e89b3-778f-4662-a632-3d45799337c7}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\Interface\\{019e89b3-778f-4662-a632-3d45799337c7}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Interface\\{76fe69d6-60c3-4cfd-8450-986766213bc5}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\Interface\\{76fe69d6-60c3-4cfd-8450-986766213bc5}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Interface\\{a9680521-66d8-4338-a3b5-121339e675e1}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\Interface\\{a9680521-66d8-4338-a3b5-121339e675e1}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Interface\\{5655c8ac-a8b9-46ea-b858-1e908ce4f8d8}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\Interface\\{5655c8ac-a8b9-46ea-b858-1e908ce4f8d8}";
                Registry_Cleanup();
                // Each of the two TypeLib keys is listed once, with no Wow6432Node counterpart.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\TypeLib\\{2518e514-ebe3-4284-bcb6-e77fa7d84882}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\TypeLib\\{3e15c914-280e-4550-a5c0-8c1a8bf8ad52}";
                Registry_Cleanup();
                // This entry sits under Classes\CLSID but uses a plain name instead of a braced
                // GUID. Its .15 sibling, listed next, sits directly under Classes.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\ImePlugInDictDictionaryList1041";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\ImePlugInDictDictionaryList1041.15";
                Registry_Cleanup();
                // The remaining names come in pairs of an unversioned key and a .15 key, both
                // directly under Classes.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\ImeLmTestApi1041";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\ImeLmTestApi1041.15";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CImeCommentServerPlugInLocal";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CImeCommentServerPlugInLocal.15";
                Registry_Cleanup();

                // For the recursive registry helper the two fields split the work. folder_Removed
                // holds the Classes root as a registry path, and component_Removed holds a name
                // fragment, here MSIME.Japan. with its trailing dot, rather than the full key path
                // used in the Registry_Cleanup calls above.
                component_Removed = "MSIME.Japan.";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Registry_Cleanup_Recursive();

                // CImeDictAPI and IMEPad.IMJP are passed the same way. folder_Removed is set to
                // the same Classes root each time, so these three recursive steps do not rely on
                // each other's order.
                component_Removed = "CImeDictAPI";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Registry_Cleanup_Recursive();

                component_Removed = "IMEPad.IMJP";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                Registry_Cleanup_Recursive();

                #endregion CLSID

                #endregion Classes

                #region MediaExtensions

                // Here component_Removed holds the name 0411 and folder_Removed holds the Rfc1766
                // key path under MIME\Database. This is the pair Registry_Cleanup_Value receives.
                component_Removed = "0411";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                Registry_Cleanup_Value();

                #endregion MediaExtensions

                #endregion HKEY_LM / Software

                #endregion Registry

                #region Boot

                // The boot section runs only when the ActivateBootMount check box is checked.
                // Otherwise control passes straight from the registry steps to the progress
                // report.
                if (ActivateBootMount.Checked == TRUE)
                {
                    #region ja-JP

                    // ja-JP must be assigned again because component_Removed currently holds 0411
                    // from the registry step. The boot folders here are EFI and PXE, whereas the
                    // section above used EFI and PCAT.
                    component_Removed = "ja-JP";

                    folder_Removed = "Windows" + "\\" + "Boot" + "\\" + "EFI" + "\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    folder_Removed = "Windows" + "\\" + "Boot" + "\\" + "PXE" + "\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    #endregion ja-JP

                    #region System32

                    // component_Removed still holds ja-JP from the EFI and PXE steps, so this
                    // resolves to Windows\System32\ja-JP for Boot_Folders_Cleanup.
                    folder_Removed = "Windows" + "\\" + "System32" + "\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    #endregion System32

                    #region winsxs

                    #region Manifests

                    // Boot_Manifests_Cleanup takes the lowercase ja-jp. The value then carries
                    // over unchanged into the FileMaps step below.
                    component_Removed = "ja-jp";
                    Boot_Manifests_Cleanup();

                    #endregion Manifests

                    #region FileMaps

                    // With component_Removed left at ja-jp, this pairs Windows\winsxs\FileMaps
                    // with ja-jp. Unlike the FileMaps step above, it uses the recursive file
                    // helper.
                    folder_Removed = "Windows" + "\\" + "winsxs" + "\\" + "FileMaps";
                    Boot_Files_Cleanup_Recursive();

                    #endregion FileMaps

                    #endregion winsxs

                    #region Registry

                    #region Media Extensions

                    // This uses the same value name and key as the step above, but under
                    // HKEY_LOCAL_MACHINE\WR8_Boot_Software, and is passed to
                    // Boot_Registry_Cleanup_Value.
                    component_Removed = "0411";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
                    Boot_Registry_Cleanup_Value();

                    #endregion Media Extensions

                    #endregion Registry

                }

                #endregion
            }
            catch (Exception ex)
            {
                // An exception from any step lands here, and the remaining steps are not run. e
                // and msg are filled from the exception before RemoverApply_Error is called, and
                // that call receives no arguments.
                e = ex;
                msg = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Placed after the try/catch, so totalCompo is reported once, both after a full run
            // and after a caught exception.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion Remove Languages

        #region Remove Languages : ko-KR

        /// <summary>
        /// Korean counterpart of the Japanese method, with the same kinds of steps, the same use of
        /// the shared fields and a single try block. Its lists are shorter, and its Classes section
        /// has no Interface, TypeLib or recursive registry entries.
        /// </summary>
        private void RemoveLanguages_koKR()
        {
            const bool TRUE = true;
            string msg;
            Exception e=null;

            try
            {
                #region ko-KR

                #region Common Files

                // ko-KR stays in component_Removed across the five folder steps through SysWOW64,
                // as in the Japanese method.
                component_Removed = "ko-KR";

                folder_Removed = "Program Files" + "\\" + "Common Files" + "\\" + "microsoft shared" + "\\" + "ink" + "\\" + component_Removed + "";
                Folders_Cleanup();

                #endregion Common Files

                #region Boot

                folder_Removed = "Windows" + "\\" + "Boot" + "\\" + "EFI" + "\\" + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = "Windows" + "\\" + "Boot" + "\\" + "PCAT" + "\\" + component_Removed + "";
                Folders_Cleanup();

                #endregion Boot

                #region System32 & SysWOW64

                folder_Removed = "Windows" + "\\" + "System32" + "\\" + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = "Windows" + "\\" + "SysWOW64" + "\\" + component_Removed + "";
                Folders_Cleanup();

                #endregion System32 & SysWOW64

                #endregion ko-KR

                #region Korean

                #region Manifests

                // folder_Removed is left at Windows\SysWOW64\ko-KR when Manifests_Cleanup runs
                // with korean.
                component_Removed = "korean";
                Manifests_Cleanup();

                #endregion Manifests

                #region IME Korean

                #region Manifests

                // Unlike the Japanese method, the lowercase culture name goes to Manifests_Cleanup
                // before the IME fragments rather than after them.
                component_Removed = "ko-kr";
                Manifests_Cleanup();

                component_Removed = "windows-d..ces-ime-korean-sdds";
                Manifests_Cleanup();

                component_Removed = "windows-d..ime-korean-moimeexe";
                Manifests_Cleanup();

                component_Removed = "windows-d..-ime-korean-hanjads";
                Manifests_Cleanup();

                #endregion Manifests

                #region FileMaps

                // FileMaps and BitLockerDiscoveryVolumeContents use ko-kr with Files_Cleanup and
                // Files_Cleanup_Recursive respectively, mirroring the Japanese steps.
                component_Removed = "ko-kr";
                folder_Removed = "Windows" + "\\" + "winsxs" + "\\" + "FileMaps";
                Files_Cleanup();

                #endregion FileMaps

                #region BitLockerDiscoveryVolumeContents

                component_Removed = "ko-kr";
                folder_Removed = "Windows" + "\\" + "BitLockerDiscoveryVolumeContents";
                Files_Cleanup_Recursive();

                #endregion BitLockerDiscoveryVolumeContents

                #region MessagingWizards

                // imkrmig.dll stays in component_Removed for both folder passes here and for the
                // winsxs pass after them.
                component_Removed = "imkrmig.dll";
                folder_Removed = "Windows" + "\\" + "System32" + "\\" + "migration";
                Files_Cleanup_Recursive();

                folder_Removed = "Windows" + "\\" + "SysWOW64" + "\\" + "migwiz";
                Files_Cleanup_Recursive();

                #endregion MessagingWizards

                #region winsxs

                // No new name is assigned, so the recursive winsxs pass is given imkrmig.dll.
                folder_Removed = "Windows" + "\\" + "winsxs";
                Files_Cleanup_Recursive();

                #endregion winsxs

                #region System32 & SysWOW64

                #region IMEKR.lex

                // korwbrkr.dll and korwbrkr.lex are each targeted in System32 and SysWOW64, with
                // the file name appended to folder_Removed as in the Japanese noise.jpn steps.
                component_Removed = "korwbrkr.dll";

                folder_Removed = "Windows" + "\\" + "System32" + "\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows" + "\\" + "SysWOW64" + "\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "korwbrkr.lex";

                folder_Removed = "Windows" + "\\" + "System32" + "\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows" + "\\" + "SysWOW64" + "\\" + component_Removed + "";
                Files_Cleanup();

                #endregion IMEKR.lex

                #region InputMethod

                // KOR and IMEKR follow the same three-root InputMethod and IME folder pattern as
                // the Japanese JPN and IMEJP steps.
                component_Removed = "KOR";

                folder_Removed = "Windows" + "\\" + "InputMethod" + "\\" + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = "Windows" + "\\" + "System32" + "\\" + "InputMethod" + "\\" + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = "Windows" + "\\" + "SysWOW64" + "\\" + "InputMethod" + "\\" + component_Removed + "";
                Folders_Cleanup();

                #endregion InputMethod

                #region IME

                component_Removed = "IMEKR";

                folder_Removed = "Windows" + "\\" + "IME" + "\\" + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = "Windows" + "\\" + "System32" + "\\" + "IME" + "\\" + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = "Windows" + "\\" + "SysWOW64" + "\\" + "IME" + "\\" + component_Removed + "";
                Folders_Cleanup();

                #endregion IME

                #endregion System32 & SysWOW64

                #endregion IME Korean

                #endregion Korean

                #region Registry

                #region HKEY_LM / System

                #region Current Control Set

                // Korean_Default is targeted under the same ContentIndex Language key within the
                // WR8_System path, again named through ControlSet001.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\ContentIndex\\Language\\Korean_Default";
                Registry_Cleanup();

                #endregion Current Control Set

                #endregion HKEY_LM / System

                #region HKEY_LM / Software

                #region Classes

                // Six classes are listed, each for both the Classes\CLSID view and the Wow6432Node
                // view, and every path is followed by its own Registry_Cleanup call.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{37c84fa0-d3db-11d0-8d51-00a0c908dbf1}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{37c84fa0-d3db-11d0-8d51-00a0c908dbf1}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{31b7c920-2880-11d0-8d51-00a0c908dbf1}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{31b7c920-2880-11d0-8d51-00a0c908dbf1}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{A028AE76-01B1-46C2-99C4-ACD9858AE02F}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{A028AE76-01B1-46C2-99C4-ACD9858AE02F}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{91BB29F9-50CF-4F39-8953-E373C3774354}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{91BB29F9-50CF-4F39-8953-E373C3774354}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{74195276-4ad0-4d38-85c5-66cc229da4c8}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{74195276-4ad0-4d38-85c5-66cc229da4c8}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{a1e2b86b-924a-4d43-80f6-8a820df7190f}";
                Registry_Cleanup();
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{a1e2b86b-924a-4d43-80f6-8a820df7190f}";
                Registry_Cleanup();

                #endregion Classes

                #region MediaExtensions

                // 0412 under the Rfc1766 key is passed the same way as the Japanese 0411 entry.
                component_Removed = "0412";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                Registry_Cleanup_Value();

                #endregion MediaExtensions

                #endregion HKEY_LM / Software

                #endregion Registry

                #region Boot

                // The boot section is gated on the same ActivateBootMount check box.
                // component_Removed holds 0412 at this point, so ko-KR is set again before the
                // folder paths are built.
                if (ActivateBootMount.Checked == TRUE)
                {
                    #region ko-KR

                    component_Removed = "ko-KR";

                    folder_Removed = "Windows" + "\\" + "Boot" + "\\" + "EFI" + "\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    folder_Removed = "Windows" + "\\" + "Boot" + "\\" + "PXE" + "\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    #endregion ko-KR

                    #region System32

                    // This resolves to Windows\System32\ko-KR, since component_Removed is
                    // unchanged since the EFI and PXE steps.
                    folder_Removed = "Windows" + "\\" + "System32" + "\\" + component_Removed + "";
                    Boot_Folders_Cleanup();

                    #endregion System32

                    #region winsxs

                    #region Manifests

                    // The ko-kr set here is also the component for the FileMaps step that follows.
                    component_Removed = "ko-kr";
                    Boot_Manifests_Cleanup();

                    #endregion Manifests

                    #region FileMaps

                    folder_Removed = "Windows" + "\\" + "winsxs" + "\\" + "FileMaps";
                    Boot_Files_Cleanup_Recursive();

                    #endregion FileMaps

                    #endregion winsxs

                    #region Registry

                    #region Media Extensions

                    // The same 0412 value name is targeted here, under the WR8_Boot_Software key
                    // path.
                    component_Removed = "0412";
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
                    Boot_Registry_Cleanup_Value();

                    #endregion Media Extensions

                    #endregion Registry
                }

                #endregion
            }
            catch (Exception ex)
            {
                // As in the Japanese method, the first exception ends the Korean sequence and
                // skips the boot section.
                e = ex;
                msg = "" + e.Message + "";
                RemoverApply_Error();
            }

            // Reported after the try/catch, so this method reports totalCompo once whether or not
            // a step threw.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion Remove Languages
    }
}
