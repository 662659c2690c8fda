/*
 * Replaces cursor files inside a mounted image folder with files named in an XML list, one method
 * per cursor, each identified by a fixed name stem under Windows\Cursors. Every method reads its
 * source path from the fourth attribute of the XML node at index i, and when that file is missing
 * it only reports progress. Otherwise it runs Remove_Process three times in strict sequence: take
 * ownership and full control of every file matching the stem and delete it, copy the new file in
 * under the stem plus the source's extension, then give ownership to TrustedInstaller. The shared
 * fields component_Removed and folder_Removed are overwritten at the start of each method, so no
 * method depends on values left by another. Each call ends with
 * bGW_RemoverApply.ReportProgress(totalCompo), including after failures passed to
 * RemoverApply_Error.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Security;

namespace BelraTro
{
    public partial class Form_Remover_Apply : System.Windows.Forms.Form
    {
        // Appearance - Cursor
        // -------------------
        private void Appearance_CursorHelp()
        {
	        // Replaces the cursor with stem aero_helpsel. This method never assigns i, so whatever
	        // value the field holds when the method is called decides which XML node supplies the
	        // replacement.
	        Exception e;
	        String errorMessage = null;
	        e = null;

            try
            {
                // The replacement path is the InnerText of the node's fourth attribute (index 3).
                // File.Exists returns false for an empty or malformed path, so a missing
                // replacement skips all three commands. If the node has fewer than four
                // attributes, Item(3) yields null and the InnerText access throws into the catch.
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
	                // At first this holds only the stem without an extension, so the WHERE pattern
	                // below matches the stem whatever extension or suffix the existing file has.
	                component_Removed = "aero_helpsel";
	                // Relative to WR8_MountFolder: with a mount folder of C:\Mount the search root
	                // becomes C:\Mount\Windows\Cursors.
	                folder_Removed = "Windows\\Cursors";
	
			        // A single /C command line. WHERE /r searches the cursor folder and its
			        // subfolders for *aero_helpsel*. FOR /F with tokens=* and empty delims passes
			        // each whole output line, spaces included, to %X. For each hit, SetACL first
			        // makes the Builtin Administrators group (S-1-5-32-544) the owner, then grants
			        // it full control, and only then does DEL run, because the deletion needs
			        // those rights. /A:A limits DEL to files whose archive attribute is set.
			        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('" +
	                "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
	                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
	                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
	                "DEL /F /Q /A:A \"%X\"";
			        Remove_Process.Start();
			        // WaitForExit blocks until the shell finishes, so the copy below cannot
			        // overlap with the deletion of the same file name.
			        Remove_Process.WaitForExit();
			
			        // The extension comes from a case-sensitive substring test on the source path:
			        // C:\Themes\help.cur gives aero_helpsel.cur. The .ani test runs second, so a
			        // path that contains both substrings ends up as .ani. A path that contains
			        // neither leaves the bare stem as the target name.
			        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur"))
			        {
			    	    component_Removed = "aero_helpsel.cur";
			        }
			
			        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani"))
			        {
			    	    component_Removed = "aero_helpsel.ani";
			        }
			
	                // Copies the source onto the name that was just cleared in the cursor folder.
	                // Quotes around both paths keep any spaces intact.
	                Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        // Gives ownership of the new file to NT SERVICE\TrustedInstaller. It runs only
			        // after the copy has finished, because icacls needs the file to exist.
			        Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        // Reached only on the success path. An exception from the XML access or from
			        // Start skips it and goes straight to the catch.
			        Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                // Any exception ends this cursor's work, and the remaining commands are skipped.
                // RemoverApply_Error is then called with no arguments.
                e = ex;
				errorMessage = "" + e.Message + "";
				RemoverApply_Error();
            }

            // Sits outside both the try and the catch, so the background worker receives one
            // report per call, whether the cursor was replaced, skipped because its file was
            // missing, or failed. totalCompo is passed through unchanged.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        private void Appearance_CursorLink()
        {
	        // Same three-step replacement, this time for stem aero_link. The node at the current i
	        // must carry the link cursor's source path in its fourth attribute.
	        Exception e;
	        String errorMessage = null;
	        e = null;

            try
            {
                // The empty-string concatenation leaves the path unchanged. Only an existing file
                // lets the deletion go ahead, so a bad path never removes the current cursor.
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
	                component_Removed = "aero_link";
	                folder_Removed = "Windows\\Cursors";
	
			        // The wildcard on both sides means every file whose name merely contains
			        // aero_link is taken over and deleted, not only aero_link.cur or
			        // aero_link.ani.
			        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('" +
	                "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
	                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
	                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
	                "DEL /F /Q /A:A \"%X\"";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        // For a source such as D:\Set\hand.ani, the first test fails and the second
			        // sets aero_link.ani, so the copy below writes Windows\Cursors\aero_link.ani.
			        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur"))
			        {
			    	    component_Removed = "aero_link.cur";
			        }
			
			        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani"))
			        {
			    	    component_Removed = "aero_link.ani";
			        }
			
	                Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        // Ownership is set on the file name chosen above, so it always matches the
			        // file that was just copied.
			        Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                e = ex;
				errorMessage = "" + e.Message + "";
				RemoverApply_Error();
            }

            // Progress is reported even when no file exists for this component.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        private void Appearance_CursorMove()
        {
	        // Replacement for stem aero_move. It runs the same delete, copy and set-owner sequence
	        // on the shared Remove_Process.
	        Exception e;
	        String errorMessage = null;
	        e = null;

            try
            {
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
	                component_Removed = "aero_move";
	                // Both fields are shared with the other cursor methods and are reset here
	                // before any command uses them.
	                folder_Removed = "Windows\\Cursors";
	
			        // The ownership change has to come before the ACE, and both have to come
			        // before DEL; each SetACL call runs silently (-silent) with cont_obj
			        // recursion, and the & separators run the three commands in order for each
			        // found file.
			        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('" +
	                "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
	                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
	                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
	                "DEL /F /Q /A:A \"%X\"";
			        Remove_Process.Start();
			        // Without this wait, the next Arguments assignment and Start would launch a
			        // second shell while the first is still deleting.
			        Remove_Process.WaitForExit();
			
			        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur"))
			        {
			    	    component_Removed = "aero_move.cur";
			        }
			
			        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani"))
			        {
			    	    component_Removed = "aero_move.ani";
			        }
			
	                // Source C:\Cursors\move.cur is copied to the mount folder as
	                // Windows\Cursors\aero_move.cur.
	                Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                e = ex;
				errorMessage = "" + e.Message + "";
				RemoverApply_Error();
            }

            // Called once per method call, after success, skip or failure alike.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        private void Appearance_CursorPen()
        {
	        // Replacement for stem aero_pen, using the same pattern as the other cursor methods.
	        Exception e;
	        String errorMessage = null;
	        e = null;

            try
            {
                // Checked on the host file system before anything in the mounted folder is
                // touched.
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
	                component_Removed = "aero_pen";
	                folder_Removed = "Windows\\Cursors";
	
			        // Example: with a mount folder M and a search that finds
			        // M\Windows\Cursors\aero_pen.cur, %X becomes that full path, and SetACL and
			        // DEL act on it.
			        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('" +
	                "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
	                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
	                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
	                "DEL /F /Q /A:A \"%X\"";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        // A path such as C:\x.cursors\pen.ani contains .cur in a folder name, so this
			        // test matches first, but the .ani test below then overrides it to
			        // aero_pen.ani.
			        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur"))
			        {
			    	    component_Removed = "aero_pen.cur";
			        }
			
			        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani"))
			        {
			    	    component_Removed = "aero_pen.ani";
			        }

			        Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();

			        // Runs as a separate shell invocation after the copy, so the owner change
			        // applies to the newly written file.
			        Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                e = ex;
				errorMessage = "" + e.Message + "";
				RemoverApply_Error();
            }

            // Progress is reported unconditionally, just as in the other cursor methods.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        private void Appearance_CursorResizeDiagonal1()
        {
	        // Replacement for stem aero_nwse. The search pattern is distinct from aero_nesw, so
	        // the two diagonal methods delete different files.
	        Exception e;
	        String errorMessage = null;
	        e = null;

            try
            {
                // A false result here skips the whole try block except the progress report that
                // follows it.
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
	                component_Removed = "aero_nwse";
	                folder_Removed = "Windows\\Cursors";
	
			        // Deletion covers every file matching the stem before the new one is copied,
			        // so an old .ani does not remain next to a new .cur.
			        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('" +
	                "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
	                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
	                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
	                "DEL /F /Q /A:A \"%X\"";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        // The suffix chosen here becomes both the copy target and the target for
			        // icacls below.
			        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur"))
			        {
			    	    component_Removed = "aero_nwse.cur";
			        }
			
			        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani"))
			        {
			    	    component_Removed = "aero_nwse.ani";
			        }
			
	                Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        // The /t switch makes icacls recurse, and here it is pointed at a single file.
			        Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                e = ex;
				errorMessage = "" + e.Message + "";
				RemoverApply_Error();
            }

            // Progress reporting sits outside the try, so exceptions cannot prevent it.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        private void Appearance_CursorResizeDiagonal2()
        {
	        // Replacement for stem aero_nesw, the other diagonal resize cursor.
	        Exception e;
	        String errorMessage = null;
	        e = null;

            try
            {
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
	                component_Removed = "aero_nesw";
	                folder_Removed = "Windows\\Cursors";
	
			        // WHERE prints full paths, one per line, which FOR /F hands to SetACL and DEL
			        // one line at a time.
			        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('" +
	                "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
	                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
	                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
	                "DEL /F /Q /A:A \"%X\"";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        // Source E:\Pack\diag2.cur produces aero_nesw.cur.
			        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur"))
			        {
			    	    component_Removed = "aero_nesw.cur";
			        }
			
			        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani"))
			        {
			    	    component_Removed = "aero_nesw.ani";
			        }
			
	                Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        // Close runs only after all three shells have exited.
			        Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                e = ex;
				errorMessage = "" + e.Message + "";
				RemoverApply_Error();
            }

            // Each call reports progress once, whatever the outcome.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        private void Appearance_CursorResizeHorizontal()
        {
	        // Replacement for stem aero_ew. The short stem means the wildcard search matches any
	        // file name that contains aero_ew anywhere.
	        Exception e;
	        String errorMessage = null;
	        e = null;

            try
            {
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
	                component_Removed = "aero_ew";
	                folder_Removed = "Windows\\Cursors";
	
			        // The pattern is *aero_ew*, so the search and the ACL changes reach every
			        // match under the cursor folder before deletion.
			        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('" +
	                "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
	                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
	                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
	                "DEL /F /Q /A:A \"%X\"";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        // A source path without .cur or .ani leaves component_Removed as aero_ew, and
			        // the copy then writes a file with no extension.
			        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur"))
			        {
			    	    component_Removed = "aero_ew.cur";
			        }
			
			        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani"))
			        {
			    	    component_Removed = "aero_ew.ani";
			        }
			
	                Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        // Ownership is set for the exact name written by the copy above.
			        Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                e = ex;
				errorMessage = "" + e.Message + "";
				RemoverApply_Error();
            }

            // Progress is reported after either outcome of the try.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        private void Appearance_CursorResizeVertical()
        {
	        // Replacement for stem aero_ns, following the same sequence as the other cursor
	        // methods.
	        Exception e;
	        String errorMessage = null;
	        e = null;

            try
            {
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
	                component_Removed = "aero_ns";
	                folder_Removed = "Windows\\Cursors";
	
			        // Takeover and deletion run in a single shell, and the wait below covers every
			        // file the search found.
			        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('" +
	                "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
	                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
	                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
	                "DEL /F /Q /A:A \"%X\"";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        // Contains compares case by case, so an upper-case .CUR or .ANI extension
			        // matches neither test.
			        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur"))
			        {
			    	    component_Removed = "aero_ns.cur";
			        }
			
			        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani"))
			        {
			    	    component_Removed = "aero_ns.ani";
			        }
			
	                Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        // Runs only after the copy's shell has exited.
			        Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                e = ex;
				errorMessage = "" + e.Message + "";
				RemoverApply_Error();
            }

            // One progress report per call.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        private void Appearance_CursorText()
        {
	        // Replacement for stem aero_text.
	        Exception e;
	        String errorMessage = null;
	        e = null;

            try
            {
                // Nothing in the mounted folder changes unless the source file exists.
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
	                component_Removed = "aero_text";
	                folder_Removed = "Windows\\Cursors";
	
			        // SetACL runs from Folder_Apps with full paths built from that field, so it
			        // does not depend on the current directory.
			        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('" +
	                "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
	                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
	                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
	                "DEL /F /Q /A:A \"%X\"";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        // C:\Themes\ibeam.cur yields aero_text.cur as the target name.
			        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur"))
			        {
			    	    component_Removed = "aero_text.cur";
			        }
			
			        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani"))
			        {
			    	    component_Removed = "aero_text.ani";
			        }
			
	                Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        // Ownership goes to TrustedInstaller only after the copy has finished.
			        Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                e = ex;
				errorMessage = "" + e.Message + "";
				RemoverApply_Error();
            }

            // Progress is reported even if an exception occurred above.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        private void Appearance_CursorUnavailable()
        {
	        // Replacement for stem aero_unavail.
	        Exception e;
	        String errorMessage = null;
	        e = null;

            try
            {
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
	                component_Removed = "aero_unavail";
	                folder_Removed = "Windows\\Cursors";
	
			        // Every file matching *aero_unavail* is given to Administrators, gets full
			        // control and is deleted before the copy.
			        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('" +
	                "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
	                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
	                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
	                "DEL /F /Q /A:A \"%X\"";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        // The final suffix depends on which substrings the source path contains, with
			        // .ani taking precedence.
			        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur"))
			        {
			    	    component_Removed = "aero_unavail.cur";
			        }
			
			        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani"))
			        {
			    	    component_Removed = "aero_unavail.ani";
			        }
			
	                Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        // The set-owner step targets the name built from the stem and the chosen
			        // suffix.
			        Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                e = ex;
				errorMessage = "" + e.Message + "";
				RemoverApply_Error();
            }

            // Progress is reported whether or not the replacement happened.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        private void Appearance_CursorUp()
        {
	        // Replacement for stem aero_up.
	        Exception e;
	        String errorMessage = null;
	        e = null;

            try
            {
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
	                component_Removed = "aero_up";
	                folder_Removed = "Windows\\Cursors";
	
			        // The wildcard search reaches subfolders of Windows\Cursors as well, because
			        // of /r.
			        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('" +
	                "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
	                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
	                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
	                "DEL /F /Q /A:A \"%X\"";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur"))
			        {
			    	    component_Removed = "aero_up.cur";
			        }
			
			        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani"))
			        {
			    	    component_Removed = "aero_up.ani";
			        }
			
	                Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        // Runs after the copy, as a separate shell.
			        Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                e = ex;
				errorMessage = "" + e.Message + "";
				RemoverApply_Error();
            }

            // One report per call, whatever the outcome.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        private void Appearance_CursorWorking()
        {
	        // Replacement for stem aero_working, using the same delete, copy and set-owner
	        // sequence.
	        Exception e;
	        String errorMessage = null;
	        e = null;

            try
            {
                if (File.Exists("" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + ""))
                {
	                component_Removed = "aero_working";
	                folder_Removed = "Windows\\Cursors";
	
			        // Deletion depends on the ownership and ACE changes that precede it on the
			        // same command line.
			        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('" +
	                "WHERE /r \"" + WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " +
	                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " +
	                Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & " +
	                "DEL /F /Q /A:A \"%X\"";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        // The extension tests run in the same order as in the other methods, so a path
			        // containing both substrings becomes aero_working.ani.
			        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".cur"))
			        {
			    	    component_Removed = "aero_working.cur";
			        }
			
			        if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText.Contains(".ani"))
			        {
			    	    component_Removed = "aero_working.ani";
			        }
			
	                Remove_Process.StartInfo.Arguments = "/C COPY \"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + "\" \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\"";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        // This is the last of the three commands and, like the others, waits for the
			        // shell to exit.
			        Remove_Process.StartInfo.Arguments = "/C icacls \"" + WR8_MountFolder + "\\" + folder_Removed + "\\" + component_Removed + "\" /setowner \"NT SERVICE\\TrustedInstaller\" /t";
			        Remove_Process.Start();
			        Remove_Process.WaitForExit();
			
			        Remove_Process.Close();
                }
            }
            catch (Exception ex)
            {
                e = ex;
				errorMessage = "" + e.Message + "";
				RemoverApply_Error();
            }

            // Runs after success, skip or failure, so the worker always receives this component's
            // progress report.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
