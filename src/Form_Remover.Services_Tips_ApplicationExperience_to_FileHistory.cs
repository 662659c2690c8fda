using System;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;
using System.Xml;

namespace BelraTro
{
    public partial class Form_Remover : System.Windows.Forms.Form
    {
        /// <summary>
        /// Restores the panel's default heading and body from the language file. The file is parsed
        /// again from disk on every leave, so a change to File_Language shows up on the next event
        /// with no cached copy to refresh.
        /// </summary>
        private void Remover_Panel_Services_ApplicationExperience_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;
            Proceso = null;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = new System.Xml.XmlDocument();
            // With no resolver, DTDs and external entities referenced by the language file are not
            // fetched while it loads.
            Document_XML.XmlResolver = null;
                    // Load throws if the file is missing or is not well-formed XML. Nothing here
                    // catches that, so the exception escapes the event handler.
                    Document_XML.Load(@"" + this.File_Language + "");

            // Matches every Remover element anywhere in the document, in document order, not just
            // direct children of the root.
            Proceso = Document_XML.GetElementsByTagName("Remover");
                    int elenco;
                    elenco = 0;
                    while (elenco < Proceso.Count)
                    {
                        // Selection is by attribute name, not value. The element's first
                        // attribute, in document order, must be named Informations. An element
                        // with no attributes makes Item(0) null, and reading Name then throws.
                        if (Proceso.Item(elenco).Attributes.Item(0).Name == "Informations")
                        {
                           // The heading is that first attribute's value and the body is the
                           // second attribute's value. The loop does not stop at a match, so if
                           // several Remover elements qualify, the last one's text is what stays
                           // on screen.
                           this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(0).InnerText + "";
                           this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                        }
                        elenco++;
                    }
        }

        /// <summary>
        /// Shows the App Readiness tip once the pointer rests on its option. If the language file
        /// has no tip with that key, the Remover default text is shown instead.
        /// </summary>
        private void Remover_Panel_Services_AppReadiness_MouseHover(object sender , System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = null;
            Proceso = null;

            string variable;
            // Works as a found flag. It is "0" until a Tips element matches and "1" afterwards; no
            // other values are ever stored.
            variable = "0";
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + File_Language + "");

