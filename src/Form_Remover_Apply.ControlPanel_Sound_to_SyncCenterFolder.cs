/*
 * Deletes the registry keys and files tied to four Control Panel items (Sound, Speech Recognition,
 * Storage Spaces, Sync Center) from a mounted Windows image by running command lines through the
 * shared Remove_Process. Each step writes the search text into component_Removed and the place to
 * search into folder_Removed, builds a cmd /C line from both, and starts it. Every key or file the
 * line finds is first handed to the Administrators group as owner with full control by SetACL,
 * then deleted. Registry steps target keys under HKLM\WR8_Software, and file steps target paths
 * under WR8_MountFolder. Every method ends by calling bGW_RemoverApply.ReportProgress with
 * totalCompo, whether its commands ran or an exception went to RemoverApply_Error.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region ControlPanel_Sound
            /// <summary>
            /// Removes keys whose names contain the Sound item's GUID from the native and
            /// Wow6432Node ControlPanel\NameSpace branches under WR8_Software. Any exception from
            /// building or starting the commands goes to RemoverApply_Error instead of being
            /// rethrown, so progress is still reported afterwards.
            /// </summary>
            private void RemoveAccessories_ControlPanelSound()
        {
            string exceptionMessage = "";
            Exception error = null;
            
            try
            {
                #region Deleting CLSIDs
                
                    // component_Removed and folder_Removed are fields shared with every other
                    // removal method, so each step sets both before its arguments string is built.
                    // The string is concatenated at assignment time, so later changes to the
                    // fields do not alter a command that was already assigned.
                    component_Removed = "F2DDFC82-8F12-4CDD-B7DC-D4FE1425AA4D";            // Control Panel - Sound
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";

                    // FOR /F with tokens=* and an empty delims passes each whole output line of
                    // REG QUERY to %X. REG QUERY /S /K /F matches the wildcard pattern against
                    // every subkey name below folder_Removed; for example, a subkey named
                    // {F2DDFC82-...} matches because the asterisks absorb the braces. For each
                    // hit, SetACL makes S-1-5-32-544, the well-known Administrators SID, owner of
                    // the key and its children, then grants that SID full control. REG DELETE /F
                    // then removes the key without prompting. Ownership is taken first because the
                    // later steps need rights the current owner may not grant.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ +folder_Removed+ @""" /S /K /F ""*" +component_Removed+ @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // Same search in the Wow6432Node branch, which holds the 32-bit view of the
                    // same NameSpace list.
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                    
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();

                #endregion
            }
            catch (Exception ex)
            {
                error = ex;
                exceptionMessage = error.Message;

                // The caught exception is kept only in the locals; reporting is left to
                // RemoverApply_Error.
                RemoverApply_Error();
            }

            // Runs on both the success path and the failure path, so totalCompo is reported for
            // this component either way.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }


        /// <summary>
        /// Removes the Sound item's files and registrations from the mounted image in stages:
        /// WinSxS component folders, their manifest files, the SideBySide Winners keys, the
        /// mmsys.cpl copies in System32 and SysWOW64, and finally keys under Classes that carry the
        /// item's GUID. Each stage waits for its command to exit before the next command is built.
        /// </summary>
        private void RemoveAccessories_ControlPanelSoundFiles()
        {
            string exceptionMessage = "";
            Exception error = null;
            
            try
            {
                #region Delete Files
                    component_Removed = "windows-mmsys";
                    folder_Removed = @"Windows\winsxs";  

                    // DIR /A:D /B /S lists every directory below WR8_MountFolder\Windows\winsxs as
                    // a bare full path, and findstr /C: keeps the lines that contain
                    // component_Removed. The pipe is written as ^| so that cmd passes it into the
                    // FOR's inner command instead of splitting the outer line at it. Each matching
                    // folder is taken over with -ot file and removed as a whole tree by RD /S /Q.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ +WR8_MountFolder+ @"\" +folder_Removed+ @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    // Manifests are single files, not folders, so the next step searches with
                    // WHERE instead of DIR.
                    folder_Removed = @"Windows\winsxs\Manifests";
                    
                    // WHERE /r walks the folder recursively and prints the full path of each file
                    // matching *windows-mmsys*. DEL /F /Q /A:A then deletes each one quietly,
                    // forcing read-only files and selecting files that have the archive attribute.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ +WR8_MountFolder+ @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    
                    // REG accepts HKLM as the short form of HKEY_LOCAL_MACHINE. Keys under
                    // SideBySide\Winners whose names contain the component text are removed here,
                    // matching the WinSxS folders deleted just before.
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // MMSYS
                        component_Removed = "mmsys.cpl";
                        // Worked case: with component_Removed = mmsys.cpl, the WHERE pattern
                        // becomes *mmsys.cpl*. Under WR8_MountFolder\Windows\System32 it therefore
                        // matches the applet itself and also any file whose name merely contains
                        // that text, such as one ending in mmsys.cpl.mui inside a language folder.
                        folder_Removed = @"Windows\System32";

                        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+ @"\"+folder_Removed+@""" ""*"+component_Removed+@"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        // SysWOW64 holds the 32-bit copies and is searched with the same pattern.
                        folder_Removed = @"Windows\SysWOW64";

                        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+ @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                    #endregion

                    #region Handles
                        // The GUID from the CLSID step is reused so that every key under Classes
                        // whose name contains it, at any depth, is deleted.
                        component_Removed = "F2DDFC82-8F12-4CDD-B7DC-D4FE1425AA4D";
                        folder_Removed = @"HKLM\WR8_Software\Classes"; 

                        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                    Remove_Process.Close();

                #endregion
            }
            catch (Exception ex)
            {
                error = ex;
                exceptionMessage = error.Message;

                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion ControlPanel_Sound

        #region ControlPanel_SpeechRecognition
        /// <summary>
        /// Deletes keys containing the Speech Recognition GUID in three places: anywhere under
        /// WR8_Software\Classes, then the native and Wow6432Node ControlPanel NameSpace branches.
        /// Exceptions are routed to RemoverApply_Error, and progress is reported afterwards in
        /// every case.
        /// </summary>
        private void RemoveAccessories_ControlPanelSpeechRecognition()
        {
            string exceptionMessage = "";
            Exception error = null;
            
            try
            {
                #region Deleting CLSIDs
                    component_Removed = "58E3C745-D971-4081-9034-86E34B30836A";            // Control Panel - SpeechRecognition
                    // Classes is searched with /S, so a match at any depth is found just as a
                    // top-level key would be.
                    folder_Removed = @"HKLM\WR8_Software\Classes";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";

                    Remove_Process.Start();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                    
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                #endregion
            }
            catch (Exception ex)
            {
                error = ex;
                exceptionMessage = error.Message;

                RemoverApply_Error();
            }

            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion ControlPanel_SpeechRecognition

        #region ControlPanel_StorageSpaces
        /// <summary>
        /// Removes the Storage Spaces GUID from the native and Wow6432Node NameSpace branches. Its
        /// files and other registrations are handled by
        /// RemoveAccessories_ControlPanelStorageSpacesFiles below.
        /// </summary>
        private void RemoveAccessories_ControlPanelStorageSpaces()
        {
            string exceptionMessage = "";
            Exception error = null;
            
            try
            {
                #region Deleting CLSIDs
                    component_Removed = "F942C606-0914-47AB-BE56-1321B8035096";            // Control Panel - StorageSpaces
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                    
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                Remove_Process.Close();

                #endregion
            }
            catch (Exception ex)
            {
                error = ex;
                exceptionMessage = error.Message;

                RemoverApply_Error();
            }

            // Reported even when the commands above threw, as in the other methods.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Removes two WinSxS component groups, the SpaceControl.dll copies in System32 and
        /// SysWOW64, and keys under Classes for three GUIDs. The component text changes partway
        /// through, so the folder, manifest and Winners commands are rebuilt with the new value
        /// before they start again.
        /// </summary>
        private void RemoveAccessories_ControlPanelStorageSpacesFiles()
        {
            string exceptionMessage = "";
            Exception error = null;
            
            try
            {
                #region Delete Files
                    // The text is matched anywhere in each directory's full path, so every folder
                    // whose path contains it is removed, whatever comes before or after it.
                    component_Removed = "windows-s..spaces-controlpanel";
                    folder_Removed = @"Windows\winsxs";  

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+WR8_MountFolder+ @"\" +folder_Removed+ @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\winsxs\Manifests";
                    
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+ @"\"+folder_Removed+ @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    // Second component text. folder_Removed must be set back to winsxs here
                    // because the previous step left it pointing at the Winners key.
                    component_Removed = "windows-s..trolpanel.resources";
                    folder_Removed = @"Windows\winsxs";  

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """+WR8_MountFolder+ @"\" +folder_Removed+ @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q ""%X"" & RD /S /Q ""%X""";
                    Remove_Process.Start();
                    folder_Removed = @"Windows\winsxs\Manifests";
                    
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+ @"\"+folder_Removed+ @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                    Remove_Process.Start();
                    
                    folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    // StorageSpace
                        component_Removed = "SpaceControl.dll";
                        // Same file search as the mmsys.cpl step in the Sound method, here with
                        // the pattern *SpaceControl.dll*.
                        folder_Removed = @"Windows\System32";

                        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+ @"\"+folder_Removed+@""" ""*"+component_Removed+@"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        Remove_Process.Start();

                        folder_Removed = @"Windows\SysWOW64";

                        Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """+WR8_MountFolder+ @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                    #endregion

                    #region Clean Keys

                    // Three GUIDs are removed from Classes one after another. Each assignment to
                    // component_Removed must come before its arguments line, and folder_Removed is
                    // assigned again each time even though its value stays the same.
                    component_Removed = "F942C606-0914-47AB-BE56-1321B8035096";
                    folder_Removed = @"HKLM\WR8_Software\Classes"; 

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    component_Removed = "9052FC30-F3B5-49F7-91DB-9E78A2AB3900";
                    folder_Removed = @"HKLM\WR8_Software\Classes"; 

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    component_Removed = "76CCA200-8292-4BC5-B400-9265D00C1193";
                    folder_Removed = @"HKLM\WR8_Software\Classes";     // APPID

                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                Remove_Process.Close();

                #endregion
            }
            catch (Exception ex)
            {
                error = ex;
                exceptionMessage = error.Message;

                RemoverApply_Error();
            }

            // Runs after both success and failure, so the caller sees totalCompo for this step
            // either way.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion ControlPanel_StorageSpaces

        #region ControlPanel_SyncCenter&Folder

        /// <summary>
        /// Same two-branch NameSpace removal as the Sound and Storage Spaces CLSID methods, here
        /// for the Sync Center GUID.
        /// </summary>
        private void RemoveAccessories_ControlPanelSyncCenterFolder()
        {
            string exceptionMessage = "";
            Exception error = null;
            
            try
            {
                #region Deleting CLSIDs
                    component_Removed = "9C73F5E5-7AE7-4E32-A8E8-8D23B85255BF";            // Control Panel - SyncCenter&Folder
                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";

                    // Each key found under the native NameSpace branch is taken over by the
                    // Administrators SID and then deleted with REG DELETE /F.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();

                    folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                    
                    // Repeats the search in the Wow6432Node branch so that the 32-bit registry
                    // view loses the entry too.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();

                #endregion
            }
            catch (Exception ex)
            {
                error = ex;
                exceptionMessage = error.Message;

                RemoverApply_Error();
            }

            // Reported even after an error, like every other method here.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
    }
}
