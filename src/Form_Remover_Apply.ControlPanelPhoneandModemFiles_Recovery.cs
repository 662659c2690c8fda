/*
 * Deletes the files, folders and registry keys behind four Control Panel items: Phone and Modem,
 * Power Options, Programs and Features, and Recovery. Files are searched for under
 * WR8_MountFolder, and keys under HKLM\WR8_Software. Each method sets the shared fields
 * component_Removed and folder_Removed, builds one command line from them into
 * Remove_Process.StartInfo.Arguments, and starts the shared Remove_Process. Every command lists
 * the matching files, folders or keys, makes the Administrators SID their owner, grants that SID
 * full control, and deletes each match. The methods ending in Files clean disk copies, WinSxS and
 * Classes keys, and the others delete ControlPanel NameSpace keys. A throwing step ends the
 * method's work and calls RemoverApply_Error, and every method then reports totalCompo as
 * progress.
 */
using System;
using System.Windows.Forms;
using System.DirectoryServices;
using System.Xml.XPath;


namespace BelraTro
{
  public partial class Form_Remover_Apply : System.Windows.Forms.Form
  {

    //***********************************************************************************//
    //            REMOVER OPTIONAL COMPONENT OF CONTROL PANEL COM
    //***********************************************************************************//
    //--------------------------***********************************************************//
    //                               PHONE AND MODEM
    //----------------------------***********************************************************//

    void RemoveAccessories_ControlPanelPhoneandModemFiles()
    {
      String errors = null;
      Exception e = null;

      // If any step throws, the steps after it and the Close call are skipped and control goes
      // straight to the catch.
      try 
      {     
          //------------------------------------------------------------
          //|| SYSTEM32 : telephon.cpl
          //------------------------------------------------------------
          component_Removed = "telephon.cpl";
          // This relative folder is joined to WR8_MountFolder with a backslash, so with a mount
          // folder of C:\Mount the WHERE search starts at C:\Mount\Windows\System32.
          folder_Removed    = "Windows\\System32";
          
          // FOR /F runs the quoted WHERE /r search and takes each whole output line as %X, which
          // is a full file path (tokens=*). A single % works because this is typed as a command
          // line, not run from a batch file. The pattern *telephon.cpl* also catches names such as
          // telephon.cpl.mui in language subfolders. When WHERE finds nothing, the loop body never
          // runs and nothing is deleted.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "DEL /F /Q /A:A \"%X\"";
          // Start does not wait, so WaitForExit holds the next step until this cmd has finished.
          // The Arguments string is built when it is assigned, so reassigning
          // folder_Removed afterward does not change this command.
          Remove_Process.Start();
          // The argument string has to be complete before Start is called, because Start uses
          // whatever StartInfo holds at that moment.
          Remove_Process.WaitForExit();

          //------------------------------------------------------------
          //|| SYSWOW64 : telephon.cpl
          //------------------------------------------------------------
          folder_Removed    = "Windows\\SysWOW64";
          
          // Same command as the System32 step, now rooted at SysWOW64, and component_Removed is
          // still telephon.cpl. Per match, SetACL makes S-1-5-32-544 (the built-in Administrators
          // group) the owner and then grants it full control, and -rec cont_obj applies this to
          // containers and objects. The & separator runs the next command even if the previous one
          // failed, so DEL is attempted either way. DEL /A:A only selects files with the archive
          // attribute set.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "DEL /F /Q /A:A \"%X\"";
          Remove_Process.Start();
          Remove_Process.WaitForExit();

          //------------------------------------------------------------
          //|| WINSXS : telephon.cpl
          //------------------------------------------------------------
          folder_Removed    = "Windows\\WinSxS";
          
          // WinSxS is searched recursively, so a file containing telephon.cpl in its name is
          // deleted from any component folder below it.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "DEL /F /Q /A:A \"%X\"";
          Remove_Process.Start();
          // The System32 and SysWOW64 commands have already finished; this waits for the WinSxS
          // search.
          Remove_Process.WaitForExit();

          //------------------------------------------------------------
          //|| MANIFESTS : telephon.cpl
          //------------------------------------------------------------
          component_Removed = "40419485-C444-4567-851A-2DD7BFA1684D";
          // This is a registry path for REG QUERY, not a folder, so WR8_MountFolder is not put in
          // front of it.
          folder_Removed    = @"HKLM\WR8_Software\Classes";
          
          // REG QUERY /S /K /F lists every key below Classes whose name matches *GUID*, and /F
          // matching ignores case unless /C is given. Each listed key path becomes %X, SetACL
          // works with -ot reg instead of -ot file, and REG DELETE /F removes the key and its
          // subkeys without asking.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "REG DELETE \"%X\" /F";
          Remove_Process.Start();
          // The Classes step is waited on like the file steps, so all four commands of this method
          // have ended before Close.
          Remove_Process.WaitForExit();

          // Close is reached only when every step ran without an exception.
          Remove_Process.Close();
         
      }
      catch (Exception err) {
        e = err;
        errors = errors+"" + e.Message + "";
        // RemoverApply_Error takes no arguments, so the caught message is not passed to it.
        RemoverApply_Error();
      }

				// Progress is reported after the try/catch, so it happens both on success and
				// after a handled failure, always with the value totalCompo.
				bGW_RemoverApply.ReportProgress(totalCompo);
          
    }
      


