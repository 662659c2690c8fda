/*
 * Removes Windows components from a mounted image and its loaded registry hives by running cmd.exe
 * command chains that call SetACL.exe to take ownership and grant full control of each target,
 * then delete it with REG DELETE, DEL or RD. Each method reads the shared fields folder_Removed
 * and component_Removed, which the caller sets first, and some methods overwrite folder_Removed
 * themselves. Most commands go through the shared Remove_Process, and the Speed_Default and
 * Speed_Good check boxes decide whether a method waits for its command before returning. Every
 * method catches exceptions and appends a numbered error line to BelraTro.log.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace BelraTro
{
   #region FORM_REMOVER_APPLY
   public partial class Form_Remover_Apply : Form
   {

      /// <summary>
      /// ////////////////////REGISTRY_CLEANUP_RECURSIVE///////////////////////
      /// </summary>

      private void Registry_Cleanup_Recursive()
      {
         try
         {
            // For every line that REG QUERY prints while searching folder_Removed recursively for
            // key names containing component_Removed, the DO chain sets the owner, adds a
            // full-control ACE and force-deletes the key. The parts are joined with a single &, so
            // REG DELETE runs even if a SetACL call fails. Example: folder_Removed "HKLM\X" and
            // component_Removed "Foo" give the filter "*Foo*", which matches "HKLM\X\A\FooBar".
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            // The method waits for the command and closes the process only when Default or Good
            // speed is checked. Otherwise it returns while cmd.exe may still be running, and the
            // next caller may rewrite Remove_Process.StartInfo.Arguments.
            if (Speed_Default.Checked == true || Speed_Good.Checked == true)
            {
               Remove_Process.WaitForExit();
               Remove_Process.Close();
            }     

         }
         catch (Exception ex)
         {
            // ex.Message is stored here but is not written to the log. The log line holds only the
            // time, the attribute at index 1 of list item i and the method's code.
            string errorMessage = "" + ex.Message + "";
            // File.AppendText creates BelraTro.log if it is missing, and the relative name
            // resolves against the process's current working directory.
            StreamWriter WR8_Log = File.AppendText("BelraTro.log");
            DateTime dt = DateTime.Now;
            // If i is out of range for Xml_Temp_BelraTro_List, or that node has fewer than two
            // attributes, this line throws from inside the catch and the exception reaches the
            // caller.
            WR8_Log.WriteLine("ERROR : " + dt + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes[1].InnerText + " : Code 08");
            WR8_Log.Flush();
            WR8_Log.Close();
            using (StreamWriter WR8_Log2 = WR8_Log) { }
         }
      }

      /// <summary>
      /// ////////////////////REGISTRY_CLEANUP_VALUE:////////////////////
      /// </summary>
      private void Registry_Cleanup_Value()
      {
         try
         {
            // Deletes one value, not a key: folder_Removed must be the key path and
            // component_Removed the exact value name given to REG DELETE /V. Ownership is taken on
            // the key first because the value's permissions come from its key.
            Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            if (Speed_Default.Checked == true || Speed_Good.Checked == true)
            {
               Remove_Process.WaitForExit();
               Remove_Process.Close();
            }
         }
         catch (Exception ex)
         {
            string errorMessage = "" + ex.Message + "";
            StreamWriter WR8_Log = File.AppendText("BelraTro.log");
            DateTime dt = DateTime.Now;
            WR8_Log.WriteLine("ERROR : " + dt + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes[1].InnerText + " : Code 09");
            WR8_Log.Flush();
            WR8_Log.Close();
            using (StreamWriter WR8_Log2 = WR8_Log) { }
         }
      }

      /// <summary>
      /// ////////////////////REGISTRY_CLEANUP_RRECURSIVE_FEATURES:////////////
      /// </summary>

      private void Registry_Cleanup_Recursive_Features()
      {
         Process cmdProcess = null;
         try
         {
            // The query runs under the WR8_Software hive for key names containing
            // Microsoft-Windows-Foundation-Package, and it does not read folder_Removed. ECHO
            // wraps each result in quotes, so every printed key begins with a double quote.
            ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo("cmd.exe", @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY ""HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Component Based Servicing\PackageDetect"" /S /K /F ""*Microsoft-Windows-Foundation-Package*""') DO ECHO ""%X""");
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.RedirectStandardOutput = true;
            cmdProcess = new System.Diagnostics.Process();
            cmdProcess.StartInfo = startInfo;
            cmdProcess.Start();
            // Standard output is read before WaitForExit because the output is redirected. Only
            // the first key starting with HKEY_LOCAL_MACHINE is used. When the output runs out
            // without one, the method ends and no key is changed.
            System.IO.StreamReader sr = cmdProcess.StandardOutput;
            string outputLine = "";
            while (true)
            {
               outputLine = sr.ReadLine();
               if (outputLine == null)
               { cmdProcess.WaitForExit(); cmdProcess.Close(); return; }
               // The match includes the leading quote added by ECHO. The stored folder_Removed
               // therefore keeps its surrounding quotes, and it replaces whatever the caller had
               // put in that field.
               if (outputLine.StartsWith("\"HKEY_LOCAL_MACHINE"))
               {  folder_Removed = "" + outputLine + "";
                  break; }
            }
            cmdProcess.WaitForExit();
            cmdProcess.Close();

            // folder_Removed is inserted here without added quotes because it already carries them
            // from the ECHO output. This step always waits, whatever speed is chosen, so the value
            // deletion below runs only after the permission changes.
            Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + folder_Removed + @" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + folder_Removed + @" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -rec cont_obj -silent";
            Remove_Process.Start();
            Remove_Process.WaitForExit();

            // REG QUERY /V lists values whose names match "*component*", and FIND keeps only the
            // lines that contain component_Removed. The pipe is escaped as ^| so that it belongs
            // to the FOR command rather than to the outer cmd. tokens=1* puts the first
            // whitespace-separated word of each line, the value name, into %X, and REG DELETE /V
            // removes that value. Example: the line "FooPkg REG_DWORD 0x1" deletes the value
            // FooPkg.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=1*"" %X IN ('REG QUERY " + folder_Removed + @" /V ""*" + component_Removed + @"*"" ^| FIND """ + component_Removed + @"""') DO REG DELETE " + folder_Removed + @" /F /V ""%X""";
            Remove_Process.Start();
            Remove_Process.WaitForExit();
            Remove_Process.Close();
            Remove_Process.Close();
         }
         catch (Exception ex)
         {
            string errorMessage = "" + ex.Message + "";
            StreamWriter WR8_Log = File.AppendText("BelraTro.log");
            DateTime dt = DateTime.Now;
            WR8_Log.WriteLine("ERROR : " + dt + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes[1].InnerText + " : Code 10");
            WR8_Log.Flush();
            WR8_Log.Close();
            using (StreamWriter WR8_Log2 = WR8_Log) { }
         }
      }


      /// <summary>
      /// ////////////////////BOOT_MANIFESTS_CLEANUP://///////////////////////
      /// </summary>
      private void Boot_Manifests_Cleanup()
      {
         try
         {
            // If the image has no WinSxS\Manifests folder, nothing runs and folder_Removed keeps
            // the caller's value.
            if (Directory.Exists("" + WR8_MountBootFolder + @"\Windows\WinSxS\Manifests") == true)
            {
               // Directory.GetFiles returns full paths of files directly in Manifests whose names
               // contain component_Removed, with no recursion into subfolders.
               string[] NameManifest_List = Directory.GetFiles("" + WR8_MountBootFolder + @"\Windows\WinSxS\Manifests\", "*" + component_Removed + "*");
               var manifestEnumerator = NameManifest_List.GetEnumerator();
               int count = NameManifest_List.Length;
               if (count > 0)
               {
                  while (manifestEnumerator.MoveNext())
                  {
                     string manifestPath = manifestEnumerator.Current.ToString();
                     // The name is recovered by removing the Manifests prefix and every
                     // ".manifest" substring. Example:
                     // "<mount>\Windows\WinSxS\Manifests\x86_foo_1.0.manifest" gives
                     // "x86_foo_1.0".
                     string manifestName = "" + manifestPath.ToString().Replace("" + WR8_MountBootFolder + @"\Windows\WinSxS\Manifests\", "").Replace(".manifest", "");
                     // folder_Removed is reused as a scratch field for each target in this loop.
                     // After the last file it holds the Winners key of that file, not the caller's
                     // value.
                     folder_Removed = "" + WR8_MountBootFolder + @"\Windows\WinSxS\" + manifestName + "";
                     // The WinSxS folder named after the manifest is removed with everything in
                     // it. Ownership is set and full control granted for both SIDs first, so that
                     // RD /S /Q is not blocked by the file permissions.
                     Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -ace ""n:S-1-5-32-545;p:full"" -rec cont_obj -silent & RD /S /Q """ + folder_Removed + @"""";
                     Remove_Process.Start();

                     folder_Removed = "" + WR8_MountBootFolder + @"\Windows\WinSxS\Manifests\" + manifestName + ".manifest";
                     // DEL /A:A selects only files that have the archive attribute set, so a
                     // manifest without that attribute is left in place.
                     Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -ace ""n:S-1-5-32-545;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A """ + folder_Removed + @"""";
                     Remove_Process.Start();


                     // The Backup copy is handled only when the Backup folder exists. Without this
                     // check, SetACL and DEL would run against a path that does not exist.
                     if (Directory.Exists("" + WR8_MountBootFolder + @"\Windows\WinSxS\Backup") == true)
                     {
                        folder_Removed = "" + WR8_MountBootFolder + @"\Windows\WinSxS\Backup\" + manifestName + ".manifest";
                        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -ace ""n:S-1-5-32-545;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A """ + folder_Removed + @"""";
                        Remove_Process.Start();
                     }


                     // The key is addressed under HKLM\WR8_Boot_Software, so it can be found only
                     // while the image's software hive is loaded at that name.
                     folder_Removed = @"HKLM\WR8_Boot_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners\" + manifestName + @"";
                     Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -ace ""n:S-1-5-32-545;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F";
                     Remove_Process.Start();

                     // Only the last command of each iteration is waited for, and the speed
                     // settings are not checked here. The commands started earlier in the
                     // iteration are not waited on at all.
                     Remove_Process.WaitForExit();
                     Remove_Process.Close();
                  }
               }
            }
         }
         catch (Exception ex)
         {
            string errorMessage = "" + ex.Message + "";
            StreamWriter WR8_Log = File.AppendText("BelraTro.log");
            DateTime dt = DateTime.Now;
            WR8_Log.WriteLine("ERROR : " + dt + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes[1].InnerText + " : Code 11");
            WR8_Log.Flush();
            WR8_Log.Close();
            using (StreamWriter WR8_Log2 = WR8_Log) { }
         }
      }


      //////////////////// BOOT_FILES_CLEANUP ////////////////////
      private void Boot_Files_Cleanup()
      {
         try
         {
            // folder_Removed is treated as a file path relative to WR8_MountBootFolder, and a
            // backslash is put between the two. Example: "Windows\System32\foo.dll" becomes
            // "<mount>\Windows\System32\foo.dll".
            Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -ace ""n:S-1-5-32-545;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A """ + WR8_MountBootFolder + @"\" + folder_Removed + @"""";
            Remove_Process.Start();
            if (Speed_Default.Checked == true || Speed_Good.Checked == true)
            {
               Remove_Process.WaitForExit();
               Remove_Process.Close();
            }

            // string.Contains is an ordinal, case-sensitive match, so "windows\filemaps" would not
            // start the extra sweep. Each of the three checks is tested on its own, so a path that
            // matches more than one of them runs each matching sweep.
            if (folder_Removed.Contains(@"Windows\FileMaps") == true)
            {
               // WHERE /r lists the full path of every file under FileMaps whose name contains
               // component_Removed, and each listed file gets the same ownership change and DEL
               // /A:A.
               Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\Windows\FileMaps"" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -ace ""n:S-1-5-32-545;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
               Remove_Process.Start();
               // These extra sweeps wait only when Default speed is checked. Under Good speed they
               // return without waiting, unlike the single-file delete above them.
               if (Speed_Default.Checked == true)
               {
                  Remove_Process.WaitForExit();
                  Remove_Process.Close();
               }
            }

            if (folder_Removed.Contains(@"Windows\PolicyDefinitions") == true)
            {
               // The pattern is component_Removed followed by ".*", so it matches files under
               // WinSxS whose name is exactly that stem with any extension. Example: "foo" matches
               // "foo.admx" and "foo.adml", but not "foobar.admx".
               Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\Windows\WinSxS"" """ + component_Removed + @".*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -ace ""n:S-1-5-32-545;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
               Remove_Process.Start();
               if (Speed_Default.Checked == true)
               {
                  Remove_Process.WaitForExit();
                  Remove_Process.Close();
               }
            }


            if (folder_Removed.Contains(@"Windows\System32\migwiz") == true)
            {
               // The pattern has no wildcard, so only files under WinSxS whose full name equals
               // component_Removed are deleted.
               Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\Windows\WinSxS"" """ + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -ace ""n:S-1-5-32-545;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
               Remove_Process.Start();
               if (Speed_Default.Checked == true)
               {
                  Remove_Process.WaitForExit();
                  Remove_Process.Close();
               }
            }
         }
         catch (Exception ex)
         {
            string errorMessage = "" + ex.Message + "";
            StreamWriter WR8_Log = File.AppendText("BelraTro.log");
            DateTime dt = DateTime.Now;
            WR8_Log.WriteLine("ERROR : " + dt + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes[1].InnerText + " : Code 12");
            WR8_Log.Flush();
            WR8_Log.Close();
            using (StreamWriter WR8_Log2 = WR8_Log) { }
         }
      }


      /// <summary>
      /// ////////////////////BOOT_FILES_CLEANUP_RECURSIVE://///////////////////////
      /// </summary>
      private void Boot_Files_Cleanup_Recursive()
      {
         try
         {
            // folder_Removed is the folder, relative to the mount, in which the search starts.
            // Every file at any depth below it whose name contains component_Removed is deleted.
            // This method waits only when Default speed is checked.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('WHERE /r """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -ace ""n:S-1-5-32-545;p:full"" -rec cont_obj -silent & DEL /F /Q /A:A ""%X""";
            Remove_Process.Start();
            if (Speed_Default.Checked == true)
            {
               Remove_Process.WaitForExit();
               Remove_Process.Close();
            }
         }
         catch (Exception ex)
         {
            string errorMessage = "" + ex.Message + "";
            StreamWriter WR8_Log = File.AppendText("BelraTro.log");
            DateTime dt = DateTime.Now;
            WR8_Log.WriteLine("ERROR : " + dt + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes[1].InnerText + " : Code 13");
            WR8_Log.Flush();
            WR8_Log.Close();
            using (StreamWriter WR8_Log2 = WR8_Log) { }
         }
      }


      /// <summary>
      /// ////////////////////BOOT_FOLDERS_CLEANUP://///////////////////////
      /// </summary>
      private void Boot_Folders_Cleanup()
      {
         try
         {
            // folder_Removed is a folder relative to the mount. Both SIDs get full control over
            // its whole tree before RD /S /Q removes it, and RD runs twice on the same path.
            Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -ace ""n:S-1-5-32-545;p:full"" -rec cont_obj -silent & RD /S /Q """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" & RD /S /Q """ + WR8_MountBootFolder + @"\" + folder_Removed + @"""";
            Remove_Process.Start();
            if (Speed_Default.Checked == true || Speed_Good.Checked == true)
            {
               Remove_Process.WaitForExit();
               Remove_Process.Close();
            }

         }
         catch (Exception ex)
         {
            string errorMessage = "" + ex.Message + "";
            StreamWriter WR8_Log = File.AppendText("BelraTro.log");
            DateTime dt = DateTime.Now;
            WR8_Log.WriteLine("ERROR : " + dt + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes[1].InnerText + " : Code 14");
            WR8_Log.Flush();
            WR8_Log.Close();
            using (StreamWriter WR8_Log2 = WR8_Log) { }
         }
      }


      /// <summary>
      /// ////////////////////BOOT_FOLDERS_CLEANUP_RECURSIVE://///////////////////////
      /// </summary>
      private void Boot_Folders_Cleanup_Recursive()
      {
         try
         {
            // DIR /A:D /B /S prints the full path of every subfolder, parents before their
            // children. findstr /C: keeps the paths that contain component_Removed as a literal,
            // case-sensitive substring anywhere in the path. A folder below a matching folder also
            // matches, and once RD has removed the parent, the later RD for that child has nothing
            // left to remove.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('DIR /A:D /B /S """ + WR8_MountBootFolder + @"\" + folder_Removed + @""" ^| findstr /C:""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot file -actn ace -ace ""n:S-1-5-32-544;p:full"" -ace ""n:S-1-5-32-545;p:full"" -rec cont_obj -silent & RD /S /Q ""%X""";
            Remove_Process.Start();
            if (Speed_Default.Checked == true || Speed_Good.Checked == true)
            {
               Remove_Process.WaitForExit();
               Remove_Process.Close();
            }
         }
         catch (Exception ex)
         {
            string errorMessage = "" + ex.Message + "";
            StreamWriter WR8_Log = File.AppendText("BelraTro.log");
            DateTime dt = DateTime.Now;
            WR8_Log.WriteLine("ERROR : " + dt + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes[1].InnerText + " : Code 15");
            WR8_Log.Flush();
            WR8_Log.Close();
            using (StreamWriter WR8_Log2 = WR8_Log) { }
         }
      }


      /// <summary>
      /// ////////////////////BOOT_REGISTRY_CLEANUP://///////////////////////
      /// </summary>
      private void Boot_Registry_Cleanup()
      {
         try
         {
            // Unlike the other registry methods, this one uses component_Removed as the full key
            // path and does not read folder_Removed.
            Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + component_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + component_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -ace ""n:S-1-5-32-545;p:full"" -rec cont_obj -silent & REG DELETE """ + component_Removed + @""" /F";
            Remove_Process.Start();
            if (Speed_Default.Checked == true || Speed_Good.Checked == true)
            {
               Remove_Process.WaitForExit();
               Remove_Process.Close();
            }

         }
         catch (Exception ex)
         {
            string errorMessage = "" + ex.Message + "";
            StreamWriter WR8_Log = File.AppendText("BelraTro.log");
            DateTime dt = DateTime.Now;
            WR8_Log.WriteLine("ERROR : " + dt + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes[1].InnerText + " : Code 16");
            WR8_Log.Flush();
            WR8_Log.Close();
            using (StreamWriter WR8_Log2 = WR8_Log) { }
         }
      }


      /// <summary>
      /// ////////////////////BOOT_REGISTRY_CLEANUP_RECURSIVE://///////////////////////
      /// </summary>
      private void Boot_Registry_Cleanup_Recursive()
      {
         try
         {
            // This works the same way as Registry_Cleanup_Recursive, but it grants full control to
            // the second SID as well before deleting each matched key. It runs as error code 17.
            Remove_Process.StartInfo.Arguments = @"/C FOR /F ""tokens=* delims= "" %X IN ('REG QUERY """ + folder_Removed + @""" /S /K /F ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on ""%X"" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -ace ""n:S-1-5-32-545;p:full"" -rec cont_obj -silent & REG DELETE ""%X"" /F";
            Remove_Process.Start();
            if (Speed_Default.Checked == true || Speed_Good.Checked == true)
            {
               Remove_Process.WaitForExit();
               Remove_Process.Close();
            }
         }
         catch (Exception ex)
         {
            string errorMessage = "" + ex.Message + "";
            StreamWriter WR8_Log = File.AppendText("BelraTro.log");
            DateTime dt = DateTime.Now;
            WR8_Log.WriteLine("ERROR : " + dt + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes[1].InnerText + " : Code 17");
            WR8_Log.Flush();
            WR8_Log.Close();
            using (StreamWriter WR8_Log2 = WR8_Log) { }
         }
      }


      /// <summary>
      /// ////////////////////BOOT_REGISTRY_CLEANUP_VALUE:////////////////////
      /// </summary>
      private void Boot_Registry_Cleanup_Value()
      {
         try
         {
            // Removes the value named by component_Removed from the key in folder_Removed. It
            // grants the second SID full control as well, and a missing key or value makes only
            // that cmd chain fail, without throwing here.
            Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn setowner -ownr ""n:S-1-5-32-544"" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on """ + folder_Removed + @""" -ot reg -actn ace -ace ""n:S-1-5-32-544;p:full"" -ace ""n:S-1-5-32-545;p:full"" -rec cont_obj -silent & REG DELETE """ + folder_Removed + @""" /F /V """ + component_Removed + @"""";
            Remove_Process.Start();
            if (Speed_Default.Checked == true || Speed_Good.Checked == true)
            {
               Remove_Process.WaitForExit();
               Remove_Process.Close();
            }

         }
         catch (Exception ex)
         {
            string errorMessage = "" + ex.Message + "";
            StreamWriter WR8_Log = File.AppendText("BelraTro.log");
            DateTime dt = DateTime.Now;
            WR8_Log.WriteLine("ERROR : " + dt + " ==> " + Xml_Temp_BelraTro_List.Item(i).Attributes[1].InnerText + " : Code 18");
            WR8_Log.Flush();
            WR8_Log.Close();
            using (StreamWriter WR8_Log2 = WR8_Log) { }
         }
      }


      /// <summary>
      /// Expects component_Removed to hold a bare GUID without braces, because the braces are added
      /// around it here. It builds four registry paths from that GUID and calls Registry_Cleanup
      /// after setting each one.
      /// </summary>
      private void FeaturesCleanup_TabletPC_Registry()
      {
         // The GUID is copied first because component_Removed is overwritten before each call.
         // When the method returns, that field holds the last Interface path and not the GUID.
         string component_Guid = component_Removed;

         // Example: the GUID "1234-AB" gives
         // "HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{1234-AB}". The following steps build
         // the Wow6432Node, Interface and Wow6432Node Interface paths in the same way.
         component_Removed = "HKEY_LOCAL_MACHINE" + @"\WR8_Software\Classes\CLSID\{" + component_Guid + "}";
         Registry_Cleanup();

         component_Removed = "HKEY_LOCAL_MACHINE" + @"\WR8_Software\Classes\Wow6432Node\CLSID\{" + component_Guid + "}";
         Registry_Cleanup();

         component_Removed = "HKEY_LOCAL_MACHINE" + @"\WR8_Software\Classes\Interface\{" + component_Guid + "}";
         Registry_Cleanup();

         component_Removed = "HKEY_LOCAL_MACHINE" + @"\WR8_Software\Classes\Wow6432Node\Interface\{" + component_Guid + "}";
         Registry_Cleanup();
      }
   }
      #endregion FORM_REMOVER_APPLY
}