            // Every Tips element in the document is scanned. Each one needs at least three
            // attributes in the order key, heading, body.
            Proceso = Document_XML.GetElementsByTagName("Tips");

            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                // The key is the first attribute's value, compared ordinally and case-sensitively
                // with this exact English name. A language file whose key differs by even one
                // character falls through to the default text.
                if (Proceso.Item(elenco).Attributes.Item(0).InnerText == "App Readiness Service")
                {
                    // Attribute 1 is the heading and attribute 2 is the body. If either is absent,
                    // Item returns null and reading InnerText throws.
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(2).InnerText + "";
                    // There is no break here. A later Tips element with the same key overwrites
                    // the text set on this pass, but the flag stays "1".
                    variable = "1";
                }
                elenco++;
            }

            // The fallback runs only when no tip matched, so a matched tip is never replaced by
            // the default text.
            if (variable == "0")
            {
                Proceso = Document_XML.GetElementsByTagName("Remover");
                int elemento;
                elemento = 0;
                while (elemento < Proceso.Count)
                {
                    // Same name-based selection as the leave handlers. The Remover element's first
                    // attribute must be named Informations.
                    if (Proceso.Item(elemento).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + Proceso.Item(elemento).Attributes.Item(0).InnerText + "";
                        // The body here comes from the third attribute. The Informations element
                        // therefore needs at least three attributes, or Item(2) is null and
                        // InnerText throws.
                        Informations_Text.Text = @"" + Proceso.Item(elemento).Attributes.Item(2).InnerText + "";
                    }
                    elemento++;
                }
            }
        }

        /// <summary>
        /// Restores the default text after App Readiness. The lookup is identical to the other
        /// leave handlers: heading from the first attribute, body from the second.
        /// </summary>
        private void Remover_Panel_Services_AppReadiness_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;
            Proceso = null;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + this.File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Remover");
            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                if (Proceso.Item(elenco).Attributes.Item(0).Name == "Informations")
                {
                    // With several qualifying Remover elements, each one overwrites the last, so
                    // the final one in document order is what remains.
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                }
                elenco++;
            }
        }

        /// <summary>
        /// Hover tip for Background Intelligent Transfer Service. The lookup and the fallback
        /// follow the App Readiness hover handler.
        /// </summary>
        private void Remover_Panel_Services_BackgroundIntelligentTransferService_MouseHover(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = null;
            Proceso = null;

            string variable;
            variable = "0";
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            // The whole language file is parsed on each hover. MouseHover fires once per rest of
            // the pointer, not on every movement, which keeps the number of parses per visit
            // small.
            Document_XML.Load(@"" + File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Tips");

            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                // The key must equal this full service name. The short acronym form would not
                // match, and the default text would show instead.
                if (Proceso.Item(elenco).Attributes.Item(0).InnerText == "Background Intelligent Transfer Service")
                {
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(2).InnerText + "";
                    variable = "1";
                }
                elenco++;
            }

            if (variable == "0")
            {
                Proceso = Document_XML.GetElementsByTagName("Remover");
                int elemento;
                elemento = 0;
                while (elemento < Proceso.Count)
                {
                    if (Proceso.Item(elemento).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + Proceso.Item(elemento).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + Proceso.Item(elemento).Attributes.Item(2).InnerText + "";
                    }
                    elemento++;
                }
            }
        }

        /// <summary>
        /// Restores the default text after Background Intelligent Transfer Service. It reads the
        /// same Remover element as every other leave handler.
        /// </summary>
        private void Remover_Panel_Services_BackgroundIntelligentTransferService_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;
            Proceso = null;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + this.File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Remover");
            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                if (Proceso.Item(elenco).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                }
                elenco++;
            }
        }

        /// <summary>
        /// Hover tip for the Beep service. The lookup and the fallback follow the other hover
        /// handlers.
        /// </summary>
        private void Remover_Panel_Services_Beep_MouseHover(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = null;
            Proceso = null;

            string variable;
            variable = "0";
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Tips");

            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                // The key includes the trailing word "Service". A language file keyed without it
                // falls through to the Remover text.
                if (Proceso.Item(elenco).Attributes.Item(0).InnerText == "Beep Service")
                {
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(2).InnerText + "";
                    variable = "1";
                }
                elenco++;
            }

            if (variable == "0")
            {
                Proceso = Document_XML.GetElementsByTagName("Remover");
                int elemento;
                elemento = 0;
                while (elemento < Proceso.Count)
                {
                    if (Proceso.Item(elemento).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + Proceso.Item(elemento).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + Proceso.Item(elemento).Attributes.Item(2).InnerText + "";
                    }
                    elemento++;
                }
            }
        }

        /// <summary>
        /// Restores the default text after Beep. The Remover element is read fresh from disk.
        /// </summary>
        private void Remover_Panel_Services_Beep_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;
            Proceso = null;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + this.File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Remover");
            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                if (Proceso.Item(elenco).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                }
                elenco++;
            }
        }

        /// <summary>
        /// Hover tip for BitLocker Drive Encryption Service. The lookup and the fallback follow the
        /// other hover handlers.
        /// </summary>
        private void Remover_Panel_Services_BitLockerDriveEncryptionService_MouseHover(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = null;
            Proceso = null;

            string variable;
            variable = "0";
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Tips");

            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                // The comparison is case-sensitive. The capital L inside BitLocker must match the
                // language file exactly.
                if (Proceso.Item(elenco).Attributes.Item(0).InnerText == "BitLocker Drive Encryption Service")
                {
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(2).InnerText + "";
                    variable = "1";
                }
                elenco++;
            }

            if (variable == "0")
            {
                Proceso = Document_XML.GetElementsByTagName("Remover");
                int elemento;
                elemento = 0;
                while (elemento < Proceso.Count)
                {
                    if (Proceso.Item(elemento).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + Proceso.Item(elemento).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + Proceso.Item(elemento).Attributes.Item(2).InnerText + "";
                    }
                    elemento++;
                }
            }
        }

        /// <summary>
        /// Restores the default text after BitLocker. The heading comes from the first attribute
        /// and the body from the second.
        /// </summary>
        private void Remover_Panel_Services_BitLockerDriveEncryptionService_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;
            Proceso = null;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + this.File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Remover");
            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                if (Proceso.Item(elenco).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                }
                elenco++;
            }
        }

        /// <summary>
        /// Hover tip for Block Level Backup Engine Service. The lookup and the fallback follow the
        /// other hover handlers.
        /// </summary>
        private void Remover_Panel_Services_BlockLevelBackupEngineService_MouseHover(object sender, System.EventArgs e)
        {
            // The initializer is overwritten before any read. The list is assigned from
            // GetElementsByTagName below.
            System.Xml.XmlNodeList Proceso = null;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = null;
            Proceso = null;

            string variable;
            variable = "0";
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Tips");

            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                // Matched with plain string equality. Extra spaces or a different word order in
                // the language file's key will not match.
                if (Proceso.Item(elenco).Attributes.Item(0).InnerText == "Block Level Backup Engine Service")
                {
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(2).InnerText + "";
                    variable = "1";
                }
                elenco++;
            }

            if (variable == "0")
            {
                Proceso = Document_XML.GetElementsByTagName("Remover");
                int elemento;
                elemento = 0;
                while (elemento < Proceso.Count)
                {
                    if (Proceso.Item(elemento).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + Proceso.Item(elemento).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + Proceso.Item(elemento).Attributes.Item(2).InnerText + "";
                    }
                    elemento++;
                }
            }
        }

        /// <summary>
        /// Restores the default text after Block Level Backup Engine. It uses the same lookup as
        /// the other leave handlers.
        /// </summary>
        private void Remover_Panel_Services_BlockLevelBackupEngineService_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;
            Proceso = null;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + this.File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Remover");
            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                if (Proceso.Item(elenco).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                }
                elenco++;
            }
        }

        /// <summary>
        /// Hover tip for Bluetooth Support Service. The lookup and the fallback follow the other
        /// hover handlers.
        /// </summary>
        private void Remover_Panel_Services_BluetoothSupportService_MouseHover(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = null;
            Proceso = null;

            string variable;
            variable = "0";
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Tips");

            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                // If two Tips elements carry this key, the one later in the document supplies the
                // text that stays visible.
                if (Proceso.Item(elenco).Attributes.Item(0).InnerText == "Bluetooth Support Service")
                {
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(2).InnerText + "";
                    variable = "1";
                }
                elenco++;
            }

            if (variable == "0")
            {
                Proceso = Document_XML.GetElementsByTagName("Remover");
                int elemento;
                elemento = 0;
                while (elemento < Proceso.Count)
                {
                    if (Proceso.Item(elemento).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + Proceso.Item(elemento).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + Proceso.Item(elemento).Attributes.Item(2).InnerText + "";
                    }
                    elemento++;
                }
            }
        }

        /// <summary>
        /// Restores the default text after Bluetooth. A missing or malformed language file throws
        /// here, just as it does in the hover handler.
        /// </summary>
        private void Remover_Panel_Services_BluetoothSupportService_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;
            Proceso = null;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + this.File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Remover");
            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                if (Proceso.Item(elenco).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                }
                elenco++;
            }
        }

        /// <summary>
        /// Hover tip for BranchCache. The handler name drops the word Service, but the key below
        /// still includes it.
        /// </summary>
        private void Remover_Panel_Services_BranchCache_MouseHover(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = null;
            Proceso = null;

            string variable;
            variable = "0";
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Tips");

            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                // The key is "BranchCache Service", with "Service" included, even though the
                // handler name omits it.
                if (Proceso.Item(elenco).Attributes.Item(0).InnerText == "BranchCache Service")
                {
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(2).InnerText + "";
                    variable = "1";
                }
                elenco++;
            }

            if (variable == "0")
            {
                Proceso = Document_XML.GetElementsByTagName("Remover");
                int elemento;
                elemento = 0;
                while (elemento < Proceso.Count)
                {
                    if (Proceso.Item(elemento).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + Proceso.Item(elemento).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + Proceso.Item(elemento).Attributes.Item(2).InnerText + "";
                    }
                    elemento++;
                }
            }
        }

        /// <summary>
        /// Restores the default text after BranchCache. It uses the same lookup as the other leave
        /// handlers.
        /// </summary>
        private void Remover_Panel_Services_BranchCache_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;
            Proceso = null;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + this.File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Remover");
            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                if (Proceso.Item(elenco).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                }
                elenco++;
            }
        }

        /// <summary>
        /// Hover tip for COM+ Event System Service. The lookup and the fallback follow the other
        /// hover handlers.
        /// </summary>
        private void Remover_Panel_Services_ComEventSystemService_MouseHover(object sender , System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = null;
            Proceso = null;

            string variable;
            variable = "0";
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Tips");

            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                // The plus sign is a literal character of the key. The comparison is plain
                // equality, not a pattern, so the language file must contain "COM+" exactly.
                if (Proceso.Item(elenco).Attributes.Item(0).InnerText == "COM+ Event System Service")
                {
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(2).InnerText + "";
                    variable = "1";
                }
                elenco++;
            }

            if (variable == "0")
            {
                Proceso = Document_XML.GetElementsByTagName("Remover");
                int elemento;
                elemento = 0;
                while (elemento < Proceso.Count)
                {
                    if (Proceso.Item(elemento).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + Proceso.Item(elemento).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + Proceso.Item(elemento).Attributes.Item(2).InnerText + "";
                    }
                    elemento++;
                }
            }
        }

        /// <summary>
        /// Restores the default text after COM+ Event System. It uses the same lookup as the other
        /// leave handlers.
        /// </summary>
        private void Remover_Panel_Services_ComEventSystemService_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;
            Proceso = null;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + this.File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Remover");
            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                if (Proceso.Item(elenco).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                }
                elenco++;
            }
        }

        /// <summary>
        /// Hover tip for COM+ System Application. The handler name omits "Service", but the key
        /// includes it.
        /// </summary>
        private void Remover_Panel_Services_ComSystemApplication_MouseHover(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = null;
            Proceso = null;

            string variable;
            variable = "0";
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Tips");

            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                // The key ends in "Application Service", while the handler name stops at
                // Application. Only the full string matches.
                if (Proceso.Item(elenco).Attributes.Item(0).InnerText == "COM+ System Application Service")
                {
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(2).InnerText + "";
                    variable = "1";
                }
                elenco++;
            }

            if (variable == "0")
            {
                Proceso = Document_XML.GetElementsByTagName("Remover");
                int elemento;
                elemento = 0;
                while (elemento < Proceso.Count)
                {
                    if (Proceso.Item(elemento).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + Proceso.Item(elemento).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + Proceso.Item(elemento).Attributes.Item(2).InnerText + "";
                    }
                    elemento++;
                }
            }
        }

        /// <summary>
        /// Restores the default text after COM+ System Application. It uses the same lookup as the
        /// other leave handlers.
        /// </summary>
        private void Remover_Panel_Services_ComSystemApplication_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;
            Proceso = null;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + this.File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Remover");
            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                if (Proceso.Item(elenco).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                }
                elenco++;
            }
        }

        /// <summary>
        /// Hover tip for Diagnostic Policy Services. The lookup and the fallback follow the other
        /// hover handlers.
        /// </summary>
        private void Remover_Panel_Services_DiagnosticPolicyServices_MouseHover(object sender , System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = null;
            Proceso = null;

            string variable;
            variable = "0";
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Tips");

            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                // The key uses the plural "Services". A language file that writes the singular
                // will not match, and the default text is shown.
                if (Proceso.Item(elenco).Attributes.Item(0).InnerText == "Diagnostic Policy Services")
                {
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(2).InnerText + "";
                    variable = "1";
                }
                elenco++;
            }

            if (variable == "0")
            {
                Proceso = Document_XML.GetElementsByTagName("Remover");
                int elemento;
                elemento = 0;
                while (elemento < Proceso.Count)
                {
                    if (Proceso.Item(elemento).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + Proceso.Item(elemento).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + Proceso.Item(elemento).Attributes.Item(2).InnerText + "";
                    }
                    elemento++;
                }
            }
        }

        /// <summary>
        /// Restores the default text after Diagnostic Policy. It uses the same lookup as the other
        /// leave handlers.
        /// </summary>
        private void Remover_Panel_Services_DiagnosticPolicyServices_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;
            Proceso = null;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + this.File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Remover");
            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                if (Proceso.Item(elenco).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                }
                elenco++;
            }
        }

        /// <summary>
        /// Hover tip for Family Safety. The handler name has no "Service", but the key below does.
        /// </summary>
        private void Remover_Panel_Services_FamilySafety_MouseHover(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = null;
            Proceso = null;

            string variable;
            variable = "0";
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Tips");

            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                // The key is "Family Safety Service". The case and the spacing must match the
                // language file exactly.
                if (Proceso.Item(elenco).Attributes.Item(0).InnerText == "Family Safety Service")
                {
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(2).InnerText + "";
                    variable = "1";
                }
                elenco++;
            }

            if (variable == "0")
            {
                Proceso = Document_XML.GetElementsByTagName("Remover");
                int elemento;
                elemento = 0;
                while (elemento < Proceso.Count)
                {
                    if (Proceso.Item(elemento).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + Proceso.Item(elemento).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + Proceso.Item(elemento).Attributes.Item(2).InnerText + "";
                    }
                    elemento++;
                }
            }
        }

        /// <summary>
        /// Restores the default text after Family Safety. It uses the same lookup as the other
        /// leave handlers.
        /// </summary>
        private void Remover_Panel_Services_FamilySafety_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;
            Proceso = null;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + this.File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Remover");
            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                if (Proceso.Item(elenco).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                }
                elenco++;
            }
        }

        /// <summary>
        /// Hover tip for Fax Service. The lookup and the fallback follow the other hover handlers.
        /// </summary>
        private void Remover_Panel_Services_FaxService_MouseHover(object sender , System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = null;
            Proceso = null;

            string variable;
            variable = "0";
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Tips");

            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                // The short key "Fax Service" still needs an exact, case-sensitive match.
                // Lowercase "service" would fall through to the default text.
                if (Proceso.Item(elenco).Attributes.Item(0).InnerText == "Fax Service")
                {
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(2).InnerText + "";
                    variable = "1";
                }
                elenco++;
            }

            if (variable == "0")
            {
                Proceso = Document_XML.GetElementsByTagName("Remover");
                int elemento;
                elemento = 0;
                while (elemento < Proceso.Count)
                {
                    if (Proceso.Item(elemento).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + Proceso.Item(elemento).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + Proceso.Item(elemento).Attributes.Item(2).InnerText + "";
                    }
                    elemento++;
                }
            }
        }

        /// <summary>
        /// Restores the default text after Fax. It uses the same lookup as the other leave
        /// handlers.
        /// </summary>
        private void Remover_Panel_Services_FaxService_MouseLeave(object sender , System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;
            Proceso = null;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + this.File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Remover");
            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                if (Proceso.Item(elenco).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                }
                elenco++;
            }
        }

        /// <summary>
        /// Hover tip for File History Service. The lookup and the fallback follow the other hover
        /// handlers.
        /// </summary>
        private void Remover_Panel_Services_FileHistoryService_MouseHover(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = null;
            Proceso = null;

            string variable;
            variable = "0";
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Tips");

            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                // If this key is missing from the language file, the fallback below sets the
                // heading to the Informations attribute's value and the body to that element's
                // third attribute.
                if (Proceso.Item(elenco).Attributes.Item(0).InnerText == "File History Service")
                {
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(2).InnerText + "";
                    variable = "1";
                }
                elenco++;
            }

            if (variable == "0")
            {
                Proceso = Document_XML.GetElementsByTagName("Remover");
                int elemento;
                elemento = 0;
                while (elemento < Proceso.Count)
                {
                    if (Proceso.Item(elemento).Attributes.Item(0).Name == "Informations")
                    {
                        Informations.Text = @"" + Proceso.Item(elemento).Attributes.Item(0).InnerText + "";
                        Informations_Text.Text = @"" + Proceso.Item(elemento).Attributes.Item(2).InnerText + "";
                    }
                    elemento++;
                }
            }
        }

        /// <summary>
        /// Restores the default text after File History. The heading comes from the first attribute
        /// and the body from the second, with the last qualifying Remover element winning.
        /// </summary>
        private void Remover_Panel_Services_FileHistoryService_MouseLeave(object sender, System.EventArgs e)
        {
            System.Xml.XmlNodeList Proceso;
            Proceso = null;

            System.Xml.XmlDocument Document_XML = null;
            Document_XML = new System.Xml.XmlDocument();
            Document_XML.XmlResolver = null;
            Document_XML.Load(@"" + this.File_Language + "");

            Proceso = Document_XML.GetElementsByTagName("Remover");
            int elenco;
            elenco = 0;
            while (elenco < Proceso.Count)
            {
                if (Proceso.Item(elenco).Attributes.Item(0).Name == "Informations")
                {
                    this.Informations.Text = @"" + Proceso.Item(elenco).Attributes.Item(0).InnerText + "";
                    this.Informations_Text.Text = @"" + Proceso.Item(elenco).Attributes.Item(1).InnerText + "";
                }
                elenco++;
            }
        }
    }
}
