/*
 * Starts the Windows Forms application after removing marker files and scratch data left behind by
 * earlier runs. Main first calls WinReducer_FilesCleanup. That method reads a work folder path
 * from BelraTro.xml in the current directory and deletes a fixed set of file and folder names,
 * both under that path and in the current directory. Main then hands control to the message loop
 * of BelraTro.Form_Main. The class also declares native entry points in KERNEL32.dll and
 * msvcrt.dll and a group of static fields held at fixed addresses.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml;

internal partial class Module1 {
    /// <summary>
    /// Appears here only as the pointee type of the __FrameUnwindFilter parameter and is passed as
    /// a raw pointer, so it declares no fields.
    /// </summary>
    internal struct _EXCEPTION_POINTERS { }
    /// <summary>
    /// State declares no members, so fields of this type hold 0 unless an integer is cast into
    /// them.
    /// </summary>
    internal static class Progress { internal enum State { } }

    /// <summary>
    /// Windows Forms needs the main thread in a single-threaded apartment for COM-based features
    /// such as the clipboard and drag and drop.
    /// </summary>
    [STAThread]
    static void Main()
    {
        // Cleanup runs before the form is built. Any exception it throws, such as malformed XML or
        // a locked file, ends the program before a window appears.
        WinReducer_FilesCleanup();
        // Run blocks until the main form closes, and Main returns right after.
        Application.Run(new BelraTro.Form_Main());
    }

    /// <summary>
    /// DecodePointer reverses EncodePointer within the same process. The reliability contract
    /// allows both to be called inside constrained execution regions.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    public static extern unsafe void* DecodePointer(void* Ptr);
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    public static extern unsafe void* EncodePointer(void* Ptr);
    /// <summary>
    /// Has no DllImport. MethodImplOptions.Unmanaged marks the body as native code, and PreserveSig
    /// keeps the declared signature unchanged.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// Cdecl makes the caller remove the arguments, matching how msvcrt exports its functions.
    /// SetLastError lets Marshal.GetLastWin32Error read the error code after the call.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "_amsg_exit", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _amsg_exit(int p0);
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern void __security_init_cookie();
    /// <summary>
    /// The argument is a time in milliseconds. StdCall matches the calling convention of KERNEL32
    /// exports.
    /// </summary>
    [DllImport("KERNEL32.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall, EntryPoint = "Sleep", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);
    [DllImport("msvcrt.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "_cexit", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();
    [DllImport("msvcrt.dll", CallingConvention = global::System.Runtime.InteropServices.CallingConvention.Cdecl, EntryPoint = "__FrameUnwindFilter", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    /// <summary>
    /// Removes leftovers of earlier runs from the work folder named in BelraTro.xml and from the
    /// current directory. If BelraTro.xml is missing from the current directory, nothing is
    /// deleted at all, not even the markers in the current directory.
    /// </summary>
    internal static void WinReducer_FilesCleanup()
    {
        string text = null;
        int num = 0;
        XmlNodeList xmlNodeList = null;
        XmlDocument xmlDocument = null;
        xmlNodeList = null;
        text = null;
        // Every deletion below is inside this guard, so a missing BelraTro.xml also leaves the
        // markers in the current directory untouched.
        if (System.IO.File.Exists("BelraTro.xml"))
        {
            xmlDocument = new XmlDocument();
            xmlDocument.Load("BelraTro.xml");
            xmlNodeList = xmlDocument.GetElementsByTagName("Software");
            // Each pass overwrites text, so the last Software element wins. For example, elements
            // C:\A then C:\B leave text as C:\B.
            for (num = 0; num < xmlNodeList.Count; num++)
            {
                // With no Software element the loop never runs and text stays null. The
                // concatenations below then treat null as empty, so a path like \OpenFolder
                // resolves against the root of the current drive.
                text = "" + xmlNodeList.Item(num).InnerText + "";
            }
            // Each marker is checked first under the work folder and then in the current
            // directory. File.Exists returns false for a directory, so a folder with a marker's
            // name is left in place. No step catches exceptions, so one failed Delete skips every
            // step after it.
            if (System.IO.File.Exists("" + text + "" + "\\OpenFolder"))
            {
                System.IO.File.Delete("" + text + "" + "\\OpenFolder");
            }
            if (System.IO.File.Exists("OpenFolder"))
            {
                System.IO.File.Delete("OpenFolder");
            }
            if (System.IO.File.Exists("" + text + "" + "\\OpenISO"))
            {
                System.IO.File.Delete("" + text + "" + "\\OpenISO");
            }
            if (System.IO.File.Exists("OpenISO"))
            {
                System.IO.File.Delete("OpenISO");
            }
            if (System.IO.File.Exists("" + text + "" + "\\Tools"))
            {
                System.IO.File.Delete("" + text + "" + "\\Tools");
            }
            if (System.IO.File.Exists("Tools"))
            {
                System.IO.File.Delete("Tools");
            }
            if (System.IO.File.Exists("" + text + "" + "\\PresetEditor"))
            {
                System.IO.File.Delete("" + text + "" + "\\PresetEditor");
            }
            if (System.IO.File.Exists("PresetEditor"))
            {
                System.IO.File.Delete("PresetEditor");
            }
            if (System.IO.File.Exists("" + text + "" + "\\Remover"))
            {
                System.IO.File.Delete("" + text + "" + "\\Remover");
            }
            if (System.IO.File.Exists("Remover"))
            {
                System.IO.File.Delete("Remover");
            }
            if (System.IO.File.Exists("" + text + "" + "\\Remover_Apply"))
            {
                System.IO.File.Delete("" + text + "" + "\\Remover_Apply");
            }
            if (System.IO.File.Exists("Remover_Apply"))
            {
                System.IO.File.Delete("Remover_Apply");
            }
            if (System.IO.File.Exists("" + text + "" + "\\Remover_Apply_Cancel"))
            {
                System.IO.File.Delete("" + text + "" + "\\Remover_Apply_Cancel");
            }
            if (System.IO.File.Exists("Remover_Apply_Cancel"))
            {
                System.IO.File.Delete("Remover_Apply_Cancel");
            }
            if (System.IO.File.Exists("" + text + "" + "\\ToolsISO"))
            {
                System.IO.File.Delete("" + text + "" + "\\ToolsISO");
            }
            if (System.IO.File.Exists("ToolsISO"))
            {
                System.IO.File.Delete("ToolsISO");
            }
            if (System.IO.File.Exists("" + text + "" + "\\Updates"))
            {
                System.IO.File.Delete("" + text + "" + "\\Updates");
            }
            if (System.IO.File.Exists("Updates"))
            {
                System.IO.File.Delete("Updates");
            }
            if (System.IO.File.Exists("" + text + "" + "\\Folders"))
            {
                System.IO.File.Delete("" + text + "" + "\\Folders");
            }
            if (System.IO.File.Exists("Folders"))
            {
                System.IO.File.Delete("Folders");
            }
            if (System.IO.File.Exists("" + text + "" + "\\Themes"))
            {
                System.IO.File.Delete("" + text + "" + "\\Themes");
            }
            if (System.IO.File.Exists("Themes"))
            {
                System.IO.File.Delete("Themes");
            }
            if (System.IO.File.Exists("" + text + "" + "\\Infos"))
            {
                System.IO.File.Delete("" + text + "" + "\\Infos");
            }
            if (System.IO.File.Exists("Infos"))
            {
                System.IO.File.Delete("Infos");
            }
            if (System.IO.File.Exists("" + text + "" + "\\Yes"))
            {
                System.IO.File.Delete("" + text + "" + "\\Yes");
            }
            if (System.IO.File.Exists("Yes"))
            {
                System.IO.File.Delete("Yes");
            }
            if (System.IO.File.Exists("" + text + "" + "\\No"))
            {
                System.IO.File.Delete("" + text + "" + "\\No");
            }
            if (System.IO.File.Exists("No"))
            {
                System.IO.File.Delete("No");
            }
            // From here on, names are removed only from the work folder, not from the current
            // directory.
            if (System.IO.File.Exists("" + text + "" + "\\Temp.xml"))
            {
                System.IO.File.Delete("" + text + "" + "\\Temp.xml");
            }
            if (System.IO.File.Exists("" + text + "" + "\\AutoUnattend.xml"))
            {
                System.IO.File.Delete("" + text + "" + "\\AutoUnattend.xml");
            }
            if (System.IO.File.Exists("" + text + "" + "\\Boot_Edition.xml"))
            {
                System.IO.File.Delete("" + text + "" + "\\Boot_Edition.xml");
            }
            if (System.IO.File.Exists("" + text + "" + "\\Features.wr81"))
            {
                System.IO.File.Delete("" + text + "" + "\\Features.wr81");
            }
            if (System.IO.File.Exists("" + text + "" + "\\TimeZones.xml"))
            {
                System.IO.File.Delete("" + text + "" + "\\TimeZones.xml");
            }
            // Passing true deletes the folder with all its contents. Without it, Directory.Delete
            // throws IOException on a folder that is not empty.
            if (System.IO.Directory.Exists(""+ text + "" +"\\Scratch"))
            {
                System.IO.Directory.Delete(""+ text + "" +"\\Scratch", true);
            }
            if (System.IO.Directory.Exists("" + text + "" + "\\ThemePack"))
            {
                System.IO.Directory.Delete("" + text + "" + "\\ThemePack", true);
            }
            if (System.IO.File.Exists("" + text + "" + "\\BelraTro.cmd"))
            {
                System.IO.File.Delete("" + text + "" + "\\BelraTro.cmd");
            }
            if (System.IO.Directory.Exists("" + text + "" + "\\WinReducerPI"))
            {
                System.IO.Directory.Delete("" + text + "" + "\\WinReducerPI", true);
            }
        }
    }
    /// <summary>
    /// FixedAddressValueType keeps each of these static fields at one address for the life of the
    /// application domain, so a pointer to the field stays valid.
    /// </summary>
    [FixedAddressValueType]
    internal static int startupCount;
    [FixedAddressValueType]
    internal static Progress.State firstState;
    [FixedAddressValueType]
    internal static bool startupFlag;
    [FixedAddressValueType]
    internal static Progress.State secondState;
    [FixedAddressValueType]
    internal static int shutdownCount;
    [FixedAddressValueType]
    internal static Progress.State thirdState;
    [FixedAddressValueType]
    internal static Progress.State fourthState;
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    /// <summary>
    /// Both fields have the type pointer to an unmanaged-callable function pointer that takes no
    /// arguments and returns nothing.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitbegin_app_domain;
    [FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitend_app_domain;
    /// <summary>
    /// Declared as an untyped pointer, so any use needs an explicit cast to a concrete pointer
    /// type.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* savedPointer;
    [FixedAddressValueType]
    internal static int savedValue;
}
