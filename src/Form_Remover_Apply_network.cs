/*
 * Removes a fixed set of mail-related components in one long, ordered run: package manifests,
 * single files, files found by name under a folder, whole folders, and registry keys. Each step
 * writes its target into the shared fields component_Removed and folder_Removed, then calls a
 * cleanup routine of the partial class that takes no arguments. Because of this, each assignment
 * must sit right before the call it feeds, and any field a step does not set keeps the value from
 * the step before. Paths carry no drive letter or leading separator, and Language_Extract is
 * inserted as a folder segment for localized copies. One try block wraps every step, and the call
 * to bGW_RemoverApply.ReportProgress follows that block.
 */
using System;
using System.Windows.Forms;
namespace BelraTro
{
	partial class Form_Remover_Apply
	{
		/// <summary>
		/// Runs its removal steps strictly from top to bottom, with no rollback. If a step throws,
		/// the steps before it have already run and all steps after it are skipped. To add a step,
		/// assign every field its cleanup routine needs, because a field left alone still holds the
		/// previous step's target.
		/// </summary>
		void RemoveAccessories_WindowsMail()
		{
		    string sError = null;
            Exception eError = null;

		    try
		    {
		        // Only component_Removed is set before each Manifests_Cleanup call, so
		        // folder_Removed keeps whatever value it held before this method ran.
		        component_Removed = "windows-mail";
		        Manifests_Cleanup();
		        // The ".." inside these component names is part of the literal string and is
		        // passed unchanged.
		        component_Removed = "windows-m..-comm-dll.resources";
		        Manifests_Cleanup();
		        component_Removed = "windows-m..-core-dll.resources";
		        Manifests_Cleanup();

                // The inetres and sendmail manifests are handled the same way, one assignment and
                // one call each.
                component_Removed = "windows-inetres";
                Manifests_Cleanup();
                component_Removed = "windows-sendmail";
                Manifests_Cleanup();

                // In the Files_Cleanup calls, folder_Removed holds the whole relative path with
                // the file name at the end, built as folder plus component_Removed. This gives,
                // for example, Program Files\Common Files\System\DirectDB.dll. The same name is
                // tried under both Program Files and Program Files (x86).
                component_Removed = "DirectDB.dll";
                folder_Removed = @"Program Files\Common Files\System\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = @"Program Files (x86)\Common Files\System\" + component_Removed + "";
                Files_Cleanup();

                // The system files below mostly follow one pattern: the System32 copy, then the
                // SysWOW64 copy, and for some files the two localized .mui copies.
                component_Removed = "ACCTRES.dll";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Files_Cleanup();
                // The .mui name is built from the current value of component_Removed, so this line
                // must stay after the two base-file calls. ACCTRES.dll becomes ACCTRES.dll.mui,
                // and the next path becomes Windows\System32\, then the Language_Extract segment,
                // then ACCTRES.dll.mui. If this line moved earlier, the base-file calls would
                // target the .mui name instead.
                component_Removed = "" + component_Removed + ".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + "";
                Files_Cleanup();

                // inetcomm.dll has no .mui step, so only its System32 and SysWOW64 copies are
                // targeted.
                component_Removed = "inetcomm.dll";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Files_Cleanup();

                // INETRES.dll uses the full pattern, with the base copies first and the localized
                // copies after.
                component_Removed = "INETRES.dll";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Files_Cleanup();
                // The same in-place append as for ACCTRES.dll turns the name into INETRES.dll.mui
                // before the two localized paths are built.
                component_Removed = "" + component_Removed + ".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + "";
                Files_Cleanup();

                // msoert2.dll repeats the four-call pattern: two base copies, then the .mui
                // append, then two localized copies.
                component_Removed = "msoert2.dll";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "" + component_Removed + ".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + "";
                Files_Cleanup();

                // sendmail.dll uses the same pattern, so its .mui append must also follow its
                // base-file calls.
                component_Removed = "sendmail.dll";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Files_Cleanup();
                component_Removed = "" + component_Removed + ".mui";
                folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + "";
                Files_Cleanup();

                // msoeacct.dll, like inetcomm.dll, is removed only from System32 and SysWOW64,
                // with no localized step.
                component_Removed = "msoeacct.dll";
                folder_Removed = @"Windows\System32\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
                Files_Cleanup();

                // Mail Recipient.MAPIMail is targeted in three SendTo folders: the default user
                // profile, the LocalService service profile and the NetworkService service
                // profile. The name contains a space, and no extension is added to it.
                component_Removed = "Mail Recipient.MAPIMail";
                folder_Removed = @"Users\Default\AppData\Roaming\Microsoft\Windows\SendTo\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = @"Windows\ServiceProfiles\LocalService\AppData\Roaming\Microsoft\Windows\SendTo\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = @"Windows\ServiceProfiles\NetworkService\AppData\Roaming\Microsoft\Windows\SendTo\" + component_Removed + "";
                Files_Cleanup();

                // From here Files_Cleanup_Recursive is used. folder_Removed names only a
                // directory, and the file name travels separately in component_Removed. This
                // differs from the Files_Cleanup calls above, where the name was part of
                // folder_Removed.
                component_Removed = "WindowsMail.bmp";
                folder_Removed = @"" + "Windows\\System32\\migwiz\\PostMigRes\\Web\\base_images";
                Files_Cleanup_Recursive();
                folder_Removed = @"" + "Windows\\SysWOW64\\migwiz\\PostMigRes\\Web\\base_images";
                Files_Cleanup_Recursive();

                // component_Removed still holds WindowsMail.bmp at this point, so this WinSxS pass
                // uses that name. This call must stay before the reassignment on the next line, or
                // it would look for a different name.
                folder_Removed = @"" + "Windows\\WinSxS";
                Files_Cleanup_Recursive();
                // The lower-case mailrecipient.mapimail is a separate literal from the SendTo name
                // above, and the Backup path again embeds it at the end.
                component_Removed = "mailrecipient.mapimail";
                folder_Removed = @"Windows\WinSxS\Backup\" + component_Removed + "";
                Files_Cleanup();

                // Here folder_Removed is the FileMaps directory alone, and the name windows_mail
                // stays in component_Removed. This is a different shape from the other
                // Files_Cleanup calls in this method.
                component_Removed = "windows_mail";
                folder_Removed = @"" + "Windows\\WinSxS\\FileMaps";
                Files_Cleanup();

                // The download manifest file is targeted under migwiz\dlmanifests in both System32
                // and SysWOW64.
                component_Removed = "Microsoft-Windows-Mail-DL.man";
                folder_Removed = @"Windows\System32\migwiz\dlmanifests\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = @"Windows\SysWOW64\migwiz\dlmanifests\" + component_Removed + "";
                Files_Cleanup();

                // The extension is added to the path, not to component_Removed, so the name stays
                // inetres. This produces Windows\PolicyDefinitions\inetres.admx and the localized
                // Windows\PolicyDefinitions\, then Language_Extract, then inetres.adml.
                component_Removed = "inetres";
                folder_Removed = @"Windows\PolicyDefinitions\" + component_Removed + "" + ".admx";
                Files_Cleanup();
                folder_Removed = @"Windows\PolicyDefinitions\" + Language_Extract + @"\" + component_Removed + "" + ".adml";
                Files_Cleanup();

                // WindowsMail policy files use the same .admx and localized .adml pair of paths.
                component_Removed = "WindowsMail";
                folder_Removed = @"Windows\PolicyDefinitions\" + component_Removed + "" + ".admx";
                Files_Cleanup();
                folder_Removed = @"Windows\PolicyDefinitions\" + Language_Extract + @"\" + component_Removed + "" + ".adml";
                Files_Cleanup();
                 // Folders_Cleanup takes a folder path in folder_Removed. The Windows Mail folder
                 // is targeted in both Program Files trees and under the Administrator profile's
                 // local application data.
                 component_Removed = "Windows Mail";
                folder_Removed = @"Program Files\" + component_Removed + "";
                Folders_Cleanup();
                folder_Removed = @"Program Files (x86)\" + component_Removed + "";
                Folders_Cleanup();
                folder_Removed = @"Users\Administrator\AppData\Local\Microsoft\" + component_Removed + "";
                Folders_Cleanup();

                // The Stationery folder under Common Files\microsoft shared is targeted in both
                // Program Files trees.
                component_Removed = "Stationery";
                folder_Removed = @"Program Files\Common Files\microsoft shared\" + component_Removed + "";
                Folders_Cleanup();
                folder_Removed = @"Program Files (x86)\Common Files\microsoft shared\" + component_Removed + "";
                Folders_Cleanup();

                // Registry steps put the full key path into component_Removed and leave
                // folder_Removed unchanged, so it still holds the Stationery path from the step
                // above. Every key here sits under HKEY_LOCAL_MACHINE\WR8_Software, written as one
                // backslash-separated string.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\LDAP\shell\open";
                Registry_Cleanup();


                // Most CLSID keys from here on come in pairs: the key under Classes\CLSID, and the
                // same GUID under Classes\Wow6432Node\CLSID, the registry's 32-bit view. Keep the
                // two lines of a pair together when adding or removing a GUID, so that one view is
                // not left behind.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{9E56BE60-C50F-11CF-9A2C-00A0C90A90CE}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{9E56BE60-C50F-11CF-9A2C-00A0C90A90CE}";
                Registry_Cleanup();
                // .mapimail is a single key under Classes and has no Wow6432Node counterpart.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\.mapimail";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{9E56BE61-C50F-11CF-9A2C-00A0C90A90CE}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{9E56BE61-C50F-11CF-9A2C-00A0C90A90CE}";
                Registry_Cleanup();
                // Clients\Mail is removed only once. The Windows Mail, Active Setup and Internet
                // Account Manager keys that follow each have a Wow6432Node twin right after them.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Clients\Mail";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows Mail";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows Mail";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Active Setup\Installed Components\{44BBA840-CC51-11CF-AAFA-00AA00B6015C}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Active Setup\Installed Components\{44BBA840-CC51-11CF-AAFA-00AA00B6015C}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Internet Account Manager";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Internet Account Manager";
                Registry_Cleanup();
                // In this run of CLSID steps, each GUID is removed in both views. GUIDs are passed
                // with their braces and with the letter case they have in the literals.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{8D4B04E1-1331-11d0-81B8-00C04FD85AB4}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{8D4B04E1-1331-11d0-81B8-00C04FD85AB4}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{1438E821-B6D2-11D0-8D86-00C04FD6202B}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{1438E821-B6D2-11D0-8D86-00C04FD6202B}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{39981129-C287-11D0-8D8C-00C04FD6202B}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{39981129-C287-11D0-8D8C-00C04FD6202B}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{101A8FB9-F1B9-11d1-9A56-00C04FA309D4}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{101A8FB9-F1B9-11d1-9A56-00C04FA309D4}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{BE09F473-7FEB-11d2-9962-00C04FA309D4}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{BE09F473-7FEB-11d2-9962-00C04FA309D4}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{6F74FDC5-E366-11d1-9A4E-00C04FA309D4}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{6F74FDC5-E366-11d1-9A4E-00C04FA309D4}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{6F74FDC6-E366-11d1-9A4E-00C04FA309D4}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{6F74FDC6-E366-11d1-9A4E-00C04FA309D4}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{CAE80521-F685-11d1-AF32-00C04FA31B90}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{CAE80521-F685-11d1-AF32-00C04FA31B90}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{626BAFE6-E5D6-11D1-B1DD-006097D503D9}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{626BAFE6-E5D6-11D1-B1DD-006097D503D9}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{39AE2AEA-D4D5-4DA0-AE47-C020E1BE4BE5}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{39AE2AEA-D4D5-4DA0-AE47-C020E1BE4BE5}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{233A9694-667E-11d1-9DFB-006097D50408}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{233A9694-667E-11d1-9DFB-006097D50408}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{A08AF898-C2A3-11d1-BE23-00C04FA31009}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{A08AF898-C2A3-11d1-BE23-00C04FA31009}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{8F0C5675-AEEF-11d0-84F0-00C04FD43F8F}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{8F0C5675-AEEF-11d0-84F0-00C04FD43F8F}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{2BD40F38-DE45-429D-9D04-24F7C24C78FD}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{2BD40F38-DE45-429D-9D04-24F7C24C78FD}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{E70C92A9-4BFD-11d1-8A95-00C04FB951F3}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{E70C92A9-4BFD-11d1-8A95-00C04FB951F3}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{44da8435-b187-4dd6-8f32-9341eb7e4c3c}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{44da8435-b187-4dd6-8f32-9341eb7e4c3c}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{5A580C11-E5EB-11d1-A86E-0000F8084F96}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{5A580C11-E5EB-11d1-A86E-0000F8084F96}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{1372A97E-2034-41ee-A6C1-1B68FAFA75A1}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{1372A97E-2034-41ee-A6C1-1B68FAFA75A1}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{7A0CC021-2939-4379-AA82-12AECC3538F6}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{7A0CC021-2939-4379-AA82-12AECC3538F6}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{BB847B8A-054A-11d2-A894-0000F8084F96}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{BB847B8A-054A-11d2-A894-0000F8084F96}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{EA678830-235D-11d2-A8B6-0000F8084F96}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{EA678830-235D-11d2-A8B6-0000F8084F96}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{05300401-BCBC-11d0-85E3-00C04FD85AB4}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{05300401-BCBC-11d0-85E3-00C04FD85AB4}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{64577982-86D7-11d1-BDFC-00C04FA31009}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{64577982-86D7-11d1-BDFC-00C04FA31009}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{f8b8412b-dea3-4130-b36c-5e8be73106ac}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{f8b8412b-dea3-4130-b36c-5e8be73106ac}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{BFD468D2-D0A0-4bdc-878C-E69C2F5B435D}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{BFD468D2-D0A0-4bdc-878C-E69C2F5B435D}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{b9815375-5d7f-4ce2-9245-c9d4da436930}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{b9815375-5d7f-4ce2-9245-c9d4da436930}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{92dbad9f-5025-49b0-9078-2d78f935e341}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{92dbad9f-5025-49b0-9078-2d78f935e341}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{1C82EAD9-508E-11D1-8DCF-00C04FB951F9}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{1C82EAD9-508E-11D1-8DCF-00C04FB951F9}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{B0D17FC2-7BC4-11d1-BDFA-00C04FA31009}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{B0D17FC2-7BC4-11d1-BDFA-00C04FA31009}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{5FA29220-36A1-40f9-89C6-F4B384B7642E}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{5FA29220-36A1-40f9-89C6-F4B384B7642E}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{4A16043F-676D-11d2-994E-00C04FA309D4}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{4A16043F-676D-11d2-994E-00C04FA309D4}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{0A522732-A626-11D0-8D60-00C04FD6202B}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{0A522732-A626-11D0-8D60-00C04FD6202B}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{A1006DE3-2173-11d2-9A7C-00C04FA309D4}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{A1006DE3-2173-11d2-9A7C-00C04FA309D4}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{E8167EE2-AB45-4BAA-BD03-12590436D789}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{E8167EE2-AB45-4BAA-BD03-12590436D789}";
                Registry_Cleanup();
                // Interface keys follow, alternating between a Classes\Interface entry and a
                // Classes\Wow6432Node\Interface entry.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{A1235F60-7019-45f8-A667-A0412E831B46}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{44da8435-b187-4dd6-8f32-9341eb7e4c3c}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{2C50087D-D9A9-4FCD-9CF9-58F50440CAEA}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{2C50087D-D9A9-4FCD-9CF9-58F50440CAEA}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{5642F741-46B7-4A22-B496-F064E4C5F302}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{5642F741-46B7-4A22-B496-F064E4C5F302}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{DECAED7F-2DA8-4074-B62A-DB6D8C82C385}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{DECAED7F-2DA8-4074-B62A-DB6D8C82C385}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{E202D31E-A9AC-4A36-B531-59A5A64C6DDA}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{E202D31E-A9AC-4A36-B531-59A5A64C6DDA}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{5CF8E3FE-674A-4e8c-8F10-2E6FC10B2F22}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{5CF8E3FE-674A-4e8c-8F10-2E6FC10B2F22}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{B8C80C9B-A548-4CC6-91ED-AE75E2A4D965}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{B8C80C9B-A548-4CC6-91ED-AE75E2A4D965}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{E70C92AA-4BFD-11D1-8A95-00C04FB951F3}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{E70C92AA-4BFD-11D1-8A95-00C04FB951F3}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{E70C92AC-4BFD-11D1-8A95-00C04FB951F3}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{E70C92AC-4BFD-11D1-8A95-00C04FB951F3}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{6A98B73E-8C4D-11D1-BDFF-00C04FA31009}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{6A98B73E-8C4D-11D1-BDFF-00C04FA31009}";
                Registry_Cleanup();

                // The two TypeLib keys and the WindowsMail ProgID keys, each with and without the
                // .1 suffix, are removed only under Classes, with no Wow6432Node counterpart.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\TypeLib\{1C82EAD8-508E-11D1-8DCF-00C04FB951F9}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\TypeLib\{8CC497C9-A1DF-11CE-8098-00AA0047BE5D}";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\WindowsMail.AddressBook";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\WindowsMail.AddressBook.1";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\WindowsMail.Envelope";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\WindowsMail.Envelope.1";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\WindowsMail.MimeEdit";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\WindowsMail.MimeEdit.1";
                Registry_Cleanup();

                // The .eml and .nws property handler entries are each removed in the native view
                // and in the Wow6432Node view.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\PropertySystem\PropertyHandlers\.eml";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\PropertySystem\PropertyHandlers\.eml";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\PropertySystem\PropertyHandlers\.nws";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\PropertySystem\PropertyHandlers\.nws";
                Registry_Cleanup();

                // Registry_Cleanup_Recursive gets a partial name rather than a full key.
                // component_Removed holds only the trailing groups of a GUID, and folder_Removed
                // names the parent key to look under: first Classes\CLSID, then its Wow6432Node
                // copy. Both calls share the fragment, so its assignment must come before the
                // pair.
                component_Removed = @"11d0-8252-00C04FD85AB4";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID";
                Registry_Cleanup_Recursive();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID";
                Registry_Cleanup_Recursive();
                // A second fragment is passed for the Interface keys in both views. It equals the
                // tail of the second TypeLib GUID removed above.
                component_Removed = @"A1DF-11CE-8098-00AA0047BE5D";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface";
                Registry_Cleanup_Recursive();
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface";
                Registry_Cleanup_Recursive();

                // The hotmailapi manifests are removed through Manifests_Cleanup, one of them
                // using the shortened ".." form of the name.
                component_Removed = "windows-ie-hotmailapi";
                Manifests_Cleanup();
                component_Removed = "windows-i..otmailapi.resources";
                Manifests_Cleanup();
                // Manifests_Cleanup_System is the only call in this method that puts a file name,
                // pending.xml, into folder_Removed. The component name is written in a different
                // form from the lower-case names passed to Manifests_Cleanup.
                component_Removed = "Microsoft-Windows-IE-HotmailAPI";
                folder_Removed = "pending.xml";
                Manifests_Cleanup_System();

                // hmmapi.dll is targeted under Internet Explorer in both Program Files trees
                // before its localized copies.
                component_Removed = "hmmapi.dll";
                folder_Removed = @"Program Files\Internet Explorer\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = @"Program Files (x86)\Internet Explorer\" + component_Removed + "";
                Files_Cleanup();
                // The in-place .mui append again has to follow the two base-file calls, giving
                // hmmapi.dll.mui under the Language_Extract folder.
                component_Removed = "" + component_Removed + ".mui";
                folder_Removed = @"Program Files\Internet Explorer\" + Language_Extract + @"\" + component_Removed + "";
                Files_Cleanup();
                folder_Removed = @"Program Files (x86)\Internet Explorer\" + Language_Extract + @"\" + component_Removed + "";
                Files_Cleanup();


                // The hotmail.com entry under Internet Domains is removed in the native view and
                // the Wow6432Node view. These are the last steps inside the try block.
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Internet Domains\hotmail.com";
                Registry_Cleanup();
                component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Internet Domains\hotmail.com";
                Registry_Cleanup();
                

		    }
        catch (Exception ex)
            {
                // An exception from any step above ends up here. A failure partway through leaves
                // the earlier removals done and skips every later step, and then
                // RemoverApply_Error runs.
                eError = ex;
                sError = "" + eError.Message + "";
                RemoverApply_Error();
            }
		    // This line is reached after the try block completes, or after the catch block
		    // returns. Progress is therefore reported with totalCompo both on success and after a
		    // handled failure, and nothing in this method changes totalCompo.
		    bGW_RemoverApply.ReportProgress(totalCompo);
		}
	}
}