    //***********************************************************************************//
    //            REMOVER OPTIONAL COMPONENT OF CONTROL PANEL PWO
    //***********************************************************************************//
    //--------------------------***********************************************************//
    //                               POWER OPTIONS
    //----------------------------***********************************************************//

    void RemoveAccessories_ControlPanelPowerOptions()
    {
      String errors = null;
      Exception e = null;

      try 
      {     
          //------------------------------------------------------------
          //|| NAMESPACE : powercfg.cpl
          //------------------------------------------------------------
          component_Removed = "025A5937-A6BE-4686-A844-36FE4BEC8B6D";
          // REG accepts the long HKEY_LOCAL_MACHINE spelling as well as the HKLM short form used
          // in other steps.
          folder_Removed    = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
          
          // Finds every key below the NameSpace key whose name contains the GUID, takes ownership
          // and full control for S-1-5-32-544, and deletes it with REG DELETE /F.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "REG DELETE \"%X\" /F";
          Remove_Process.Start();

          //------------------------------------------------------------
          //|| NAMESPACE  WOW6432NODE : powercfg.cpl
          //------------------------------------------------------------
          folder_Removed    = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
          
          // Same GUID, searched again under the Wow6432Node copy of the NameSpace key, because the
          // first query only covers the path given to it.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "REG DELETE \"%X\" /F";
          Remove_Process.Start();

          Remove_Process.WaitForExit();
          // Close releases what Remove_Process holds, and the other methods here set new Arguments
          // on the same object and call Start again.
          Remove_Process.Close();
         
      }
      catch (Exception err) {
        e = err;
        errors = errors+"" + e.Message + "";
        // As in the other methods, the catch only records the message locally and hands control to
        // RemoverApply_Error.
        RemoverApply_Error();
      }

				// Runs whether the try block finished or the catch ran.
				bGW_RemoverApply.ReportProgress(totalCompo);
    }



