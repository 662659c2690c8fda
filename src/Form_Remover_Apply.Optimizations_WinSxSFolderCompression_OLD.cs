/*
 * Rebuilds or compresses the Windows\WinSxS folder inside the image mounted at WR8_MountFolder,
 * and also the one at WR8_MountBootFolder when ActivateBootMount is checked. Both methods drive
 * the shared Remove_Process object. Each step writes a cmd /C command line into
 * StartInfo.Arguments, starts it, and waits for it to exit before building the next one, so the
 * steps run strictly in sequence. OLD gathers chosen component folders and subfolders in an
 * EXPERIMENTAL staging folder, deletes WinSxS, and renames the staging folder to WinSxS.
 * Optimizations_EXPERT_WinSxSFolderCompression keeps every file: it saves the ACLs, takes
 * ownership, NTFS-compresses the tree, then restores owner and ACLs while reporting step n of 7 or
 * 14.
 */
#region Вспомогательные функции (Usings Items)
using System;
using System.IO;
using System.Windows.Forms;
#endregion

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region InnerDef [Компиляция и выброс] (Old BelraTro)
        /// <summary>
        /// Replaces WinSxS with a reduced copy. Only the component folders whose full path contains
        /// one of six names, plus six named subfolders, are moved into EXPERIMENTAL. Everything
        /// else goes with WinSxS, and EXPERIMENTAL then takes its place. The boot image keeps only
        /// two of these items. The moves must run before the delete, or nothing is kept.
        /// </summary>
        private void OLD()
        {

            // Удаление первое!
            if (Directory.Exists(WR8_MountFolder + @"\EXPERIMENTAL"))
            {
                // The recursive delete clears anything left from an earlier run, so the final
                // rename carries only what this run moves in.
                Directory.Delete(WR8_MountFolder + @"\EXPERIMENTAL", true);
            }
            // The staging folder must exist before the moves. A folder MOVEd onto an existing
            // directory is placed inside it under its own name, and the component moves below
            // depend on that.
            Directory.CreateDirectory(WR8_MountFolder + @"\EXPERIMENTAL");

            // component_Removed and folder_Removed are members rather than locals. Each block sets
            // both before building its command line, so the values from the previous block never
            // leak into the next one.
            component_Removed = "vc80.crt"; // Папка
            folder_Removed = "Windows\\WinSxS";

            // DIR /A:D /B /S lists every directory under WinSxS as a bare full path. findstr /C:
            // keeps only the lines that contain component_Removed, and the pipe is written as ^|
            // so it runs inside the FOR's own command. For each path %X, SetACL.exe sets the owner
            // and then grants full access recursively (-rec cont_obj). MOVE /Y then puts the
            // folder into EXPERIMENTAL. The & separator runs the next command even if the previous
            // one failed.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & MOVE /Y ""%X"" """ + WR8_MountFolder + @"\EXPERIMENTAL""";
            Remove_Process.Start();
            // WaitForExit keeps this block from overlapping the next one, which reuses the same
            // process object and rewrites its Arguments.
            Remove_Process.WaitForExit();

            // Same search-and-move pattern as above; only the substring matched against the
            // directory paths changes.
            component_Removed = "vc90.crt"; // Папка
            folder_Removed = "Windows\\WinSxS";

            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent &  MOVE /Y ""%X"" """ + WR8_MountFolder + @"\EXPERIMENTAL""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The search text is passed to findstr exactly as written here.
            component_Removed = "windows.c..-controls.resources"; // Папка
            folder_Removed = "Windows\\WinSxS";

            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent &  MOVE /Y ""%X"" """ + WR8_MountFolder + @"\EXPERIMENTAL""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            component_Removed = "windows.common-controls"; // Папка
            folder_Removed = "Windows\\WinSxS";

            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent &  MOVE /Y ""%X"" """ + WR8_MountFolder + @"\EXPERIMENTAL""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The trailing underscore narrows the match to paths where this text is followed by an
            // underscore.
            component_Removed = "windows.gdiplus_"; // Папка
            folder_Removed = "Windows\\WinSxS";

            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent &  MOVE /Y ""%X"" """ + WR8_MountFolder + @"\EXPERIMENTAL""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Last of the six substring searches. After it, EXPERIMENTAL holds every matching
            // component folder from the main image.
            component_Removed = "windows-servicingstack_"; // Папка
            folder_Removed = "Windows\\WinSxS";

            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent &  MOVE /Y ""%X"" """ + WR8_MountFolder + @"\EXPERIMENTAL""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Folder (Deep subfolder): Папка
            folder_Removed = "Windows\\WinSxS\\Backup";
            // Named subfolders are handled without a search. Ownership and full access are granted
            // on the folder itself, recursively, and it is moved to EXPERIMENTAL\Backup. That
            // destination does not exist yet, so MOVE gives the folder that path rather than
            // nesting it.
            Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & MOVE /Y """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + WR8_MountFolder + @"\EXPERIMENTAL\Backup""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Folder (Deep subfolder): Папка
            folder_Removed = "Windows\\WinSxS\\Catalogs";
            // Same three-step pattern for Catalogs, moved to EXPERIMENTAL\Catalogs.
            Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & MOVE /Y """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + WR8_MountFolder + @"\EXPERIMENTAL\Catalogs""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Folder (Deep subfolder): Папка
            folder_Removed = "Windows\\WinSxS\\FileMaps";
            // Same pattern for FileMaps. If the source folder is missing, SetACL.exe and MOVE fail
            // inside cmd and the method carries on.
            Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & MOVE /Y """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + WR8_MountFolder + @"\EXPERIMENTAL\FileMaps""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Folder (Deep subfolder): Папка
            folder_Removed = "Windows\\WinSxS\\InstallTemp";
            Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & MOVE /Y """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + WR8_MountFolder + @"\EXPERIMENTAL\InstallTemp""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Folder (Deep subfolder): Папка
            folder_Removed = "Windows\\WinSxS\\ManifestCache";
            // Same pattern for ManifestCache, which keeps its own name under EXPERIMENTAL.
            Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & MOVE /Y """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + WR8_MountFolder + @"\EXPERIMENTAL\ManifestCache""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Folder (Deep subfolder): Папка
            folder_Removed = "Windows\\WinSxS\\Manifests";
            // Manifests is the last subfolder kept from the main image's WinSxS.
            Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & MOVE /Y """ + WR8_MountFolder + @"\" + folder_Removed + @""" """ + WR8_MountFolder + @"\EXPERIMENTAL\Manifests""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // Folder: Папка
            folder_Removed = "Windows\\WinSxS";

            // With everything to keep already moved out, the owner and full access are set on all
            // of WinSxS and it is removed with RD /S /Q. The RD appears twice in the same command
            // line, so the second pass acts on whatever the first one left.
            Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q """ + WR8_MountFolder + @"\" + folder_Removed + @""" & RD /S /Q """ + WR8_MountFolder + @"\" + folder_Removed + @"""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // MOVE /Y
            Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountFolder + @"\" + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & MOVE /Y """ + WR8_MountFolder + @"\EXPERIMENTAL"" """ + WR8_MountFolder + @"\Windows\WinSxS""";
            // The command just built renames EXPERIMENTAL to Windows\WinSxS. It depends on the RD
            // step having removed the old folder first, and its SetACL.exe calls still name the
            // WinSxS path.
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // The boot image gets a shorter version of the same rebuild. Only the
            // windows.common-controls folders and Manifests survive, in the same order: stage,
            // delete WinSxS, rename.
            if (ActivateBootMount.Checked)
            {
                // The boot image uses its own EXPERIMENTAL folder under WR8_MountBootFolder,
                // cleared and recreated for the same reason as in the main image.
                if (Directory.Exists(WR8_MountBootFolder + @"\EXPERIMENTAL"))
                {
                    Directory.Delete(WR8_MountBootFolder + @"\EXPERIMENTAL", true);
                }
                Directory.CreateDirectory(WR8_MountBootFolder + @"\EXPERIMENTAL");

                component_Removed = "windows.common-controls"; // Папка
                folder_Removed = "Windows\\WinSxS";

                // Same FOR /F search as for the main image, but DIR scans the boot image's WinSxS
                // and matches are moved into the boot staging folder.
                Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent &  MOVE /Y ""%X"" """ + WR8_MountBootFolder + @"\EXPERIMENTAL""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Folder (Deep subfolder): Папка
                folder_Removed = "Windows\\WinSxS\\Manifests";
                // Manifests is moved to EXPERIMENTAL\Manifests, a path that does not exist yet, so
                // the folder keeps its name.
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & MOVE /Y """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" """ + WR8_MountBootFolder + @"\EXPERIMENTAL\Manifests""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Folder: Папка
                folder_Removed = "Windows\\WinSxS";
                // Owner, access and the double RD /S /Q are applied to the boot image's WinSxS,
                // just as for the main image.
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & RD /S /Q """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" & RD /S /Q """ + WR8_MountBootFolder + @"\" + folder_Removed + @"""";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // MOVE /Y
                Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & MOVE /Y """ + WR8_MountBootFolder + @"\EXPERIMENTAL"" """ + WR8_MountBootFolder + @"\Windows\WinSxS""";
                // Runs the rename of the boot EXPERIMENTAL folder to Windows\WinSxS built just
                // above.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // If the rename left EXPERIMENTAL behind, it is deleted here together with
                // whatever it still holds.
                if (Directory.Exists(WR8_MountBootFolder + @"\EXPERIMENTAL"))
                {
                    Directory.Delete(WR8_MountBootFolder + @"\EXPERIMENTAL", true);
                }
            }

            // EXPERIMENTAL временная папка
            if (Directory.Exists(WR8_MountFolder + @"\EXPERIMENTAL"))
            {
                // Same cleanup for the main image. After a successful rename, EXPERIMENTAL no
                // longer exists and this check does nothing.
                Directory.Delete(WR8_MountFolder + @"\EXPERIMENTAL", true);
            }

            // Close releases the resources held by Remove_Process once every step has run.
            Remove_Process.Close();
        }

        /// <summary>
        /// Compresses WinSxS in place without deleting anything. The steps, in order: save all ACLs
        /// to WinSxS.acl, take ownership, grant the running account full control, compact every
        /// file, set the owner to TrustedInstaller, restore the saved ACLs, delete the .acl file.
        /// The order matters. Compression needs the rights granted just before it, and the ACL file
        /// must exist until the restore. When ActivateBootMount is checked, the boot image gets the
        /// same seven steps.
        /// </summary>
        private void Optimizations_EXPERT_WinSxSFolderCompression()
        {

            // totalSteps is only ever shown inside the status text as the "of" count, so a string
            // is enough.
            string totalSteps; // Всего
            totalSteps = null;

            try
            {
                totalSteps = "7";
                if (ActivateBootMount.Checked)
                {
                    // Fourteen is the main image's seven steps plus the boot image's seven,
                    // matching the labels 8 to 14 below.
                    totalSteps = "14";
                }

                // The status text strips "Remove - " from attribute 0 of the current list entry,
                // upper-cases the rest, then appends attribute 1 and the step counter. For
                // example, "Remove - Foo" with attribute 1 "Bar" shows "FOO --> Bar -  1 / 7".
                RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Xml_Temp_BelraTro_List[i].Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List[i].Attributes.Item(1).InnerText + @" -  1 / " + totalSteps + @"");

                // ACLS FROM WINSXS
                Remove_Process.StartInfo.Arguments = @"/C icacls """ + WR8_MountFolder + @"\Windows\WinSxS"" /save """ + WR8_MountFolder + @"\Windows\WinSxS.acl"" /t";
                // The command line saves the access rules of every item under WinSxS (/t) into
                // WinSxS.acl. The file sits beside WinSxS, not inside it, so the ownership, grant
                // and compress steps never touch it.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Xml_Temp_BelraTro_List[i].Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List[i].Attributes.Item(1).InnerText + @" -  2 / " + totalSteps + @"");

                // takeown
                Remove_Process.StartInfo.Arguments = @"/C takeown /f """ + WR8_MountFolder + @"\Windows\WinSxS"" /r";
                // takeown /r makes the running account the owner of every file and folder in the
                // tree. Without that, the grant in the next step could be refused on items it
                // cannot change.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Xml_Temp_BelraTro_List[i].Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List[i].Attributes.Item(1).InnerText + @" -  3 / " + totalSteps + @"");

                // icacls
                Remove_Process.StartInfo.Arguments = @"/C icacls """ + WR8_MountFolder + @"\Windows\WinSxS"" /grant ""%USERDOMAIN%\%USERNAME%"":(F) /t";
                // cmd expands %USERDOMAIN%\%USERNAME% when it runs, so full control goes to
                // whatever account the process runs under. /t applies the grant to the whole tree
                // so compact can rewrite every file.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Xml_Temp_BelraTro_List[i].Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List[i].Attributes.Item(1).InnerText + @" -  4 / " + totalSteps + @"");

                // compact
                Remove_Process.StartInfo.Arguments = @"/C compact /s:""" + WR8_MountFolder + @"\Windows\WinSxS"" /c /a /i *";
                // compact /c compresses. /s: recurses from the given folder, /a includes hidden
                // and system files, /i keeps going after errors, and * selects every name.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Xml_Temp_BelraTro_List[i].Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List[i].Attributes.Item(1).InnerText + @" -  5 / " + totalSteps + @"");

                // SetOwner TrustedInstaller
                Remove_Process.StartInfo.Arguments = @"/C icacls """ + WR8_MountFolder + @"\Windows\WinSxS"" /setowner ""NT SERVICE\TrustedInstaller"" /t";
                // The owner is set back to TrustedInstaller for every item before the saved access
                // rules are restored, since those rules are put back in a separate step.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Xml_Temp_BelraTro_List[i].Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List[i].Attributes.Item(1).InnerText + @" -  6 / " + totalSteps + @"");

                // restore WinSxS permissions from saved ACL output
                Remove_Process.StartInfo.Arguments = @"/C icacls """ + WR8_MountFolder + @"\Windows"" /restore """ + WR8_MountFolder + @"\Windows\WinSxS.acl""";
                // The restore targets the parent Windows folder, not WinSxS, matching how icacls
                // /save names the saved entries starting at WinSxS itself.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Xml_Temp_BelraTro_List[i].Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List[i].Attributes.Item(1).InnerText + @" -  7 / " + totalSteps + @"");

                // del
                Remove_Process.StartInfo.Arguments = @"/C DEL /F /Q /A:A """ + WR8_MountFolder + @"\Windows\WinSxS.acl""";
                // Deletes the temporary ACL file so it does not stay in the image. /A:A selects it
                // by the archive attribute.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // The boot image repeats the same seven steps on WR8_MountBootFolder, with the
                // status counter continuing from 8.
                if (ActivateBootMount.Checked)
                {
                    RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Xml_Temp_BelraTro_List[i].Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List[i].Attributes.Item(1).InnerText + @" -  8 / " + totalSteps + @"");

                    // ACLS FROM WINSXS
                    Remove_Process.StartInfo.Arguments = @"/C icacls """ + WR8_MountBootFolder + @"\Windows\WinSxS"" /save """ + WR8_MountBootFolder + @"\Windows\WinSxS.acl"" /t";
                    // Saves the boot image's WinSxS access rules to its own WinSxS.acl, separate
                    // from the main image's file.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Xml_Temp_BelraTro_List[i].Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List[i].Attributes.Item(1).InnerText + @" -  9 / " + totalSteps + @"");

                    // takeown
                    Remove_Process.StartInfo.Arguments = @"/C takeown /f """ + WR8_MountBootFolder + @"\Windows\WinSxS"" /r";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Xml_Temp_BelraTro_List[i].Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List[i].Attributes.Item(1).InnerText + @" - 10 / " + totalSteps + @"");

                    // icacls
                    Remove_Process.StartInfo.Arguments = @"/C icacls """ + WR8_MountBootFolder + @"\Windows\WinSxS"" /grant ""%USERDOMAIN%\%USERNAME%"":(F) /t";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Xml_Temp_BelraTro_List[i].Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List[i].Attributes.Item(1).InnerText + @" - 11 / " + totalSteps + @"");

                    // compact
                    Remove_Process.StartInfo.Arguments = @"/C compact /s:""" + WR8_MountBootFolder + @"\Windows\WinSxS"" /c /a /i *";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Xml_Temp_BelraTro_List[i].Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List[i].Attributes.Item(1).InnerText + @" - 12 / " + totalSteps + @"");

                    // SetOwner TrustedInstaller
                    Remove_Process.StartInfo.Arguments = @"/C icacls """ + WR8_MountBootFolder + @"\Windows\WinSxS"" /setowner ""NT SERVICE\TrustedInstaller"" /t";
                    // The boot image's owner is reset to TrustedInstaller before its saved rules
                    // are restored, in the same order as for the main image.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Xml_Temp_BelraTro_List[i].Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List[i].Attributes.Item(1).InnerText + @" - 13 / " + totalSteps + @"");

                    // restore WinSxS permissions from saved ACL output
                    Remove_Process.StartInfo.Arguments = @"/C icacls """ + WR8_MountBootFolder + @"\Windows"" /restore """ + WR8_MountBootFolder + @"\Windows\WinSxS.acl""";
                    // As in the main image, the restore runs against the parent Windows folder of
                    // the boot image.
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    RemoverApply_Status(Remover_Apply_Text_Number.Text, "" + Xml_Temp_BelraTro_List[i].Attributes.Item(0).InnerText.Replace("Remove - ", "").ToUpper() + " --> " + Xml_Temp_BelraTro_List[i].Attributes.Item(1).InnerText + @" - 14 / " + totalSteps + @"");

                    // del
                    Remove_Process.StartInfo.Arguments = @"/C DEL /F /Q /A:A """ + WR8_MountBootFolder + @"\Windows\WinSxS.acl""";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                }

                // Close is reached only when every step ran without throwing.
                Remove_Process.Close();
            }
            catch (Exception ex)
            {
                string error_msg;
                error_msg = "" + ex.Message + "";
                // Any exception stops the remaining steps and calls RemoverApply_Error. Whether or
                // not one occurred, progress is then reported with totalCompo after the try block.
                RemoverApply_Error();
            }

            // Как только окончится задание то будет:
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
    }
}
