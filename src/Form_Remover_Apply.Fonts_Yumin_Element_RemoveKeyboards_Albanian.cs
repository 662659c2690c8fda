/*
 * Strips a font and a keyboard layout out of a Windows directory tree mounted at WR8_MountFolder
 * and out of registry keys under HKLM\WR8_Software and HKLM\WR8_System, by running a series of /C
 * command lines through Remove_Process. Each step sets the shared fields component_Removed and
 * folder_Removed, builds Remove_Process.StartInfo.Arguments from them and then starts the process,
 * so the fields must be set before the string that reads them is built. Every matched folder,
 * file, registry key or value is first passed to SetACL.exe in Folder_Apps, which makes the
 * Administrators group its owner and grants that group full control, and is then deleted.
 * Element_RemoveKeyboards chooses the keyboard method from node i of Xml_Temp_BelraTro_List. Both
 * removal methods report totalCompo to bGW_RemoverApply after their catch block, so progress is
 * reported even when a step threw.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Removes the Yumin font in five stages, and each command is waited for before the next
        /// one starts. The stages are: the winsxs package folders, their manifests, the SideBySide
        /// Winners keys, the files under Windows\Fonts, and three exact value names in the Fonts
        /// registry key. The package stages search for the longer text windows-font-truetype-yumin,
        /// and the font stages switch to the shorter Yumin.
        /// </summary>
        private void RemoveFonts_Yumin()
        {
            // These locals are filled only by the catch block. String concatenation treats null as
            // empty, so one failure with message M leaves CC_Step_Error equal to M.
            Exception e = null; String CC_Step_Error = null;
            // An exception skips every remaining command and the Close call, and runs
            // RemoverApply_Error. The progress report below sits outside the try, so it still
            // runs.
            try
            {
                #region "C32_Yumin"
                    // This text is searched for in winsxs folder names, manifest file names and
                    // SideBySide Winners key names in the next three commands.
                    component_Removed  = "windows-font-truetype-yumin";

                    // Pasta do pacote
                    folder_Removed     = "Windows\\winsxs";
                    // DIR /A:D /B /S lists the full path of every directory below the mounted
                    // winsxs folder. findstr /C: keeps the lines that contain component_Removed as
                    // a literal, case-sensitive substring. FOR /F with tokens=* then hands each
                    // whole line to the DO part as %X. The pipe is written as ^| so that it
                    // belongs to the command inside the FOR parentheses and does not split the
                    // outer line. S-1-5-32-544 is the well-known SID of the built-in
                    // Administrators group. The & operator chains the commands unconditionally, so
                    // RD runs even if SetACL failed.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN " +
                                                         "('DIR /A:D /B /S \"" +
                                                         WR8_MountFolder + "\\" + folder_Removed +
                                                         "\" ^| findstr /C:\"" + component_Removed +
                                                         "\"') DO " + 
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    // The exit code is never read, so a command that fails inside the shell raises
                    // no exception here. Only a failure to start or wait on the process reaches
                    // the catch.
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();
                    // Manifesto
                    folder_Removed     = "Windows\\winsxs\\Manifests";
                    // WHERE /r searches the mounted Manifests folder recursively for files that
                    // match *component_Removed* and prints one full path per line. Each path gets
                    // its owner change and its full-control entry in two separate SetACL calls.
                    // DEL /F then deletes it quietly, even if it is read-only, and /A:A restricts
                    // the deletion to files whose archive attribute is set.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN " +
                                                         "('WHERE /r \"" +
                                                         WR8_MountFolder + "\\" + folder_Removed +
                                                         "\" \"*" + component_Removed +
                                                         "*\"') DO " + 
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                         "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    
                    Remove_Process.WaitForExit();
                    // Pacote(s) (32 Bits ou 64 Bits)
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // REG QUERY with /S /K /F looks through every subkey below SideBySide\Winners
                    // for key names that match *component_Removed*, and prints each match as a
                    // full key path that becomes %X. The path does not use WR8_MountFolder, so a
                    // key named WR8_Software must already exist under HKEY_LOCAL_MACHINE for
                    // anything to be found. REG DELETE /F removes each matched key and its subkeys
                    // without prompting.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN " +
                                                         "('REG QUERY \"" +
                                                         folder_Removed +
                                                         "\" /S /K /F \"*" + component_Removed +
                                                         "*\"') DO " +
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + 
                                                         "REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    // Waits for the command started last, before the search text changes.
                    Remove_Process.WaitForExit();

                    // From here on the search text is the bare font name. The file step below
                    // therefore matches any file name that contains Yumin, not only one exact
                    // file.
                    component_Removed = "Yumin";

                    // Fonte Yumin
                    folder_Removed = "Windows\\Fonts";
                    // This is the same WHERE-based file deletion as the manifest step, now rooted
                    // at the mounted Windows\Fonts folder with the pattern *Yumin*.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN " +
                                                         "('WHERE /r \"" +
                                                         WR8_MountFolder + "\\" + folder_Removed +
                                                         "\" \"*" + component_Removed +
                                                         "*\"') DO " +
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                         "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();
                    // Mapeamento da Fonte
                    component_Removed = "Yumin";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    // This step removes registry values, not keys. REG DELETE with /V deletes only
                    // the value whose name is exactly component_Removed, with no wildcard, so a
                    // value with any other name in this key stays. Before that, SetACL changes the
                    // owner and permissions of the whole Fonts key recursively.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps +
                                                         "\\SetACL.exe -on \"" +
                                                         folder_Removed +
                                                         "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                                                         Folder_Apps + "\\SetACL.exe -on \"" + 
                                                         folder_Removed + 
                                                         "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + 
                                                         folder_Removed + 
                                                         "\" /F /V \"" +
                                                         component_Removed +
                                                         "\"";
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();
                    // The following steps reuse the same key and the same command, and only the
                    // value name changes. Each name is removed by its own process run.
                    component_Removed = "Yumin Demibold";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps +
                                                         "\\SetACL.exe -on \"" +
                                                         folder_Removed +
                                                         "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                                                         Folder_Apps + "\\SetACL.exe -on \"" + 
                                                         folder_Removed + 
                                                         "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + 
                                                         folder_Removed + 
                                                         "\" /F /V \""+
                                                         component_Removed + 
                                                         "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // This is the third and last value name. If the key has no value with this
                    // name, REG DELETE fails inside the shell without raising anything here.
                    component_Removed = "Yumin Light";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps +
                                                         "\\SetACL.exe -on \"" +
                                                         folder_Removed +
                                                         "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                                                         Folder_Apps + "\\SetACL.exe -on \"" + 
                                                         folder_Removed + 
                                                         "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + 
                                                         folder_Removed + 
                                                         "\" /F /V \"" +
                                                         component_Removed + 
                                                         "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // Close is reached only when every command above started and finished without
                    // an exception. Otherwise the catch runs and Close is skipped.
                    Remove_Process.Close();
                #endregion

            }
            catch (Exception e0) { e = e0; CC_Step_Error += "" + e.Message + ""; RemoverApply_Error(); }
            // The reported value is the field totalCompo, not a count of what this method removed,
            // so success and failure report the same number.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        /// <summary>
        /// Maps the second attribute, by position, of node i in Xml_Temp_BelraTro_List to a
        /// keyboard removal method. The comparison is exact and case-sensitive. A name that is not
        /// listed removes nothing. The names are all distinct, so at most one method runs per node.
        /// </summary>
        private void Element_RemoveKeyboards()
        {
            // Xml_Temp_BelraTro_List and i are fields that the caller must set to a valid node
            // before calling. XmlNodeList.Item returns null for an out-of-range index, and
            // Attributes.Item(1) returns null when the node has fewer than two attributes. Either
            // case throws a NullReferenceException here, and this method does not catch it. Each
            // of the following tests reads the attribute again.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Albanian") { RemoveKeyboards_Albanian(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Arabic") { RemoveKeyboards_arSA(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Armenian") { RemoveKeyboards_Armenian(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Azeri") { RemoveKeyboards_Azeri(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Belarusian") { RemoveKeyboards_Belarusian(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Belgian") { RemoveKeyboards_Belgian(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Bulgarian") { RemoveKeyboards_bgBG(); }
            // Names with a qualifier in parentheses must match exactly, including the space. For
            // example, Chinese(HK) without the space matches no test and removes nothing.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Chinese (HK)") { RemoveKeyboards_zhHK(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Chinese (S)") { RemoveKeyboards_zhCN(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Chinese (T)") { RemoveKeyboards_zhTW(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Croatian") { RemoveKeyboards_hrHR(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Czech") { RemoveKeyboards_csCZ(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Danish") { RemoveKeyboards_daDK(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Dutch") { RemoveKeyboards_nlNL(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "English (UK)") { RemoveKeyboards_enGB(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "English (US)") { RemoveKeyboards_enUS(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Estonian") { RemoveKeyboards_etEE(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Finnish") { RemoveKeyboards_fiFI(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "French") { RemoveKeyboards_frFR(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "German (G)") { RemoveKeyboards_deDE(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "German (S)") { RemoveKeyboards_Swiss(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Greek") { RemoveKeyboards_elGR(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Hebrew") { RemoveKeyboards_heIL(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Hungarian") { RemoveKeyboards_huHU(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Icelandic") { RemoveKeyboards_Icelandic(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Italian") { RemoveKeyboards_itIT(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Japanese") { RemoveKeyboards_jaJP(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Korean") { RemoveKeyboards_koKR(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Latvian") { RemoveKeyboards_lvLV(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Lithuanian") { RemoveKeyboards_ltLT(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Macedonian") { RemoveKeyboards_Macedonian(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Norwegian") { RemoveKeyboards_nbNO(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Persian") { RemoveKeyboards_Persian(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Polish") { RemoveKeyboards_plPL(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Portuguese (B)") { RemoveKeyboards_ptBR(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Portuguese (P)") { RemoveKeyboards_ptPT(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Romanian") { RemoveKeyboards_roRO(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Russian") { RemoveKeyboards_ruRU(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Serbian") { RemoveKeyboards_srLatnCS(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Slovak") { RemoveKeyboards_skSK(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Slovenian") { RemoveKeyboards_slSI(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Spanish") { RemoveKeyboards_esES(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Swedish") { RemoveKeyboards_svSE(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Tajik") { RemoveKeyboards_Tajik(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Thai") { RemoveKeyboards_thTH(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Turkish") { RemoveKeyboards_trTR(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Ukrainian") { RemoveKeyboards_ukUA(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Vietnamese") { RemoveKeyboards_Vietnamese(); }
        }
        /// <summary>
        /// Removes one keyboard layout using several spellings of the same number. 041C is a value
        /// name in Rfc1766, and 041c_ is a substring of winsxs folder names, manifest names and
        /// servicing key names. The method also deletes the file KBDAL.DLL in System32 and
        /// SysWOW64, deletes the whole Keyboard Layouts\0000041c key, and deletes 0000041c as a
        /// value name in DosKeybCodes and Nls\Locale. It follows the same try, catch and progress
        /// pattern as RemoveFonts_Yumin.
        /// </summary>
        private void RemoveKeyboards_Albanian()
        {
            Exception e = null; String CC_Step_Error = null;
            try
            {
                #region "Albanian"
                    // This four-digit form is used as an exact value name, with no wildcard, in
                    // the Rfc1766 key.
                    component_Removed = "041C";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps +
                                                         "\\SetACL.exe -on \"" +
                                                         folder_Removed +
                                                         "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                                                         Folder_Apps + "\\SetACL.exe -on \"" + 
                                                         folder_Removed + 
                                                         "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + 
                                                         "REG DELETE \"" + 
                                                         folder_Removed + 
                                                         "\" /F /V \"" +
                                                         component_Removed +
                                                         "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // The trailing underscore narrows the substring match. A name containing 041c_
                    // matches, while a name such as 0041c0, where 041c runs into another digit,
                    // does not.
                    component_Removed = "041c_";

                    folder_Removed = "Windows\\winsxs";
                    // This is the same winsxs folder search as the Yumin package step. findstr
                    // here is case-sensitive, so a folder name containing 041C_ in capitals does
                    // not match 041c_.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN " +
                                                         "('DIR /A:D /B /S \"" +
                                                         WR8_MountFolder + "\\" + folder_Removed +
                                                         "\" ^| findstr /C:\"" + component_Removed +
                                                         "\"') DO " + 
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                    Remove_Process.Start();

                    // The same component_Removed value is used for manifests, PackageDetect and
                    // SideBySide Winners, so all three steps search for *041c_*.
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN " +
                                                         "('WHERE /r \"" +
                                                         WR8_MountFolder + "\\" + folder_Removed +
                                                         "\" \"*" + component_Removed +
                                                         "*\"') DO " + 
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                         "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
                    // Searches Component Based Servicing\PackageDetect under the WR8_Software key
                    // for subkeys whose names match *041c_*. Each match is opened to
                    // Administrators and then deleted together with its subtree.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN " +
                                                         "('REG QUERY \"" +
                                                         folder_Removed +
                                                         "\" /S /K /F \"*" + component_Removed +
                                                         "*\"') DO " +
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + 
                                                         "REG DELETE \"%X\" /F";
                    Remove_Process.Start();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN " +
                                                         "('REG QUERY \"" +
                                                         folder_Removed +
                                                         "\" /S /K /F \"*" + component_Removed +
                                                         "*\"') DO " +
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " + 
                                                         "REG DELETE \"%X\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "KBDAL.DLL";

                    folder_Removed = "Windows\\System32";
                    // Unlike the earlier WHERE steps, the pattern has no surrounding asterisks.
                    // WHERE therefore finds only files named exactly KBDAL.DLL, in any subfolder
                    // of System32.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN " +
                                                         "('WHERE /r \"" +
                                                         WR8_MountFolder + "\\" + folder_Removed +
                                                         "\" \"" + component_Removed +
                                                         "\"') DO " +
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                         "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();

                    // The same file is searched for under SysWOW64. If that folder is missing from
                    // the tree, WHERE prints no paths, so the DO part never runs.
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN " +
                                                         "('WHERE /r \"" +
                                                         WR8_MountFolder + "\\" + folder_Removed +
                                                         "\" \"" + component_Removed +
                                                         "\"') DO " +
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                                                         Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
                                                         "DEL /F /Q /A:A \"%X\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\0000041c";
                    // Without /V, REG DELETE removes the whole 0000041c key under Keyboard
                    // Layouts, with all its values and subkeys. The key path is fixed here, so no
                    // search step is needed.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps +
                                                         "\\SetACL.exe -on \"" +
                                                         folder_Removed +
                                                         "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                                                         Folder_Apps + "\\SetACL.exe -on \"" + 
                                                         folder_Removed + 
                                                         "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + 
                                                         folder_Removed +
                                                         "\" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // This eight-digit, zero-padded form of the same number is used as an exact
                    // value name in the next two keys.
                    component_Removed = "0000041c";

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
                    // Deletes only the 0000041c value from DosKeybCodes, so the other values in
                    // that key stay.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps +
                                                         "\\SetACL.exe -on \"" +
                                                         folder_Removed +
                                                         "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                                                         Folder_Apps + "\\SetACL.exe -on \"" + 
                                                         folder_Removed + 
                                                         "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + 
                                                         folder_Removed + 
                                                         "\" /F /V \"" +
                                                         component_Removed +
                                                         "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
                    // SetACL runs on the whole Locale key before the delete, so the key's owner
                    // and permissions change even if no 0000041c value exists.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps +
                                                         "\\SetACL.exe -on \"" +
                                                         folder_Removed +
                                                         "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + 
                                                         Folder_Apps + "\\SetACL.exe -on \"" + 
                                                         folder_Removed + 
                                                         "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + 
                                                         folder_Removed +
                                                         "\" /F /V \"" +
                                                         component_Removed + 
                                                         "\"";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                // As in the font method, Close runs only when no step above threw.
                Remove_Process.Close();
                #endregion

             }
             catch (Exception e0) { e = e0; CC_Step_Error += "" + e.Message + ""; RemoverApply_Error(); }
             // This runs after the catch, so the caller receives a progress report for this layout
             // on both the success and failure paths.
             bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
