/*
 * Removes a fixed set of entries named after IMAPI from a Windows tree in three phases: component
 * manifests, then files under System32 and SysWOW64 and their language and wbem subfolders, then
 * registry keys under HKEY_LOCAL_MACHINE\WR8_Software. RemoveAccessories_Imapi writes each target
 * into the shared fields component_Removed and folder_Removed, then calls the parameterless helper
 * for that phase. The helpers take no arguments, so in this code the targets reach them only
 * through those fields. Any exception ends the sequence early and goes to RemoverApply_Error.
 * Progress is reported once at the end whether or not the run finished.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply
    {
        /// <summary>
        /// Takes no parameters and returns nothing. Its inputs are the literal targets written in
        /// the body plus Language_Extract, and its effects are the three helpers' work and the
        /// final progress report. The body is a flat list, not a loop over data, so the order on
        /// the page is the order of execution.
        /// </summary>
        void RemoveAccessories_Imapi()
        {
            // errorMessage and exEx start null and are assigned only inside the catch, so both
            // stay null on a run that completes without an exception.
            string errorMessage = null; Exception exEx = null;
            // A single try covers every step. A throw from any helper skips every later assignment
            // and call, so targets after the failing one are left untouched for this run, while
            // those before it stay processed.
            try
            {
                // Manifest phase: component_Removed holds a component name and Manifests_Cleanup
                // is called with no argument, so each assignment must come before its call. Moving
                // a call above its assignment would make it act on the previous name.
                component_Removed = "windows-imapi";
                Manifests_Cleanup();

                // Names with ".." inside are passed exactly as written; component_Removed is not
                // altered between the assignment and the call.
                component_Removed = "windows-i..lesystemsupport-mof";
                Manifests_Cleanup();

                // Each manifest name gets its own assign-and-call pair. There is no list or loop,
                // so dropping a pair leaves that name unprocessed.
                component_Removed = "windows-i..emsupport.resources";
                Manifests_Cleanup();

                component_Removed = "windows-i..egacyshim.resources";
                Manifests_Cleanup();

                component_Removed = "windows-i..2-filesystemsupport";
                Manifests_Cleanup();

                component_Removed = "windows-i..lesystemsupport-mof";
                Manifests_Cleanup();

                // File phase: component_Removed now holds a bare file name and folder_Removed is
                // built from it, so folder_Removed carries a full relative file path rather than a
                // folder.
                component_Removed = "imapi.dll";
                // Example: "imapi.dll" gives folder_Removed = "Windows\System32\imapi.dll", a
                // relative path with no drive or root prefix.
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();

                // Only folder_Removed changes here. component_Removed keeps "imapi.dll", so the
                // same file name is targeted in SysWOW64 as "Windows\SysWOW64\imapi.dll".
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();

                // This appends to the current value instead of assigning a literal, so it depends
                // on component_Removed still holding "imapi.dll"; the result is "imapi.dll.mui".
                // Running it again, or after another reassignment, would give a different name
                // such as "imapi.dll.mui.mui".
                component_Removed = @"" + component_Removed + @".mui";
                // Language_Extract is inserted as a subfolder. With Language_Extract set to, say,
                // "en-US", the path becomes "Windows\System32\en-US\imapi.dll.mui".
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + @"";
                Files_Cleanup();

                // The same .mui name is targeted in the SysWOW64 language folder.
                // component_Removed is not reset afterwards, so the next block must assign a fresh
                // literal before building on it.
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + @"";
                Files_Cleanup();

                // A fresh literal resets component_Removed, discarding the ".mui" suffix left by
                // the block above. The same four-step pattern repeats for "imapi2.dll": System32,
                // SysWOW64, then both language folders.
                component_Removed = "imapi2.dll";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();

                // The suffix is again appended to the current value, so "imapi2.dll" becomes
                // "imapi2.dll.mui". This line must stay after the SysWOW64 step and before any new
                // assignment.
                component_Removed = @"" + component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + @"";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + @"";
                Files_Cleanup();

                // Third DLL block, identical in shape. Afterwards component_Removed ends as
                // "imapi2fs.dll.mui" until the wbem section overwrites it.
                component_Removed = "imapi2fs.dll";
                folder_Removed = @"Windows\System32\" + component_Removed + @"";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + component_Removed + @"";
                Files_Cleanup();

                // "imapi2fs.dll" plus ".mui" gives "imapi2fs.dll.mui", which is targeted under
                // Windows\System32\ plus Language_Extract, then under the SysWOW64 equivalent.
                component_Removed = @"" + component_Removed + @".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + @"";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + @"";
                Files_Cleanup();

                // wbem section: .mof files are targeted only in the wbem subfolders of System32
                // and SysWOW64, with no language-folder or .mui variant, unlike the DLL blocks.
                // Example: "Windows\System32\wbem\IMAPIv2-Base.mof".
                component_Removed = "IMAPIv2-Base.mof";
                folder_Removed = @"Windows\System32\wbem\" + component_Removed + @"";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\wbem\" + component_Removed + @"";
                Files_Cleanup();

                // Each .mof file gets exactly two Files_Cleanup calls, one per system folder, so
                // adding a new .mof means adding both pairs of lines.
                component_Removed = "IMAPIv2-FileSystemSupport.mof";
                folder_Removed = @"Windows\System32\wbem\" + component_Removed + @"";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\wbem\" + component_Removed + @"";
                Files_Cleanup();

                // Last file target. After the SysWOW64 call, folder_Removed keeps
                // "Windows\SysWOW64\wbem\IMAPIv2-LegacyShim.mof", and the registry phase below
                // never reassigns it.
                component_Removed = "IMAPIv2-LegacyShim.mof";
                folder_Removed = @"Windows\System32\wbem\" + component_Removed + @"";
                Files_Cleanup();

                folder_Removed = @"Windows\SysWOW64\wbem\" + component_Removed + @"";
                Files_Cleanup();

                // Registry phase: component_Removed now holds a full key path starting with
                // HKEY_LOCAL_MACHINE\WR8_Software, and Registry_Cleanup is called with no
                // argument, so the same assign-then-call order applies.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Explorer.AssocActionId.BurnSelection";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Explorer.AssocActionId.EraseDisc";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Explorer.BurnSelection";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Explorer.EraseDisc";
                Registry_Cleanup();

                // This path sits under WR8_Software\Microsoft rather than WR8_Software\Classes; it
                // is the only such target in the list.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\IMAPI";
                Registry_Cleanup();

                // AppID, CLSID and Interface keys are addressed by GUID strings in braces, written
                // out literally. Each call targets one key path, so each GUID needs its own
                // assignment.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\AppID\{C49F2185-50A7-11D3-9144-00104BA11C5E}";
                Registry_Cleanup();

                // CLSID keys here are in the native Classes view. Their Wow6432Node copies follow
                // after the Interface keys, not directly after each CLSID.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{520CCA61-51A5-11D3-9144-00104BA11C5E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{520CCA63-51A5-11D3-9144-00104BA11C5E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{520CCA62-51A5-11D3-9144-00104BA11C5E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{9B1921E1-54AC-11D3-9144-00104BA11C5E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{DDF445E1-54BA-11D3-9144-00104BA11C5E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{E3BC42CD-4E5C-11D3-9144-00104BA11C5E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{E3BC42CE-4E5C-11D3-9144-00104BA11C5E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{EC9E51C1-4E5D-11D3-9144-00104BA11C5E}";
                Registry_Cleanup();

                // Wow6432Node is the registry view Windows uses for 32-bit registrations on 64-bit
                // systems. The CLSID and Interface keys above are repeated here under
                // Classes\Wow6432Node with the same GUIDs, so both views are covered.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{520CCA61-51A5-11D3-9144-00104BA11C5E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{520CCA63-51A5-11D3-9144-00104BA11C5E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{520CCA62-51A5-11D3-9144-00104BA11C5E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{9B1921E1-54AC-11D3-9144-00104BA11C5E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{DDF445E1-54BA-11D3-9144-00104BA11C5E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{E3BC42CD-4E5C-11D3-9144-00104BA11C5E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{E3BC42CE-4E5C-11D3-9144-00104BA11C5E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{EC9E51C1-4E5D-11D3-9144-00104BA11C5E}";
                Registry_Cleanup();

                // These AppID keys use DLL names instead of GUIDs and have no Wow6432Node
                // counterpart in this list.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\AppID\IMAPI.DLL";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\AppID\IMAPI2.DLL";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\AppID\IMAPI2FS.DLL";
                Registry_Cleanup();

                // Programmatic IDs come in pairs: a plain name, then the same name with ".1". Each
                // form is a different key path under Classes, so both are targeted separately.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI.MSDiscMasterObj";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI.MSDiscMasterObj.1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI.MSDiscRecorderObj";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI.MSDiscRecorderObj.1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI.MSEnumDiscRecordersObj";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI.MSEnumDiscRecordersObj.1";
                Registry_Cleanup();

                // The name and name.1 pairing continues for the IMAPI2 identifiers; none of them
                // is repeated under Wow6432Node.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2.MsftDiscFormat2Data";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2.MsftDiscFormat2Data.1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2.MsftDiscFormat2Erase";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2.MsftDiscFormat2Erase.1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2.MsftDiscFormat2RawCD";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2.MsftDiscFormat2RawCD.1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2.MsftDiscFormat2TrackAtOnce";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2.MsftDiscFormat2TrackAtOnce.1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2.MsftDiscMaster2";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2.MsftDiscMaster2.1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2.MsftDiscRecorder2";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2.MsftDiscRecorder2.1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2.MsftRawCDImageCreator";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2.MsftRawCDImageCreator.1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2.MsftStreamConcatenate";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2.MsftStreamConcatenate.1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2.MsftStreamInterleave";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2.MsftStreamInterleave.1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2.MsftStreamPrng001";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2.MsftStreamPrng001.1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2.MsftStreamZero";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2.MsftStreamZero.1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2.MsftWriteEngine2";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2.MsftWriteEngine2.1";
                Registry_Cleanup();

                // IMAPI2FS identifiers follow the same pairing, and this group closes the named
                // identifiers before GUID keys resume.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2FS.BootOptions";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2FS.BootOptions.1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2FS.MsftFileSystemImage";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2FS.MsftFileSystemImage.1";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2FS.MsftIsoImageManager";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\IMAPI2FS.MsftIsoImageManager.1";
                Registry_Cleanup();

                // A single CLSID GUID followed by its Wow6432Node copy, the pattern most CLSID and
                // Interface entries below follow.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{8A03567A-63CB-4BA8-BAF6-52119816D1EF}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{8A03567A-63CB-4BA8-BAF6-52119816D1EF}";
                Registry_Cleanup();

                // A family of GUIDs sharing the trailing part -5B0F-8F00-5D77AFBE261E starts here.
                // It has one AppID key, then CLSID keys, their Wow6432Node copies, Interface keys
                // in both views, and a TypeLib key.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\AppID\{273541FF-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                // The CLSID GUIDs in this run differ in their first group and are listed in
                // ascending order. Only the exact strings written are targeted; nothing is derived
                // as a range between them.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{27354124-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{27354125-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{27354126-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{27354127-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{27354128-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{27354129-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{2735412A-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{2735412B-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{2735412C-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{2735412D-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{2735412E-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{27354130-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                // Wow6432Node copies of the CLSID keys just listed, in the same order and with the
                // same GUID strings. A GUID added to one list must be added to the other to keep
                // both views matched.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{27354124-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{27354125-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{27354126-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{27354127-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{27354128-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{27354129-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{2735412A-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{2735412B-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{2735412C-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{2735412D-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{2735412E-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{27354130-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                // Interface keys for this family, native view first; the same list appears again
                // under Wow6432Node further down.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{27354130-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{27354131-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{27354132-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{27354133-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{27354135-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{27354136-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{27354137-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{2735413A-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{2735413C-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{2735413D-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{2735413F-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{27354140-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{27354142-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{27354143-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{27354144-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{27354145-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{27354146-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{27354147-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{27354150-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{27354151-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{27354152-8F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{27354153-9F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{27354154-8F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{27354155-8F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{27354156-8F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                // Wow6432Node copies of the Interface keys above, entry for entry in the same
                // order.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{27354130-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{27354131-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{27354132-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{27354133-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{27354135-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{27354136-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{27354137-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{2735413A-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{2735413C-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{2735413D-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{2735413F-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{27354140-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{27354142-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{27354143-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{27354144-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{27354145-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{27354146-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{27354147-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{27354150-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{27354151-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{27354152-8F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{27354153-9F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{27354154-8F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{27354155-8F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{27354156-8F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                // TypeLib keys are targeted only in the native Classes view in this list, with no
                // Wow6432Node line.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\TypeLib\{2735412F-7F64-5B0F-8F00-5D77AFBE261E}";
                Registry_Cleanup();

                // Next group: four Interface GUIDs, native view then Wow6432Node view, each path
                // assigned and passed to Registry_Cleanup one at a time.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{B507CA23-2204-11DD-966A-001AA01BBC58}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{B507CA25-2204-11DD-966A-001AA01BBC58}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{B507CA26-2204-11DD-966A-001AA01BBC58}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{B507CA29-2204-11DD-966A-001AA01BBC58}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{B507CA23-2204-11DD-966A-001AA01BBC58}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{B507CA25-2204-11DD-966A-001AA01BBC58}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{B507CA26-2204-11DD-966A-001AA01BBC58}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{B507CA29-2204-11DD-966A-001AA01BBC58}";
                Registry_Cleanup();

                // One CLSID and two Interface keys in the native view.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{25983561-9D65-49CE-B335-40630D901227}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{25983550-9D65-49CE-B335-40630D901227}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{25983551-9D65-49CE-B335-40630D901227}";
                Registry_Cleanup();

                // The Wow6432Node copies of those three keys follow as a block, in the same order
                // as the native ones.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{25983561-9D65-49CE-B335-40630D901227}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{25983550-9D65-49CE-B335-40630D901227}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{25983551-9D65-49CE-B335-40630D901227}";
                Registry_Cleanup();

                // Another family laid out like the earlier one: AppID key first, then CLSID keys
                // in each view, then Interface keys in each view, and finally its TypeLib key.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\AppID\{2C941FD1-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{2C941FC5-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{2C941FCE-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{2C941FD4-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{2C941FC5-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{2C941FCE-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{2C941FD4-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                // The GUID {2C941FD4-975B-59BE-A960-9A2A262853A5} appears above under CLSID and
                // here under Interface. The paths differ, so these are separate keys and both
                // calls are needed.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{2C941FD4-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{2C941FD5-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{2C941FD6-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{2C941FD7-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{2C941FD8-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{2C941FD9-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{2C941FDA-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{2C941FDB-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{2C941FDC-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{2C941FDF-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{2C941FE1-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{2C941FD4-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{2C941FD5-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{2C941FD6-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{2C941FD7-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{2C941FD8-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{2C941FD9-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{2C941FDA-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{2C941FDB-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{2C941FDC-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{2C941FDF-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{2C941FE1-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                // TypeLib for this family, again only in the native view.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\TypeLib\{2C941FD0-975B-59BE-A960-9A2A262853A5}";
                Registry_Cleanup();

                // From here each remaining GUID appears as a native key immediately followed by
                // its Wow6432Node copy, pair by pair, rather than as grouped lists.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{CEEE3B62-8F56-4056-869B-EF16917E3EFC}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{CEEE3B62-8F56-4056-869B-EF16917E3EFC}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{6CA38BE5-FBBB-4800-95A1-A438865EB0D4}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{6CA38BE5-FBBB-4800-95A1-A438865EB0D4}";
                Registry_Cleanup();

                // Some GUIDs here are written with lowercase hex letters; the string is passed
                // exactly as written.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{199D0C19-11E1-40eb-8EC2-C8C822A07792}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{199D0C19-11E1-40eb-8EC2-C8C822A07792}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{F7FB4B9B-6D96-4d7b-9115-201B144811EF}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{F7FB4B9B-6D96-4d7b-9115-201B144811EF}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{D7644B2C-1537-4767-B62F-F1387B02DDFD}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{D7644B2C-1537-4767-B62F-F1387B02DDFD}";
                Registry_Cleanup();

                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{7CFF842C-7E97-4807-8304-910DD8F7C051}";
                Registry_Cleanup();

                // Final target. After this call component_Removed keeps this path, and control
                // leaves the try block for the progress report.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{7CFF842C-7E97-4807-8304-910DD8F7C051}";
                Registry_Cleanup();

            }
            catch (Exception ex)
            {
                // The caught exception is kept in exEx and its Message copied into errorMessage
                // before RemoverApply_Error is called with no argument.
                exEx = ex;
                errorMessage = @"" + exEx.Message + "";
                // Reached only when some step threw; on the normal path RemoverApply_Error is
                // never called from this method.
                RemoverApply_Error();
            }
            // Runs after the try/catch on both paths, so a failed run still reports totalCompo as
            // progress. That value is not computed here and does not change with how many targets
            // were reached.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

    }
}
