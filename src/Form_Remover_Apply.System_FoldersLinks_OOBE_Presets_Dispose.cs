/*
 * Applies per-user and system folder relocation and setup settings to a Windows image by writing
 * registry values under the HKLM\WR8_Default and HKLM\WR8_System keys, copying files into the
 * extracted setup tree, and mapping preset names onto form checkboxes. Each System_Folders method
 * reads the current entry of Xml_Temp_BelraTro_List at index i and calls Reg_WindowsMount before
 * its registry writes. The methods run console commands through the shared Remove_Process object,
 * whose arguments are cmd-style "/C" lines. Each catches its own exceptions, hands them to
 * RemoverApply_Error, and then reports totalCompo to bGW_RemoverApply either way.
 */
using System;
using System.IO;
using System.Security.Principal;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Media;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.DirectoryServices;

namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Redirects the Links folder to the path in attribute 3 of the current XML entry, then
		/// schedules deletion of the old %USERPROFILE%\Links folder at the next logon through a
		/// RunOnce value.
		/// </summary>
		private void System_FoldersLinks()
		{
			string errorMessage = null;
			Exception ex = null;
			try
			{
				// An empty path means the entry makes no change, so no registry value or RunOnce
				// command is written, but progress is still reported below.
				if (!(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == ""))
				{
					Reg_WindowsMount();
					// The same path goes to two keys: as REG_SZ under Shell Folders and as
					// REG_EXPAND_SZ under User Shell Folders. A path such as "%USERPROFILE%\Links"
					// therefore stays expandable in the second key.
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", @"{BFB9D5E0-C6A9-404C-B2B2-AE6DB6AF4968}", @"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + @"", RegistryValueKind.String);
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders", @"{BFB9D5E0-C6A9-404C-B2B2-AE6DB6AF4968}", @"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + @"", RegistryValueKind.ExpandString);
					// REG ADD with /V and no /D creates or overwrites the named RunOnce value with
					// empty data, and /F suppresses the confirmation prompt. The SetValue call
					// below then replaces that data with the real command.
					Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\RunOnce"" /F /V ""FolderRemove_Links""";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					Remove_Process.Close();
					// %USERPROFILE% is stored literally and resolved by cmd when RunOnce runs the
					// command. RMDIR /S /Q removes the folder tree without prompting.
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\RunOnce", @"FolderRemove_Links", @"cmd.exe /c RMDIR /S /Q ""%USERPROFILE%\Links""", RegistryValueKind.String);
				}
			}
			catch (Exception exl)
			{
				// The exception is recorded locally and RemoverApply_Error is called. Nothing is
				// rethrown, so the ReportProgress call still runs after a failure.
				ex = exl;
				errorMessage = @"" + ex.Message + @"";
				RemoverApply_Error();
			}
			// Runs on every path, including empty input and caught exceptions, so the worker's
			// progress always advances once per call.
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// Same sequence as the Links method, using the "My Music" value name and the
		/// FolderRemove_Music RunOnce entry to delete %USERPROFILE%\Music.
		/// </summary>
		private void System_FoldersMusic()
		{
			string errorMessage = null;
			Exception ex = null;
			try
			{
				if (!(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == ""))
				{
					Reg_WindowsMount();
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", @"My Music", @"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + @"", RegistryValueKind.String);
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders", @"My Music", @"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + @"", RegistryValueKind.ExpandString);
					Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\RunOnce"" /F /V ""FolderRemove_Music""";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					// Overwrites the empty value created by REG ADD, so the final RunOnce data is
					// the RMDIR command.
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\RunOnce", @"FolderRemove_Music", @"cmd.exe /c RMDIR /S /Q ""%USERPROFILE%\Music""", RegistryValueKind.String);
					Remove_Process.Close();
				}
			}
			catch (Exception exl)
			{
				ex = exl;
				errorMessage = @"" + ex.Message + @"";
				RemoverApply_Error();
			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// Same sequence as the Links method, with the "My Pictures" value and a RunOnce entry
		/// deleting %USERPROFILE%\Pictures.
		/// </summary>
		private void System_FoldersPictures()
		{
			string errorMessage = null;
			Exception ex = null;
			try
			{
				if (!(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == ""))
				{
					Reg_WindowsMount();
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", @"My Pictures", @"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + @"", RegistryValueKind.String);
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders", @"My Pictures", @"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + @"", RegistryValueKind.ExpandString);
					Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\RunOnce"" /F /V ""FolderRemove_Pictures""";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\RunOnce", @"FolderRemove_Pictures", @"cmd.exe /c RMDIR /S /Q ""%USERPROFILE%\Pictures""", RegistryValueKind.String);
					Remove_Process.Close();
				}
			}
			catch (Exception exl)
			{
				ex = exl;
				errorMessage = @"" + ex.Message + @"";
				RemoverApply_Error();
			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// Same sequence, writing "My Video" and scheduling removal of %USERPROFILE%\Videos under
		/// the RunOnce name FolderRemove_Videos.
		/// </summary>
		private void System_FoldersVideos()
		{
			string errorMessage = null;
			Exception ex = null;
			try
			{
				if (!(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == ""))
				{
					Reg_WindowsMount();
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", @"My Video", @"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + @"", RegistryValueKind.String);
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders", @"My Video", @"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + @"", RegistryValueKind.ExpandString);
					Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\RunOnce"" /F /V ""FolderRemove_Videos""";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\RunOnce", @"FolderRemove_Videos", @"cmd.exe /c RMDIR /S /Q ""%USERPROFILE%\Videos""", RegistryValueKind.String);
					Remove_Process.Close();
				}
			}
			catch (Exception exl)
			{
				ex = exl;
				errorMessage = @"" + ex.Message + @"";
				RemoverApply_Error();
			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// Same sequence, writing the GUID-named folder value and scheduling removal of
		/// "%USERPROFILE%\Saved Games". The quotes in the RMDIR command keep the space in the path
		/// intact.
		/// </summary>
		private void System_FoldersSavedGames()
		{
			string errorMessage = null;
			Exception ex = null;
			try
			{
				if (!(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == ""))
				{
					Reg_WindowsMount();
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", @"{4C5C32FF-BB9D-43B0-B5B4-2D72E54EAAA4}", @"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + @"", RegistryValueKind.String);
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders", @"{4C5C32FF-BB9D-43B0-B5B4-2D72E54EAAA4}", @"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + @"", RegistryValueKind.ExpandString);
					Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\RunOnce"" /F /V ""FolderRemove_SavedGames""";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\RunOnce", @"FolderRemove_SavedGames", @"cmd.exe /c RMDIR /S /Q ""%USERPROFILE%\Saved Games""", RegistryValueKind.String);
					Remove_Process.Close();
				}
			}
			catch (Exception exl)
			{
				ex = exl;
				errorMessage = @"" + ex.Message + @"";
				RemoverApply_Error();
			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// Same sequence, writing the GUID-named folder value and scheduling removal of
		/// %USERPROFILE%\Searches.
		/// </summary>
		private void System_FoldersSearches()
		{
			string errorMessage = null;
			Exception ex = null;
			try
			{
				if (!(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == ""))
				{
					Reg_WindowsMount();
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", @"{7D1D3A04-DEBB-4115-95CF-2F29DA2920DA}", @"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + @"", RegistryValueKind.String);
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders", @"{7D1D3A04-DEBB-4115-95CF-2F29DA2920DA}", @"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + @"", RegistryValueKind.ExpandString);
					Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\RunOnce"" /F /V ""FolderRemove_Searches""";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\RunOnce", @"FolderRemove_Searches", @"cmd.exe /c RMDIR /S /Q ""%USERPROFILE%\Searches""", RegistryValueKind.String);
					Remove_Process.Close();
				}
			}
			catch (Exception exl)
			{
				ex = exl;
				errorMessage = @"" + ex.Message + @"";
				RemoverApply_Error();
			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// Redirects only the "Cache" folder values in both shell folder keys. Unlike the other
		/// folder methods, it adds no RunOnce command, so the old location is left in place.
		/// </summary>
		private void System_FoldersIETemp()
		{
			string errorMessage = null;
			Exception ex = null;
			try
			{
				if (!(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == ""))
				{
					Reg_WindowsMount();
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", @"Cache", Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText, RegistryValueKind.String);
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders", @"Cache", Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText, RegistryValueKind.ExpandString);
				}
			}
			catch (Exception exl)
			{
				ex = exl;
				errorMessage = @"" + ex.Message + @"";
				RemoverApply_Error();
			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// Sets the default user's TEMP and TMP environment variables under
		/// WR8_Default\Environment. Both are stored as REG_EXPAND_SZ so that variables inside the
		/// path expand when read.
		/// </summary>
		private void System_FoldersLocalTemp()
		{
			string errorMessage = null;
			Exception ex = null;
			try
			{
				if (!(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == ""))
				{
					Reg_WindowsMount();
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Environment", @"TEMP", Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText, RegistryValueKind.ExpandString);
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Environment", @"TMP", Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText, RegistryValueKind.ExpandString);
				}
			}
			catch (Exception exl)
			{
				ex = exl;
				errorMessage = @"" + ex.Message + @"";
				RemoverApply_Error();
			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// Sets the system-wide TEMP and TMP values under ControlSet001's Session
		/// Manager\Environment in the WR8_System key, instead of the per-user Environment key used
		/// above.
		/// </summary>
		private void System_FoldersWindowsTemp()
		{
			string errorMessage = null;
			Exception ex = null;
			try
			{
				if (!(Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText == ""))
				{
					Reg_WindowsMount();
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Session Manager\Environment", @"TEMP", Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText, RegistryValueKind.ExpandString);
					Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Control\Session Manager\Environment", @"TMP", Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText, RegistryValueKind.ExpandString);
				}
			}
			catch (Exception exl)
			{
				ex = exl;
				errorMessage = @"" + ex.Message + @"";
				RemoverApply_Error();
			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// Copies the folder named in attribute 3 into Folder_Extract\sources\$OEM$, replacing any
		/// earlier contents. Here the path is checked for existence rather than for being empty,
		/// and no registry access happens.
		/// </summary>
		private void System_FoldersOEMPreparedFolder()
		{
			string errorMessage = null;
			Exception ex = null;
			try
			{
				// A missing or empty source path skips both the delete and the copy, so an
				// existing $OEM$ folder is kept.
				if (Directory.Exists(@"" + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + @""))
				{
					// Removing the old $OEM$ tree first prevents files from an earlier copy from
					// mixing with the new source.
					if (Directory.Exists(@"" + Folder_Extract + @"\sources\$OEM$"))
					{
						Directory.Delete(@"" + Folder_Extract + @"\sources\$OEM$", true);
					}
					// XCOPY /S /E copies all subfolders, empty ones included. /I treats the
					// destination as a folder, and /H includes hidden and system files.
					Remove_Process.StartInfo.Arguments = @"/C XCOPY """ + Xml_Temp_BelraTro_List.Item(i).Attributes.Item(3).InnerText + @""" """ + Folder_Extract + @"\sources\$OEM$"" /S /E /I /H";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					Remove_Process.Close();
				}
			}
			catch (Exception exl)
			{
				ex = exl;
				errorMessage = @"" + ex.Message + @"";
				RemoverApply_Error();
			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// Registers a RunOnce entry that runs C:\WinReducerPI.cmd, places that script at the root
		/// of WR8_MountFolder, and copies the matching WinReducerPI folder into Folder_Extract.
		/// Unlike most of the other methods, it reads nothing from the XML entry.
		/// </summary>
		private void System_FoldersOOBEConfiguration()
		{
			string errorMessage = null;
			Exception ex = null;
			try
			{
				Reg_WindowsMount();
				// Creates or resets the RunOnce value with empty data before SetValue stores the
				// script path in it.
				Remove_Process.StartInfo.Arguments = @"/C REG ADD ""HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\RunOnce"" /F /V ""WinReducerPI""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Registry.SetValue(@"HKEY_LOCAL_MACHINE\WR8_Default\Software\Microsoft\Windows\CurrentVersion\RunOnce", @"WinReducerPI", @"C:\WinReducerPI.cmd", RegistryValueKind.String);
				// Any script already at the mount root is deleted first, and COPY /Y below also
				// overwrites without prompting.
				if (File.Exists(@"" + WR8_MountFolder + @"\WinReducerPI.cmd"))
				{
					File.Delete(@"" + WR8_MountFolder + @"\WinReducerPI.cmd");
				}
				// The script is copied from Folder_Integrate\SOFTWARE into the root of
				// WR8_MountFolder, which is where the RunOnce entry expects to find it as
				// C:\WinReducerPI.cmd.
				Remove_Process.StartInfo.Arguments = @"/C COPY /Y """ + Folder_Integrate + @"\SOFTWARE\WinReducerPI.cmd"" """ + WR8_MountFolder + @"\WinReducerPI.cmd""";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				// The companion folder goes into the extracted setup tree with the same XCOPY
				// switches used for $OEM$.
				Remove_Process.StartInfo.Arguments = @"/C XCOPY """ + Folder_Integrate + @"\SOFTWARE\WinReducerPI"" """ + Folder_Extract + @"\WinReducerPI"" /S /E /I /H";
				Remove_Process.Start();
				Remove_Process.WaitForExit();
				Remove_Process.Close();
			}
			catch (Exception exl)
			{
				ex = exl;
				errorMessage = @"" + ex.Message + @"";
				RemoverApply_Error();
			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		
		/// <summary>
		/// Imports Folder_Apps\BelraTro.reg with REGEDIT after Reg_WindowsMount, then deletes the
		/// file. A later call finds no file and only reports progress.
		/// </summary>
		private void System_FoldersWinReducerRegistryIntegrator()
		{
			string errorMessage = null;
			Exception ex = null;
			try
			{
				Reg_WindowsMount();
				if (File.Exists(@"" + Folder_Apps + @"\BelraTro.reg"))
				{
					// /S runs the import silently. WaitForExit makes the import finish before the
					// file is deleted on the next lines.
					Remove_Process.StartInfo.Arguments = @"/C REGEDIT /S """ + Folder_Apps + @"\BelraTro.reg""";
					Remove_Process.Start();
					Remove_Process.WaitForExit();
					Remove_Process.Close();
					File.Delete(@"" + Folder_Apps + @"\BelraTro.reg");
					Remove_Process.Close();
				}
			}
			catch (Exception exl)
			{
				ex = exl;
				errorMessage = @"" + ex.Message + @"";
				RemoverApply_Error();
			}
			bGW_RemoverApply.ReportProgress(totalCompo);
		}
		/// <summary>
		/// Maps the preset name in attribute 1 of the current XML entry to one protection checkbox
		/// and checks it. Matching is exact and case-sensitive. An unknown name changes nothing,
		/// and no branch ever clears a checkbox, so calling this for several entries adds their
		/// checks together.
		/// </summary>
		private void Element_Presets()
		{
			// Only the first matching branch runs, and each branch sets exactly one checkbox. For
			// example, "Protect ModernUI Apps" checks ProtectMetroUIApps.
			if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Protect Important Files"))
			{
				ProtectImportantFiles.Checked = true;
			}
			else if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Protect ModernUI Apps"))
			{
				ProtectMetroUIApps.Checked = true;
			}
			else if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Protect MS Office"))
			{
				ProtectMSOffice.Checked = true;
			}
			else if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Protect Sysprep"))
			{
				ProtectSysprep.Checked = true;
			}
			else if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Protect VirtualBox"))
			{
				ProtectVirtualBox.Checked = true;
			}
			else if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Protect VMware Player and Workstation"))
			{
				ProtectVMware.Checked = true;
			}
			else if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Protect Windows Activation GUI"))
			{
				ProtectWindowsActivationGUI.Checked = true;
			}
			else if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Protect Windows Features and Net Framework"))
			{
				ProtectWindowsFeaturesandNetFramework.Checked = true;
			}
			else if ((Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Protect Windows Search"))
			{
				ProtectWindowsSearch.Checked = true;
			}
		}
		/// <summary>
		/// When disposing is true, DisposeComponents runs first and base.Dispose runs in a finally
		/// block, so the base form is disposed even if DisposeComponents throws. When disposing is
		/// false, only base.Dispose is called.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				base.Dispose(disposing);
			}
		}
	}
}
