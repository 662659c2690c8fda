/*
 * Shrinks the component store of a mounted Windows image by keeping a chosen set of side-by-side
 * components and discarding the rest. It works first on the image under WR8_MountFolder and then,
 * if ActivateBootMount is checked, on the one under WR8_MountBootFolder. Each kept component
 * folder and manifest is moved out of Windows\WinSxS into a scratch EXPERIMENTAL folder, and each
 * matching key under SideBySide\Winners is exported there as a .reg file. The whole Winners key is
 * then deleted and the exports re-imported, WinSxS is removed, and EXPERIMENTAL is moved into its
 * place. Every step is a cmd command line set on the shared Remove_Process and run to completion
 * before the next, while the fields component_Removed and folder_Removed carry the pattern and
 * path of the step being built.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Collections;
namespace BelraTro
{
   public partial class Form_Remover_Apply : Form
    {
       // --- EXPERT: Generic removal of WinSxS components ---
       private void Optimizations_EXPERT_WinSxSCleanup()
       {
           // Holds the result of each Directory.GetFiles call. It is reassigned before every
           // manifest search, so it only ever reflects the search just made, for the image and the
           // boot image alike.
           string[] tempFolderContents = null;
           // Non-generic enumerators over the string arrays from GetFiles: enumerator1 walks the
           // image searches and enumerator3 the boot-image searches. Current is typed object,
           // which is why every loop below casts it back to string before use.
           IEnumerator enumerator1 = null;
           IEnumerator enumerator3 = null;
           // Path and name pairs for the manifest loops. Pairs 1 and 2 serve the image's gdiplus
           // 1.1 and 1.0 searches, and pair 3 the image's servicing stack plus the boot loops for
           // gdiplus 1.1 and the servicing stack. Pair 4 serves the boot gdiplus 1.0 fallback.
           // Each name is the manifest's file name with the folder prefix and the .manifest text
           // removed, which is also the name of the matching component folder.
           string tempPath1, tempName1, tempPath2, tempName2, tempPath3, tempName3, tempPath4, tempName4;

           //Start of Optimizations in EXPERT
           try
           {
               // Reg_WindowsMount is called before any command because every REG QUERY, REG EXPORT
               // and REG DELETE below addresses HKLM\WR8_Software. If that key path is absent, REG
               // QUERY writes its error to stderr. FOR /F reads only stdout, so the export loops
               // then run zero times and nothing is saved.
               Reg_WindowsMount();

               //Folders
               if (Directory.Exists(@"" + WR8_MountFolder + @"\EXPERIMENTAL"))
               {
                   // A leftover EXPERIMENTAL folder is removed with everything in it. Otherwise
                   // files from an earlier run would be carried into the new component store when
                   // this folder is moved into Windows\WinSxS at the end.
                   Directory.Delete(@"" + WR8_MountFolder + @"\EXPERIMENTAL", true);
               }
               // EXPERIMENTAL becomes the new Windows\WinSxS at the end, so its layout mirrors the
               // store: kept component folders at its top level and kept manifests under its
               // Manifests subfolder.
               Directory.CreateDirectory(@"" + WR8_MountFolder + @"\EXPERIMENTAL");
               // InstallTemp and Catalogs are created empty, and no command below moves anything
               // into them. They exist so the rebuilt WinSxS still has these two subfolders after
               // EXPERIMENTAL takes its place.
               Directory.CreateDirectory(@"" + WR8_MountFolder + @"\EXPERIMENTAL\InstallTemp");
               // Manifests receives each kept .manifest file through the MOVE commands that target
               // EXPERIMENTAL\Manifests, both from the GetFiles loops and from the WHERE loops.
               Directory.CreateDirectory(@"" + WR8_MountFolder + @"\EXPERIMENTAL\Manifests");
               Directory.CreateDirectory(@"" + WR8_MountFolder + @"\EXPERIMENTAL\Catalogs");

               // -- Components Files --

               component_Removed = "vc80.crt";
               // Here folder_Removed is a path relative to the mount folder, joined to
               // WR8_MountFolder with a backslash inside the command. In the registry steps the
               // same field holds a full HKLM key path, so its meaning depends on the command that
               // reads it.
               folder_Removed = @"Windows\WinSxS";
               // DIR /A:D /B /S prints the full path of every directory below WinSxS, and findstr
               // /C: keeps the lines that contain the literal text vc80.crt, matching case. The
               // caret makes the pipe part of FOR's inner command. With tokens=* and an empty
               // delims each whole line, spaces included, lands in %X, written with one percent
               // sign because this is a /C command line, not a batch file. For each path SetACL
               // gives ownership to Administrators (S-1-5-32-544) and full control to
               // Administrators and Users (S-1-5-32-545), recursively, and MOVE /Y shifts the
               // folder into EXPERIMENTAL.
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + "%X" + '"' + " " + '"' + @"" + WR8_MountFolder + @"\EXPERIMENTAL" + '"';
               // Start reuses the one Process object for every command, and only Arguments changes
               // between runs. WaitForExit blocks until the command finishes, which keeps the
               // steps in strict order. No exit code is read anywhere in this method, so a failing
               // SetACL, MOVE or REG call does not stop the steps that follow.
               Remove_Process.Start(); Remove_Process.WaitForExit();

               // Winners keys are exported separately for the amd64 and the x86 names, and for the
               // matching policy keys. Each matching key gets its own .reg file named after the
               // key.
               component_Removed = "amd64_microsoft.vc80.crt";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               // For every key under Winners whose name contains the pattern, the key is given to
               // Administrators and opened to Administrators and Users. It is then exported to
               // EXPERIMENTAL\<key name>.reg (%~nxX, the last part of the key path), and that
               // file is hidden. REG QUERY /S /K /F searches key names only, at any depth,
               // without regard to case. Each match has its own file, so several keys matching
               // one pattern are all kept.
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               // Example of the file naming: a key whose last segment is
               // amd64_policy.8.0.microsoft.vc80.crt_x gives %~nX =
               // amd64_policy.8.0.microsoft.vc80 and %~xX = .crt_x. Joined, they make
               // EXPERIMENTAL\amd64_policy.8.0.microsoft.vc80.crt_x.reg, the full segment with
               // .reg added.
               component_Removed = "amd64_policy.8.0.microsoft.vc80.crt";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               // The filter carries the architecture prefix, so *amd64_microsoft.vc80.crt* above
               // can never pick up an x86 key. This second pass is what keeps the x86 entries.
               component_Removed = "x86_microsoft.vc80.crt";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "x86_policy.8.0.microsoft.vc80.crt";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               // The 9.0 runtime folders are moved by the same substring match as 8.0. Folders
               // whose names contain microsoft.vc90.crt after a policy prefix contain the text
               // too, so they are moved in the same pass.
               component_Removed = "microsoft.vc90.crt";
               folder_Removed = @"Windows\WinSxS";
               // This grant gives full control to Administrators only, with no Users entry, unlike
               // the vc80 folder step. The move into EXPERIMENTAL is otherwise the same.
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent &  MOVE /Y " + '"' + "%X" + '"' + " " + '"' + @"" + WR8_MountFolder + @"\EXPERIMENTAL" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               // The 9.0 keys are exported in the same pattern as 8.0, so keys and folders for
               // both runtime versions survive the later Winners delete and WinSxS removal.
               component_Removed = "amd64_microsoft.vc90.crt";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "amd64_policy.9.0.microsoft.vc90.crt";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "x86_microsoft.vc90.crt";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "x86_policy.9.0.microsoft.vc90.crt";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               // findstr /C: takes the search text literally, so the two dots in this shortened
               // name have to appear as dots in the folder name. They are not treated as
               // any-character wildcards.
               component_Removed = "windows.c..-controls.resources";
               folder_Removed = @"Windows\WinSxS";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent &  MOVE /Y " + '"' + "%X" + '"' + " " + '"' + @"" + WR8_MountFolder + @"\EXPERIMENTAL" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               // The resources keys are filtered more narrowly than the folders moved just above:
               // the folder step keeps every resources folder, while the key step also needs the
               // Language_Extract text.
               component_Removed = "amd64_microsoft.windows.c..-controls.resources";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               // Unlike most Winners filters, this one has no leading asterisk and adds the
               // lower-cased Language_Extract between wildcards. If Language_Extract were "AB",
               // the filter would read amd64_microsoft.windows.c..-controls.resources*ab*.
               // Resources keys without that text are not exported and are lost when Winners is
               // deleted. If Language_Extract is null, ToLower throws and the catch ends the whole
               // run.
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + component_Removed + "*" + Language_Extract.ToLower() + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "x86_microsoft.windows.c..-controls.resources";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               // Same narrowed filter for the x86 resources keys, again built from the lower-cased
               // Language_Extract.
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + component_Removed + "*" + Language_Extract.ToLower() + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();


               // windows.common-controls does not occur in the resources folder names moved
               // earlier, because those use the shortened c..-controls form. The two findstr
               // passes therefore select different folders.
               component_Removed = "windows.common-controls";
               folder_Removed = @"Windows\WinSxS";
               // As in the vc90 and resources folder steps, only Administrators receive the
               // full-control entry here before the folder is moved.
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent &  MOVE /Y " + '"' + "%X" + '"' + " " + '"' + @"" + WR8_MountFolder + @"\EXPERIMENTAL" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               // Both common-controls Winners filters put asterisks on both sides of the name, so
               // the text may appear anywhere in a key name.
               component_Removed = "amd64_microsoft.windows.common-controls";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "x86_microsoft.windows.common-controls";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();


               //GDIPLUS
               tempFolderContents = Directory.GetFiles(@"" + WR8_MountFolder + @"\Windows\WinSxS\Manifests\", "*windows.gdiplus_*_1.1.9600*");
               // GetFiles returns the full paths of files in Manifests whose names fit the
               // pattern. If Manifests does not exist it throws, and the catch ends the run. The
               // enumerator is taken before the count is checked, but it is walked only when at
               // least one file matched.
               enumerator1 = tempFolderContents.GetEnumerator();
               int gdiplusManifestCount = tempFolderContents.Length;
               // Version 1.1.9600 is preferred. Only when no such manifest exists does the else
               // branch search for 1.0.9600, so the two versions are never both kept by these
               // loops.
               if (gdiplusManifestCount > 0)
               {
                   // The loop runs once per matching manifest, so if several 1.1.9600 gdiplus
                   // manifests match, each one, and its folder, is kept.
                   while (enumerator1.MoveNext())
                   {
                       tempPath1 = (string)enumerator1.Current;
                       tempName1 = @"" + tempPath1.ToString().Replace(@"" + WR8_MountFolder + @"\Windows\WinSxS\Manifests\", "").Replace(".manifest", "") + @"";

                       folder_Removed = @"" + WR8_MountFolder + @"\Windows\WinSxS\" + tempName1 + @"";
                       // The component folder named after the manifest is taken over and moved
                       // whole into EXPERIMENTAL. No existence check is made first; if the folder
                       // is absent, SetACL and MOVE find nothing and the loop goes on to the
                       // manifest.
                       Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + @"" + folder_Removed + @"" + '"' + " " + '"' + @"" + WR8_MountFolder + @"\EXPERIMENTAL" + '"';
                       Remove_Process.Start(); Remove_Process.WaitForExit();

                       folder_Removed = @"" + WR8_MountFolder + @"\Windows\WinSxS\Manifests\" + tempName1 + ".manifest";
                       // The manifest goes to EXPERIMENTAL\Manifests rather than the top level.
                       // After the final swap it therefore sits in Windows\WinSxS\Manifests again,
                       // beside the folder moved just before.
                       Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + @"" + folder_Removed + @"" + '"' + " " + '"' + @"" + WR8_MountFolder + @"\EXPERIMENTAL\Manifests" + '"';
                       Remove_Process.Start(); Remove_Process.WaitForExit();
                   }
               }
               else
               {
                   // The count is reset before the fallback search. The 1.0.9600 pattern differs
                   // from the one above only in its version text.
                   gdiplusManifestCount = 0;
                   tempFolderContents = Directory.GetFiles(@"" + WR8_MountFolder + @"\Windows\WinSxS\Manifests\", "*windows.gdiplus_*_1.0.9600*");
                   enumerator1 = tempFolderContents.GetEnumerator();
                   gdiplusManifestCount = tempFolderContents.Length;
                   // If this search also finds nothing, no gdiplus folder or manifest is moved,
                   // and gdiplus files are left out of the rebuilt store. Its Winners keys are
                   // still exported below.
                   if (gdiplusManifestCount > 0)
                   {
                       while (enumerator1.MoveNext())
                       {
                           tempPath2 = (string)enumerator1.Current;
                           // Same name derivation as the 1.1 loop, on its own variable pair,
                           // followed by the same folder move and manifest move.
                           tempName2 = @"" + tempPath2.ToString().Replace(@"" + WR8_MountFolder + @"\Windows\WinSxS\Manifests\", "").Replace(".manifest", "") + @"";

                           folder_Removed = @"" + WR8_MountFolder + @"\Windows\WinSxS\" + tempName2 + @"";
                           Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + @"" + folder_Removed + @"" + '"' + " " + '"' + @"" + WR8_MountFolder + @"\EXPERIMENTAL" + '"';
                           Remove_Process.Start(); Remove_Process.WaitForExit();

                           folder_Removed = @"" + WR8_MountFolder + @"\Windows\WinSxS\Manifests\" + tempName2 + ".manifest";
                           Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + @"" + folder_Removed + @"" + '"' + " " + '"' + @"" + WR8_MountFolder + @"\EXPERIMENTAL\Manifests" + '"';
                           Remove_Process.Start(); Remove_Process.WaitForExit();
                       }
                   }
               }

               // The gdiplus Winners filters name no version, so keys for every version are
               // exported and restored, whichever version the file search above kept.
               component_Removed = "amd64_microsoft.windows.gdiplus";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "x86_microsoft.windows.gdiplus";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               //--Servicing Stack--

               tempFolderContents = Directory.GetFiles(@"" + WR8_MountFolder + @"\Windows\WinSxS\Manifests\", "*windows-servicingstack_*_6.3.9600*");
               enumerator1 = tempFolderContents.GetEnumerator();
               int servicingStackManifestCount = tempFolderContents.Length;
               // Servicing stack manifests are matched on version 6.3.9600. When none match, this
               // block is skipped and no servicing stack file is moved, but the two Winners
               // exports that follow still run.
               if (servicingStackManifestCount > 0)
               {
                   while (enumerator1.MoveNext())
                   {
                       tempPath3 = (string)enumerator1.Current;
                       // Same prefix and suffix stripping as the gdiplus loops. The name is reused
                       // for the three DLL paths, the folder path and the manifest path below.
                       tempName3 = @"" + tempPath3.ToString().Replace(@"" + WR8_MountFolder + @"\Windows\WinSxS\Manifests\", "").Replace(".manifest", "") + @"";

                       //Component File
                       folder_Removed = @"" + WR8_MountFolder + @"\Windows\WinSxS\" + tempName3 + @"\apds.dll";
                       // Before the folder is moved, three named DLLs inside it are taken over and
                       // deleted one at a time, so the kept copy goes without them. DEL /F also
                       // removes read-only files, /Q skips the prompt, and /A:A limits the delete
                       // to files that have the archive attribute. A DLL that is absent or lacks
                       // that attribute stays in place.
                       Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"" + folder_Removed + @"" + '"';
                       Remove_Process.Start(); Remove_Process.WaitForExit();
                       //Component File
                       folder_Removed = @"" + WR8_MountFolder + @"\Windows\WinSxS\" + tempName3 + @"\helpcins.dll";
                       // Second of the three deletions. The command is the same as the one above
                       // with only the file name changed.
                       Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"" + folder_Removed + @"" + '"';
                       Remove_Process.Start(); Remove_Process.WaitForExit();
                       //Component File
                       folder_Removed = @"" + WR8_MountFolder + @"\Windows\WinSxS\" + tempName3 + @"\OEMHelpIns.dll";
                       // Third deletion, same command shape. All three must run before the folder
                       // move, because their paths point into Windows\WinSxS and not into
                       // EXPERIMENTAL.
                       Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '"' + @"" + folder_Removed + @"" + '"';
                       Remove_Process.Start(); Remove_Process.WaitForExit();

                       folder_Removed = @"" + WR8_MountFolder + @"\Windows\WinSxS\" + tempName3 + @"";
                       // The folder, now without the three DLLs, is moved whole into EXPERIMENTAL
                       // with the same ownership and grant steps as the gdiplus folders.
                       Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + @"" + folder_Removed + @"" + '"' + " " + '"' + @"" + WR8_MountFolder + @"\EXPERIMENTAL" + '"';
                       Remove_Process.Start(); Remove_Process.WaitForExit();


                       folder_Removed = @"" + WR8_MountFolder + @"\Windows\WinSxS\Manifests\" + tempName3 + @"" + ".manifest";
                       // The servicing stack manifest is moved last into EXPERIMENTAL\Manifests,
                       // so each kept servicing stack folder has its manifest beside it in the
                       // rebuilt store.
                       Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + @"" + folder_Removed + @"" + '"' + " " + '"' + @"" + WR8_MountFolder + @"\EXPERIMENTAL\Manifests" + '"';
                       Remove_Process.Start(); Remove_Process.WaitForExit();

                   }
               }

               // The filter ends with an underscore, so a key matches only where servicingstack is
               // followed directly by an underscore, not by any other character.
               component_Removed = "amd64_microsoft-windows-servicingstack_";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "x86_microsoft-windows-servicingstack_";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               //--Visuals C++ Runtimes--

               component_Removed = "vc80.crt";
               folder_Removed = @"Windows\WinSxS\Manifests";
               // WHERE /r searches every file below Manifests whose name fits *vc80.crt* and
               // prints each full path. The FOR loop then takes over each file and moves it into
               // EXPERIMENTAL\Manifests. Unlike the findstr steps, this matches the file name
               // against a wildcard pattern instead of searching the whole path for a substring.
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + "%X" + '"' + " " + '"' + @"" + WR8_MountFolder + @"\EXPERIMENTAL\Manifests" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "vc90.crt";
               folder_Removed = @"Windows\WinSxS\Manifests";
               // The vc90 manifests are moved the same way. Moving the runtime folders earlier did
               // not take their manifests along, so this step is needed for them to stay paired.
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + "%X" + '"' + " " + '"' + @"" + WR8_MountFolder + @"\EXPERIMENTAL\Manifests" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "windows.c..-controls.resources";
               folder_Removed = @"Windows\WinSxS\Manifests";
               // Manifests for the common-controls resources are kept by the same WHERE pattern,
               // matching the resources folders moved earlier.
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + "%X" + '"' + " " + '"' + @"" + WR8_MountFolder + @"\EXPERIMENTAL\Manifests" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "windows.common-controls";
               folder_Removed = @"Windows\WinSxS\Manifests";
               // The common-controls manifests close this group. Each runtime or control component
               // now has its folder, its manifest and its Winners keys saved in EXPERIMENTAL.
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + "%X" + '"' + " " + '"' + @"" + WR8_MountFolder + @"\EXPERIMENTAL\Manifests" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               //--Shell--

               component_Removed = "windows.i..utomation.proxystub";
               folder_Removed = @"Windows\WinSxS\Manifests";
               // From here on each component keeps only its manifests and its amd64 and x86
               // Winners keys. No component folder is moved for these names, so their folders are
               // deleted when WinSxS is removed.
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + "%X" + '"' + " " + '"' + @"" + WR8_MountFolder + @"\EXPERIMENTAL\Manifests" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "amd64_microsoft.windows.i..utomation.proxystub";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               // The key filter adds an architecture prefix and "microsoft." to the manifest
               // pattern above. A manifest match and a key match therefore rely on different text
               // for the same component.
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "x86_microsoft.windows.i..utomation.proxystub";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "windows.isolationautomation";
               folder_Removed = @"Windows\WinSxS\Manifests";
               // isolationautomation follows the same three steps: manifests by WHERE, then amd64
               // and x86 key exports.
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + "%X" + '"' + " " + '"' + @"" + WR8_MountFolder + @"\EXPERIMENTAL\Manifests" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "amd64_microsoft.windows.isolationautomation";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "x86_microsoft.windows.isolationautomation";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "windows.systemcompatible";
               folder_Removed = @"Windows\WinSxS\Manifests";
               // systemcompatible is handled the same way, with its manifests moved and its two
               // key sets exported.
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + "%X" + '"' + " " + '"' + @"" + WR8_MountFolder + @"\EXPERIMENTAL\Manifests" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "amd64_microsoft.windows.systemcompatible";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "x86_microsoft.windows.systemcompatible";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "windows-shell-setup";
               folder_Removed = @"Windows\WinSxS\Manifests";
               // windows-shell-setup is written with hyphens, and its key filters are built as the
               // architecture prefix plus "microsoft-" plus the name, matching that spelling.
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + "%X" + '"' + " " + '"' + @"" + WR8_MountFolder + @"\EXPERIMENTAL\Manifests" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "amd64_microsoft-windows-shell-setup";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "x86_microsoft-windows-shell-setup";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "windows-i..national-core-winpe";
               folder_Removed = @"Windows\WinSxS\Manifests";
               // In this shortened name only * acts as a wildcard for WHERE; the two dots must
               // appear in the file name as written.
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + "%X" + '"' + " " + '"' + @"" + WR8_MountFolder + @"\EXPERIMENTAL\Manifests" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "amd64_microsoft-windows-i..national-core-winpe";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "x86_microsoft-windows-i..national-core-winpe";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "microsoft-windows-deployment";
               folder_Removed = @"Windows\WinSxS\Manifests";
               // The deployment manifest pattern brackets the name with asterisks, so any manifest
               // file name containing microsoft-windows-deployment is moved.
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + "%X" + '"' + " " + '"' + @"" + WR8_MountFolder + @"\EXPERIMENTAL\Manifests" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "amd64_microsoft-windows-deployment";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "x86_microsoft-windows-deployment";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "windows-setup_";
               folder_Removed = @"Windows\WinSxS\Manifests";
               // The trailing underscore limits matches to names where windows-setup is followed
               // by an underscore. Names that continue with a hyphen or a letter are not moved.
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + "%X" + '"' + " " + '"' + @"" + WR8_MountFolder + @"\EXPERIMENTAL\Manifests" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "amd64_microsoft-windows-setup_";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "x86_microsoft-windows-setup_";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "windows-unattendedjoin";
               folder_Removed = @"Windows\WinSxS\Manifests";
               // unattendedjoin follows the same three steps, manifest move and then the amd64 and
               // x86 exports.
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + "%X" + '"' + " " + '"' + @"" + WR8_MountFolder + @"\EXPERIMENTAL\Manifests" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "amd64_microsoft-windows-unattendedjoin";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "x86_microsoft-windows-unattendedjoin";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "windows-enhancedstorage-adm";
               folder_Removed = @"Windows\WinSxS\Manifests";
               // enhancedstorage-adm is the last kept component for the image. Its keys are
               // exported below, and the export steps end there.
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + "%X" + '"' + " " + '"' + @"" + WR8_MountFolder + @"\EXPERIMENTAL\Manifests" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "amd64_microsoft-windows-enhancedstorage-adm";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = "x86_microsoft-windows-enhancedstorage-adm";
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();


               //TAKE OWN & ALLOW:
               folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
               // Before the delete, Winners and everything under it are given to Administrators
               // and opened to Administrators and Users. This covers keys that no export loop
               // touched, so REG DELETE meets the same permissions across the whole tree.
               Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent";
               Remove_Process.Start(); Remove_Process.WaitForExit();
               // REG DELETE /F removes Winners with all its subkeys, without a prompt. It must
               // come after every export above and before the import below: exporting after it
               // would find nothing, and importing before it would have the restored keys deleted
               // again.
               Remove_Process.StartInfo.Arguments = @"/C REG DELETE " + '"' + @"" + folder_Removed + @"" + '"' + " /F";
               Remove_Process.Start(); Remove_Process.WaitForExit();

               component_Removed = ".reg";
               folder_Removed = @"EXPERIMENTAL";
               // WHERE /r lists every file ending in .reg anywhere under EXPERIMENTAL, including
               // inside moved component folders, not only the exports at its top. Each is taken
               // over, merged back with REG IMPORT, which rebuilds the key path it names, and then
               // deleted, so no .reg file remains in the new WinSxS. With no trailing asterisk, a
               // name must end in .reg to match.
               Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountFolder + @"\" + folder_Removed + @"" + '"' + " " + '"' + "*" + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG IMPORT " + '"' + "%X" + '"' + " & DEL /F /Q /A:A " + '"' + "%X" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();
               folder_Removed = @"Windows\WinSxS";
               // With the kept items held in EXPERIMENTAL, the whole Windows\WinSxS tree is taken
               // over and removed by RD /S /Q. Every folder and manifest not moved out by the
               // steps above is deleted here.
               Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + "" + @"" + WR8_MountFolder + @"" + @"\" + @"" + folder_Removed + @"" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + WR8_MountFolder + @"" + @"\" + @"" + folder_Removed + @"" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + @"" + WR8_MountFolder + @"" + @"\" + @"" + folder_Removed + @"" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();
               // MOVE renames EXPERIMENTAL to Windows\WinSxS, which RD has just removed. The
               // scratch folder, with its kept components and its InstallTemp, Manifests and
               // Catalogs subfolders, becomes the component store.
               Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + WR8_MountFolder + @"" + @"\" + @"" + folder_Removed + @"" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + WR8_MountFolder + @"" + @"\" + @"" + folder_Removed + @"" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + @"" + WR8_MountFolder + @"" + @"\" + @"EXPERIMENTAL" + @"" + '"' + " " + '"' + @"" + WR8_MountFolder + @"" + @"\" + @"Windows" + @"" + @"\" + @"WinSxS" + @"" + '"';
               Remove_Process.Start(); Remove_Process.WaitForExit();
               //DELETE THE EXPERIMENTAL FOLDER
               if (Directory.Exists(@"" + WR8_MountFolder + @"\EXPERIMENTAL")) { Directory.Delete(@"" + WR8_MountFolder + @"\EXPERIMENTAL", true); }

               //start the next EXPERT cleanup (boot mounting), if selected in settings.
               if (ActivateBootMount.Checked == true)
               {
                   //Mounting
                   Reg_BootMount();
                   //Folders
                   if (Directory.Exists(@"" + WR8_MountBootFolder + @"\EXPERIMENTAL")) { Directory.Delete(@"" + WR8_MountBootFolder + @"\EXPERIMENTAL", true); }
                   // A fresh EXPERIMENTAL is created under WR8_MountBootFolder after
                   // Reg_BootMount, which is called first because the registry steps below address
                   // HKLM\WR8_Boot_Software. Only Manifests is created here, not InstallTemp or
                   // Catalogs, so the rebuilt boot store holds just the folders and files moved
                   // into it.
                   Directory.CreateDirectory(@"" + WR8_MountBootFolder + @"\EXPERIMENTAL");
                   Directory.CreateDirectory(@"" + WR8_MountBootFolder + @"\EXPERIMENTAL\Manifests");

                   component_Removed = "windows.common-controls";
                   folder_Removed = @"Windows\WinSxS";
                   // windows.common-controls is the only component whose folders are moved whole
                   // in the boot image, and this grant includes Users. Every other boot component
                   // keeps at most its manifests and its Winners keys.
                   Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('DIR /A:D /B /S " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " ^| findstr /C:" + '"' + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent &  MOVE /Y " + '"' + "%X" + '"' + " " + '"' + @"" + WR8_MountBootFolder + @"\EXPERIMENTAL" + '"';
                   Remove_Process.Start(); Remove_Process.WaitForExit();

                   component_Removed = "windows.c..-controls.resources";
                   folder_Removed = @"Windows\WinSxS\Manifests";
                   // Manifests of the resources variant are kept by WHERE, although no resources
                   // folder is moved in the boot image.
                   Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + "%X" + '"' + " " + '"' + @"" + WR8_MountBootFolder + @"\EXPERIMENTAL\Manifests" + '"';
                   Remove_Process.Start(); Remove_Process.WaitForExit();

                   component_Removed = "amd64_microsoft.windows.c..-controls.resources";
                   folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                   // As in the image, the resources keys must also contain the lower-cased
                   // Language_Extract, and the filter has no leading asterisk. Resources keys
                   // without that text are not exported and are lost when the boot Winners key is
                   // deleted.
                   Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + component_Removed + "*" + Language_Extract.ToLower() + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
                   Remove_Process.Start(); Remove_Process.WaitForExit();

                   component_Removed = "x86_microsoft.windows.c..-controls.resources";
                   folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                   Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + component_Removed + "*" + Language_Extract.ToLower() + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
                   Remove_Process.Start(); Remove_Process.WaitForExit();


                   component_Removed = "windows.common-controls";
                   folder_Removed = @"Windows\WinSxS\Manifests";
                   // The common-controls manifests are moved to sit beside the common-controls
                   // folders moved at the start of the boot steps.
                   Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + "%X" + '"' + " " + '"' + @"" + WR8_MountBootFolder + @"\EXPERIMENTAL\Manifests" + '"';
                   Remove_Process.Start(); Remove_Process.WaitForExit();

                   component_Removed = "amd64_microsoft.windows.common-controls";
                   folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                   // From here the boot Winners filters are the component name followed by a
                   // single asterisk, while the image filters put asterisks on both sides.
                   Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
                   Remove_Process.Start(); Remove_Process.WaitForExit();

                   component_Removed = "x86_microsoft.windows.common-controls";
                   folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                   Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
                   Remove_Process.Start(); Remove_Process.WaitForExit();

                   //--Shell--

                   component_Removed = "windows.i..utomation.proxystub";
                   folder_Removed = @"Windows\WinSxS\Manifests";
                   // The boot shell components keep only their manifests and keys, as in the
                   // image.
                   Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + "%X" + '"' + " " + '"' + @"" + WR8_MountBootFolder + @"\EXPERIMENTAL\Manifests" + '"';
                   Remove_Process.Start(); Remove_Process.WaitForExit();

                   component_Removed = "amd64_microsoft.windows.i..utomation.proxystub";
                   folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                   Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
                   Remove_Process.Start(); Remove_Process.WaitForExit();

                   component_Removed = "x86_microsoft.windows.i..utomation.proxystub";
                   folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                   Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
                   Remove_Process.Start(); Remove_Process.WaitForExit();

                   component_Removed = "windows.isolationautomation";
                   folder_Removed = @"Windows\WinSxS\Manifests";
                   Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + "%X" + '"' + " " + '"' + @"" + WR8_MountBootFolder + @"\EXPERIMENTAL\Manifests" + '"';
                   Remove_Process.Start(); Remove_Process.WaitForExit();

                   component_Removed = "amd64_microsoft.windows.isolationautomation";
                   folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                   // isolationautomation keys in the boot registry use the same trailing-asterisk
                   // filter.
                   Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
                   Remove_Process.Start(); Remove_Process.WaitForExit();

                   component_Removed = "x86_microsoft.windows.isolationautomation";
                   folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                   Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
                   Remove_Process.Start(); Remove_Process.WaitForExit();

                   component_Removed = "windows.systemcompatible";
                   folder_Removed = @"Windows\WinSxS\Manifests";
                   Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + '"' + " " + '"' + "*" + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + "%X" + '"' + " " + '"' + @"" + WR8_MountBootFolder + @"\EXPERIMENTAL\Manifests" + '"';
                   Remove_Process.Start(); Remove_Process.WaitForExit();

                   component_Removed = "amd64_microsoft.windows.systemcompatible";
                   folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                   // systemcompatible keys follow the same pattern for the boot registry.
                   Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
                   Remove_Process.Start(); Remove_Process.WaitForExit();

                   component_Removed = "x86_microsoft.windows.systemcompatible";
                   folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                   Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
                   Remove_Process.Start(); Remove_Process.WaitForExit();

                   //GDIPLUS:

                   tempFolderContents = Directory.GetFiles(@"" + WR8_MountBootFolder + @"\Windows\WinSxS\Manifests\", "*windows.gdiplus_*_1.1.9600*");
                   // The boot gdiplus search prefers 1.1.9600 and falls back to 1.0.9600, as in
                   // the image, but each loop moves only the manifest. The gdiplus component
                   // folder is not moved, so it goes when the boot WinSxS is removed.
                   enumerator3 = tempFolderContents.GetEnumerator();
                   int bootGdiplusManifestCount = tempFolderContents.Length;
                   if (bootGdiplusManifestCount > 0)
                   {
                       while (enumerator3.MoveNext())
                       {
                           tempPath3 = (string)enumerator3.Current;
                           // The prefix removed is the boot folder's, matching the folder string
                           // passed to GetFiles. The name is then used only to rebuild the same
                           // manifest path for the move.
                           tempName3 = @"" + tempPath3.ToString().Replace(@"" + WR8_MountBootFolder + @"\Windows\WinSxS\Manifests\", "").Replace(".manifest", "") + @"";

                           folder_Removed = @"" + WR8_MountBootFolder + @"\Windows\WinSxS\Manifests\" + tempName3 + ".manifest";
                           // Only the manifest is moved, to the boot EXPERIMENTAL\Manifests. There
                           // is no folder move in this loop.
                           Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + @"" + folder_Removed + @"" + '"' + " " + '"' + @"" + WR8_MountBootFolder + @"\EXPERIMENTAL\Manifests" + '"';
                           Remove_Process.Start(); Remove_Process.WaitForExit();
                       }
                   }

                   else
                   {
                       bootGdiplusManifestCount = 0;
                       // Fallback to 1.0.9600 when no 1.1.9600 manifest exists in the boot image.
                       // If neither pattern matches, no gdiplus manifest is kept.
                       tempFolderContents = Directory.GetFiles(@"" + WR8_MountBootFolder + @"\Windows\WinSxS\Manifests\", "*windows.gdiplus_*_1.0.9600*");
                       enumerator3 = tempFolderContents.GetEnumerator();
                       bootGdiplusManifestCount = tempFolderContents.Length;
                       if (bootGdiplusManifestCount > 0)
                       {
                           while (enumerator3.MoveNext())
                           {
                               tempPath4 = (string)enumerator3.Current;
                               tempName4 = @"" + tempPath4.ToString().Replace(@"" + WR8_MountBootFolder + @"\Windows\WinSxS\Manifests\", "").Replace(".manifest", "") + @"";

                               folder_Removed = @"" + WR8_MountBootFolder + @"\Windows\WinSxS\Manifests\" + tempName4 + ".manifest";
                               Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + @"" + folder_Removed + @"" + '"' + " " + '"' + @"" + WR8_MountBootFolder + @"\EXPERIMENTAL\Manifests" + '"';
                               Remove_Process.Start(); Remove_Process.WaitForExit();
                           }
                       }
                   }

                   component_Removed = "amd64_microsoft.windows.gdiplus";
                   folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                   // gdiplus keys in the boot registry are exported whatever version the search
                   // kept, since the filter names none.
                   Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
                   Remove_Process.Start(); Remove_Process.WaitForExit();

                   component_Removed = "x86_microsoft.windows.gdiplus";
                   folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                   Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
                   Remove_Process.Start(); Remove_Process.WaitForExit();


                   //--Servicing Stack--

                   tempFolderContents = Directory.GetFiles(@"" + WR8_MountBootFolder + @"\Windows\WinSxS\Manifests\", "*windows-servicingstack_*_6.3.9600*");
                   // Boot servicing stack manifests are matched on 6.3.9600, as for the image,
                   // and only the manifests are moved. No DLLs are deleted in the
                   // boot image.
                   enumerator3 = tempFolderContents.GetEnumerator();
                   int bootServicingStackManifestCount = tempFolderContents.Length;
                   // When no servicing stack manifest matches, nothing is moved, and the two
                   // Winners exports below still run.
                   if (bootServicingStackManifestCount > 0)
                   {
                       while (enumerator3.MoveNext())
                       {
                           tempPath3 = (string)enumerator3.Current;
                           tempName3 = @"" + tempPath3.ToString().Replace(@"" + WR8_MountBootFolder + @"\Windows\WinSxS\Manifests\", "").Replace(".manifest", "") + @"";

                           folder_Removed = @"" + WR8_MountBootFolder + @"\Windows\WinSxS\Manifests\" + tempName3 + ".manifest";
                           // Each matching servicing stack manifest goes to the boot
                           // EXPERIMENTAL\Manifests.
                           Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + @"" + folder_Removed + @"" + '"' + " " + '"' + @"" + WR8_MountBootFolder + @"\EXPERIMENTAL\Manifests" + '"';
                           Remove_Process.Start(); Remove_Process.WaitForExit();
                       }
                   }

                   component_Removed = "amd64_microsoft-windows-servicingstack_";
                   folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                   // The underscore after servicingstack in the filter matches the image filter's
                   // rule.
                   Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
                   Remove_Process.Start(); Remove_Process.WaitForExit();

                   component_Removed = "x86_microsoft-windows-servicingstack_";
                   folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                   Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('REG QUERY " + '"' + folder_Removed + '"' + " /S /K /F " + '"' + component_Removed + "*" + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG EXPORT " + '"' + "%X" + '"' + " " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"' + " /Y & ATTRIB +H " + '"' + WR8_MountBootFolder + @"\EXPERIMENTAL\%~nxX.reg" + '"';
                   Remove_Process.Start(); Remove_Process.WaitForExit();


                   //TAKE OWN & ALLOW:
                   folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                   // Same take-over of the boot Winners tree as for the image, covering keys that
                   // no export reached.
                   Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot reg -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + folder_Removed + @"" + '"' + " -ot reg -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent";
                   Remove_Process.Start(); Remove_Process.WaitForExit();
                   // The boot Winners key is deleted only after all boot exports have finished,
                   // and before they are imported back.
                   Remove_Process.StartInfo.Arguments = @"/C REG DELETE " + '"' + @"" + folder_Removed + @"" + '"' + " /F";
                   Remove_Process.Start(); Remove_Process.WaitForExit();

                   component_Removed = ".reg";
                   folder_Removed = @"EXPERIMENTAL";
                   // Every .reg file under the boot EXPERIMENTAL is imported and then deleted,
                   // which restores only the exported boot keys.
                   Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '"' + "tokens=" + '*' + " delims= " + '"' + " %X IN ('WHERE /r " + '"' + WR8_MountBootFolder + @"\" + folder_Removed + @"" + '"' + " " + '"' + "*" + component_Removed + '"' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + "%X" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -ace " + '"' + "n:S-1-5-32-545;p:full" + '"' + " -rec cont_obj -silent & REG IMPORT " + '"' + "%X" + '"' + " & DEL /F /Q /A:A " + '"' + "%X" + '"';
                   Remove_Process.Start(); Remove_Process.WaitForExit();
                   folder_Removed = @"Windows\WinSxS";
                   // The boot WinSxS tree is removed whole. Anything not moved into the boot
                   // EXPERIMENTAL, such as the gdiplus folders, is gone after this line.
                   Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + "" + @"" + WR8_MountBootFolder + @"" + @"\" + @"" + folder_Removed + @"" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + WR8_MountBootFolder + @"" + @"\" + @"" + folder_Removed + @"" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & RD /S /Q " + '"' + @"" + WR8_MountBootFolder + @"" + @"\" + @"" + folder_Removed + @"" + '"';
                   Remove_Process.Start(); Remove_Process.WaitForExit();
                   // The boot EXPERIMENTAL is renamed into Windows\WinSxS and becomes the boot
                   // image's component store.
                   Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + WR8_MountBootFolder + @"" + @"\" + @"" + folder_Removed + @"" + '"' + " -ot file -actn setowner -ownr " + '"' + "n:S-1-5-32-544" + '"' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '"' + @"" + WR8_MountBootFolder + @"" + @"\" + @"" + folder_Removed + @"" + '"' + " -ot file -actn ace -ace " + '"' + "n:S-1-5-32-544;p:full" + '"' + " -rec cont_obj -silent & MOVE /Y " + '"' + @"" + WR8_MountBootFolder + @"" + @"\" + @"EXPERIMENTAL" + @"" + '"' + " " + '"' + @"" + WR8_MountBootFolder + @"" + @"\" + @"Windows" + @"" + @"\" + @"WinSxS" + @"" + '"';
                   Remove_Process.Start(); Remove_Process.WaitForExit();
                   //DELETE THE EXPERIMENTAL FOLDER
                   if (Directory.Exists(@"" + WR8_MountBootFolder + @"\EXPERIMENTAL")) { Directory.Delete(@"" + WR8_MountBootFolder + @"\EXPERIMENTAL", true); }
               }

               // Close frees the resources held by Remove_Process once every step has run. An
               // exception anywhere above jumps to the catch and skips this call.
               Remove_Process.Close();

           }
           catch (Exception)
           {
               // Any exception from the directory calls, GetFiles, ToLower or Process.Start
               // arrives here, its details are dropped, and RemoverApply_Error is called. Steps
               // after the failing one are skipped, so whatever was already moved, deleted or
               // exported stays as it is.
               RemoverApply_Error();
           }
           //End of Optimizations in EXPERT
           bGW_RemoverApply.ReportProgress(totalCompo);
       }
       
    }
}