    void RemoveAccessories_ControlPanelPowerOptionsFiles()
    {
      String errors = null;
      Exception e = null;

      try 
      {     
          //------------------------------------------------------------
          //|| WINSXS : powercpl.cpl
          //------------------------------------------------------------
          component_Removed = "windows-powercpl";
          // component_Removed here is text to look for in WinSxS folder names rather than a file
          // name.
          folder_Removed    = "Windows\\WinSxS";
          
          // DIR /A:D /B /S lists every folder under WinSxS as a bare full path, one per line.
          // findstr /C: keeps only lines that contain windows-powercpl as literal text, and
          // without /I it matches case-sensitively. The ^ escapes the pipe, so the pipe belongs to
          // the command FOR runs and not to the outer command line.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:\"" + component_Removed + "\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
          // Each matched folder gets RD /S /Q twice, and the second call acts on whatever the
          // first left. A subfolder of a match also shows up in the DIR list, and if its parent is
          // already gone, its RD finds nothing to remove.
          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // component_Removed is still windows-powercpl, so this WHERE search deletes every file
          // under Manifests whose name contains that text.
          folder_Removed    = @"Windows\WinSxS\Manifests";      
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "DEL /F /Q /A:A \"%X\"";
          Remove_Process.Start();
          Remove_Process.WaitForExit();

          //------------------------------------------------------------
          //|| MANIFESTS : powercpl.cpl
          //------------------------------------------------------------
          folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
          
          // Keys whose names contain windows-powercpl are found anywhere below SideBySide\Winners
          // and deleted. There is no WR8_MountFolder prefix because this is a registry path.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "REG DELETE \"%X\" /F";
          Remove_Process.Start();
          // Waits for the Winners step; the two WinSxS commands started before it were waited
          // on already.
          Remove_Process.WaitForExit();

          //------------------------------------------------------------
          //|| SYSTEM32 : powercpl.cpl
          //------------------------------------------------------------
          component_Removed = "powercpl.dll";
          // component_Removed switches from the WinSxS name to a file name, and *powercpl.dll*
          // also matches names such as powercpl.dll.mui.
          folder_Removed    = "Windows\\System32";
          
          // Files matching *powercpl.dll* under System32 have their owner and ACL changed and are
          // then deleted, if they carry the archive attribute.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "DEL /F /Q /A:A \"%X\"";
          Remove_Process.Start();
          Remove_Process.WaitForExit();

          //------------------------------------------------------------
          //|| SYSWOW64 : powercpl.cpl
          //------------------------------------------------------------
          folder_Removed    = "Windows\\SysWOW64";
          
          // Same search for powercpl.dll, now rooted at SysWOW64.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "DEL /F /Q /A:A \"%X\"";
          Remove_Process.Start();
          Remove_Process.WaitForExit();

          //------------------------------------------------------------
          //|| SYSTEM32 : powercpl.ptxml
          //------------------------------------------------------------
          component_Removed = "powercpl.ptxml";
          // folder_Removed has to be set back to System32 here because the step before left it at
          // SysWOW64.
          folder_Removed    = "Windows\\System32";
          
          // Same WHERE, SetACL and DEL command as the powercpl.dll steps, now matching names that
          // contain powercpl.ptxml.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "DEL /F /Q /A:A \"%X\"";
          Remove_Process.Start();
          Remove_Process.WaitForExit();

          //------------------------------------------------------------
          //|| SYSWOW64 : powercpl.ptxml
          //------------------------------------------------------------
          folder_Removed    = "Windows\\SysWOW64";
          
          // component_Removed stays powercpl.ptxml, so only the search root changes.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "DEL /F /Q /A:A \"%X\"";
          Remove_Process.Start();


          // Waits for the SysWOW64 powercpl.ptxml command.
          Remove_Process.WaitForExit();

          //------------------------------------------------------------
          //|| MANIFESTS : powercpl.cpl
          //------------------------------------------------------------
          component_Removed = "025A5937-A6BE-4686-A844-36FE4BEC8B6D";
          // Five GUIDs follow, each searched under Classes in turn, with the same root and only
          // component_Removed changing.
          folder_Removed    = @"HKLM\WR8_Software\Classes";
          
          // Each key below Classes whose name contains this GUID, in any letter case, is deleted
          // with its subkeys.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "REG DELETE \"%X\" /F";
          Remove_Process.Start();
          // Waits for this first GUID. Each of the next four GUID steps is waited on in turn.
          Remove_Process.WaitForExit();

          //------------------------------------------------------------
          //|| MANIFESTS : powercpl.cpl
          //------------------------------------------------------------
          component_Removed = "5BFF4E02-D379-4050-A382-C6504A980D46";
          folder_Removed    = @"HKLM\WR8_Software\Classes";
          
          // Same Classes query and delete for the second GUID.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "REG DELETE \"%X\" /F";
          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // The lowercase letters in this GUID do not stop matches, because REG QUERY /F ignores
          // case without /C.
          component_Removed = "BBD8C065-5E6C-4e88-BFD7-BE3E6D1C063B";
          folder_Removed    = @"HKLM\WR8_Software\Classes";
          
          // Same query and delete as the previous GUID step, using the value just set in
          // component_Removed.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "REG DELETE \"%X\" /F";
          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // folder_Removed is set again to the same Classes path, so this step does not depend on
          // what the earlier steps left in it.
          component_Removed = "BF85540E-0DF3-47bc-AC5D-305442704708";
          folder_Removed    = @"HKLM\WR8_Software\Classes";
          
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "REG DELETE \"%X\" /F";
          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Last of the five GUIDs under Classes.
          component_Removed = "3F66389B-BA65-4782-BA9D-B66367C8E7F1";
          folder_Removed    = @"HKLM\WR8_Software\Classes";
          
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "REG DELETE \"%X\" /F";
          Remove_Process.Start();

          // Waits for the last GUID query; the three started just before it have already
          // finished when Close is called.
          Remove_Process.WaitForExit();
          // Close is skipped if any of the eleven steps above threw, since the catch runs instead.
          Remove_Process.Close();
         
      }
      catch (Exception err) {
        e = err;
        errors = errors+"" + e.Message + "";
        // The first exception stops the remaining steps, so later deletions in this method do not
        // happen after a failure.
        RemoverApply_Error();
      }

				// Reported on both paths, with the same totalCompo value as every other method
				// here.
				bGW_RemoverApply.ReportProgress(totalCompo);
    }



