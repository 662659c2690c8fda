/*
 * Event handlers for an updates panel. Hovering a node in either tree fills the information box
 * from the catalog at Folder_Apps\Updates.wcu, and checking a node pushes its state to its
 * children. Clicking a link node opens the catalog's address for that entry, and the download
 * button counts checked update nodes before starting a background worker. Catalog attributes are
 * read by position (0 is matched against tooltips, 1 is the name, 2 the date, 3 the link), so the
 * catalog's attribute order must stay fixed. BGW and totalCompo are form-level state that this
 * file sets for the worker.
 */
namespace BelraTro{public partial class Form_Tools : System.Windows.Forms.Form{
void Tools_Updates_Panel_Groupbox_Updates_NodeMouseHover(System.Object sender, System.Windows.Forms.TreeNodeMouseHoverEventArgs e){
int i;
System.Xml.XmlNodeList updateNodes;
System.Xml.XmlDocument catalogXml;
updateNodes=null;
catalogXml=new System.Xml.XmlDocument();
// The catalog is loaded again from disk on every hover, so edits to the file show up without
// restarting.
catalogXml.Load(Folder_Apps+"\\Updates.wcu");
updateNodes=catalogXml.GetElementsByTagName("Updates");
for(i=0; i<updateNodes.Count; i=i+1){
// Matching is substring containment of the entry name in the node text. The loop never breaks, so
// if several entries match, the last one's values stay in the boxes.
if(e.Node.Text.Contains(updateNodes.Item(i).Attributes.Item(1).InnerXml+"")){
Tools_Updates_Panel_Groupbox_Informations_Report_Text.Text=e.Node.Parent.Text+"";
Tools_Updates_Panel_Groupbox_Informations_Name_Text.Text=updateNodes.Item(i).Attributes.Item(1).InnerXml+"";
Tools_Updates_Panel_Groupbox_Informations_Date_Text.Text=updateNodes.Item(i).Attributes.Item(2).InnerXml+"";
// The x86 size comes from the entry's first child element and the x64 size from its second. If
// neither option is checked, the size box keeps whatever it showed before.
if(Tools_Updates_Panel_x86.Checked){
Tools_Updates_Panel_Groupbox_Informations_Size_Text.Text=updateNodes.Item(i).ChildNodes[0].Attributes.Item(1).InnerXml+"";
}
else if(Tools_Updates_Panel_x64.Checked){
Tools_Updates_Panel_Groupbox_Informations_Size_Text.Text=updateNodes.Item(i).ChildNodes[1].Attributes.Item(1).InnerXml+"";
}
Tools_Updates_Panel_Groupbox_Informations_Link_Text.Text=updateNodes.Item(i).Attributes.Item(3).InnerXml+"";
}}}
void Tools_Updates_Panel_Groupbox_Updates_AfterCheck(System.Object sender, System.Windows.Forms.TreeViewEventArgs e){
int i;
int j;
System.Exception exc;
int a;
int x;
System.String errorMessage;
errorMessage="";
exc=null;
try{
if(e.Node.Checked){
// Setting Checked on each child raises AfterCheck again for that child, so the check state
// cascades down the whole subtree.
x=Tools_Updates_Panel_Groupbox_Updates.GetNodeCount(true);
for(j=0; j<=(x-1); j=j+1){
e.Node.Nodes[j].Checked=true;
}}
if(!e.Node.Checked){
a=Tools_Updates_Panel_Groupbox_Updates.GetNodeCount(true);
for(i=0; i<=(a-1); i=i+1){
e.Node.Nodes[i].Checked=false;
}}}
catch(System.Exception ex){
// Any exception is swallowed here, and its message is kept only in a local variable.
exc=ex;
errorMessage=exc.Message+"";
}}
void Tools_Updates_Panel_Groupbox_Links_NodeMouseHover(System.Object sender, System.Windows.Forms.TreeNodeMouseHoverEventArgs e){
int i;
int j;
System.Xml.XmlNodeList node;
System.Xml.XmlDocument catalogXml;
node=null;
catalogXml=new System.Xml.XmlDocument();
catalogXml.Load(Folder_Apps+"\\Updates.wcu");
// The links tree lists both Drivers and Software entries, so both lists are scanned. Size is
// cleared because these entries carry no per-architecture size.
node=catalogXml.GetElementsByTagName("Drivers");
for(i=0; i<node.Count; i=i+1){
if(e.Node.Text.Contains(node.Item(i).Attributes.Item(1).InnerXml+"")){
Tools_Updates_Panel_Groupbox_Informations_Report_Text.Text=e.Node.Parent.Text+"";
Tools_Updates_Panel_Groupbox_Informations_Name_Text.Text=node.Item(i).Attributes.Item(1).InnerXml+"";
Tools_Updates_Panel_Groupbox_Informations_Date_Text.Text=node.Item(i).Attributes.Item(2).InnerXml+"";
Tools_Updates_Panel_Groupbox_Informations_Size_Text.Text="";
Tools_Updates_Panel_Groupbox_Informations_Link_Text.Text=node.Item(i).Attributes.Item(3).InnerXml+"";
}}
node=catalogXml.GetElementsByTagName("Software");
for(j=0; j<node.Count; j=j+1){
if(e.Node.Text.Contains(node.Item(j).Attributes.Item(1).InnerXml+"")){
Tools_Updates_Panel_Groupbox_Informations_Report_Text.Text=e.Node.Parent.Text+"";
Tools_Updates_Panel_Groupbox_Informations_Name_Text.Text=node.Item(j).Attributes.Item(1).InnerXml+"";
Tools_Updates_Panel_Groupbox_Informations_Date_Text.Text=node.Item(j).Attributes.Item(2).InnerXml+"";
Tools_Updates_Panel_Groupbox_Informations_Size_Text.Text="";
Tools_Updates_Panel_Groupbox_Informations_Link_Text.Text=node.Item(j).Attributes.Item(3).InnerXml+"";
}}}
void Tools_Updates_Panel_Groupbox_Links_NodeMouseClick(System.Object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e){
int i;
int j;
int a;
System.Xml.XmlNodeList nodes;
System.Xml.XmlDocument catalogXml;
nodes=null;
System.Xml.XmlDocument doc;
System.Exception exc;
System.String errorMessage;
exc=null;
doc=null;
nodes=null;
try{
catalogXml=new System.Xml.XmlDocument();
catalogXml.Load(Folder_Apps+"\\Updates.wcu");
nodes=catalogXml.GetElementsByTagName("Drivers");
for(i=0; i<nodes.Count; i=i+1){
// An entry matches only when the tooltip contains attribute 0 and the node text contains attribute
// 1, which is stricter than the hover match. Every matching entry is started, so duplicates open
// more than once.
if(e.Node.ToolTipText.Contains(nodes.Item(i).Attributes.Item(0).InnerXml+"")&&e.Node.Text.Contains(nodes.Item(i).Attributes.Item(1).InnerXml+"")){
System.Diagnostics.Process.Start(nodes.Item(i).Attributes.Item(3).InnerXml+"");
}}
nodes=catalogXml.GetElementsByTagName("Software");
for(j=0; j<nodes.Count; j=j+1){
if(e.Node.ToolTipText.Contains(nodes.Item(j).Attributes.Item(0).InnerXml+"")&&e.Node.Text.Contains(nodes.Item(j).Attributes.Item(1).InnerXml+"")){
System.Diagnostics.Process.Start(nodes.Item(j).Attributes.Item(3).InnerXml+"");
}}}
catch(System.Exception ex){
exc=ex;
errorMessage=exc.Message+"";
// On failure, the message shown comes from the language file: the text of any Update element whose
// first attribute is named Error.
doc=new System.Xml.XmlDocument();
doc.Load(File_Language+"");
nodes=doc.GetElementsByTagName("Update");
for(a=0; a<nodes.Count; a=a+1){
if(nodes.Item(a).Attributes.Item(0).Name=="Error"){
System.Windows.Forms.MessageBox.Show(nodes.Item(a).Attributes.Item(0).InnerText+"","",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
}}}
}
void Tools_Updates_Panel_Update_Download_Click(System.Object sender, System.EventArgs e){
int i;
int j;
int f;
int k;
int q;
int w;
int s;
int o;
int p;
int l;
System.Xml.XmlNodeList updatesTextNodes;
System.Xml.XmlDocument doc;
updatesTextNodes=null;
// BGW is set to "1" before anything else and is set back to "0" only when nothing is selected.
// Otherwise it is left for the worker to handle.
BGW="1";
// Four folders are made: Updates and Update_1 under both x86 and x64. CreateDirectory also creates
// any missing parent folders.
if(!(System.IO.Directory.Exists(Folder_Integrate+"\\UPDATES\\x86\\Updates"))){
System.IO.Directory.CreateDirectory(Folder_Integrate+"\\UPDATES\\x86\\Updates");
}
if(!(System.IO.Directory.Exists(Folder_Integrate+"\\UPDATES\\x64\\Updates"))){
System.IO.Directory.CreateDirectory(Folder_Integrate+"\\UPDATES\\x64\\Updates");
}
if(!(System.IO.Directory.Exists(Folder_Integrate+"\\UPDATES\\x86\\Update_1"))){
System.IO.Directory.CreateDirectory(Folder_Integrate+"\\UPDATES\\x86\\Update_1");
}
if(!(System.IO.Directory.Exists(Folder_Integrate+"\\UPDATES\\x64\\Update_1"))){
System.IO.Directory.CreateDirectory(Folder_Integrate+"\\UPDATES\\x64\\Update_1");
}
// totalCompo counts checked nodes under the eight category nodes of the first root and under the
// second root. For example, two checked in category 0 and one under the second root gives 3. The
// fixed indexes require that tree shape.
totalCompo=0;
for(l=0; l<=(Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[0].GetNodeCount(true)-1); l=l+1){
if(Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[0].Nodes[l].Checked){
totalCompo=totalCompo+1;
}}
for(p=0; p<=(Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[1].GetNodeCount(true)-1); p=p+1){
if(Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[1].Nodes[p].Checked){
totalCompo=totalCompo+1;
}}
for(o=0; o<=(Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[2].GetNodeCount(true)-1); o=o+1){
if(Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[2].Nodes[o].Checked){
totalCompo=totalCompo+1;
}}
for(s=0; s<=(Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[3].GetNodeCount(true)-1); s=s+1){
if(Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[3].Nodes[s].Checked){
totalCompo=totalCompo+1;
}}
for(w=0; w<=(Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[4].GetNodeCount(true)-1); w=w+1){
if(Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[4].Nodes[w].Checked){
totalCompo=totalCompo+1;
}}
for(q=0; q<=(Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[5].GetNodeCount(true)-1); q=q+1){
if(Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[5].Nodes[q].Checked){
totalCompo=totalCompo+1;
}}
for(k=0; k<=(Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[6].GetNodeCount(true)-1); k=k+1){
if(Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[6].Nodes[k].Checked){
totalCompo=totalCompo+1;
}}
for(f=0; f<=(Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[7].GetNodeCount(true)-1); f=f+1){
if(Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[7].Nodes[f].Checked){
totalCompo=totalCompo+1;
}}
for(j=0; j<=(Tools_Updates_Panel_Groupbox_Updates.Nodes[1].GetNodeCount(true)-1); j=j+1){
if(Tools_Updates_Panel_Groupbox_Updates.Nodes[1].Nodes[j].Checked){
totalCompo=totalCompo+1;
}}
// A nonzero count hides the selection panels and disables the buttons before RunWorkerAsync. This
// stops a second click from starting the worker while it is still busy.
if(totalCompo!=0){Tools_Updates_Panel_Groupbox_Updates_Links.Visible=false;
Tools_Updates_Panel_Groupbox_Informations.Visible=false;
Tools_Updates_Panel_Update_Download.Visible=false;
Tools_Updates_Panel_Update_Download.Enabled=false;
Tools_Updates_Panel_Deprecated.Visible=false;
Tools_Updates_Panel_Deprecated.Enabled=false;
Updates_Download_Progress.Visible=true;
Tools_Updates_Panel_Download_Text.Visible=true;
bGW_Updates_Dowload.RunWorkerAsync();
}
else{
// With nothing checked, the user sees the language file's Downloadable text, and no download
// starts.
doc=new System.Xml.XmlDocument();
doc.Load(File_Language+"");
updatesTextNodes=doc.GetElementsByTagName("Updates");
for(i=0; i<updatesTextNodes.Count; i=i+1){
if(updatesTextNodes.Item(i).Attributes.Item(0).Name=="Downloadable"){
System.Windows.Forms.MessageBox.Show(updatesTextNodes.Item(i).Attributes.Item(0).InnerText+"","",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
}}
BGW="0";
}}}}
