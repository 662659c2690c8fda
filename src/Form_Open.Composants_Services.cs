/*
 * Reads the startup configuration of a fixed list of services from the registry path
 * HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services and writes one Element per service through
 * writer_Xml. Each element carries Category "Services", a display Name, a Selected flag and a
 * Value code. The Value codes are: 1 for Start 2 with DelayedAutostart 1; 2 for Start 2 with
 * DelayedAutostart 0 or unreadable; 3 and 4 copied from Start; empty for any other Start; and 5,
 * with Selected "OK", when the Start lookup or its cast fails. Every block but the TlntSvr one
 * performs these lookups, and the blocks run in source order, so the elements appear in the output
 * in that order. The blocks share only the serviceName local and the writer, which must already
 * accept new elements when Composants_Services is called.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Resources;
using Microsoft.Win32;
using System.Security.Principal;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.DirectoryServices;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace BelraTro
{
    public partial class Form_Open : Form
    {
        /// <summary>
        /// Composants_Services returns nothing; its whole effect is the sequence of Element entries
        /// it appends to writer_Xml. Only the registry lookups sit inside try blocks.
        /// WriteStartElement, the Category and Name writes and WriteEndElement are outside them, so
        /// an exception thrown by the writer itself leaves the method with the current element
        /// still open. The method opens no enclosing element of its own, so whatever element the
        /// writer has open before the call receives all the entries as children and is still open
        /// afterward.
        /// </summary>
        private void Composants_Services()
        {
            // serviceName holds the registry key name of the current block's service. Each block
            // assigns it before its first read because the previous block's catch may have left
            // exception text in it. A block that relied on the old value would look up a key named
            // after an error message.
            string serviceName;

            // The local has no initializer, so the compiler's definite-assignment rule would
            // reject any read of serviceName before this first assignment. Every later block also
            // assigns before reading.
            serviceName = "AxInstSV";
            // Each block opens exactly one Element here and closes it after its try/catch, so
            // every service yields one element whether its lookup succeeded or failed. These three
            // writes are outside any catch, so an exception from the writer at this point
            // propagates out of the method.
            writer_Xml.WriteStartElement("Element");
            // Attributes can only be added while the element's start tag is still open, that is
            // after WriteStartElement and before WriteEndElement. Category and Name always come
            // first; Selected and Value follow from whichever branch runs.
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "ActiveX Service");
            // The try covers both the Start lookup and its cast to int. GetValue returns null when
            // the key is absent and returns the supplied default "" when the key exists but has no
            // Start value. Unboxing either result to int throws, so both cases end in the outer
            // catch as Selected OK, Value 5.
            try
            {
                // A Start value stored as REG_DWORD comes back as a boxed int, so the cast unboxes
                // it and the comparison works directly. Start 2 leads to a second lookup with its
                // own try. That way a missing DelayedAutostart cannot fall through to the outer
                // catch and turn an automatic service into Value 5.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    // This inner try guards only the DelayedAutostart reads. Start has already
                    // been read and matched 2 by the time control reaches it.
                    try
                    {
                        // DelayedAutostart 1 maps to Value 1. Worked case: Start 2 and
                        // DelayedAutostart 1 take one Start read and one DelayedAutostart read,
                        // then write Selected false, Value 1.
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            // Reached only when a second, fresh DelayedAutostart lookup returns 0.
                            // An integer such as 3 matches neither test, and then the element
                            // closes with only Category and Name and no Selected or Value
                            // attribute.
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        // When the key has no DelayedAutostart value, GetValue returns the default
                        // "" and the cast throws InvalidCastException. This catch then writes the
                        // same Value 2 as an explicit 0, so an automatic service without the value
                        // is reported like one with deferral off.
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        // The exception text replaces the key name in serviceName. Nothing after this
                        // point in the block reads serviceName, and the next block assigns it again
                        // before its first lookup.
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    // Start 3 is written through as Value 3. This branch reads the registry twice:
                    // the first Start read returned something other than 2, and this else-if
                    // performs its own fresh read.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    // Start 4 reaches this branch only after three separate Start reads, one for
                    // each comparison in the chain.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    // Any other integer, such as 0 or 1, leaves Value empty while Selected stays
                    // false. This separates a readable but unlisted Start from a failed read,
                    // which gets Value 5.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                // Selected is "OK" only on this path; every other branch writes "false". The catch
                // takes any exception type, so security or I/O errors raised by GetValue end here
                // as well as cast failures.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                // Same as in the inner catch: serviceName is not read again in this block.
                serviceName = "" + ex.Message + "";
            }
            // WriteEndElement sits after the catch so that it runs after both the normal and the
            // failure path. Inside the try, an exception would skip it, and the next block's
            // element would nest inside this one.
            writer_Xml.WriteEndElement();

            // Same pattern as the block above; only the key in serviceName and the Name text differ. To
            // add a service, copy a whole block, including the closing WriteEndElement, and set
            // serviceName before its first read.
            serviceName = "AppReadiness";
            // Because each block closes its own element before the next one opens, the
            // AppReadiness entry becomes a sibling of the AxInstSV entry in the output, not its
            // child.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "App Readiness Service");
            try
            {
                // The concatenation yields
                // HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\AppReadiness. GetValue
                // takes the first segment as the root key and the rest as a subkey path, and the
                // control set is fixed to ControlSet001 in the string for every block.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            // Worked case: AppReadiness with Start 2 and DelayedAutostart 1
                            // produces Category Services, Name App Readiness Service, Selected
                            // false, Value 1, written in that attribute order.
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only a DelayedAutostart lookup or cast can throw into this catch,
                        // because the Start value was read and compared before the inner try
                        // began.
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    // A Start of 0 fails the tests for 2, 3 and 4, which costs three registry
                    // reads, and ends here with an empty Value.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // AeLookupSvc is the subkey looked up under Services. If no such subkey exists in this
            // control set, GetValue returns null, unboxing null to int throws
            // NullReferenceException, and the entry is written as Selected OK, Value 5.
            serviceName = "AeLookupSvc";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Application Experience Service");
            try
            {
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            // Value 2 here means the DelayedAutostart value exists and equals 0.
                            // The else-if calls GetValue again instead of reusing the first
                            // result, so this path costs one Start read and two DelayedAutostart
                            // reads.
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    // Start 3 costs two Start reads, because the test for 2 and this else-if each
                    // fetch the value anew.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                // The failure path writes both attributes itself, so the element still carries
                // Selected and Value even though no registry data was obtained for AeLookupSvc.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // Only the key name differs from the neighbouring blocks. BITS forms the path
            // ...\Services\BITS; a misspelt key name still compiles but always ends in the outer
            // catch as Value 5.
            serviceName = "BITS";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Background Intelligent Transfer Service");
            try
            {
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        // In the Windows service configuration, Start 2 marks an automatic service
                        // and DelayedAutostart 1 defers its start. This method encodes that
                        // combination as Value 1, and automatic without deferral as Value 2.
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        // If BITS has Start 2 but its DelayedAutostart is stored as a string,
                        // GetValue returns that string, the cast throws InvalidCastException, and
                        // this catch writes Value 2, just as it does for a missing value.
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    // Start 1 ends here: it is a valid integer, so no exception occurs, but none
                    // of the three comparisons matches it.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // Whether a Beep subkey exists under Services in this control set decides between a
            // real start code and Value 5 for this entry.
            serviceName = "Beep";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Beep Service");
            try
            {
                // The (int) cast unboxes rather than converts. A REG_QWORD Start comes back as a
                // boxed long, so the cast throws and the entry is reported as Value 5 even though
                // a number was stored.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                // Permission failures land here too. If the process may not open the Beep key,
                // GetValue throws, and the entry records Selected OK, Value 5, just as a missing
                // key does.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // BDESVC is the key name for the BitLocker Drive Encryption Service entry; the Name
            // text is written as is and never used in the lookup.
            serviceName = "BDESVC";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "BitLocker Drive Encryption Service");
            try
            {
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        // For BDESVC with Start 2, a missing DelayedAutostart comes back as the
                        // default "", not null, because the key itself exists. The failure is
                        // therefore an InvalidCastException.
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    // Worked case: BDESVC with Start 3 reads 3 ≠ 2, then reads 3 == 3, and writes
                    // Selected false, Value 3. DelayedAutostart is never read for a Start of 3.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                // An exception thrown by any of the three Start comparisons ends here, so a
                // failure on the third read after two successful ones still yields Value 5.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // wbengine starts a new element. serviceName now holds this key name, whatever the
            // previous block's catch may have stored in it.
            serviceName = "wbengine";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Block Level Backup Engine Service");
            try
            {
                // The three Start comparisons for wbengine run in order 2, 3, 4. The first match
                // wins, and a later comparison is evaluated only when every earlier one failed.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            // Worked case: wbengine with Start 2 and DelayedAutostart 0 reads
                            // Start once and DelayedAutostart twice, then writes Selected false,
                            // Value 2.
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    // Selected is written as the string "false", not a boolean type, so the output
                    // holds text in every attribute, including the numeric-looking Value.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // bthserv is looked up with the same fixed path prefix; only the last path segment
            // changes between blocks.
            serviceName = "bthserv";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Bluetooth Support Service");
            try
            {
                // A Start value of 2 sends bthserv into the DelayedAutostart branch. Any other
                // readable integer goes on to the tests for 3 and 4.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        // This catch leaves the element with Selected false and Value 2, the same
                        // pair the explicit-0 branch writes, so readers of the output cannot tell
                        // the two apart.
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    // Worked case: bthserv with Start 0 gets Selected false and Value "", which is
                    // an attribute present with empty text, not an absent attribute.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // Only the Name text identifies this entry in the file. The key name in serviceName is used
            // for the lookup and is never written to the file.
            serviceName = "PeerDistSvc";
            // The PeerDistSvc element follows the bthserv element in the output because the blocks
            // run strictly in source order.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "BranchCache Service");
            try
            {
                // GetValue is a static call that opens and closes the key on each call, so the up
                // to five lookups in this block each open the PeerDistSvc key separately.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            // Worked case: PeerDistSvc with Start 2 and DelayedAutostart 0 writes
                            // Selected false, Value 2 after three lookups in total.
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                // If the WR8_System key itself is missing under HKEY_LOCAL_MACHINE, every block
                // ends here. The output then lists each service with Selected OK, Value 5, except
                // the TlntSvr entry, which never looks anything up.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // EventSystem is looked up as ...\Services\EventSystem; the display text COM+ Event
            // System Service goes only into the Name attribute.
            serviceName = "EventSystem";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "COM+ Event System Service");
            try
            {
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        // DelayedAutostart for EventSystem is read only after Start matched 2. For
                        // Start 3 or 4 the value is ignored even if present.
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    // Worked case: EventSystem with Start 3 writes Selected false, Value 3, after
                    // two Start reads and no DelayedAutostart read.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                // Value 5 is outside the 1–4 range used by the successful branches, so it marks a
                // failed read without colliding with a real start code.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // COMSysApp is the key behind the COM+ System Application Service entry.
            serviceName = "COMSysApp";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "COM+ System Application Service");
            try
            {
                // Any exception from this first Start read skips straight to the outer catch. None
                // of the inner branches run, and no partial attributes are written before Selected
                // OK, Value 5.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Worked case: COMSysApp with Start 2 and no DelayedAutostart value reads
                        // "" back, fails the cast, and lands here with Value 2.
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    // Worked case: COMSysApp with Start 4 compares 4 with 2 and with 3, then
                    // matches on the third read and writes Value 4.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // DPS is the single key behind the Diagnostic Policy Services entry. No other service
            // key contributes to it.
            serviceName = "DPS";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Diagnostic Policy Services");
            try
            {
                // The Start value of DPS decides the entry alone. Nothing in this block reads
                // other keys or combines several services into one element.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            // Worked case: DPS with Start 2 and DelayedAutostart 1 writes Selected
                            // false, Value 1.
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    // A Start of 1 for DPS falls through all three tests and gets an empty Value
                    // with Selected false.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // WPCSvc is the key name used for the Family Safety Service entry.
            serviceName = "WPCSvc";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Family Safety Service");
            try
            {
                // When the WPCSvc key exists but has no Start value, GetValue returns "" and the
                // cast throws InvalidCastException. The outer catch then reports Value 5, the same
                // as for a missing key.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        // The inner catch keeps a Start 2 service reported as automatic (Value 2)
                        // even when its DelayedAutostart cannot be read.
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                // Worked case: no WPCSvc subkey gives GetValue null, unboxing throws, and the
                // entry is Selected OK, Value 5.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // Fax is looked up at ...\Services\Fax; the Name written is Fax Service.
            serviceName = "Fax";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Fax Service");
            try
            {
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        // DelayedAutostart is compared with 1 first and then with 0. Values other
                        // than these two leave the Fax element without Selected and Value.
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    // Worked case: Fax with Start 3 writes Value 3 on the second Start read.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            // Closing the Fax element here keeps the next block's element at the same nesting
            // level in the output.
            writer_Xml.WriteEndElement();

            // fhsvc is the key behind the File History Service entry.
            serviceName = "fhsvc";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "File History Service");
            try
            {
                // The if/else-if chain on Start reads the registry again at each test. If the
                // value changed between reads, a later test would see the new value.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            // Worked case: fhsvc with Start 2 and DelayedAutostart 1 writes Value
                            // 1 after two lookups.
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    // Start 0 or 1 for fhsvc gives an empty Value, unlike the failure path, which
                    // gives 5.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // HomeGroupListener is the only key read for the entry named HomeGroup Listener and
            // Provider Services, even though the Name mentions more than one service.
            serviceName = "HomeGroupListener";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "HomeGroup Listener and Provider Services");
            try
            {
                // Only the HomeGroupListener Start value decides the code. No second key is
                // consulted for the provider part of the Name.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Worked case: HomeGroupListener with Start 2 and a string-typed
                        // DelayedAutostart fails the cast and is written here as Value 2.
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                // Any exception while reading HomeGroupListener Start yields Selected OK, Value 5
                // for the combined entry.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // vmicguestinterface is the only key read for the entry named HyperV Services; the
            // state of other keys under Services does not affect it.
            serviceName = "vmicguestinterface";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "HyperV Services");
            try
            {
                // The single vmicguestinterface Start value is mapped to 2, 3, 4 or the fallback
                // exactly as in every other block.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    // Worked case: vmicguestinterface with Start 3 writes Value 3 under the Name
                    // HyperV Services.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                // A missing vmicguestinterface subkey reports the HyperV Services entry as
                // Selected OK, Value 5.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // serviceName must hold the registry key name, SharedAccess, and not the display text. The
            // two strings are unrelated and nothing checks one against the other.
            serviceName = "SharedAccess";
            // The SharedAccess element opens after the HyperV Services element closes, continuing
            // the flat sequence of siblings.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Internet Connection Sharing (ICS) Service");
            try
            {
                // The path ends in \SharedAccess; the Name text in parentheses plays no part in
                // the lookup.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Worked case: SharedAccess with Start 2 and no DelayedAutostart lands
                        // here and is written as Value 2.
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    // Worked case: SharedAccess with Start 1 falls through every test and gets
                    // Selected false with an empty Value.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // MSiSCSI is the key for the Microsoft iSCSI Initiator Service entry.
            serviceName = "MSiSCSI";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Microsoft iSCSI Initiator Service");
            try
            {
                // The MSiSCSI Start value must be an integer for any of the first three outcomes.
                // Any other stored type ends in the outer catch.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            // Worked case: MSiSCSI with Start 2 and DelayedAutostart 1 writes
                            // Selected false, Value 1.
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                // Value 5 for MSiSCSI means the Start lookup or its cast failed, not that the
                // service was found with a fifth start type.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // NcdAutoSetup is the key for the Network Connected Devices Auto-Setup Service entry.
            serviceName = "NcdAutoSetup";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Network Connected Devices Auto-Setup Service");
            try
            {
                // Worked case: NcdAutoSetup with Start 3 reads 3, fails the test for 2, reads
                // again, matches 3, and writes Value 3.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure here is confined to the inner try, so the outer catch does not
                        // run and Selected stays false.
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                // Selected "OK" written here is the only non-"false" Selected value this method
                // produces.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // CscService is the key for the Offline Files Service entry.
            serviceName = "CscService";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Offline Files Service");
            try
            {
                // Start for CscService is read from ControlSet001 as named in the path string,
                // whichever set the running system treats as current.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            // Worked case: CscService with Start 2 and DelayedAutostart 0 writes
                            // Value 2 after its second DelayedAutostart read.
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    // A CscService Start of 0 gives an empty Value after three failed comparisons.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // defragsvc is the key for the Optimize Drives Service entry.
            serviceName = "defragsvc";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Optimize Drives Service");
            try
            {
                // The cast is applied to each GetValue result separately, so each of the three
                // comparisons can throw on its own read.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    // Worked case: defragsvc with Start 3 writes Selected false, Value 3.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                // Worked case: defragsvc stored as REG_SZ "3" returns a string, the cast throws,
                // and the entry becomes Selected OK, Value 5 rather than 3.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // PNRPsvc is the only key read for the entry named Peer Name Resolution Protocol
            // Services.
            serviceName = "PNRPsvc";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Peer Name Resolution Protocol Services");
            try
            {
                // Any state of other peer-networking keys is ignored; this block reads only the
                // PNRPsvc Start and, for Start 2, its DelayedAutostart.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Worked case: PNRPsvc with Start 2 and no DelayedAutostart yields Value 2
                        // from this catch.
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    // Worked case: PNRPsvc with Start 1 yields an empty Value.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // Spooler is the only key read for the entry named Printer Support Services.
            serviceName = "Spooler";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Printer Support Services");
            try
            {
                // The Spooler Start value alone decides this entry's code; no other
                // printing-related key is consulted.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            // Worked case: Spooler with Start 2 and DelayedAutostart 1 writes
                            // Value 1.
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    // Worked case: Spooler with Start 4 matches on the third Start read and writes
                    // Value 4.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // wercplsupport is the key for the Problem Reports and Solutions Service entry.
            serviceName = "wercplsupport";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Problem Reports and Solutions Service");
            try
            {
                // A missing wercplsupport key returns null from GetValue, and unboxing null throws
                // before any comparison is made.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            // Worked case: wercplsupport with Start 2 and DelayedAutostart 0
                            // writes Value 2.
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                // Whatever exception occurred, only Selected and Value are written here. The
                // exception text goes into serviceName and does not reach the output.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // PcaSvc is the key for the Program Compatibility Assistant Service entry.
            serviceName = "PcaSvc";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Program Compatibility Assistant Service");
            try
            {
                // Worked case: PcaSvc with Start 2 skips the else-if chain entirely once the first
                // comparison matches, so Start is read once.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        // The Value 2 written here for PcaSvc matches the explicit-0 branch, which
                        // keeps the Start 2 outcomes limited to Values 1 and 2.
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    // Worked case: PcaSvc with Start 1 gets an empty Value.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // QWAVE is the key for the Quality Windows Audio Video Experience Service entry.
            serviceName = "QWAVE";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Quality Windows Audio Video Experience Service");
            try
            {
                // QWAVE goes through the same fixed chain of Start tests; the order 2, 3, 4
                // decides which comparisons run and how many reads happen.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    // Worked case: QWAVE with Start 3 writes Value 3 after two reads.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                // A security error opening the QWAVE key lands here as Value 5.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // RasMan is the only key read for the entry named Remote Access Manager Services.
            serviceName = "RasMan";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Remote Access Manager Services");
            try
            {
                // No other remote-access key is consulted; the entry reflects the RasMan Start
                // value alone.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Worked case: RasMan with Start 2 and DelayedAutostart stored as a string
                        // gives Value 2 from this catch.
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    // Worked case: RasMan with Start 0 gives an empty Value.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // SessionEnv is the only key read for the entry named Remote Desktop Services.
            serviceName = "SessionEnv";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Remote Desktop Services");
            try
            {
                // The Remote Desktop Services entry therefore reports only the SessionEnv
                // configuration and ignores other keys whose services the Name might suggest.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            // Worked case: SessionEnv with Start 2 and DelayedAutostart 0 writes
                            // Value 2.
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                // A missing SessionEnv key yields Selected OK, Value 5 for the Remote Desktop
                // Services entry.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // RemoteRegistry is the key for the Remote Registry Service entry.
            serviceName = "RemoteRegistry";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Remote Registry Service");
            try
            {
                // The lookup of RemoteRegistry runs against the registry of the machine running
                // this code, through the HKEY_LOCAL_MACHINE root.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            // Worked case: RemoteRegistry with Start 2 and DelayedAutostart 1
                            // writes Value 1.
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    // Worked case: RemoteRegistry with Start 4 writes Value 4 after three Start
                    // reads.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // seclogon is the key for the Secondary Logon Service entry.
            serviceName = "seclogon";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Secondary Logon Service");
            try
            {
                // The seclogon Start value passes through the same 2, 3, 4 chain. Start 2 is the
                // only value that triggers a DelayedAutostart read.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    // Worked case: seclogon with Start 3 writes Value 3.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                // Any failure reading seclogon Start yields Value 5 and leaves serviceName holding
                // the exception text until the next block reassigns it.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // wscsvc is the key for the Security Center Service entry.
            serviceName = "wscsvc";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Security Center Service");
            try
            {
                // A DelayedAutostart value on wscsvc is read only when Start is 2.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            // Worked case: wscsvc with Start 2 and DelayedAutostart 0 writes Value
                            // 2.
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    // A wscsvc Start outside 2 to 4 gives Selected false with an empty Value.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // SensrSvc is the key for the Sensor Monitoring Service entry.
            serviceName = "SensrSvc";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Sensor Monitoring Service");
            try
            {
                // Worked case: a missing SensrSvc subkey makes GetValue return null, unboxing
                // throws, and the entry is Selected OK, Value 5.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Reaching this catch means SensrSvc has Start 2 but an unreadable
                        // DelayedAutostart; Value 2 is written.
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    // Worked case: SensrSvc with Start 1 gives an empty Value.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // SCPolicySvc is the only key read for the entry named Smart Card Services.
            serviceName = "SCPolicySvc";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Smart Card Services");
            try
            {
                // Other smart-card keys are not read; the entry's code follows SCPolicySvc alone.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            // Worked case: SCPolicySvc with Start 2 and DelayedAutostart 1 writes
                            // Value 1.
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    // Worked case: SCPolicySvc with Start 4 writes Value 4.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // SNMPTRAP is the key for the SNMP Trap Service entry. Registry key names are matched
            // case-insensitively, so the capitalisation here does not affect the lookup.
            serviceName = "SNMPTRAP";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "SNMP Trap Service");
            try
            {
                // Worked case: SNMPTRAP with Start 3 writes Value 3 after two Start reads.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        // An unreadable SNMPTRAP DelayedAutostart under Start 2 writes Value 2
                        // here.
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                // Worked case: permission denied on the SNMPTRAP key yields Selected OK, Value 5.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // SSDPSRV is the key for the SSDP Discovery Service entry.
            serviceName = "SSDPSRV";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "SSDP Discovery Service");
            try
            {
                // The SSDPSRV Start value is compared with 2, then 3, then 4, reading it anew for
                // each comparison.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            // Worked case: SSDPSRV with Start 2 and DelayedAutostart 0 writes
                            // Value 2.
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    // Worked case: SSDPSRV with Start 0 gives an empty Value.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // SstpSvc is the key for the Secure Socket Tunneling Protocol Service entry.
            serviceName = "SstpSvc";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Secure Socket Tunneling Protocol Service");
            try
            {
                // Worked case: SstpSvc with Start 2 and DelayedAutostart 1 takes two lookups in
                // total and writes Value 1.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only a DelayedAutostart failure reaches this catch for SstpSvc; Selected
                        // stays false.
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    // A SstpSvc Start of 1 gives an empty Value.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // The key name is SysMain while the Name is Superfetch. serviceName carries the key and
            // Name carries the label, and the two are never compared.
            serviceName = "SysMain";
            // The SysMain element follows the SstpSvc element, and its Name text is the only label
            // that appears in the output.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Superfetch Service");
            try
            {
                // Worked case: SysMain with Start 2 and DelayedAutostart 0 reads Start once and
                // DelayedAutostart twice, then writes Value 2.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        // An unreadable DelayedAutostart under SysMain Start 2 writes Value 2.
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                // A missing SysMain key reports the Superfetch Service entry as Selected OK, Value
                // 5.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // SENS is the key for the System Event Notification Service entry.
            serviceName = "SENS";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "System Event Notification Service");
            try
            {
                // Worked case: SENS with Start 3 writes Value 3.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            // Worked case: SENS with Start 2 and DelayedAutostart 1 writes Value
                            // 1.
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    // A SENS Start outside 2 to 4 leaves Value empty.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // TapiSrv is the key for the Telephony Service entry.
            serviceName = "TapiSrv";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Telephony Service");
            try
            {
                // Worked case: TapiSrv with Start 4 reads Start three times and writes Value 4.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Reaching this catch means TapiSrv has Start 2 but no usable
                        // DelayedAutostart; Value 2 is written.
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                // Any failure reading TapiSrv Start writes Selected OK, Value 5.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // The TlntSvr element is built without reading the registry, unlike the neighbouring
            // blocks.
            serviceName = "TlntSvr";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Telnet Service");
            // The try holds only the two attribute writes and no registry lookup, so the TlntSvr
            // entry always gets Selected false and an empty Value, whatever the hive holds.
            try
            {
                // Worked case: whether or not a TlntSvr key exists, this element is written as
                // Category Services, Name Telnet Service, Selected false, Value "".
                writer_Xml.WriteAttributeString("Selected", "false");
                writer_Xml.WriteAttributeString("Value", "");
            }
            catch (Exception ex)
            {
                // No registry call runs in this try, so this catch can be reached only by an
                // exception from one of the two writer calls.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            // The Telnet Service element is closed here like every other entry, keeping the flat
            // sibling layout.
            writer_Xml.WriteEndElement();

            // TabletInputService is the key for the Touch Keyboard and Handwriting Panel Service
            // entry; registry lookups resume with this block.
            serviceName = "TabletInputService";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Touch Keyboard and Handwriting Panel Service");
            try
            {
                // Worked case: TabletInputService with Start 3 writes Value 3.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            // Worked case: TabletInputService with Start 2 and DelayedAutostart 1
                            // writes Value 1.
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    // A TabletInputService Start of 0 or 1 gives an empty Value.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // upnphost is the key for the UPnP Device Host Service entry.
            serviceName = "upnphost";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "UPnP Device Host Service");
            try
            {
                // Worked case: no upnphost subkey gives GetValue null, and the entry is Selected
                // OK, Value 5.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            // Worked case: upnphost with Start 2 and DelayedAutostart 0 writes
                            // Value 2.
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    // Worked case: upnphost with Start 4 writes Value 4.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // VSS is the key for the Volume Shadow Copy Service entry.
            serviceName = "VSS";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Volume Shadow Copy Service");
            try
            {
                // The VSS Start value is read up to three times, once per comparison, before a
                // match or the fallback.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    // Worked case: VSS with Start 3 writes Value 3.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    // A VSS Start of 1 gives an empty Value.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // wcncsvc is the key for the Windows Connect Now Service entry.
            serviceName = "wcncsvc";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Windows Connect Now Service");
            try
            {
                // Worked case: wcncsvc with Start 2 and DelayedAutostart 1 writes Value 1 after
                // two lookups.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        // A missing wcncsvc DelayedAutostart under Start 2 comes back as "" and,
                        // through this catch, yields Value 2.
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                // A failure reading wcncsvc Start yields Selected OK, Value 5.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // WbioSrvc is the key for the Windows Biometric Service entry.
            serviceName = "WbioSrvc";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Windows Biometric Service");
            try
            {
                // Worked case: WbioSrvc with Start 3 writes Value 3.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            // Worked case: WbioSrvc with Start 2 and DelayedAutostart 0 writes
                            // Value 2.
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    // A WbioSrvc Start outside 2 to 4 gives an empty Value.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // WinDefend is the key for the Windows Defender Service entry.
            serviceName = "WinDefend";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Windows Defender Service");
            try
            {
                // If reading the WinDefend key is denied, GetValue throws and the entry becomes
                // Selected OK, Value 5.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            // Worked case: WinDefend with Start 2 and DelayedAutostart 1 writes
                            // Value 1.
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    // Worked case: WinDefend with Start 4 writes Value 4.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // WerSvc is the key for the Windows Error Reporting Service entry.
            serviceName = "WerSvc";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Windows Error Reporting Service");
            try
            {
                // Worked case: WerSvc with Start 3 writes Value 3 after two reads.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        // An unreadable DelayedAutostart under WerSvc Start 2 writes Value 2 here.
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    // A WerSvc Start of 0 gives an empty Value.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // MpsSvc is the key for the Windows Firewall Service entry.
            serviceName = "MpsSvc";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Windows Firewall Service");
            try
            {
                // Worked case: MpsSvc with Start 2 and DelayedAutostart 0 writes Value 2.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    // Worked case: MpsSvc with Start 4 writes Value 4 after three reads.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                // A missing MpsSvc key yields Selected OK, Value 5.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // WSearch is the key for the entry named Windows Indexing Service.
            serviceName = "WSearch";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Windows Indexing Service");
            try
            {
                // Worked case: WSearch with Start 2 and DelayedAutostart 1 writes Value 1.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        // An unreadable WSearch DelayedAutostart under Start 2 gives Value 2.
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    // A WSearch Start of 1 gives an empty Value.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // WSService is the key for the Windows Store Service entry.
            serviceName = "WSService";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Windows Store Service");
            try
            {
                // Worked case: WSService with Start 3 writes Value 3.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            // Worked case: WSService with Start 2 and DelayedAutostart 0 writes
                            // Value 2.
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                // Any failure reading WSService Start gives Selected OK, Value 5.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // W32Time is the key for the Windows Time Service entry.
            serviceName = "W32Time";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Windows Time Service");
            try
            {
                // Worked case: W32Time with Start 3 compares 3 with 2, then matches on the second
                // read and writes Value 3.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        // A missing W32Time DelayedAutostart under Start 2 gives Value 2 here.
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    // A W32Time Start of 0 or 1 leaves Value empty.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // wuauserv is the key for the Windows Update Service entry.
            serviceName = "wuauserv";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Windows Update Service");
            try
            {
                // Worked case: wuauserv with Start 2 and DelayedAutostart 1 writes Value 1.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    // Worked case: wuauserv with Start 4 writes Value 4.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                // Worked case: wuauserv with Start stored as a string fails the cast and gives
                // Selected OK, Value 5.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // WlanSvc is the key for the WLAN AutoConfig Service entry.
            serviceName = "WlanSvc";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "WLAN AutoConfig Service");
            try
            {
                // Worked case: no WlanSvc subkey in this control set gives null from GetValue and
                // Value 5.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            // Worked case: WlanSvc with Start 2 and DelayedAutostart 0 writes
                            // Value 2.
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    // A WlanSvc Start outside 2 to 4 gives an empty Value.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // workfolderssvc is the key for the Work Folders Service entry.
            serviceName = "workfolderssvc";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Work Folders Service");
            try
            {
                // Worked case: workfolderssvc with Start 3 writes Value 3.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        // An unreadable workfolderssvc DelayedAutostart under Start 2 gives Value
                        // 2.
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                // A failure reading workfolderssvc Start gives Selected OK, Value 5.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            writer_Xml.WriteEndElement();

            // WwanSvc is the key for the WWAN AutoConfig Service entry, the last entry this method
            // writes.
            serviceName = "WwanSvc";
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "WWAN AutoConfig Service");
            try
            {
                // Worked case: WwanSvc with Start 2 and DelayedAutostart 1 writes Value 1.
                if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 2)
                {
                    try
                    {
                        if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "DelayedAutostart", "") == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception ex)
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        serviceName = "" + ex.Message + "";
                    }
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if ((int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + "WR8_System\\ControlSet001\\Services\\" + serviceName, "Start", "") == 4)
                {
                    // Worked case: WwanSvc with Start 4 writes Value 4.
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception ex)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                serviceName = "" + ex.Message + "";
            }
            // After this element closes, the method returns with the writer at the same nesting
            // level it had when Composants_Services was called.
            writer_Xml.WriteEndElement();
        }
    }
}
