/*
 * Removes input method editor and natural language components from a Windows installation laid out
 * under relative paths, through two methods of the form's Remover_Apply part. Neither cleanup
 * helper takes arguments; instead each call follows assignments to the shared fields
 * component_Removed and folder_Removed, so those two fields carry each step's target and must be
 * set in the right order before every call. RemoveAccessories_InputMethodEditor works through
 * component manifests, file maps, folders and registry keys. RemoveAccessories_NaturalLanguages
 * does the same for language data files, and first reads Temp.xml under Folder_Apps to decide
 * whether a Windows Search related subset is also removed. Both methods pass any exception to
 * RemoverApply_Error and then report totalCompo to the bGW_RemoverApply background worker.
 */
using System;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Runs the input method editor removal as a fixed sequence: component manifest names
        /// through Manifests_Cleanup, a file map fragment through Files_Cleanup, the IME and
        /// InputMethod folders through Folders_Cleanup, COM class and interface keys through
        /// Registry_Cleanup, and finally event channel keys through Registry_Cleanup_Recursive. The
        /// first exception stops the sequence, so every step after the failing one is skipped for
        /// this run, though progress is still reported.
        /// </summary>
        private void RemoveAccessories_InputMethodEditor()
        {
            // Err is only written in the catch block, where it holds the exception whose message
            // is read there; the null start value is never read on the success path.
            Exception Err = default(Exception);
            string label_Apply_Current_Value = null;
            Err = null;
            try
            {
                // Manifest names are used exactly as they stand, including the ".." inside them.
                // Each name is written to component_Removed and Manifests_Cleanup is called right
                // after, so reordering an assignment and its call would hand the helper the
                // previous step's name.
                component_Removed = "windows-d..ndwritingrecognizer";
                Manifests_Cleanup();

                component_Removed = "windows-i..hinese-imepadapplet";
                Manifests_Cleanup();

                component_Removed = "windows-i..hinese-imepadapplet";
                Manifests_Cleanup();

                // Unlike the other manifest names, this one has no ".." part, so it is passed as a
                // short plain prefix.
                component_Removed = "windows-ime";
                Manifests_Cleanup();

                component_Removed = "windows-i..se-bigramdictionary";
                Manifests_Cleanup();

                component_Removed = "windows-d..-standarddictionary";
                Manifests_Cleanup();

                component_Removed = "windows-d..s-ime-japanese";
                Manifests_Cleanup();

                component_Removed = "windows-i..lified-chinese-core";
                Manifests_Cleanup();

                component_Removed = "windows-i..e-trigramdictionary";
                Manifests_Cleanup();

                component_Removed = "windows-i..tional-chinese-core";
                Manifests_Cleanup();

                component_Removed = "windows-d..ed-dictionaryupdate";
                Manifests_Cleanup();

                component_Removed = "windows-d..e-newworddictionary";
                Manifests_Cleanup();

                component_Removed = "windows-d..me-eashared-coretip";
                Manifests_Cleanup();

                component_Removed = "windows-d..e-coretipjpnprofile";
                Manifests_Cleanup();

                component_Removed = "windows-i..chinese-tip_profile";
                Manifests_Cleanup();

                // Here Files_Cleanup gets a folder in folder_Removed and a name fragment in
                // component_Removed. The natural language method calls the same helper with a
                // different shape, where folder_Removed already ends in the file name, so both
                // fields must be set to match the shape this step uses.
                component_Removed = "_ime_";
                folder_Removed = "Windows\\WinSxS\\FileMaps";
                Files_Cleanup();

                // component_Removed must be assigned before folder_Removed, because the folder
                // path is built from it. With "IME" the next line yields "Windows\IME", and the
                // following steps yield "Windows\System32\IME" and "Windows\SysWOW64\IME".
                component_Removed = "IME";
                folder_Removed = "Windows\\" + component_Removed + "";
                Folders_Cleanup();

                // These folder steps reuse the "IME" value set above without assigning
                // component_Removed again. Any new assignment placed between them would change
                // every later folder path in this group.
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Folders_Cleanup();

                // Only the IME group includes a folder under System32\Tasks\Microsoft\Windows; the
                // InputMethod group below covers the other three locations but not this one.
                folder_Removed = "Windows\\System32\\Tasks\\Microsoft\\Windows\\" + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Folders_Cleanup();

                // Switching component_Removed to "InputMethod" rebuilds the same Windows, System32
                // and SysWOW64 paths. For example, the next line gives "Windows\InputMethod".
                component_Removed = "InputMethod";
                folder_Removed = "Windows\\" + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Folders_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Folders_Cleanup();

                // From here component_Removed holds a full registry key path under the
                // WR8_Software key of HKEY_LOCAL_MACHINE. folder_Removed is not cleared and still
                // holds "Windows\SysWOW64\InputMethod" from the last folder step during these
                // calls.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{2EC4C88A-9A75-4C36-A07E-419CB0D78B8E}";
                Registry_Cleanup();

                // Each class identifier is passed twice, once under Classes and once under
                // Classes\Wow6432Node, so both the native and the 32-bit registry views are
                // covered.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{2EC4C88A-9A75-4C36-A07E-419CB0D78B8E}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\CLSID\\{3C9EE142-8A59-4813-A633-206E0C95EA23}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\CLSID\\{3C9EE142-8A59-4813-A633-206E0C95EA23}";
                Registry_Cleanup();

                // The second identifier is also removed as an Interface key, again in both the
                // native and Wow6432Node forms, so it appears four times in total.
                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Interface\\{3C9EE142-8A59-4813-A633-206E0C95EA23}";
                Registry_Cleanup();

                component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\Wow6432Node\\Interface\\{3C9EE142-8A59-4813-A633-206E0C95EA23}";
                Registry_Cleanup();

                // For the recursive registry step the roles of the two fields are reversed
                // compared with the folder steps. folder_Removed holds the parent key, the WINEVT
                // Channels key, and component_Removed holds the name "Windows-IME" that is looked
                // for under it.
                component_Removed = "Windows-IME";
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\WINEVT\\Channels";
                Registry_Cleanup_Recursive();
            }
            catch (Exception ex) 
            {
                // The caught exception is kept in Err and its message is copied before
                // RemoverApply_Error is called. That call takes no arguments and sits after these
                // assignments.
                Err = ex;
                label_Apply_Current_Value = "" + Err.Message + "";
                RemoverApply_Error();
            }

            // This call sits outside the try block, so progress is reported with totalCompo after
            // a normal run and after a caught exception alike.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes natural language components. It works through four manifest prefixes, then reads
        /// Temp.xml to set Error_Code to "1" when Windows Search is marked for removal. It then
        /// removes NlsData, NlsLexicons and NlsModels files from System32 and SysWOW64. Only the
        /// NaturalLanguage6 and 0009 files depend on that flag.
        /// </summary>
        private void RemoveAccessories_NaturalLanguages()
        {
            // i is the loop index over the XML element list; it is declared here and reused only
            // by the single for loop below.
            int i;
            XmlNodeList MyNodes = null;
            // myXMLfile is created inside the try block, so a load failure reaches the same catch
            // as a failing cleanup step.
            System.Xml.XmlDocument myXMLfile = null;
            MyNodes = null;
            Exception Err = default(Exception);
            string label_Apply_Current_Value = null;
            Err = null;

            try
            {
                // As in the input method method, each manifest prefix is written to
                // component_Removed right before the Manifests_Cleanup call that follows it.
                component_Removed = "windows-naturallanguage";
                Manifests_Cleanup();

                component_Removed = "netfx4-naturallanguage6";
                Manifests_Cleanup();

                component_Removed = "netfx4-nlslexicons0009_";
                Manifests_Cleanup();

                component_Removed = "netfx4-nlsdata0009_";
                Manifests_Cleanup();

                // Error_Code is a field, not a local, and acts here as a flag: "0" means Windows
                // Search is not marked for removal, "1" means it is. It is set to "0" before the
                // scan so a value left by earlier work cannot carry into this decision.
                Error_Code = "0";

                myXMLfile = new System.Xml.XmlDocument();
                // Load throws if Temp.xml is missing or is not well-formed XML. The exception goes
                // to the catch below and skips every file removal in this method.
                myXMLfile.Load("" + Folder_Apps + "\\Temp.xml");
                // GetElementsByTagName returns every element named Element at any depth, in
                // document order. An empty list leaves Error_Code at "0", so only the ungated
                // removals run.
                MyNodes = myXMLfile.GetElementsByTagName("Element");

                // The loop does not stop at the first match. Later matching elements only set the
                // flag to "1" again, and non-matching elements never reset it to "0".
                for (i = 0; i < MyNodes.Count; i++)
                {
                    // Attributes are read by position, not by name, so the attribute order in
                    // Temp.xml matters. An element whose first attribute is "Features" but has
                    // fewer than four attributes makes Item return null, and reading InnerText
                    // from it throws, which ends the method in the catch.
                    if(MyNodes.Item(i).Attributes.Item(0).InnerText == "Features")
                    {
                        // The third attribute counts as selected when its text is exactly "true"
                        // or exactly "OK". The comparison is case-sensitive, so "True" or "ok" do
                        // not match.
                        if (MyNodes.Item(i).Attributes.Item(2).InnerText == "true" || MyNodes.Item(i).Attributes.Item(2).InnerText == "OK")
                        {
                            // Worked case: an element whose attributes in order are "Features",
                            // "Windows Search", "true" and "remove" passes all three tests and
                            // sets Error_Code to "1". The same element with "keep" as its fourth
                            // attribute leaves the flag unchanged.
                            if (MyNodes.Item(i).Attributes.Item(3).InnerText == "remove" && MyNodes.Item(i).Attributes.Item(1).InnerText == "Windows Search")
                            {
                                Error_Code = "1";
                            }
                        }
                    }                    
                }

                // This block runs only when the scan found Windows Search marked for removal. It
                // covers NaturalLanguage6.dll and the 0009 data and lexicon files.
                if (Error_Code == "1")
                {

                    // In this file shape folder_Removed is the full relative path including the
                    // file name, built from component_Removed. For example, "NaturalLanguage6.dll"
                    // gives "Windows\System32\NaturalLanguage6.dll".
                    component_Removed = "NaturalLanguage6.dll";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Files_Cleanup();

                    // The same name is then passed for SysWOW64. Each file in this method is
                    // handled this way, with the System32 copy first and then the SysWOW64 copy.
                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Files_Cleanup();

                    component_Removed = "NlsData0009.dll";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Files_Cleanup();

                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Files_Cleanup();

                    component_Removed = "NlsLexicons0009.dll";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Files_Cleanup();

                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Files_Cleanup();
                }

                // From here on, every removal except the 0009 pair runs whatever the Windows
                // Search setting is. Each
                // suffix is handled as an NlsData and NlsLexicons pair, each in both system
                // folders. The suffixes are used as they stand.
                component_Removed = "NlsData0000.dll";
                // With "NlsData0000.dll" this gives "Windows\System32\NlsData0000.dll". This
                // suffix has only an NlsData step and no NlsLexicons step.
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // From this suffix on, each suffix is handled as an NlsData file followed by its
                // NlsLexicons file, each in System32 and then SysWOW64, for four Files_Cleanup
                // calls per suffix.
                component_Removed = "NlsData000a.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons000a.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData000c.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons000c.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData000d.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons000d.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData000f.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons000f.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // The suffixes are not in numeric order. Suffixes with a high first digit, such as
                // 0c1a, appear among the low ones, so any new suffix can be added anywhere without
                // changing behavior elsewhere in the list.
                component_Removed = "NlsData0c1a.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons0c1a.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData0001.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons0001.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData001a.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons001a.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData001b.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons001b.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData001d.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons001d.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData0002.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons0002.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData002a.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons002a.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData0003.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons0003.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData003e.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons003e.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData004a.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons004a.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData004b.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons004b.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData004c.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons004c.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData004e.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons004e.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData0007.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons0007.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // This block uses the same Error_Code test as the earlier gated block and passes
                // the same two 0009 file names again. It sits at the point in the suffix list
                // where 0009 falls.
                if (Error_Code == "1")
                {
                    component_Removed = "NlsData0009.dll";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Files_Cleanup();

                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Files_Cleanup();

                    component_Removed = "NlsLexicons0009.dll";
                    folder_Removed = "Windows\\System32\\" + component_Removed + "";
                    Files_Cleanup();

                    folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                    Files_Cleanup();
                }

                // After the gated 0009 block, removal goes back to running for every suffix
                // regardless of the flag.
                component_Removed = "NlsData0010.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons0010.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData0011.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons0011.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData0013.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons0013.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData0018.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons0018.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData0019.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons0019.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData0020.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons0020.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData0021.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons0021.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData0022.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons0022.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData0024.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons0024.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData0026.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons0026.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData0027.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons0027.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // Steps for the remaining suffixes keep the same four-call pattern. Only the
                // suffix text changes from one group to the next.
                component_Removed = "NlsData0039.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons0039.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData0045.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons0045.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData0046.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons0046.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData0047.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons0047.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData0049.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons0049.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // Suffixes with a nonzero second digit, such as 081a, 0414, 0416 and 0816, follow
                // the same pattern as the two-digit ones.
                component_Removed = "NlsData081a.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons081a.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData0414.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons0414.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData0416.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons0416.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsData0816.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsLexicons0816.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                // NlsModels0011.dll is the only name in this method with the NlsModels prefix. It
                // is handled in the same two folders as the other data files.
                component_Removed = "NlsModels0011.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();

                component_Removed = "NlsModels0011.dll";
                folder_Removed = "Windows\\System32\\" + component_Removed + "";
                Files_Cleanup();

                folder_Removed = "Windows\\SysWOW64\\" + component_Removed + "";
                Files_Cleanup();


                // Error_Code is cleared to an empty string only when every step above completes.
                // After a caught exception it keeps "0" or "1" from the scan.
                Error_Code = "";
            }
            catch (Exception ex) 
            {
                // As in the input method method, the exception is stored and its message copied
                // before RemoverApply_Error is called with no arguments.
                Err = ex;
                label_Apply_Current_Value = "" + Err.Message + "";
                RemoverApply_Error();
            }

            // Progress is reported with totalCompo whether the try block finished or the catch
            // ran, so the background worker receives the same value on both paths.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
