/*
 * Applies appearance settings from the current selection to an offline Windows installation, one
 * setting per method, using registry writes and file replacements under WR8_MountFolder. Every
 * method reads the fourth attribute of node this.i in Xml_Temp_BelraTro_List, so the caller must
 * set i before calling. Each method then runs one or more command lines through the shared
 * Remove_Process, waiting for each to exit before building the next. Failures are caught and
 * passed to RemoverApply_Error. Progress is reported through bGW_RemoverApply with this.totalCompo
 * on every path, so the caller's progress count advances whether or not the setting was applied.
 */
using System;
using System.IO;

namespace BelraTro
{
    public partial class Form_Remover_Apply
    {
        /// <summary>
        /// Writes the StartColor DWORD under HKLM\WR8_Default\...\Explorer\Accent, chosen by the
        /// two-digit code "01" to "18" in attribute 3. The code-to-value table here is identical to
        /// the one in Appearance_ModernUIColorLogin, so keep the two in step when adding or
        /// changing a code. A code outside this set, or one written as "1" instead of "01", matches
        /// no branch: nothing is written, but progress is still reported.
        /// </summary>
        private void Appearance_ModernUIColorBackground()
        {
            Exception error = null;
            string errorMessage = null;

            try
            {
                // Attributes.Item(3) is the fourth attribute by position, not by name. Reordering
                // the attributes in the XML changes which value is read. If the node or that
                // attribute is missing, Item returns null, and reading InnerText throws into the
                // catch below.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "01")
                {
                    // REG ADD options: /F overwrites without prompting, /V names the value, /T
                    // sets the type, and /D gives the data. The process is closed after each run,
                    // and the next matching branch reuses the same StartInfo with new Arguments.
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T " + "REG_DWORD /D 0xff54534b";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                // The branches are separate ifs, not else-ifs, so every comparison is evaluated.
                // Because the codes are distinct, at most one branch runs for a given attribute
                // value.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "02")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T " + "REG_DWORD /D 0xff515457";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "03")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T " + "REG_DWORD /D 0xff2300cf";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "04")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T " + "REG_DWORD /D 0xff0000ac";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "05")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T " + "REG_DWORD /D 0xff0000c5";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "06")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T " + "REG_DWORD /D 0xff0045d3";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "07")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T " + "REG_DWORD /D 0xff007ecb";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "08")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T " + "REG_DWORD /D 0xff0086bd";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "09")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T " + "REG_DWORD /D 0xff006e1f";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "10")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T " + "REG_DWORD /D 0xff008c00";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "11")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T " + "REG_DWORD /D 0xff437400";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "12")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T " + "REG_DWORD /D 0xff757200";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "13")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T " + "REG_DWORD /D 0xffb76800";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "14")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T " + "REG_DWORD /D 0xffcb4100";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "15")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T " + "REG_DWORD /D 0xffad0d3b";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "16")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T " + "REG_DWORD /D 0xffc70085";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "17")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T " + "REG_DWORD /D 0xff6500dd";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "18")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T " + "REG_DWORD /D 0xff7e00ca";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                // The exception is captured in locals and RemoverApply_Error is called with no
                // arguments. Execution then falls through to the progress report below, so one
                // failed setting does not stop the caller's sequence.
                error = ex;
                errorMessage = "" + error.Message + "";
                RemoverApply_Error();
            }

            // Runs after both success and failure, and after a code that matched nothing. Each
            // call reports the same this.totalCompo value rather than an increment computed here.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Writes DefaultStartColor under HKLM\WR8_Software\...\Explorer\Accent instead of
        /// StartColor under WR8_Default. It uses the same "01" to "18" codes and the same DWORD
        /// values as Appearance_ModernUIColorBackground. For example, code "09" writes 0xff006e1f
        /// in both methods, to different keys.
        /// </summary>
        private void Appearance_ModernUIColorLogin()
        {
            Exception error = null;
            string errorMessage = null;

            try
            {
                // Same positional attribute lookup as the background method. A null node or
                // attribute lands in the catch, and progress is still reported.
                if (this.Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "01")
                {
                    // The key path here has no Default segment, unlike the background method, so
                    // the value goes to the WR8_Software tree.
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T " + "REG_DWORD /D 0xff54534b";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "02")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T " + "REG_DWORD /D 0xff515457";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "03")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T " + "REG_DWORD /D 0xff2300cf";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "04")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T " + "REG_DWORD /D 0xff0000ac";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "05")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T " + "REG_DWORD /D 0xff0000c5";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "06")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T " + "REG_DWORD /D 0xff0045d3";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "07")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T " + "REG_DWORD /D 0xff007ecb";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "08")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T " + "REG_DWORD /D 0xff0086bd";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "09")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T " + "REG_DWORD /D 0xff006e1f";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "10")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T " + "REG_DWORD /D 0xff008c00";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "11")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T " + "REG_DWORD /D 0xff437400";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "12")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T " + "REG_DWORD /D 0xff757200";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "13")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T " + "REG_DWORD /D 0xffb76800";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "14")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T " + "REG_DWORD /D 0xffcb4100";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "15")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T " + "REG_DWORD /D 0xffad0d3b";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "16")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T " + "REG_DWORD /D 0xffc70085";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "17")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T " + "REG_DWORD /D 0xff6500dd";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "18")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T " + "REG_DWORD /D 0xff7e00ca";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                // Same error handling as the other methods: record the exception, notify
                // RemoverApply_Error, and continue to the progress report.
                error = ex;
                errorMessage = "" + error.Message + "";
                RemoverApply_Error();
            }

            // Reported on every path, matching the other appearance methods.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Inserts a PNG into imageres.dll in both System32 and SysWOW64 of the mounted folder.
        /// Attribute 3 holds the path of the PNG, and nothing happens unless that file exists. For
        /// each folder it runs three steps. First, it takes ownership and renames the DLL to
        /// imageres_.dll. Second, ResHacker writes a modified copy back under the original name.
        /// Third, it keeps whichever file exists under the original name.
        /// </summary>
        private void Appearance_BackgroundPicturePassword()
        {
            Exception error = null;
            string errorMessage = null;

            try
            {
                // Wrapping the path in empty strings does not change it. A relative path is
                // resolved against the process's current directory.
                if (System.IO.File.Exists("" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + ""))
                {
                    // Sets the owner of imageres.dll to the built-in Administrators SID and grants
                    // that SID full access, then renames the file to imageres_.dll. The &
                    // separator runs REN even if SetACL fails, and a failed REN leaves no
                    // imageres_.dll for the next step.
                    this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps +
                        "\\SetACL.exe -on \"" + this.WR8_MountFolder +
                        "\\System32\\imageres.dll\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -silent & " + "REN \"" + this.WR8_MountFolder +
                        "\\System32\\imageres.dll\" imageres_.dll";
                    // Remove_Process is not closed between the steps of this sequence. It is
                    // started again with new Arguments after each WaitForExit and closed once at
                    // the end.
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // ResHacker reads imageres_.dll, replaces resource type PNG, name 5420,
                    // language 1033 with the file from attribute 3, and writes the result as
                    // imageres.dll. The rename in the previous step is what frees the original
                    // name for this output.
                    this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps +
                        "\\ResHacker.exe -modify " + "\"" + this.WR8_MountFolder +
                        "\\System32\\imageres_.dll\"," + "\"" + this.WR8_MountFolder +
                        "\\System32\\imageres.dll\"," + "\"" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "\"" + ",PNG,5420,1033";
                    // Waiting matters here: the next command checks whether ResHacker produced
                    // imageres.dll, so it must not run until ResHacker has finished.
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // If ResHacker produced imageres.dll, the renamed original is deleted.
                    // Otherwise the original is renamed back, so the folder ends up with a DLL
                    // under the expected name either way.
                    this.Remove_Process.StartInfo.Arguments = "/C IF EXIST " + "\"" + this.WR8_MountFolder + "\\System32\\imageres.dll\" (DEL /F " + "\"" + this.WR8_MountFolder + "\\System32\\imageres_.dll\") ELSE (REN " + "\"" + this.WR8_MountFolder + "\\System32\\imageres_.dll\" imageres.dll)";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Repeats the ownership and rename step for the SysWOW64 copy. It is
                    // independent of the System32 result, so one copy can be modified while the
                    // other is restored.
                    this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps +
                        "\\SetACL.exe -on \"" + this.WR8_MountFolder +
                        "\\SysWOW64\\imageres.dll\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -silent & " + "REN \"" + this.WR8_MountFolder +
                        "\\SysWOW64\\imageres.dll\" imageres_.dll";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Same ResHacker call as for System32, with the same PNG and resource
                    // identifiers, applied to the SysWOW64 copy.
                    this.Remove_Process.StartInfo.Arguments = "/C " + this.Folder_Apps +
                        "\\ResHacker.exe -modify " + "\"" + this.WR8_MountFolder +
                        "\\SysWOW64\\imageres_.dll\"," + "\"" + this.WR8_MountFolder +
                        "\\SysWOW64\\imageres.dll\"," + "\"" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "\"" + ",PNG,5420,1033";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Same keep-or-restore check as for System32, applied to the SysWOW64 copy.
                    this.Remove_Process.StartInfo.Arguments = "/C IF EXIST " + "\"" + this.WR8_MountFolder + "\\SysWOW64\\imageres.dll\" (DEL /F " + "\"" + this.WR8_MountFolder + "\\SysWOW64\\imageres_.dll\") ELSE (REN " + "\"" + this.WR8_MountFolder + "\\SysWOW64\\imageres_.dll\" imageres.dll)";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // The only Close in this method runs after all six commands. An exception
                    // earlier in the sequence skips it.
                    this.Remove_Process.Close();

                    // ResHacker writes its log beside itself in Folder_Apps. Deleting the log
                    // keeps it from building up across runs. The existence check avoids calling
                    // Delete on a path that is not there.
                    if (System.IO.File.Exists("" + Folder_Apps + "\\ResHacker.log"))
                    {
                        System.IO.File.Delete("" + Folder_Apps + "\\ResHacker.log");
                    }
                }
            }
            catch (Exception ex)
            {
                error = ex;
                errorMessage = "" + error.Message + "";
                RemoverApply_Error();
            }

            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Replaces aero.theme under Windows\Resources\Themes in the mounted folder with the file
        /// whose path is in attribute 3. Nothing happens unless that file exists. The shared fields
        /// component_Removed and folder_Removed are set here and then used to build both command
        /// lines.
        /// </summary>
        private void Appearance_WindowsTheme()
        {
            Exception error = null;
            string errorMessage = null;

            try
            {
                // The existence check is on the source theme file, not on the target. A missing
                // source skips both commands, but progress is still reported.
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
                    // These are form fields, not locals, so their values persist after this method
                    // returns and stay visible to other code that reads them.
                    this.component_Removed = "aero.theme";
                    this.folder_Removed = "Windows\\Resources\\Themes";

                    // WHERE /r lists every path under the Themes folder that matches *aero.theme*,
                    // which is a substring match, not exact. FOR /F with tokens=* takes each whole
                    // line, spaces included, as %X. For each match it sets the owner to
                    // Administrators, grants full access, and deletes the file. DEL /A:A selects
                    // only files that have the archive attribute set.
                    this.Remove_Process.StartInfo.Arguments = "/C " + "FOR /F \"tokens=* delims= \" %X IN (" + "'" + "WHERE /r " + "\"" + this.WR8_MountFolder + "\\" + this.folder_Removed + "\" " + "\"*" + this.component_Removed + "*\"" + "'" + ") DO " + this.Folder_Apps + "\\SetACL.exe" +
                        " -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + this.Folder_Apps + "\\SetACL.exe" +
                        " -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // Copies the source file to Themes\aero.theme under the mount folder. The
                    // deletion above runs first and is awaited, so an existing file with the
                    // original ownership and permissions is not left in place at that name.
                    this.Remove_Process.StartInfo.Arguments = "/C " + "COPY " + "\"" + this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText + "\"" +
                        " " + "\"" + this.WR8_MountFolder + "\\" + folder_Removed + "\\" + this.component_Removed + "\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    // Closed once, after both commands. The FOR loop's per-file commands all run
                    // inside the single first process.
                    this.Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                error = ex;
                errorMessage = "" + error.Message + "";
                RemoverApply_Error();
            }

            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Writes AllItemsIconView and StartupPage under HKLM\WR8_Default\...\Explorer\ControlPanel
        /// according to a single-digit code in attribute 3. "1" writes 1 and 0, "2" writes 0 and 1,
        /// and "3" writes 1 and 1. Any other value writes nothing.
        /// </summary>
        private void Appearance_ControlPanelView()
        {
            Exception error = null;
            string errorMessage = null;

            try
            {
                // These codes are single digits, unlike the two-digit color codes, so "01" here
                // matches no branch.
                if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(3).InnerText == "1")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\" /F /V \"AllItemsIconView\" /T " + "REG_DWORD /D \"00000001\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    // The second value is written only after the first REG ADD exits. Both values
                    // are set in every matching branch, so neither is left from an earlier run.
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\" /F /V \"StartupPage\" /T " + "REG_DWORD /D \"00000000\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                // Code "2" is the inverse of "1" for both values.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\" /F /V \"AllItemsIconView\" /T " + "REG_DWORD /D \"00000000\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\" /F /V \"StartupPage\" /T " + "REG_DWORD /D \"00000001\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }

                // Code "3" sets both values to 1.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                {
                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\" /F /V \"AllItemsIconView\" /T " + "REG_DWORD /D \"00000001\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();

                    this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\" /F /V \"StartupPage\" /T " + "REG_DWORD /D \"00000001\"";
                    this.Remove_Process.Start();
                    this.Remove_Process.WaitForExit();
                    this.Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                error = ex;
                errorMessage = "" + error.Message + "";
                RemoverApply_Error();
            }

            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Writes MouseSensitivity as a REG_SZ string under HKLM\WR8_Default\Control Panel\Mouse,
        /// taking the text from attribute 3. There is no code table: the value runs on every call,
        /// and the text is written with only quote and percent characters removed.
        /// </summary>
        private void Appearance_MouseSensitivity()
        {
            Exception error = null;
            string errorMessage = null;

            try
            {
                // Double quotes are removed so the value cannot end the quoted /D argument early.
                // Percent signs are removed so the command line holds no % characters, which cmd
                // can treat as variable markers. For example, an attribute of "10%" becomes 10.
                string mouseSensitivity = Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Replace("\"", "").Replace("%", "");
                // An empty attribute produces /D "" and writes an empty string. Numeric range or
                // format is not checked here.
                this.Remove_Process.StartInfo.Arguments = "/C REG ADD " + "\"HKEY_LOCAL_MACHINE\\WR8_Default\\Control Panel\\Mouse\" /F /V \"MouseSensitivity\" /T " + "REG_SZ /D \"" + mouseSensitivity + "\"";
                this.Remove_Process.Start();
                this.Remove_Process.WaitForExit();
                this.Remove_Process.Close();
            }
            catch (Exception ex)
            {
                // A missing node or attribute throws on InnerText before any command runs, and
                // ends up here.
                error = ex;
                errorMessage = "" + error.Message + "";
                RemoverApply_Error();
            }

            // As in the other appearance methods, progress is reported after success, failure or
            // no change.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