    //***********************************************************************************//
    //            REMOVER OPTIONAL COMPONENT OF CONTROL PANEL PAF
    //***********************************************************************************//
    //--------------------------***********************************************************//
    //                               PROGRAMS AND FEATURES
    //----------------------------***********************************************************//

    void RemoveAccessories_ControlPanelProgramsandFeatures()
    {
      String errors = null;
      Exception e = null;

      try 
      {     
          //------------------------------------------------------------
          //|| NAMESPACE : appwiz.cpl
          //------------------------------------------------------------
          component_Removed = "7b81be6a-ce2b-4676-a29e-eb907a5126c5";
          // The GUID is searched below the 64-bit NameSpace key here, and below the Wow6432Node
          // copy in the next step.
          folder_Removed    = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
          
          // Each key whose name contains the GUID in any letter case has its owner and ACL changed
          // and is then removed with its subkeys.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "REG DELETE \"%X\" /F";
          Remove_Process.Start();

          //------------------------------------------------------------
          //|| NAMESPACE  WOW6432NODE : appwiz.cpl
          //------------------------------------------------------------
          folder_Removed    = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
          
          // Same GUID under the Wow6432Node copy of the NameSpace key, because the first query
          // does not look there.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "REG DELETE \"%X\" /F";
          Remove_Process.Start();

          Remove_Process.WaitForExit();
          // Close releases Remove_Process, and the other methods here set new Arguments on the
          // same object and start it again.
          Remove_Process.Close();
         
      }
      catch (Exception err) {
        e = err;
        errors = errors+"" + e.Message + "";
        // After the catch, nothing here retries the step that threw.
        RemoverApply_Error();
      }

				// Reached after success and after a handled failure alike.
				bGW_RemoverApply.ReportProgress(totalCompo);
    }


