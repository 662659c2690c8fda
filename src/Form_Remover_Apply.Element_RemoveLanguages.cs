/*
 * Picks a per-language removal routine for the current list entry by comparing the text of that
 * entry's second attribute with a fixed set of labels. Element_RemoveLanguages reads the shared
 * index i and the node list Xml_Temp_BelraTro_List, both set by the caller, and takes no arguments
 * and returns nothing. A matching label calls the handler paired with it, and a label that matches
 * none of them leaves the entry untouched.
 */
using System.Xml;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Each entry in this list is routed by the label in its second attribute.
        /// </summary>
        /// <summary>
        /// Shared cursor into the list, and it must point at the current entry before
        /// Element_RemoveLanguages is called.
        /// </summary>

        private void Element_RemoveLanguages()
        {
            // String == compares ordinally and case-sensitively, so "france" or "France " with a
            // trailing space matches nothing. If i is past the end of the list, or the entry has
            // fewer than two attributes, Item returns null and this first line throws before any
            // handler runs.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Bulgaria") { RemoveLanguages_bgBG(); }
            // These tests are separate ifs, not else-if, so each line re-reads Item(i) after any
            // earlier handler returns. Because all the labels are distinct, only one handler fires
            // per entry as long as the handlers leave i and the list unchanged.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Brazil") { RemoveLanguages_ptBR(); }

            // The three China labels differ only in their parenthesised suffix, so the space and
            // brackets must match exactly, and a bare "China" reaches none of these handlers.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "China (HK)") { RemoveLanguages_zhHK(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "China (S)") { RemoveLanguages_zhCN(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "China (T)") { RemoveLanguages_zhTW(); }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Croatia") { RemoveLanguages_hrHR(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Czech Republic") { RemoveLanguages_csCZ(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Denmark") { RemoveLanguages_daDK(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Estonia") { RemoveLanguages_etEE(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Finland") { RemoveLanguages_fiFI(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "France") { RemoveLanguages_frFR(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Germany") { RemoveLanguages_deDE(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Greece") { RemoveLanguages_elGR(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Hungary") { RemoveLanguages_huHU(); }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Israel") { RemoveLanguages_heIL(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Italy") { RemoveLanguages_itIT(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Japan") { RemoveLanguages_jaJP(); }

            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Korea") { RemoveLanguages_koKR(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Latvia") { RemoveLanguages_lvLV(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Lithuania") { RemoveLanguages_ltLT(); }
            // The order of these lines does not affect which handler runs, because each label is
            // tested in full against the same attribute text.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Norway") { RemoveLanguages_nbNO(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Netherlands") { RemoveLanguages_nlNL(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Poland") { RemoveLanguages_plPL(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Portugal") { RemoveLanguages_ptPT(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Romania") { RemoveLanguages_roRO(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Russia") { RemoveLanguages_ruRU(); }

            // Multi-word labels such as "Saudi Arabia" must use exactly one space between the
            // words to match.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Saudi Arabia") { RemoveLanguages_arSA(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Serbia") { RemoveLanguages_srLatnCS(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Slovakia") { RemoveLanguages_skSK(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Slovenia") { RemoveLanguages_slSI(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Spain") { RemoveLanguages_esES(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Sweden") { RemoveLanguages_svSE(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Thailand") { RemoveLanguages_thTH(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Turkey") { RemoveLanguages_trTR(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Ukraine") { RemoveLanguages_ukUA(); }
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "United Kingdom") { RemoveLanguages_enGB(); }
            // A new label needs its own line here. Putting the same label on two lines would run
            // both handlers for one entry.
            if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "United States") { RemoveLanguages_enUS(); }

        }
    }
}
