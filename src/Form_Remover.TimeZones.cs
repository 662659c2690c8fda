/*
 * Builds an XML catalogue of Windows time zones by reading each zone's display text from the
 * registry and writing it next to the zone's Id. The method checks a guard file, removes any
 * earlier catalogue and opens an XmlTextWriter. It writes a header of program, version and
 * timestamp, then picks a registry root: the mounted image's software tree or the running
 * system's. It walks a hard-coded list of zone Ids, one read-and-write block each, then closes and
 * hides the file. The form's fields Folder_Apps, Folder_Mount and File_Version supply the output
 * folder, the mount folder checked for offline mode and the version text.
 */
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
      // Starts as null so the catch block can tell whether the writer was ever created. If the
      // constructor itself throws, oWriter stays null and no Close is attempted on it.
      System.Xml.XmlTextWriter oWriter = default(System.Xml.XmlTextWriter);
      // sZoneId and sDisplay are reused by every zone block below, and each block overwrites both
      // before reading them. No value carries over from one zone to the next.
      string sZoneId;
      string sDisplay;
      // Holds the registry path of the parent Time Zones key. It is chosen once, before the first
      // zone, so every zone in one run is read from the same tree.
      string sKey;
      // These initial nulls matter only if an exception occurs before the first zone block. The
      // catch block reads neither variable.
      sZoneId = null;
      sDisplay = null;
      sKey = null;
      // Receives the caught exception. Its Message is the only detail shown to the user.
      System.Exception tEx = default(System.Exception);
      // Filled just before the Date element is written, so it records when the file was generated,
      // not when the method started.
      DateTime Timestamp;
      string errorMessage;
      errorMessage = null;
      tEx = null;
      
      // The path is relative, so File.Exists resolves it against the process's current working
      // directory, not Folder_Apps. If the file is not found there, the method does nothing and
      // shows no message.
      if ((System.IO.File.Exists("BelraTro.xml")))
      {
      	// Write Timezones lists
        if (System.IO.File.Exists(Folder_Apps + @"\TimeZones.xml"))
        {
          // The old catalogue is deleted first because the previous run left it Hidden. Opening an
          // existing hidden file for creation is refused by Windows with an
          // UnauthorizedAccessException. This delete sits before the try, so a failure here
          // propagates to the caller rather than reaching the catch below.
          System.IO.File.Delete(Folder_Apps + @"\TimeZones.xml");
        }
        // Everything from creating the writer to hiding the finished file is covered by one
        // handler. A failure at any zone therefore discards the whole file, not just that entry.
        try
        {
          // The writer creates the file itself. With Encoding.UTF8 it emits a byte order mark, and
          // WriteStartDocument names utf-8 in the XML declaration. A bad Folder_Apps path throws
          // here, and the catch runs with oWriter still null.
          oWriter = new System.Xml.XmlTextWriter(Folder_Apps + @"\TimeZones.xml", System.Text.Encoding.UTF8);
          // Indented output puts each element on its own line. This changes only whitespace, not
          // the structure an XML reader sees.
          oWriter.Formatting = System.Xml.Formatting.Indented;
          // The declaration must be the first output. Writing it after the comment or an element
          // would raise an InvalidOperationException from the writer.
          oWriter.WriteStartDocument();
          // Written as a comment node between the declaration and the root element, so XML readers
          // skip it when loading the data.
          oWriter.WriteComment("File generated with a WinReducer Software created by Velterix from www.winreducer.example");
          // Packages is the single root. Everything up to the end of the zone list nests inside
          // it, and it is closed implicitly by WriteEndDocument near the end.
          oWriter.WriteStartElement("Packages");
          // Each header element is opened, filled and closed before the next starts. This makes
          // WinReducer, Version and Date siblings under Packages rather than nested in one
          // another.
          oWriter.WriteStartElement("WinReducer");
          oWriter.WriteString("7.0");
          oWriter.WriteEndElement();
          oWriter.WriteStartElement("Version");
          // WriteString escapes characters such as < or & in the version text, so the field's
          // content cannot break the document structure.
          oWriter.WriteString(File_Version);
          oWriter.WriteEndElement();
          oWriter.WriteStartElement("Date");
          // DateTime.Now is local time. Combined with the culture-dependent ToString below, the
          // Date text depends on both the machine's time zone and its regional settings.
          Timestamp = DateTime.Now;
          // The parameterless ToString uses the current culture's short date and long time
          // patterns. Day/month order and 12- or 24-hour clock therefore vary between machines,
          // and anything parsing this back must use the same culture.
          oWriter.WriteString(Timestamp.ToString());
          oWriter.WriteEndElement();
          // TimeZones stays open for the whole list. Every Zone element written below becomes its
          // child until the matching WriteEndElement after the last block.
          oWriter.WriteStartElement("TimeZones");
          
          // The presence of a TEMP_Windows folder under Folder_Mount decides which registry tree
          // is read. Only that directory test is made; nothing here checks that the matching
          // registry key exists.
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
          
          // Each block below repeats four steps: set the Id, read Display, open a Zone element
          // with both attributes, close it. The Id serves as the registry subkey name and as the
          // Id attribute, so it must match the subkey spelling. Online, this first block reads
          // HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Time Zones\Afghanistan
          // Standard Time.
          sZoneId = @"Afghanistan Standard Time";
          // Registry.GetValue returns null when the subkey is missing, and the supplied default ""
          // when the subkey exists without a Display value. The string cast throws
          // InvalidCastException if Display holds a non-string type, which sends control to the
          // catch and discards the whole file.
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          // Wrapping the Id in empty strings leaves the literal unchanged, so the Id attribute
          // carries exactly the subkey name that was looked up.
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          // When the subkey is missing, sDisplay is null. In C#, @"" + null + @"" evaluates to "",
          // so the Zone is still written with Display="" instead of failing.
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          // Closing each Zone before the next WriteStartElement keeps all zones as siblings.
          // Without this call, each following zone would nest inside the previous one.
          oWriter.WriteEndElement();
          
          // Blocks run in source order, and the Zone elements appear in that same order; nothing
          // sorts them. To add a zone, copy a complete block to the desired position and change
          // only the Id literal.
          sZoneId = @"Alaskan Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Arab Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Arabian Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Arabic Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Argentina Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Atlantic Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          // Windows compares registry key names without regard to case, so the lookup matches
          // whatever case the subkey uses. The Id attribute keeps the exact casing written in this
          // literal.
          sZoneId = @"AUS Central Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"AUS Eastern Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Azerbaijan Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Azores Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Bahia Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          // A misspelled Id does not raise an error. It only produces an entry whose Display is
          // empty, so a new or edited Id should be checked against the registry.
          sZoneId = @"Bangladesh Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Cape Verde Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Canada Central Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Caucasus Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          // The period and space are part of the subkey name. Only the backslash added between
          // sKey and the Id separates registry path levels, so no escaping is needed.
          sZoneId = @"Cen. Australia Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Central America Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Central Asia Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Central Brazilian Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Central Europe Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Central European Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Central Pacific Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Central Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          // Parentheses are ordinary characters both in registry key names and in XML attribute
          // values, so this Id is looked up and written as it stands.
          sZoneId = @"Central Standard Time (Mexico)";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"China Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          // Each read is independent. A zone missing on one system empties only its own Display
          // and does not stop the remaining blocks.
          sZoneId = @"Dateline Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"E. Africa Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"E. Australia Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"E. Europe Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"E. South America Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Eastern Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Egypt Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          // Every block opens the registry path afresh through GetValue, so there is one key
          // lookup per zone and no key handle held across blocks.
          sZoneId = @"Ekaterinburg Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Fiji Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"FLE Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Georgian Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"GMT Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Greenland Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Greenwich Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"GTB Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Hawaiian Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"India Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          // Whatever text the registry holds for Display, WriteAttributeString escapes quotes,
          // ampersands and angle brackets, so the file stays well-formed.
          sZoneId = @"Iran Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Israel Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Jordan Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Kaliningrad Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Kamchatka Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Korea Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Libya Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Magadan Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Mauritius Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          // The hyphen is part of the subkey name and is written verbatim into the Id attribute.
          sZoneId = @"Mid-Atlantic Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Middle East Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Montevideo Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Morocco Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Mountain Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Mountain Standard Time (Mexico)";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Myanmar Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"N. Central Asia Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Namibia Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Nepal Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          // Listing the same Id twice would simply produce two identical Zone elements. Nothing
          // here checks for duplicates, and XML does not forbid repeated sibling elements.
          sZoneId = @"New Zealand Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Newfoundland Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"North Asia East Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"North Asia Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Pacific SA Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Pacific Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Pacific Standard Time (Mexico)";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Pakistan Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Paraguay Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Romance Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Russian Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"SA Eastern Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"SA Pacific Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"SA Western Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          // If any block throws, for example because the process may not read the key, the file
          // has been written only up to the preceding zone. The catch then closes the writer and
          // deletes the file.
          sZoneId = @"Samoa Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"SE Asia Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Singapore Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"South Africa Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Sri Lanka Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Syria Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Taipei Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Tasmania Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Tokyo Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Tonga Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Turkey Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          // Only values named exactly Display are read. Any other values under a zone's subkey
          // never reach the output.
          sZoneId = @"Ulaanbaatar Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"US Eastern Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"US Mountain Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Venezuela Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"Vladivostok Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"W. Australia Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"W. Central Africa Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"W. Europe Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"West Asia Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          sZoneId = @"West Pacific Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          // After this last block, the writer still has TimeZones and Packages open, and the
          // closing calls below end them in that order.
          sZoneId = @"Yakutsk Standard Time";
          sDisplay = (string)Microsoft.Win32.Registry.GetValue(@"" + sKey + @"\" + sZoneId, "" + "Display" + "", "");
          oWriter.WriteStartElement("Zone");
          oWriter.WriteAttributeString("Id", @"" + sZoneId + @"");
          oWriter.WriteAttributeString("Display", @"" + sDisplay + @"");
          oWriter.WriteEndElement();
          
          
          // Closes TimeZones, the innermost open element. Skipping it would not break the file,
          // because WriteEndDocument closes it too, but it keeps the nesting explicit.
          oWriter.WriteEndElement();
          // WriteEndDocument closes every element still open, here Packages. After this call the
          // writer accepts no further writes.
          oWriter.WriteEndDocument();
          // Pushes any buffered output to the file stream. Nothing may be written between here and
          // Close, which also flushes.
          oWriter.Flush();
          // Closes the writer and its underlying file stream, releasing the handle before the
          // file's attributes are changed.
          oWriter.Close();
          // The Hidden attribute set here is why the next run must delete the file before the
          // writer can recreate it.
          System.IO.File.SetAttributes(Folder_Apps + @"\TimeZones.xml", System.IO.FileAttributes.Hidden);
        }
        catch (System.Exception excep)
        {
          // From here on, only the exception's Message is used, both for the user and for nothing
          // else in this method.
          tEx = excep;
          errorMessage = "" + tEx.Message + "";
          // oWriter is null only when the constructor threw. Otherwise the writer is closed first,
          // because Windows refuses to delete a file while the writer's stream still holds it
          // open.
          if (oWriter != null)
          {
            oWriter.Close();
          }
          // Any file found here was created during this run, since the earlier one was deleted
          // before the try. Removing it leaves no partially written catalogue behind.
          if (System.IO.File.Exists(Folder_Apps + @"\TimeZones.xml"))
          {
            System.IO.File.Delete(Folder_Apps + @"\TimeZones.xml");
          }
          // MessageBox.Show is modal, so the form's Close below runs only after the user dismisses
          // the message.
          System.Windows.Forms.MessageBox.Show(@"" + tEx.Message + @"");
          // Closes this form after the failure. The exception is not rethrown, so the caller
          // returns normally without learning that the file was not produced.
          Close();
        }
      }
    }
  }
}
