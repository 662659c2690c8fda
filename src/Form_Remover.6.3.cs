/*
 * Serves the Appearance panel of the remover form with three file pickers and a set of hover and
 * leave handlers that fill the two help labels. Each picker opens a dialog in the process's
 * working directory, limits the choice to one file name or extension, and copies the chosen full
 * path into its text box only when the user confirms. Each MouseHover handler re-reads the
 * language XML named by File_Language, looks for a Tips element whose first attribute equals a
 * fixed key, and writes that element's second and third attributes into Informations and
 * Informations_Text. If no tip matches, the handler falls back to the Remover element whose first
 * attribute is named "Informations". Each MouseLeave handler re-reads the same file and restores
 * that Remover element's default text. The handlers share only File_Language and the two labels,
 * so the labels show whatever the most recent event wrote.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace BelraTro

{
  public partial class Form_Remover : Form
  {
    /// <summary>
    /// Picks imageres.dll; because the filter pattern is a literal file name rather than a
    /// wildcard, the dialog lists only files with exactly that name in the folder being browsed.
    /// </summary>
    private void Remover_Panel_Appearance_FileReplacer_Imageres_Open_Click(object sender, EventArgs e)
    {
      OpenFileDialog Dialog = new OpenFileDialog();
      // The working directory can differ from the executable's folder when the program is started
      // from elsewhere, so the dialog may open in an unexpected place.
      Dialog.InitialDirectory = Directory.GetCurrentDirectory(); ;
      // Filter strings use "label|pattern"; here the label is what the user sees and the pattern
      // restricts the listing.
      Dialog.Filter = "Imageres|imageres.dll";
      // Cancel or closing the dialog leaves the text box holding its earlier path; FileName is the
      // full path, and the empty-string concatenation leaves it unchanged.
      if (Dialog.ShowDialog() == DialogResult.OK) { Remover_Panel_Appearance_FileReplacer_Imageres_Text.Text = "" + Dialog.FileName + ""; }
    }

    /// <summary>
    /// Same flow as the imageres picker, but it accepts only Shell32.dll and fills the Shell32 text
    /// box.
    /// </summary>
    private void Remover_Panel_Appearance_FileReplacer_Shell32_Open_Click(object sender, EventArgs e)
    {
      OpenFileDialog Dialog = new OpenFileDialog();
      Dialog.InitialDirectory = Directory.GetCurrentDirectory(); ;
      // A literal name again, so a renamed copy of the library will not show in the list.
      Dialog.Filter = "Shell32|Shell32.dll";
      if (Dialog.ShowDialog() == DialogResult.OK) { Remover_Panel_Appearance_FileReplacer_Shell32_Text.Text = "" + Dialog.FileName + ""; }
    }

    /// <summary>
    /// Unlike the two library pickers, the wildcard here admits any file ending in .theme.
    /// </summary>
    private void Remover_Panel_Appearance_WindowsTheme_Open_Click(object sender, EventArgs e)
    {
      OpenFileDialog Dialog = new OpenFileDialog();
      Dialog.InitialDirectory = Directory.GetCurrentDirectory(); ;
      Dialog.Filter = "THEME|*.theme";
      // The path is written only on OK, so an earlier choice survives a cancelled dialog.
      if (Dialog.ShowDialog() == DialogResult.OK) { Remover_Panel_Appearance_WindowsTheme_Text.Text = "" + Dialog.FileName + ""; }
    }

    /// <summary>
    /// Shows the help text for theme support by matching the first attribute's value, not its name.
    /// For example, &lt;Tips k="Activate Theme Support" t="Title" d="Body"/&gt; sets Informations
    /// to "Title" and Informations_Text to "Body"; only attribute order matters.
    /// </summary>
    private void Remover_Panel_Appearance_ActivateThemeSupport_MouseHover(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList Language_Tip = null;
      string LanguageFound = null;
      LanguageFound = "0";
      Document = new XmlDocument();
      // With no resolver, the parser fetches no external DTD or entity that the language file may
      // reference.
      Document.XmlResolver = null;
      // The file is parsed again on every hover; a missing or malformed file throws here, and
      // nothing in this handler catches the exception.
      Document.Load("" + File_Language + "");
      // GetElementsByTagName finds Tips elements at any depth, in document order.
      Language_Tip = Document.GetElementsByTagName("Tips");
      // The loop never breaks, so if two Tips elements share the key, the later one's text is what
      // remains in the labels.
      for (int i = 0; i < Language_Tip.Count; i++)
      {
        // Item(0) returns null for an element without attributes, and reading InnerText then
        // throws a NullReferenceException, so every Tips element needs at least one attribute. A
        // match also needs attributes 1 and 2.
        if (Language_Tip.Item(i).Attributes.Item(0).InnerText == "Activate Theme Support")
        {
          Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(1).InnerText + "";
          Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(2).InnerText + "";
          // The flag is a string, "0" or "1", and is tested only by the equality check below.
          LanguageFound = "1";
        }
      }
      // Runs only when no Tips element matched, so the labels still get a header and body instead
      // of keeping stale text.
      if (LanguageFound == "0")
      {
        Language_Tip = Document.GetElementsByTagName("Remover");
        for (int i = 0; i < Language_Tip.Count; i++)
        {
          // Here the test is on the attribute's name, not its value, so the Remover element
          // qualifies when its first attribute is called Informations.
          if (Language_Tip.Item(i).Attributes.Item(0).Name == "Informations")
          {
            // The header comes from the value of that same first attribute.
            Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(0).InnerText + "";
            // The body comes from the third attribute, whereas the MouseLeave handlers read the
            // second, so this fallback needs a Remover element with at least three attributes.
            Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(2).InnerText + "";
          }
        }
      }
    }

    /// <summary>
    /// Restores the panel's default help when the pointer leaves. For example, &lt;Remover
    /// Informations="Info" a="Default" b="Other"/&gt; sets Informations to "Info" and
    /// Informations_Text to "Default".
    /// </summary>
    private void Remover_Panel_Appearance_ActivateThemeSupport_MouseLeave(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList Language_Tip = null;
      Document = new XmlDocument();
      Document.XmlResolver = null;
      Document.Load("" + File_Language + "");
      // Every Remover element is checked, so the last one whose first attribute is named
      // Informations decides the restored text.
      Language_Tip = Document.GetElementsByTagName("Remover");
      for (int i = 0; i < Language_Tip.Count; i++)
      {
        if (Language_Tip.Item(i).Attributes.Item(0).Name == "Informations")
        {
          Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(0).InnerText + "";
          // The second attribute is the default body, unlike the hover fallback, which takes the
          // third.
          Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(1).InnerText + "";
        }
      }
    }



    /// <summary>
    /// Same lookup as the theme-support hover with the key "Background - Boot"; the match is exact
    /// and case-sensitive, spaces around the hyphen included.
    /// </summary>
    private void Remover_Panel_Appearance_BackgroundBoot_MouseHover(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList Language_Tip = null;
      string LanguageFound = null;
      LanguageFound = "0";
      Document = new XmlDocument();
      Document.XmlResolver = null;
      Document.Load("" + File_Language + "");
      Language_Tip = Document.GetElementsByTagName("Tips");
      for (int i = 0; i < Language_Tip.Count; i++)
      {
        // Equality, not a prefix test: a tip keyed "Background - Boot Window" does not match here,
        // so the two boot entries stay separate.
        if (Language_Tip.Item(i).Attributes.Item(0).InnerText == "Background - Boot")
        {
          Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(1).InnerText + "";
          Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(2).InnerText + "";
          LanguageFound = "1";
        }
      }
      // No boot tip in the language file means the Remover fallback text is shown.
      if (LanguageFound == "0")
      {
        Language_Tip = Document.GetElementsByTagName("Remover");
        for (int i = 0; i < Language_Tip.Count; i++)
        {
          if (Language_Tip.Item(i).Attributes.Item(0).Name == "Informations")
          {
            Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(0).InnerText + "";
            Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(2).InnerText + "";
          }
        }
      }
    }

    /// <summary>
    /// Restores the same default text as every other leave handler in this file, so leaving any
    /// control resets the labels identically.
    /// </summary>
    private void Remover_Panel_Appearance_BackgroundBoot_MouseLeave(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList Language_Tip = null;
      Document = new XmlDocument();
      Document.XmlResolver = null;
      Document.Load("" + File_Language + "");
      Language_Tip = Document.GetElementsByTagName("Remover");
      for (int i = 0; i < Language_Tip.Count; i++)
      {
        if (Language_Tip.Item(i).Attributes.Item(0).Name == "Informations")
        {
          Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(0).InnerText + "";
          Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(1).InnerText + "";
        }
      }
    }

    /// <summary>
    /// Hover help for the boot-window background, keyed "Background - Boot Window".
    /// </summary>
    private void Remover_Panel_Appearance_BackgroundBootWindow_MouseHover(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList Language_Tip = null;
      string LanguageFound = null;
      LanguageFound = "0";
      Document = new XmlDocument();
      Document.XmlResolver = null;
      Document.Load("" + File_Language + "");
      Language_Tip = Document.GetElementsByTagName("Tips");
      for (int i = 0; i < Language_Tip.Count; i++)
      {
        // The key contains "Background - Boot" but fails the plain boot check, because that check
        // compares whole strings.
        if (Language_Tip.Item(i).Attributes.Item(0).InnerText == "Background - Boot Window")
        {
          Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(1).InnerText + "";
          Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(2).InnerText + "";
          LanguageFound = "1";
        }
      }
      // Fallback reads the third attribute of the Remover element, as in the other hover handlers.
      if (LanguageFound == "0")
      {
        Language_Tip = Document.GetElementsByTagName("Remover");
        for (int i = 0; i < Language_Tip.Count; i++)
        {
          if (Language_Tip.Item(i).Attributes.Item(0).Name == "Informations")
          {
            Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(0).InnerText + "";
            Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(2).InnerText + "";
          }
        }
      }
    }

    /// <summary>
    /// Puts the default Remover header and second attribute back after the boot-window help.
    /// </summary>
    private void Remover_Panel_Appearance_BackgroundBootWindow_MouseLeave(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList Language_Tip = null;
      Document = new XmlDocument();
      Document.XmlResolver = null;
      Document.Load("" + File_Language + "");
      Language_Tip = Document.GetElementsByTagName("Remover");
      for (int i = 0; i < Language_Tip.Count; i++)
      {
        if (Language_Tip.Item(i).Attributes.Item(0).Name == "Informations")
        {
          Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(0).InnerText + "";
          Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(1).InnerText + "";
        }
      }
    }

    /// <summary>
    /// Hover help for the lock screen background, keyed "Background - Lockscreen"; the key is
    /// written as one word, so a tip spelled "Lock screen" would not match.
    /// </summary>
    private void Remover_Panel_Appearance_BackgroundLockscreen_MouseHover(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList Language_Tip = null;
      string LanguageFound = null;
      LanguageFound = "0";
      Document = new XmlDocument();
      Document.XmlResolver = null;
      Document.Load("" + File_Language + "");
      Language_Tip = Document.GetElementsByTagName("Tips");
      for (int i = 0; i < Language_Tip.Count; i++)
      {
        // Attributes 1 and 2 of the matching element become the header and the body.
        if (Language_Tip.Item(i).Attributes.Item(0).InnerText == "Background - Lockscreen")
        {
          Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(1).InnerText + "";
          Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(2).InnerText + "";
          LanguageFound = "1";
        }
      }
      // Reached only when the loop above set no match.
      if (LanguageFound == "0")
      {
        Language_Tip = Document.GetElementsByTagName("Remover");
        for (int i = 0; i < Language_Tip.Count; i++)
        {
          if (Language_Tip.Item(i).Attributes.Item(0).Name == "Informations")
          {
            Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(0).InnerText + "";
            Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(2).InnerText + "";
          }
        }
      }
    }

    /// <summary>
    /// Leave handler: re-reads the file and restores the default header and body.
    /// </summary>
    private void Remover_Panel_Appearance_BackgroundLockscreen_MouseLeave(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList Language_Tip = null;
      Document = new XmlDocument();
      Document.XmlResolver = null;
      Document.Load("" + File_Language + "");
      Language_Tip = Document.GetElementsByTagName("Remover");
      for (int i = 0; i < Language_Tip.Count; i++)
      {
        if (Language_Tip.Item(i).Attributes.Item(0).Name == "Informations")
        {
          Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(0).InnerText + "";
          Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(1).InnerText + "";
        }
      }
    }

    /// <summary>
    /// Hover help for the logo background, keyed "Background - Logo".
    /// </summary>
    private void Remover_Panel_Appearance_BackgroundLogo_MouseHover(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList Language_Tip = null;
      string LanguageFound = null;
      LanguageFound = "0";
      Document = new XmlDocument();
      Document.XmlResolver = null;
      Document.Load("" + File_Language + "");
      Language_Tip = Document.GetElementsByTagName("Tips");
      for (int i = 0; i < Language_Tip.Count; i++)
      {
        // Matching is on attribute position 0, whatever that attribute is named in the language
        // file.
        if (Language_Tip.Item(i).Attributes.Item(0).InnerText == "Background - Logo")
        {
          Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(1).InnerText + "";
          Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(2).InnerText + "";
          LanguageFound = "1";
        }
      }
      // The fallback shows the Remover element's first and third attribute values.
      if (LanguageFound == "0")
      {
        Language_Tip = Document.GetElementsByTagName("Remover");
        for (int i = 0; i < Language_Tip.Count; i++)
        {
          if (Language_Tip.Item(i).Attributes.Item(0).Name == "Informations")
          {
            Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(0).InnerText + "";
            Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(2).InnerText + "";
          }
        }
      }
    }

    /// <summary>
    /// Resets the labels to the Remover defaults; if the file changed since the hover, the new
    /// contents are shown.
    /// </summary>
    private void Remover_Panel_Appearance_BackgroundLogo_MouseLeave(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList Language_Tip = null;
      Document = new XmlDocument();
      Document.XmlResolver = null;
      Document.Load("" + File_Language + "");
      Language_Tip = Document.GetElementsByTagName("Remover");
      for (int i = 0; i < Language_Tip.Count; i++)
      {
        if (Language_Tip.Item(i).Attributes.Item(0).Name == "Informations")
        {
          Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(0).InnerText + "";
          Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(1).InnerText + "";
        }
      }
    }

    /// <summary>
    /// Hover help for the picture-password background, keyed "Background - Picture Password".
    /// </summary>
    private void Remover_Panel_Appearance_BackgroundPicturePassword_MouseHover(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList Language_Tip = null;
      string LanguageFound = null;
      LanguageFound = "0";
      Document = new XmlDocument();
      Document.XmlResolver = null;
      Document.Load("" + File_Language + "");
      Language_Tip = Document.GetElementsByTagName("Tips");
      for (int i = 0; i < Language_Tip.Count; i++)
      {
        // If several entries share this key, the later one in document order wins, since the loop
        // continues after a match.
        if (Language_Tip.Item(i).Attributes.Item(0).InnerText == "Background - Picture Password")
        {
          Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(1).InnerText + "";
          Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(2).InnerText + "";
          LanguageFound = "1";
        }
      }
      // With no matching tip, the Remover fallback fills both labels.
      if (LanguageFound == "0")
      {
        Language_Tip = Document.GetElementsByTagName("Remover");
        for (int i = 0; i < Language_Tip.Count; i++)
        {
          if (Language_Tip.Item(i).Attributes.Item(0).Name == "Informations")
          {
            Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(0).InnerText + "";
            Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(2).InnerText + "";
          }
        }
      }
    }

    /// <summary>
    /// Restores the Remover header and its second attribute as the body.
    /// </summary>
    private void Remover_Panel_Appearance_BackgroundPicturePassword_MouseLeave(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList Language_Tip = null;
      Document = new XmlDocument();
      Document.XmlResolver = null;
      Document.Load("" + File_Language + "");
      Language_Tip = Document.GetElementsByTagName("Remover");
      for (int i = 0; i < Language_Tip.Count; i++)
      {
        if (Language_Tip.Item(i).Attributes.Item(0).Name == "Informations")
        {
          Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(0).InnerText + "";
          Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(1).InnerText + "";
        }
      }
    }

    /// <summary>
    /// Hover help for the wallpaper background, keyed "Background - Wallpaper".
    /// </summary>
    private void Remover_Panel_Appearance_BackgroundWallpaper_MouseHover(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList Language_Tip = null;
      string LanguageFound = null;
      LanguageFound = "0";
      Document = new XmlDocument();
      Document.XmlResolver = null;
      Document.Load("" + File_Language + "");
      Language_Tip = Document.GetElementsByTagName("Tips");
      for (int i = 0; i < Language_Tip.Count; i++)
      {
        // The key must match the value stored in the first attribute exactly.
        if (Language_Tip.Item(i).Attributes.Item(0).InnerText == "Background - Wallpaper")
        {
          Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(1).InnerText + "";
          Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(2).InnerText + "";
          LanguageFound = "1";
        }
      }
      // Fallback path, identical to the other background hovers.
      if (LanguageFound == "0")
      {
        Language_Tip = Document.GetElementsByTagName("Remover");
        for (int i = 0; i < Language_Tip.Count; i++)
        {
          if (Language_Tip.Item(i).Attributes.Item(0).Name == "Informations")
          {
            Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(0).InnerText + "";
            Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(2).InnerText + "";
          }
        }
      }
    }

    /// <summary>
    /// Leave handler for the wallpaper control; reloads the file rather than caching the earlier
    /// parse.
    /// </summary>
    private void Remover_Panel_Appearance_BackgroundWallpaper_MouseLeave(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList Language_Tip = null;
      Document = new XmlDocument();
      Document.XmlResolver = null;
      Document.Load("" + File_Language + "");
      Language_Tip = Document.GetElementsByTagName("Remover");
      for (int i = 0; i < Language_Tip.Count; i++)
      {
        if (Language_Tip.Item(i).Attributes.Item(0).Name == "Informations")
        {
          Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(0).InnerText + "";
          Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(1).InnerText + "";
        }
      }
    }

    /// <summary>
    /// Hover help for the arrow cursor, keyed "Cursor - Arrow"; the cursor keys share the "Cursor -
    /// " prefix, but each handler compares the whole string.
    /// </summary>
    private void Remover_Panel_Appearance_MouseArrow_MouseHover(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList Language_Tip = null;
      string LanguageFound = null;
      LanguageFound = "0";
      Document = new XmlDocument();
      Document.XmlResolver = null;
      Document.Load("" + File_Language + "");
      Language_Tip = Document.GetElementsByTagName("Tips");
      for (int i = 0; i < Language_Tip.Count; i++)
      {
        // A tip whose attribute order differs, with the key not first, is never matched.
        if (Language_Tip.Item(i).Attributes.Item(0).InnerText == "Cursor - Arrow")
        {
          Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(1).InnerText + "";
          Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(2).InnerText + "";
          LanguageFound = "1";
        }
      }
      // No arrow tip leads to the Remover fallback.
      if (LanguageFound == "0")
      {
        Language_Tip = Document.GetElementsByTagName("Remover");
        for (int i = 0; i < Language_Tip.Count; i++)
        {
          if (Language_Tip.Item(i).Attributes.Item(0).Name == "Informations")
          {
            Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(0).InnerText + "";
            Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(2).InnerText + "";
          }
        }
      }
    }

    /// <summary>
    /// Restores the default help after the arrow-cursor control.
    /// </summary>
    private void Remover_Panel_Appearance_MouseArrow_MouseLeave(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList Language_Tip = null;
      Document = new XmlDocument();
      Document.XmlResolver = null;
      Document.Load("" + File_Language + "");
      Language_Tip = Document.GetElementsByTagName("Remover");
      for (int i = 0; i < Language_Tip.Count; i++)
      {
        if (Language_Tip.Item(i).Attributes.Item(0).Name == "Informations")
        {
          Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(0).InnerText + "";
          Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(1).InnerText + "";
        }
      }
    }

    /// <summary>
    /// Hover help for the busy cursor, keyed "Cursor - Busy".
    /// </summary>
    private void Remover_Panel_Appearance_MouseBusy_MouseHover(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList Language_Tip = null;
      string LanguageFound = null;
      LanguageFound = "0";
      Document = new XmlDocument();
      Document.XmlResolver = null;
      Document.Load("" + File_Language + "");
      Language_Tip = Document.GetElementsByTagName("Tips");
      for (int i = 0; i < Language_Tip.Count; i++)
      {
        // Whole-string, case-sensitive comparison, as in every hover handler here.
        if (Language_Tip.Item(i).Attributes.Item(0).InnerText == "Cursor - Busy")
        {
          Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(1).InnerText + "";
          Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(2).InnerText + "";
          LanguageFound = "1";
        }
      }
      // Fallback when the busy tip is absent.
      if (LanguageFound == "0")
      {
        Language_Tip = Document.GetElementsByTagName("Remover");
        for (int i = 0; i < Language_Tip.Count; i++)
        {
          if (Language_Tip.Item(i).Attributes.Item(0).Name == "Informations")
          {
            Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(0).InnerText + "";
            Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(2).InnerText + "";
          }
        }
      }
    }

    /// <summary>
    /// Restores the default Remover header and second attribute as the body.
    /// </summary>
    private void Remover_Panel_Appearance_MouseBusy_MouseLeave(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList Language_Tip = null;
      Document = new XmlDocument();
      Document.XmlResolver = null;
      Document.Load("" + File_Language + "");
      Language_Tip = Document.GetElementsByTagName("Remover");
      for (int i = 0; i < Language_Tip.Count; i++)
      {
        if (Language_Tip.Item(i).Attributes.Item(0).Name == "Informations")
        {
          Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(0).InnerText + "";
          Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(1).InnerText + "";
        }
      }
    }

    /// <summary>
    /// Hover help for the cross cursor, keyed "Cursor - Cross".
    /// </summary>
    private void Remover_Panel_Appearance_MouseCross_MouseHover(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList Language_Tip = null;
      string LanguageFound = null;
      LanguageFound = "0";
      Document = new XmlDocument();
      Document.XmlResolver = null;
      Document.Load("" + File_Language + "");
      Language_Tip = Document.GetElementsByTagName("Tips");
      for (int i = 0; i < Language_Tip.Count; i++)
      {
        // The labels take attributes 1 and 2 only when this key matches.
        if (Language_Tip.Item(i).Attributes.Item(0).InnerText == "Cursor - Cross")
        {
          Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(1).InnerText + "";
          Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(2).InnerText + "";
          LanguageFound = "1";
        }
      }
      // Fallback uses the first and third attributes of the Remover element.
      if (LanguageFound == "0")
      {
        Language_Tip = Document.GetElementsByTagName("Remover");
        for (int i = 0; i < Language_Tip.Count; i++)
        {
          if (Language_Tip.Item(i).Attributes.Item(0).Name == "Informations")
          {
            Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(0).InnerText + "";
            Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(2).InnerText + "";
          }
        }
      }
    }

    /// <summary>
    /// Leave handler for the cross cursor; it resets the labels like the others.
    /// </summary>
    private void Remover_Panel_Appearance_MouseCross_MouseLeave(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList Language_Tip = null;
      Document = new XmlDocument();
      Document.XmlResolver = null;
      Document.Load("" + File_Language + "");
      Language_Tip = Document.GetElementsByTagName("Remover");
      for (int i = 0; i < Language_Tip.Count; i++)
      {
        if (Language_Tip.Item(i).Attributes.Item(0).Name == "Informations")
        {
          Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(0).InnerText + "";
          Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(1).InnerText + "";
        }
      }
    }

    /// <summary>
    /// Hover help for the help cursor, keyed "Cursor - Help".
    /// </summary>
    private void Remover_Panel_Appearance_MouseHelp_MouseHover(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList Language_Tip = null;
      string LanguageFound = null;
      LanguageFound = "0";
      Document = new XmlDocument();
      Document.XmlResolver = null;
      Document.Load("" + File_Language + "");
      Language_Tip = Document.GetElementsByTagName("Tips");
      for (int i = 0; i < Language_Tip.Count; i++)
      {
        // The key is checked against every Tips element in the file, with no early exit.
        if (Language_Tip.Item(i).Attributes.Item(0).InnerText == "Cursor - Help")
        {
          Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(1).InnerText + "";
          Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(2).InnerText + "";
          LanguageFound = "1";
        }
      }
      // Fallback path when the help-cursor tip is absent.
      if (LanguageFound == "0")
      {
        Language_Tip = Document.GetElementsByTagName("Remover");
        for (int i = 0; i < Language_Tip.Count; i++)
        {
          if (Language_Tip.Item(i).Attributes.Item(0).Name == "Informations")
          {
            Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(0).InnerText + "";
            Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(2).InnerText + "";
          }
        }
      }
    }

    /// <summary>
    /// Restores the defaults after the help-cursor control.
    /// </summary>
    private void Remover_Panel_Appearance_MouseHelp_MouseLeave(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList Language_Tip = null;
      Document = new XmlDocument();
      Document.XmlResolver = null;
      Document.Load("" + File_Language + "");
      Language_Tip = Document.GetElementsByTagName("Remover");
      for (int i = 0; i < Language_Tip.Count; i++)
      {
        if (Language_Tip.Item(i).Attributes.Item(0).Name == "Informations")
        {
          Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(0).InnerText + "";
          Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(1).InnerText + "";
        }
      }
    }

    /// <summary>
    /// Hover help for the link cursor, keyed "Cursor - Link"; it follows the same load, match and
    /// fallback sequence as the other hovers.
    /// </summary>
    private void Remover_Panel_Appearance_MouseLink_MouseHover(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList Language_Tip = null;
      string LanguageFound = null;
      LanguageFound = "0";
      Document = new XmlDocument();
      Document.XmlResolver = null;
      Document.Load("" + File_Language + "");
      Language_Tip = Document.GetElementsByTagName("Tips");
      for (int i = 0; i < Language_Tip.Count; i++)
      {
        // Only an exact "Cursor - Link" value in the first attribute selects this tip.
        if (Language_Tip.Item(i).Attributes.Item(0).InnerText == "Cursor - Link")
        {
          Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(1).InnerText + "";
          Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(2).InnerText + "";
          LanguageFound = "1";
        }
      }
      // Reached when the language file has no tip for the link cursor.
      if (LanguageFound == "0")
      {
        Language_Tip = Document.GetElementsByTagName("Remover");
        for (int i = 0; i < Language_Tip.Count; i++)
        {
          if (Language_Tip.Item(i).Attributes.Item(0).Name == "Informations")
          {
            // Like every hover fallback, this shows the Remover element's third attribute, so the
            // text can differ from what a leave handler later restores.
            Informations.Text = "" + Language_Tip.Item(i).Attributes.Item(0).InnerText + "";
            Informations_Text.Text = "" + Language_Tip.Item(i).Attributes.Item(2).InnerText + "";
          }
        }
      }
    }
  }
}
