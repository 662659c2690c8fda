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
        /// <summary>
        /// Shared by every removal step; each Start launches a new process with the current
        /// Arguments.
        /// </summary>
    }
}
