using System;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.IO;
using Microsoft.Win32;

namespace BelraTro
{
	public partial class Form_Remover : System.Windows.Forms.Form
	{
    /// <summary>
    /// Writes a hidden TimeZones.xml into Folder_Apps with one Zone element per entry in a fixed
    /// list of 98 Windows time zone Ids. Each element pairs the Id with the Display text read from
    /// the registry. Nothing is written unless BelraTro.xml exists. Any exception deletes the
    /// file, shows the message and closes this form.
    /// </summary>
    private void WinReducer_TimeZones()
    {
      System.Xml.XmlTextWriter oWriter = default(System.Xml.XmlTextWriter);
      string sMatch;
      string sValue;
      string sKey;
      sMatch = null;
      sValue = null;
      sKey = null;
      System.Exception tEx = default(System.Exception);
      DateTime Timestamp;
      string sException;
      sException = null;
      tEx = null;
      
      // The path is relative, so it resolves against the process's current directory, not
      // Folder_Apps. If the current directory changes, this check can fail and the whole method
      // silently does nothing.
      if ((System.IO.File.Exists("BelraTro.xml")))
      {
      	// Write Timezones lists
        if (System.IO.File.Exists(Folder_Apps + @"\TimeZones.xml"))
        {
          System.IO.File.Delete(Folder_Apps + @"\TimeZones.xml");
        }
        try
        {
          // This creates the file, so from here on the catch block may find a file to delete.
          // Encoding.UTF8 emits a byte order mark, and WriteStartDocument writes a declaration
          // naming utf-8.
          oWriter = new System.Xml.XmlTextWriter(Folder_Apps + @"\TimeZones.xml", System.Text.Encoding.UTF8);
          // Indented output puts each Zone on its own line. Readers that parse the XML are
          // unaffected by the whitespace.
          oWriter.Formatting = System.Xml.Formatting.Indented;
          oWriter.WriteStartDocument();
          // A comment is allowed before the root element, so it does not change the document
          // structure that readers see.
          oWriter.WriteComment("File generated with a WinReducer Software created by Velterix from www.winreducer.example");
          // Packages is the root. It holds three header elements (WinReducer, Version, Date) and
          // then the TimeZones list, in that order.
          oWriter.WriteStartElement("Packages");
          oWriter.WriteStartElement("WinReducer");
          // This is a fixed literal, independent of File_Version, which is written separately
          // below.
          oWriter.WriteString("7.0");
          oWriter.WriteEndElement();
          oWriter.WriteStartElement("Version");
          oWriter.WriteString(File_Version);
          oWriter.WriteEndElement();
          oWriter.WriteStartElement("Date");
          // This is local time, and ToString() with no format uses the current culture. The same
          // moment therefore reads differently on machines with different regional settings, and
          // anything parsing Date must use a matching culture.
          Timestamp = DateTime.Now;
          oWriter.WriteString(Timestamp.ToString());
          oWriter.WriteEndElement();
          oWriter.WriteStartElement("TimeZones");
          
          // Offline mode is chosen only when a TEMP_Windows folder exists under Folder_Mount. The
          // key then points at a WR8_Software branch of HKEY_LOCAL_MACHINE, which must already
          // hold the image's hive when this runs. Otherwise every lookup below finds nothing.
          if ((System.IO.Directory.Exists(Folder_Mount + @"\TEMP_Windows")))
          {
            // Offline mode
            sKey = @"HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows NT\CurrentVersion\Time Zones";
          }
          else
          {
            // Online mode
            sKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Time Zones";
          }
          
          // Each block below follows the same four steps. Set the Id, read that Id's Display value
          // from the chosen key, write a self-closing Zone element, and close it. To add a zone,
          // copy a whole block and change only the Id string. The Id must match the registry
          // subkey name exactly, including case, spaces, periods and parentheses.
          sMatch = @"Afghanistan Standard Time";
          // Worked path in offline mode: HKEY_LOCAL_MACHINE\WR8_Software\Microsoft\Windows
          // NT\CurrentVersion\Time Zones\Afghanistan Standard Time, value Display.
          // Registry.GetValue returns null when the subkey is missing, and the "" default when the
          // subkey exists but has no Display value. A value that is not a string, such as a DWORD
          // or a multi-string array, makes the cast throw. That sends control to the catch block
          // and discards the whole file.
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          // Concatenating with empty strings leaves the Id unchanged. XmlTextWriter escapes any
          // characters that are special in attribute values.
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          // Concatenation turns a null from a missing subkey into an empty string. A zone missing
          // from the registry therefore still gets a Zone element, with Display="".
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          // The element has only attributes, so it is written in the self-closing form <Zone
          // Id="..." Display="..." />.
          oWriter.WriteEndElement();
          
          sMatch = @"Alaskan Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Arab Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Arabian Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Arabic Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Argentina Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Atlantic Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          // The list is ordered alphabetically ignoring case, so Atlantic comes before AUS here.
          // An ordinal, case-sensitive sort would put AUS first.
          sMatch = @"AUS Central Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"AUS Eastern Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Azerbaijan Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Azores Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Bahia Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Bangladesh Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          // This entry sits before Canada Central although "Cape" sorts after "Can". File order
          // follows these blocks, not the alphabet, so readers should not assume sorted input.
          sMatch = @"Cape Verde Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Canada Central Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Caucasus Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Cen. Australia Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Central America Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Central Asia Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Central Brazilian Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Central Europe Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Central European Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Central Pacific Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Central Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          // Here the parenthesized suffix is part of the subkey name. Central Standard Time and
          // Central Standard Time (Mexico) are two separate keys and two separate Zone elements.
          sMatch = @"Central Standard Time (Mexico)";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"China Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Dateline Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"E. Africa Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"E. Australia Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"E. Europe Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"E. South America Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Eastern Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Egypt Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Ekaterinburg Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Fiji Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          // Abbreviated Ids such as FLE, GTB, SA and SE are the literal subkey names and must be
          // kept exactly as written.
          sMatch = @"FLE Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Georgian Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"GMT Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Greenland Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Greenwich Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"GTB Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Hawaiian Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"India Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Iran Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Israel Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Jordan Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Kaliningrad Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Kamchatka Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Korea Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Libya Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Magadan Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Mauritius Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          // Mid-Atlantic sorts before Middle East because the hyphen sorts before the letter d.
          sMatch = @"Mid-Atlantic Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Middle East Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Montevideo Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Morocco Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Mountain Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Mountain Standard Time (Mexico)";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Myanmar Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          // N. Central Asia sorts before Namibia because the period sorts before the letter a. The
          // same rule puts New Zealand before Newfoundland, since a space sorts before f.
          sMatch = @"N. Central Asia Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Namibia Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Nepal Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"New Zealand Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Newfoundland Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"North Asia East Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"North Asia Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Pacific SA Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Pacific Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Pacific Standard Time (Mexico)";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Pakistan Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Paraguay Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Romance Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Russian Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"SA Eastern Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"SA Pacific Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"SA Western Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Samoa Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"SE Asia Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Singapore Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"South Africa Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Sri Lanka Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Syria Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Taipei Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Tasmania Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Tokyo Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Tonga Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Turkey Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Ulaanbaatar Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"US Eastern Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"US Mountain Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Venezuela Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"Vladivostok Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"W. Australia Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"W. Central Africa Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"W. Europe Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"West Asia Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          sMatch = @"West Pacific Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          // This is the last of the 98 Zone blocks. Time zone keys present in the registry but
          // absent from this list are never written, so the output covers only these Ids.
          sMatch = @"Yakutsk Standard Time";
          sValue = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sMatch, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sMatch + @"");
          oWriter.WriteAttributeString("Display", @"" + sValue + @"");
          oWriter.WriteEndElement();
          
          
          // Closes TimeZones. WriteEndDocument then closes the still-open Packages root, so both
          // end tags are present.
          oWriter.WriteEndElement();
          oWriter.WriteEndDocument();
          // Flush pushes buffered output to the file, and Close releases the handle. Both happen
          // before the attribute change, so a Hidden file on disk was fully written.
          oWriter.Flush();
          oWriter.Close();
          // Hidden is set only on the success path. A file left by a failed run is deleted in the
          // catch block instead, so a hidden TimeZones.xml always comes from a run that reached
          // this line.
          System.IO.File.SetAttributes(Folder_Apps + @"\TimeZones.xml", System.IO.FileAttributes.Hidden);
        }
        catch (System.Exception excep)
        {
          // Any exception from the writer, the registry reads or the casts lands here, wherever it
          // occurred in the list. The file is always incomplete at that point, so it is discarded
          // rather than kept partly written.
          tEx = excep;
          sException = "" + tEx.Message + "";
          if (oWriter != null)
          {
            oWriter.Close();
          }
          if (System.IO.File.Exists(Folder_Apps + @"\TimeZones.xml"))
          {
            // The partly written file is removed so that no truncated document lacking its end
            // tags is left behind for readers to parse.
            System.IO.File.Delete(Folder_Apps + @"\TimeZones.xml");
          }
          // Only the exception message is shown, with no stack or zone Id. Which zone failed
          // cannot be told from this dialog.
          System.Windows.Forms.MessageBox.Show(@"" + tEx.Message + @"");
          // Closes this form after the user dismisses the message, so a failed write ends the
          // form's work instead of continuing without a time zone list.
          Close();
        }
      }
    }
  }
}
