using System;
using System.Windows.Forms;

namespace BelraTro
{
    partial class Form_Remover_Apply
    {
        /// <summary>
        /// Removes the SideShow and auxiliary display pieces from the mounted image in a fixed
        /// order. First come the WinSxS manifests, but only when
        /// ProtectWindowsFeaturesandNetFramework is unchecked. Then the WinSxS component folders
        /// together with their SideBySide\Winners keys, then the scheduled task folder, the
        /// System32 and SysWOW64 files, the policy definitions, the driver files and keys, and last
        /// the registry and CLSID keys. Every step reuses Remove_Process with a new cmd command
        /// line. Each command line is built from the fields component_Removed and folder_Removed at
        /// the moment Arguments is assigned, so both fields must hold the intended values before
        /// that line runs. Changing them afterwards does not alter a string that is already built.
        /// When a search matches nothing, FOR /F gets no lines and the step does nothing; it raises
        /// no error.
        /// </summary>
        private void RemoveMultimedia_MobilePCSideShow()
        {
            // Remove Multimedia_MobilePCSideShow ============================================================================

            // Declare
            // ---
            string Error = null;
            // Holds the exception caught below, and stays null when no step throws. Only failures
            // on the .NET side, such as Process.Start being unable to launch, arrive here. A
            // SetACL, DEL, RD or REG failure inside a command line raises no exception in this
            // method.
            Exception Error_Ex = null;

            // Works
            // ---
            try
            {
                // 1 - Required Packages
                // ---

                // Avoid protect Features
                // ---
                if (!ProtectWindowsFeaturesandNetFramework.Checked)
                {
                    // SideShow
                    // ---

                    // Set Component_Removed (update this at the end and beginner of every component)
                    // ---
                    component_Removed = "sideshow";

                    // Set Folder_Removed to avoid delete last folder about components
                    // ---
                    folder_Removed = "Windows\\WinSxS\\Manifests";

                    // Configure the Start Menu process to run
                    // ---
                    Remove_Process.StartInfo.Arguments =

                        String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                    // Time to remove
                    // ---
                    Remove_Process.Start();
                    // Each manifest step expands to a single cmd line. For example, with
                    // WR8_MountFolder "D:\Mount" and component_Removed "sideshow", the query is
                    // WHERE /r "D:\Mount\Windows\WinSxS\Manifests" "*sideshow*". That lists every
                    // file at any depth whose name contains the text. "tokens=* delims= " keeps
                    // each output line whole, so a path containing spaces reaches %X intact. For
                    // each path, SetACL first makes S-1-5-32-544, the built-in Administrators
                    // group, the owner, and then grants that group full control. The owner must
                    // change first, because ownership is what permits the ACL to be rewritten, and
                    // DEL needs the new ACE. A single % works here because the text is passed to
                    // cmd with /C rather than run from a batch file. Waiting before the next step
                    // keeps Arguments from being replaced while this command is still running.
                    Remove_Process.WaitForExit();

                    // Windows Mobile Sideshow Gadget
                    // ---

                    // Set Component_Removed (update this at the end and beginner of every component)
                    // ---
                    component_Removed = "windows-m..yer-sideshow-gadget";

                    // Set Folder_Removed to avoid delete last folder about components
                    // ---
                    folder_Removed = "Windows\\WinSxS\\Manifests";

                    // Configure the Start Menu process to run
                    // ---
                    Remove_Process.StartInfo.Arguments =

                        String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                    // Time to remove
                    // ---
                    Remove_Process.Start();
                    // The pattern here is "*windows-m..yer-sideshow-gadget*". To WHERE the two
                    // dots are plain characters, so only names containing exactly that text match;
                    // they are not a range or a parent reference. The commands inside the loop are
                    // joined with &, not &&. DEL therefore runs even when a SetACL call fails, and
                    // a failure on one path does not stop the loop from moving on to the next.
                    Remove_Process.WaitForExit();

                    // Windows Mobile-Sideshow-Gadget.resources
                    // ---

                    // Set Component_Removed (update this at the end and beginner of every component)
                    // ---
                    component_Removed = "windows-m..ow-gadget.resources";

                    // Set Folder_Removed to avoid delete last folder about components
                    // ---
                    folder_Removed = "Windows\\WinSxS\\Manifests";

                    // Configure the Start Menu process to run
                    // ---
                    Remove_Process.StartInfo.Arguments =

                        String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                    // Time to remove
                    // ---
                    Remove_Process.Start();
                    // DEL /A:A only selects files that have the archive attribute. A manifest
                    // without that attribute is listed by WHERE but stays in place. /F still
                    // removes read-only files within that set, and /Q suppresses the confirmation
                    // prompt that would otherwise hold up an unattended run.
                    Remove_Process.WaitForExit();

                    // AuxilliaryDisplay
                    // ---

                    // Set Component_Removed (update this at the end and beginner of every component)
                    // ---
                    component_Removed = "windows-m..pc-auxiliarydisplay";

                    // Set Folder_Removed to avoid delete last folder about components
                    // ---
                    folder_Removed = "Windows\\WinSxS\\Manifests";

                    // Configure the Start Menu process to run
                    // ---
                    Remove_Process.StartInfo.Arguments =

                        String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                    // Time to remove
                    // ---
                    Remove_Process.Start();
                    // All paths in this block are prefixed with WR8_MountFolder, so WHERE only
                    // searches inside the mounted image, never under the running system's Windows
                    // folder. folder_Removed is reassigned to the same manifests path in every
                    // step. Keep it that way when adding a step, because the value left over from
                    // the previous step is what the next Arguments line would read.
                    Remove_Process.WaitForExit();

                    // AuxilliaryDisplayCpl
                    // ---

                    // Set Component_Removed (update this at the end and beginner of every component)
                    // ---
                    component_Removed = "windows-m..uxiliarydisplay-cpl";

                    // Set Folder_Removed to avoid delete last folder about components
                    // ---
                    folder_Removed = "Windows\\WinSxS\\Manifests";

                    // Configure the Start Menu process to run
                    // ---
                    Remove_Process.StartInfo.Arguments =

                        String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                    // Time to remove
                    // ---
                    Remove_Process.Start();
                    // WaitForExit is called without a timeout, so this method stays blocked until
                    // cmd and every loop iteration it runs have finished. /Q, /F and -silent keep
                    // the chained commands from waiting on console input, which would otherwise
                    // stall the wait indefinitely.
                    Remove_Process.WaitForExit();

                    // AuxilliaryDisplayCpl.resources
                    // ---

                    // Set Component_Removed (update this at the end and beginner of every component)
                    // ---
                    component_Removed = "windows-m..splay-cpl.resources";

                    // Set Folder_Removed to avoid delete last folder about components
                    // ---
                    folder_Removed = "Windows\\WinSxS\\Manifests";

                    // Configure the Start Menu process to run
                    // ---
                    Remove_Process.StartInfo.Arguments =

                        String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                    // Time to remove
                    // ---
                    Remove_Process.Start();
                    // Each truncated component name is matched as literal text. The base pattern
                    // "*windows-m..uxiliarydisplay-cpl*" does not match the differently truncated
                    // "windows-m..splay-cpl.resources", so the resources manifests need this
                    // separate step.
                    Remove_Process.WaitForExit();

                    // AuxilliaryDisplayApi
                    // ---

                    // Set Component_Removed (update this at the end and beginner of every component)
                    // ---
                    component_Removed = "windows-m..uxiliarydisplay-api";

                    // Set Folder_Removed to avoid delete last folder about components
                    // ---
                    folder_Removed = "Windows\\WinSxS\\Manifests";

                    // Configure the Start Menu process to run
                    // ---
                    Remove_Process.StartInfo.Arguments =

                        String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                    // Time to remove
                    // ---
                    Remove_Process.Start();
                    // WHERE writes its "could not find" message to standard error. FOR /F reads
                    // only standard output, so a component that is missing from the image produces
                    // zero iterations and no SetACL or DEL call for it.
                    Remove_Process.WaitForExit();

                    // AuxilliaryDisplaySystemDataProviders
                    // ---

                    // Set Component_Removed (update this at the end and beginner of every component)
                    // ---
                    component_Removed = "windows-m..systemdataproviders";

                    // Set Folder_Removed to avoid delete last folder about components
                    // ---
                    folder_Removed = "Windows\\WinSxS\\Manifests";

                    // Configure the Start Menu process to run
                    // ---
                    Remove_Process.StartInfo.Arguments =

                        String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                    // Time to remove
                    // ---
                    Remove_Process.Start();
                    // The systemdataproviders pattern is a substring match, so it also catches the
                    // ".resources" manifests of the same component. The dedicated resources step
                    // below then finds fewer or no files left to remove, and that is harmless.
                    Remove_Process.WaitForExit();

                    // AuxilliaryDisplaySystemDataProviders.resources
                    // ---

                    // Set Component_Removed (update this at the end and beginner of every component)
                    // ---
                    component_Removed = "windows-m..providers.resources";

                    // Set Folder_Removed to avoid delete last folder about components
                    // ---
                    folder_Removed = "Windows\\WinSxS\\Manifests";

                    // Configure the Start Menu process to run
                    // ---
                    Remove_Process.StartInfo.Arguments =

                        String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                    // Time to remove
                    // ---
                    Remove_Process.Start();
                    // The order among manifest steps does not matter, because each one searches
                    // and deletes independently. What matters is that every step finishes before
                    // the next Arguments assignment replaces the command line.
                    Remove_Process.WaitForExit();

                    // AuxilliaryDisplayDriverLibrary
                    // ---

                    // Set Component_Removed (update this at the end and beginner of every component)
                    // ---
                    component_Removed = "windows-m..splay-driverlibrary";

                    // Set Folder_Removed to avoid delete last folder about components
                    // ---
                    folder_Removed = "Windows\\WinSxS\\Manifests";

                    // Configure the Start Menu process to run
                    // ---
                    Remove_Process.StartInfo.Arguments =

                        String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                    // Time to remove
                    // ---
                    Remove_Process.Start();
                    // SetACL is called with -rec cont_obj, which applies ownership and the ACE to
                    // containers and objects below the given path. For a single manifest file this
                    // only affects the file itself; the same flag matters in the folder steps,
                    // where %X is a directory.
                    Remove_Process.WaitForExit();

                    // WindowsMobile-SideshowDeployment
                    // ---

                    // Set Component_Removed (update this at the end and beginner of every component)
                    // ---
                    component_Removed = "windows-m..sideshow-deployment";

                    // Set Folder_Removed to avoid delete last folder about components
                    // ---
                    folder_Removed = "Windows\\WinSxS\\Manifests";

                    // Configure the Start Menu process to run
                    // ---
                    Remove_Process.StartInfo.Arguments =

                        String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                    // Time to remove
                    // ---
                    Remove_Process.Start();
                    // This ends the block controlled by ProtectWindowsFeaturesandNetFramework.
                    // Everything after it runs even when that box is checked, so component
                    // folders, files and keys are removed whether or not the manifests are kept.
                    Remove_Process.WaitForExit();

                }

                // AUXILIARYDISPLAY
                // ---






                // 1 - Required Assemblies
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "windows-m..pc-auxiliarydisplay";

                // Set Folder_Removed to avoid delete last folder about components
                // ---
                folder_Removed = "Windows\\WinSxS";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();






                // AuxilliaryDisplayCpl
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "windows-m..uxiliarydisplay-cpl";

                // Set Folder_Removed to avoid delete last folder about components
                // ---
                folder_Removed = "Windows\\WinSxS";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                // Folder steps list directories with DIR /A:D /B /S, which prints one full path
                // per directory under the search root. The ^ escapes the pipe so that findstr
                // filters DIR's output inside the FOR subcommand instead of receiving the output
                // of the whole FOR. findstr /C: searches for the text literally and is
                // case-sensitive, and it tests the entire path, so a match in any parent segment
                // also selects the folder. RD /S /Q removes the whole tree without asking. RD is
                // given each path twice; once the first call succeeds, the second finds nothing.
                // The Winners step that follows runs REG QUERY on the image's software hive,
                // loaded as HKLM\WR8_Software, which is why that key path carries no
                // WR8_MountFolder prefix. /S searches recursively, /K looks only at key names, and
                // "*name*" accepts the text anywhere in the name. This WaitForExit applies to the
                // process started last, the Winners command; the folder command started before it
                // was waited on already.
                Remove_Process.WaitForExit();

                // AuxilliaryDisplayCpl.resources
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "windows-m..splay-cpl.resources";

                // Set Folder_Removed to avoid delete last folder about components
                // ---
                folder_Removed = "Windows\\WinSxS";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // AuxilliaryDisplayApi
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "windows-m..uxiliarydisplay-api";

                // Set Folder_Removed to avoid delete last folder about components
                // ---
                folder_Removed = "Windows\\WinSxS";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                // FOR /F runs REG QUERY to completion and reads its whole output before the first
                // iteration. When a parent key is deleted first, REG DELETE /F takes its subkeys
                // with it. Later lines naming those subkeys then fail, and because the commands
                // are joined with &, the loop continues. The same applies to folders listed by
                // DIR, where RD /S on a parent removes the children that are listed after it.
                Remove_Process.WaitForExit();

                // AuxilliaryDisplaySystemDataProviders
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "windows-m..systemdataproviders";

                // Set Folder_Removed to avoid delete last folder about components
                // ---
                folder_Removed = "Windows\\WinSxS";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // AuxilliaryDisplaySystemDataProviders.resources
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "windows-m..providers.resources";

                // Set Folder_Removed to avoid delete last folder about components
                // ---
                folder_Removed = "Windows\\WinSxS";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                // The ".resources" WinSxS folders use their own truncated name, which the base
                // "systemdataproviders" text is also contained in. The earlier step may already
                // have removed these folders, in which case this step finds nothing to do.
                Remove_Process.WaitForExit();

                // AuxilliaryDisplayDriverLibrary
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "windows-m..splay-driverlibrary";

                // Set Folder_Removed to avoid delete last folder about components
                // ---
                folder_Removed = "Windows\\WinSxS";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // WindowsMobile-SideshowDeployment
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "windows-m..sideshow-deployment";

                // Set Folder_Removed to avoid delete last folder about components
                // ---
                folder_Removed = "Windows\\WinSxS";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                // In WinSxS, the package folder and its Winners key are handled as a pair using
                // the same component_Removed value. component_Removed is set only once per pair,
                // so the Winners command reads the value that the folder command just used.
                Remove_Process.WaitForExit();

                // Windows Mobile Sideshow Gadget
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "windows-m..yer-sideshow-gadget";

                // Set Folder_Removed to avoid delete last folder about components
                // ---
                folder_Removed = "Windows\\WinSxS";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Windows-Sideshow
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "windows-sideshow";

                // Set Folder_Removed to avoid delete last folder about components
                // ---
                folder_Removed = "Windows\\WinSxS";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                // "windows-sideshow" is an untruncated name. findstr /C: matches it anywhere in a
                // directory path, with exact case, so every WinSxS folder whose full path contains
                // that lowercase text is removed along with its subtree.
                Remove_Process.WaitForExit();

                // Windows Mobile Sideshow Gadget.resources
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "windows-m..ow-gadget.resources";

                // Set Folder_Removed to avoid delete last folder about components
                // ---
                folder_Removed = "Windows\\WinSxS";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // SystemTask
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "SideShow";

                // Set Folder_Removed
                // ---
                folder_Removed = "Windows\\System32\\Tasks\\Microsoft\\Windows";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                // Scheduled tasks live as files and folders under Windows\System32\Tasks in the
                // image, so removing the folder tree removes the task definitions. findstr is
                // case-sensitive and the text is "SideShow", so a folder spelled "Sideshow" would
                // not be selected. This wait covers the task command; the Winners command
                // started just before it was waited on already.
                Remove_Process.WaitForExit();






                // SYSTEM32 / SYSWOW64
                // ---

                // AuxilliaryDisplayCpl
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "AuxiliaryDisplayCpl";

                // Set Folder_Removed to avoid delete last folder about components
                // ---
                folder_Removed = "Windows\\System32";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "Windows\\SysWOW64";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // AuxilliaryDisplayApi
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "auxiliarydisplayapi";

                // Set Folder_Removed to avoid delete last folder about components
                // ---
                folder_Removed = "Windows\\System32";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "Windows\\SysWOW64";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                // Each file name is searched under both System32 and SysWOW64, and the two command
                // lines differ only in folder_Removed. WHERE /r descends into every subfolder, so
                // any file whose name contains "auxiliarydisplayapi" anywhere below those roots is
                // removed. WHERE matching ignores case, so a lowercase pattern still finds
                // mixed-case file names.
                Remove_Process.WaitForExit();

                // AuxilliaryDisplayServices
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "auxiliarydisplayservices";

                // Set Folder_Removed to avoid delete last folder about components
                // ---
                folder_Removed = "Windows\\System32";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "Windows\\SysWOW64";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // AuxilliaryDisplay-DriverLib
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "auxiliarydisplaydriverlib";

                // Set Folder_Removed to avoid delete last folder about components
                // ---
                folder_Removed = "Windows\\System32";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "Windows\\SysWOW64";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                // "*auxiliarydisplaydriverlib*" is a substring pattern, so any longer file name
                // that contains it also matches. The SysWOW64 command is waited on here.
                Remove_Process.WaitForExit();

                // Microsoft-Windows-AuxiliaryDisplay
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "Microsoft-Windows-AuxiliaryDisplay";

                // Set Folder_Removed to avoid delete last folder about components
                // ---
                folder_Removed = "Windows\\System32";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "Windows\\SysWOW64";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();







                // OTHERS
                // ---

                // Sideshow
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "Sideshow";

                // Set Folder_Removed
                // ---
                folder_Removed = "Windows\\PolicyDefinitions";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                // WHERE ignores case, so "*Sideshow*" picks up matching policy files anywhere
                // below PolicyDefinitions, including its subfolders, in any letter case. As
                // elsewhere, DEL /A:A removes only matches that have the archive attribute.
                Remove_Process.WaitForExit();



                // DRIVERS
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "sideshow";

                // Set Folder_Removed
                // ---
                folder_Removed = "Windows\\System32\\DriverStore\\FileRepository";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "Windows\\WinSxS";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"", WR8_MountFolder, "\\", folder_Removed, "\" ^| findstr /C:\"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "Windows\\Inf";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =

                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "Windows\\System32\\Drivers";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "Windows\\System32\\DriverStore";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"", WR8_MountFolder, "\\", folder_Removed, "\" \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\SideBySide\\Winners";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Setup";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "HKLM\\WR8_System\\ControlSet001\\Services";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "HKLM\\WR8_System\\DriverDatabase";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                // The driver steps use lowercase "sideshow". For the DriverStore\FileRepository
                // and WinSxS folder listings it goes through case-sensitive findstr, so only paths
                // that contain the lowercase text are selected. The Inf, Drivers and DriverStore
                // file searches use WHERE, and the four REG QUERY searches use /F without /C, and
                // both ignore case. Under WR8_System only ControlSet001 is searched for services.
                // This wait covers the DriverDatabase command.
                Remove_Process.WaitForExit();






                // Registry
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "SideShow";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKLM\\WR8_Software\\Microsoft";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "HKLM\\WR8_Software\\Wow6432Node\\Microsoft";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"", component_Removed, "\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // NameSpace/CLSID
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "E95A4861-D57A-4be1-AD0F-35267E261739";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKLM\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // Set Folder_Removed
                // ---
                folder_Removed = "HKLM\\WR8_Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ControlPanel\\NameSpace";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                // Unlike the other registry steps, the "SideShow" search passes /F without
                // asterisks. With /S it still walks the whole Microsoft subtree of the image's
                // software hive, both native and Wow6432Node, and hands each matching key to
                // SetACL and REG DELETE. Wow6432Node is a separate key tree inside the loaded
                // hive, so the NameSpace GUID is searched under both paths.
                Remove_Process.WaitForExit();





                // 2 - CLSID's
                // ---

                // {E95A4861-D57A-4be1-AD0F-35267E261739}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "E95A4861-D57A-4be1-AD0F-35267E261739";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // {50422459-63B3-4e9f-93C7-7B068517C027}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "50422459-63B3-4e9f-93C7-7B068517C027";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // {86950435-ED12-42ef-A807-061E5E7CA99F}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "86950435-ED12-42ef-A807-061E5E7CA99F";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // {71B804C5-5577-471D-8FE5-C4A45B654EB8}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "71B804C5-5577-471D-8FE5-C4A45B654EB8";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                // The CLSID steps search the whole Classes tree with /K, so only key names are
                // tested and values whose data mention a GUID are not. The pattern leaves out the
                // braces, which means both "{GUID}" keys and any key whose name merely contains
                // the GUID text match. HKEY_LOCAL_MACHINE and HKLM name the same root for reg.exe,
                // so these paths reach the same loaded hive as the earlier HKLM\WR8_Software
                // steps.
                Remove_Process.WaitForExit();

                // {1FF28512-6C1F-4CC2-BB1D-948DD60DB711}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "1FF28512-6C1F-4CC2-BB1D-948DD60DB711";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // {D3667F1E-CCB8-4A69-99DF-59A2B2A6753F}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "D3667F1E-CCB8-4A69-99DF-59A2B2A6753F";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // {7295965A-230A-4F34-AD5F-B15C9120F6E4}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "7295965A-230A-4F34-AD5F-B15C9120F6E4";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // {F056D291-A2AB-45f7-8EE4-40454493B351}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "F056D291-A2AB-45f7-8EE4-40454493B351";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                // Every Start in this section is followed by WaitForExit, and each wait applies
                // to the most recently started command. When adding a GUID, follow its Start with
                // a wait in the same way.
                Remove_Process.WaitForExit();

                // {2F248FAD-47C5-42a8-9672-61095D712258}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "2F248FAD-47C5-42a8-9672-61095D712258";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // WindowsSideShow.
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "WindowsSideShow.";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // {e20543b9-f785-4ea2-981e-c4ffa76bbc7c}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "e20543b9-f785-4ea2-981e-c4ffa76bbc7c";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // {0ce3e86f-d5cd-4525-a766-1abab1a752f5}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "0ce3e86f-d5cd-4525-a766-1abab1a752f5";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                // The trailing dot in "*WindowsSideShow.*" is part of the searched text. Key names
                // such as "WindowsSideShow.Something" match, but a key named exactly
                // "WindowsSideShow" does not. REG QUERY /F is case-insensitive here, because /C is
                // not given, so lowercase GUIDs such as e20543b9 match keys that are written in
                // uppercase.
                Remove_Process.WaitForExit();

                // {03C93300-8AB2-41C5-9B79-46127A30E148}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "03C93300-8AB2-41C5-9B79-46127A30E148";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // {DFBBDBF8-18DE-49b8-83DC-EBC727C62D94}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "DFBBDBF8-18DE-49b8-83DC-EBC727C62D94";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // {045473BC-A37B-4957-B144-68105411ED8E}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "045473BC-A37B-4957-B144-68105411ED8E";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // {E640F415-539E-4923-96CD-5F093BC250CD}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "E640F415-539E-4923-96CD-5F093BC250CD";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                // Every CLSID step sets folder_Removed to the same Classes path even when it has
                // not changed. This keeps each step correct on its own if steps are reordered or
                // removed.
                Remove_Process.WaitForExit();

                // {2EA7A549-7BFF-4aae-BAB0-22D43111DE49}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "2EA7A549-7BFF-4aae-BAB0-22D43111DE49";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // {50305597-5E0D-4FF7-B3AF-33D0D9BD52DD}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "50305597-5E0D-4FF7-B3AF-33D0D9BD52DD";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // {535E1379-C09E-4A54-A511-597BAB3A72B8}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "535E1379-C09E-4A54-A511-597BAB3A72B8";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // {3A2B7FBC-3AD5-48bd-BBF1-0E6CFBD10807}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "3A2B7FBC-3AD5-48bd-BBF1-0E6CFBD10807";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                // If the image's software hive is not loaded under WR8_Software, REG QUERY reports
                // an error on standard error. FOR /F then receives no lines, and none of these
                // CLSID steps deletes anything.
                Remove_Process.WaitForExit();

                // {61FECA4C-DEB4-4A7E-8D75-51F1132D615B}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "61FECA4C-DEB4-4A7E-8D75-51F1132D615B";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // {63CEA909-F2B9-4302-B5E1-C68E6D9AB833}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "63CEA909-F2B9-4302-B5E1-C68E6D9AB833";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // {A5D5B66B-EEF9-41DB-8D7E-E17C33AB10B0}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "A5D5B66B-EEF9-41DB-8D7E-E17C33AB10B0";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // {C18552ED-74FF-4FEC-BE07-4CFED29D4887}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "C18552ED-74FF-4FEC-BE07-4CFED29D4887";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                // Key paths printed by REG QUERY begin with HKEY_LOCAL_MACHINE, and SetACL with
                // -ot reg and REG DELETE both accept that form. The keys are therefore passed
                // through exactly as printed, with no reformatting.
                Remove_Process.WaitForExit();

                // {E22331EE-9E7D-4922-9FC2-AB7AA41CE491}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "E22331EE-9E7D-4922-9FC2-AB7AA41CE491";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // {7CCA6768-8373-4d28-8876-83E8B4E3A969}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "7CCA6768-8373-4d28-8876-83E8B4E3A969";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // {E51DFD48-AA36-4B45-BB52-E831F02E8316}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "E51DFD48-AA36-4B45-BB52-E831F02E8316";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // {45F26E9E-6199-477F-85DA-AF1EDfE067B1}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "45F26E9E-6199-477F-85DA-AF1EDfE067B1";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                // The mixed case in "AF1EDfE067B1" has no effect on matching, because the search
                // ignores case.
                Remove_Process.WaitForExit();

                // {FF87090D-4A9A-4f47-879B-29A80C355D61}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "FF87090D-4A9A-4f47-879B-29A80C355D61";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // {76EFD608-E0CE-4887-98E2-F931363C4BC5}
                // ---

                // Set Component_Removed (update this at the end and beginner of every component)
                // ---
                component_Removed = "76EFD608-E0CE-4887-98E2-F931363C4BC5";

                // Set Folder_Removed
                // ---
                folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes";

                // Configure the Start Menu process to run
                // ---
                Remove_Process.StartInfo.Arguments =
                    String.Concat("/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"", folder_Removed, "\" /S /K /F \"*", component_Removed, "*\"') DO ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & ", Folder_Apps, "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F");

                // Time to remove
                // ---
                Remove_Process.Start();
                // This is the last registry command. After it exits, Close releases the resources
                // held by Remove_Process, and the component is not used again in this method.
                Remove_Process.WaitForExit();

                // ------------------
                // Close Process
                // ------------------
                Remove_Process.Close();
                // ------------------

            }
            catch (Exception Error_Ex2)
            {
                // Any exception thrown in the try block lands here, and every step after the
                // failing call is skipped. This includes Remove_Process.Close, which sits inside
                // the try. String.Concat treats a null argument as empty, so Error ends up holding
                // the exception's message text, or "" when the message is null, and never null.
                // Progress is reported after this block, so the caller's progress moves to
                // totalCompo whether the removal finished or stopped early.
                Error_Ex = Error_Ex2;

                // Update error
                // ---
                Error = String.Concat("", Error_Ex.Message, "");

                // Call function
                // ---
                RemoverApply_Error();
            }

            // Inform the progress value
            // ---
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
