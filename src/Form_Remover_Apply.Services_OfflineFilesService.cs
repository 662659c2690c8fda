/*
 * Reads the setting held in the fourth attribute of the current list node and applies it to the
 * Offline Files service. Values 1 to 4 write CscService start values under HKLM\WR8_System. Value
 * 5 strips the feature from the Windows tree under WR8_MountFolder and from the WR8_System and
 * WR8_Software registry trees. To strip it, the code loads component_Removed and folder_Removed
 * into one cmd.exe line after another on the shared Remove_Process. Each line finds matches, uses
 * SetACL.exe from Folder_Apps to give BUILTIN\Administrators ownership and full control, and then
 * deletes them. Exceptions go to RemoverApply_Error, and totalCompo is reported as progress either
 * way.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml.Serialization;

namespace BelraTro
    {
        public partial class Form_Remover_Apply : Form
        {
            /// <summary>
            /// Runs once for the node selected by i. That node must carry its setting as its fourth
            /// attribute (Attributes.Item(3), counted from zero), so what counts is the attribute's
            /// position in the XML, not its name. All five ifs compare the same unchanging string,
            /// so at most one branch runs. Any other text, including an empty value, goes straight
            /// to the progress report. component_Removed is set to CscService at the start, and the
            /// value-5 branch overwrites it and folder_Removed many times, so after this returns
            /// both fields hold whatever was set here last.
            /// </summary>
            private void Services_OfflineFilesService()
            {
                #region {} Menu Services - Offline FIles Service:
                // Everything through the value-5 branch sits in one try. A registry write that
                // throws, a node or fourth attribute that is missing (InnerText on null), or a
                // process start that fails all end the step at that point and jump to the catch.
                // Commands that come after the failing one are never started, and commands already
                // started keep running on their own.
                try
                {
                    // Reduzindo a função Offline Files:
                    component_Removed = "CscService";

                    // Desativando o Serviço:
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "1")
                    {
                        // Registry.SetValue creates the Services\CscService key under
                        // HKLM\WR8_System\ControlSet001 if it does not exist yet. The value is
                        // passed as the string "2" with RegistryValueKind.DWord, and the library
                        // converts it to the 32-bit number 2. The stored data is therefore
                        // numeric, not text. A Start value of 2 is the service start type
                        // Automatic.
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                        // Together with Start 2, DelayedAutostart 1 turns the automatic start into
                        // a delayed automatic start. Both writes target the same key. If the first
                        // write throws, this one never runs, and the catch handles the step.
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "DelayedAutostart", "1", RegistryValueKind.DWord); // 1 = Atraso na Inicialização Automática
                    }

                    // Defindo Inicialização Automática:
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "2")
                    {
                        // Writes the same Start value as setting 1. The only thing that separates
                        // the two settings is the DelayedAutostart value written next.
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "2", RegistryValueKind.DWord);
                        // Writing 0 explicitly clears a delayed flag that an earlier run with
                        // setting 1 may have left in the key. Without this write, that old 1 would
                        // stay in place next to Start 2.
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "DelayedAutostart", "0", RegistryValueKind.DWord); // 0 = Inicialização Automática
                    }

                    // Definindo Manual:
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "3")
                    {
                        // Start 3 is Manual. DelayedAutostart is not written here, so any value
                        // from an earlier run stays in the key unchanged.
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "3", RegistryValueKind.DWord);
                    }

                    // Definindo Desativado:
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "4")
                    {
                        // Start 4 is Disabled. As with setting 3, only Start is written. The
                        // service key and its files stay in place, whereas setting 5 deletes them.
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + component_Removed + "", "Start", "4", RegistryValueKind.DWord);
                    }

                    // Alterar as Permissões/Propriedades -> Alterar o "Dono" e Habilitar "Permissão Total" para: "Administradores":
                    if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == "5")
                    {
                        // 1) Winnner:
                        component_Removed = "windows-offlinefiles";
                        // From here on, component_Removed holds search text rather than a service
                        // name. Each of the first seven numbered Winner blocks searches the same
                        // places in the same order. First come directories under Windows\winsxs,
                        // then files under Windows\winsxs\Manifests, then keys under
                        // SideBySide\Winners. This cleans the stored component folders, their
                        // manifests and their registry entries together for each text.
                        folder_Removed = @"Windows\winsxs";
                        // This is one cmd.exe line. DIR /A:D /B /S prints the full path of every
                        // directory below the mount folder's Windows\winsxs. findstr /C: then
                        // keeps only the lines that contain the component text as one string, and
                        // the match is case-sensitive because /I is absent. The pipe is written ^|
                        // so that cmd passes it into the FOR command instead of splitting the line
                        // there. FOR /F with tokens=* hands each whole line to %X, which uses a
                        // single % because this is a command line, not a batch file.
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @"" + "\"" + " ^| findstr /C:" + @"""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & RD /S /Q " + @"""%X""" + " & RD /S /Q " + @"""%X""";
                        // Start launches the line built above and returns at once without waiting.
                        // Each matched folder gets an & chain: setowner makes
                        // BUILTIN\Administrators (S-1-5-32-544) the owner, and with -rec cont_obj
                        // this covers every subfolder and file too. Next, ace grants that group
                        // full control the same way, and finally RD /S /Q removes the tree without
                        // prompting. Ownership comes first because an owner can always rewrite a
                        // permission list, so the ace step works even where the old list denies
                        // access. The & operator runs each command whether or not the one before
                        // it failed.
                        Remove_Process.Start();
                        // This pass treats matches under Manifests as files, as the example below
                        // shows. It searches with WHERE instead of DIR and deletes with DEL
                        // instead of RD. The SetACL steps before the deletion are the same.
                        folder_Removed = @"Windows\winsxs\Manifests";
                        // Ex.: C:\Windows\winsxs\Manifests\x86_windows-offlinefiles...
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                        // WHERE /r searches the folder and all its subfolders for names matching
                        // the wildcard *text* and prints their full paths. Unlike the findstr
                        // filter, it tests only the file name and ignores case. When nothing
                        // matches, WHERE writes its message to the error stream, which FOR /F does
                        // not read, so the loop body never runs. DEL /F /Q deletes read-only files
                        // without asking, but /A:A limits it to files whose archive attribute is
                        // set.
                        Remove_Process.Start();
                        // Winners is written with the short HKLM\ root, which REG accepts. REG
                        // QUERY prints the matching keys with the full HKEY_LOCAL_MACHINE\ root,
                        // and %X passes that form on to SetACL and REG DELETE.
                        folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                        // REG QUERY /S /K /F "*text*" walks every subkey of Winners and prints
                        // those whose own name matches the pattern, ignoring case. For each
                        // printed key, SetACL with -ot reg takes ownership and grants full control
                        // over the key and its subkeys. REG DELETE /F then removes the key with
                        // all its subkeys, without prompting. FOR /F collects the whole query
                        // output before the body runs, so deleting keys does not disturb the
                        // listing. A listed subkey whose parent was already deleted simply fails
                        // its own commands.
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        // No exit code from these commands is ever read. If a component has no
                        // matches, or a deletion fails, the C# flow shows no trace of it, and the
                        // next block starts anyway.
                        Remove_Process.Start();

                        // 2) Winnner:
                        component_Removed = "windows-o..efiles-ui.resources";
                        // The second Winner repeats the three passes with new search text.
                        // Arguments is composed at the moment it is assigned and does not follow
                        // later changes to the fields. Both component_Removed and folder_Removed
                        // must therefore hold their new values before each Arguments line, and
                        // here they do.
                        folder_Removed = @"Windows\winsxs";
                        // findstr tests the whole printed path, so the text can match anywhere in
                        // it. Every subfolder of a matching folder is listed as well. If the
                        // WR8_MountFolder path itself contained the component text, every
                        // directory under winsxs would match. The mount folder path must therefore
                        // contain none of the search strings used with DIR in this method.
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @"" + "\"" + " ^| findstr /C:" + @"""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & RD /S /Q " + @"""%X""" + " & RD /S /Q " + @"""%X""";
                        Remove_Process.Start();
                        // In the WHERE pattern "*windows-o..efiles-ui.resources*", only the
                        // asterisks are wildcards. A manifest name must contain the characters in
                        // between exactly as written, including both dots.
                        folder_Removed = @"Windows\winsxs\Manifests";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                        Remove_Process.Start();
                        folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        // WaitForExit blocks until the process most recently started through
                        // Remove_Process has exited. Six commands have been started since the
                        // branch began, and they run side by side; only the last one is awaited
                        // here. The wait paces the work by letting at least that command finish
                        // before the next batch is launched.
                        Remove_Process.WaitForExit();

                        // 3) Winnner:
                        component_Removed = "windows-o..s-service.resources";
                        // The third Winner runs the same three passes for its resource text.
                        // Because of the wait above, its folder search starts only after the
                        // second block's Winners deletion has ended.
                        folder_Removed = @"Windows\winsxs";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @"" + "\"" + " ^| findstr /C:" + @"""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & RD /S /Q " + @"""%X""" + " & RD /S /Q " + @"""%X""";
                        Remove_Process.Start();
                        folder_Removed = @"Windows\winsxs\Manifests";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                        Remove_Process.Start();
                        folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        // 4) Winnner:
                        component_Removed = "windows-o..nefiles-extend-apis";
                        // The fourth Winner begins a new batch. The WHERE pattern has a wildcard
                        // on both ends, so a manifest name that carries this text with a longer
                        // prefix or suffix is also deleted.
                        folder_Removed = @"Windows\winsxs";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @"" + "\"" + " ^| findstr /C:" + @"""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & RD /S /Q " + @"""%X""" + " & RD /S /Q " + @"""%X""";
                        Remove_Process.Start();
                        folder_Removed = @"Windows\winsxs\Manifests";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                        Remove_Process.Start();
                        folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        // This second pause waits on the fourth block's Winners deletion. The
                        // fifth and sixth blocks then start six more commands before the next
                        // pause.
                        Remove_Process.WaitForExit();

                        // 5) Winnner:
                        component_Removed = "windows-o..tend-apis.resources";
                        // The fifth Winner runs the same folder, manifest and Winners passes
                        // again, this time with resource text of its own.
                        folder_Removed = @"Windows\winsxs";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @"" + "\"" + " ^| findstr /C:" + @"""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & RD /S /Q " + @"""%X""" + " & RD /S /Q " + @"""%X""";
                        Remove_Process.Start();
                        folder_Removed = @"Windows\winsxs\Manifests";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                        Remove_Process.Start();
                        folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        // 6) Winnner:
                        component_Removed = "windows-o..iles-core.resources";
                        // The sixth Winner searches for the core.resources text. Its three
                        // commands run alongside the fifth block's until the wait that follows.
                        folder_Removed = @"Windows\winsxs";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @"" + "\"" + " ^| findstr /C:" + @"""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & RD /S /Q " + @"""%X""" + " & RD /S /Q " + @"""%X""";
                        Remove_Process.Start();
                        folder_Removed = @"Windows\winsxs\Manifests";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                        Remove_Process.Start();
                        folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        // This third pause waits on the sixth block's Winners deletion before the
                        // last winsxs-based block starts.
                        Remove_Process.WaitForExit();

                        // 7) Winnner:
                        component_Removed = "windows-o..files-adm.resources";
                        // The seventh Winner is the last block to use all three winsxs passes. No
                        // wait follows it, so its commands overlap with the single command of the
                        // eighth block.
                        folder_Removed = @"Windows\winsxs";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @"" + "\"" + " ^| findstr /C:" + @"""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & RD /S /Q " + @"""%X""" + " & RD /S /Q " + @"""%X""";
                        Remove_Process.Start();
                        folder_Removed = @"Windows\winsxs\Manifests";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                        Remove_Process.Start();
                        folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        // 8) Winnner:
                        component_Removed = "Offline Files";
                        // The search text contains a space. With /C:, findstr keeps "Offline
                        // Files" as a single phrase; without /C: it would match lines containing
                        // either word on its own.
                        folder_Removed = @"Windows\System32\Tasks";
                        // Only the directory pass runs here. Every task folder whose path contains
                        // the phrase is removed whole by RD, and the files inside go with it. The
                        // registry entries under TaskCache are handled further down.
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @"" + "\"" + " ^| findstr /C:" + @"""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & RD /S /Q " + @"""%X""" + " & RD /S /Q " + @"""%X""";
                        Remove_Process.Start();

                        // This pause waits on the task-folder removal before the single-file
                        // searches in System32 begin.
                        Remove_Process.WaitForExit();

                        // 9) Winnner:
                        component_Removed = "cscui.dll";
                        // From here on, several texts are file names searched with WHERE alone.
                        // The wildcard *cscui.dll* also catches longer names built on it; a file
                        // named cscui.dll.mui, for example, would match and be deleted.
                        folder_Removed = @"Windows\System32";
                        // WHERE /r walks all of System32, including every subfolder, so a single
                        // file name costs a scan of the whole tree.
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                        Remove_Process.Start();
                        // WHERE /r covers one root folder per command. The 32-bit system folder
                        // therefore needs its own pass with the same text.
                        folder_Removed = @"Windows\SysWOW64";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                        Remove_Process.Start();

                        // This pause waits on the SysWOW64 search before the cscsvc searches
                        // start.
                        Remove_Process.WaitForExit();

                        // 10) Winnner:
                        component_Removed = "cscsvc";
                        // The pattern *cscsvc* has no extension, so it matches any file in
                        // System32 or its subfolders whose name contains that text. A name with a
                        // suffix, such as cscsvc.dll.mui, would be deleted as well.
                        folder_Removed = @"Windows\System32";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                        Remove_Process.Start();
                        // No wait follows this line. The SysWOW64 search for cscsvc runs at the
                        // same time as the searches of the eleventh block.
                        folder_Removed = @"Windows\SysWOW64";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                        Remove_Process.Start();

                        // 11) Winnner:
                        component_Removed = "OfflineFiles";
                        // The eleventh block searches several folders for the same text. Under
                        // PolicyDefinitions the search is recursive, so a file such as
                        // OfflineFiles.admx at the top and an OfflineFiles.adml in a language
                        // subfolder would both match.
                        folder_Removed = @"Windows\PolicyDefinitions";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                        Remove_Process.Start();
                        // This is the file pass under migwiz. The directory pass for the same
                        // folder comes further down, after the spp and wbem searches.
                        folder_Removed = @"Windows\System32\migwiz";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                        Remove_Process.Start();
                        // This search is limited to the ppdlic tokens folder and its subfolders.
                        // Files whose names contain the text are deleted after the ownership and
                        // permission changes.
                        folder_Removed = @"Windows\System32\spp\tokens\ppdlic";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                        Remove_Process.Start();
                        // This covers the wbem folder and its subfolders. As everywhere in this
                        // method, only names are matched, never file contents.
                        folder_Removed = @"Windows\System32\wbem";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                        Remove_Process.Start();
                        // folder_Removed points back to migwiz. This time the DIR form follows, so
                        // the same folder gets both a file pass and a directory pass.
                        folder_Removed = @"Windows\System32\migwiz";
                        // Files matched by the earlier migwiz pass may already be gone by now.
                        // This pass removes whole directories whose full path contains the text,
                        // including everything inside them.
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @"" + "\"" + " ^| findstr /C:" + @"""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & RD /S /Q " + @"""%X""" + " & RD /S /Q " + @"""%X""";
                        Remove_Process.Start();

                        // Seven commands have been started since the previous pause. This wait
                        // covers only the migwiz directory pass started just before it.
                        Remove_Process.WaitForExit();

                        // The SysWOW64 copy of migwiz gets the same treatment: a file pass here,
                        // then a directory pass.
                        folder_Removed = @"Windows\SysWOW64\migwiz";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                        Remove_Process.Start();
                        folder_Removed = @"Windows\SysWOW64\migwiz";
                        // This is the directory pass for SysWOW64\migwiz. Like the other DIR
                        // passes, it depends on the mount folder path not containing the search
                        // text.
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('DIR /A:D /B /S " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @"" + "\"" + " ^| findstr /C:" + @"""" + component_Removed + @"""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & RD /S /Q " + @"""%X""" + " & RD /S /Q " + @"""%X""";
                        Remove_Process.Start();
                        // This WHERE pass scans all of winsxs for any file whose name contains
                        // OfflineFiles. The Winner blocks matched other texts, so this catches
                        // files those blocks did not cover.
                        folder_Removed = @"Windows\winsxs";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                        Remove_Process.Start();

                        // This pause waits on the winsxs scan before the cscobj searches begin.
                        Remove_Process.WaitForExit();

                        // 12) Winnner:
                        component_Removed = "cscobj";
                        // The twelfth block searches both system folders for file names containing
                        // cscobj and deletes every match.
                        folder_Removed = @"Windows\System32";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                        Remove_Process.Start();
                        // No wait follows, so this search overlaps with the driver search of the
                        // thirteenth block.
                        folder_Removed = @"Windows\SysWOW64";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                        Remove_Process.Start();

                        // 13) Winnner:
                        component_Removed = "csc.sys";
                        // The search is recursive under Drivers. The pattern *csc.sys* matches any
                        // file name that contains csc.sys, so a language-specific file with .mui
                        // appended would go too.
                        folder_Removed = @"Windows\System32\Drivers";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                        Remove_Process.Start();

                        // 14) Winnner:
                        component_Removed = "CscMig";
                        // The fourteenth block searches System32 and then winsxs for file names
                        // containing CscMig.
                        folder_Removed = @"Windows\System32";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                        Remove_Process.Start();
                        // This is a second full walk of winsxs, this time for CscMig file names.
                        folder_Removed = @"Windows\winsxs";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('WHERE /r " + "\"" + WR8_MountFolder + @"\" + folder_Removed + @""" ""*" + component_Removed + @"*""') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot file -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + @"%X" + @"""" + " -ot file -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & DEL /F /Q /A:A " + "\"" + "%X" + "\"";
                        Remove_Process.Start();

                        // This pause waits before the switch from the file system to the registry.
                        Remove_Process.WaitForExit();

                        // Menu Services -> Offline FIles Service:
                         
                        // 15) Winnner:
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\CscService";
                        // The key path is fixed, so no FOR loop is needed and the commands act on
                        // folder_Removed directly. REG DELETE /F removes the CscService key with
                        // all its subkeys, which also discards the Start values that settings 1 to
                        // 4 write. If the key is missing, all three commands fail without
                        // affecting the C# flow.
                        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + @"""" + folder_Removed + @"""" + " /F";
                        Remove_Process.Start();

                        // This pause lets the CscService deletion finish before the CSC key is
                        // removed.
                        Remove_Process.WaitForExit();

                        // 16) Winnner:
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\CSC";
                        // This uses the same fixed-path pattern as the block above, applied to the
                        // CSC service key.
                        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + @"""" + folder_Removed + @"""" + " /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        // 17) Winnner:
                        component_Removed = "CscService-1";
                        // This block removes two named values rather than whole keys. SetACL still
                        // runs with -rec cont_obj on the entire Static\System key. Ownership and
                        // the full-control entry therefore change on that key and everything under
                        // it, not only on the values being deleted.
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
                        // REG DELETE with /V deletes only the value named in component_Removed.
                        // The key and its other values stay in place.
                        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + @"""" + folder_Removed + @"""" + " /F /V " + "\"" + component_Removed + "\"";
                        Remove_Process.Start();
                        // The second value lives under the same key. SetACL is applied to that key
                        // a second time, in a separate command that may overlap with the first.
                        component_Removed = "CscService-2";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess\Parameters\FirewallPolicy\RestrictedServices\Static\System";
                        Remove_Process.StartInfo.Arguments = @"/C " + Folder_Apps + @"\SetACL.exe -on " + @"""" + folder_Removed + @"""" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on" + " " + @"""" + folder_Removed + @"""" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + @"""" + folder_Removed + @"""" + " /F /V " + "\"" + component_Removed + "\"";
                        Remove_Process.Start();

                        // This pause lets the value deletions finish before the key searches that
                        // follow.
                        Remove_Process.WaitForExit();

                        #region Valor do Valor: NetCache:
                        // From here on, the searches target key names anywhere below a root, using
                        // the REG QUERY loop described at the first Winners pass.
                        component_Removed = "NetCache";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion";
                        // The pattern *NetCache* matches any subkey name containing NetCache, at
                        // any depth below CurrentVersion. Each match is deleted together with its
                        // own subkeys.
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        // 18) Winnner:
                        component_Removed = "Offline Files";
                        // The phrase with the space is quoted inside the REG QUERY command, so the
                        // whole phrase is used as one pattern. This search walks all of Classes.
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        // The same phrase is searched for a second time, now limited to the icon
                        // overlay list under Explorer.
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\ShellIconOverlayIdentifiers";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        // 19) Winnner:
                        component_Removed = "OfflineFiles";
                        // "Offline Files" and "OfflineFiles" need separate searches. Neither
                        // pattern matches the other, because one contains a space and the other
                        // does not.
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        #endregion                        

                        #region Valor da Chave: Windows.RibbonSync (Desativar)
                        // This pause waits on the Classes search above before the RibbonSync
                        // searches start.
                        Remove_Process.WaitForExit();

                        // /S walks everything under WR8_Software\Microsoft. Any key whose name
                        // contains this verb text, at any depth, is deleted.
                        component_Removed = "Windows.RibbonSync.WorkOfflineOnline";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        // This search and the next one are started straight after this line, so up
                        // to three walks of the same tree run at once.
                        component_Removed = "Windows.RibbonSync.SyncThisFolder";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        // This is the third verb name in the group. No wait follows inside the
                        // region; the next pause comes at the top of the TaskCache region.
                        component_Removed = "Windows.RibbonSync.MakeAvailableOffline";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        #endregion

                        #region Valor da Chave: Task Offline Files (Desativar)
                        // This pause waits on the last RibbonSync search before the task cache
                        // keys are searched.
                        Remove_Process.WaitForExit();

                        // The pattern has a wildcard on each side of the identifier. A key name
                        // that wraps it in braces or other text still matches.
                        component_Removed = "3E7D1084-B6F7-489B-9BED-A40FD49CA01B";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Schedule\TaskCache\Tasks";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        // The second identifier gets its own search of the same Tasks key, and
                        // there is a wait between the two searches.
                        component_Removed = "A26F4512-559A-4A7D-BAC5-FE6165083EAB";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Schedule\TaskCache\Tasks";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        #endregion                        

                        #region Valor da Chave: Sync Manager (Desativar)
                        Remove_Process.WaitForExit();

                        // This identifier is searched from the WR8_Software root itself. /S makes
                        // this the widest query in the method, covering every key in that tree.
                        component_Removed = "C631DF4C-088F-4156-B058-4375F0853CD8";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        // The same identifier is searched twice with different roots. Only
                        // folder_Removed changes between this search and the next one.
                        component_Removed = "750fdf10-2a26-11d1-a3ea-080036587f03";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        // The Syncmgr search keeps the identifier set above. The query is limited
                        // to that key's subtree.
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Syncmgr";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        // From here, each identifier is searched for in key names across all of
                        // Classes. The starts come in runs of one to three, each run followed by a
                        // wait, so only a few full walks of Classes overlap at a time.
                        component_Removed = "3327E7AA-F023-4A21-B83D-C0FEE2725FC7";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "33FC4E1B-0716-40FA-BA65-6E62A84A846F";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        // REG QUERY /F ignores case without /C, so upper- and lower-case letters
                        // in these identifiers match key names written either way.
                        component_Removed = "3836F049-9413-45DD-BF46-B5AAA82DC310";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "39099152-D9F8-43C3-9A61-0CDD01585AA1";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "4A235D38-01A3-44FE-87CE-2A3AFB4B5EE0";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        // Worked case: a key named {59F95E46-EB54-49D1-BE76-DE95458D01B0} matches
                        // *59F95E46-EB54-49D1-BE76-DE95458D01B0*, because each asterisk also
                        // matches the brace on its side.
                        component_Removed = "59F95E46-EB54-49D1-BE76-DE95458D01B0";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "5B2B0655-B3FD-497D-ADEB-BD156BC8355B";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        // This identifier mixes lower-case letters (4ad7) with upper-case ones.
                        // Because the match ignores case, a key name that spells them all in
                        // capitals is still found.
                        component_Removed = "623C58A2-42ED-4ad7-B69A-0F1B30A72D0D";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        // If an identifier occurs in several key names under Classes, each printed
                        // key gets its own SetACL and REG DELETE run. A nested match whose parent
                        // was already deleted fails on its own.
                        component_Removed = "BCAF4A01-5B68-4B56-A6A1-8D2786EDE8E3";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "2B09D48C-8AB5-464f-A755-A59D92F99429";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "6674835C-5244-4742-815C-8C8B318AC580";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        // Each run starts its searches at the root of Classes, so the total time
                        // grows with every identifier added here. The waits keep the number of
                        // concurrent walks small.
                        component_Removed = "6931F49A-6FC7-4C1B-B265-56793FC451B7";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "6EC16988-1346-47ED-ACEA-6B94578357E3";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "7112FA5F-7571-435A-8EB7-195C7C1429BC";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        // Both fields are set again for every identifier, even when the root does
                        // not change. That way each Arguments string depends only on the two lines
                        // before it, and a block can be added or dropped without touching its
                        // neighbours.
                        component_Removed = "729680C4-1A38-47BC-9E5C-02C51562AC30";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "7BCC43E7-31CE-4CA4-8CCD-1CFF2DC494DA";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "855d6203-7914-48b9-8d40-4c56f5acffc5";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        // Three searches started together can list overlapping keys. When two
                        // commands reach the same key, one deletes it and the other's SetACL or
                        // REG DELETE fails. Nothing reads that failure.
                        component_Removed = "8c075039-1551-4ed9-8781-56705c04d3c0";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "6c8f231d-bc94-474e-95da-656b8f877af4";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "8CDF4B81-AD17-43E9-AB3E-12E5C10934AD";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        // /K restricts the match to key names. An identifier that appears only as
                        // a value name or inside value data under Classes is not found by any of
                        // these searches.
                        component_Removed = "9B1C9576-A92B-4151-8E9E-7C7B3EC2E016";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "A78436D0-9A20-47BA-929C-80E8D3CD6350";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "07FEAB5E-0981-4a6d-89E0-D427ECB5CAD4";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        component_Removed = "A96E6FA4-E0D1-4C29-960B-EE508FE68C72";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "0f50ce33-bac9-4eaa-a11d-da0e527d047d";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "B6DD5092-C65C-46B6-97B8-FADD08E7E1BE";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        // Start reads StartInfo when it is called. Replacing Arguments afterwards
                        // affects only the next Start, never a process that is already running.
                        component_Removed = "BAB7E48D-4804-41B5-A44D-0F199B06B145";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "BC1A163F-7BFD-4D88-9C66-96EA9A6A3D6B";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "C34F7F9B-C43D-4F9D-A776-C0EB6DE5D401";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        component_Removed = "4a753da6-e044-4f12-a718-5d14d079a906";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "ab4edee5-0f23-4619-8d33-cee9f4277dce";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "3638F50E-A9B3-41cd-AB4E-ECCF042571FF";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        component_Removed = "D871D3F7-F613-48A1-827E-7A34E560FFF6";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "DA70E815-C361-4407-BC0B-0D7046E5F2CD";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "E25585C1-0CAA-4EB1-873B-1CAE5B77C314";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        component_Removed = "ECDBAF0D-6A18-4D55-8017-108F7660BA44";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "EFB23A09-A867-4BE8-83A6-86969A7D0856";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "F1FFCFC0-73E1-441B-A0C5-BA94D43E1ACC";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "F4B5A26C-DC05-4F20-ADA4-551F1077BE5C";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        component_Removed = "FAD63237-C55B-4911-9850-BCF96D4C979E";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "62c4560f-bc0b-48ca-ad9d-34cb528d99a9";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "a457c25b-4e9c-4b04-85af-8932ccd97889";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        component_Removed = "C51F0A6B-2A63-4cf4-8938-24404EAEF422";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "DA3BC7D8-C8F3-4169-AA71-D65C40AA7129";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        // Only the root changes here. component_Removed still holds the identifier
                        // set just above, so the same identifier is searched a second time, under
                        // OSSyncStatusProviders.
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\OSSyncStatusProviders";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        // The searches return to Classes with a new identifier. The wait that
                        // follows covers this start.
                        component_Removed = "D7B197F9-D109-4e8e-97B0-FC3886431A66";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        component_Removed = "815509B5-2940-4287-83DD-13EA06E181DD";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "35A5E985-12E6-46ee-B385-E887F3940FB0";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "69375D35-B310-40fd-A7DC-9548E1DBC3B5";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        component_Removed = "0E32D9F9-10FB-4b90-8B24-826B07B084D0";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "59EF44D1-4917-4f05-B10F-48C891E95DCC";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "AFDB1F70-2A4C-11d2-9039-00C04F8EEB3E";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        component_Removed = "FA3F3DD9-4C1A-456B-A8FA-C76EF3ED83B8";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "FD3659E9-A920-4123-AD64-7FC76C7AACDF";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "AAAF9453-58F9-4872-A428-0507C383AC37";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        component_Removed = "48C6BE7C-3871-43cc-B46F-1449A1BB2FF3";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "9b359d1b-ad5c-412f-a654-a431424359de";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "2DCD1DAF-A110-49c0-BFDB-6FDF557B5FDF";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        component_Removed = "EFB23A09-A867-4BE8-83A6-86969A7D0856";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "08CCDE75-0B6C-41E6-B75C-575401C7B1AA";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "8dfadead-26c2-4eff-8a72-6b50723d9a00";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        component_Removed = "1EAD8F56-FF76-4FAA-A795-6F6EF792498B";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "9ba04a45-ee69-42f0-9ab1-7db5c8805808";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "DBD69B1E-C7D2-473e-B35F-9D8C24C0C484";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        // This run has a single start, so the wait after it covers the only
                        // command started since the previous pause.
                        component_Removed = "2273597A-A08C-4A00-A37A-C1AE4E9A1CFD";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        component_Removed = "A0ADD4EC-5BD3-4f70-A47B-07797A45C635";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "357b663c-d9fa-4188-99af-2943920f96c5";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        component_Removed = "b464955c-9277-4657-a3dc-99a32c76c6f3";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "357b663c-d9fa-4188-99af-2943920f96c5";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "BD8B4A49-5DA6-442b-AEBC-8E1052138837";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        component_Removed = "11fda1eb-ffcd-4d22-a87b-e1d046ba50ed";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "D35E46DC-7AC5-41B8-91AA-7660CD315EEA";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "474C98EE-CF3D-41f5-80E3-4AAB0AB04301";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        component_Removed = "4E77131D-3629-431c-9818-C5679DC83E81";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "68E1DF8C-9512-4801-A105-25A44DCCB164";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();
                        component_Removed = "7EFA68C6-086B-43e1-A2D2-55A113531240";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        // Another run with a single start. The wait that follows ensures this
                        // search has ended before the next identifier is searched.
                        component_Removed = "69486DD6-C19F-42e8-B508-A53F9F8E67B8";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        component_Removed = "52551A19-B337-498d-AE75-2283E29902DE";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        Remove_Process.WaitForExit();

                        component_Removed = "C51F0A6B-2A63-4cf4-8938-24404EAEF422";
                        folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";
                        Remove_Process.StartInfo.Arguments = @"/C FOR /F " + "\"" + "tokens=* delims= " + "\"" + " %X IN ('REG QUERY " + "\"" + folder_Removed + @"" + "\"" + " /S /K /F " + "\"" + "*" + component_Removed + @"*" + "\"') DO " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn setowner -ownr " + "\"" + @"n:S-1-5-32-544" + "\" -rec cont_obj -silent & " + Folder_Apps + @"\SetACL.exe -on " + "\"" + "%X" + "\"" + " -ot reg -actn ace -ace " + "\"" + @"n:S-1-5-32-544;p:full" + "\" -rec cont_obj -silent & REG DELETE " + "\"" + "%X" + "\" /F";
                        Remove_Process.Start();

                        #endregion

                        // Após a Remoção:
                        Remove_Process.WaitForExit();
                        // Close releases the process most recently started. Only the value-5 path
                        // reaches this line; settings 1 to 4 never start Remove_Process.
                        Remove_Process.Close();
                    }
                }
                catch (Exception)
                {
                    // Any exception thrown in the try, from a registry write, the XML access or a
                    // process start, is handed to RemoverApply_Error. The exception object is not
                    // passed on.
                    RemoverApply_Error();
                }
                // This runs after the try and catch, so progress is reported with totalCompo on
                // success, on failure, and for a setting that matched none of the branches.
                bGW_RemoverApply.ReportProgress(totalCompo);
                #endregion Fim da Remoção!
            }            
        }
    }
