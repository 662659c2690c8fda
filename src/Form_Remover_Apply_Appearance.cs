/*
 * Writes one of three colour settings into offline registry hives mounted under
 * HKEY_LOCAL_MACHINE. Each method maps a two-digit code from the current XML item to a fixed DWORD
 * and writes it with a REG ADD command line. All three share form state: the index i picks the
 * item in Xml_Temp_BelraTro_List, Remove_Process is reused to run the command, and
 * bGW_RemoverApply gets totalCompo as progress once per call. Two methods write under
 * WR8_Default\Software and one under WR8_Software, so the hive each method names must be loaded
 * before it runs. An error goes to RemoverApply_Error, and the method then returns normally after
 * reporting progress.
 */
using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region Appearance
        /// <summary>
        /// Writes the AccentColor DWORD into the mounted WR8_Default hive. The value comes from the
        /// two-digit code in the fourth attribute (index 3) of the current item,
        /// Xml_Temp_BelraTro_List.Item(i). Codes run from "01" to "18". Any other text,
        /// including "1", " 01" or "19", matches no branch, so nothing is written and progress is
        /// still reported. The caller must set i to the item being applied before this call.
        /// </summary>
        private void Appearance_ModernUIColorAccent()
        {
            // Both locals keep their initial values unless the catch below runs, and nothing later
            // in this method reads them.
            Exception e = null;
            string Message = "";
            // The try covers every attribute read and every Start, WaitForExit and Close call, so
            // an exception from any of them skips the remaining checks and goes to the catch.
            try
            {
                // The eighteen checks are separate if statements, not else-if. Because the text
                // can equal at most one literal, at most one REG ADD runs, but the attribute is
                // read again for every check, even after a match. The comparison is an exact
                // ordinal string compare. If Item(i) or Attributes.Item(3) yields null, reading
                // InnerText throws and control goes to the catch.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "01")
                {
                    // The argument string is a /C command line that runs REG ADD once. /F
                    // overwrites an existing AccentColor value without prompting, /V names the
                    // value, /T REG_DWORD sets its type and /D gives the data in hex. The doubled
                    // backslashes are C# escapes for single ones, and the escaped quotes wrap the
                    // key path. For example, code "01" writes 0xff5e5e59.
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"AccentColor\" /T REG_DWORD /D 0xff5e5e59";
                    // Only Arguments changes before each Start, so every other StartInfo setting
                    // on Remove_Process carries over unchanged from one command to the next.
                    Remove_Process.Start();
                    // WaitForExit blocks until the command ends, so the registry write has
                    // finished before Close runs and before progress is reported. Without it, the
                    // next call could start a new command while this one is still writing the same
                    // key.
                    Remove_Process.WaitForExit();
                    // Close releases the resources tied to the finished process, which lets the
                    // same Remove_Process object be started again by the next branch or the next
                    // method.
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "02")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"AccentColor\" /T REG_DWORD /D 0xff747678";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "03")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"AccentColor\" /T REG_DWORD /D 0xff2100be";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                // Code "04" is traced like the others: the text equals "04", so this branch sets
                // /D 0xff0000bc, runs the command, waits and closes. The checks for "05" through
                // "18" then run and all fail.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "04")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"AccentColor\" /T REG_DWORD /D 0xff0000bc";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "05")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"AccentColor\" /T REG_DWORD /D 0xff0000d5";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "06")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"AccentColor\" /T REG_DWORD /D 0xff0052e2";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "07")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"AccentColor\" /T REG_DWORD /D 0xff0071bc";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "08")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"AccentColor\" /T REG_DWORD /D 0xff0079ae";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "09")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"AccentColor\" /T REG_DWORD /D 0xff007b31";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                // From "10" upward the codes are written without a leading zero because they
                // already have two digits. For example, "10" writes 0xff007f00 to AccentColor.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "10")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"AccentColor\" /T REG_DWORD /D 0xff007f00";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "11")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"AccentColor\" /T REG_DWORD /D 0xff4f8200";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "12")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"AccentColor\" /T REG_DWORD /D 0xff827f00";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "13")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"AccentColor\" /T REG_DWORD /D 0xffc67500";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "14")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"AccentColor\" /T REG_DWORD /D 0xffda4d00";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "15")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"AccentColor\" /T REG_DWORD /D 0xffce2f60";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "16")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"AccentColor\" /T REG_DWORD /D 0xffd50094";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "17")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"AccentColor\" /T REG_DWORD /D 0xff7200ee";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                // This is the last check. Text that matched none of the eighteen literals leaves
                // the try without starting any process, and the method goes straight to the
                // progress report.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "18")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"AccentColor\" /T REG_DWORD /D 0xffa500f9";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
            }
            catch (Exception E)
            {
                e = E;
                Message = "" + e.Message + "";

                // After RemoverApply_Error returns, control falls through to the progress report
                // below instead of leaving the method. A failed write therefore still counts
                // toward progress.
                RemoverApply_Error();
            }

            // The report sits outside the try, so it runs after a write, after no match, and after
            // the error handler. This method never changes totalCompo or i, so the value reported
            // is whatever the caller set.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes the StartColor DWORD to the same Accent key in WR8_Default that the accent method
        /// uses, chosen by the same attribute and the same "01" to "18" codes. Its eighteen values
        /// equal those in Appearance_ModernUIColorLogin code for code, so a change to one table
        /// leaves the two out of step unless both are edited. Text outside the range writes
        /// nothing, but progress is still reported.
        /// </summary>
        private void Appearance_ModernUIColorBackground()
        {
            // These locals are declared the same way as in the accent method and are only set in
            // the catch.
            Exception e = null;
            string Message = "";
            // As in the accent method, the try covers every read and process call below. A missing
            // item or attribute, or a failed Start, leaves StartColor unchanged and runs the error
            // handler.
            try
            {
                // These are independent checks on the fourth attribute of the current item. At
                // most one matches, and every check reads the attribute again.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "01")
                {
                    // Only the value name StartColor and the data differ from the accent branch
                    // for the same code. For example, "01" writes 0xff54534b here, while
                    // AccentColor gets 0xff5e5e59.
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T REG_DWORD /D 0xff54534b";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "02")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T REG_DWORD /D 0xff515457";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "03")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T REG_DWORD /D 0xff2300cf";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "04")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T REG_DWORD /D 0xff0000ac";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "05")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T REG_DWORD /D 0xff0000c5";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                // For code "06", this branch writes 0xff0045d3. Appearance_ModernUIColorLogin
                // writes the same number to DefaultStartColor for "06".
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "06")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T REG_DWORD /D 0xff0045d3";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "07")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T REG_DWORD /D 0xff007ecb";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "08")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T REG_DWORD /D 0xff0086bd";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "09")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T REG_DWORD /D 0xff006e1f";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "10")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T REG_DWORD /D 0xff008c00";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "11")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T REG_DWORD /D 0xff437400";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "12")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T REG_DWORD /D 0xff757200";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "13")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T REG_DWORD /D 0xffb76800";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "14")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T REG_DWORD /D 0xffcb4100";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                // For code "15", StartColor becomes 0xffad0d3b. The accent method writes
                // 0xffce2f60 for the same code, so the two settings never share a value.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "15")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T REG_DWORD /D 0xffad0d3b";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "16")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T REG_DWORD /D 0xffc70085";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "17")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T REG_DWORD /D 0xff6500dd";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                // The final check, "18", writes 0xff7e00ca. Any text still unmatched here writes
                // nothing and goes on to the progress report.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "18")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Default\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"StartColor\" /T REG_DWORD /D 0xff7e00ca";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
            }
            catch (Exception E)
            {
                e = E;
                Message = "" + e.Message + "";

                // After the handler returns, the method goes on to the progress report, as the
                // accent method does.
                RemoverApply_Error();
            }

            // Progress is reported exactly once per call, whether a value was written, no code
            // matched, or an exception was handled.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        /// <summary>
        /// Writes the DefaultStartColor DWORD, using the same code table as
        /// Appearance_ModernUIColorBackground. It writes into a different hive: the key path under
        /// HKEY_LOCAL_MACHINE\WR8_Software starts directly at Microsoft, with no Software segment
        /// as in the WR8_Default paths. Only the hive and value name differ from the background
        /// method, so both must change together if the colour table changes.
        /// </summary>
        private void Appearance_ModernUIColorLogin()
        {
            Exception e = null;
            string Message = "";
            try
            {
                // As in the two methods above, each of the eighteen checks stands alone. At most
                // one REG ADD runs, and reading a missing attribute throws into the catch.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "01")
                {
                    // For code "01", DefaultStartColor gets 0xff54534b in WR8_Software, the same
                    // number the background method writes to StartColor in WR8_Default.
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T REG_DWORD /D 0xff54534b";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "02")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T REG_DWORD /D 0xff515457";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "03")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T REG_DWORD /D 0xff2300cf";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "04")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T REG_DWORD /D 0xff0000ac";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "05")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T REG_DWORD /D 0xff0000c5";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                // Code "06" traced: this is the first check whose literal matches, so it writes
                // 0xff0045d3. The twelve checks after it read the attribute again and all fail.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "06")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T REG_DWORD /D 0xff0045d3";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "07")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T REG_DWORD /D 0xff007ecb";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "08")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T REG_DWORD /D 0xff0086bd";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "09")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T REG_DWORD /D 0xff006e1f";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "10")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T REG_DWORD /D 0xff008c00";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "11")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T REG_DWORD /D 0xff437400";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "12")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T REG_DWORD /D 0xff757200";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "13")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T REG_DWORD /D 0xffb76800";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "14")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T REG_DWORD /D 0xffcb4100";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "15")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T REG_DWORD /D 0xffad0d3b";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "16")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T REG_DWORD /D 0xffc70085";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "17")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T REG_DWORD /D 0xff6500dd";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
                // "18" is the highest code handled. For example, "18" writes 0xff7e00ca, while
                // "19" or an empty string falls through with no write.
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "18")
                {
                    Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent\" /F /V \"DefaultStartColor\" /T REG_DWORD /D 0xff7e00ca";
                    Remove_Process.Start();
                    Remove_Process.WaitForExit();
                    Remove_Process.Close();
                }
            }
            catch (Exception E)
            {
                e = E;
                Message = "" + e.Message + "";

                // Handled the same way as in the other two methods: after the handler returns,
                // control reaches the progress report instead of leaving early.
                RemoverApply_Error();
            }

            // The last step of every path through this method. It passes totalCompo unchanged,
            // exactly as the accent and background methods do.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
        #endregion
    }
}
