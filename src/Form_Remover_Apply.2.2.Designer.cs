using System;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    { private void RemoveDrivers_USBVideo()
            {
                    string Msg_Result = null;
                    Exception error = null;
                    try
                    {
                        component_Removed = "usbvideo";
                        folder_Removed = @"Windows\System32\DriverStore\FileRepository";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = @"Windows\winsxs";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = @"Windows\Inf";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = @"Windows\System32\Drivers";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = @"Windows\System32\DriverStore";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = @"Windows\winsxs\Manifests";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();

                        folder_Removed = @"HKLM\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                        Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                        Remove_Process.Start();
                        Remove_Process.WaitForExit();
                        Remove_Process.Close();
                    }
                    catch (Exception e)
                    {
                        error = e;
                        Msg_Result = "" + e.Message + "";
                        RemoverApply_Error();
                    }
                bGW_RemoverApply.ReportProgress(totalCompo);
            }

    private void Element_RemoveFonts()
            {

                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Static Cache for Windows Fonts")
                {
                    RemoveFonts_StaticCacheforWindowsFonts();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Boot Fonts")
                {
                    RemoveFonts_BootFonts();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Aharoni Bold")
                {
                    RemoveFonts_AharoniBold();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Aldhabi")
                {
                    RemoveFonts_Aldhabi();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Andalus")
                {
                    RemoveFonts_Andalus();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Angsana")
                {
                    RemoveFonts_Angsana();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Aparajita")
                {
                    RemoveFonts_Aparajita();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Arabic Typesetting")
                {
                    RemoveFonts_ArabicTypesetting();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Batang")
                {
                    RemoveFonts_Batang();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Browallia")
                {
                    RemoveFonts_Browallia();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Calibri")
                {
                    RemoveFonts_Calibri();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cambria")
                {
                    RemoveFonts_Cambria();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Candara")
                {
                    RemoveFonts_Candara();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Consolas")
                {
                    RemoveFonts_Consolas();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Constantia")
                {
                    RemoveFonts_Constantia();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Corbel")
                {
                    RemoveFonts_Corbel();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Cordia")
                {
                    RemoveFonts_Cordia();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Courier New")
                {
                    RemoveFonts_CourierNew();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "DaunPenh")
                {
                    RemoveFonts_DaunPenh();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "David")
                {
                    RemoveFonts_David();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "DFKai-SB")
                {
                    RemoveFonts_DFKaiSB();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "DilleniaUPC")
                {
                    RemoveFonts_DilleniaUPC();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "DokChampa")
                {
                    RemoveFonts_DokChampa();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Ebrima")
                {
                    RemoveFonts_Ebrima();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Estrangelo Edessa")
                {
                    RemoveFonts_EstrangeloEdessa();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Eucrosia")
                {
                    RemoveFonts_Eucrosia();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Euphemia")
                {
                    RemoveFonts_Euphemia();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "FangSong")
                {
                    RemoveFonts_FangSong();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Fixedsys Normal")
                {
                    RemoveFonts_FixedsysNormal();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Fixedsys OEM")
                {
                    RemoveFonts_FixedsysOEM();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Fixedsys System")
                {
                    RemoveFonts_FixedsysSystem();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Fixedsys Terminal")
                {
                    RemoveFonts_FixedsysTerminal();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Franklin Gothic")
                {
                    RemoveFonts_FranklinGothic();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "FrankRuehl")
                {
                    RemoveFonts_FrankRuehl();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "FreesiaUPC")
                {
                    RemoveFonts_FreesiaUPC();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Gabriola")
                {
                    RemoveFonts_Gabriola();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Gadugi")
                {
                    RemoveFonts_Gadugi();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Gautami")
                {
                    RemoveFonts_Gautami();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Georgia")
                {
                    RemoveFonts_Georgia();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Gisha")
                {
                    RemoveFonts_Gisha();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Gulim")
                {
                    RemoveFonts_Gulim();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Impact")
                {
                    RemoveFonts_Impact();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Iris")
                {
                    RemoveFonts_Iris();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Iskoola Pota")
                {
                    RemoveFonts_IskoolaPota();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Jasmine")
                {
                    RemoveFonts_Jasmine();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Javanese Text")
                {
                    RemoveFonts_JavaneseText();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "KaiTi")
                {
                    RemoveFonts_KaiTi();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Kalinga")
                {
                    RemoveFonts_Kalinga();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Kartika")
                {
                    RemoveFonts_Kartika();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Khmer UI")
                {
                    RemoveFonts_KhmerUI();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Kodchiang")
                {
                    RemoveFonts_Kodchiang();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Kokila")
                {
                    RemoveFonts_Kokila();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Lao UI")
                {
                    RemoveFonts_LaoUI();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Latha")
                {
                    RemoveFonts_Latha();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Leelawadee")
                {
                    RemoveFonts_Leelawadee();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Levenim")
                {
                    RemoveFonts_Levenim();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Lily")
                {
                    RemoveFonts_Lily();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Lucida Console")
                {
                    RemoveFonts_LucidaConsole();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Lucida Sans Unicode")
                {
                    RemoveFonts_LucidaSansUnicode();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Malgun Gothic")
                {
                    RemoveFonts_MalgunGothic();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Mangal")
                {
                    RemoveFonts_Mangal();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Marlett")
                {
                    RemoveFonts_Marlett();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Meiryo")
                {
                    RemoveFonts_Meiryo();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Microsoft Himalaya")
                {
                    RemoveFonts_MicrosoftHimalaya();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Microsoft JhengHei")
                {
                    RemoveFonts_MicrosoftJhengHei();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Microsoft New Tai Lue")
                {
                    RemoveFonts_MicrosoftNewTaiLue();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Microsoft PhagsPa")
                {
                    RemoveFonts_MicrosoftPhagsPa();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Microsoft Sans Serif")
                {
                    RemoveFonts_MicrosoftSansSerif();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Microsoft Tai Le")
                {
                    RemoveFonts_MicrosoftTaiLe();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Microsoft Uighur")
                {
                    RemoveFonts_MicrosoftUighur();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Microsoft YaHei")
                {
                    RemoveFonts_MicrosoftYaHei();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Microsoft Yi Baiti")
                {
                    RemoveFonts_MicrosoftYiBaiti();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "MingLiU")
                {
                    RemoveFonts_MingLiU();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Miriam")
                {
                    RemoveFonts_Miriam();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Mongolian Baiti")
                {
                    RemoveFonts_MongolianBaiti();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "MoolBoran")
                {
                    RemoveFonts_MoolBoran();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "MS Gothic")
                {
                    RemoveFonts_MSGothic();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "MS Mincho")
                {
                    RemoveFonts_MSMincho();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "MS Serif and Sans Serif")
                {
                    RemoveFonts_MSSerifandSansSerif();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "MV Boli")
                {
                    RemoveFonts_MVBoli();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Myanmar Text")
                {
                    RemoveFonts_MyanmarText();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Narkisim")
                {
                    RemoveFonts_Narkisim();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Nirmala UI")
                {
                    RemoveFonts_NirmalaUI();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Nyala")
                {
                    RemoveFonts_Nyala();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Palatino Linotype")
                {
                    RemoveFonts_PalatinoLinotype();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Plantagenet Cherokee")
                {
                    RemoveFonts_PlantagenetCherokee();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Raavi")
                {
                    RemoveFonts_Raavi();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Rod")
                {
                    RemoveFonts_Rod();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Sakkal Majalla")
                {
                    RemoveFonts_SakkalMajalla();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Shonar Bangla")
                {
                    RemoveFonts_ShonarBangla();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Shruti")
                {
                    RemoveFonts_Shruti();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "SimHei")
                {
                    RemoveFonts_SimHei();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Simplified Arabic")
                {
                    RemoveFonts_SimplifiedArabic();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "SimSun")
                {
                    RemoveFonts_SimSun();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Sitka")
                {
                    RemoveFonts_Sitka();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Small Fonts")
                {
                    RemoveFonts_SmallFonts();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Sylfaen")
                {
                    RemoveFonts_Sylfaen();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Symbol")
                {
                    RemoveFonts_Symbol();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Traditional Arabic")
                {
                    RemoveFonts_TraditionalArabic();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Tunga")
                {
                    RemoveFonts_Tunga();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Urdu Typesetting")
                {
                    RemoveFonts_UrduTypesetting();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Utsaah")
                {
                    RemoveFonts_Utsaah();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Vani")
                {
                    RemoveFonts_Vani();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Vector (Modern, Roman and Script)")
                {
                    RemoveFonts_VectorModernRomanandScript();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Vijaya")
                {
                    RemoveFonts_Vijaya();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Vrinda")
                {
                    RemoveFonts_Vrinda();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Webdings")
                {
                    RemoveFonts_Webdings();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Wingdings")
                {
                    RemoveFonts_Wingdings();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Yu Gothic")
                {
                    RemoveFonts_YuGothic();
                }
                if (Xml_Temp_BelraTro_List.Item(i).Attributes.Item(1).InnerText == "Yumin")
                {
                    RemoveFonts_Yumin();
                }
            }
        private void RemoveFonts_StaticCacheforWindowsFonts()
        {
            string Msg_Result = null;
            Exception error = null;
            try
            {
                component_Removed = "windows-font-staticcache";
                folder_Removed = @"Windows\winsxs";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('DIR /A:D /B /S \"" + WR8_MountFolder + @"\" + folder_Removed + "\" ^| findstr /C:\"" + component_Removed + "\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & RD /S /Q \"%X\" & RD /S /Q \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"Windows\winsxs\Manifests";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows\CurrentVersion\SideBySide\Winners";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('REG QUERY \"" + folder_Removed + "\" /S /K /F \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"%X\" /F";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "staticcache";
                folder_Removed = @"Windows\Fonts";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"*" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "FontCache";
                folder_Removed = @"Windows\ServiceProfiles\LocalService\AppData\Local";
                Remove_Process.StartInfo.Arguments = "/C FOR /F \"tokens=* delims= \" %X IN ('WHERE /r \"" + WR8_MountFolder + @"\" + folder_Removed + "\" \"" + component_Removed + "*\"') DO " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"%X\" -ot file -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & DEL /F /Q /A:A \"%X\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();

                component_Removed = "DataFilePath";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\LanguagePack\DataStore_V1.0";
                Remove_Process.StartInfo.Arguments = "/C " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn setowner -ownr \"n:S-1-5-32-544\" -rec cont_obj -silent & " + Folder_Apps + "\\SetACL.exe -on \"" + folder_Removed + "\" -ot reg -actn ace -ace \"n:S-1-5-32-544;p:full\" -rec cont_obj -silent & REG DELETE \"" + folder_Removed + "\" /F /V \"" + component_Removed + "\"";
                Remove_Process.Start();
                Remove_Process.WaitForExit();
                Remove_Process.Close();
            }
            catch (Exception e)
            {
                error = e;
                Msg_Result = "" + e.Message + "";
                RemoverApply_Error();
            }
            bGW_RemoverApply.ReportProgress(totalCompo);
        }
    }
}
