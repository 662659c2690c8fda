/*
 * Writes a fixed catalogue of Control Panel entries into the form's shared writer_Xml as a run of
 * empty Element nodes. Each node carries the category "Remove - Control Panels", a display Name
 * and a Selected flag of "false". The single method takes no input and returns nothing, so its
 * only effect is on the writer. The caller must already have placed that writer inside an open
 * parent element, and must close or flush it later. Each start tag is paired with its end tag, so
 * the writer's nesting depth after the call is the same as before it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelraTro
{
    public partial class Form_Open : Form
    {
        #region Reduire le Système
        #region Enlever des options dans le Panneau de Configuration

        /// <summary>
        /// Emits 79 Element nodes: 51 for Control Panel items and 28 companion "(Files)" items.
        /// They run in case-insensitive alphabetical order of Name, and each "(Files)" entry comes
        /// right after its base entry. Every call writes identical output, so calling it twice
        /// writes every entry twice, since nothing checks for names already present. No exception
        /// is caught here. A failure in any writer call propagates to the caller and leaves the
        /// earlier entries written, possibly with one Element start tag still open.
        /// </summary>
        private void Composants_Remove_Cpls()
        {
            // Panneau de Configuration - Centre de maintenance :
            writer_Xml.WriteStartElement("Element");
            // Attributes can only be added while the Element start tag is still open. With the
            // XmlWriter API these calls follow, writing an attribute after WriteEndElement throws
            // instead of attaching it to the element.
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Name is the only value that tells the entries apart, since Category and Selected are
            // identical on all 79 elements. The French comment above each block is never written
            // to the output.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Action Center");
            // "false" is a lowercase literal string. It is a valid xs:boolean value and also
            // parses with bool.Parse, so every entry starts unselected, and this method records no
            // user choice.
            writer_Xml.WriteAttributeString("Selected", "false");
            // No content is written between the start and end calls, so the element closes in its
            // short form, for example <Element Category="Remove - Control Panels" Name="Control
            // Panel - Action Center" Selected="false" />.
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Centre de maintenance - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // An entry whose Name ends in " (Files)" always comes directly after the entry with
            // the same base name. Here Action Center is written first, then its companion.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Action Center (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            // Dropping a WriteEndElement would not fail at once. The next WriteStartElement would
            // open a child inside this element, nesting every later entry one level deeper and
            // leaving the writer one level deeper on return.
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Outils d'Administration :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Administrative Tools has no "(Files)" companion. It is one of 23 base entries that
            // stand alone, so the list is not strictly paired.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Administrative Tools");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Lecture Automatique :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Ordering check: "Action Center" < "Administrative Tools" < "Auto Play", because "Ac"
            // < "Ad" < "Au" at the second letter.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Auto Play");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Gestion des Couleurs :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // The category is repeated as a literal on each of the 79 elements. Changing it means
            // editing every copy, because no shared constant holds it here.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Color Management");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Gestion des Couleurs - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // "Color Management (Files)" sorts before "Credential Manager" since "Co" < "Cr", so
            // the companion sits right after its base without breaking the alphabetical run.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Color Management (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Gestionnaire d'Informations d'Identification :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // WriteAttributeString escapes characters such as &, < and the quote mark in values.
            // The letters, spaces, hyphens and parentheses used in these names pass through
            // unchanged.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Credential Manager");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Gestionnaire d'Informations d'Identification - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Attributes appear in the output in call order: Category, then Name, then Selected.
            // That order is the same for every element.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Credential Manager (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Date et Heure :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Date and Time stands alone, and no "(Files)" element is written for it.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Date and Time");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Centre des Périphériques :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // "Device Center" and "Device Manager" share the prefix "Device ", and "C" < "M"
            // decides which comes first. Each is followed by its own "(Files)" entry before the
            // next base name.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Device Center");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Centre des Périphériques - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - Device Center (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Gestionnaire de Périphériques :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Counting Action Center as the first, Device Manager is the twelfth element written.
            // The writer appends in call order, so position in this method equals position in the
            // output.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Device Manager");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Gestionnaire de Périphériques - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - Device Manager (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Diagnostics et Dépannage :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Name is written exactly as given, so any change to its spelling, spacing or case
            // changes the output text. Nothing here maps it to another key.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Diagnostics Troubleshooting");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Diagnostics et Dépannage - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - Diagnostics Troubleshooting (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Affichage :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Display is followed by "Display (Files)", which is the 17th element. "Display
            // (Files)" still sorts before "Ease of Access" since "D" < "E".
            writer_Xml.WriteAttributeString("Name", "Control Panel - Display");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Affichage - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - Display (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Centre d'Accessibilité :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Ease of Access is the 18th element. Its "(Files)" companion follows, and then comes
            // the first lone entry after it, Folder Options.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Ease of Access");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Centre d'Accessibilité - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - Ease of Access (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Options des Dossiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // "Folder Options" comes before "Font Folder" because "Fol" < "Fon", as "l" < "n".
            writer_Xml.WriteAttributeString("Name", "Control Panel - Folder Options");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Dossier des Polices :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Font Folder, unlike Folder Options, has a "(Files)" companion, written next.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Font Folder");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Dossier des Polices - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - Font Folder (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Historique des Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // The Name written here, "History Vault", differs from the wording of the comment
            // above. Only the Name reaches the XML.
            writer_Xml.WriteAttributeString("Name", "Control Panel - History Vault");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Groupe Résidentiel :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // "History Vault" precedes "HomeGroup" because "Hi" < "Ho". Neither has a "(Files)"
            // companion.
            writer_Xml.WriteAttributeString("Name", "Control Panel - HomeGroup");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Options d'Indexage :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Indexing Options begins a run of three names sharing "In". They are ordered by the
            // third letter: "d" < "f" < "t".
            writer_Xml.WriteAttributeString("Name", "Control Panel - Indexing Options");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Options d'Indexage - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - Indexing Options (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Centre des Transferts Infrarouges :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Infrared follows "Indexing Options (Files)" because "Ind" < "Inf". It is then paired
            // with its own "(Files)" entry.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Infrared");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Centre des Transferts Infrarouges - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - Infrared (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Options Internet :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Internet Options and its companion close the "In" run before the lone Keyboard
            // entry.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Internet Options");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Options Internet - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - Internet Options (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Clavier :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Keyboard stands alone. Its next element is Language Settings, which does have a
            // companion.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Keyboard");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Paramètres de Langue :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - Language Settings");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Paramètres de Langue - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // "Language Settings (Files)" is written before "Mobility Center", keeping the pair
            // together ahead of the next letter.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Language Settings (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Centre de Mobilité :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Mobility Center and Mouse are two lone entries in a row, ordered by "Mob" < "Mou".
            writer_Xml.WriteAttributeString("Name", "Control Panel - Mobility Center");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Souris :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - Mouse");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Centre Réseau et Partage :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Network and Sharing Center is the only entry under "N". It is paired with a
            // "(Files)" entry.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Network and Sharing Center");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Centre Réseau et Partage - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - Network and Sharing Center (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Contrôles Parentaux :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Parental Controls stands alone. "Pa" < "Pe" places it ahead of Pen and Touch.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Parental Controls");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Stylet et Fonction Tactile :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // "Pen and Touch" < "Personalization" since "n" < "r". After that, "Personalization
            // (Files)" < "Phone and Modem" since "e" < "h".
            writer_Xml.WriteAttributeString("Name", "Control Panel - Pen and Touch");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Personnalisation :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - Personalization");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Personnalisation - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Personalization (Files) is the 40th element. Half of the 79 entries have been
            // written at this point.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Personalization (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Téléphone et modèm :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Phone and Modem is paired with a "(Files)" entry. It sorts before Power Options
            // since "Ph" < "Po".
            writer_Xml.WriteAttributeString("Name", "Control Panel - Phone and Modem");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Téléphone et modèm - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - Phone and Modem (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Options d'Alimentation :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Power Options and Programs and Features are both paired. They are ordered by "Pow" <
            // "Pro".
            writer_Xml.WriteAttributeString("Name", "Control Panel - Power Options");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Options d'Alimentation - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - Power Options (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Programmes et Fonctionnalités :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Programs and Features is the last base entry under "P". It is followed by its
            // companion and then Recovery.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Programs and Features");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Programmes et Fonctionnalités - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - Programs and Features (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Récupération :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Recovery and Region and Language are both paired, ordered by "Rec" < "Reg".
            writer_Xml.WriteAttributeString("Name", "Control Panel - Recovery");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Récupération - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - Recovery (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Région et Langue :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - Region and Language");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Région et Langue - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Region and Language (Files) is followed by three lone entries in a row: Secure
            // Startup, Sensors and Set User Defaults.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Region and Language (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Secure Startup :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // The three lone "Se" names sort by their third letter: "c" < "n" < "t".
            writer_Xml.WriteAttributeString("Name", "Control Panel - Secure Startup");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Capteurs :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - Sensors");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Gestionnaire des Valeurs par défaut :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // The Name "Set User Defaults" does not match the wording of the comment above. The
            // Name is what gets written.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Set User Defaults");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Son :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // "Set User Defaults" < "Sound" since "e" < "o". Sound is then paired with its
            // "(Files)" entry.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Sound");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Son - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - Sound (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Reconnaissance Vocale :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Speech Recognition stands alone. "Sound (Files)" precedes it since "o" < "p" at the
            // second letter.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Speech Recognition");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Espace de Stockage :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // "Speech" < "Storage" since "p" < "t". Storage Spaces is paired with a "(Files)"
            // entry.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Storage Spaces");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Espace de Stockage - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - Storage Spaces (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Dossier du Centre de Synchronisation :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // "Sync Center Folder" sorts before "System" since "n" < "s" at the third letter. Its
            // "(Files)" entry sits between the two.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Sync Center Folder");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Dossier du Centre de Synchronisation - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - Sync Center Folder (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Système :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // System and its companion are the last "S" entries. The remaining names, from Tablet
            // PC Settings onward, begin with T through W.
            writer_Xml.WriteAttributeString("Name", "Control Panel - System");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Système - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - System (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Environnement de Tablette :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Tablet PC Settings stands alone. "Tab" < "Tas" puts it ahead of both Taskbar
            // entries.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Tablet PC Settings");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Barre de Tâches et Menu Démarrer :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // "Taskbar and Start Menu" precedes "Taskbar Notification Icons" only under
            // case-insensitive comparison, where "a" < "n". An ordinal comparison would put
            // uppercase "N" (78) before lowercase "a" (97).
            writer_Xml.WriteAttributeString("Name", "Control Panel - Taskbar and Start Menu");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Icônes d'état dans la Barre d'État Système :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Only the second of the two Taskbar entries has a "(Files)" companion.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Taskbar Notification Icons");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Icônes d'état dans la Barre d'État Système - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // "Taskbar Notification Icons (Files)" < "Text to Speech" since "Ta" < "Te".
            writer_Xml.WriteAttributeString("Name", "Control Panel - Taskbar Notification Icons (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Texte en Parole :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Text to Speech stands alone and is followed by the paired User Accounts.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Text to Speech");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Comptes Utilisateur :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // User Accounts and its companion are the only "U" entries.
            writer_Xml.WriteAttributeString("Name", "Control Panel - User Accounts");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Comptes Utilisateur - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - User Accounts (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Afficher les Réseaux Disponibles :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // View Available Networks is paired with a "(Files)" entry. It is the last pair before
            // the run of lone "W" entries.
            writer_Xml.WriteAttributeString("Name", "Control Panel - View Available Networks");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Afficher les Réseaux Disponibles - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            writer_Xml.WriteAttributeString("Name", "Control Panel - View Available Networks (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Les Fonctionnalités Windows Supplémentaires :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // The Name "Windows Anytime Upgrade" differs from the wording of the comment above.
            // The output carries the Name only.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Windows Anytime Upgrade");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Windows Defender :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // The four "Windows " entries sort by the following word: Anytime, Defender, Firewall,
            // Update. All four stand alone.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Windows Defender");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Windows Firewall :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Windows Firewall, like the other "Windows " entries, gets a single element with no
            // "(Files)" companion.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Windows Firewall");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Windows Update :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // "Windows Update" < "Wireless Devices" because "Wind" and "Wire" first differ at "n"
            // < "r".
            writer_Xml.WriteAttributeString("Name", "Control Panel - Windows Update");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Equipements Sans Fils :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Wireless Devices is the last of the 23 lone entries in the list.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Wireless Devices");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Centre de Dossiers de Travail :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // Workspaces Center is the 78th element. "Wi" < "Wo" puts it after Wireless Devices,
            // and only its companion follows.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Workspaces Center");
            writer_Xml.WriteAttributeString("Selected", "false");
            writer_Xml.WriteEndElement();

            // Panneau de Configuration - Centre de Dossiers de Travail - Fichiers :
            writer_Xml.WriteStartElement("Element");
            writer_Xml.WriteAttributeString("Category", "Remove - Control Panels");
            // "Workspaces Center (Files)" is the 79th and final element, closing the 28th pair.
            writer_Xml.WriteAttributeString("Name", "Control Panel - Workspaces Center (Files)");
            writer_Xml.WriteAttributeString("Selected", "false");
            // Once this end tag is written, every start tag opened by the method has been closed.
            // The caller can then write further siblings or end the parent element.
            writer_Xml.WriteEndElement();
        }
        #endregion

        #endregion
    }
}
