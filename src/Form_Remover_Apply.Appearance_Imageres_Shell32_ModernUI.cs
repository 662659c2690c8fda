/*
 * Two of these methods replace a system DLL inside the Windows image mounted at WR8_MountFolder.
 * The other two write one Explorer Accent DWORD under HKEY_LOCAL_MACHINE\WR8_Default, picked from
 * a fixed table of two-digit codes. All four read their input from attribute index 3 of the XML
 * element at index i in Xml_Temp_BelraTro_List, so the caller must set i before each call. Work is
 * done by giving cmd-style /C argument strings to the shared Remove_Process and waiting for each
 * run to exit before the next, so steps never overlap. Exceptions go to RemoverApply_Error, and
 * each method ends by reporting totalCompo through bGW_RemoverApply.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        //*******************************************************************************************************************
        // APPEARANCE
        //*******************************************************************************************************************
        void Appearance_Imageres()
        {
            // Holds the caught exception text locally. RemoverApply_Error is called without
            // arguments, so this string is not passed to it.
            string errorMessage = null;

            // Anything that throws in this block lands in the catch below. That includes a null
            // node when i, or attribute position 3, is out of range, because the XmlNodeList and
            // attribute-collection indexers return null instead of throwing, and the following
            // InnerText access then fails.
            try
            {
                //imageres.dll
                if (File.Exists(@"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + @""))
                {
                    // Reached only when attribute 3 holds the path of an existing replacement
                    // file. Otherwise the image is left untouched and only progress is reported.
                    // The attribute is read by position, so reordering the element's attributes in
                    // the XML changes what is read.
                    component_Removed = @"imageres.dll";
                    // Relative to WR8_MountFolder. The command below joins them with a backslash,
                    // so a mount folder of D:\Mount gives the search root
                    // D:\Mount\Windows\System32.
                    folder_Removed = @"Windows\System32";
                    // FOR /F runs WHERE /r, which lists every file named exactly imageres.dll
                    // anywhere under that System32 tree. tokens=* keeps each whole line, so paths
                    // with spaces survive. For each path it runs SetACL to make the well-known
                    // Administrators SID S-1-5-32-544 the owner, then SetACL again to grant that
                    // group full control, then DEL /F /Q. Ownership is set before the ACE and both
                    // before DEL, and /A:A limits the delete to files that carry the archive
                    // attribute.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + @"" + '\u0022' + " " + '\u0022' + component_Removed + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + @"%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + @"n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + @"%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + @"n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022'
                    + @"%X" + '\u0022';
                    // The same Process object is reused for every step in this class. Only
                    // Arguments is rewritten here, so FileName and the other StartInfo settings
                    // come from wherever the object was set up.
                    Remove_Process.Start();
                    // Waiting is what orders the two steps: every old copy must be gone before
                    // COPY writes the new file under the same name.
                    Remove_Process.WaitForExit();

                    // These class fields now hold the replacement's source path and System32. The
                    // COPY line below builds its own strings from the attribute and the mount
                    // folder.
                    component_Removed = @"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "";
                    folder_Removed = @"Windows\System32";
                    // Copies the replacement to the root of the image's System32 under the fixed
                    // name imageres.dll. Only that one location is refilled, even if the search
                    // above removed same-named files in subfolders. Example: attribute 3 =
                    // C:\Themes\imageres.dll and mount folder D:\Mount give COPY
                    // "C:\Themes\imageres.dll" "D:\Mount\Windows\System32\imageres.dll".
                    Remove_Process.StartInfo.Arguments = @"/C COPY " + '\u0022' + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + '\u0022' + " " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + @"\imageres.dll" + '\u0022';
                    Remove_Process.Start();
                    // Blocks the background worker until the copy ends, so the progress report
                    // below comes after the file is in place.
                    Remove_Process.WaitForExit();

                    // Close frees the finished run. Later Start calls in this class reuse the same
                    // object after setting new Arguments.
                    Remove_Process.Close();
                }
                // Runs whether or not the file existed, so the object is closed on both paths.
                // When the file existed, this is its second Close.
                Remove_Process.Close();
            }
            catch (System.Exception ex)
            {
                // Only the message is kept; the exception object itself goes no further than this
                // block.
                errorMessage = ex.Message;
                // Takes no parameters, so whatever it reports must come from class state, not from
                // this exception.
                RemoverApply_Error();
            }
            // Sits outside the try, so progress is reported alike after success, a missing
            // replacement file, or a handled error. totalCompo is passed as the percent value, and
            // anything thrown by this call is not caught here.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        //*******************************************************************************************************************
        // APPEARANCE
        //*******************************************************************************************************************
        void Appearance_Shell32()
        {
            // Kept for the catch below, mirroring Appearance_Imageres.
            string errorMessage = null;

            try
            {
                //Shell32.dll
                if (File.Exists(@"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + @""))
                {
                    // Same delete-then-copy sequence as Appearance_Imageres, applied to
                    // shell32.dll. It is skipped entirely when the attribute-3 path does not
                    // exist.
                    component_Removed = @"shell32.dll";
                    folder_Removed = @"Windows\System32";
                    // Windows file names are matched case-insensitively, so this lowercase search
                    // and the Shell32.dll destination below refer to the same file. Every match
                    // under the System32 tree gets the ownership change, the full-control ACE and
                    // the delete.
                    Remove_Process.StartInfo.Arguments = @"/C FOR /F " + '\u0022' + "tokens=* delims= " + '\u0022' + " %X IN ('WHERE /r " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + @"" + '\u0022' + " " + '\u0022' + component_Removed + '\u0022' + "') DO " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + @"%X" + '\u0022' + " -ot file -actn setowner -ownr " + '\u0022' + @"n:S-1-5-32-544" + '\u0022' + " -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + '\u0022' + @"%X" + '\u0022' + " -ot file -actn ace -ace " + '\u0022' + @"n:S-1-5-32-544;p:full" + '\u0022' + " -rec cont_obj -silent & DEL /F /Q /A:A " + '\u0022'
                    + @"%X" + '\u0022';
                    Remove_Process.Start();
                    // Must finish before the COPY starts, so the old file is gone before the new
                    // one takes its name.
                    Remove_Process.WaitForExit();

                    //Shell32.dll
                    component_Removed = @"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "";
                    // Still relative to WR8_MountFolder. The copy target is built from it directly
                    // below.
                    folder_Removed = @"Windows\System32";
                    // Whatever the source file is called, it is stored as Shell32.dll at the root
                    // of the image's System32.
                    Remove_Process.StartInfo.Arguments = @"/C COPY " + '\u0022' + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + '\u0022' + " " + '\u0022' + WR8_MountFolder + @"\" + folder_Removed + @"\Shell32.dll" + '\u0022';
                    Remove_Process.Start();
                    // The copy completes before Close and before progress is reported.
                    Remove_Process.WaitForExit();

                    // This is the only Close in this method, and it runs only when the file
                    // existed. When the file is missing, no process is started here.
                    Remove_Process.Close();
                }
            }
            catch (System.Exception ex)
            {
                // Same handling as the other methods: the text is kept locally and the handler is
                // called with no arguments.
                errorMessage = ex.Message;
                RemoverApply_Error();
            }
            // Reported whether the file was replaced, missing or failed, so the caller's progress
            // advances in every case.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        //*******************************************************************************************************************
        // APPEARANCE
        //*******************************************************************************************************************
        void Appearance_ModernUIBackground()
        {
            // Set only if a command fails to start or the XML lookup throws.
            string errorMessage = null;

            // Attribute 3 is compared as an exact, case-sensitive string against the codes "01" to
            // "20". A value such as "1", " 01" or "21" matches nothing: no REG command runs, and
            // progress is still reported.
            try
            {
                // The checks are separate ifs, not else-ifs, and each one reads the attribute
                // again. Because all twenty codes differ, at most one block runs.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "01")
                {
                    // REG ADD /F overwrites MotionAccentId_v1.00 without prompting and creates the
                    // Accent key path if needed. The path sits under
                    // HKEY_LOCAL_MACHINE\WR8_Default, so that node must already exist in the
                    // registry for the value to land there. Example: code "01" stores 0x000000dd.
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "MotionAccentId_v1.00" + '\u0022' + " /T REG_DWORD /D 0x000000dd";
                    Remove_Process.Start();
                    // The write finishes before Close, so the value is in place when the method
                    // returns.
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "02")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "MotionAccentId_v1.00" + '\u0022' + " /T REG_DWORD /D 0x000000d7";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "03")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "MotionAccentId_v1.00" + '\u0022' + " /T REG_DWORD /D 0x000000de";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "04")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "MotionAccentId_v1.00" + '\u0022' + " /T REG_DWORD /D 0x000000dc";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "05")
                {
                    // The stored values do not follow code order ("01" gives dd, "02" gives d7,
                    // "05" gives d6). Each code's mapping therefore has to be changed on its own
                    // line.
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "MotionAccentId_v1.00" + '\u0022' + " /T REG_DWORD /D 0x000000d6";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "06")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "MotionAccentId_v1.00" + '\u0022' + " /T REG_DWORD /D 0x000000d8";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "07")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "MotionAccentId_v1.00" + '\u0022' + " /T REG_DWORD /D 0x000000ca";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "08")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "MotionAccentId_v1.00" + '\u0022' + " /T REG_DWORD /D 0x000000cb";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "09")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "MotionAccentId_v1.00" + '\u0022' + " /T REG_DWORD /D 0x000000d2";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "10")
                {
                    // Example trace: attribute "10" fails the nine comparisons above, matches
                    // here, and the ten checks below are still evaluated but all fail.
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "MotionAccentId_v1.00" + '\u0022' + " /T REG_DWORD /D 0x000000d1";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "11")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "MotionAccentId_v1.00" + '\u0022' + " /T REG_DWORD /D 0x000000c8";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "12")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "MotionAccentId_v1.00" + '\u0022' + " /T REG_DWORD /D 0x000000d5";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "13")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "MotionAccentId_v1.00" + '\u0022' + " /T REG_DWORD /D 0x000000cd";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "14")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "MotionAccentId_v1.00" + '\u0022' + " /T REG_DWORD /D 0x000000d0";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "15")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "MotionAccentId_v1.00" + '\u0022' + " /T REG_DWORD /D 0x000000c9";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "16")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "MotionAccentId_v1.00" + '\u0022' + " /T REG_DWORD /D 0x000000cc";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "17")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "MotionAccentId_v1.00" + '\u0022' + " /T REG_DWORD /D 0x000000d4";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "18")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "MotionAccentId_v1.00" + '\u0022' + " /T REG_DWORD /D 0x000000ce";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "19")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "MotionAccentId_v1.00" + '\u0022' + " /T REG_DWORD /D 0x000000d9";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "20")
                {
                    // "20" is the last code handled. Any other value falls through to the progress
                    // report with the registry unchanged.
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "MotionAccentId_v1.00" + '\u0022' + " /T REG_DWORD /D 0x000000db";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
            }
            catch (System.Exception ex)
            {
                // Catches failures from any of the twenty blocks; at most one block ran before the
                // error.
                errorMessage = ex.Message;
                RemoverApply_Error();
            }
            // Called once per invocation, however many codes were compared.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        //*******************************************************************************************************************
        // APPEARANCE
        //*******************************************************************************************************************
        void Appearance_ModernUIColorAccent()
        {
            // Same role as in the other methods.
            string errorMessage = null;

            try
            {
                // Same pattern as Appearance_ModernUIBackground, but this method writes the
                // AccentColor DWORD and recognizes only "01" to "18". So "19" and "20", valid for
                // the background, write nothing here.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "01")
                {
                    // Written to the same Accent key, under HKEY_LOCAL_MACHINE\WR8_Default, that
                    // Appearance_ModernUIBackground uses. /F replaces any existing AccentColor
                    // without a prompt.
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "AccentColor" + '\u0022' + " /T REG_DWORD /D 0xff5e5e59";
                    Remove_Process.Start();
                    // Waits for REG to exit so the write completes before the method returns.
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "02")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "AccentColor" + '\u0022' + " /T REG_DWORD /D 0xff747678";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "03")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "AccentColor" + '\u0022' + " /T REG_DWORD /D 0xff2100be";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "04")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "AccentColor" + '\u0022' + " /T REG_DWORD /D 0xff0000bc";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "05")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "AccentColor" + '\u0022' + " /T REG_DWORD /D 0xff0000d5";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "06")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "AccentColor" + '\u0022' + " /T REG_DWORD /D 0xff0052e2";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "07")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "AccentColor" + '\u0022' + " /T REG_DWORD /D 0xff0071bc";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "08")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "AccentColor" + '\u0022' + " /T REG_DWORD /D 0xff0079ae";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "09")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "AccentColor" + '\u0022' + " /T REG_DWORD /D 0xff007b31";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "10")
                {
                    // Example trace: an element whose attribute 3 is "10" fails the nine
                    // comparisons above, matches here and stores 0xff007f00 under AccentColor,
                    // then fails the remaining eight.
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "AccentColor" + '\u0022' + " /T REG_DWORD /D 0xff007f00";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "11")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "AccentColor" + '\u0022' + " /T REG_DWORD /D 0xff4f8200";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "12")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "AccentColor" + '\u0022' + " /T REG_DWORD /D 0xff827f00";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "13")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "AccentColor" + '\u0022' + " /T REG_DWORD /D 0xffc67500";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "14")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "AccentColor" + '\u0022' + " /T REG_DWORD /D 0xffda4d00";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "15")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "AccentColor" + '\u0022' + " /T REG_DWORD /D 0xffce2f60";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "16")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "AccentColor" + '\u0022' + " /T REG_DWORD /D 0xffd50094";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "17")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "AccentColor" + '\u0022' + " /T REG_DWORD /D 0xff7200ee";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
                // "18" is the final entry; there is no default branch, so an unlisted code leaves
                // AccentColor as it was.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "18")
                {
                    Remove_Process.StartInfo.Arguments = @"/C REG ADD " + '\u0022' + @"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Accent" + '\u0022' + " /F /V " + '\u0022' + "AccentColor" + '\u0022' + " /T REG_DWORD /D 0xffa500f9";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();

                    Remove_Process.Close();
                }
            }
            catch (System.Exception ex)
            {
                // The message is stored only locally, as in the other methods.
                errorMessage = ex.Message;
                RemoverApply_Error();
            }
            // Outside the try, so the caller sees progress even when no code matched or a command
            // failed to start.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

    }
}
