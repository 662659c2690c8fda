using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;

namespace BelraTro
{
    public partial class Form_Remover_Apply : Form
    {
        /// <summary>
        /// Paths are joined with "\" added, so they are kept without a trailing backslash.
        /// </summary>
        private String Folder_Apps, WR8_MountFolder, WR8_MountBootFolder, component_Removed, folder_Removed;
        /// <summary>
        /// Shared by every removal step; each Start launches a new process with the current
        /// Arguments.
        /// </summary>
        private Process Remove_Process = new Process();
        private Int32 totalCompo;
        private BackgroundWorker bGW_RemoverApply;
        private CheckBox ActivateBootMount;
    }
}
