/*
 * Asks for confirmation and calls ClearSettings only on Yes, while hover and leave swap the two
 * information labels between this button's text and the default text. Each handler reloads the
 * File_Language XML file and scans its Remover elements, matching on the first attribute's name.
 */
using Microsoft.Win32;
using System;
using System.Xml;
using System.Windows.Forms;
namespace BelraTro
{
	public partial class Form_Remover : Form
	{
		//////////////////////////////////////////////////
		private void Remover_Load_Clear_Click(object sender, EventArgs e) 
		{
			// Starting at Abort means that if no element matches, no dialog appears and nothing is
			// cleared.
			DialogResult result = DialogResult.Abort;
			XmlNodeList xNL;
			xNL = null;
			XmlDocument xDoc = null;
			xDoc = new XmlDocument();
			// A null resolver keeps external references in the file from being fetched during
			// loading.
			xDoc.XmlResolver = null;
			xDoc.Load("" + File_Language + "");
			xNL = xDoc.GetElementsByTagName("Remover");
			for (int i = 0; i < xNL.Count; i++)
			{
				// Attributes are read by position, so a matching element needs at least four
				// attributes for index 3.
				if (xNL.Item(i).Attributes.Item(0).Name == "Loading1") 
					result = MessageBox.Show("" + xNL.Item(i).Attributes.Item(3).InnerText + "", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			} if (result == DialogResult.Yes) ClearSettings(); 
		}
		
		//////////////////////////////////////////////////
		private void Remover_Load_Clear_MouseHover(object sender, EventArgs e) 
		{
			XmlNodeList xNL;
			xNL = null;
			XmlDocument xDoc = null;
			xDoc = new XmlDocument();
			xDoc.XmlResolver = null;
			xDoc.Load("" + File_Language + "");
			xNL = xDoc.GetElementsByTagName("Remover");
			for (int i = 0; i < xNL.Count; i++)
			{
				if (xNL.Item(i).Attributes.Item(0).Name == "Loading1")
				{
					// The first attribute's value becomes the title and the second becomes the
					// body text.
					Informations.Text = "" + xNL.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + xNL.Item(i).Attributes.Item(1).InnerText + "";
				} 
			}
		}
		
		//////////////////////////////////////////////////
		private void Remover_Load_Clear_MouseLeave(object sender, EventArgs e) 
		{
			XmlNodeList xNL;
			xNL = null;
			XmlDocument xDoc = null;
			xDoc = new XmlDocument();
			xDoc.XmlResolver = null;
			xDoc.Load("" + File_Language + "");
			xNL = xDoc.GetElementsByTagName("Remover");
			for (int i = 0; i < xNL.Count; i++)
			{
				// Restores the default text from the element whose first attribute is named
				// Informations.
				if (xNL.Item(i).Attributes.Item(0).Name == "Informations")
				{
					Informations.Text = "" + xNL.Item(i).Attributes.Item(0).InnerText + "";
					Informations_Text.Text = "" + xNL.Item(i).Attributes.Item(1).InnerText + "";
				} 
			}
		}
	} 
} 
