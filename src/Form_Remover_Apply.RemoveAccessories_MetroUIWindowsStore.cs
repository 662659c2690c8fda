/*
 * Feeds a fixed list of Windows Store, PlayReady, WinJS and VCLibs targets, one at a time, to
 * cleanup helpers that take no arguments and read shared fields instead. Each step writes a name
 * or full key into component_Removed and, where needed, a path or registry root into
 * folder_Removed, then calls one of the helpers. Because the helpers read these fields at the
 * moment of the call, each assignment must come before its call, and a field that is not
 * reassigned carries its earlier value into the next step. Each of the four methods runs its steps
 * inside one try block and reports totalCompo to bGW_RemoverApply afterwards, whether or not every
 * step finished.
 */
using System;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32;
namespace BelraTro
{
	public partial class Form_Remover_Apply : System.Windows.Forms.Form
	{
		/// <summary>
		/// Works through the Store targets in a fixed order: component manifests first, then
		/// individual files, one folder, whole registry keys, bare GUIDs, two named values, and
		/// finally sweeps under several registry roots. File and folder paths are built without a
		/// drive letter or leading separator, for example Windows\System32\WSReset.exe, so no root
		/// is chosen in this method.
		/// </summary>
		private void RemoveAccessories_MetroUIWindowsStore()
		{
			// A single try covers every step below. An exception in any helper skips all later
			// steps, and nothing already handled by earlier steps is undone here.
			try {
			// Only component_Removed is set for the manifest steps. folder_Removed is not assigned
			// until the file steps, so during these calls it still holds whatever value it had
			// when the method was entered. The component names are passed exactly as written,
			// including the shortened forms containing "..".
			component_Removed = "windows-store-runtime";
			Manifests_Cleanup();
			
			component_Removed = "windows-s..e-runtime.resources";
			Manifests_Cleanup();
			
			component_Removed = "windows-store-licensing-client";
			Manifests_Cleanup();
			
			component_Removed = "windows-s..ng-client.resources";
			Manifests_Cleanup();
			
			component_Removed = "windows-store-client-ui";
			Manifests_Cleanup();
			
			component_Removed = "windows-s..client-ui.resources";
			Manifests_Cleanup();
			
			component_Removed = "windows-s..-ui-instrumentation";
			Manifests_Cleanup();
			
			component_Removed = "windows-s..nt-ui-adm.resources";
			Manifests_Cleanup();
			
			component_Removed = "windows-s..ing-instrumentation";
			Manifests_Cleanup();
			
			component_Removed = "windows-s..e-client-ui-wsreset";
			Manifests_Cleanup();
			
			component_Removed = "windows-s..client-ui.appxsetup";
			Manifests_Cleanup();
			
			component_Removed = "windows-s..censing-sync-client";
			Manifests_Cleanup();

			// Each file name is tried in two places, System32 first and then SysWOW64.
			// folder_Removed receives the full relative file path, while component_Removed keeps
			// the bare file name.
			component_Removed = "Windows.ApplicationModel.Store.dll";
			folder_Removed = @"Windows\System32\" + component_Removed + "";
			Files_Cleanup();
			folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
			Files_Cleanup();
			
			// The .mui name is built from the current value of component_Removed, so this line
			// must stay directly after the .dll assignment. Worked example:
			// "Windows.ApplicationModel.Store.dll" becomes
			// "Windows.ApplicationModel.Store.dll.mui". If the line were moved, the suffix would
			// be added to some other name.
			component_Removed =  "" + component_Removed + ".mui";
			// Language_Extract is inserted as a subfolder between the system folder and the file
			// name. With the name built above, the path becomes
			// Windows\System32\<Language_Extract>\Windows.ApplicationModel.Store.dll.mui, and the
			// next line builds the same path under SysWOW64.
			folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + "";
			Files_Cleanup();
			folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + "";
			Files_Cleanup();
			
			// This uses the same four-call pattern as the previous library: the .dll in both
			// system folders, then its .mui under the language subfolder in both.
			component_Removed = "Windows.ApplicationModel.Store.TestingFramework.dll";
			folder_Removed = @"Windows\System32\" + component_Removed + "";
			Files_Cleanup();
			folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
			Files_Cleanup();
			
			// This again appends to the value assigned just above, producing
			// "Windows.ApplicationModel.Store.TestingFramework.dll.mui".
			component_Removed =  "" + component_Removed + ".mui";
			folder_Removed = @"Windows\System32\" + Language_Extract + @"\" + component_Removed + "";
			Files_Cleanup();
			folder_Removed = @"Windows\SysWOW64\" + Language_Extract + @"\" + component_Removed + "";
			Files_Cleanup();
			
			// OEMLicense.dll gets only the two system-folder calls and no .mui step, unlike the
			// two libraries above.
			component_Removed = "OEMLicense.dll";
			folder_Removed = @"Windows\System32\" + component_Removed + "";
			Files_Cleanup();
			folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
			Files_Cleanup();
			
			component_Removed = "WSReset.exe";
			folder_Removed = @"Windows\System32\" + component_Removed + "";
			Files_Cleanup();
			folder_Removed = @"Windows\SysWOW64\" + component_Removed + "";
			Files_Cleanup();
			
			// component_Removed is kept without an extension. The .admx and .adml extensions are
			// added only in folder_Removed, and the .adml file sits under the Language_Extract
			// subfolder of PolicyDefinitions.
			component_Removed = "WinStoreUI";
			folder_Removed = @"Windows\PolicyDefinitions\" + component_Removed + ".admx";
			Files_Cleanup();
			folder_Removed = @"Windows\PolicyDefinitions\" + Language_Extract + @"\" + component_Removed + ".adml";
			Files_Cleanup();
			
			// The licence token path is built under spp\tokens\ppdlic in both System32 and
			// SysWOW64.
			component_Removed = "WinStoreUI-ppdlic.xrm-ms";
			folder_Removed = @"Windows\System32\spp\tokens\ppdlic\" + component_Removed + "";
			Files_Cleanup();
			folder_Removed = @"Windows\SysWOW64\spp\tokens\ppdlic\" + component_Removed + "";
			Files_Cleanup();
			
			// The shortcut is targeted in the ProgramData Start Menu folder only, so there is a
			// single call rather than a pair.
			component_Removed = "Windows Store.lnk";
			folder_Removed = @"ProgramData\Microsoft\Windows\Start Menu\Programs\" + component_Removed + "";
			Files_Cleanup();
			
			// This is the only step in this method that calls Folders_Cleanup rather than
			// Files_Cleanup, and it targets the folder path Windows\WinStore.
			component_Removed = "WinStore";
			folder_Removed = @"Windows\" + component_Removed + "";
			Folders_Cleanup();

			// From here the whole registry key path goes in component_Removed. folder_Removed is
			// not reassigned, so during these calls it still holds Windows\WinStore from the
			// folder step. Every key starts under HKEY_LOCAL_MACHINE\WR8_Software as written.
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Store";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\WindowsStore";
			Registry_Cleanup();
			
			// The WSClient.dll at the end of this path is a registry key name under
			// ErrorResources, not a file. It is listed once for the native view and once under
			// Wow6432Node.
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Management Infrastructure\ErrorResources\WSClient.dll";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\Windows\CurrentVersion\Management Infrastructure\ErrorResources\WSClient.dll";
			Registry_Cleanup();
			
			// This GUID is targeted under AppID and then under CLSID in both the native and
			// Wow6432Node views. The GUID after it is targeted under CLSID in the same two views.
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\AppID\{5C917E9C-0B2F-40D6-928B-5C43FDB16DF4}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{5C917E9C-0B2F-40D6-928B-5C43FDB16DF4}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{5C917E9C-0B2F-40D6-928B-5C43FDB16DF4}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\CLSID\{34F85D56-33E9-4CD0-BB19-D8C3BAA04025}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\CLSID\{34F85D56-33E9-4CD0-BB19-D8C3BAA04025}";
			Registry_Cleanup();
			
			// From here each interface GUID appears in a block of four keys: Classes\Interface,
			// Classes\Wow6432Node\Interface, Microsoft\WindowsRuntime\CLSID, and
			// Wow6432Node\Microsoft\WindowsRuntime\CLSID. When adding a GUID, keep all four
			// entries together.
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{d52dc065-da3f-4685-995e-9b482eb5e603}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{d52dc065-da3f-4685-995e-9b482eb5e603}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\WindowsRuntime\CLSID\{d52dc065-da3f-4685-995e-9b482eb5e603}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\WindowsRuntime\CLSID\{d52dc065-da3f-4685-995e-9b482eb5e603}";
			Registry_Cleanup();
			
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{6ED63BD7-93C6-4132-A6BA-C08F1E00DFCE}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{6ED63BD7-93C6-4132-A6BA-C08F1E00DFCE}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\WindowsRuntime\CLSID\{6ED63BD7-93C6-4132-A6BA-C08F1E00DFCE}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\WindowsRuntime\CLSID\{6ED63BD7-93C6-4132-A6BA-C08F1E00DFCE}";
			Registry_Cleanup();
			
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{8EB7DC30-F170-4ED5-8E21-1516DA3FD367}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{8EB7DC30-F170-4ED5-8E21-1516DA3FD367}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\WindowsRuntime\CLSID\{8EB7DC30-F170-4ED5-8E21-1516DA3FD367}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\WindowsRuntime\CLSID\{8EB7DC30-F170-4ED5-8E21-1516DA3FD367}";
			Registry_Cleanup();
			
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{363308C7-2BCF-4C0E-8F2F-E808AAA8F99D}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{363308C7-2BCF-4C0E-8F2F-E808AAA8F99D}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\WindowsRuntime\CLSID\{363308C7-2BCF-4C0E-8F2F-E808AAA8F99D}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\WindowsRuntime\CLSID\{363308C7-2BCF-4C0E-8F2F-E808AAA8F99D}";
			Registry_Cleanup();
			
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{588B4ABF-BC74-4383-B78C-99606323DECE}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{588B4ABF-BC74-4383-B78C-99606323DECE}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\WindowsRuntime\CLSID\{588B4ABF-BC74-4383-B78C-99606323DECE}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\WindowsRuntime\CLSID\{588B4ABF-BC74-4383-B78C-99606323DECE}";
			Registry_Cleanup();
			
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{45A7D6AD-C750-4D9C-947C-B00DCBF9E9C2}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{45A7D6AD-C750-4D9C-947C-B00DCBF9E9C2}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\WindowsRuntime\CLSID\{45A7D6AD-C750-4D9C-947C-B00DCBF9E9C2}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\WindowsRuntime\CLSID\{45A7D6AD-C750-4D9C-947C-B00DCBF9E9C2}";
			Registry_Cleanup();
			
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{DC0356A6-F8C2-4595-B8CC-286DB58E3AB5}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{DC0356A6-F8C2-4595-B8CC-286DB58E3AB5}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\WindowsRuntime\CLSID\{DC0356A6-F8C2-4595-B8CC-286DB58E3AB5}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\WindowsRuntime\CLSID\{DC0356A6-F8C2-4595-B8CC-286DB58E3AB5}";
			Registry_Cleanup();
			
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{C33B0E71-051C-42EE-A321-F1CE476CFD41}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{C33B0E71-051C-42EE-A321-F1CE476CFD41}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\WindowsRuntime\CLSID\{C33B0E71-051C-42EE-A321-F1CE476CFD41}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\WindowsRuntime\CLSID\{C33B0E71-051C-42EE-A321-F1CE476CFD41}";
			Registry_Cleanup();
			
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{3CF47FB7-AB6D-4143-A2EA-C75ACFC2296C}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{3CF47FB7-AB6D-4143-A2EA-C75ACFC2296C}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\WindowsRuntime\CLSID\{3CF47FB7-AB6D-4143-A2EA-C75ACFC2296C}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\WindowsRuntime\CLSID\{3CF47FB7-AB6D-4143-A2EA-C75ACFC2296C}";
			Registry_Cleanup();
			
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{BF7B6B66-3F04-4DC7-925D-0FD4A4EAB1BC}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{BF7B6B66-3F04-4DC7-925D-0FD4A4EAB1BC}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\WindowsRuntime\CLSID\{BF7B6B66-3F04-4DC7-925D-0FD4A4EAB1BC}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\WindowsRuntime\CLSID\{BF7B6B66-3F04-4DC7-925D-0FD4A4EAB1BC}";
			Registry_Cleanup();
			
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Interface\{F3AB89E3-ADD7-4611-A034-A193D341662F}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Wow6432Node\Interface\{F3AB89E3-ADD7-4611-A034-A193D341662F}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\WindowsRuntime\CLSID\{F3AB89E3-ADD7-4611-A034-A193D341662F}";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\WindowsRuntime\CLSID\{F3AB89E3-ADD7-4611-A034-A193D341662F}";
			Registry_Cleanup();
			
			
			// These keys target the ms-windows-store name under Classes, under Internet Explorer
			// ProtocolExecute, and under Shell UrlAssociations.
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\ms-windows-store";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Internet Explorer\ProtocolExecute\ms-windows-store";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\Shell\Associations\UrlAssociations\ms-windows-store";
			Registry_Cleanup();
			
			// The StorePurchaseInformation entry is targeted in two places under SettingSync: once
			// under Namespace\Windows and once under WindowsSettingHandlers.
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SettingSync\Namespace\Windows\StorePurchaseInformation";
			Registry_Cleanup();
			
			component_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SettingSync\WindowsSettingHandlers\StorePurchaseInformation";
			Registry_Cleanup();
			
			
			// This switches to FeaturesCleanup_TabletPC_Registry, which is given bare GUIDs with
			// no braces and no key path. Their letter case is kept as written.
			component_Removed = @"4AC5A8A4-DD24-418E-921F-5F4C827DDE12";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"10F591BE-3C84-418A-86DD-BAA002E2F36E";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"D4A50255-1369-4C36-832F-6F2D88E3659B";
			FeaturesCleanup_TabletPC_Registry();
			
			// Several GUIDs in this list repeat interface GUIDs whose keys were targeted above, so
			// they pass through both Registry_Cleanup and this helper.
			component_Removed = @"d52dc065-da3f-4685-995e-9b482eb5e603";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"F17F9DB1-74CD-4787-9787-19866E9A5559";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"8EB7DC30-F170-4ED5-8E21-1516DA3FD367";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"363308C7-2BCF-4C0E-8F2F-E808AAA8F99D";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"588B4ABF-BC74-4383-B78C-99606323DECE";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"45A7D6AD-C750-4D9C-947C-B00DCBF9E9C2";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"6ED63BD7-93C6-4132-A6BA-C08F1E00DFCE";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"DC0356A6-F8C2-4595-B8CC-286DB58E3AB5";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"C33B0E71-051C-42EE-A321-F1CE476CFD41";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"BF7B6B66-3F04-4DC7-925D-0FD4A4EAB1BC";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"F3AB89E3-ADD7-4611-A034-A193D341662F";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"00209E23-E025-4BE8-B363-5BA996C22B2A";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"FB9B229A-BFEF-4535-AC7E-669884E657D9";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"16CFA752-8061-471F-800A-F25D1BEB02CC";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"A10E38E0-1193-47B0-969D-6ADE9962C4C2";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"C9762FBB-1D91-456D-9D4E-B6D571924A99";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"7CD4F369-6379-4EBB-86D4-87DA8E63CA3B";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"b905275e-d600-4aa4-9139-d7bd214d375b";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"9CE44881-D124-4A46-A7E2-43A5CBFD0ABA";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"0F3D5F99-24D8-4246-905B-37A6EF550949";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"83267a54-e8cd-4af5-b455-b425146be655";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"08c6eb81-0abe-4479-b1c1-69e41930b9dc";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"f09d2be4-f533-4ebd-a50e-436b04ec7ff4";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"ad3b8f1a-be1d-4208-8cf7-da1efd276e22";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"03e64e17-b220-4052-9b9b-155f9cb8e016";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"42D69142-5509-4B4E-989B-C58EFBD6A959";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"88fb3f35-bde2-49b4-b1cc-c36699163307";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"51f89b02-1210-428a-bedd-e960de64ca9d";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"da0a948a-ad9b-4f81-8b52-f0609286534a";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"a99e889c-b2d0-4d5b-acec-e90ce11aecf2";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"B3823009-106A-4898-8C5A-F28A7CA83ED6";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"1CFDBEA7-18B8-496E-91CE-7247984FB3CF";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"fc470800-12e0-4da3-81f3-e67240d19093";
			FeaturesCleanup_TabletPC_Registry();
			
			component_Removed = @"8211A880-0BF0-46B3-BB95-92B6515C9B76";
			FeaturesCleanup_TabletPC_Registry();
			
			// Registry_Cleanup_Value is given a value name in component_Removed and the key that
			// holds it in folder_Removed.
			component_Removed = @"E5C18F42C522BDA7_Windows_Store_lnk_amd64.lnk";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
			Registry_Cleanup_Value();
			
			// folder_Removed is set again to the same InboxApp key, so this step does not depend
			// on the previous assignment.
			component_Removed = @"E5C18F42C522BDA7_Windows_Store_lnk_x86.lnk";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\ShellCompatibility\InboxApp";
			Registry_Cleanup_Value();
			
			
			// Registry_Cleanup_Recursive pairs a name fragment in component_Removed with a root
			// key in folder_Removed.
			component_Removed = "Windows.ApplicationModel.Store";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\WindowsRuntime";
			Registry_Cleanup_Recursive();
			
			// component_Removed is not reassigned here, so this call still uses
			// "Windows.ApplicationModel.Store", now against the Wow6432Node root.
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Wow6432Node\Microsoft\WindowsRuntime";
			Registry_Cleanup_Recursive();
			
			// "winstore_" is set once and reused for all four roots below, ending with
			// AppxAllUserStore. Moving this assignment would change which fragment those calls
			// receive.
			component_Removed = "winstore_";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\ActivatableClasses";
			Registry_Cleanup_Recursive();
			
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Extensions";
			Registry_Cleanup_Recursive();
			
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Local Settings";
			Registry_Cleanup_Recursive();

			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Appx\AppxAllUserStore";
			Registry_Cleanup_Recursive();
			
			
			} catch(Exception) {
			// RemoverApply_Error runs in place of the steps that were skipped. The exception
			// object is discarded, so which step failed is not passed on.
			RemoverApply_Error();
			}
			
			// This call sits outside the try, so totalCompo is reported after success and after a
			// caught failure alike.
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
		
		/// <summary>
		/// This method follows a five-step pattern that the two methods below repeat. First, a
		/// recursive folder step runs under Program Files\WindowsApps using the package name. Then
		/// recursive registry steps run under ActivatableClasses, Extensions, Local Settings and
		/// AppxAllUserStore, all with the same name.
		/// </summary>
		private void RemoveAccessories_MetroUIMediaPlayReady()
		{
			try {
			// The package name goes in component_Removed, and the WindowsApps folder goes in
			// folder_Removed as the place Folders_Cleanup_Recursive works from.
			component_Removed = "Microsoft.Media.PlayReadyClient";
			folder_Removed = @"Program Files\WindowsApps";
			Folders_Cleanup_Recursive();
			
			// This sets the same value again. The assignment is redundant with the previous one,
			// but it keeps the registry steps independent of the folder step above.
			component_Removed = "Microsoft.Media.PlayReadyClient";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\ActivatableClasses";
			Registry_Cleanup_Recursive();
			
			// From here only folder_Removed changes, so each registry root below is paired with
			// "Microsoft.Media.PlayReadyClient".
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Extensions";
			Registry_Cleanup_Recursive();
			
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Local Settings";
			Registry_Cleanup_Recursive();

			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Appx\AppxAllUserStore";
			Registry_Cleanup_Recursive();
			
			
			} catch(Exception) {
			// As in the Store method, a failure in any step skips the remaining roots, and the
			// progress report below still runs.
			RemoverApply_Error();
			}
			
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
		
		/// <summary>
		/// This has the same five steps as the PlayReady method, using the name "Microsoft.WinJS"
		/// for the folder step and for the four registry roots.
		/// </summary>
		private void RemoveAccessories_MetroUIWindowsJavaScript()
		{
			try {
			component_Removed = "Microsoft.WinJS";
			folder_Removed = @"Program Files\WindowsApps";
			Folders_Cleanup_Recursive();
			
			// Both helper kinds receive the identical name, so the folder step and the registry
			// steps target the same package string.
			component_Removed = "Microsoft.WinJS";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\ActivatableClasses";
			Registry_Cleanup_Recursive();
			
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Extensions";
			Registry_Cleanup_Recursive();
			
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Local Settings";
			Registry_Cleanup_Recursive();

			// AppxAllUserStore is the last root handled, matching the final step of the other
			// three methods.
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Appx\AppxAllUserStore";
			Registry_Cleanup_Recursive();
			
			
			} catch(Exception) {
			RemoverApply_Error();
			}
			
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
		
		/// <summary>
		/// This has the same five steps again. The name ends with a trailing dot,
		/// "Microsoft.VCLibs.", and that exact string, dot included, is what every helper call in
		/// this method receives.
		/// </summary>
		private void RemoveAccessories_MetroUIWindowsVisualCRuntime()
		{
			try {
			component_Removed = "Microsoft.VCLibs.";
			folder_Removed = @"Program Files\WindowsApps";
			Folders_Cleanup_Recursive();
			
			// The name is assigned again with the same trailing dot, so it stays identical to the
			// string used for the folder step.
			component_Removed = "Microsoft.VCLibs.";
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\ActivatableClasses";
			Registry_Cleanup_Recursive();
			
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Extensions";
			Registry_Cleanup_Recursive();
			
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Classes\Local Settings";
			Registry_Cleanup_Recursive();

			// This is the final registry root for this package, after which the try block ends.
			folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\Appx\AppxAllUserStore";
			Registry_Cleanup_Recursive();
			
			
			} catch(Exception) {
			RemoverApply_Error();
			}
			
			// As in each method here, totalCompo is reported once after the try and catch,
			// regardless of how many steps ran.
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
	}
}
