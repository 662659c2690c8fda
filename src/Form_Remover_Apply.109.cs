/*
 * Strips individual fonts and keyboard layouts out of a Windows image by driving a shared set of
 * cleanup helpers. Each Remove method follows a fixed script: it writes a name into
 * component_Removed and, where needed, a path into folder_Removed, then calls a parameterless
 * helper. Because the helpers take no parameters, those two fields are the only inputs visible
 * here, so every assignment must come before its call. All steps of one method run in order inside
 * a single try, and the first exception skips the rest. Element_RemoveKeyboards chooses which
 * keyboard method runs from the current XML list entry.
 */
using System;
using System.Windows.Forms;


namespace BelraTro
{
	public partial class Form_Remover_Apply : Form
	{
		/// <summary>
		/// Removes the Symbol font in three stages: component manifests matching the long name,
		/// files under Windows\\Fonts given the short stem, then registry values. Besides the entry
		/// under the Fonts key, it clears two FontMapper values, SYMBOL and SYMBOL1, each with its
		/// own call.
		/// </summary>
		private void RemoveFonts_Symbol()
		{
			try
			{
				this.component_Removed = "windows-font-truetype-symbol";
				// Only component_Removed is set before this call. folder_Removed still holds
				// whatever the previous step or method left in it.
				this.Manifests_Cleanup();
				this.component_Removed = "symbol";
				this.folder_Removed = "Windows\\Fonts";
				// Files_Cleanup_Recursive is given the bare stem "symbol" together with a folder.
				// The keyboard code uses Files_Cleanup instead, with one exact file path.
				this.Files_Cleanup_Recursive();
				this.component_Removed = "Symbol (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
				this.component_Removed = "SYMBOL";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
				// The folder is reassigned before the next value even though it does not change,
				// so each step stands on its own if steps are moved or deleted.
				this.Registry_Cleanup_Value();
				this.component_Removed = "SYMBOL1";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
				this.Registry_Cleanup_Value();
			}
			catch (Exception)
			{
				// An exception in any step above skips every step after it and lands here. The
				// exception object itself is discarded.
				this.RemoverApply_Error();
			}
			// This call sits outside the try, so one progress report is made per font whether its
			// cleanup completed or failed. The value passed is totalCompo as it stands, since this
			// method never changes it.
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
		/// <summary>
		/// Applies the same three-stage removal to Traditional Arabic. The file stem is "trad", and
		/// two Fonts values are cleared: the regular entry and the bold entry.
		/// </summary>
		private void RemoveFonts_TraditionalArabic()
		{
			try
			{
				// The manifest name is passed exactly as written, including the dots.
				this.component_Removed = "windows-f..e-traditionalarabic";
				this.Manifests_Cleanup();
				this.component_Removed = "trad";
				this.folder_Removed = "Windows\\Fonts";
				this.Files_Cleanup_Recursive();
				this.component_Removed = "Traditional Arabic (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
				this.component_Removed = "Traditional Arabic Bold (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
			}
			catch (Exception)
			{
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
		/// <summary>
		/// Applies the same pattern to Tunga, with the lower-case stem "tunga" and two Fonts
		/// values.
		/// </summary>
		private void RemoveFonts_Tunga()
		{
			try
			{
				this.component_Removed = "windows-font-truetype-tunga";
				this.Manifests_Cleanup();
				this.component_Removed = "tunga";
				this.folder_Removed = "Windows\\Fonts";
				this.Files_Cleanup_Recursive();
				this.component_Removed = "Tunga (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
				this.component_Removed = "Tunga Bold (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
			}
			catch (Exception)
			{
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
		/// <summary>
		/// The file stem "UrdType" is mixed case and differs from the manifest and registry names.
		/// Each of the three names must match its own target.
		/// </summary>
		private void RemoveFonts_UrduTypesetting()
		{
			try
			{
				this.component_Removed = "microsoft-windows-f..ype-urdutypesetting";
				this.Manifests_Cleanup();
				this.component_Removed = "UrdType";
				this.folder_Removed = "Windows\\Fonts";
				this.Files_Cleanup_Recursive();
				this.component_Removed = "Urdu Typesetting (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
				this.component_Removed = "Urdu Typesetting Bold (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
			}
			catch (Exception)
			{
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
		/// <summary>
		/// Applies the same pattern to Utsaah, clearing four registry values: regular, bold, bold
		/// italic and italic. Each value gets its own assignment pair and call.
		/// </summary>
		private void RemoveFonts_Utsaah()
		{
			try
			{
				this.component_Removed = "windows-font-truetype-utsaah";
				this.Manifests_Cleanup();
				this.component_Removed = "utsaah";
				this.folder_Removed = "Windows\\Fonts";
				this.Files_Cleanup_Recursive();
				this.component_Removed = "Utsaah (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
				this.component_Removed = "Utsaah Bold (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
				this.component_Removed = "Utsaah Bold Italic (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
				this.component_Removed = "Utsaah Italic (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
			}
			catch (Exception)
			{
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
		/// <summary>
		/// The stem "Vani" is capitalised, unlike most stems in this file. It is passed to the file
		/// pass exactly as written.
		/// </summary>
		private void RemoveFonts_Vani()
		{
			try
			{
				this.component_Removed = "windows-font-truetype-vani";
				this.Manifests_Cleanup();
				this.component_Removed = "Vani";
				this.folder_Removed = "Windows\\Fonts";
				this.Files_Cleanup_Recursive();
				this.component_Removed = "Vani (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
				this.component_Removed = "Vani Bold (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
			}
			catch (Exception)
			{
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
		/// <summary>
		/// One manifest pass covers all three vector fonts. It is followed by three file passes for
		/// the stems roman, script and modern, and then three "(All res)" registry values.
		/// </summary>
		private void RemoveFonts_VectorModernRomanandScript()
		{
			try
			{
				this.component_Removed = "windows-font-vector";
				this.Manifests_Cleanup();
				this.component_Removed = "roman";
				this.folder_Removed = "Windows\\Fonts";
				this.Files_Cleanup_Recursive();
				// The same helper runs once per stem, and folder_Removed is set again each time.
				this.component_Removed = "script";
				this.folder_Removed = "Windows\\Fonts";
				this.Files_Cleanup_Recursive();
				this.component_Removed = "modern";
				this.folder_Removed = "Windows\\Fonts";
				this.Files_Cleanup_Recursive();
				this.component_Removed = "Modern (All res)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
				this.component_Removed = "Roman (All res)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
				this.component_Removed = "Script (All res)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
			}
			catch (Exception)
			{
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
		/// <summary>
		/// Applies the same pattern to Vijaya, with two Fonts values, regular and bold.
		/// </summary>
		private void RemoveFonts_Vijaya()
		{
			try
			{
				this.component_Removed = "windows-font-truetype-vijaya";
				this.Manifests_Cleanup();
				this.component_Removed = "vijaya";
				this.folder_Removed = "Windows\\Fonts";
				this.Files_Cleanup_Recursive();
				this.component_Removed = "Vijaya (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
				this.component_Removed = "Vijaya Bold (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
			}
			catch (Exception)
			{
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
		/// <summary>
		/// Applies the same pattern to Vrinda, with two Fonts values, regular and bold.
		/// </summary>
		private void RemoveFonts_Vrinda()
		{
			try
			{
				this.component_Removed = "windows-font-truetype-vrinda";
				this.Manifests_Cleanup();
				this.component_Removed = "vrinda";
				this.folder_Removed = "Windows\\Fonts";
				this.Files_Cleanup_Recursive();
				this.component_Removed = "Vrinda (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
				this.component_Removed = "Vrinda Bold (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
			}
			catch (Exception)
			{
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
		/// <summary>
		/// Webdings has a single registry value, so this method makes one Registry_Cleanup_Value
		/// call.
		/// </summary>
		private void RemoveFonts_Webdings()
		{
			try
			{
				this.component_Removed = "windows-font-truetype-webdings";
				this.Manifests_Cleanup();
				this.component_Removed = "webdings";
				this.folder_Removed = "Windows\\Fonts";
				this.Files_Cleanup_Recursive();
				this.component_Removed = "Webdings (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
			}
			catch (Exception)
			{
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
		/// <summary>
		/// The file stem is "wingding", without the trailing s. A second value named WINGDINGS is
		/// cleared under FontMapper.
		/// </summary>
		private void RemoveFonts_Wingdings()
		{
			try
			{
				this.component_Removed = "windows-f..-truetype-wingdings";
				this.Manifests_Cleanup();
				this.component_Removed = "wingding";
				this.folder_Removed = "Windows\\Fonts";
				this.Files_Cleanup_Recursive();
				this.component_Removed = "Wingdings (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
				this.component_Removed = "WINGDINGS";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\FontMapper";
		        this.Registry_Cleanup_Value();
			}
			catch (Exception)
			{
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
		/// <summary>
		/// Applies the same pattern to Yu Gothic using the stem "Yugo". It clears three Fonts
		/// values: regular, bold and light.
		/// </summary>
		private void RemoveFonts_YuGothic()
		{
			try
			{
				this.component_Removed = "windows-font-truetype-yugo";
				this.Manifests_Cleanup();
				this.component_Removed = "Yugo";
				this.folder_Removed = "Windows\\Fonts";
				this.Files_Cleanup_Recursive();
				this.component_Removed = "Yu Gothic (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
				this.component_Removed = "Yu Gothic Bold (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
				this.component_Removed = "Yu Gothic Light (TrueType)";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
			}
			catch (Exception)
			{
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
		/// <summary>
		/// The registry value names here have no "(TrueType)" suffix, so they are passed to
		/// Registry_Cleanup_Value exactly as given.
		/// </summary>
		private void RemoveFonts_Yumin()
		{
			try
			{
				this.component_Removed = "windows-font-truetype-yumin";
				this.Manifests_Cleanup();
				this.component_Removed = "Yumin";
				this.folder_Removed = "Windows\\Fonts";
				this.Files_Cleanup_Recursive();
				// This is the same string already set for the file pass. Assigning it again keeps
				// the step self-contained.
				this.component_Removed = "Yumin";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
				this.component_Removed = "Yumin Demibold";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
				this.component_Removed = "Yumin Light";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
				this.Registry_Cleanup_Value();
			}
			catch (Exception)
			{
				this.RemoverApply_Error();
			}
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
		
		
		/// <summary>
		/// Dispatches the keyboard entry at index i of Xml_Temp_BelraTro_List by the text of
		/// its second attribute (Attributes.Item(1), counted from zero). The comparison is exact
		/// and case-sensitive. A name with no branch here does nothing, reports no progress and
		/// raises no error.
		/// </summary>
		private void Element_RemoveKeyboards()
		{
			// The list index is the shared field i, so the caller must set i to the entry being
			// processed before calling. If the entry has fewer than two attributes, Item(1)
			// returns null and the InnerText access throws, and nothing in this method catches
			// that. Each branch is a separate if rather than else-if, so every comparison runs.
			// Because the strings all differ, at most one method is called per entry.
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Albanian")
			{
				this.RemoveKeyboards_Albanian();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Arabic")
			{
				// Most targets are named by culture code, such as arSA here, and a few by language
				// name. The XML text compared is always the display name.
				this.RemoveKeyboards_arSA();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Armenian")
			{
				this.RemoveKeyboards_Armenian();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Azeri")
			{
				this.RemoveKeyboards_Azeri();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Belarusian")
			{
				this.RemoveKeyboards_Belarusian();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Belgian")
			{
				this.RemoveKeyboards_Belgian();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Bulgarian")
			{
				this.RemoveKeyboards_bgBG();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Chinese (HK)")
			{
				this.RemoveKeyboards_zhHK();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Chinese (S)")
			{
				this.RemoveKeyboards_zhCN();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Chinese (T)")
			{
				this.RemoveKeyboards_zhTW();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Croatian")
			{
				this.RemoveKeyboards_hrHR();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Czech")
			{
				this.RemoveKeyboards_csCZ();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Danish")
			{
				this.RemoveKeyboards_daDK();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Dutch")
			{
				this.RemoveKeyboards_nlNL();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "English (UK)")
			{
				this.RemoveKeyboards_enGB();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "English (US)")
			{
				this.RemoveKeyboards_enUS();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Estonian")
			{
				this.RemoveKeyboards_etEE();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Finnish")
			{
				this.RemoveKeyboards_fiFI();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "French")
			{
				this.RemoveKeyboards_frFR();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "French (Switzerland)")
			{
				// "French (Switzerland)" goes to frSW and "German (S)" goes to Swiss. The XML text
				// must match exactly, including the parentheses and the space.
				this.RemoveKeyboards_frSW();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "German (G)")
			{
				this.RemoveKeyboards_deDE();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "German (S)")
			{
				this.RemoveKeyboards_Swiss();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Greek")
			{
				this.RemoveKeyboards_elGR();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Hebrew")
			{
				this.RemoveKeyboards_heIL();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Hungarian")
			{
				this.RemoveKeyboards_huHU();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Icelandic")
			{
				this.RemoveKeyboards_Icelandic();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Italian")
			{
				this.RemoveKeyboards_itIT();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Japanese")
			{
				this.RemoveKeyboards_jaJP();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Korean")
			{
				this.RemoveKeyboards_koKR();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Latvian")
			{
				this.RemoveKeyboards_lvLV();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Lithuanian")
			{
				this.RemoveKeyboards_ltLT();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Macedonian")
			{
				this.RemoveKeyboards_Macedonian();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Norwegian")
			{
				this.RemoveKeyboards_nbNO();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Persian")
			{
				this.RemoveKeyboards_Persian();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Polish")
			{
				this.RemoveKeyboards_plPL();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Portuguese (B)")
			{
				this.RemoveKeyboards_ptBR();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Portuguese (P)")
			{
				this.RemoveKeyboards_ptPT();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Romanian")
			{
				this.RemoveKeyboards_roRO();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Russian")
			{
				this.RemoveKeyboards_ruRU();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Serbian")
			{
				this.RemoveKeyboards_srLatnCS();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Slovak")
			{
				this.RemoveKeyboards_skSK();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Slovenian")
			{
				this.RemoveKeyboards_slSI();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Spanish")
			{
				this.RemoveKeyboards_esES();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Swedish")
			{
				this.RemoveKeyboards_svSE();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Tajik")
			{
				this.RemoveKeyboards_Tajik();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Thai")
			{
				this.RemoveKeyboards_thTH();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Turkish")
			{
				this.RemoveKeyboards_trTR();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Ukrainian")
			{
				this.RemoveKeyboards_ukUA();
			}
			if (this.Xml_Temp_BelraTro_List.Item(this.i).Attributes.Item(1).InnerText == "Vietnamese")
			{
				// This is the last branch. Supporting another language means adding another if
				// with the exact attribute text and its method.
				this.RemoveKeyboards_Vietnamese();
			}
		}
		/// <summary>
		/// Removes the Albanian keyboard layout. It clears the MIME Rfc1766 value, the matching
		/// manifests, and KBDAL.DLL from System32 and SysWOW64. It then clears the DosKeybCodes and
		/// Nls Locale values and the whole Keyboard Layouts subkey under both ControlSet001 and
		/// ControlSet002.
		/// </summary>
		private void RemoveKeyboards_Albanian()
		{
			// flag is only compared with ActivateBootMount.Checked, so the boot block runs exactly
			// when that box is checked.
			bool flag = true;
			try
			{
				// The identifier appears in three spellings, each matching its target: upper-case
				// "041C" for the Rfc1766 value, "041c_" for manifests, and the eight-digit
				// "0000041c" for layout values and keys.
				this.component_Removed = "041C";
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Software\\Classes\\MIME\\Database\\Rfc1766";
				this.Registry_Cleanup_Value();
				this.component_Removed = "041c_";
				this.Manifests_Cleanup();
				this.component_Removed = "KBDAL.DLL";
				// Appending an empty string leaves the path unchanged, so folder_Removed becomes
				// "Windows\\System32\\KBDAL.DLL". The next line swaps only the directory and
				// reuses component_Removed.
				this.folder_Removed = "Windows\\System32\\" + this.component_Removed + "";
				this.Files_Cleanup();
				this.folder_Removed = "Windows\\SysWOW64\\" + this.component_Removed + "";
				this.Files_Cleanup();
				this.component_Removed = "0000041c";
				// One component_Removed value serves the next four calls, and only folder_Removed
				// changes between them.
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
				this.Registry_Cleanup_Value();
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
				this.Registry_Cleanup_Value();
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Nls\\Locale";
				this.Registry_Cleanup_Value();
				this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Nls\\Locale";
				this.Registry_Cleanup_Value();
				// Registry_Cleanup receives the full key path in component_Removed rather than
				// split across the two fields. For example, "0000041c" becomes
				// "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard
				// Layouts\\0000041c".
				this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet001\\Control\\Keyboard Layouts\\" + 
					this.component_Removed + "";
				this.Registry_Cleanup();
				// The previous step replaced component_Removed with a full key path, so it must
				// first be reset to the bare code. Without this, the ControlSet002 path would be
				// built by appending to the ControlSet001 path.
				this.component_Removed = "0000041c";
				this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_System\\ControlSet002\\Control\\Keyboard Layouts\\" + 
					this.component_Removed + "";
				this.Registry_Cleanup();
				// Repeats every step above against the WR8_Boot_ hive roots using the Boot_
				// helpers. The order and the identifier resets are the same.
				if (this.ActivateBootMount.Checked == flag)
				{
					this.component_Removed = "041C";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_Software\\Classes\\MIME\\Database\\Rfc1766";
					this.Boot_Registry_Cleanup_Value();
					this.component_Removed = "041c_";
					// As in the main pass, only component_Removed is set for the manifest step.
					// folder_Removed keeps the Rfc1766 key path assigned just before.
					this.Boot_Manifests_Cleanup();
					this.component_Removed = "KBDAL.DLL";
					this.folder_Removed = "Windows\\System32\\" + this.component_Removed + "";
					this.Boot_Files_Cleanup();
					this.folder_Removed = "Windows\\SysWOW64\\" + this.component_Removed + "";
					this.Boot_Files_Cleanup();
					this.component_Removed = "0000041c";
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Keyboard Layout\\DosKeybCodes";
					this.Boot_Registry_Cleanup_Value();
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layout\\DosKeybCodes";
					this.Boot_Registry_Cleanup_Value();
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Nls\\Locale";
					this.Boot_Registry_Cleanup_Value();
					this.folder_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Nls\\Locale";
					this.Boot_Registry_Cleanup_Value();
					this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet001\\Control\\Keyboard Layouts\\" + 
						this.component_Removed + "";
					this.Boot_Registry_Cleanup();
					// This reset is needed for the same reason as in the main pass: the line above
					// left a full ControlSet001 path in component_Removed.
					this.component_Removed = "0000041c";
					this.component_Removed = "HKEY_LOCAL_MACHINE\\WR8_Boot_System\\ControlSet002\\Control\\Keyboard Layouts\\" + 
						this.component_Removed + "";
					this.Boot_Registry_Cleanup();
				}
			}
			catch (Exception)
			{
				// A failure anywhere, including inside the boot block, skips the remaining steps.
				// Steps already completed are not undone here.
				this.RemoverApply_Error();
			}
			// One progress report is made per keyboard, after success or failure alike.
			this.bGW_RemoverApply.ReportProgress(this.totalCompo);
		}
	}
}
