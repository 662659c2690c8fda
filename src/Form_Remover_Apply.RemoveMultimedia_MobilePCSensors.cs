using System;
using System.Windows.Forms;
using System.DirectoryServices;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Takes no input and returns nothing; its whole effect is the commands it launches and the
        /// two fields it overwrites. It relies on Remove_Process.StartInfo already naming a program
        /// that accepts the /C command syntax built below, because only Arguments is reassigned
        /// here. WR8_MountFolder and Folder_Apps must be folder paths, since a backslash is placed
        /// between each of them and the rest of the path. Exit codes of the launched commands are
        /// never read, so a search that finds nothing or a deletion that fails goes unnoticed; only
        /// exceptions from the .NET calls reach the catch block.
        /// </summary>
        private void RemoveMultimedia_MobilePCSensors()
        {
            // Both locals start as null and are set only inside the catch block, so after a run
            // with no exception they are still null; being locals, neither outlives this call.
            string errorMessage = null;
            // Holds the caught exception so that its Message can be copied into errorMessage
            // before the error handler runs.
            Exception REMOVE_ERROR = null;

            //Do the removal
            try
            {
                //Change component/folder/registry name
                component_Removed = "windows-mobilepc-sensors";
                // The argument string is a /C command line. FOR /F runs the command inside the
                // parentheses, and tokens=* hands each output line, minus leading spaces, to %X as
                // a whole, so paths that contain spaces stay intact. With WR8_MountFolder =
                // D:\Mount, the inner command is DIR /A:D /B /S "D:\Mount\Windows\winsxs" |
                // findstr /C:"windows-mobilepc-sensors", which prints the full path of every
                // folder below winsxs whose path contains that text. The caret makes the pipe part
                // of the inner command. %X has a single percent sign because this is a command
                // line, not a batch file.
                folder_Removed = @"Windows\winsxs";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " +
                    '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + @" ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps +
                    @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                //Start removal
                Remove_Process.Start();


                //Change component/folder/registry name
                folder_Removed = @"Windows\winsxs\Manifests";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + @"') DO " + Folder_Apps +
                    @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                //Start removal
                Remove_Process.Start();


                //Change component/folder/registry name
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();


                //Change component/folder/registry name
                component_Removed = "windows-m..ors-winrt.resources";
                // Because findstr tests the full path, subfolders of a matching folder are listed
                // too; once RD has removed the parent, the later lines for its children find
                // nothing. The Manifests step above uses WHERE /r with *name*, which lists
                // matching files rather than folders, and removes them with DEL /F /Q /A:A. In
                // that command /F deletes read-only files, /Q suppresses prompts, and /A:A limits
                // the deletion to files that carry the archive attribute. The same three steps
                // then repeat for this name, with only component_Removed changed.
                folder_Removed = @"Windows\winsxs";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " +
                '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + @" ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps +
                @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                //Start removal
                Remove_Process.Start();


                //Change component/folder/registry name
                folder_Removed = @"Windows\winsxs\Manifests";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + @"') DO " + Folder_Apps +
                    @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                //Start removal
                Remove_Process.Start();


                //Change component/folder/registry name
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();
                // Each Start call since the method began pointed Remove_Process at a newly
                // launched process, so this wait blocks only until the last of the six commands
                // started so far exits, which is the Winners search for the second name. The
                // earlier five are not tracked and may still be running. The WaitForExit calls
                // spread through the method therefore pace the launches in batches rather than
                // making them sequential. Steps in one batch, such as deleting a winsxs folder and
                // deleting its manifest files, can run side by side.
                Remove_Process.WaitForExit();

                //Change component/folder/registry name
                component_Removed = "windows-m..nsors-cpl.resources";
                // Every command gets access before it deletes anything. SetACL first makes
                // S-1-5-32-544, the well-known SID of the built-in Administrators group, the owner
                // of %X and of everything below it (-rec cont_obj covers both containers and
                // objects). It then adds a full-control entry for the same group. Ownership comes
                // first because an object's owner may always rewrite its access list, so the ace
                // action can succeed where the existing list would refuse changes. The delete that
                // follows needs that granted access. -silent keeps SetACL quiet.
                folder_Removed = @"Windows\winsxs";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " +
                '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + @" ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps +
                @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                //Start removal
                Remove_Process.Start();


                //Change component/folder/registry name
                folder_Removed = @"Windows\winsxs\Manifests";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + @"') DO " + Folder_Apps +
                    @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                //Start removal
                Remove_Process.Start();



                //Change component/folder/registry name
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                component_Removed = "windows-m..nsors-cpl.resources";
                // In the folder step, RD /S /Q is chained twice on each %X with &, so the second
                // call runs whatever the first one did. /S removes the folder with all its
                // contents and /Q skips the confirmation prompt. If the first call has already
                // removed the folder, the second one only prints an error.
                folder_Removed = @"Windows\winsxs";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " +
                '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + @" ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps +
                @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                //Start removal
                Remove_Process.Start();


                //Change component/folder/registry name
                folder_Removed = @"Windows\winsxs\Manifests";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + @"') DO " + Folder_Apps +
                    @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                //Start removal
                Remove_Process.Start();


                //Change component/folder/registry name
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();
                // Waits only for the Winners search launched just before it. By this point every
                // command for the resource names above has been launched, though not all of them
                // have necessarily finished.
                Remove_Process.WaitForExit();

                //Change component/folder/registry name
                component_Removed = "windows-m..nsors-api.resources";
                // The Winners step uses REG QUERY with /S to walk every subkey below the given
                // key, /K to match key names only, and /F "*name*" as the pattern, so each key
                // whose name contains the component text is printed as a full path. No /C switch
                // is given, so the match ignores case. SetACL then works on that path with -ot
                // reg, and REG DELETE /F removes the key with its subkeys and values without
                // asking for confirmation.
                folder_Removed = @"Windows\winsxs";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " +
                '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + @" ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps +
                @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                //Start removal
                Remove_Process.Start();


                //Change component/folder/registry name
                folder_Removed = @"Windows\winsxs\Manifests";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + @"') DO " + Folder_Apps +
                    @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                //Start removal
                Remove_Process.Start();


                //Change component/folder/registry name
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();


                //Change component/folder/registry name
                component_Removed = "windows-m..riverclassextension";
                // Within each name the order is folders, then manifest files, then Winners keys. A
                // later name's steps can start before an earlier name's have finished, because
                // this block shares a batch with the one above and nothing waits between them.
                folder_Removed = @"Windows\winsxs";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " +
                '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + @" ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps +
                @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                //Start removal
                Remove_Process.Start();


                //Change component/folder/registry name
                folder_Removed = @"Windows\winsxs\Manifests";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + @"') DO " + Folder_Apps +
                    @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                //Start removal
                Remove_Process.Start();


                //Change component/folder/registry name
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();
                // Third pacing point. The next batch covers the last winsxs name and then moves on
                // to loose files; it is the largest batch, with seven launches before its wait.
                Remove_Process.WaitForExit();


                //Change component/folder/registry name
                component_Removed = "windows-m..-sensors-deployment";
                // Last name searched in winsxs. From here on the targets are files in System32 and
                // SysWOW64 and registry keys, and no further folder deletions follow.
                folder_Removed = @"Windows\winsxs";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('DIR /A:D /B /S " +
                '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + @" ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps +
                @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                " -rec cont_obj -silent & RD /S /Q " + '"' + "%X" + '"' + " & RD /S /Q " + '"' + "%X" + '"';
                //Start removal
                Remove_Process.Start();


                //Change component/folder/registry name
                folder_Removed = @"Windows\winsxs\Manifests";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + @"') DO " + Folder_Apps +
                    @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();


                //Change component/folder/registry name
                component_Removed = "Windows.Devices.Sensors";
                // File-level removal: WHERE /r walks System32 and all of its subfolders and prints
                // the full path of each file whose name matches *Windows.Devices.Sensors*, so
                // files in subfolders are caught as well as top-level ones. The dots are literal
                // characters in the pattern; * is the only wildcard used. Because DEL uses /A:A, a
                // matching file without the archive attribute stays in place.
                folder_Removed = @"Windows\System32";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + @"') DO " + Folder_Apps +
                    @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                folder_Removed = @"Windows\SysWOW64";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + @"') DO " + Folder_Apps +
                    @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                //Start removal
                Remove_Process.Start();


                //Change component/folder/registry name
                component_Removed = "SensorsCpl";
                // Each file name is searched twice, once in System32 and once in SysWOW64, the
                // folder that holds 32-bit system files on 64-bit Windows. FOR /F reads only the
                // command's standard output, so messages that WHERE writes to its error stream are
                // not treated as paths.
                folder_Removed = @"Windows\System32";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + @"') DO " + Folder_Apps +
                    @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                folder_Removed = @"Windows\SysWOW64";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + @"') DO " + Folder_Apps +
                    @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                //Start removal
                Remove_Process.Start();
                // Seven commands have been launched since the previous wait; only the last one,
                // the SysWOW64 search for SensorsCpl, is waited for here.
                Remove_Process.WaitForExit();


                //Change component/folder/registry name
                component_Removed = "SensorsApi";
                // The pattern *SensorsApi* matches any file name containing that text, whatever
                // comes before or after it, so this pair of searches deletes every such file in
                // both folder trees.
                folder_Removed = @"Windows\System32";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + @"') DO " + Folder_Apps +
                    @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                folder_Removed = @"Windows\SysWOW64";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + @"') DO " + Folder_Apps +
                    @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                //Start removal
                Remove_Process.Start();


                //Change component/folder/registry name
                component_Removed = "SensorsClassExtension";
                // This pair and the SensorsApi pair above form one batch of four launches, with
                // the SysWOW64 search for this name as the one the following wait blocks on.
                folder_Removed = @"Windows\System32";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + @"') DO " + Folder_Apps +
                    @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                folder_Removed = @"Windows\SysWOW64";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + @"') DO " + Folder_Apps +
                    @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " +
                    Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + "%X" + '"';
                //Start removal
                Remove_Process.Start();
                // All file-system commands have been launched by this point. The remaining steps
                // touch only registry keys, in batches of two to five commands, and every path
                // they use starts from WR8_Software under the local-machine root.
                Remove_Process.WaitForExit();



                //Change component/folder/registry name
                component_Removed = "Sensors";
                // Unlike the other registry steps, the pattern here is Sensors with no asterisks
                // around it. The search root is the whole Microsoft subtree, and the next step
                // repeats the search under Wow6432Node, the 32-bit registry view. Each key that
                // REG QUERY lists under these roots, at any depth, is taken over and deleted
                // together with its subkeys.
                folder_Removed = @"HKLM\WR8_Software\Microsoft";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                folder_Removed = @"HKLM\WR8_Software\Wow6432Node\Microsoft";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();



                //Change component/folder/registry name
                component_Removed = "E9950154-C418-419e-A90A-20C5287AE24B";
                // The same GUID text is searched under the control-panel NameSpace key here and
                // under its Wow6432Node twin in the next step, then across Classes in the next
                // batch. The asterisks let it match inside longer key names, such as the GUID
                // wrapped in braces. Because /C is absent, the lower-case e in 419e also matches
                // an upper-case E.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                folder_Removed = @"HKLM\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();
                // Waits only for the Wow6432Node NameSpace search. The two Sensors searches
                // started in this batch are not waited for and may still be walking the Microsoft
                // subtree when the Classes searches begin.
                Remove_Process.WaitForExit();


                //Change component/folder/registry name
                component_Removed = "E9950154-C418-419e-A90A-20C5287AE24B";
                // From here each step walks the entire Classes subtree for one name. This root is
                // written as HKEY_LOCAL_MACHINE\ while earlier roots use HKLM\; REG accepts both
                // spellings of the root key.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();


                //Change component/folder/registry name
                component_Removed = "E4E54B1D-1AC1-405c-B62A-E11CD87F2261";
                // Each GUID costs a full recursive walk of Classes, so this part takes longer with
                // every GUID added. The walks launched within one batch run at the same time.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                component_Removed = "EACFAA1F-A6CB-4d4a-83D9-810F84C11803";
                // Matching is on key names only (/K), so a key that holds this GUID only in one of
                // its values is not listed and stays in place.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                component_Removed = "6CE51F75-0448-438e-B9CA-69C352A248A7";
                // The FOR loop runs SetACL and REG DELETE on each listed path in turn. REG QUERY
                // lists a parent before its subkeys, so if an earlier line has already deleted a
                // parent of this key, the later calls only report that the key is missing, and the
                // loop moves on to the next line.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();
                // Ends the first Classes batch of four GUID searches; only the last one launched
                // is waited for.
                Remove_Process.WaitForExit();

                //Change component/folder/registry name
                component_Removed = "673F14E0-1875-42a1-90F9-647F4AD9DB92";
                // Another GUID under Classes. The root and the SetACL and REG DELETE chain are
                // unchanged, so only component_Removed differs from the step before.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                component_Removed = "A5E83E40-B597-5B83-92F5-5BED3926CA80";
                // This GUID is the last launch before the next wait, so that wait blocks on its
                // search of Classes.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();
                // The block after this wait sets only folder_Removed, so it searches for whatever
                // component_Removed still holds from the block above. Moving or deleting that
                // earlier block changes what this one searches for.
                Remove_Process.WaitForExit();

                //Change component/folder/registry name
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                component_Removed = "3E5D6EAF-F169-5D60-92B0-98CD6BD8F808";
                // The pattern is placed inside double quotes by plain concatenation, so a name
                // that contained a double quote would end the quoted pattern early. The GUIDs used
                // here contain only hex digits and hyphens.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                component_Removed = "6F3B411F-D147-59F1-BBE4-7BEC396C7B6E";
                // The quotes around each argument are char literals. They join as text only
                // because each expression starts with a string; adding two of them first would
                // give the number 68, since '"' has the value 34.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();
                // This WaitForExit overload has no timeout, so the method blocks for as long as
                // the search for the GUID above and its deletions take.
                Remove_Process.WaitForExit();

                //Change component/folder/registry name
                component_Removed = "15171524-5786-59A5-AF5B-A01245726C44";
                // Setting Arguments after Start does not change the process already launched,
                // which received its command line at Start. That is why the next block can
                // overwrite Arguments straight away.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                component_Removed = "E787D73D-A121-5AE6-B497-AB934837E57F";
                // The same StartInfo object is reused for every launch, so any other property set
                // on it elsewhere, such as the program name, applies to all of these commands.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                component_Removed = "1ECF183A-9F0A-5F73-9225-5A33EAB5594F";
                // %X holds one whole output line of REG QUERY, which for a key is its full path
                // starting with HKEY_LOCAL_MACHINE, so SetACL and REG DELETE receive absolute key
                // paths.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                component_Removed = "91AE0C43-E1F7-577D-A161-8AAF275EB927";
                // Last launch of this batch of four GUIDs; the wait below blocks on it.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();
                // Pacing wait for the four GUID searches above.
                Remove_Process.WaitForExit();

                //Change component/folder/registry name
                component_Removed = "92437FA7-EA7B-5FC5-8ECF-1B911BEA2BFC";
                // Start of a batch of four: two GUIDs, the SensorsApi. name, and one more GUID.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                component_Removed = "DCD33DDD-2A79-40D1-8319-864D416440AA";
                // In the loop body, %X appears inside quotes in both SetACL calls and in REG
                // DELETE, so a key path that contains spaces is passed as a single argument.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                component_Removed = "SensorsApi.";
                // The trailing dot is part of the pattern *SensorsApi.*, so only key names with a
                // dot right after SensorsApi are listed; a key named exactly SensorsApi is not.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                component_Removed = "79C43ADB-A429-469F-AA39-2F2B74B75937";
                // Last GUID of this batch; its search is the one the following wait blocks on.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();
                // Pacing wait. Two more batches of GUID searches under Classes follow.
                Remove_Process.WaitForExit();

                //Change component/folder/registry name
                component_Removed = "77A1C827-FCD2-4689-8915-9D613CC5FA3E";
                // Same template as the earlier Classes steps. To add a name, copy a block and
                // change component_Removed; keep the folder_Removed assignment so the block does
                // not depend on the one before it.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                component_Removed = "23571E11-E545-4DD8-A337-B89BF44B10DF";
                // For a registry key, SetACL's -rec cont_obj also takes ownership of, and grants
                // access on, all of its subkeys. REG DELETE needs this because it removes those
                // subkeys along with the key.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                component_Removed = "0AB9DF9B-C4B5-4796-8898-0470706A2E1D";
                // The commands in the loop body are joined with &, which runs each one whether or
                // not the one before it succeeded. If a SetACL call fails, the REG DELETE after it
                // is still attempted.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                component_Removed = "5FA08F80-2657-458E-AF75-46F73FA6AC5C";
                // Last of this batch; the following wait is on this search.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();
                // Before the last batch, which holds five GUID searches.
                Remove_Process.WaitForExit();

                //Change component/folder/registry name
                component_Removed = "BD77DB67-45A8-42DC-8D00-6DCF15F8377A";
                // First of the five launches in the last batch.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                component_Removed = "D5FB0A7F-E74E-44f5-8E02-4806863A274F";
                // The FOR loop handles each listed key separately, so one key that cannot be
                // deleted does not stop the deletion of the others.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                component_Removed = "5D8DCC91-4641-47E7-B7C3-B74F48A6C391";
                // The whole FOR line runs in one launched process, so the key listing and every
                // deletion for this GUID happen inside it before it exits.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                component_Removed = "9B3B0B86-266A-4AAD-B21F-FDE5501001B7";
                // Fourth of the five launches in the last batch.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();

                //Change component/folder/registry name
                component_Removed = "6101F767-998E-452B-B54A-E836DD486BAD";
                // Last launch of the method. This command line stays in StartInfo.Arguments
                // afterwards, and component_Removed and folder_Removed keep this GUID and the
                // Classes root, so a later Start of Remove_Process would run this command again
                // unless Arguments is reassigned first.
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                //Create command line
                Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=* delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed +
                     '"' + @" /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' +
                    "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' +
                    " -rec cont_obj -silent & REG DELETE " + '"' + "%X" + '"' + " /F";
                //Start removal
                Remove_Process.Start();
                // When this wait returns, the last Classes search has finished; the other four in
                // this batch may still be running.
                Remove_Process.WaitForExit();
                // Close releases the component's link to the last launched process without ending
                // it or any other command. It runs only when no exception was thrown.
                Remove_Process.Close();
            }
            catch (Exception REMOVE_ERROR_EXCEPTION)
            {
                // Any exception thrown above ends all remaining steps at once. Examples are a
                // Win32Exception when StartInfo names a program that cannot be launched, or an
                // InvalidOperationException from Start when no file name is set. Commands already
                // launched keep running.
                REMOVE_ERROR = REMOVE_ERROR_EXCEPTION;
                // Putting empty strings around Message leaves the text the same; a null Message
                // would become an empty string here.
                errorMessage = "" + REMOVE_ERROR.Message + "";
                // RemoverApply_Error is called with no arguments, so it receives neither
                // errorMessage nor REMOVE_ERROR. component_Removed and folder_Removed still hold
                // the values of the step that was being prepared or launched when the exception
                // was thrown.
                RemoverApply_Error();
            }

            // Runs after both the success path and the failure path, so progress is reported once
            // per call whatever happened. The value sent is totalCompo, not a count computed here.
            // This call sits outside the try, so an exception from it is not caught in this
            // method.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
