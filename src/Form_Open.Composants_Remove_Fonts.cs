/*
 * Appends a fixed list of 110 XML elements named Element to the shared writer_Xml field, one for
 * each font name in the list. Each element carries Category "Remove - Fonts", a distinct Name and
 * Selected "false". The method takes no arguments and returns nothing. It reads writer_Xml from
 * the enclosing partial Form_Open class and never creates, flushes or closes it. It opens no
 * document or root element, so the caller must already have an open parent element on the writer;
 * every element it opens it also closes, and elements reach the output in call order.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml;

namespace BelraTro
{
	///<Summary>
	///Main class of the code
	///</Summary>
	public partial class Form_Open : Form
	{
		#region Creation of XML files to disable/remove operating system elements
		/// <summary>
		/// Edition of a Xml file that indicates to the program to remove fonts that belongs to the operating system
		/// </summary>
		private void Composants_Remove_Fonts()
		{
			// Each entry is a block of five calls: open the element, write its three attributes,
			// then close it. The new Element becomes a child of whatever element the caller left
			// open on writer_Xml. If writer_Xml is null, this first call throws
			// NullReferenceException before anything is written. There is no try/catch here, so
			// any exception from the writer stops the method, and only the entries before it stay
			// in the output.
			writer_Xml.WriteStartElement("Element");
			// Category is the same exact string in all 110 entries: "Remove - Fonts", with a space
			// on each side of the hyphen. Attribute values are plain text, so a change in spacing
			// or case in one entry would give that entry a Category value different from the other
			// 109.
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			// Name is the only attribute that varies between entries, and all 110 Name values here
			// are distinct, so within this category Name alone tells the entries apart. This first
			// value and the next one come before the alphabetical run and do not follow its order.
			writer_Xml.WriteAttributeString("Name", "Static Cache for Windows Fonts");
			// Selected is written as the lowercase string "false", not as a Boolean, so the output
			// text is exactly false. Every entry in this method is written with that same value.
			writer_Xml.WriteAttributeString("Selected", "false");
			// Nothing is written between the start call and this end call, so XmlWriter closes the
			// element as a single empty-element tag holding the three attributes. Dropping this
			// call would leave the element open, and every following Element would become its
			// child instead of its sibling.
			writer_Xml.WriteEndElement();
			// This is the second element written. Suppose the caller opened no parent element and
			// the writer enforces document conformance: XML allows one root element, so this
			// second top-level Element would make XmlWriter throw InvalidOperationException. That
			// is one more reason an enclosing element must be open before this method runs.
			writer_Xml.WriteStartElement("Element");
			// XmlWriter accepts an attribute only while a start tag is still open, that is, after
			// WriteStartElement and before any content or end call. If an entry's
			// WriteStartElement were removed, its attributes would land in the parent's content
			// right after the previous WriteEndElement. The writer then throws
			// InvalidOperationException.
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			// XmlWriter writes attributes in the order they are called: Category, Name, Selected.
			// XML gives attribute order no meaning, so reordering these three calls changes the
			// output text but not the data a parser reads back.
			writer_Xml.WriteAttributeString("Name", "Boot Fonts");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			// From Aharoni Bold to Yumin, the remaining 108 entries run in alphabetical order of
			// Name with case ignored. Nothing in this method depends on that order; it only
			// decides where each element sits in the output. A new entry can go between its
			// alphabetical neighbours as one complete five-call block.
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Aharoni Bold");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			// All 110 entries use the same five-call pattern, so the method makes 550 writer calls
			// in all. Every block must keep both its start and its end call, or the elements after
			// it no longer nest correctly.
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Aldhabi");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Andalus");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Angsana");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Aparajita");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			// Names with spaces, such as Arabic Typesetting, go into the attribute value as
			// written. Plain spaces need no escaping inside a quoted XML attribute.
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Arabic Typesetting");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Batang");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Browallia");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			// Calibri is the eleventh element. Entry k follows 5 times (k minus 1) earlier writer
			// calls, so Calibri's start call comes after 50 calls, the ten full blocks before it.
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Calibri");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Cambria");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Candara");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Consolas");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Constantia");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Corbel");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Cordia");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			// Names keep their exact case, such as the capital N in Courier New or the inner
			// capitals in DaunPenh. XmlWriter writes attribute values as given, changing only
			// characters that must be escaped.
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Courier New");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "DaunPenh");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "David");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			// DFKai-SB sorts after David only because case is ignored: at the second letter, a
			// comes before f. An ordinal comparison would put uppercase F (code 70) before
			// lowercase a (code 97). That would move DFKai-SB ahead of both DaunPenh and David.
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "DFKai-SB");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "DilleniaUPC");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "DokChampa");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Ebrima");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Estrangelo Edessa");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Eucrosia");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Euphemia");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "FangSong");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			// Four Fixedsys entries follow in a row: Normal, OEM, System and Terminal. Each is a
			// separate element with its own Name and its own Selected attribute, not one element
			// for the group. The writer never merges elements whose names share a prefix.
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Fixedsys Normal");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Fixedsys OEM");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Fixedsys System");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Fixedsys Terminal");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Franklin Gothic");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			// Franklin Gothic comes before FrankRuehl because, with case ignored, l precedes r at
			// the sixth letter. Under an ordinal comparison, uppercase R (82) sorts before
			// lowercase l (108), and the two would swap places.
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "FrankRuehl");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "FreesiaUPC");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Gabriola");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Gadugi");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Gautami");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Georgia");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Gisha");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Gulim");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Impact");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Iris");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Iskoola Pota");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Jasmine");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Javanese Text");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "KaiTi");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Kalinga");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Kartika");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Khmer UI");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Kodchiang");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Kokila");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Lao UI");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Latha");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			// Leelawadee is the 55th element. Once its end call runs, exactly half of the 110
			// entries are in the output, and 55 remain, from Levenim to Yumin.
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Leelawadee");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Levenim");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Lily");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Lucida Console");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Lucida Sans Unicode");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Malgun Gothic");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Mangal");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Marlett");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Meiryo");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			// Nine names in a row begin with Microsoft. Names are compared only as whole strings,
			// so Microsoft Sans Serif here and MS Serif and Sans Serif further down are different
			// Name values and give two separate elements.
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Microsoft Himalaya");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Microsoft JhengHei");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Microsoft New Tai Lue");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Microsoft PhagsPa");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Microsoft Sans Serif");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Microsoft Tai Le");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Microsoft Uighur");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Microsoft YaHei");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Microsoft Yi Baiti");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "MingLiU");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Miriam");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Mongolian Baiti");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "MoolBoran");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			// MS Gothic comes after MoolBoran because, with case ignored, o precedes s at the
			// second letter. An ordinal comparison would put uppercase S (83) and V (86) before
			// every lowercase letter. That would move the MS and MV Boli names ahead of all other
			// names starting with M.
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "MS Gothic");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "MS Mincho");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			// This is one Name string with several words, so it gives one element with one
			// Selected attribute. It does not make a separate element for each word.
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "MS Serif and Sans Serif");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "MV Boli");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Myanmar Text");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Narkisim");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Nirmala UI");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Nyala");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Palatino Linotype");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Plantagenet Cherokee");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Raavi");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Rod");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Sakkal Majalla");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Shonar Bangla");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Shruti");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "SimHei");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			// SimHei, Simplified Arabic and SimSun are ordered by their fourth letter, h, p and s,
			// with case ignored. An ordinal comparison would put uppercase H (72) and S (83)
			// before lowercase p (112), which would move Simplified Arabic after SimSun.
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Simplified Arabic");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "SimSun");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Sitka");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			// Small Fonts and Boot Fonts contain the word Fonts, but that has no effect on
			// Category. Each entry gets its Category only from the literal written in its own
			// block.
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Small Fonts");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Sylfaen");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Symbol");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Traditional Arabic");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Tunga");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Urdu Typesetting");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Utsaah");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Vani");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			// The parentheses and comma in this Name need no escaping in an XML attribute. If a
			// Name ever contained an ampersand, a less-than sign or a double quote, XmlWriter
			// would escape it in the output on its own.
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Vector (Modern, Roman and Script)");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Vijaya");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Vrinda");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Webdings");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Wingdings");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Yu Gothic");
			writer_Xml.WriteAttributeString("Selected", "false");
			writer_Xml.WriteEndElement();
			// Yumin is the 110th and last element. It comes after Yu Gothic because, after the
			// shared "Yu", a space (32) sorts before m (109), both with case ignored and in
			// ordinal order.
			writer_Xml.WriteStartElement("Element");
			writer_Xml.WriteAttributeString("Category", "Remove - Fonts");
			writer_Xml.WriteAttributeString("Name", "Yumin");
			writer_Xml.WriteAttributeString("Selected", "false");
			// Closing the last element returns writer_Xml to the depth it had when the method
			// began, so the caller can next write sibling elements or close the parent. Calling
			// the method twice on the same writer would append a second set of 110 elements with
			// the same Names; nothing here checks for entries already written.
			writer_Xml.WriteEndElement();
		}
		#endregion
	}
}