    void RemoveAccessories_ControlPanelProgramsandFeaturesFiles()
    {
      String errors = null;
      Exception e = null;

      try 
      {     
          //------------------------------------------------------------
          //|| WINSXS : appwiz.cpl
          //------------------------------------------------------------
          component_Removed = "windows-appwiz";
          // component_Removed is text to find in WinSxS folder paths, matched case-sensitively by
          // findstr.
          folder_Removed    = "Windows\\WinSxS";
          
          // Lists every folder under WinSxS with DIR /A:D /B /S and keeps those whose path
          // contains windows-appwiz. Each kept folder is then taken over by S-1-5-32-544 and
          // removed with RD /S /Q, run twice.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + "\\" + folder_Removed + "\" " + "^| findstr /C:\"" + component_Removed + "\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "RD /S /Q \"%X\" & RD /S /Q \"%X\"";
          Remove_Process.Start();

          // component_Removed is still windows-appwiz, so this deletes every file under Manifests
          // whose name contains that text.
          folder_Removed    = @"Windows\WinSxS\Manifests";      
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "DEL /F /Q /A:A \"%X\"";
          Remove_Process.Start();

          //------------------------------------------------------------
          //|| MANIFESTS : appwiz.cpl
          //------------------------------------------------------------
          folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
          
          // Deletes the keys below SideBySide\Winners whose names contain windows-appwiz.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "REG DELETE \"%X\" /F";
          Remove_Process.Start();
          Remove_Process.WaitForExit();

          //------------------------------------------------------------
          //|| SYSTEM32 : appwiz.cpl
          //------------------------------------------------------------
          component_Removed = "appwiz.cpl";
          // component_Removed switches to the file name, and *appwiz.cpl* also matches names such
          // as appwiz.cpl.mui in language subfolders.
          folder_Removed    = "Windows\\System32";
          
          // Files matching *appwiz.cpl* under System32 have their owner and ACL changed and are
          // then deleted if they carry the archive attribute.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "DEL /F /Q /A:A \"%X\"";
          Remove_Process.Start();

          //------------------------------------------------------------
          //|| SYSWOW64 : appwiz.cpl
          //------------------------------------------------------------
          folder_Removed    = "Windows\\SysWOW64";
          
          // Same search for appwiz.cpl, now rooted at SysWOW64.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "DEL /F /Q /A:A \"%X\"";
          Remove_Process.Start();

          Remove_Process.WaitForExit();

          //------------------------------------------------------------
          //|| NAMESPACE : appwiz.cpl
          //------------------------------------------------------------
          component_Removed = "7b81be6a-ce2b-4676-a29e-eb907a5126c5";
          // The same GUID that RemoveAccessories_ControlPanelProgramsandFeatures removes from the
          // NameSpace keys is searched here below Classes.
          folder_Removed    = @"HKLM\WR8_Software\Classes";
          
          // Any key below Classes whose name contains the GUID is deleted with its subkeys,
          // whatever the letter case.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "REG DELETE \"%X\" /F";
          Remove_Process.Start();
          Remove_Process.WaitForExit();

          // Reached only if no step threw, since an exception jumps to the catch first.
          Remove_Process.Close();
         
      }
      catch (Exception err) {
        e = err;
        errors = errors+"" + e.Message + "";
        RemoverApply_Error();
      }

				// Reported whether the steps finished or the catch ran.
				bGW_RemoverApply.ReportProgress(totalCompo);
    }



    //***********************************************************************************//
    //            REMOVER OPTIONAL COMPONENT OF CONTROL PANEL REC
    //***********************************************************************************//
    //--------------------------***********************************************************//
    //                               RECOVERY
    //----------------------------***********************************************************//

    void RemoveAccessories_ControlPanelRecovery()
    {
      String errors = null;
      Exception e = null;

      try 
      {     
          //------------------------------------------------------------
          //|| NAMESPACE : SystemsSettings.cpl
          //------------------------------------------------------------
          component_Removed = "9FE63AFD-59CF-4419-9775-ABCC3849F861";
          // The GUID is searched below the 64-bit NameSpace key here, and below the Wow6432Node
          // copy in the next step.
          folder_Removed    = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
          
          // Each key whose name contains the GUID has its owner set to S-1-5-32-544 and full
          // control granted, and is then deleted with REG DELETE /F.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "REG DELETE \"%X\" /F";
          Remove_Process.Start();

          //------------------------------------------------------------
          //|| NAMESPACE  WOW6432NODE : SystemsSettings.cpl
          //------------------------------------------------------------
          folder_Removed    = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\ControlPanel\NameSpace";
          
          // Same GUID, searched again below the Wow6432Node copy of the NameSpace key.
          Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= "
            + "\" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " 
            + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & "
            + "REG DELETE \"%X\" /F";
          Remove_Process.Start();

          Remove_Process.WaitForExit();
          // Close is skipped when either step throws, since the catch runs instead.
          Remove_Process.Close();
         
      }
      catch (Exception err) {
        e = err;
        errors = errors+"" + e.Message + "";
        RemoverApply_Error();
      }

				// Reports totalCompo after both the success path and the catch path.
				bGW_RemoverApply.ReportProgress(totalCompo);
    }
    
  }
}
