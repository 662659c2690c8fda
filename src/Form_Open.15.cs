/*
 * Builds one XML entry per Windows service in a fixed list, using values read from the registry.
 * For each service, the method opens an "Element" element on the shared writer_Xml and tags it
 * with Category "Services" and a display name. It then reads the service's Start DWORD from
 * HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\<key>. When Start is 2 it also reads
 * DelayedAutostart, and it turns the outcome into Selected and Value attributes before closing the
 * element. Failed reads do not stop the run: their exception messages are appended to the shared
 * Log string, and the remaining services are still written. Entries come out in the order the
 * blocks appear, one Element per service.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Microsoft.Win32;

namespace BelraTro
{
    public partial class Form_Open
    {
        /// <summary>
        /// Appends 56 sibling Element entries to writer_Xml and returns nothing. Failures are
        /// reported only through the attributes written and through text added to Log. It never
        /// opens or closes anything outside its own Element pairs. The caller must therefore have
        /// writer_Xml positioned where several sibling elements are allowed, for example inside an
        /// already open parent element.
        /// </summary>
        private void Composants_Services()
        {
            // Holds the Services subkey name of the block being written. It is overwritten before
            // every registry read, so the initial null never becomes part of a key path.
            string query_Service = null;
            // Reused by every block. Each is assigned by a cast immediately before it is compared.
            // If the cast throws, control leaves before any comparison, so a number left over from
            // an earlier service cannot steer a later service's branch.
            int nStart, nStartDelay;

            // Opens the first entry. Every WriteAttributeString call up to the matching
            // WriteEndElement at the end of this block attaches to this element, so attributes
            // must be written before the closing call.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            // The display label is written before the registry is touched. It therefore appears
            // even when the outer catch takes over and marks the entry with Value 5.
            writer_Xml.WriteAttributeString("Name", "ActiveX Service");
            // Becomes the last segment of the key path below, giving
            // HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\AxInstSV. The trailing + ""
            // adds nothing to the string.
            query_Service = "AxInstSV";

            try
            {
                // Registry.GetValue returns null when the subkey is absent, and the default ""
                // when the subkey exists but has no Start value. Unboxing either one to int throws
                // (NullReferenceException or InvalidCastException), which sends control to the
                // outer catch. A DWORD comes back as a boxed int, so a stored 3 unboxes to nStart
                // 3.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                // Windows service keys use Start 2 for automatic start, 3 for manual and 4 for
                // disabled. Only Start 2 needs a second read here, because the output separates
                // its delayed and non-delayed forms. The other handled values map straight to
                // Value.
                if (nStart == 2)
                {
                    try
                    {

                        // Kept in its own try so that a missing DelayedAutostart is handled here
                        // as Value 2. A missing value makes GetValue return "" and the cast throw;
                        // without this try, that would reach the outer catch and be reported as
                        // Value 5.
                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        // Example: Start 2 with DelayedAutostart 1 produces Selected false and
                        // Value 1. A DelayedAutostart other than 0 or 1 matches neither branch,
                        // and the element is then closed with only Category and Name.
                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // DelayedAutostart 0 gives Value 2, the same code the inner catch
                            // writes when the value is missing. The two situations look identical
                            // in the XML and differ only in whether Log grew.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception6) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        // Appends the bare message with no separator and no service name.
                        // Consecutive failure messages therefore run together in Log, and nothing
                        // in Log says which service each one came from.
                        Log += "" + str_Exception6.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // Start 3 is passed through as the string 3, with no further read.
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // Start 4 is passed through as the string 4 in the same way.
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // Any other Start number, such as 0, 1 or 5, still writes Selected false and
                    // an empty Value attribute. The element therefore keeps the same attribute set
                    // as the handled cases.
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception1)
            {
                // Reached when the Start read fails (absent subkey, absent value, or a non-DWORD
                // type) or when a writer call in the try throws. Selected is set to OK here,
                // unlike the false written on every other path.
                writer_Xml.WriteAttributeString("Selected", "OK");
                // Value 5 is produced only on this path. None of the branches inside the try write
                // it.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception1.Message + "";
            }
            // Placed after the try/catch so the element is closed on success and failure alike.
            // Inside the try, an exception from the Start read would skip the close and leave the
            // element open.
            writer_Xml.WriteEndElement();

            // Second entry: the same read-and-map sequence for the AppReadiness key, written as a
            // sibling of the AxInstSV element.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "App Readiness Service");
            // Forms the path HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\AppReadiness. A
            // key name that does not exist under that path makes GetValue return null, and the
            // entry falls through to Value 5.
            query_Service = "AppReadiness";

            try
            {
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                // Trace: Start 2 with DelayedAutostart 0 enters here, fails the test for 1, and
                // takes the else-if that writes Value 2.
                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        // Log gains the message of the failed DelayedAutostart read, while the XML
                        // reports a plain Value 2 for AppReadiness.
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // Start values outside 2, 3 and 4 end here, with Value written as an empty
                    // string.
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // If the AppReadiness subkey is absent, GetValue returns null, the unboxing
                // throws, and the entry ends as Selected OK, Value 5.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the AppReadiness element whichever path ran, so the next WriteStartElement
            // opens a sibling and not a child.
            writer_Xml.WriteEndElement();

            // Opens the AeLookupSvc entry. As in the blocks before it, attributes go in the order
            // Category, Name, then Selected and Value.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Application Experience Service");
            // Only this string and the display name differ between blocks of this form. The
            // registry path, the value names Start and DelayedAutostart, and the mapping to Value
            // are the same in every block that reads the registry.
            query_Service = "AeLookupSvc";

            try
            {
                // Example: a Start value stored as a string instead of a DWORD comes back from
                // GetValue as a string. The int cast then throws InvalidCastException, and this
                // entry is reported as Value 5.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        // Read only after Start has matched 2. For AeLookupSvc with Start 3 or 4,
                        // DelayedAutostart is never consulted, even if it exists.
                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        // Keeps the run going when DelayedAutostart is missing for AeLookupSvc.
                        // The entry still gets Value 2 and is closed normally.
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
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
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // For AeLookupSvc, Value 5 means the Start read or a writer call inside the try
                // failed. The exception message, kept in Log, is the only detail recorded.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            writer_Xml.WriteEndElement();

            // Begins the BITS entry with the same Category and Name pair as its siblings.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Background Intelligent Transfer Service");
            // Path for this block: HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\BITS, with
            // value name Start.
            query_Service = "BITS";

            try
            {
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                // Trace for BITS with Start 2 and DelayedAutostart 1: this test passes, the inner
                // read returns 1, and the element receives Selected false, Value 1.
                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // DelayedAutostart 0 on BITS gives Value 2, the same as an automatic
                            // start with no delay value at all.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // Start 3 on BITS gives Value 3 without reading DelayedAutostart.
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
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
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closing here, outside both try blocks, completes the BITS element before the next
            // service's WriteStartElement.
            writer_Xml.WriteEndElement();

            // Starts the Beep entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Beep Service");
            query_Service = "Beep";

            try
            {
                // If the Beep subkey does not exist at all, GetValue yields null. Unboxing null to
                // int throws NullReferenceException, which the outer handler catches.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        // The second read opens the same subkey again through a fresh GetValue
                        // call. Each call takes its own look at the key, so the two reads are not
                        // combined into one operation.
                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // Start 4 on Beep writes Value 4.
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // Start 1 on Beep, for instance, fails the 2, 3 and 4 tests and lands here
                    // with an empty Value.
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // Value 5 on the Beep entry pairs with Selected OK. This is the only combination
                // in which Selected is not false.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the Beep element; its attributes can no longer be added after this call.
            writer_Xml.WriteEndElement();

            // Opens the BDESVC entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "BitLocker Drive Encryption Service");
            // Gives the subkey HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\BDESVC.
            query_Service = "BDESVC";

            try
            {
                // A Start stored as a 64-bit QWORD comes back as a boxed long. Unboxing it to int
                // throws InvalidCastException even for small numbers, so such a key yields Value 5
                // here.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        // Trace for BDESVC: Start 2, DelayedAutostart 1 leads to Value 1. Start 2,
                        // DelayedAutostart 0 leads to Value 2 on the next branch.
                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        // Records why the DelayedAutostart read failed for BDESVC, while the entry
                        // itself shows Value 2.
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // Start 0 on BDESVC writes an empty Value attribute.
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the BDESVC element.
            writer_Xml.WriteEndElement();

            // Opens the wbengine entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Block Level Backup Engine Service");
            // The subkey name is lower case here. The concatenation passes it through unchanged,
            // and matching it to the stored key is left to the registry lookup.
            query_Service = "wbengine";

            try
            {
                // Outcome table for this read: missing subkey gives null, missing value gives "",
                // DWORD gives int. Only the int case continues past the cast.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                // Start 2 for wbengine leads into the nested read; every other Start value skips
                // straight to the else-if chain.
                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // wbengine with Start 2 and DelayedAutostart 0 gets Value 2.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // wbengine with Start 3 gets Value 3.
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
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
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // A failed wbengine Start read ends here as Value 5, after its message has been
                // added to Log on the next line.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the wbengine element on both the normal and the failure path.
            writer_Xml.WriteEndElement();

            // Opens the bthserv entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Bluetooth Support Service");
            // Path for this block: HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\bthserv.
            query_Service = "bthserv";

            try
            {
                // If this throws, none of the branch writes below run. The outer catch then
                // supplies both Selected and Value, so the entry is never left with only one of
                // the two.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // bthserv with Start 2 and DelayedAutostart 1 gets Value 1.
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        // Appends the inner failure message for bthserv to Log.
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // bthserv with Start 4 gets Value 4.
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // bthserv falls back to Value 5 when its Start read fails.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the bthserv element.
            writer_Xml.WriteEndElement();

            // Opens the PeerDistSvc entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "BranchCache Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\PeerDistSvc.
            query_Service = "PeerDistSvc";

            try
            {
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                // Worked case: Start 2 read as boxed int 2 matches here. Start 3 skips to the next
                // test and yields Value 3.
                if (nStart == 2)
                {
                    try
                    {

                        // DelayedAutostart is cast the same way as Start. A string-typed
                        // DelayedAutostart throws InvalidCastException and is handled by the inner
                        // catch as Value 2.
                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // PeerDistSvc with DelayedAutostart 0 gets Value 2.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // PeerDistSvc with an unhandled Start number gets an empty Value.
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the PeerDistSvc element.
            writer_Xml.WriteEndElement();

            // Opens the EventSystem entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "COM+ Event System Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\EventSystem.
            query_Service = "EventSystem";

            try
            {
                // The "" default passed here is never returned as an int. It only matters because
                // its cast fails, which routes a missing Start value into the outer catch.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // EventSystem with Start 2 and DelayedAutostart 1 gets Value 1.
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // EventSystem with Start 3 gets Value 3.
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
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
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // EventSystem gets Value 5 when Start cannot be read as an int.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the EventSystem element.
            writer_Xml.WriteEndElement();

            // Opens the COMSysApp entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "COM+ System Application Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\COMSysApp.
            query_Service = "COMSysApp";

            try
            {
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                // For COMSysApp, only Start 2 leads to the DelayedAutostart read; Start 3 and 4
                // are settled by the branches below.
                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // COMSysApp with Start 2 and DelayedAutostart 0 gets Value 2.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        // Adds the COMSysApp DelayedAutostart failure message to Log.
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // COMSysApp with Start 4 gets Value 4.
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // COMSysApp falls back to Value 5 here.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the COMSysApp element.
            writer_Xml.WriteEndElement();

            // Opens the DPS entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Diagnostic Policy Services");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\DPS.
            query_Service = "DPS";

            try
            {
                // The int cast is the only validation of the Start value. Any DWORD passes it, and
                // the range check happens in the if-else chain that follows.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // DPS with Start 2 and DelayedAutostart 1 gets Value 1.
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // DPS with a Start outside 2 to 4 gets an empty Value.
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // DPS gets Value 5 when its Start read fails.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the DPS element.
            writer_Xml.WriteEndElement();

            // Opens the WPCSvc entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Family Safety Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\WPCSvc.
            query_Service = "WPCSvc";

            try
            {
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                // Trace for WPCSvc with Start 2 and DelayedAutostart 7: this test passes, but
                // neither inner branch matches, so no Selected or Value attribute is written for
                // the entry.
                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // WPCSvc with DelayedAutostart 0 gets Value 2.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // WPCSvc with Start 3 gets Value 3.
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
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
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // WPCSvc gets Value 5 on a failed Start read.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the WPCSvc element.
            writer_Xml.WriteEndElement();

            // Opens the Fax entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Fax Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\Fax.
            query_Service = "Fax";

            try
            {
                // A missing Fax subkey makes GetValue return null. The unboxing then throws and
                // control jumps past every branch to the outer catch.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // Fax with Start 2 and DelayedAutostart 1 gets Value 1.
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        // Adds the Fax DelayedAutostart failure message to Log.
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // Fax with Start 4 gets Value 4.
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the Fax element on any path.
            writer_Xml.WriteEndElement();

            // Opens the fhsvc entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "File History Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\fhsvc.
            query_Service = "fhsvc";

            try
            {
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                // fhsvc: Start 2 enters here, and the nested try decides between Value 1 and Value
                // 2.
                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // fhsvc with DelayedAutostart 0 gets Value 2.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // fhsvc with an unhandled Start number gets an empty Value.
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // fhsvc gets Value 5 when Start cannot be read.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the fhsvc element.
            writer_Xml.WriteEndElement();

            // Opens the HomeGroupListener entry. Its display name speaks of several services, but
            // only this one subkey is read.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "HomeGroup Listener and Provider Services");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\HomeGroupListener.
            query_Service = "HomeGroupListener";

            try
            {
                // Only the HomeGroupListener Start value determines this entry's Value.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // HomeGroupListener with Start 2 and DelayedAutostart 1 gets Value 1.
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // HomeGroupListener with Start 3 gets Value 3.
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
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
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // HomeGroupListener gets Value 5 on a failed Start read.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the HomeGroupListener element.
            writer_Xml.WriteEndElement();

            // Opens the entry labelled HyperV Services. Its value comes from a single subkey,
            // vmicguestinterface.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "HyperV Services");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\vmicguestinterface.
            query_Service = "vmicguestinterface";

            try
            {
                // One Start read stands for the whole labelled group: if vmicguestinterface is
                // missing, the entry gets Value 5 regardless of any other subkeys.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // vmicguestinterface with DelayedAutostart 0 gets Value 2.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // vmicguestinterface with Start 4 gets Value 4.
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the vmicguestinterface element.
            writer_Xml.WriteEndElement();

            // Opens the SharedAccess entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Internet Connection Sharing (ICS) Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SharedAccess.
            query_Service = "SharedAccess";

            try
            {
                // SharedAccess: a DWORD Start of 2 unboxes to 2 and enters the delayed-start check
                // below.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // SharedAccess with DelayedAutostart 1 gets Value 1.
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        // Adds the SharedAccess DelayedAutostart failure message to Log.
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // SharedAccess with an unhandled Start number gets an empty Value.
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the SharedAccess element.
            writer_Xml.WriteEndElement();

            // Opens the MSiSCSI entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Microsoft iSCSI Initiator Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\MSiSCSI.
            query_Service = "MSiSCSI";

            try
            {
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                // MSiSCSI with Start 3 fails this test and is caught by the next else-if,
                // producing Value 3.
                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // MSiSCSI with DelayedAutostart 0 gets Value 2.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // MSiSCSI with Start 3 gets Value 3.
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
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
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // MSiSCSI gets Value 5 on a failed Start read.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the MSiSCSI element.
            writer_Xml.WriteEndElement();

            // Opens the NcdAutoSetup entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Network Connected Devices Auto-Setup Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\NcdAutoSetup.
            query_Service = "NcdAutoSetup";

            try
            {
                // If the NcdAutoSetup subkey exists but has no Start value, GetValue returns the
                // default "". Casting that string to int throws InvalidCastException, which leads
                // to Value 5.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // NcdAutoSetup with Start 2 and DelayedAutostart 1 gets Value 1.
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // NcdAutoSetup with Start 4 gets Value 4.
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the NcdAutoSetup element.
            writer_Xml.WriteEndElement();

            // Opens the CscService entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Offline Files Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\CscService.
            query_Service = "CscService";

            try
            {
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                // CscService: only this branch can yield Value 1, and only when DelayedAutostart
                // reads exactly 1.
                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // CscService with DelayedAutostart 0 gets Value 2.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        // Adds the CscService DelayedAutostart failure message to Log.
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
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
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // CscService gets Value 5 on a failed Start read.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the CscService element.
            writer_Xml.WriteEndElement();

            // Opens the defragsvc entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Optimize Drives Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\defragsvc.
            query_Service = "defragsvc";

            try
            {
                // defragsvc: a Start of 3 unboxes to 3 and leads to Value 3 a few branches down.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // defragsvc with DelayedAutostart 1 gets Value 1.
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // defragsvc with Start 3 gets Value 3.
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // defragsvc with an unhandled Start number gets an empty Value.
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the defragsvc element.
            writer_Xml.WriteEndElement();

            // Opens the PNRPsvc entry. As with the other plural labels, only one subkey is read.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Peer Name Resolution Protocol Services");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\PNRPsvc.
            query_Service = "PNRPsvc";

            try
            {
                // The label covers several services, but the result depends on PNRPsvc's Start
                // alone.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // PNRPsvc with DelayedAutostart 0 gets Value 2.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // PNRPsvc with Start 4 gets Value 4.
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // PNRPsvc gets Value 5 on a failed Start read.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the PNRPsvc element.
            writer_Xml.WriteEndElement();

            // Opens the Spooler entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Printer Support Services");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\Spooler.
            query_Service = "Spooler";

            try
            {
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                // Spooler: Start 2 with no DelayedAutostart value at all goes through the inner
                // catch and yields Value 2, not Value 5.
                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // Spooler with DelayedAutostart 1 gets Value 1.
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        // Adds the Spooler DelayedAutostart failure message to Log.
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // Spooler with an unhandled Start number gets an empty Value.
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the Spooler element.
            writer_Xml.WriteEndElement();

            // Opens the wercplsupport entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Problem Reports and Solutions Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\wercplsupport.
            query_Service = "wercplsupport";

            try
            {
                // wercplsupport: if the subkey is missing, GetValue returns null, the unboxing
                // throws NullReferenceException, and the outer catch writes Value 5.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // wercplsupport with DelayedAutostart 0 gets Value 2.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // wercplsupport with Start 3 gets Value 3.
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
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
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the wercplsupport element.
            writer_Xml.WriteEndElement();

            // Opens the PcaSvc entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Program Compatibility Assistant Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\PcaSvc.
            query_Service = "PcaSvc";

            try
            {
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                // PcaSvc: the test compares the unboxed int directly, so only the exact number 2
                // enters this branch.
                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // PcaSvc with DelayedAutostart 1 gets Value 1.
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // PcaSvc with Start 4 gets Value 4.
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // PcaSvc gets Value 5 on a failed Start read.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the PcaSvc element.
            writer_Xml.WriteEndElement();

            // Opens the QWAVE entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Quality Windows Audio Video Experience Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\QWAVE.
            query_Service = "QWAVE";

            try
            {
                // QWAVE: a boxed int Start passes the cast, and any other stored type is reported
                // as Value 5.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // QWAVE with DelayedAutostart 0 gets Value 2.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        // Adds the QWAVE DelayedAutostart failure message to Log.
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // QWAVE with an unhandled Start number gets an empty Value.
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the QWAVE element.
            writer_Xml.WriteEndElement();

            // Opens the RasMan entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Remote Access Manager Services");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\RasMan.
            query_Service = "RasMan";

            try
            {
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                // RasMan: Start 2 with DelayedAutostart 1 gives Value 1, and with DelayedAutostart
                // 0 gives Value 2.
                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // RasMan with Start 3 gets Value 3.
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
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
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // RasMan gets Value 5 on a failed Start read.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the RasMan element.
            writer_Xml.WriteEndElement();

            // Opens the SessionEnv entry, whose label names a wider group.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Remote Desktop Services");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SessionEnv.
            query_Service = "SessionEnv";

            try
            {
                // The Start of SessionEnv alone decides this entry's Value.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // SessionEnv with DelayedAutostart 1 gets Value 1.
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // SessionEnv with Start 4 gets Value 4.
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the SessionEnv element.
            writer_Xml.WriteEndElement();

            // Opens the RemoteRegistry entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Remote Registry Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\RemoteRegistry.
            query_Service = "RemoteRegistry";

            try
            {
                // RemoteRegistry: an access failure raised by GetValue is caught by the outer
                // handler like any other exception, giving Value 5.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // RemoteRegistry with DelayedAutostart 0 gets Value 2.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        // Adds the RemoteRegistry DelayedAutostart failure message to Log.
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // RemoteRegistry with an unhandled Start number gets an empty Value.
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the RemoteRegistry element.
            writer_Xml.WriteEndElement();

            // Opens the seclogon entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Secondary Logon Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\seclogon.
            query_Service = "seclogon";

            try
            {
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                // seclogon: Start 3 skips this branch and gets Value 3 two tests later.
                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // seclogon with DelayedAutostart 1 gets Value 1.
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // seclogon with Start 3 gets Value 3.
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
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
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // seclogon gets Value 5 on a failed Start read.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the seclogon element.
            writer_Xml.WriteEndElement();

            // Opens the wscsvc entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Security Center Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\wscsvc.
            query_Service = "wscsvc";

            try
            {
                // wscsvc: the unboxing cast throws before nStart is assigned, so the branches
                // below never run on a failed read.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // wscsvc with DelayedAutostart 0 gets Value 2.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // wscsvc with Start 4 gets Value 4.
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the wscsvc element.
            writer_Xml.WriteEndElement();

            // Opens the SensrSvc entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Sensor Monitoring Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SensrSvc.
            query_Service = "SensrSvc";

            try
            {
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                // SensrSvc: a DelayedAutostart of 2 after Start 2 matches neither inner branch, so
                // the element gets no Selected or Value.
                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // SensrSvc with DelayedAutostart 1 gets Value 1.
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        // Adds the SensrSvc DelayedAutostart failure message to Log.
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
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
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // SensrSvc gets Value 5 on a failed Start read.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the SensrSvc element.
            writer_Xml.WriteEndElement();

            // Opens the SCPolicySvc entry under a plural label.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Smart Card Services");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SCPolicySvc.
            query_Service = "SCPolicySvc";

            try
            {
                // Only SCPolicySvc's Start is read for this labelled group.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // SCPolicySvc with DelayedAutostart 0 gets Value 2.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // SCPolicySvc with Start 3 gets Value 3.
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // SCPolicySvc with an unhandled Start number gets an empty Value.
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the SCPolicySvc element.
            writer_Xml.WriteEndElement();

            // Opens the SNMPTRAP entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "SNMP Trap Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SNMPTRAP.
            query_Service = "SNMPTRAP";

            try
            {
                // SNMPTRAP: the subkey name is upper case. The path uses it as written, and the
                // registry resolves the match.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // SNMPTRAP with DelayedAutostart 1 gets Value 1.
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // SNMPTRAP with Start 4 gets Value 4.
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // SNMPTRAP gets Value 5 on a failed Start read.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the SNMPTRAP element.
            writer_Xml.WriteEndElement();

            // Opens the SSDPSRV entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "SSDP Discovery Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SSDPSRV.
            query_Service = "SSDPSRV";

            try
            {
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                // SSDPSRV: Start 2 leads to the nested DelayedAutostart read, and its failure
                // stays inside the inner try.
                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // SSDPSRV with DelayedAutostart 0 gets Value 2.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        // Adds the SSDPSRV DelayedAutostart failure message to Log.
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // SSDPSRV with an unhandled Start number gets an empty Value.
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the SSDPSRV element.
            writer_Xml.WriteEndElement();

            // Opens the SstpSvc entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Secure Socket Tunneling Protocol Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SstpSvc.
            query_Service = "SstpSvc";

            try
            {
                // SstpSvc: Start 3 unboxes to 3 and yields Value 3.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // SstpSvc with DelayedAutostart 1 gets Value 1.
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // SstpSvc with Start 3 gets Value 3.
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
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
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // SstpSvc gets Value 5 on a failed Start read.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the SstpSvc element.
            writer_Xml.WriteEndElement();

            // Opens the SysMain entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Superfetch Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SysMain.
            query_Service = "SysMain";

            try
            {
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                // SysMain with Start 2 and DelayedAutostart 1 yields Value 1; without the delay
                // value it yields Value 2.
                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // SysMain with DelayedAutostart 0 gets Value 2.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // SysMain with Start 4 gets Value 4.
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the SysMain element.
            writer_Xml.WriteEndElement();

            // Opens the SENS entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "System Event Notification Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\SENS.
            query_Service = "SENS";

            try
            {
                // SENS: a missing Start value makes GetValue return "", and the int cast then
                // throws, leading to Value 5.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // SENS with DelayedAutostart 1 gets Value 1.
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        // Adds the SENS DelayedAutostart failure message to Log.
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // SENS with an unhandled Start number gets an empty Value.
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the SENS element.
            writer_Xml.WriteEndElement();

            // Opens the TapiSrv entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Telephony Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\TapiSrv.
            query_Service = "TapiSrv";

            try
            {
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                // TapiSrv: Start 4 skips this branch and the Start 3 test, and gets Value 4.
                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // TapiSrv with DelayedAutostart 0 gets Value 2.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // TapiSrv with Start 4 gets Value 4.
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // TapiSrv gets Value 5 on a failed Start read.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the TapiSrv element.
            writer_Xml.WriteEndElement();

            // Opens the TlntSvr entry. This block differs from the rest because it reads nothing
            // from the registry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Telnet Service");
            // Assigned like in the other blocks, but no path is built from it here, so the
            // contents of the TlntSvr subkey do not affect the output.
            query_Service = "TlntSvr";

            try
            {
                // Writes Selected false and an empty Value regardless of the hive. These are the
                // same attributes an unhandled Start number produces elsewhere, so the two cases
                // cannot be told apart in the XML.
                writer_Xml.WriteAttributeString("Selected", "false");
                writer_Xml.WriteAttributeString("Value", "");
            }
            catch (Exception str_Exception2)
            {
                // With no registry read in the try, this handler can run only if one of the two
                // writer calls above throws.
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the TlntSvr element.
            writer_Xml.WriteEndElement();

            // Opens the TabletInputService entry, returning to the usual read-and-map form.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Touch Keyboard and Handwriting Panel Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\TabletInputService.
            query_Service = "TabletInputService";

            try
            {
                // TabletInputService: the full decision is made from Start and, for Start 2,
                // DelayedAutostart.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // TabletInputService with DelayedAutostart 1 gets Value 1.
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        // Adds the TabletInputService DelayedAutostart failure message to Log.
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // TabletInputService with an unhandled Start number gets an empty Value.
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the TabletInputService element.
            writer_Xml.WriteEndElement();

            // Opens the upnphost entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "UPnP Device Host Service");
            query_Service = "upnphost";

            try
            {
                // upnphost: a null from a missing subkey and a string from a missing value both
                // fail the int cast and lead to Value 5.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // upnphost with DelayedAutostart 0 gets Value 2.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // upnphost with Start 3 gets Value 3.
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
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
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // upnphost gets Value 5 on a failed Start read.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the upnphost element.
            writer_Xml.WriteEndElement();

            // Opens the VSS entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Volume Shadow Copy Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\VSS.
            query_Service = "VSS";

            try
            {
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                // VSS: Start 2 enters here, and Value 1 or 2 follows from DelayedAutostart.
                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // VSS with DelayedAutostart 1 gets Value 1.
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // VSS with Start 4 gets Value 4.
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the VSS element.
            writer_Xml.WriteEndElement();

            // Opens the wcncsvc entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Windows Connect Now Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\wcncsvc.
            query_Service = "wcncsvc";

            try
            {
                // wcncsvc: a Start of 0 passes the cast and falls through to the final else,
                // giving an empty Value.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // wcncsvc with DelayedAutostart 0 gets Value 2.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        // Adds the wcncsvc DelayedAutostart failure message to Log.
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // wcncsvc with an unhandled Start number gets an empty Value.
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the wcncsvc element.
            writer_Xml.WriteEndElement();

            // Opens the WbioSrvc entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Windows Biometric Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\WbioSrvc.
            query_Service = "WbioSrvc";

            try
            {
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                // WbioSrvc: Start 2 with DelayedAutostart 1 gives Value 1.
                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // WbioSrvc with DelayedAutostart 1 gets Value 1.
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // WbioSrvc with Start 3 gets Value 3.
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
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
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // WbioSrvc gets Value 5 on a failed Start read.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the WbioSrvc element.
            writer_Xml.WriteEndElement();

            // Opens the WinDefend entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Windows Defender Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\WinDefend.
            query_Service = "WinDefend";

            try
            {
                // WinDefend: a Start stored as a string fails the cast, and the entry is marked
                // Selected OK, Value 5.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // WinDefend with DelayedAutostart 0 gets Value 2.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // WinDefend with Start 4 gets Value 4.
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the WinDefend element.
            writer_Xml.WriteEndElement();

            // Opens the WerSvc entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Windows Error Reporting Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\WerSvc.
            query_Service = "WerSvc";

            try
            {
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                // WerSvc: Start 2 is the only case that reads DelayedAutostart.
                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // WerSvc with DelayedAutostart 1 gets Value 1.
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        // Adds the WerSvc DelayedAutostart failure message to Log.
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // WerSvc with an unhandled Start number gets an empty Value.
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the WerSvc element.
            writer_Xml.WriteEndElement();

            // Opens the MpsSvc entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Windows Firewall Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\MpsSvc.
            query_Service = "MpsSvc";

            try
            {
                // MpsSvc: Start 4 unboxes to 4 and yields Value 4.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // MpsSvc with DelayedAutostart 0 gets Value 2.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // MpsSvc with Start 4 gets Value 4.
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // MpsSvc gets Value 5 on a failed Start read.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the MpsSvc element.
            writer_Xml.WriteEndElement();

            // Opens the WSearch entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Windows Indexing Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\WSearch.
            query_Service = "WSearch";

            try
            {
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                // WSearch: Start 2 with no DelayedAutostart value yields Value 2 through the inner
                // catch.
                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // WSearch with DelayedAutostart 1 gets Value 1.
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // WSearch with Start 3 gets Value 3.
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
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
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the WSearch element.
            writer_Xml.WriteEndElement();

            // Opens the WSService entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Windows Store Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\WSService.
            query_Service = "WSService";

            try
            {
                // WSService: a missing subkey gives null from GetValue and leads to Value 5.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // WSService with DelayedAutostart 0 gets Value 2.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        // Adds the WSService DelayedAutostart failure message to Log.
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // WSService with an unhandled Start number gets an empty Value.
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the WSService element.
            writer_Xml.WriteEndElement();

            // Opens the W32Time entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Windows Time Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\W32Time.
            query_Service = "W32Time";

            try
            {
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                // W32Time: Start 3 skips this branch and gets Value 3.
                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // W32Time with DelayedAutostart 1 gets Value 1.
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // W32Time with Start 3 gets Value 3.
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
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
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // W32Time gets Value 5 on a failed Start read.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the W32Time element.
            writer_Xml.WriteEndElement();

            // Opens the wuauserv entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Windows Update Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\wuauserv.
            query_Service = "wuauserv";

            try
            {
                // wuauserv: a DWORD Start passes the cast, and a QWORD or string Start leads to
                // Value 5.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // wuauserv with DelayedAutostart 0 gets Value 2.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // wuauserv with Start 4 gets Value 4.
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the wuauserv element.
            writer_Xml.WriteEndElement();

            // Opens the WlanSvc entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "WLAN AutoConfig Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\WlanSvc.
            query_Service = "WlanSvc";

            try
            {
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                // WlanSvc: Start 2 with DelayedAutostart 1 gives Value 1, and with
                // DelayedAutostart 0 gives Value 2.
                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // WlanSvc with DelayedAutostart 1 gets Value 1.
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        // Adds the WlanSvc DelayedAutostart failure message to Log.
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // WlanSvc with an unhandled Start number gets an empty Value.
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the WlanSvc element.
            writer_Xml.WriteEndElement();

            // Opens the workfolderssvc entry.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "Work Folders Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\workfolderssvc.
            query_Service = "workfolderssvc";

            try
            {
                // workfolderssvc: a missing Start value returns "" and fails the cast, leading to
                // Value 5.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // workfolderssvc with DelayedAutostart 0 gets Value 2.
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // workfolderssvc with Start 3 gets Value 3.
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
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
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // workfolderssvc gets Value 5 on a failed Start read.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Ends the workfolderssvc element.
            writer_Xml.WriteEndElement();

            // Opens the WwanSvc entry, the last one the method writes.
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Services");
            writer_Xml.WriteAttributeString("Name", "WWAN AutoConfig Service");
            // Gives HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\WwanSvc.
            query_Service = "WwanSvc";

            try
            {
                // WwanSvc: Start 2, 3 and 4 map to Values 1 or 2, 3 and 4; other numbers map to an
                // empty Value; a failed read maps to Value 5.
                nStart = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "Start", "");


                if (nStart == 2)
                {
                    try
                    {

                        nStartDelay = (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\WR8_System\ControlSet001\Services\" + query_Service + "", "DelayedAutostart", "");

                        if (nStartDelay == 1)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            // WwanSvc with DelayedAutostart 1 gets Value 1.
                            writer_Xml.WriteAttributeString("Value", "1");
                        }
                        else if (nStartDelay == 0)
                        {
                            writer_Xml.WriteAttributeString("Selected", "false");
                            writer_Xml.WriteAttributeString("Value", "2");
                        }
                    }
                    catch (Exception str_Exception3) // Service doesnt't have start mode delayed
                    {
                        writer_Xml.WriteAttributeString("Selected", "false");
                        writer_Xml.WriteAttributeString("Value", "2");
                        // Adds the WwanSvc DelayedAutostart failure message to Log.
                        Log += "" + str_Exception3.Message + "";
                    }
                }
                else if (nStart == 3)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "3");
                }
                else if (nStart == 4)
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    // WwanSvc with Start 4 gets Value 4.
                    writer_Xml.WriteAttributeString("Value", "4");
                }
                else
                {
                    writer_Xml.WriteAttributeString("Selected", "false");
                    writer_Xml.WriteAttributeString("Value", "");
                }
            }
            catch (Exception str_Exception2)
            {
                writer_Xml.WriteAttributeString("Selected", "OK");
                // WwanSvc gets Value 5 on a failed Start read.
                writer_Xml.WriteAttributeString("Value", "5");
                Log += "" + str_Exception2.Message + "";
            }
            // Closes the final element. After this, writer_Xml is back at the position it had on
            // entry, ready for whatever the caller writes next.
            writer_Xml.WriteEndElement();
        }
    }
}
