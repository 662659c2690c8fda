using System;
using System.Windows.Forms;

namespace BelraTro
{
    partial class Form_Remover_Apply
    {
		/// <summary>
		/// Removes the date and time accessory from the mounted image. Each step sets
		/// component_Removed and folder_Removed, then runs one cmd command through Remove_Process.
		/// A FOR /F loop takes ownership of every match, grants full access and deletes it. A
		/// search with no matches runs nothing.
		/// </summary>
		private void RemoveAccessories_TimeandDate()
		{
			// --- REMOVER DE ACESSORIOS ----------------
			// --- DATA E HORA --------------------------

			try
			{
				// --- z-windows-timedate-minlog -----------

				// --- pasta ---
				component_Removed = "windows-timedate";
				// DIR /A:D /B /S lists every folder under winsxs as a bare full path. findstr /C:
				// then keeps any path that contains the component string as a literal substring.
				// The ^ escapes the pipe so it runs inside the FOR command instead of splitting
				// the outer cmd line. "tokens=* delims= " keeps the whole line, spaces included,
				// in %X.
				folder_Removed = @"Windows\winsxs";


				// --- setowner e set acesso total para remover pasta z-windows-timedate-minlog--
				Remove_Process.StartInfo.Arguments = "/C " +
					"FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S" +
					" \"" + WR8_MountFolder + "\\" + folder_Removed + "\"" +
					" ^| findstr /C:\"" + component_Removed + "\"')" + //--- conteúdo pesquisado
					" DO " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" +
					" -rec cont_obj -silent & " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
					" -rec cont_obj -silent & " +
					"RD /S /Q \"%X\"" +  //--- remove pasta z-windows-timedate-minlog
					" & RD /S /Q \"%X\"";  //--- remove pasta z-windows-timedate-minlog.resources
				// Start launches a new cmd without waiting for the last one. So each Start is
				// followed by WaitForExit, and the passes run one after another. Each
				// WaitForExit call marks where all earlier commands are finished.
				Remove_Process.Start();
				Remove_Process.WaitForExit();


				// --- SOBE UMA PASTA ---
				// --- Windows\winsxs\Manifests ---
				folder_Removed = @"Windows\winsxs\Manifests";


				// --- setowner e set acesso total para remover manifesto ---
				Remove_Process.StartInfo.Arguments = "/C " +
					"FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
					WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"')" + //--- conteúdo pesquisado
					" DO " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" +
					" -rec cont_obj -silent & " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
					" -rec cont_obj -silent & " +
					"DEL /F /Q /A:A \"%X\"";  //--- deleta manifesto
				// WHERE /r searches the Manifests tree for the file pattern. Stars on both sides
				// match the component string anywhere in the name. DEL /A:A only deletes files
				// whose archive attribute is set, so files without it stay.
				Remove_Process.Start();
				Remove_Process.WaitForExit();


				// REG QUERY /S /K /F with wildcards matches key names under Winners, not values or
				// data. Each matching key path becomes %X.
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";


				// --- setowner e set acesso total para remover chave de registro ---
				Remove_Process.StartInfo.Arguments = "/C " +
					"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
					folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"')" + //--- conteúdo pesquisado
					" DO " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" +
					" -rec cont_obj -silent & " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
					" -rec cont_obj -silent & " +
					"REG DELETE \"%X\" /F";  //--- deleta chave de registro
				Remove_Process.Start();
				// Waiting here means all three passes for this component have ended before
				// component_Removed and folder_Removed change.
				Remove_Process.WaitForExit(); // --- aguarda a query ---


				// --- z-windows-time-help-minlog -----------

				// --- pasta ---
				component_Removed = "windows-time-help";
				folder_Removed = @"Windows\winsxs";


				// --- setowner e set acesso total para remover pasta z-windows-time-help-minlog--
				Remove_Process.StartInfo.Arguments = "/C " +
					"FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S" +
					" \"" + WR8_MountFolder + "\\" + folder_Removed + "\"" +
					" ^| findstr /C:\"" + component_Removed + "\"')" + //--- conteúdo pesquisado
					" DO " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" +
					" -rec cont_obj -silent & " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
					" -rec cont_obj -silent & " +
					"RD /S /Q \"%X\"" +  //--- remove pasta z-windows-time-help-minlog
					" & RD /S /Q \"%X\"";  //--- remove pasta z-windows-time-help-minlog.resources
				Remove_Process.Start();
				Remove_Process.WaitForExit();


				// --- SOBE UMA PASTA ---
				// --- Windows\winsxs\Manifests ---
				folder_Removed = @"Windows\winsxs\Manifests";


				// --- setowner e set acesso total para remover manifesto ---
				Remove_Process.StartInfo.Arguments = "/C " +
					"FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
					WR8_MountFolder + "\\" + folder_Removed + "\" \"*" + component_Removed + "*\"')" + //--- conteúdo pesquisado
					" DO " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" +
					" -rec cont_obj -silent & " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
					" -rec cont_obj -silent & " +
					"DEL /F /Q /A:A \"%X\"";  //--- deleta manifesto
				Remove_Process.Start();
				Remove_Process.WaitForExit();


				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";


				// --- setowner e set acesso total para remover chave de registro ---
				Remove_Process.StartInfo.Arguments = "/C " +
					"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
					folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"')" + //--- conteúdo pesquisado
					" DO " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" +
					" -rec cont_obj -silent & " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
					" -rec cont_obj -silent & " +
					"REG DELETE \"%X\" /F";  //--- deleta chave de registro
				Remove_Process.Start();
				Remove_Process.WaitForExit(); // --- aguarda a query ---


				// --- timedate.dll --------------------------

				// --- Windows\System32

				component_Removed = "timedate";
				// The pattern has no leading star, so only names that start with "timedate" match,
				// such as timedate.dll and timedate.cpl. The search covers all subfolders of
				// System32.
				folder_Removed = @"Windows\System32";


				// --- setowner e set acesso total para deletar timedate.dll ---
				Remove_Process.StartInfo.Arguments = "/C " +
					"FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
					WR8_MountFolder + "\\" + folder_Removed + "\" \"" +
					component_Removed + "*\"') DO " + //--- conteúdo pesquisado
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" +
					" -rec cont_obj -silent & " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
					" -rec cont_obj -silent & " +
					"DEL /F /Q /A:A \"%X\"";  //--- deleta arquivo
				// Same as the System32 pass, but this one covers the 32-bit copies under SysWOW64.
				Remove_Process.Start();
				Remove_Process.WaitForExit();


				// --- Windows\wow64

				folder_Removed = @"Windows\SysWOW64";


				// --- setowner e set acesso total para deletar timedate.dll ---
				Remove_Process.StartInfo.Arguments = "/C " +
					"FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" +
					WR8_MountFolder + "\\" + folder_Removed + "\" \"" +
					component_Removed + "*\"') DO " + //--- conteúdo pesquisado
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\"" +
					" -rec cont_obj -silent & " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
					" -rec cont_obj -silent & " +
					"DEL /F /Q /A:A \"%X\"";  //--- deleta arquivo
				Remove_Process.Start();
				Remove_Process.WaitForExit(); // --- aguarda a query ---


				// --- Relógio Removido ---
				Remove_Process.StartInfo.Arguments = "/C " +
					"REG ADD \"" +
					@"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Policies\Explorer" +
					"\" /F /V \"HideClock\" /T REG_DWORD /D 00000001";  //--- Relógio Removido
				// Writes HideClock = 1 as a REG_DWORD under the Explorer policies key, which hides
				// the taskbar clock. /F overwrites any existing value without asking.
				Remove_Process.Start();
				Remove_Process.WaitForExit(); // --- aguarda a query ---


				// --- componente do painel de controle ------

				// --- timedate.cpl ---
				component_Removed = "timedate.cpl";
				// Removes the key in the Cpls list whose name contains timedate.cpl.
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Control Panel\Cpls";


				// --- setowner e set acesso total para remover chave de registro ---
				Remove_Process.StartInfo.Arguments = "/C " +
					"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
					folder_Removed + "\"" + // --- chave de registro
					" /S /K /F \"*" + component_Removed + "*\"')" + //--- conteúdo pesquisado
					" DO " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" +
					" -rec cont_obj -silent & " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
					" -rec cont_obj -silent & " +
					"REG DELETE \"%X\" /F";  //--- deleta chave de registro
				Remove_Process.Start();
				Remove_Process.WaitForExit();


				// --- Exibição no Painel de Controle ---
				component_Removed = "E2E7934B-DCE5-43C4-9576-7FE4F75E7480";

				// The same identifier is searched again under Classes further down. This pass only
				// touches the NameSpace entries.
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Explorer" +
					@"\ControlPanel\NameSpace";

				// --- setowner e set acesso total para remover chave de registro ---
				Remove_Process.StartInfo.Arguments = "/C " +
					"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
					folder_Removed + "\"" + // --- chave de registro
					" /S /K /F \"*" + component_Removed + "*\"')" + //--- conteúdo pesquisado
					" DO " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" +
					" -rec cont_obj -silent & " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
					" -rec cont_obj -silent & " +
					"REG DELETE \"%X\" /F";  //--- deleta chave de registro
				Remove_Process.Start();
				Remove_Process.WaitForExit(); // --- aguarda a query ---


				// --- Class eventlog categoria ProgramData-----------

				// --- eventlog MUI ---
				component_Removed = "741fc222-44ed-4ba7-98e3-f405b2d2c4b4";

				// This search is under the WR8_System hive and ControlSet001 only. Other control
				// sets are not touched.
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\WDI\Scenarios";

				// --- setowner e set acesso total para remover chave de registro ---
				Remove_Process.StartInfo.Arguments = "/C " +
					"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
					folder_Removed + "\"" + // --- chave de registro
					" /S /K /F \"*" + component_Removed + "*\"')" + //--- conteúdo pesquisado
					" DO " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" +
					" -rec cont_obj -silent & " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
					" -rec cont_obj -silent & " +
					"REG DELETE \"%X\" /F";  //--- deleta chave de registro
				Remove_Process.Start();
				Remove_Process.WaitForExit();


				// --- Timedate_Elevate ---
				component_Removed = "a323554a-0fe1-4e49-aee1-6722465d799f";

				// The wildcard search covers every key below Classes, so it can take a while.
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

				// --- setowner e set acesso total para remover chave de registro ---
				Remove_Process.StartInfo.Arguments = "/C " +
					"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
					folder_Removed + "\"" + // --- chave de registro
					" /S /K /F \"*" + component_Removed + "*\"')" + //--- conteúdo pesquisado
					" DO " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" +
					" -rec cont_obj -silent & " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
					" -rec cont_obj -silent & " +
					"REG DELETE \"%X\" /F";  //--- deleta chave de registro
				Remove_Process.Start();
				Remove_Process.WaitForExit(); // --- aguarda a query ---


				// --- Timedate_Extractor ---
				component_Removed = "9df523b0-a6c0-4ea9-b5f1-f4565c3ac8b8";

				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

				// --- setowner e set acesso total para remover chave de registro ---
				Remove_Process.StartInfo.Arguments = "/C " +
					"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
					folder_Removed + "\"" + // --- chave de registro
					" /S /K /F \"*" + component_Removed + "*\"')" + //--- conteúdo pesquisado
					" DO " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" +
					" -rec cont_obj -silent & " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
					" -rec cont_obj -silent & " +
					"REG DELETE \"%X\" /F";  //--- deleta chave de registro
				Remove_Process.Start();
				Remove_Process.WaitForExit();


				// --- ALTERAR DATA E HORA ---
				component_Removed = "500DD1A1-B32A-4a37-9283-1185FB613899";

				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

				// --- setowner e set acesso total para remover chave de registro ---
				Remove_Process.StartInfo.Arguments = "/C " +
					"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
					folder_Removed + "\"" + // --- chave de registro
					" /S /K /F \"*" + component_Removed + "*\"')" + //--- conteúdo pesquisado
					" DO " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" +
					" -rec cont_obj -silent & " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
					" -rec cont_obj -silent & " +
					"REG DELETE \"%X\" /F";  //--- deleta chave de registro
				Remove_Process.Start();
				Remove_Process.WaitForExit(); // --- aguarda a query ---


				// --- class eventlog sub-categoria Data e Hora ---
				component_Removed = "E2E7934B-DCE5-43C4-9576-7FE4F75E7480";

				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes";

				// --- setowner e set acesso total para remover chave de registro ---
				Remove_Process.StartInfo.Arguments = "/C " +
					"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
					folder_Removed + "\"" + // --- chave de registro
					" /S /K /F \"*" + component_Removed + "*\"')" + //--- conteúdo pesquisado
					" DO " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" +
					" -rec cont_obj -silent & " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
					" -rec cont_obj -silent & " +
					"REG DELETE \"%X\" /F";  //--- deleta chave de registro
				Remove_Process.Start();
				Remove_Process.WaitForExit();


				// --- Evento Log MUI ---
				component_Removed = "Microsoft-Windows-Timedate";

				// A search string without wildcards inside would match only at word level. The
				// stars around it allow a match anywhere in the key name.
				folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\MUI\CallbackDlls";

				// --- setowner e set acesso total para remover chave de registro ---
				Remove_Process.StartInfo.Arguments = "/C " +
					"FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" +
					folder_Removed + "\"" + // --- chave de registro
					" /S /K /F \"*" + component_Removed + "*\"')" + //--- conteúdo pesquisado
					" DO " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\"" +
					" -rec cont_obj -silent & " +
					Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\"" +
					" -rec cont_obj -silent & " +
					"REG DELETE \"%X\" /F";  //--- deleta chave de registro
				Remove_Process.Start();
				Remove_Process.WaitForExit(); // --- aguarda a query ---


				// --- ENDING ------------------------------
				Remove_Process.Close();
			}
			catch (Exception)
			{
				// Any exception skips the remaining steps and Remove_Process.Close(). Deletions
				// that already ran stay done.
				RemoverApply_Error();

			}

			// --- atualiza percentual ---
			bGW_RemoverApply.ReportProgress(totalCompo);

		}
		
    }
}
