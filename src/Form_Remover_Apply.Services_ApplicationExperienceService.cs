/*
 * Applies one user choice for the AeLookupSvc service to an offline Windows image, reading it from
 * the fourth attribute of node i of Xml_Temp_BelraTro_List. Choices "1" to "4" write the service's
 * Start value under HKLM\WR8_System, plus DelayedAutostart for "1" and "2". Choice "5" deletes
 * related directories, files and keys from the image under WR8_MountFolder and from the
 * WR8_Software and WR8_System keys. Each deletion replaces the Arguments of the shared
 * Remove_Process with a cmd line that takes ownership with SetACL.exe, grants full access and
 * deletes, then starts it, waiting only after some launches. Exceptions go to RemoverApply_Error,
 * and totalCompo is reported through bGW_RemoverApply on both paths.
 */
using System;
using System.Diagnostics;
using System.Resources;
using System.Security.Principal;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : System.Windows.Forms.Form
    {
        /// <summary>
        /// Takes no parameters, so the node it reads depends on the field i, and the caller must
        /// point i at the entry this method should act on first. Only StartInfo.Arguments of
        /// Remove_Process is assigned here. The program that runs those cmd-style arguments, and
        /// any other start options, must already be set on Remove_Process when this is called. The
        /// image is addressed as HKLM\WR8_System, HKLM\WR8_Software and WR8_MountFolder, so these
        /// must refer to the target image at call time.
        /// </summary>
        void Services_ApplicationExperienceService()
        {
            // errorMessage and error are assigned only in the catch block, so a run that completes
            // normally leaves both null.
            string errorMessage = null;
            Exception error = null;

            // All work, including the XML reads, is inside this try. If node i does not exist,
            // Item(i) returns null and the Attributes access throws. A node with fewer than four
            // attributes gives null from Item(3), and reading InnerText throws the same way. A
            // failed registry write or a failed process launch also throws. Each of these skips
            // the remaining steps and lands in the catch instead of reaching the caller. Failures
            // inside a launched cmd command raise nothing here, because no exit code is ever read.
            try
            {
                // component_Removed is a shared member, not a local. Choices 1 to 4 use this value
                // as the service key name. Choice 5 overwrites it with each search pattern in
                // turn, so after a full choice-5 run it holds "AcLayers.dll".
                component_Removed = "AeLookupSvc";
                // The choice tests are separate ifs, not else-ifs, and each one re-reads the
                // attribute; since the text can equal at most one of "1" to "5", at most one block
                // runs. The comparison is an exact, case-sensitive string match. Text such as " 1"
                // or "01" matches nothing, so the try body does no work and the method goes
                // straight to the progress report. Choice "1" stores Start 2, which is automatic
                // start in the service Start convention, with DelayedAutostart 1, which makes that
                // automatic start delayed.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                {
                    // Registry.SetValue takes the whole path, root name included, and creates the
                    // subkey if it does not exist. The value is passed as the string "2" with
                    // RegistryValueKind.DWord, and the registry API converts it to a 32-bit
                    // integer. The stored data is therefore the number 2, and a string that is not
                    // a number would throw. The trailing + "" leaves the path unchanged.
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + "WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord); //Code (2)
                    // Writing DelayedAutostart 1 next to Start 2 is the only thing that separates
                    // choice "1" from choice "2".
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + "WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord);
                }

                // Choice "2" stores the same Start 2 but sets DelayedAutostart to 0 explicitly.
                // This keeps a delayed start left over from an earlier choice "1" run on the same
                // image from persisting.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + "WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord); //Code (2)
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + "WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord);
                }

                // Choice "3" stores Start 3, manual start. DelayedAutostart is not written, so any
                // earlier value stays; that value only has an effect while Start is 2.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + "WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "3", RegistryValueKind.DWord); //Code (2)
                }

                // Choice "4" stores Start 4, disabled. The service key and its files stay in the
                // image, which is the difference from choice "5" below, where that key is deleted.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                {
                    Registry.SetValue("HKEY_LOCAL_MACHINE" + "\\" + "WR8_System\\ControlSet001\\Services\\" + component_Removed + "", "Start", "4", RegistryValueKind.DWord); //Code (2)
                }

                // REMOVE (Important)
                // Folder/Files/Registry(Ownership/Permissions)

                //=============================
                // Folders

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                {
                    //==========
                    // Remove First 9 Folders Winsxs (Ownership/Permissions)

                    component_Removed = "windows-a..ence-lookup-service";
                    // Choice "5" begins with fifteen search patterns, each handled in three passes
                    // that reuse component_Removed: directories below Windows\winsxs, files below
                    // Windows\winsxs\Manifests, and keys below the SideBySide\Winners key.
                    // folder_Removed is likewise reused for whatever root the next command
                    // searches, whether a folder relative to WR8_MountFolder or a full registry
                    // key path.
                    folder_Removed = "Windows\\winsxs";
                    // The cmd line runs FOR /F over a command's output. DIR /A:D /B /S prints
                    // every directory below the winsxs root as a full path, one per line. findstr
                    // /C: keeps only the lines that contain component_Removed as one search string
                    // anywhere in that path. The pipe is written ^| so cmd hands it to the inner
                    // command instead of splitting the outer line at it. "tokens=* delims= "
                    // passes each whole line, spaces included, into %X, and a single % is correct
                    // because this is a /C command line, not a batch file.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\""; //Code (3)
                    // For each matched path, the chained commands first make the well-known
                    // Administrators SID S-1-5-32-544 the owner, recursing through containers and
                    // objects. They then add an ACE giving that SID full control, then run RD /S
                    // /Q. Ownership comes first because the owner can always rewrite the DACL,
                    // which the ACE step needs, and the full-control ACE is what lets RD delete.
                    // The steps are joined with &, so each runs even if the one before it failed.
                    // Start() returns at once without waiting.
                    Remove_Process.Start();

                    // The directory pass above lists directories only (/A:D), so files in this
                    // folder whose names contain the pattern need this separate file search.
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    // WHERE /r walks the Manifests folder recursively and prints the full path of
                    // each file whose name matches "*pattern*". Only the name is matched, not the
                    // whole path, and the wildcards on both sides let any name that merely
                    // contains the pattern match. If WR8_MountFolder were C:\Mount, the search
                    // root would be "C:\Mount\Windows\winsxs\Manifests". When nothing matches,
                    // WHERE prints no paths and the loop body never runs.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    // DEL /F also removes read-only files and /Q suppresses prompts. /A:A
                    // restricts deletion to files that have the archive attribute, so a matching
                    // file without it stays in place. RD is not used here because WHERE yields
                    // file paths only.
                    Remove_Process.Start();

                    //==========
                    // Remove First 6 Registry Winners (Ownership/Permissions)

                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // REG QUERY /S /K /F "*pattern*" searches key names only, not value names or
                    // data, recursively below the WR8_Software Winners key. It prints each match
                    // as a full path beginning with HKEY_LOCAL_MACHINE. Each printed path goes
                    // through the same owner and ACE steps with -ot reg. REG DELETE /F then
                    // deletes the key together with its subkeys and skips the confirmation prompt.
                    // The root is given with the short HKLM prefix, which REG accepts; the later
                    // fixed-key steps spell out HKEY_LOCAL_MACHINE.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"%X\"" + " /F"; //Code (3)
                    // Three processes have now been started for this pattern without any wait, so
                    // they may all be running at the same time as the next pattern's commands.
                    Remove_Process.Start();

                    //==========
                    // Remove Second 9 Folders Winsxs (Ownership/Permissions)

                    component_Removed = "windows-a..p-service.resources";
                    // Second pattern: the same three passes run with component_Removed as set just
                    // above; only the pattern text differs from the first block.
                    folder_Removed = "Windows\\winsxs";
                    // Directories are matched on their full path, so when a directory matches, its
                    // subdirectories match too and come later in the DIR /S listing. By the time
                    // the loop reaches them, the parent's RD has already removed them, and their
                    // steps fail without effect.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\""; //Code (3)
                    // Like every Start() here, this rebinds Remove_Process to the new cmd process.
                    // The process it pointed to before keeps running but is no longer tracked by
                    // this object.
                    Remove_Process.Start();

                    // This is the Manifests pass for the second pattern. The folder is reassigned
                    // because the previous pass pointed folder_Removed at the winsxs root.
                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    // Each command line puts Folder_Apps in front of \SetACL.exe, so SetACL.exe
                    // must be present in that folder when the commands run. If it is missing, the
                    // owner and ACE steps fail; because of &, DEL still runs, but without the
                    // rights those steps would have granted.
                    Remove_Process.Start();

                    //==========
                    // Remove Second 10 Registry Winners (Ownership/Permissions)

                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // This is the Winners pass for the second pattern. folder_Removed gets the
                    // same Winners key string every time and is reassigned only because the
                    // Manifests pass changed it.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"%X\"" + " /F"; //Code (3)
                    Remove_Process.Start();

                    // This is the first wait of choice 5. Because each Start() rebinds
                    // Remove_Process, WaitForExit blocks only until the process launched just
                    // above exits, and the five launched before it are not waited on here. Waits
                    // like this follow every second pattern. They limit how far the launching runs
                    // ahead of the last started command but do not guarantee that everything
                    // earlier has finished.
                    Remove_Process.WaitForExit();

                    //==========
                    // Remove Third 9 Folders Winsxs (Ownership/Permissions)

                    component_Removed = "windows-a..ence-infrastructure";
                    // Third pattern. From here on, each block repeats the three passes unchanged,
                    // only component_Removed differs, and a WaitForExit follows every
                    // even-numbered block up to the fourteenth.
                    folder_Removed = "Windows\\winsxs";
                    // The search root is the winsxs folder itself, so the DIR /S listing covers
                    // everything beneath it, including Manifests, but only directories appear in
                    // it.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\""; //Code (3)
                    // This is launched right after the wait at the end of the previous block, so
                    // it is the first command of a new batch.
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    // WHERE returns every matching file under Manifests, including any in its
                    // subfolders, because /r recurses from the given root.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    // The Manifests passes use the pattern with * on both sides, while the
                    // directory pass uses findstr on it without wildcards. Both amount to a
                    // contains test: one on file names, the other on full directory paths.
                    Remove_Process.Start();

                    //==========
                    // Remove Third 10 Registry Winners (Ownership/Permissions)

                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // When the Winners key is absent, REG QUERY writes its error to standard error
                    // and prints no key paths, so the loop does nothing for this pattern.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"%X\"" + " /F"; //Code (3)
                    // This Winners command is not followed by a wait; the fourth pattern's
                    // commands start immediately after it.
                    Remove_Process.Start();

                    //==========
                    // Remove Fourth 9 Folders Winsxs (Ownership/Permissions)

                    component_Removed = "windows-a..structure.resources";
                    // Fourth pattern; the second wait of choice 5 follows its three passes.
                    folder_Removed = "Windows\\winsxs";
                    // %X is quoted in every command that uses it, so paths containing spaces reach
                    // SetACL and RD intact, and tokens=* keeps such a path in one piece on its way
                    // into %X.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    // The files deleted here are those WHERE listed when the loop started, because
                    // FOR /F collects the whole output of the inner command before running the
                    // body for the first line.
                    Remove_Process.Start();

                    //==========
                    // Remove Fourth 10 Registry Winners (Ownership/Permissions)

                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // -ot reg makes SetACL treat %X as a registry key, and the same path text is
                    // then passed to REG DELETE.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"%X\"" + " /F"; //Code (3)
                    Remove_Process.Start();

                    // This second wait covers only the fourth pattern's Winners command started
                    // just above.
                    Remove_Process.WaitForExit();

                    //==========
                    // Remove Fifth 9 Folders Winsxs (Ownership/Permissions)

                    component_Removed = "microsoft-windows-a..erience-mitigations";
                    // Fifth pattern. It starts with microsoft-, so findstr and the wildcard
                    // searches only match names that contain that longer text.
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    // Only files under Manifests are searched here. A directory under Manifests
                    // containing the pattern is not listed by WHERE; it is left to the directory
                    // pass above, whose DIR /S covers Manifests as well.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    //==========
                    // Remove Fifth 10 Registry Winners (Ownership/Permissions)

                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // This registry pass and the two file passes of the same pattern run as
                    // separate processes that may overlap, since none of them is waited on. They
                    // touch different objects, keys versus files, so their relative order does not
                    // change the outcome.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"%X\"" + " /F"; //Code (3)
                    // Start() throws if the process cannot be launched, for example when the
                    // program set on StartInfo is missing. That exception ends choice 5 at this
                    // point and goes to the catch.
                    Remove_Process.Start();

                    //==========
                    // Remove Fifth 9 Folders Winsxs (Ownership/Permissions)

                    component_Removed = "windows-a..tigations.resources";
                    // Sixth pattern, handled with the same three passes as the blocks above.
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    //==========
                    // Remove Fifth 10 Registry Winners (Ownership/Permissions)

                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // The ACE string "n:S-1-5-32-544;p:full" names the trustee by SID and gives it
                    // full permission. The owner step uses the same SID without a permission part.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"%X\"" + " /F"; //Code (3)
                    Remove_Process.Start();

                    // This third wait covers the sixth pattern's Winners command only.
                    Remove_Process.WaitForExit();

                    //==========
                    // Remove Sixth 9 Folders Winsxs (Ownership/Permissions)

                    component_Removed = "windows-a..ence-mitigations";
                    // Seventh pattern; its passes start a new batch after the wait above.
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    // -silent keeps SetACL from writing output, and this method reads nothing back
                    // from these processes, so the success or failure of each deletion is not
                    // visible here.
                    Remove_Process.Start();

                    //==========
                    // Remove Sixth 10 Registry Winners (Ownership/Permissions)

                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"%X\"" + " /F"; //Code (3)
                    // The owner step uses -ownr and the permission step uses -ace. Both name the
                    // trustee with the n: prefix followed by the SID, and both recurse with -rec
                    // cont_obj, so every subkey below a matched Winners key is covered before REG
                    // DELETE.
                    Remove_Process.Start();

                    //==========
                    // Remove Seventh 9 Folders Winsxs (Ownership/Permissions)

                    component_Removed = "windows-a..rience-program-data";
                    // Eighth pattern; the fourth wait follows its Winners pass.
                    folder_Removed = "Windows\\winsxs";
                    // If the winsxs folder is missing from the image, DIR writes its error to
                    // standard error, which FOR /F does not capture, so the loop gets no lines and
                    // no step runs.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    //==========
                    // Remove Seventh 10 Registry Winners (Ownership/Permissions)

                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"%X\"" + " /F"; //Code (3)
                    Remove_Process.Start();

                    // This fourth wait covers the eighth pattern's Winners command only.
                    Remove_Process.WaitForExit();

                    //==========
                    // Remove Seventh 9 Folders Winsxs (Ownership/Permissions)

                    component_Removed = "windows-a..gram-data.resources";
                    // Ninth pattern. Each pattern block is self-contained: it sets
                    // component_Removed once, then folder_Removed before each of its three
                    // commands, and reads no result from earlier blocks. Blocks can therefore be
                    // reordered or removed one by one without affecting the others, apart from
                    // where the waits fall.
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    //==========
                    // Remove Seventh 10 Registry Winners (Ownership/Permissions)

                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    // The Winners root is searched again for each pattern rather than once for
                    // all, because REG QUERY /F takes a single search string.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"%X\"" + " /F"; //Code (3)
                    Remove_Process.Start();

                    //==========
                    // Remove Eighth 9 Folders Winsxs (Ownership/Permissions)

                    component_Removed = "windows-a..ience-common-logger";
                    // Tenth pattern; the fifth wait follows its Winners pass.
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    //==========
                    // Remove Eighth 10 Registry Winners (Ownership/Permissions)

                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"%X\"" + " /F"; //Code (3)
                    Remove_Process.Start();

                    // This fifth wait again covers only the process started immediately above.
                    Remove_Process.WaitForExit();

                    //==========
                    // Remove Eighth 9 Folders Winsxs (Ownership/Permissions)

                    component_Removed = "windows-a..on-logger.resources";
                    // Eleventh pattern; its passes run in a fresh batch after the wait above.
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    //==========
                    // Remove Eighth 10 Registry Winners (Ownership/Permissions)

                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"%X\"" + " /F"; //Code (3)
                    Remove_Process.Start();

                    //==========
                    // Remove Ninth 9 Folders Winsxs (Ownership/Permissions)

                    component_Removed = "windows-a..ion-telemetry-agent";
                    // Twelfth pattern; the sixth wait follows its Winners pass.
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\""; //Code (3)
                    // RD /S /Q removes the whole tree under each matched directory, files
                    // included. The Manifests and Winners passes that follow are what reach items
                    // outside that tree.
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    //==========
                    // Remove Ninth 10 Registry Winners (Ownership/Permissions)

                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"%X\"" + " /F"; //Code (3)
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    //==========
                    // Remove Ninth 9 Folders Winsxs (Ownership/Permissions)

                    component_Removed = "windows-a..try-agent.resources";
                    // Thirteenth pattern.
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    //==========
                    // Remove Ninth 10 Registry Winners (Ownership/Permissions)

                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"%X\"" + " /F"; //Code (3)
                    // This is the thirteenth pattern's Winners pass, started back to back with the
                    // fourteenth pattern's commands below.
                    Remove_Process.Start();

                    //==========
                    // Remove Tenth 9 Folders Winsxs (Ownership/Permissions)

                    component_Removed = "windows-a..perience-ait-static";
                    // Fourteenth pattern; the seventh wait follows its Winners pass.
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    //==========
                    // Remove Tenth 10 Registry Winners (Ownership/Permissions)

                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"%X\"" + " /F"; //Code (3)
                    Remove_Process.Start();

                    // This is the seventh wait. The fifteenth pattern below has no wait of its
                    // own, so its three commands share a batch with the Tasks folder removal that
                    // follows.
                    Remove_Process.WaitForExit();

                    //==========
                    // Remove Tenth 9 Folders Winsxs (Ownership/Permissions)

                    component_Removed = "windows-a..ture-apphelp-events";
                    // Fifteenth and last winsxs pattern.
                    folder_Removed = "Windows\\winsxs";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    folder_Removed = "Windows\\winsxs\\Manifests";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    //==========
                    // Remove Tenth 10 Registry Winners (Ownership/Permissions)

                    folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY " + "\"" + folder_Removed + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot reg -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"%X\"" + " /F"; //Code (3)
                    // This is the last of the fifteen winsxs, Manifests and Winners blocks. From
                    // here, choice 5 searches fixed folders for task folders, directories and
                    // single file names.
                    Remove_Process.Start();

                    //==========
                    // Remove Ones 6 Folders System32 (Ownership/Permissions)

                    component_Removed = "Application Experience";
                    folder_Removed = "Windows\\System32\\Tasks";
                    // findstr /C: keeps "Application Experience" as one search string, including
                    // its space. Without /C:, findstr would treat the two words as separate
                    // alternatives and keep any path containing either. The match is
                    // case-sensitive and made against the full path, so every directory below
                    // Tasks whose path contains that exact text is removed with its
                    // subdirectories.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    // This wait covers only the Tasks removal, which closes the batch that began
                    // with the fifteenth pattern.
                    Remove_Process.WaitForExit();

                    // AIT is searched in two roots, so component_Removed is set once and only
                    // folder_Removed changes between the two commands.
                    component_Removed = "AIT";
                    folder_Removed = "Windows\\System32\\LogFiles";
                    // findstr is case-sensitive here as well and matches the text anywhere in the
                    // full path. A directory below LogFiles named AIT matches and one named ait
                    // does not. A directory whose path contains a longer word such as WAIT also
                    // matches, because it contains AIT.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    // The same AIT directory search runs here, rooted at
                    // ProgramData\Microsoft\Windows in the image instead of System32\LogFiles.
                    folder_Removed = "ProgramData\\Microsoft\\Windows";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " ^| findstr /C:\"" + component_Removed + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "RD /S /Q " + "\"%X\"" + " & RD /S /Q " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    // This waits for the ProgramData command only; the LogFiles command started
                    // just before it is not tracked.
                    Remove_Process.WaitForExit();

                    //==========
                    // Remove Ones 5 Folders System32 (Ownership/Permissions)

                    component_Removed = "sdbinst.exe";
                    // From here, each component_Removed is a file name. It is searched with WHERE
                    // in both System32 and SysWOW64 of the image, and each matching file gets the
                    // same owner and ACE steps before it is deleted.
                    folder_Removed = "Windows\\System32";
                    // The pattern becomes "*sdbinst.exe*". Besides sdbinst.exe itself, the
                    // recursive WHERE finds and deletes any file whose name contains that text,
                    // such as a sdbinst.exe.mui in a language subfolder.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    // SysWOW64 is the 32-bit system folder of 64-bit Windows. If the image has
                    // none, WHERE finds nothing and this command does no work.
                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    // shimeng.dll is searched in both folders with the same pattern before the
                    // next wait.
                    component_Removed = "shimeng.dll";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // The System32 and SysWOW64 searches are separate commands because each WHERE
                    // /r here is given a single root directory.
                    component_Removed = "aelupsvc.dll";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";
                    // If nothing matches, this cmd process starts, finds no lines and exits
                    // without running any step.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    // aeinv.dll, in the same two roots.
                    component_Removed = "aeinv.dll";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    // devinv.dll; a wait follows its SysWOW64 command.
                    component_Removed = "devinv.dll";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    // This waits only for the devinv.dll SysWOW64 command. The aelupsvc.dll,
                    // aeinv.dll and devinv.dll commands started earlier in this batch are
                    // untracked.
                    Remove_Process.WaitForExit();

                    // aepdu.dll, in both roots.
                    component_Removed = "aepdu.dll";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    // aeevts.dll, in both roots, followed by a wait.
                    component_Removed = "aeevts.dll";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    // aitagent.exe is the last name searched in System32 and SysWOW64. No wait
                    // follows directly, so these two commands can overlap with the first apppatch
                    // deletion below.
                    component_Removed = "aitagent.exe";
                    folder_Removed = "Windows\\System32";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    folder_Removed = "Windows\\SysWOW64";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    //==========
                    // Remove Ones 4 Folders Apppatch (Ownership/Permissions)

                    component_Removed = "sysmain.sdb";
                    // The apppatch group searches only Windows\apppatch, recursively, so matching
                    // files in any of its subfolders are deleted too.
                    folder_Removed = "Windows\\apppatch";
                    // With "*sysmain.sdb*", the wildcards also catch names that only contain that
                    // text.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    // This waits only for the sysmain.sdb command; the two aitagent.exe commands
                    // started before it are not tracked.
                    Remove_Process.WaitForExit();

                    component_Removed = "msimain.sdb";
                    folder_Removed = "Windows\\apppatch";
                    // msimain.sdb and pcamain.sdb are searched in apppatch the same way, followed
                    // by a wait.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    component_Removed = "pcamain.sdb";
                    folder_Removed = "Windows\\apppatch";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    component_Removed = "AcGenral.dll";
                    folder_Removed = "Windows\\apppatch";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    // WHERE matches file names without regard to case, so AcGenral.dll and
                    // acgenral.dll give the same search. AcGenral.dll and AcWinRT.dll form the
                    // next pair before a wait.
                    Remove_Process.Start();

                    component_Removed = "AcWinRT.dll";
                    folder_Removed = "Windows\\apppatch";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    component_Removed = "acspecfc.dll";
                    folder_Removed = "Windows\\apppatch";
                    // acspecfc.dll and AcXtrnal.dll form the next pair, with a wait after the
                    // second.
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    component_Removed = "AcXtrnal.dll";
                    folder_Removed = "Windows\\apppatch";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    Remove_Process.Start();

                    Remove_Process.WaitForExit();

                    component_Removed = "AcLayers.dll";
                    folder_Removed = "Windows\\apppatch";
                    Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r " + "\"" + WR8_MountFolder + "\\" + folder_Removed + "\"" + " " + "\"" + "*" + component_Removed + "*" + "\"" + "') DO " //Code (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (2)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"%X\"" + " -ot file -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "DEL /F /Q /A:A " + "\"%X\""; //Code (3)
                    // AcLayers.dll is the last file pattern, and its command is not waited on
                    // before the registry steps below start.
                    Remove_Process.Start();

                    // REMOVE ONLY (Ownership)

                    //==========
                    // Remove Regs Hives
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\AppCompatFlags";
                    // From here the targets are fixed key paths, so there is no FOR loop. The key
                    // is quoted directly, which keeps the space in "Windows NT" inside one
                    // argument. Ownership and the full-control ACE are applied recursively to the
                    // whole AppCompatFlags key, then REG DELETE /F removes it with everything
                    // below it.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + folder_Removed + "\"" + " /F"; //Code (2)
                    // This is started right after the AcLayers.dll command, which is not waited
                    // on; the wait that follows covers only this process.
                    Remove_Process.Start();

                    // Push (Temp Fix, Wait Next Command)
                    Remove_Process.WaitForExit();

                    // Deletes the AeLookupSvc service key itself, the same key that choices "1" to
                    // "4" write Start and DelayedAutostart into.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\AeLookupSvc";
                    // The ownership steps and REG DELETE receive exactly the same quoted string,
                    // with the fully spelled HKEY_LOCAL_MACHINE root.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + folder_Removed + "\"" + " /F"; //Code (2)
                    // No wait follows this start; the next command is started right away.
                    Remove_Process.Start();

                    // Removes the AeLookupSvc key under Services\EventLog\System in the same
                    // ControlSet001 tree.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Services\\EventLog\\System\\AeLookupSvc";
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + folder_Removed + "\"" + " /F"; //Code (2)
                    // The wait that follows covers this EventLog command only; the service key
                    // deletion started just before it is not tracked.
                    Remove_Process.Start();

                    // Push (Temp Fix, Wait Next Command)
                    Remove_Process.WaitForExit();

                    // This is the last fixed key, AITEventLog under Control\WMI\Autologger. After
                    // its wait, Remove_Process is closed, which releases the object's handle to
                    // that last process; Close is reached only on this choice-5 path.
                    folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\WMI\\Autologger\\AITEventLog";
                    // AITEventLog gets the same ownership, ACE and REG DELETE steps as the keys
                    // above, and the wait that follows is the only wait on this process before
                    // Close.
                    Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n" + ":" + "S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " //SetACL Info (1)
                    + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n" + ":" + "S-1-5-32-544" + ";" + "p" + ":" + "full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + folder_Removed + "\"" + " /F"; //Code (2)
                    Remove_Process.Start();

                    // Push (Temp Fix, Wait Next Command)
                    Remove_Process.WaitForExit();

                    // Close 
                    Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                // Stores the exception. Processes already launched are not stopped, so commands
                // started before the failure can keep running after control has left the try.
                error = ex;
                // In C#, concatenating null with a string treats null as empty, so errorMessage
                // ends up equal to error.Message; the leading null and trailing "" change nothing.
                errorMessage = null + error.Message + "";

                // RemoverApply_Error is called without arguments. Afterwards, execution continues
                // to the progress report below instead of rethrowing, so the caller never sees the
                // exception unless RemoverApply_Error itself throws.
                RemoverApply_Error();
            }

            // This call is outside the try/catch, so totalCompo is reported whether the choice
            // succeeded, matched nothing, or failed with a caught exception. For choice 5, only
            // the last command was waited on, and commands started earlier without their own wait
            // are untracked, so some may still be running when progress is reported. totalCompo is
            // not changed in this method.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
