/*
 * Removes the Indeo 5 and MP3 codecs from the folders under WR8_MountFolder and from keys under
 * HKLM\WR8_Software by running a series of command lines through the shared Remove_Process. Each
 * step sets the form fields component_Removed and folder_Removed, builds StartInfo.Arguments from
 * them, then calls Start. For every match, two SetACL calls make the Administrators group owner
 * and give it full control before RD, DEL or REG DELETE removes the match. An exception in either
 * method skips its remaining steps and calls RemoverApply_Error, and progress is reported with
 * totalCompo in both outcomes.
 */
using System;
using System.Windows.Forms;
using BelraTro.Properties;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Removes Indeo 5 in three groups: the windows-indeo5 side-by-side component, its
        /// resources component, and the ir50_, iac25_ and ivfsrc files in System32 and SysWOW64.
        /// Every Start here is followed by WaitForExit, so each command line finishes before the
        /// next Arguments string is built.
        /// </summary>
        private void RemoveMultimedia_CodecIndeo5()
        {
            // Codec Indeo 5 For Video (For Example: ".avi", ".mpg", ".mpeg", etc)
            
            String e;
            
            e = null;
            
            // A single try block wraps every step, so a failure in any step drops all the steps
            // after it.
            try
            {
                // Codec Indeo 5

                component_Removed = "windows-indeo5"; folder_Removed = "Windows\\winsxs";
                // DIR /A:D /B /S lists every directory below the mounted winsxs folder, and
                // findstr /C: keeps lines that contain component_Removed as a literal,
                // case-sensitive substring. The pipe is written ^| so it stays inside FOR's quoted
                // command. FOR /F with tokens=* and a space delimiter passes each whole path to
                // %X; the single percent sign is the command-line form of a loop variable. SetACL
                // then makes S-1-5-32-544, the built-in Administrators SID, owner of the folder
                // and its contents, grants it full control, and RD removes the tree.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                folder_Removed = "Windows\\winsxs\\Manifests";                
                Remove_Process.WaitForExit();
                // Manifests are files, so this pass uses WHERE /r to search the Manifests tree for
                // names matching *component_Removed*. DEL /F /Q deletes each match without
                // prompting, and /A:A limits it to files that carry the archive attribute.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                
                Remove_Process.WaitForExit();
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                // REG QUERY /S /K /F finds every key below SideBySide\Winners whose name contains
                // component_Removed. SetACL uses -ot reg to take over each key and its subkeys
                // before REG DELETE /F removes it. The path starts at HKLM\WR8_Software, so the
                // search covers only that tree and not HKLM\Software.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                
                Remove_Process.WaitForExit();


                // resources.indeo_5

                component_Removed = "windows-i..o5-codecs.resources"; folder_Removed = "Windows\\winsxs"; 
                // The same three passes run for the resources component. The two dots in its name
                // match literally, because findstr /C: has no wildcards and WHERE treats only *
                // and ? as special.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // component_Removed keeps the value set above, and only folder_Removed changes
                // between passes. It must be assigned before the Arguments string is built,
                // because the string reads the field at that moment.
                folder_Removed = "Windows\\winsxs\\Manifests";                
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                
                Remove_Process.WaitForExit();


                // Main indeo5 Codec

                component_Removed = "ir50_"; folder_Removed = "Windows\\System32";
                // The pattern *ir50_* matches any file whose name contains ir50_ anywhere below
                // System32, including its subfolders.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                folder_Removed = "Windows\\SysWOW64";
                // The same name is then removed from SysWOW64. If that folder does not exist in
                // the image, WHERE writes nothing to its output, so the loop body never runs.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                
                
                // iac25_ and then ivfsrc go through the same two passes. Each pair starts by
                // setting folder_Removed back to System32, because the pair before it left the
                // field at SysWOW64.
                component_Removed = "iac25_"; folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();
                

                component_Removed = "ivfsrc"; folder_Removed = "Windows\\System32";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                Remove_Process.WaitForExit();

                // Close is reached only when no step threw, and it releases the resources held by
                // the shared Remove_Process.
                Remove_Process.Close();
            }
            catch(Exception error)
            {
                // Any exception, for example from Start, arrives here. Its message is stored in e
                // and the Close above is skipped.
                e = error.Message + "";
                RemoverApply_Error();
            }

            // This runs on success and on failure with the same totalCompo value, so the reported
            // progress does not show which steps succeeded.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        /// <summary>
        /// Removes MP3 support: the windows-media-mp3acm and windows-mp3dmod side-by-side
        /// components, the l3codec and MP3DMOD files, two Drivers32 values and one entry, and the
        /// Classes keys named after one GUID.
        /// </summary>
        private void RemoveMultimedia_CodecMP3()
        {
            // Codec MP3
            
            String e;
            
            e = null;
            
            try
            {
                // For Interface:
                component_Removed = "windows-media-mp3acm"; folder_Removed = "Windows\\winsxs";
                // These are the same folder, manifest and Winners passes as in the Indeo method,
                // applied to windows-media-mp3acm.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                
                folder_Removed = "Windows\\winsxs\\Manifests";                
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                
                Remove_Process.WaitForExit();



                // For Desktop:
                component_Removed = "windows-mp3dmod"; folder_Removed = "Windows\\winsxs";
                // The three passes repeat for windows-mp3dmod.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                
                folder_Removed = "Windows\\winsxs\\Manifests";                
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();

                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();

                Remove_Process.WaitForExit();


                
                /* Main MP3 Codec */

                component_Removed = "l3codec"; folder_Removed = "Windows\\System32";
                // *l3codec* matches any name that contains l3codec. This includes l3codeca.acm,
                // the file named in the Drivers32 values removed below.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                
                Remove_Process.WaitForExit();


                
                /* MP3 Codec For Desktop Mode */

                component_Removed = "MP3DMOD"; folder_Removed = "Windows\\System32";
                // MP3DMOD files are removed from the same two folders.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                
                folder_Removed = "Windows\\SysWOW64";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                
                Remove_Process.WaitForExit();
                

                
                // "Deregister" Main MP3 Codec

                component_Removed = "msacm.l3acm"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Drivers32";
                // No search is needed here. SetACL takes over the whole Drivers32 key recursively,
                // then REG DELETE /V removes only the value named msacm.l3acm and leaves the key
                // and its other values in place.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                
                Remove_Process.WaitForExit();


                
                // "Deregister" MP3 Codec For Desktop Mode

                component_Removed = "%SYSTEMDRIVE%\\Windows\\System32\\l3codeca.acm"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Drivers32";
                // Replace turns each % into "^%", which closes the quotes, puts a caret-escaped
                // percent sign outside them, and reopens them. The argument therefore becomes
                // ""^%"SYSTEMDRIVE"^%"\Windows\System32\l3codeca.acm", so cmd does not expand
                // SYSTEMDRIVE and REG DELETE receives the literal value name, percent signs
                // included.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed.Replace("%", "\"^%\"") + "\"";
                Remove_Process.Start();
                
                Remove_Process.WaitForExit();
                

                
                // "Deregister" MP3 Codec For Desktop Mode

                component_Removed = "%SYSTEMDRIVE%\\Windows\\SysWOW64\\l3codeca.acm"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Drivers32";
                // The same deletion runs for the SysWOW64 value name. The key is taken over again
                // because each command line is a separate run.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed.Replace("%", "\"^%\"") + "\"";
                Remove_Process.Start();
                
                Remove_Process.WaitForExit();


                
                /* Registry */
    
                
    
                // MP3 Decoder For Desktop Mode

                component_Removed = "bbeea841-0a63-4f52-a7ab-a9b3a84ed38a"; folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";
                // With the GUID wrapped in wildcards, REG QUERY /S /K /F finds every key under
                // Classes whose name contains it, with or without braces and at any depth. Each
                // match is taken over and deleted together with its subkeys.
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                
                Remove_Process.WaitForExit();
                
                
                Remove_Process.Close();
            }
            catch(Exception error)
            {
                // The failure path is the same as in the Indeo method: the remaining steps and
                // Close are skipped.
                e = error.Message + "";
                RemoverApply_Error();
            }

            // Progress is reported with totalCompo whether or not the steps completed.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
