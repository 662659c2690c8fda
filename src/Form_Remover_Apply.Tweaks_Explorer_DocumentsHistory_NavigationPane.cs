using System;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Win32;
namespace BelraTro
{
    public partial class Form_Remover_Apply : System.Windows.Forms.Form
    {
        /// Remove OpenFileSecurityWaring featureEnabled
        private void Tweaks_Explorer_OpenFileSecurityWaringRemoval()
        {
            // Each tweak method follows the same shape: one or more cmd runs in sequence, Close,
            // error hook on exception, then a progress report.
            System.Exception e = null;
            string errorMessage = null;

            try {
                
                // APPLY TWEAK -- Remove OpenFileSecurityWaring featureEnabled -- 
                // Elimina la advertencia de seguridad cuando se descargan archivos peligrosos
                component_Removed = "SaveZoneInformation";
                // The path puts WR8_Default directly under HKLM. That hive must already be loaded
                // there before this runs.
                folder_Removed = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Policies\Attachments";

                // Administrators (S-1-5-32-544) is first made owner, then granted full control. As
                // owner it can rewrite the ACL, so the grant succeeds even when the key's current
                // ACL denies it. Swapping the two steps can leave REG ADD without write access.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG ADD " + "\"" + folder_Removed + "\" " + "/F /V " + component_Removed + " " + "/T REG_DWORD /D " + "\"" + "00000001" + "\"";
                Remove_Process.Start();
                // Waiting here keeps the next block from rewriting component_Removed,
                // folder_Removed and Arguments while this cmd may still be running.
                Remove_Process.WaitForExit();
                
                // APPLY TWEAK -- Remove OpenFileSecurityWaring featureEnabled -- 
                // Lista de extensiones de archivo que causan que no aparezca el mensaje "¿Seguro que quiere abrirlo?" al abrir archivos
                component_Removed = "LowRiskFileTypes";
                folder_Removed = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Policies\Associations";

                // REG_SZ data is the semicolon-separated list as written: each extension has its
                // leading dot and the list ends with ";".
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG ADD " + "\"" + folder_Removed + "\" " + "/F /V " + component_Removed + " " + "/T REG_SZ /D " + "\"" + ".avi;.bat;.com;.cmd;.exe;.htm;.html;.lnk;.mpg;.mpeg;.mov;.mp3;.msi;.m3u;.rar;.reg;.txt;.vbs;.wav;.zip;" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // REVERT TWEAK -- Remove OpenFileSecurityWaring featureEnabled -- 
                // Elimina la advertencia de seguridad cuando se descargan archivos peligrosos
                // Launch SetACL with parameters
                component_Removed = "SaveZoneInformation";
                // This block and the next work on keys under WR8_Software, while the two above
                // work on keys under WR8_Default. The value names are the same but the keys
                // differ.
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Policies\Attachments";

                // Here REG DELETE with /V removes only the named value. The Attachments key and
                // its other values stay.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + folder_Removed + "\" " + "/F /V " + component_Removed + "";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // REVERT TWEAK -- Remove OpenFileSecurityWaring featureEnabled -- 
                // Lista de extensiones de archivo que causan que no aparezca el mensaje "¿Seguro que quiere abrirlo?" al abrir archivos
                // Launch SetACL with parameters
                component_Removed = "LowRiskFileTypes";
                folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\Policies\Associations";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + folder_Removed + "\" " + "/F /V " + component_Removed + "";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                
                // FINALMENTE... CERRAMOS LOS PROCESOS DE CMD QUE HEMOS ABIERTO AL PRINCIPIO Y QUE ESTÁN HACIENDO LAS PETICIONES -ASUMIENDO RIESGOS-
                Remove_Process.Close();
            } catch (System.Exception _e) {
                // Catches only exceptions thrown while launching or waiting on cmd, such as a
                // missing executable. A failing SetACL or REG command does not arrive here.
                e = _e;
                // The message is kept in a local string and not passed on. RemoverApply_Error
                // receives no arguments.
                errorMessage = "" + e.Message + "";
                // After an exception, Close in the try is skipped, so the process handle stays
                // open until a later Close.
                this.RemoverApply_Error();
            }

            // Progress is reported after the try/catch, so it fires whether the tweak succeeded or
            // failed. The same totalCompo value is sent each time.
            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        
        /// Remove PowerShellInsteadOfCommandPrompt featureEnabled
        private void Tweaks_Explorer_PowerShellInsteadOfCommandPrompt()
        {
            System.Exception e = null;
            string errorMessage = null;

            try {
                
                // APPLY TWEAK -- Remove PowerShellInsteadOfCommandPrompt featureEnabled -- 
                // Utilizar la ventana de comandos de PowerShell en lugar del símbolo del sistema (Caso individual)
                // Launch SetACL with parameters
                component_Removed = "DontUsePowerShellOnWinX";
                folder_Removed = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";

                // DontUsePowerShellOnWinX gets DWORD 0. The pipeline is the same as the others:
                // take ownership, grant full control, then write with /F.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG ADD " + "\"" + folder_Removed + "\" " + "/F /V " + component_Removed + " " + "/T REG_DWORD /D " + "\"" + "00000000" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                
                // FINALMENTE... CERRAMOS LOS PROCESOS DE CMD QUE HEMOS ABIERTO AL PRINCIPIO Y QUE ESTÁN HACIENDO LAS PETICIONES -ASUMIENDO RIESGOS-
                Remove_Process.Close();
            } catch (System.Exception _e) {
                e = _e;
                errorMessage = "" + e.Message + "";
                this.RemoverApply_Error();
            }

            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        
        /// Remove RecentlyOpenedDocumentsHistory_DeleteonExit featureEnabled
        private void Tweaks_Explorer_RecentlyOpenedDocumentsHistory_DeleteonExit()
        {
            System.Exception e = null;
            string errorMessage = null;

            try {
                
                // APPLY TWEAK -- Remove RecentlyOpenedDocumentsHistory_DeleteonExit featureEnabled -- 
                // Al salir, eliminar historial de accesos directos de archivos o carpetas
                component_Removed = "ClearRecentDocsOnExit";
                folder_Removed = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Policies\Explorer";

                // ClearRecentDocsOnExit goes under Policies\Explorer, not Explorer\Advanced, so
                // this ownership change touches a different key from the other Explorer tweaks.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG ADD " + "\"" + folder_Removed + "\" " + "/F /V " + component_Removed + " " + "/T REG_DWORD /D " + "\"" + "00000001" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                
                // FINALMENTE... CERRAMOS LOS PROCESOS DE CMD QUE HEMOS ABIERTO AL PRINCIPIO Y QUE ESTÁN HACIENDO LAS PETICIONES -ASUMIENDO RIESGOS-
                Remove_Process.Close();
            } catch (System.Exception _e) {
                e = _e;
                errorMessage = "" + e.Message + "";
                this.RemoverApply_Error();
            }

            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        
        /// Remove RecentlyOpenedDocumentsHistory_DoNotSave featureEnabled
        private void Tweaks_Explorer_RecentlyOpenedDocumentsHistory_DoNotSave()
        {
            System.Exception e = null;
            string errorMessage = null;

            try {
                
                // APPLY TWEAK -- Remove RecentlyOpenedDocumentsHistory_DoNotSave featureEnabled -- 
                // Detener el seguimiento de los documentos abiertos recientemente (Caso individual)
                component_Removed = "Start_TrackDocs";
                folder_Removed = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";

                // The same Advanced key is taken over again for each value. Repeating the
                // ownership step costs time but keeps each block usable on its own.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG ADD " + "\"" + folder_Removed + "\" " + "/F /V " + component_Removed + " " + "/T REG_DWORD /D " + "\"" + "00000000" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // APPLY TWEAK -- Remove RecentlyOpenedDocumentsHistory_DoNotSave featureEnabled -- 
                // Detener el seguimiento de elementos en la lista Accesos directos (Caso individual)
                component_Removed = "Start_JumpListItems";
                folder_Removed = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";

                // Start_JumpListItems is written only after the Start_TrackDocs run above has
                // exited, so the two REG ADD calls never run on the key at once.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG ADD " + "\"" + folder_Removed + "\" " + "/F /V " + component_Removed + " " + "/T REG_DWORD /D " + "\"" + "00000000" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                
                // FINALMENTE... CERRAMOS LOS PROCESOS DE CMD QUE HEMOS ABIERTO AL PRINCIPIO Y QUE ESTÁN HACIENDO LAS PETICIONES -ASUMIENDO RIESGOS-
                Remove_Process.Close();
            } catch (System.Exception _e) {
                e = _e;
                errorMessage = "" + e.Message + "";
                this.RemoverApply_Error();
            }

            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        
        /// Remove RemoveFavoritesfromNavigationPane featureEnabled
        private void Tweaks_Explorer_RemoveFavoritesfromNavigationPane()
        {
            System.Exception e = null;
            string errorMessage = null;

            try {
                
                // APPLY TWEAK -- Remove RemoveFavoritesfromNavigationPane featureEnabled -- 
                // Eliminar Favoritos del Panel de navegación del explorador de mi PC
                // Launch SetACL with parameters
                component_Removed = "NavPaneShowFavorites";
                folder_Removed = @"HKLM\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG ADD " + "\"" + folder_Removed + "\" " + "/F /V " + component_Removed + " " + "/T REG_DWORD /D " + "\"" + "00000000" + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                
                // FINALMENTE... CERRAMOS LOS PROCESOS DE CMD QUE HEMOS ABIERTO AL PRINCIPIO Y QUE ESTÁN HACIENDO LAS PETICIONES -ASUMIENDO RIESGOS-
                Remove_Process.Close();
            } catch (System.Exception _e) {
                e = _e;
                errorMessage = "" + e.Message + "";
                this.RemoverApply_Error();
            }

            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        
        /// Remove RemoveHomegroupfromNavigationPane featureEnabled
        private void Tweaks_Explorer_RemoveHomegroupfromNavigationPane()
        {
            System.Exception e = null;
            string errorMessage = null;

            try {
                
                // APPLY TWEAK -- Remove RemoveHomegroupfromNavigationPane featureEnabled -- 
                // Eliminar Grupo en Casa del Panel de Navegación del explorador de mi PC
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\NonEnum\" /F /V {B4FB3F98-C1EA-428d-A78A-D1F5659CBA93} /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                
                // FINALMENTE... CERRAMOS LOS PROCESOS DE CMD QUE HEMOS ABIERTO AL PRINCIPIO Y QUE ESTÁN HACIENDO LAS PETICIONES -ASUMIENDO RIESGOS-
                Remove_Process.Close();
            } catch (System.Exception _e) {
                e = _e;
                errorMessage = "" + e.Message + "";
                this.RemoverApply_Error();
            }

            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        
        /// Remove RemoveLibrariesfromNavigationPane featureEnabled
        private void Tweaks_Explorer_RemoveLibrariesfromNavigationPane()
        {
            System.Exception e = null;
            string errorMessage = null;

            try {
                
                // APPLY TWEAK -- Remove RemoveLibrariesfromNavigationPane featureEnabled -- 
                // Eliminar Bibliotecas del Panel de Navegación del explorador de mi PC
                // Launch SetACL with parameters
                component_Removed = "{1CF1260C-4DD0-4ebb-811F-33C572699FDE}";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace";

                // REG DELETE on folder\GUID removes the whole subkey with everything under it, not
                // just a value. /F skips the confirmation prompt.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + folder_Removed + "\\" + component_Removed + "\"" + " /F";
                // This step is waited for. The next command works on the Wow6432Node key, a
                // different key, and that second process is also waited on before the next GUID.
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // APPLY TWEAK -- Remove RemoveLibrariesfromNavigationPane featureEnabled -- 
                // Eliminar Bibliotecas del Panel de Navegación del explorador de mi PC
                // Launch SetACL with parameters
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace";

                // component_Removed still holds the GUID set in the block above. Only
                // folder_Removed changes, to the Wow6432Node copy. Setting a new GUID above
                // without keeping this pair together would delete the wrong entry here.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + folder_Removed + "\\" + component_Removed + "\"" + " /F";
                // Process.Start reads StartInfo when it is called, so changing Arguments
                // afterwards does not affect a command already running.
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // APPLY TWEAK -- Remove RemoveLibrariesfromNavigationPane featureEnabled -- 
                // Eliminar Bibliotecas del Panel de Navegación del explorador de mi PC
                // Launch SetACL with parameters
                component_Removed = "{374DE290-123F-4565-9164-39C4925E467B}";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace";

                // The pattern is the same as the first GUID: native key first, waited, then the
                // Wow6432Node copy with the same GUID, waited.
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + folder_Removed + "\\" + component_Removed + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // APPLY TWEAK -- Remove RemoveLibrariesfromNavigationPane featureEnabled -- 
                // Eliminar Bibliotecas del Panel de Navegación del explorador de mi PC
                // Launch SetACL with parameters
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + folder_Removed + "\\" + component_Removed + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // APPLY TWEAK -- Remove RemoveLibrariesfromNavigationPane featureEnabled -- 
                // Eliminar Bibliotecas del Panel de Navegación del explorador de mi PC
                // Launch SetACL with parameters
                component_Removed = "{3ADD1653-EB32-4cb0-BBD7-DFA0ABB5ACCA}";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + folder_Removed + "\\" + component_Removed + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // APPLY TWEAK -- Remove RemoveLibrariesfromNavigationPane featureEnabled -- 
                // Eliminar Bibliotecas del Panel de Navegación del explorador de mi PC
                // Launch SetACL with parameters
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + folder_Removed + "\\" + component_Removed + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // APPLY TWEAK -- Remove RemoveLibrariesfromNavigationPane featureEnabled -- 
                // Eliminar Bibliotecas del Panel de Navegación del explorador de mi PC
                // Launch SetACL with parameters
                component_Removed = "{A0953C92-50DC-43bf-BE83-3742FED03C9C}";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + folder_Removed + "\\" + component_Removed + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // APPLY TWEAK -- Remove RemoveLibrariesfromNavigationPane featureEnabled -- 
                // Eliminar Bibliotecas del Panel de Navegación del explorador de mi PC
                // Launch SetACL with parameters
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + folder_Removed + "\\" + component_Removed + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // APPLY TWEAK -- Remove RemoveLibrariesfromNavigationPane featureEnabled -- 
                // Eliminar Bibliotecas del Panel de Navegación del explorador de mi PC
                // Launch SetACL with parameters
                component_Removed = "{A8CDFF1C-4878-43be-B5FD-F8091C1C60D0}";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + folder_Removed + "\\" + component_Removed + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // APPLY TWEAK -- Remove RemoveLibrariesfromNavigationPane featureEnabled -- 
                // Eliminar Bibliotecas del Panel de Navegación del explorador de mi PC
                // Launch SetACL with parameters
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + folder_Removed + "\\" + component_Removed + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                // APPLY TWEAK -- Remove RemoveLibrariesfromNavigationPane featureEnabled -- 
                // Eliminar Bibliotecas del Panel de Navegación del explorador de mi PC
                // Launch SetACL with parameters
                component_Removed = "{B4BFCC3A-DB2C-424C-B029-7FE99A87C641}";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + folder_Removed + "\\" + component_Removed + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                // APPLY TWEAK -- Remove RemoveLibrariesfromNavigationPane featureEnabled -- 
                // Eliminar Bibliotecas del Panel de Navegación del explorador de mi PC
                // Launch SetACL with parameters
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Explorer\MyComputer\NameSpace";

                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn setowner -ownr " + "\"" + "n:S-1-5-32-544" + "\"" + " -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on " + "\"" + folder_Removed + "\"" + " -ot reg -actn ace -ace " + "\"" + "n:S-1-5-32-544;p:full" + "\"" + " -rec cont_obj -silent & " + "REG DELETE " + "\"" + folder_Removed + "\\" + component_Removed + "\"" + " /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                
                
                // FINALMENTE... CERRAMOS LOS PROCESOS DE CMD QUE HEMOS ABIERTO AL PRINCIPIO Y QUE ESTÁN HACIENDO LAS PETICIONES -ASUMIENDO RIESGOS-
                Remove_Process.Close();
            } catch (System.Exception _e) {
                e = _e;
                errorMessage = "" + e.Message + "";
                this.RemoverApply_Error();
            }

            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }

        
        /// Remove RemoveNetworkfromNavigationPane featureEnabled
        private void Tweaks_Explorer_RemoveNetworkfromNavigationPane()
        {
            System.Exception e = null;
            string errorMessage = null;

            try {
                
                // Releases any handle still held from an earlier run before reuse, including one
                // left open when an earlier method threw before its own Close. The component keeps
                // its StartInfo and is started again just below.
                Remove_Process.Close();
                
                // APPLY TWEAK -- Remove RemoveNetworkfromNavigationPane featureEnabled -- 
                // Eliminar Red del Panel de Navegación del explorador de mi PC
                Remove_Process.StartInfo.Arguments = "/C REG ADD \"HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\NonEnum\" /F /V {F02C1A0D-BE21-4350-88B0-7367FC96EF3C} /T REG_DWORD /D 00000001";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
            } catch (System.Exception _e) {
                e = _e;
                errorMessage = "" + e.Message + "";
                this.RemoverApply_Error();
            }

            this.bGW_RemoverApply.ReportProgress(this.totalCompo);
        }
    }
}
