/*
 * Removes four Tablet PC accessories: the flick learning wizard, Journal, the keyboard input panel
 * and the math input panel. For each one it walks a fixed list of manifest names, file and folder
 * paths, registry keys and registry values. Each step first writes its target into the shared
 * fields component_Removed and, where a location is needed, folder_Removed, then calls one of the
 * cleanup helpers of this partial class, so each assignment has to stay in front of the call it
 * feeds. Each method runs its steps inside one try block, so the first exception skips every later
 * step of that method and calls RemoverApply_Error. After that, bGW_RemoverApply reports
 * totalCompo whether or not all the steps ran.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Removes the flick learning wizard in three parts: two manifest names, then the animation
        /// and the executable from the shared ink folder, then the executable's language resource
        /// file. For these file steps, folder_Removed is a full relative path that already ends in
        /// the file name, while component_Removed also holds that bare name.
        /// </summary>
        private void RemoveAccessories_TabletPCFlickLearningWizard()
        {
            try
            {
                // Manifest steps assign only component_Removed. folder_Removed keeps whatever
                // value an earlier step left in it.
                component_Removed = "windows-t..flicklearningwizard";
                Manifests_Cleanup();

                component_Removed = "windows-t..ingwizard.resources";
                Manifests_Cleanup();

                component_Removed = "FlickAnimation.avi";
                // The path has no drive letter and is relative. Appending the name makes it point
                // at the file itself, for example Program Files\Common Files\Microsoft
                // Shared\ink\FlickAnimation.avi.
                this.folder_Removed = "Program Files\\Common Files\\Microsoft Shared\\ink\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "FlickLearningWizard.exe";
                this.folder_Removed = "Program Files\\Common Files\\Microsoft Shared\\ink\\" + component_Removed + "";
                Files_Cleanup();

                // Builds on the value set by the executable step, so this line must stay after it:
                // "FlickLearningWizard.exe" becomes "FlickLearningWizard.exe.mui".
                component_Removed = "" + component_Removed + ".mui";
                // Language_Extract supplies a single language subfolder, giving
                // ink\<Language_Extract>\FlickLearningWizard.exe.mui. Only that one language
                // folder is targeted, and only under the 64-bit Program Files tree.
                this.folder_Removed = "Program Files\\Common Files\\Microsoft Shared\\ink\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();
            }
            catch (Exception)
            {
                // Any exception from the steps above ends up here. The remaining steps are skipped
                // and the exception object is discarded without being inspected.
                RemoverApply_Error();
            }
            // Sits after the try/catch, so the progress report is sent exactly once per call, on
            // success or failure.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes Journal in four stages: six manifest names, files and folders on disk, a long
        /// run of registry keys, and two values under the ShellCompatibility InboxApp key. The
        /// stages share only the two fields. Because they share one try block, a failure in an
        /// early file step also skips every registry deletion that follows.
        /// </summary>
        private void RemoveAccessories_TabletPCJournal()
        {
            try
            {
                component_Removed = "microsoft-windows-tabletpc-journal";
                Manifests_Cleanup();

                component_Removed = "windows-t..c-journal.resources";
                Manifests_Cleanup();

                component_Removed = "windows-t..c-journalnotewriter";
                Manifests_Cleanup();

                component_Removed = "windows-t..otewriter.resources";
                Manifests_Cleanup();

                component_Removed = "windows-t..ournalnotewriterqfe";
                Manifests_Cleanup();

                component_Removed = "windows-t..writerqfe.resources";
                Manifests_Cleanup();

                component_Removed = "Journal.jnt";
                // Removes the ShellNew template. As with the other file steps, the path ends in
                // the file name itself.
                this.folder_Removed = "Windows\\ShellNew\\" + component_Removed + "";
                Files_Cleanup();

                // Unlike the ShellNew step, folder_Removed names only the FileMaps directory, and
                // component_Removed alone identifies the entry. The stationery step below uses the
                // same pairing.
                component_Removed = "windows_journal";
                this.folder_Removed = "Windows\\WinSxS\\FileMaps";
                Files_Cleanup();

                component_Removed = "microsoft_shared_stationery";
                this.folder_Removed = "Windows\\WinSxS\\FileMaps";
                Files_Cleanup();

                component_Removed = "Windows Journal";
                // Folders_Cleanup receives the whole Program Files\Windows Journal directory
                // rather than single files inside it.
                this.folder_Removed = "Program Files\\" + component_Removed + "";
                Folders_Cleanup();

                component_Removed = "Stationery";
                // Removes the Stationery folder from the 64-bit Common Files tree first.
                this.folder_Removed = "Program Files\\Common Files\\Microsoft Shared\\" + component_Removed + "";
                Folders_Cleanup();

                // Relies on component_Removed still holding "Stationery" from the step above,
                // because it is concatenated into this path. Only the tree changes, here to the
                // x86 Program Files, so these two steps have to stay in this order.
                this.folder_Removed = "Program Files (x86)\\Common Files\\Microsoft Shared\\" + component_Removed + "";
                Folders_Cleanup();

                component_Removed = "Windows Journal.lnk";
                // Removes the all-users Start Menu shortcut under Accessories\Tablet PC. The path
                // again ends in the shortcut's file name.
                this.folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories\\Tablet PC\\" + component_Removed + "";
                Files_Cleanup();

                // From here on, each target is a full registry key path carried by
                // component_Removed, and folder_Removed is left untouched. Every key starts at
                // HKEY_LOCAL_MACHINE\WR8_Software, used exactly as written.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\Journal.exe";
                Registry_Cleanup();

                // This class identifier is removed twice: here under Classes\CLSID, and in the
                // next step under the CTF\TIP key.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{3697C5FA-60DD-4B56-92D4-74A569205C16}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\CTF\\TIP\\{3697C5FA-60DD-4B56-92D4-74A569205C16}";
                Registry_Cleanup();

                // The .jnt and .jtp extension keys are removed here. Their jntfile and jtpfile
                // class keys follow a few steps later.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\.jnt";
                Registry_Cleanup();

                // COM ProgIDs in this list come in pairs, the version-independent name and the
                // ".1" versioned name. Both are listed so that neither entry stays behind.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\JNTFilter.JNTFilter";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\JNTFilter.JNTFilter.1";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\.jtp";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\jntfile";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\jtpfile";
                Registry_Cleanup();

                // A run of class identifiers and interface keys, each passed as its full key path.
                // Their order carries no dependency.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{B7A44F26-0114-4285-B4BA-C9E78C4F9416}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{EBDD6BF3-AF35-4bf1-9EE3-335A3F5DE0FF}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{F87CB264-80B7-4df8-9E62-ABC259074CF6}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Interface\\{310AB61B-EF71-4544-99BF-75DD6B8666EA}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Interface\\{55DF5E87-078A-442F-A2DD-C1A7E40D0316}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Interface\\{7E898D8A-9B9F-4925-A780-D66F9C195A98}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Interface\\{E3AFD7BF-BC1C-4318-A170-140548044563}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\NbDocViewer.NbAccessibleObject";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\NbDocViewer.NbAccessibleObject.1";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\NbDocViewer.NbDocView";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\NbDocViewer.NbDocView.1";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\NbDocViewer.NbRioEventSink";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\NbDocViewer.NbRioEventSink.1";
                Registry_Cleanup();

                // Type library registration, removed between the document viewer ProgIDs and the
                // next group of class identifiers.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\TypeLib\\{306F05ED-1019-42A4-B94F-88A057E6736A}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{8A539A30-0653-4E54-91B8-C8CF5DE862A1}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{901AB1E6-3EC9-4aae-AEE5-188013A5CC21}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{FD8D7237-49E4-4B99-A580-ACA91ED6FCDA}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\InkSeg.RichInkSegment";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\InkSeg.RichInkSegment.1";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\InputProcessor.RioEventSender";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\InputProcessor.RioEventSender.1";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\InputProcessor.RioTabletInput";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\InputProcessor.RioTabletInput.1";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{075DB5A6-4C67-4816-AE00-7451EC2AAA51}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{2E483DC9-7E4D-4861-B496-7E00B7FA184F}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{4FDDEA74-513D-4454-90B4-4AB1011157AD}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{56C4F5A2-E217-4610-83CC-89F09E07782B}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{76DC8129-0A40-45eb-B0DC-09E8C6CDDE9D}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{8BA2F157-CC2D-4d7a-BE0B-99C53DB78F10}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{8C24BE77-7E9E-4d5c-85F7-EFC393B5FEC4}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{AFE0D06B-E242-47ea-A987-74EB2D1030E6}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{FC138128-D766-4f2a-9EA6-6C88E3EC2301}";
                Registry_Cleanup();

                // Document, stationery, image layer and text layout ProgIDs follow the same
                // plain-plus-".1" pattern as above.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Nbdoc.NBDocument";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Nbdoc.NBDocument.1";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Nbdoc.Stationery";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Nbdoc.Stationery.1";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\NbDocCstg.NbDocCstg";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\NbDocCstg.NbDocCstg.1";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\NbImage.NbBitmapLayer";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\NbImage.NbBitmapLayer.1";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\NbImage.NbCompositeLayer";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\NbImage.NbCompositeLayer.1";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\NbTextLayout.NbTextLayoutPage";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\NbTextLayout.NbTextLayoutPage.1";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\NbTextLayout.NbTextLayoutPageProp";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\NbTextLayout.NbTextLayoutPageProp.1";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\NbTextLayout.NbTextLayoutPageText";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\NbTextLayout.NbTextLayoutPageText.1";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{5d8539fa-9e3b-459f-8118-020b5ef1796e}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{a81d181b-0fd4-4442-91a1-b6febfaf1dc6}";
                Registry_Cleanup();

                // Last key deletion for Journal. Everything after this removes values rather than
                // keys.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\TypeLib\\{501D5FC6-FEA2-4453-B1CF-17E462143EE6}";
                Registry_Cleanup();

                // Registry_Cleanup_Value swaps the roles of the two fields. folder_Removed carries
                // the registry key path and component_Removed the name of the value inside it,
                // here the amd64 shortcut entry.
                component_Removed = "97DF3011F50A5E1B_Windows_Journal_lnk_amd64.lnk";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();

                component_Removed = "97DF3011F50A5E1B_Windows_Journal_lnk_x86.lnk";
                // Same key, this time for the x86 entry. folder_Removed is assigned again even
                // though it still holds the same path from the step above.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();

            }
            catch (Exception)
            {
                // Reached on the first failing step. Any registry keys after that point stay in
                // place.
                RemoverApply_Error();
            }
            // Reports totalCompo after the catch, so the worker is told of this method's end in
            // both outcomes.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the keyboard input panel. It deletes seven manifests, then files in the ink,
        /// migwiz, PolicyDefinitions and spp token folders, then registry keys that mostly come in
        /// native and Wow6432Node pairs.
        /// </summary>
        private void RemoveAccessories_TabletPCKeyboardInputPanel()
        {
            try
            {
                component_Removed = "windows-tabletpc-inputpanel";
                Manifests_Cleanup();

                component_Removed = "windows-t..nputpanel.resources";
                Manifests_Cleanup();

                component_Removed = "windows-t..nputpanel-languages";
                Manifests_Cleanup();

                component_Removed = "windows-t..languages.resources";
                Manifests_Cleanup();

                component_Removed = "windows-tabletpcinputpanel";
                Manifests_Cleanup();

                component_Removed = "windows-t..panel-adm.resources";
                Manifests_Cleanup();

                component_Removed = "windows-t..c-inputpanel-events";
                Manifests_Cleanup();

                component_Removed = "TabTip.exe";
                // The TabTip executable in the 64-bit ink folder, given by full relative path.
                this.folder_Removed = "Program Files\\Common Files\\Microsoft Shared\\ink\\" + component_Removed + "";
                Files_Cleanup();

                // Files_Cleanup_Recursive takes folder_Removed as the directory to work under and
                // component_Removed as a name fragment rather than a full path. Each pair runs
                // once for the 64-bit ink folder and once for the x86 one.
                component_Removed = "Tip";
                this.folder_Removed = "Program Files\\Common Files\\Microsoft Shared\\ink";
                Files_Cleanup_Recursive();
                this.folder_Removed = "Program Files (x86)\\Common Files\\Microsoft Shared\\ink";
                Files_Cleanup_Recursive();

                // Same recursive pattern with the ".avi" fragment, run against both ink
                // directories.
                component_Removed = ".avi";
                this.folder_Removed = "Program Files\\Common Files\\Microsoft Shared\\ink";
                Files_Cleanup_Recursive();
                this.folder_Removed = "Program Files (x86)\\Common Files\\Microsoft Shared\\ink";
                Files_Cleanup_Recursive();

                component_Removed = "TabletPCInputPanel-DL.man";
                // Removes the migration manifest from System32. The SysWOW64 step below reuses
                // component_Removed unchanged.
                this.folder_Removed = "Windows\\System32\\migwiz\\dlmanifests\\" + component_Removed + "";
                Files_Cleanup();

                this.folder_Removed = "Windows\\SysWOW64\\migwiz\\dlmanifests\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "TabletPCInputPanel";
                // component_Removed holds the name without an extension, and the .admx and .adml
                // suffixes are added only to folder_Removed. This gives
                // Windows\PolicyDefinitions\TabletPCInputPanel.admx and
                // Windows\PolicyDefinitions\<Language_Extract>\TabletPCInputPanel.adml.
                this.folder_Removed = "Windows\\PolicyDefinitions\\" + component_Removed + ".admx";
                Files_Cleanup();

                // The .adml path reuses "TabletPCInputPanel" from the step above, so this line
                // must follow it.
                this.folder_Removed = "Windows\\PolicyDefinitions\\" + Language_Extract + "\\" + component_Removed + ".adml";
                Files_Cleanup();

                component_Removed = "TabletPCInputPanel-ppdlic.xrm-ms";
                // Removes the licensing token file from the spp tokens ppdlic folder.
                this.folder_Removed = "Windows\\System32\\spp\\tokens\\ppdlic\\" + component_Removed + "";
                Files_Cleanup();

                // The application is registered under AppID twice, once by GUID and once by
                // executable name, and both keys are removed.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\AppID\\{36938566-B1AA-4E77-9B3F-730CF4E996AB}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\AppID\\TabTip.EXE";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\TabTip.exe";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\TabletTip";
                Registry_Cleanup();

                // From here on, most class identifiers are removed twice: first under
                // Classes\CLSID, then under Classes\Wow6432Node\CLSID, the 32-bit registry view on
                // 64-bit Windows.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{054AAE20-4BEA-4347-8A35-64A533254A9D}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{054AAE20-4BEA-4347-8A35-64A533254A9D}";
                Registry_Cleanup();

                // A lowercase form of the same GUID. Registry key names are matched without regard
                // to case, so this targets the same identifier, here under the Internet Explorer
                // ElevationPolicy key, for the native and Wow6432Node trees.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Internet Explorer\\Low Rights\\ElevationPolicy\\{054aae20-4bea-4347-8a35-64a533254a9d}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Internet Explorer\\Low Rights\\ElevationPolicy\\{054aae20-4bea-4347-8a35-64a533254a9d}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{C4D6E899-E38A-4838-9188-0B98EE3175E6}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{C4D6E899-E38A-4838-9188-0B98EE3175E6}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{D6E88812-F325-4dc1-BBC7-23076618E58D}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{D6E88812-F325-4dc1-BBC7-23076618E58D}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{07DC68FA-A15D-4E44-93DE-645060C7B469}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{07DC68FA-A15D-4E44-93DE-645060C7B469}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{14834D34-8CEE-459e-8520-2264EC46E099}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{14834D34-8CEE-459e-8520-2264EC46E099}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{2E1AE5DF-5A6F-420A-9B7B-41E5BA8FA36D}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{2E1AE5DF-5A6F-420A-9B7B-41E5BA8FA36D}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{3429E395-176B-4a0a-863D-FCA6B19073BA}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{3429E395-176B-4a0a-863D-FCA6B19073BA}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{39C42C60-85F5-40ED-BF39-975A0AA0B2A4}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{39C42C60-85F5-40ED-BF39-975A0AA0B2A4}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{5ED98377-87A3-4d86-81F7-3E46E0342833}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{5ED98377-87A3-4d86-81F7-3E46E0342833}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{74ABD359-DD57-46b2-B459-B8FC803E67D4}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{74ABD359-DD57-46b2-B459-B8FC803E67D4}";
                Registry_Cleanup();

                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{88EEBD3A-9091-44b8-92A7-F0D595422D90}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{88EEBD3A-9091-44b8-92A7-F0D595422D90}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{E94137E0-92ED-4579-9251-18AF2A08CCD1}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{E94137E0-92ED-4579-9251-18AF2A08CCD1}";
                Registry_Cleanup();

                // ActiveX Compatibility entries for this identifier, removed from the native tree
                // and then from the Wow6432Node tree.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Internet Explorer\\ActiveX Compatibility\\{E94137E0-92ED-4579-9251-18AF2A08CCD1}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Wow6432Node\\Microsoft\\Internet Explorer\\ActiveX Compatibility\\{E94137E0-92ED-4579-9251-18AF2A08CCD1}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{F3B4F2E9-CCCC-49aa-B0B2-2C4A02E69A37}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{F3B4F2E9-CCCC-49aa-B0B2-2C4A02E69A37}";
                Registry_Cleanup();

                // Last class identifier pair for the keyboard input panel.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{15D633E2-AD00-465b-9EC7-F56B7CDF8E27}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{15D633E2-AD00-465b-9EC7-F56B7CDF8E27}";
                Registry_Cleanup();

            }
            catch (Exception)
            {
                // The first exception ends the keyboard input panel removal here.
                RemoverApply_Error();
            }
            // Reports progress regardless of whether the try block finished.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes the math input panel. It deletes eight manifests, mip.exe and its language
        /// resource under both Program Files trees, two licensing tokens and the Start Menu
        /// shortcut. It then removes COM keys in native and Wow6432Node pairs, the App Paths entry
        /// and two InboxApp values.
        /// </summary>
        private void RemoveAccessories_TabletPCMathInputPanel()
        {
            try
            {
                component_Removed = "windows-tabletpc-math";
                Manifests_Cleanup();

                component_Removed = "windows-t..ecognizer-licensing";
                Manifests_Cleanup();

                component_Removed = "windows-t..etpc-mathinputpanel";
                Manifests_Cleanup();

                component_Removed = "windows-t..etpc-mathrecognizer";
                Manifests_Cleanup();

                component_Removed = "windows-t..mathinput-licensing";
                Manifests_Cleanup();

                component_Removed = "windows-t..pc-mathinput-events";
                Manifests_Cleanup();

                component_Removed = "windows-t..pc-mathinputcontrol";
                Manifests_Cleanup();

                // The keyboard input panel method also requests this manifest name.
                component_Removed = "windows-t..nputpanel.resources";
                Manifests_Cleanup();

                component_Removed = "mip.exe";
                // "Ink" is capitalised here, but Windows file paths are compared without regard to
                // case, so this matches the "ink" folder used by the other methods under the same
                // root.
                this.folder_Removed = "Program Files\\Common Files\\Microsoft Shared\\Ink\\" + component_Removed + "";
                Files_Cleanup();
                this.folder_Removed = "Program Files (x86)\\Common Files\\Microsoft Shared\\Ink\\" + component_Removed + "";
                Files_Cleanup();

                // Must follow the mip.exe steps: "mip.exe" becomes "mip.exe.mui". Both
                // language-folder steps below then reuse that value.
                component_Removed = "" + component_Removed + ".mui";
                this.folder_Removed = "Program Files\\Common Files\\Microsoft Shared\\Ink\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                // Same resource file under the x86 tree. component_Removed still holds
                // "mip.exe.mui" from the line above.
                this.folder_Removed = "Program Files (x86)\\Common Files\\Microsoft Shared\\Ink\\" + Language_Extract + "\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "MathRecognizerEventsLicensing-ppdlic.xrm-ms";
                // Two licensing token files, each given by full path under the spp tokens ppdlic
                // folder.
                this.folder_Removed = "Windows\\System32\\spp\\tokens\\ppdlic\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "TabletPC-MathInputLicensing-ppdlic.xrm-ms";
                this.folder_Removed = "Windows\\System32\\spp\\tokens\\ppdlic\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "Math Input Panel.lnk";
                // Start Menu shortcut directly under Accessories, not under a Tablet PC subfolder.
                this.folder_Removed = "ProgramData\\Microsoft\\Windows\\Start Menu\\Programs\\Accessories\\" + component_Removed + "";
                Files_Cleanup();

                // Each class identifier is removed in the native view and then in the Wow6432Node
                // view.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{3B68879A-2CE5-419D-BB70-F39E1F66B06F}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{3B68879A-2CE5-419D-BB70-F39E1F66B06F}";
                Registry_Cleanup();

                // Recognizer and control ProgIDs are removed both as plain names and as ".1"
                // versioned names.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\mraut.MathRecognizer";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\mraut.MathRecognizer.1";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{C561816C-14D8-4090-830C-98D994B21C7B}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{C561816C-14D8-4090-830C-98D994B21C7B}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\micaut.MathInputControl";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\micaut.MathInputControl.1";
                Registry_Cleanup();

                // The type library is removed once, and its two interfaces each in both views.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\TypeLib\\{928CEF0C-5A84-48AC-BF37-C5C21039B83A}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Interface\\{EBA615AA-FAC6-4738-BA5F-FF09E9FE473E}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\Interface\\{EBA615AA-FAC6-4738-BA5F-FF09E9FE473E}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Interface\\{683336B5-A47D-4358-96F9-875A472AE70A}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\Interface\\{683336B5-A47D-4358-96F9-875A472AE70A}";
                Registry_Cleanup();

                // The App Paths entry for the executable removed above.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\mip.exe";
                Registry_Cleanup();

                component_Removed = "56230F2FD0CC3EB4_Math_Input_Panel_lnk_amd64.lnk";
                // As in the Journal method, folder_Removed holds the InboxApp key and
                // component_Removed names the shortcut value to delete, first the amd64 entry and
                // then the x86 one.
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();

                component_Removed = "56230F2FD0CC3EB4_Math_Input_Panel_lnk_x86.lnk";
                this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\ShellCompatibility\\InboxApp";
                Registry_Cleanup_Value();
            }
            catch (Exception)
            {
                // Reached on the first failing step. The rest of the math input panel steps are
                // skipped.
                RemoverApply_Error();
            }
            // Runs in both outcomes, after the catch, so each call reports progress once.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

    }
}
