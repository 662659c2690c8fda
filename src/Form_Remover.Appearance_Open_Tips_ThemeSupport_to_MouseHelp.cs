/*
 * Event handlers for the Remover form's Appearance panel, in two groups. Each Open button shows a
 * modal file dialog that starts in the working directory and is limited to one kind of file:
 * cursors, imageres.dll, shell32.dll or .theme files. On OK, the chosen full path goes into the
 * matching text box; cancelling leaves the box unchanged. Each hover handler reloads the language
 * XML named by File_Language, shows the Tips entry matching a fixed English key in Informations
 * and Informations_Text, and falls back to the Remover entry. The leave handlers put the Remover
 * entry back, so the panel keeps no state between events except what those two controls show.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Remover : Form
    {


        /// <summary>
        /// Lets the user pick the text-selection cursor file and copies its full path into the text
        /// cursor box for later steps of the form to read.
        /// </summary>
        private void Remover_Panel_Appearance_MouseText_Open_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog OpenFileDialog_Execute = default(System.Windows.Forms.OpenFileDialog);
            OpenFileDialog_Execute = new System.Windows.Forms.OpenFileDialog();
            // RestoreDirectory is left at its default, so a file picked in any of these dialogs
            // can move the process working directory. The next dialog then opens in that folder
            // instead of the program's start folder.
            OpenFileDialog_Execute.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            // The filter string is "label|patterns", with patterns separated by semicolons. This
            // one shows both static .cur and animated .ani files under one entry.
            OpenFileDialog_Execute.Filter = "Text Cursor|*.cur;*.ani";
            // ShowDialog blocks until the dialog closes. Only OK writes the path, so Cancel or
            // closing the window keeps whatever the box held before.
            if (OpenFileDialog_Execute.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // FileName is the full absolute path of the selected file, not just its name.
                // Later code can open it whatever the working directory is by then.
                Remover_Panel_Appearance_MouseText_Text.Text = "" + OpenFileDialog_Execute.FileName + "";
            }
        }

        /// <summary>
        /// Same flow as the text cursor picker, but the path goes into the Unavailable cursor box.
        /// </summary>
        private void Remover_Panel_Appearance_MouseUnavailable_Open_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog OpenFileDialog_Execute = default(System.Windows.Forms.OpenFileDialog);
            OpenFileDialog_Execute = new System.Windows.Forms.OpenFileDialog();
            OpenFileDialog_Execute.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            // Only the label in front of the bar differs from the other cursor pickers. The
            // *.cur;*.ani patterns after it are identical.
            OpenFileDialog_Execute.Filter = "Unavailable Cursor|*.cur;*.ani";
            if (OpenFileDialog_Execute.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseUnavailable_Text.Text = "" + OpenFileDialog_Execute.FileName + "";
            }
        }

        /// <summary>
        /// Picks the Up cursor file and writes its path into the Up cursor box. The dialog opens
        /// wherever the working directory points at that moment.
        /// </summary>
        private void Remover_Panel_Appearance_MouseUp_Open_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog OpenFileDialog_Execute = default(System.Windows.Forms.OpenFileDialog);
            OpenFileDialog_Execute = new System.Windows.Forms.OpenFileDialog();
            OpenFileDialog_Execute.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            OpenFileDialog_Execute.Filter = "Up Cursor|*.cur;*.ani";
            if (OpenFileDialog_Execute.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseUp_Text.Text = "" + OpenFileDialog_Execute.FileName + "";
            }
        }

        /// <summary>
        /// Picks the Working cursor file and writes its path into the Working cursor box, using the
        /// same .cur/.ani filter.
        /// </summary>
        private void Remover_Panel_Appearance_MouseWorking_Open_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog OpenFileDialog_Execute = default(System.Windows.Forms.OpenFileDialog);
            OpenFileDialog_Execute = new System.Windows.Forms.OpenFileDialog();
            OpenFileDialog_Execute.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            OpenFileDialog_Execute.Filter = "Working Cursor|*.cur;*.ani";
            if (OpenFileDialog_Execute.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Remover_Panel_Appearance_MouseWorking_Text.Text = "" + OpenFileDialog_Execute.FileName + "";
            }
        }

        /// <summary>
        /// Picks a replacement imageres.dll for the file replacer and stores its path in the
        /// imageres box.
        /// </summary>
        private void Remover_Panel_Appearance_FileReplacer_Imageres_Open_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog OpenFileDialog_Execute = default(System.Windows.Forms.OpenFileDialog);
            OpenFileDialog_Execute = new System.Windows.Forms.OpenFileDialog();
            OpenFileDialog_Execute.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            // The pattern is a literal file name, not a wildcard, so the dialog lists only files
            // named exactly imageres.dll. Other DLLs in the same folder stay hidden.
            OpenFileDialog_Execute.Filter = "imageres|imageres.dll";
            if (OpenFileDialog_Execute.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Remover_Panel_Appearance_FileReplacer_Imageres_Text.Text = "" + OpenFileDialog_Execute.FileName + "";
            }
        }

        /// <summary>
        /// Picks a replacement shell32.dll for the file replacer and stores its path in the shell32
        /// box.
        /// </summary>
        private void Remover_Panel_Appearance_FileReplacer_Shell32_Open_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog OpenFileDialog_Execute = default(System.Windows.Forms.OpenFileDialog);
            OpenFileDialog_Execute = new System.Windows.Forms.OpenFileDialog();
            OpenFileDialog_Execute.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            // Like the imageres filter, this shows only files named shell32.dll, so a renamed copy
            // cannot be picked without typing its name.
            OpenFileDialog_Execute.Filter = "shell32|shell32.dll";
            if (OpenFileDialog_Execute.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Remover_Panel_Appearance_FileReplacer_Shell32_Text.Text = "" + OpenFileDialog_Execute.FileName + "";
            }
        }

        /// <summary>
        /// Picks a Windows .theme file and stores its path in the theme box. Nothing here reads or
        /// checks the file's contents.
        /// </summary>
        private void Remover_Panel_Appearance_WindowsTheme_Open_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog OpenFileDialog_Execute = default(System.Windows.Forms.OpenFileDialog);
            OpenFileDialog_Execute = new System.Windows.Forms.OpenFileDialog();
            OpenFileDialog_Execute.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            OpenFileDialog_Execute.Filter = "THEME|*.theme";
            if (OpenFileDialog_Execute.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Remover_Panel_Appearance_WindowsTheme_Text.Text = "" + OpenFileDialog_Execute.FileName + "";
            }
        }

        /// <summary>
        /// Shows the help text for the theme support option. The language file is read from disk
        /// again on every hover, so edits to it show up without restarting. The result is two
        /// strings written into Informations and Informations_Text.
        /// </summary>
        private void Remover_Panel_Appearance_ActivateThemeSupport_MouseHover(object sender, EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes = null;
            System.Xml.XmlDocument languageXml = null;
            string tipFound = null;
            languageNodes = null;
            languageXml = null;
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            // With no resolver, the parser fetches no external DTDs or entities the file may
            // reference.
            languageXml.XmlResolver = null;
            // Load throws if the file is missing or is not well-formed XML. Nothing here catches
            // it, so the exception leaves the event handler.
            languageXml.Load("" + File_Language + "");
            // GetElementsByTagName is case-sensitive and finds Tips elements at any depth, in
            // document order.
            languageNodes = languageXml.GetElementsByTagName("Tips");
            foreach (System.Xml.XmlNode info in languageNodes)
            {
                // Attributes are read by position, not by name, so their order in the language
                // file is what counts. For a file holding Tips with attributes "Activate Theme
                // Support", "Theme", "Enables…", the title becomes "Theme" and the body
                // "Enables…". Every Tips element needs at least one attribute, and a matching one
                // needs three. The loop never breaks, so if two entries share the key, the later
                // one wins.
                if (info.Attributes.Item(0).InnerText == "Activate Theme Support")
                {
                    Informations.Text = "" + info.Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + info.Attributes.Item(2).InnerText + "";
                    // tipFound acts as a found flag. Once it is "1", the Remover fallback below is
                    // skipped.
                    tipFound = "1";
                }
            }
            // The fallback runs only when no Tips key matched.
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                foreach (System.Xml.XmlNode removerNode in languageNodes)
                {
                    // This tests the first attribute's name, not its value. Only a Remover element
                    // whose first attribute is called Informations is used; with several, the last
                    // one wins.
                    if (removerNode.Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + removerNode.Attributes.Item(0).InnerText + "";
                        // The fallback puts the third attribute in the body. The leave handlers
                        // use the second, so the same element can yield two different body texts.
                        Informations_Text.Text = "" + removerNode.Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default text when the pointer leaves the theme support control. It reparses
        /// the language file the same way the hover did.
        /// </summary>
        private void Remover_Panel_Appearance_ActivateThemeSupport_MouseLeave(object sender, EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes = null;
            System.Xml.XmlDocument languageXml = null;
            languageNodes = null;
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");
            foreach (System.Xml.XmlNode removerNode in languageNodes)
            {
                if (removerNode.Attributes.Item(0).Name == "Informations")
                {
                    // Both fields come from one Remover element: the Informations attribute's
                    // value becomes the title and the second attribute the body. The element must
                    // have at least two attributes.
                    Informations.Text = "" + removerNode.Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + removerNode.Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Same lookup as the theme support hover, keyed on "LorreTec Theme Pack". The key must
        /// match the first attribute of a Tips element exactly, including case and spacing, in
        /// every language file.
        /// </summary>
        private void Remover_Panel_Appearance_LorreTecThemePack_MouseHover(object sender, EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes = null;
            System.Xml.XmlDocument languageXml = null;
            string tipFound = null;
            languageNodes = null;
            languageXml = null;
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            // The file is reloaded here too, so a language switch between two hovers takes effect
            // at once.
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            foreach (System.Xml.XmlNode info in languageNodes)
            {
                // Comparison is ordinal and exact. "LorreTec theme pack" would not match and would
                // fall through to the Remover text.
                if (info.Attributes.Item(0).InnerText == "LorreTec Theme Pack")
                {
                    Informations.Text = "" + info.Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + info.Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }
            // The flag is a string, "0" or "1", rather than a bool. Only the exact value "0"
            // triggers the fallback.
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                foreach (System.Xml.XmlNode removerNode in languageNodes)
                {
                    if (removerNode.Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + removerNode.Attributes.Item(0).InnerText + "";
                        // As in the other hover fallbacks, the third attribute goes into the body.
                        Informations_Text.Text = "" + removerNode.Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Resets both fields from the Remover element after the LorreTec control loses the
        /// pointer. The first attribute becomes the title and the second the body.
        /// </summary>
        private void Remover_Panel_Appearance_LorreTecThemePack_MouseLeave(object sender, EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes = null;
            System.Xml.XmlDocument languageXml = null;
            languageNodes = null;
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");
            foreach (System.Xml.XmlNode removerNode in languageNodes)
            {
                if (removerNode.Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + removerNode.Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + removerNode.Attributes.Item(1).InnerText + "";
                }
            }
        }

    /// <summary>
    /// Behaves like the other hover handlers but walks the node lists by index instead of with
    /// foreach. The lookup and the fallback give the same results.
    /// </summary>
    private void Remover_Panel_Appearance_WinReducerThemePack_MouseHover(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList languageNodes = null;
      string tipFound = null;
      tipFound = "0";
      Document = new XmlDocument();
      Document.XmlResolver = null;
      Document.Load("" + File_Language + "");
      languageNodes = Document.GetElementsByTagName("Tips");
      // Count is read on each pass. GetElementsByTagName's list is live, but nothing here changes
      // the document while looping.
      for (int i = 0; i < languageNodes.Count; i++)
      {
        // Item(i) returns the i-th Tips element in document order. Every one is checked, with no
        // early exit, so the last match decides the shown text.
        if (languageNodes.Item(i).Attributes.Item(0).InnerText == "WinReducer Theme Pack")
        {
          Informations.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
          Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
          tipFound = "1";
        }
      }
      if (tipFound == "0")
      {
        // The list variable is reused for Remover elements, so after this line the Tips results
        // are no longer reachable.
        languageNodes = Document.GetElementsByTagName("Remover");
        for (int i = 0; i < languageNodes.Count; i++)
        {
          if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
          {
            Informations.Text = "" + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
            // The third attribute again feeds the body text, matching the foreach-based hover
            // handlers.
            Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(2).InnerText + "";
          }
        }
      }
    }

    /// <summary>
    /// Restores the Remover default text when the pointer leaves the WinReducer control, reading
    /// the first and second attributes.
    /// </summary>
    private void Remover_Panel_Appearance_WinReducerThemePack_MouseLeave(object sender, EventArgs e)
    {
      XmlDocument Document = null;
      XmlNodeList languageNodes = null;
      Document = new XmlDocument();
      Document.XmlResolver = null;
      Document.Load("" + File_Language + "");
      languageNodes = Document.GetElementsByTagName("Remover");
      for (int i = 0; i < languageNodes.Count; i++)
      {
        if (languageNodes.Item(i).Attributes.Item(0).Name == "Informations")
        {
          Informations.Text = "" + languageNodes.Item(i).Attributes.Item(0).InnerText + "";
          Informations_Text.Text = "" + languageNodes.Item(i).Attributes.Item(1).InnerText + "";
        }
      }
    }

        /// <summary>
        /// Help text for the setup screen background. The key is matched in full, so this handler
        /// never picks up the "Background - Setup Screen Window" entry used by the next one.
        /// </summary>
        private void Remover_Panel_Appearance_BackgroundBoot_MouseHover(object sender, EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes = null;
            System.Xml.XmlDocument languageXml = null;
            string tipFound = null;
            languageNodes = null;
            languageXml = null;
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            foreach (System.Xml.XmlNode info in languageNodes)
            {
                // Equality, not StartsWith, keeps this key from also matching the longer
                // "Background - Setup Screen Window" entry.
                if (info.Attributes.Item(0).InnerText == "Background - Setup Screen")
                {
                    Informations.Text = "" + info.Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + info.Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                foreach (System.Xml.XmlNode removerNode in languageNodes)
                {
                    if (removerNode.Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + removerNode.Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + removerNode.Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Puts back the Remover default after the setup screen background control.
        /// </summary>
        private void Remover_Panel_Appearance_BackgroundBoot_MouseLeave(object sender, EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes = null;
            System.Xml.XmlDocument languageXml = null;
            languageNodes = null;
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");
            foreach (System.Xml.XmlNode removerNode in languageNodes)
            {
                if (removerNode.Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + removerNode.Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + removerNode.Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Help text for the setup screen window background, using the longer of the two setup
        /// screen keys.
        /// </summary>
        private void Remover_Panel_Appearance_BackgroundBootWindow_MouseHover(object sender, EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes = null;
            System.Xml.XmlDocument languageXml = null;
            string tipFound = null;
            languageNodes = null;
            languageXml = null;
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            foreach (System.Xml.XmlNode info in languageNodes)
            {
                if (info.Attributes.Item(0).InnerText == "Background - Setup Screen Window")
                {
                    Informations.Text = "" + info.Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + info.Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                foreach (System.Xml.XmlNode removerNode in languageNodes)
                {
                    if (removerNode.Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + removerNode.Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + removerNode.Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default text after the setup screen window control.
        /// </summary>
        private void Remover_Panel_Appearance_BackgroundBootWindow_MouseLeave(object sender, EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes = null;
            System.Xml.XmlDocument languageXml = null;
            languageNodes = null;
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");
            foreach (System.Xml.XmlNode removerNode in languageNodes)
            {
                if (removerNode.Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + removerNode.Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + removerNode.Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Help text for the lockscreen background. If the key is absent, the Remover fallback text
        /// appears instead.
        /// </summary>
        private void Remover_Panel_Appearance_BackgroundLockscreen_MouseHover(object sender, EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes = null;
            System.Xml.XmlDocument languageXml = null;
            string tipFound = null;
            languageNodes = null;
            languageXml = null;
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            foreach (System.Xml.XmlNode info in languageNodes)
            {
                // The spaces around the hyphen are part of the key, so the language file must use
                // the same spacing.
                if (info.Attributes.Item(0).InnerText == "Background - Lockscreen")
                {
                    Informations.Text = "" + info.Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + info.Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                foreach (System.Xml.XmlNode removerNode in languageNodes)
                {
                    if (removerNode.Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + removerNode.Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + removerNode.Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default text after the lockscreen control.
        /// </summary>
        private void Remover_Panel_Appearance_BackgroundLockscreen_MouseLeave(object sender, EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes = null;
            System.Xml.XmlDocument languageXml = null;
            languageNodes = null;
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");
            foreach (System.Xml.XmlNode removerNode in languageNodes)
            {
                if (removerNode.Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + removerNode.Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + removerNode.Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Help text for the logo background. The parentheses in the key are literal characters,
        /// not a pattern.
        /// </summary>
        private void Remover_Panel_Appearance_BackgroundLogo_MouseHover(object sender, EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes = null;
            System.Xml.XmlDocument languageXml = null;
            string tipFound = null;
            languageNodes = null;
            languageXml = null;
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            foreach (System.Xml.XmlNode info in languageNodes)
            {
                // The key is compared as plain text, so "(System CPL)" must appear exactly like
                // this in the language file.
                if (info.Attributes.Item(0).InnerText == "Background - Logo (System CPL)")
                {
                    Informations.Text = "" + info.Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + info.Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                foreach (System.Xml.XmlNode removerNode in languageNodes)
                {
                    if (removerNode.Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + removerNode.Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + removerNode.Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default text after the logo control.
        /// </summary>
        private void Remover_Panel_Appearance_BackgroundLogo_MouseLeave(object sender, EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes = null;
            System.Xml.XmlDocument languageXml = null;
            languageNodes = null;
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");
            foreach (System.Xml.XmlNode removerNode in languageNodes)
            {
                if (removerNode.Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + removerNode.Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + removerNode.Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Help text for the picture password background. It follows the same Tips lookup and
        /// Remover fallback as the others.
        /// </summary>
        private void Remover_Panel_Appearance_BackgroundPicturePassword_MouseHover(object sender, EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes = null;
            System.Xml.XmlDocument languageXml = null;
            string tipFound = null;
            languageNodes = null;
            languageXml = null;
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            foreach (System.Xml.XmlNode info in languageNodes)
            {
                if (info.Attributes.Item(0).InnerText == "Background - Picture Password")
                {
                    Informations.Text = "" + info.Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + info.Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                foreach (System.Xml.XmlNode removerNode in languageNodes)
                {
                    if (removerNode.Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + removerNode.Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + removerNode.Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default text after the picture password control.
        /// </summary>
        private void Remover_Panel_Appearance_BackgroundPicturePassword_MouseLeave(object sender, EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes = null;
            System.Xml.XmlDocument languageXml = null;
            languageNodes = null;
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");
            foreach (System.Xml.XmlNode removerNode in languageNodes)
            {
                if (removerNode.Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + removerNode.Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + removerNode.Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Help text for the desktop wallpaper background.
        /// </summary>
        private void Remover_Panel_Appearance_BackgroundWallpaper_MouseHover(object sender, EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes = null;
            System.Xml.XmlDocument languageXml = null;
            string tipFound = null;
            languageNodes = null;
            languageXml = null;
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            foreach (System.Xml.XmlNode info in languageNodes)
            {
                if (info.Attributes.Item(0).InnerText == "Background - Desktop Wallpaper")
                {
                    Informations.Text = "" + info.Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + info.Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                foreach (System.Xml.XmlNode removerNode in languageNodes)
                {
                    if (removerNode.Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + removerNode.Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + removerNode.Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default text after the wallpaper control.
        /// </summary>
        private void Remover_Panel_Appearance_BackgroundWallpaper_MouseLeave(object sender, EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes = null;
            System.Xml.XmlDocument languageXml = null;
            languageNodes = null;
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");
            foreach (System.Xml.XmlNode removerNode in languageNodes)
            {
                if (removerNode.Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + removerNode.Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + removerNode.Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Help text for the arrow cursor. The cursor keys use the prefix "Cursor - ", where the
        /// background keys use "Background - ".
        /// </summary>
        private void Remover_Panel_Appearance_MouseArrow_MouseHover(object sender, EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes = null;
            System.Xml.XmlDocument languageXml = null;
            string tipFound = null;
            languageNodes = null;
            languageXml = null;
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            foreach (System.Xml.XmlNode info in languageNodes)
            {
                if (info.Attributes.Item(0).InnerText == "Cursor - Arrow")
                {
                    Informations.Text = "" + info.Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + info.Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                foreach (System.Xml.XmlNode removerNode in languageNodes)
                {
                    if (removerNode.Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + removerNode.Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + removerNode.Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default text after the arrow cursor control.
        /// </summary>
        private void Remover_Panel_Appearance_MouseArrow_MouseLeave(object sender, EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes = null;
            System.Xml.XmlDocument languageXml = null;
            languageNodes = null;
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");
            foreach (System.Xml.XmlNode removerNode in languageNodes)
            {
                if (removerNode.Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + removerNode.Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + removerNode.Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Help text for the busy cursor.
        /// </summary>
        private void Remover_Panel_Appearance_MouseBusy_MouseHover(object sender, EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes = null;
            System.Xml.XmlDocument languageXml = null;
            string tipFound = null;
            languageNodes = null;
            languageXml = null;
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            foreach (System.Xml.XmlNode info in languageNodes)
            {
                if (info.Attributes.Item(0).InnerText == "Cursor - Busy")
                {
                    Informations.Text = "" + info.Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + info.Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                foreach (System.Xml.XmlNode removerNode in languageNodes)
                {
                    if (removerNode.Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + removerNode.Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + removerNode.Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default text after the busy cursor control.
        /// </summary>
        private void Remover_Panel_Appearance_MouseBusy_MouseLeave(object sender, EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes = null;
            System.Xml.XmlDocument languageXml = null;
            languageNodes = null;
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");
            foreach (System.Xml.XmlNode removerNode in languageNodes)
            {
                if (removerNode.Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + removerNode.Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + removerNode.Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Help text for the cross cursor.
        /// </summary>
        private void Remover_Panel_Appearance_MouseCross_MouseHover(object sender, EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes = null;
            System.Xml.XmlDocument languageXml = null;
            string tipFound = null;
            languageNodes = null;
            languageXml = null;
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            foreach (System.Xml.XmlNode info in languageNodes)
            {
                if (info.Attributes.Item(0).InnerText == "Cursor - Cross")
                {
                    Informations.Text = "" + info.Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + info.Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                foreach (System.Xml.XmlNode removerNode in languageNodes)
                {
                    if (removerNode.Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + removerNode.Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + removerNode.Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default text after the cross cursor control.
        /// </summary>
        private void Remover_Panel_Appearance_MouseCross_MouseLeave(object sender, EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes = null;
            System.Xml.XmlDocument languageXml = null;
            languageNodes = null;
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Remover");
            foreach (System.Xml.XmlNode removerNode in languageNodes)
            {
                if (removerNode.Attributes.Item(0).Name == "Informations")
                {
                    Informations.Text = "" + removerNode.Attributes.Item(0).InnerText + "";
                    Informations_Text.Text = "" + removerNode.Attributes.Item(1).InnerText + "";
                }
            }
        }

        /// <summary>
        /// Help text for the help cursor. It does the same Tips lookup with the key "Cursor - Help"
        /// and leaves the last matching entry shown.
        /// </summary>
        private void Remover_Panel_Appearance_MouseHelp_MouseHover(object sender, EventArgs e)
        {
            System.Xml.XmlNodeList languageNodes = null;
            System.Xml.XmlDocument languageXml = null;
            string tipFound = null;
            languageNodes = null;
            languageXml = null;
            tipFound = "0";
            languageXml = new System.Xml.XmlDocument();
            languageXml.XmlResolver = null;
            languageXml.Load("" + File_Language + "");
            languageNodes = languageXml.GetElementsByTagName("Tips");
            foreach (System.Xml.XmlNode info in languageNodes)
            {
                if (info.Attributes.Item(0).InnerText == "Cursor - Help")
                {
                    Informations.Text = "" + info.Attributes.Item(1).InnerText + "";
                    Informations_Text.Text = "" + info.Attributes.Item(2).InnerText + "";
                    tipFound = "1";
                }
            }
            // With no matching Tips entry, the title and the third attribute of the Informations
            // Remover element are shown instead.
            if (tipFound == "0")
            {
                languageNodes = languageXml.GetElementsByTagName("Remover");
                foreach (System.Xml.XmlNode removerNode in languageNodes)
                {
                    if (removerNode.Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = "" + removerNode.Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = "" + removerNode.Attributes.Item(2).InnerText + "";
                    }
                }
            }
        }
    }
}
