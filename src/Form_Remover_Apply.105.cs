using System;
using System.Windows.Forms;

using System.Security.AccessControl;

//-----------------------------
//COМPONENT REMOVER (Apply) V6
//-----------------------------

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        #region FUNCTIONS BLOCK

        #region windows-font-staticcache

        private void RemoveFonts_StaticCacheforWindowsFonts()
        {
            string resultText = null;

            //windows-font-staticcache
            try
            {
                // The cleanup helpers take no arguments and read component_Removed and
                // folder_Removed, so both must be set before each call.
                component_Removed = "windows-font-staticcache";

                Manifests_Cleanup();

                component_Removed = "StaticCache.dat";
                // Unlike the later steps, this path ends with the file name itself.
                folder_Removed = "Windows\\Fonts\\" + component_Removed + "";

                Files_Cleanup();

                component_Removed = "FontCache";
                folder_Removed = "Windows\\ServiceProfiles\\LocalService\\AppData\\Local";

                Files_Cleanup_Recursive();

                component_Removed = "DataFilePath";
                folder_Removed = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\LanguagePack\DataStore_V1.0";

                Registry_Cleanup_Value();

            }
            catch (Exception exp)
            {
                resultText = "" + exp.Message + "";
                RemoverApply_Error();
            }

            // This is outside the try, so progress is reported even when a step failed.
            bGW_RemoverApply.ReportProgress(totalCompo);
        }

        #endregion
        
        #endregion

    }
}
