/*
 * Strips one keyboard layout from the Windows image under WR8_MountFolder by building
 * command-interpreter lines and running them one after another through the shared Remove_Process
 * object. Each step first writes the fields component_Removed and folder_Removed, then builds
 * StartInfo.Arguments from their current values, so a step sees only what the lines just above it
 * assigned. Matches are found with DIR, WHERE or REG QUERY. Each one is passed to SetACL.exe from
 * Folder_Apps to set owner and full control for the SID S-1-5-32-544, then removed with RD, DEL or
 * REG DELETE. Winsxs folders and manifests go first, then the layout DLLs, then registry keys and
 * values, and progress is reported at the end even after an error.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
   public partial class Form_Remover_Apply : Form
   {
      #region REMOVE PACKAGES

      //===============================================================================================================
      // REMOVE PACKAGES(Keyboards cs-CZ)
      //===============================================================================================================
         private void RemoveKeyboards_csCZ()
         {
            // Only exceptions raised in this C# code, such as a failed Start, reach the catch
            // below. A command that fails inside the shell, for example REG DELETE on an absent
            // key, just ends its own process with no effect here, and the later steps still run.
            try
            {
               // This is a plain substring filter for both the folder search and the manifest
               // search below, so any name that contains these five characters anywhere matches,
               // not only names that start with them.
               component_Removed = "0405_";
               // The path is relative to WR8_MountFolder, and the concatenation adds the
               // separating backslash, so this value must not start with one.
               folder_Removed = "Windows\\winsxs";
               #region DELETE FOLDERS.
               // FOR /F with tokens=* and an empty delims hands each whole output line to %X, so
               // paths with spaces stay in one piece. DIR /A:D /B /S lists every directory under
               // winsxs as a full bare path, and the ^ escapes the pipe so findstr runs inside the
               // FOR's command rather than on the FOR. For each match, SetACL sets owner and
               // access recursively (-rec cont_obj) and RD /S /Q removes the tree. The & operator
               // chains the steps unconditionally, so RD runs twice on the same path whatever the
               // first result.
               Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" "
               + "^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
               + "& RD /S /Q \"%X\" & RD /S /Q \"%X\"";
               // There is no wait here. The next lines only rewrite StartInfo, so the manifest
               // command is started while this one may still be running.
               Remove_Process.Start();

               folder_Removed = "Windows\\winsxs\\Manifests";
               // WHERE /r searches Manifests recursively for files whose names contain the
               // pattern, here *0405_*. Owner and access are set by two separate SetACL calls,
               // then DEL /F /Q /A:A removes the file. /A:A limits DEL to files carrying the
               // archive attribute.
               Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('" +
               "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
               Remove_Process.Start();
               #endregion

               #region DELETE REGISTRY KEYS.
               // The registry paths address HKEY_LOCAL_MACHINE\WR8_Software, not the running
               // system's own SOFTWARE key. Nothing here creates that key, so it must already
               // exist for REG QUERY to find anything.
               folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Component Based Servicing\\PackageDetect";
               // REG QUERY /S /K /F searches only key names, recursively, for the wildcard
               // pattern. Each output line becomes %X, SetACL opens up that key with -ot reg, and
               // REG DELETE /F removes it with its subkeys without prompting.
               Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('"
               + "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
               + "& REG DELETE \"%X\" /F";
               // This is started without a wait, so the Winners query below can run at the same
               // time.
               Remove_Process.Start();

               // This repeats the same query-and-delete on the Winners tree, reusing
               // component_Removed unchanged.
               folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
               Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('"
               + "REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
               + "& REG DELETE \"%X\" /F";
               Remove_Process.Start();
               #endregion
               // This waits for the process most recently started through Remove_Process, the
               // Winners deletion, before the DLL steps begin.
               Remove_Process.WaitForExit();

               #region DELETE FILES.
               // This is an exact file name with no wildcards, so WHERE /r matches only files with
               // exactly this name in any subfolder of the searched folder.
               component_Removed = "KBDCZ.DLL";
               // Each DLL is searched in System32 and then in SysWOW64 with the same command text.
               // Only folder_Removed changes between the two.
               folder_Removed = "Windows\\System32";
               Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('"
               + "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
               Remove_Process.Start();


               folder_Removed = "Windows\\SysWOW64";
               Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('"
               + "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
               Remove_Process.Start();
               // Each DLL name is handled as two launches, System32 then SysWOW64, followed by one
               // wait.
               Remove_Process.WaitForExit();

               // component_Removed switches to the next name before folder_Removed is reset to
               // System32, because the SysWOW64 step left folder_Removed pointing there.
               component_Removed = "KBDCZ1.DLL";
               folder_Removed = "Windows\\System32";
               Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('"
               + "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
               Remove_Process.Start();


               folder_Removed = "Windows\\SysWOW64";
               Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('"
               + "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
               Remove_Process.Start();
               Remove_Process.WaitForExit();

               component_Removed = "KBDCZ2.DLL";
               folder_Removed = "Windows\\System32";
               Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('"
               + "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
               Remove_Process.Start();


               folder_Removed = "Windows\\SysWOW64";
               Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('"
               + "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
               Remove_Process.Start();
               Remove_Process.WaitForExit();
               #endregion

               #region Keyboard Language
               // From here on, the paths name a whole key under Keyboard Layouts, and REG DELETE
               // without /V removes that key with all its values and subkeys. ControlSet001 and
               // ControlSet002 under WR8_System are each handled separately.
               folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00000405";
               // Unlike the searches above, there is no FOR loop. folder_Removed is quoted
               // straight into the SetACL and REG DELETE calls, so a missing key only makes those
               // commands fail inside the shell.
               Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
               + "& REG DELETE \"" + folder_Removed + "\" /F";
               Remove_Process.Start();

               folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00000405";
               Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
               + "& REG DELETE \"" + folder_Removed + "\" /F";
               Remove_Process.Start();
               Remove_Process.WaitForExit();

               // From here on, component_Removed holds a registry value name rather than a search
               // pattern. It is the same name as the layout key deleted just above.
               component_Removed = "00000405";

               folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
               // With /V, only the value named by component_Removed is deleted from DosKeybCodes,
               // and the key and its other values stay. SetACL still changes owner and access on
               // the whole DosKeybCodes key and, through -rec cont_obj, on everything beneath it.
               Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
               + "& REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
               Remove_Process.Start();

               folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
               Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
               + "& REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
               Remove_Process.Start();
               Remove_Process.WaitForExit();

               // The same value name is removed from Nls\Locale in both control sets, again
               // touching owner and access of the whole Locale key first.
               folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
               Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
               + "& REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
               Remove_Process.Start();

               folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
               Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
               + "& REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
               Remove_Process.Start();
               Remove_Process.WaitForExit();



               // The same three steps repeat for 00010405: delete the layout key, then delete the
               // values in DosKeybCodes and Nls\Locale. The key paths are written out in full, and
               // component_Removed is updated only afterwards, before the value deletes that read
               // it.
               folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00010405";
               Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
               + "& REG DELETE \"" + folder_Removed + "\" /F";
               Remove_Process.Start();

               folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00010405";
               Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
               + "& REG DELETE \"" + folder_Removed + "\" /F";
               Remove_Process.Start();
               Remove_Process.WaitForExit();

               // This must be set before the DosKeybCodes step. Until here, component_Removed
               // still holds 00000405 from the previous group.
               component_Removed = "00010405";

               folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
               Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
               + "& REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
               Remove_Process.Start();

               folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
               Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
               + "& REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
               Remove_Process.Start();
               Remove_Process.WaitForExit();

               folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
               Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
               + "& REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
               Remove_Process.Start();

               folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
               Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
               + "& REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
               Remove_Process.Start();
               Remove_Process.WaitForExit();



               // The third group, for 00020405, runs in the same order: keys first, then
               // component_Removed, then the value deletes.
               folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\00020405";
               Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
               + "& REG DELETE \"" + folder_Removed + "\" /F";
               Remove_Process.Start();

               folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\00020405";
               Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
               + "& REG DELETE \"" + folder_Removed + "\" /F";
               Remove_Process.Start();
               Remove_Process.WaitForExit();

               component_Removed = "00020405";

               folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
               Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
               + "& REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
               Remove_Process.Start();

               folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
               Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
               + "& REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
               Remove_Process.Start();
               Remove_Process.WaitForExit();

               folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
               Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
               + "& REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
               Remove_Process.Start();

               folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
               Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent "
               + "& " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent "
               + "& REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
               Remove_Process.Start();
               // This final wait covers the last Nls\Locale deletion before the process object is
               // closed.
               Remove_Process.WaitForExit();
               #endregion

               // Close releases the resources the Process object holds for its last run. It is
               // skipped when an exception jumps to the catch.
               Remove_Process.Close();
            }
            catch (Exception e)
            {
               string log = "" + e.Message + "";
               // Any exception from building or starting a command lands here. The remaining
               // commands are skipped and RemoverApply_Error is called.
               RemoverApply_Error();
            }
            // This runs after both the try and the catch, so totalCompo is reported as progress
            // whether the removal finished or stopped at an exception. An exception thrown inside
            // RemoverApply_Error would skip it.
            bGW_RemoverApply.ReportProgress(totalCompo);
         }

      #endregion
   }
}
