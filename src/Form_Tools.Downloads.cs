/*
 * Downloads the update files picked in a tree view into per-architecture folders under
 * Folder_Integrate\UPDATES, using the XML catalog Updates.wcu read from Folder_Apps, and can first
 * delete files the catalog lists as old. bGW_Updates_Dowload_DoWork is written as a
 * BackgroundWorker DoWork handler. It matches each checked tree node against the catalog's Updates
 * elements by a substring of their name attribute, then downloads the x86 entry, the x64 entry or
 * both, as two checkboxes select. Every destination path passes through UpdateFilePath, which
 * throws for a file name that resolves outside its folder; DeleteUpdateFile silently skips such
 * names. A failed download is appended to BelraTro.log and sets Error_Code to "1", and the loop
 * carries on; progress goes out through ReportProgress and through SetDownloadText, which moves
 * the label update onto the control's thread.
 */
namespace BelraTro {
    using System;
    using System.Xml;
    using System.Net;
    using System.DirectoryServices;
    using System.IO;
    using System.ComponentModel;
    using System.Windows.Forms;
    public partial class Form_Tools : Form {
        /// <summary>
        /// Builds the full path of fileName inside folder and throws IOException unless that path
        /// still lies under the folder. GetFullPath resolves "..", so with folder
        /// "D:\W\UPDATES\x86", the name "a.msu" gives "D:\W\UPDATES\x86\a.msu" and is returned. The
        /// name "..\..\a.msu" gives "D:\W\a.msu", which fails the prefix test and throws. Both
        /// download and delete paths depend on this check.
        /// </summary>
        private static string UpdateFilePath(string folder, string fileName) {
            // The trailing separator is kept in the prefix. Without it, "D:\W\UPDATES\x86\Updates"
            // would also accept a sibling such as "D:\W\UPDATES\x86\Updates2\a.msu", because that
            // string starts with the same characters.
            string folderPath = Path.GetFullPath(folder + "\\");
            string filePath = Path.GetFullPath(folder + "\\" + fileName);
            if (!filePath.StartsWith(folderPath, StringComparison.OrdinalIgnoreCase)) {
                throw new IOException("Update file \"" + fileName + "\" is outside \"" + folder + "\".");
            }
            return filePath;
        }
        /// <summary>
        /// Deletes a catalog-named file from folder if it is there. A name that fails path
        /// resolution, including one that points outside the folder, makes the method return
        /// without touching anything.
        /// </summary>
        private static void DeleteUpdateFile(string folder, string fileName) {
            string filePath;
            try {
                filePath = UpdateFilePath(folder, fileName);
            }
            catch (Exception) {
                return;
            }
            // File.Exists and File.Delete are outside the try. An error while deleting, such as a
            // locked or read-only file, goes up to the caller, and in DoWork that ends the whole
            // run before any download starts.
            if (File.Exists(filePath)) {
                File.Delete(filePath);
            }
        }
        /// <summary>
        /// Sets the download status label from any thread. Off the control's thread, BeginInvoke
        /// queues the assignment and returns at once, so the worker goes on downloading while the
        /// label updates. Each call captures its own text argument, so a queued update shows the
        /// string passed in that call.
        /// </summary>
        private void SetDownloadText(string text) {
            if (Tools_Updates_Panel_Download_Text.InvokeRequired) {
                Tools_Updates_Panel_Download_Text.BeginInvoke(new MethodInvoker(delegate { Tools_Updates_Panel_Download_Text.Text = text; }));
            }
            else {
                Tools_Updates_Panel_Download_Text.Text = text;
            }
        }
        /// <summary>
        /// Runs one download pass. It resets Error_Code, bumps totalCompo and loads the catalog. It
        /// then optionally deletes old files and walks nine tree groups: eight children of root
        /// node 0, then root node 1. Each group writes to a fixed subfolder per architecture: group
        /// Nodes[0].Nodes[0] goes to Update_1, groups Nodes[0].Nodes[1] to Nodes[0].Nodes[7] go to
        /// Updates, and root Nodes[1] goes to the architecture folder itself. Only the catalog load
        /// and old-file deletion can end the method early; each download sits in its own try.
        /// </summary>
        void bGW_Updates_Dowload_DoWork(object sender, DoWorkEventArgs e) {
            XmlNodeList nodes = null;
            int downloadCount = 0;
            XmlDocument updatesXml = null;
            StreamWriter logWriter = null;
            WebClient webClient = null;
            // Error_Code starts each run at "0". Any caught download failure later sets it to "1",
            // and nothing in this method sets it back, so one failure among many still leaves "1"
            // at the end.
            Error_Code = "0";
            // totalCompo is a field, not a local, so its value carries over between runs and grows
            // by one per call. It is the number shown after the slash in every status line of this
            // run.
            totalCompo = totalCompo + 1;
            // The same totalCompo value is passed to every ReportProgress call in this method, so
            // each call signals that a step happened rather than reporting a rising percentage.
            bGW_Updates_Dowload.ReportProgress(totalCompo);
            downloadCount = 0;
            updatesXml = new XmlDocument();
            // With XmlResolver set to null, the catalog load does not fetch external DTDs or
            // entities, so a reference in Updates.wcu to an outside resource is not resolved.
            updatesXml.XmlResolver = null;
            // The catalog path is Folder_Apps plus "\Updates.wcu". A missing or malformed file
            // throws here, outside any try, so DoWork ends before any deletion or download.
            updatesXml.Load("" + Folder_Apps + "" + "\\" + "Updates.wcu" + "");
            // Old-file cleanup runs only when the Deprecated box is checked, and it always runs
            // before any download. A file both listed as Old and downloaded in the same run is
            // therefore deleted first and then written again.
            if (Tools_Updates_Panel_Deprecated.Checked) {
                nodes = updatesXml.GetElementsByTagName("Old");
                for (int oldIndex = 0; oldIndex < nodes.Count; oldIndex++) {
                    // Old entries are read by attribute position, not by name: attribute 0 is the
                    // x86 file name and attribute 1 the x64 one. An empty value skips that
                    // architecture for the entry. Because && tests Checked first, attribute 1 is
                    // only read when x64 is selected.
                    if (Tools_Updates_Panel_x86.Checked && nodes.Item(oldIndex).Attributes.Item(0).InnerXml != "") {
                        // Each old name is removed from both Update_1 and Updates for the
                        // architecture. The bare architecture folder, where the root Nodes[1]
                        // group downloads, is not cleaned by this loop.
                        DeleteUpdateFile("" + Folder_Integrate + "" + "\\" + "UPDATES" + "" + "\\" + "x86" + "" + "\\" + "Update_1" + "", nodes.Item(oldIndex).Attributes.Item(0).InnerXml);
                        DeleteUpdateFile("" + Folder_Integrate + "" + "\\" + "UPDATES" + "" + "\\" + "x86" + "" + "\\" + "Updates" + "", nodes.Item(oldIndex).Attributes.Item(0).InnerXml);
                    }
                    if (Tools_Updates_Panel_x64.Checked && nodes.Item(oldIndex).Attributes.Item(1).InnerXml != "") {
                        DeleteUpdateFile("" + Folder_Integrate + "" + "\\" + "UPDATES" + "" + "\\" + "x64" + "" + "\\" + "Update_1" + "", nodes.Item(oldIndex).Attributes.Item(1).InnerXml);
                        DeleteUpdateFile("" + Folder_Integrate + "" + "\\" + "UPDATES" + "" + "\\" + "x64" + "" + "\\" + "Updates" + "", nodes.Item(oldIndex).Attributes.Item(1).InnerXml);
                    }
                }
            }
            // This list holds every Updates element in the catalog. Its attribute 1 is the display
            // name matched against tree node text. Child 0 describes the x86 file and child 1 the
            // x64 file, each with attributes URL (0), label (1) and file name (2), read by
            // position.
            nodes = updatesXml.GetElementsByTagName("Updates");
            // The bound uses GetNodeCount(true), which counts nested descendants too. It equals
            // the number of entries indexable through Nodes only while this group's children have
            // no children of their own; otherwise Nodes[nodeIndex] throws
            // ArgumentOutOfRangeException and ends DoWork.
            for (int nodeIndex = 0; nodeIndex <= Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[0].GetNodeCount(true) - 1; nodeIndex++) {
                // Unchecked nodes are skipped, so an empty or all-unchecked group downloads
                // nothing and leaves downloadCount unchanged.
                if (Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[0].Nodes[nodeIndex].Checked) {
                    for (int updateIndex = 0; updateIndex < nodes.Count; updateIndex++) {
                        // The match is a plain substring test, so one checked node can select
                        // several catalog entries. A node text "Pack A (x86)" matches entries
                        // named "Pack A" and also "Pack", and each match downloads.
                        if (Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[0].Nodes[nodeIndex].Text.Contains("" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + "")) {
                            // The x86 and x64 branches have separate try blocks, so a failed x86
                            // download still lets the x64 download for the same entry run.
                            if (Tools_Updates_Panel_x86.Checked) {
                                try {
                                    // The counter goes up before the download is tried, so failed
                                    // downloads still take a number in the status line. With both
                                    // architectures checked it advances by two per matched entry.
                                    downloadCount = downloadCount + 1;
                                    // A new WebClient is created for every download attempt; no
                                    // client is shared between iterations.
                                    webClient = new WebClient();
                                    // Status format is "name - label  -  count / totalCompo". An
                                    // entry named "Pack" with child label "x86 build", on the
                                    // third attempt of a run where totalCompo is 1, shows "Pack -
                                    // x86 build  -  3 / 1".
                                    SetDownloadText("" + "" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + " - " + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(1).InnerXml + "" + "  -  " + downloadCount + "" + " / " + totalCompo + "" + "");
                                    // Destination is Folder_Integrate\UPDATES\x86\Update_1 plus
                                    // child 0's file name. UpdateFilePath runs before DownloadFile
                                    // can start, so a name escaping the folder throws IOException
                                    // with no network request and ends in the catch below.
                                    // DownloadFile replaces an existing file of the same name.
                                    webClient.DownloadFile("" + "" + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(0).InnerXml + "", UpdateFilePath("" + "" + Folder_Integrate + "" + "" + "\\" + "UPDATES" + "" + "" + "\\" + "x86" + "" + "" + "\\" + "Update_1" + "", nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(2).InnerXml));
                                    // Progress is reported only after the download returns; a
                                    // failed attempt reports nothing.
                                    bGW_Updates_Dowload.ReportProgress(totalCompo);
                                }
                                catch (Exception ex) {
                                    // The log path is relative, so BelraTro.log is created or
                                    // appended in the process's current working directory, which
                                    // may differ from the application folder. Each failure opens,
                                    // writes and closes the file on its own.
                                    logWriter = File.AppendText("BelraTro.log");
                                    // The line records the current time, the target file name from
                                    // child 0 attribute 2 and the exception message, e.g. ERROR :
                                    // <time> ==> a.msu = "The remote server returned an error".
                                    logWriter.WriteLine("" + "ERROR : " + DateTime.Now + " ==> " + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(2).InnerXml + " = \"" + ex.Message + "\"" + "");
                                    logWriter.Flush();
                                    logWriter.Close();
                                    if (logWriter != null) logWriter.Dispose();
                                    // Setting Error_Code does not stop the loops; the remaining
                                    // matches are still tried.
                                    Error_Code = "1";
                                }
                            }
                            // Same steps as the x86 branch, but using child 1 of the catalog
                            // entry, so every Updates element needs a second child element when
                            // x64 is checked.
                            if (Tools_Updates_Panel_x64.Checked) {
                                try {
                                    downloadCount = downloadCount + 1;
                                    webClient = new WebClient();
                                    SetDownloadText("" + "" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + " - " + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(1).InnerXml + "" + "  -  " + downloadCount + "" + " / " + totalCompo + "" + "");
                                    // The x64 file goes to UPDATES\x64\Update_1, matching the x86
                                    // layout for this first group.
                                    webClient.DownloadFile("" + "" + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(0).InnerXml + "", UpdateFilePath("" + "" + Folder_Integrate + "" + "" + "\\" + "UPDATES" + "" + "" + "\\" + "x64" + "" + "" + "\\" + "Update_1" + "", nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(2).InnerXml));
                                    bGW_Updates_Dowload.ReportProgress(totalCompo);
                                }
                                catch (Exception ex) {
                                    logWriter = File.AppendText("BelraTro.log");
                                    // The logged name comes from child 1, the x64 entry that just
                                    // failed.
                                    logWriter.WriteLine("" + "ERROR : " + DateTime.Now + " ==> " + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(2).InnerXml + " = \"" + ex.Message + "\"" + "");
                                    logWriter.Flush();
                                    logWriter.Close();
                                    if (logWriter != null) logWriter.Dispose();
                                    Error_Code = "1";
                                }
                            }
                        }
                    }
                }
            }
            // The second group, Nodes[0].Nodes[1], follows the same steps but writes to the
            // Updates subfolder instead of Update_1. All six groups from here to Nodes[0].Nodes[7]
            // share that destination.
            nodes = updatesXml.GetElementsByTagName("Updates");
            for (int nodeIndex = 0; nodeIndex <= Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[1].GetNodeCount(true) - 1; nodeIndex++) {
                if (Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[1].Nodes[nodeIndex].Checked) {
                    for (int updateIndex = 0; updateIndex < nodes.Count; updateIndex++) {
                        // If the same catalog entry is matched by checked nodes in two groups, it
                        // is downloaded twice. When both groups write to Updates, the second copy
                        // overwrites the first and downloadCount still rises by two.
                        if (Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[1].Nodes[nodeIndex].Text.Contains("" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + "")) {
                            if (Tools_Updates_Panel_x86.Checked) {
                                try {
                                    downloadCount = downloadCount + 1;
                                    webClient = new WebClient();
                                    SetDownloadText("" + "" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + " - " + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(1).InnerXml + "" + "  -  " + downloadCount + "" + " / " + totalCompo + "" + "");
                                    // Destination is Folder_Integrate\UPDATES\x86\Updates plus
                                    // child 0's file name, e.g. "D:\W\UPDATES\x86\Updates\a.msu".
                                    webClient.DownloadFile("" + "" + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(0).InnerXml + "", UpdateFilePath("" + "" + Folder_Integrate + "" + "" + "\\" + "UPDATES" + "" + "" + "\\" + "x86" + "" + "" + "\\" + "Updates" + "", nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(2).InnerXml));
                                    bGW_Updates_Dowload.ReportProgress(totalCompo);
                                }
                                catch (Exception ex) {
                                    logWriter = File.AppendText("BelraTro.log");
                                    logWriter.WriteLine("" + "ERROR : " + DateTime.Now + " ==> " + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(2).InnerXml + " = \"" + ex.Message + "\"" + "");
                                    logWriter.Flush();
                                    logWriter.Close();
                                    if (logWriter != null) logWriter.Dispose();
                                    // A failure here leaves Error_Code at "1" even if every
                                    // earlier download in the run succeeded.
                                    Error_Code = "1";
                                }
                            }
                            if (Tools_Updates_Panel_x64.Checked) {
                                try {
                                    downloadCount = downloadCount + 1;
                                    webClient = new WebClient();
                                    SetDownloadText("" + "" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + " - " + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(1).InnerXml + "" + "  -  " + downloadCount + "" + " / " + totalCompo + "" + "");
                                    // The x64 file goes to UPDATES\x64\Updates, keeping the two
                                    // architectures in parallel folders with the same subfolder
                                    // name.
                                    webClient.DownloadFile("" + "" + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(0).InnerXml + "", UpdateFilePath("" + "" + Folder_Integrate + "" + "" + "\\" + "UPDATES" + "" + "" + "\\" + "x64" + "" + "" + "\\" + "Updates" + "", nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(2).InnerXml));
                                    bGW_Updates_Dowload.ReportProgress(totalCompo);
                                }
                                catch (Exception ex) {
                                    logWriter = File.AppendText("BelraTro.log");
                                    logWriter.WriteLine("" + "ERROR : " + DateTime.Now + " ==> " + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(2).InnerXml + " = \"" + ex.Message + "\"" + "");
                                    logWriter.Flush();
                                    logWriter.Close();
                                    if (logWriter != null) logWriter.Dispose();
                                    Error_Code = "1";
                                }
                            }
                        }
                    }
                }
            }
            nodes = updatesXml.GetElementsByTagName("Updates");
            // The third subgroup, Nodes[0].Nodes[2], is handled exactly like the second, with the
            // same Updates destination and the same shared downloadCount.
            for (int nodeIndex = 0; nodeIndex <= Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[2].GetNodeCount(true) - 1; nodeIndex++) {
                if (Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[2].Nodes[nodeIndex].Checked) {
                    for (int updateIndex = 0; updateIndex < nodes.Count; updateIndex++) {
                        // The whole catalog is rescanned for every checked node, so the work grows
                        // with checked nodes times catalog entries. With 5 checked nodes and 40
                        // entries, 200 substring tests run for this group alone.
                        if (Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[2].Nodes[nodeIndex].Text.Contains("" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + "")) {
                            if (Tools_Updates_Panel_x86.Checked) {
                                try {
                                    downloadCount = downloadCount + 1;
                                    webClient = new WebClient();
                                    SetDownloadText("" + "" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + " - " + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(1).InnerXml + "" + "  -  " + downloadCount + "" + " / " + totalCompo + "" + "");
                                    // The order of downloads follows tree order first, then
                                    // catalog order within each node, then x86 before x64.
                                    webClient.DownloadFile("" + "" + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(0).InnerXml + "", UpdateFilePath("" + "" + Folder_Integrate + "" + "" + "\\" + "UPDATES" + "" + "" + "\\" + "x86" + "" + "" + "\\" + "Updates" + "", nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(2).InnerXml));
                                    bGW_Updates_Dowload.ReportProgress(totalCompo);
                                }
                                catch (Exception ex) {
                                    logWriter = File.AppendText("BelraTro.log");
                                    logWriter.WriteLine("" + "ERROR : " + DateTime.Now + " ==> " + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(2).InnerXml + " = \"" + ex.Message + "\"" + "");
                                    logWriter.Flush();
                                    logWriter.Close();
                                    if (logWriter != null) logWriter.Dispose();
                                    // Each catch handles one attempt, so one unreachable URL
                                    // produces one log line and the loop moves to the next
                                    // architecture or entry.
                                    Error_Code = "1";
                                }
                            }
                            if (Tools_Updates_Panel_x64.Checked) {
                                try {
                                    downloadCount = downloadCount + 1;
                                    webClient = new WebClient();
                                    SetDownloadText("" + "" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + " - " + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(1).InnerXml + "" + "  -  " + downloadCount + "" + " / " + totalCompo + "" + "");
                                    // As in the other Updates groups, the x64 path uses child 1's
                                    // URL and file name together; the two are never mixed across
                                    // children here.
                                    webClient.DownloadFile("" + "" + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(0).InnerXml + "", UpdateFilePath("" + "" + Folder_Integrate + "" + "" + "\\" + "UPDATES" + "" + "" + "\\" + "x64" + "" + "" + "\\" + "Updates" + "", nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(2).InnerXml));
                                    bGW_Updates_Dowload.ReportProgress(totalCompo);
                                }
                                catch (Exception ex) {
                                    logWriter = File.AppendText("BelraTro.log");
                                    logWriter.WriteLine("" + "ERROR : " + DateTime.Now + " ==> " + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(2).InnerXml + " = \"" + ex.Message + "\"" + "");
                                    logWriter.Flush();
                                    logWriter.Close();
                                    if (logWriter != null) logWriter.Dispose();
                                    Error_Code = "1";
                                }
                            }
                        }
                    }
                }
            }
            nodes = updatesXml.GetElementsByTagName("Updates");
            // The fourth subgroup, Nodes[0].Nodes[3], follows the same steps and destinations as
            // the preceding Updates groups.
            for (int nodeIndex = 0; nodeIndex <= Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[3].GetNodeCount(true) - 1; nodeIndex++) {
                if (Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[3].Nodes[nodeIndex].Checked) {
                    for (int updateIndex = 0; updateIndex < nodes.Count; updateIndex++) {
                        // Matching is case-sensitive because String.Contains uses ordinal
                        // comparison, so an entry named "pack" does not match node text "Pack".
                        if (Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[3].Nodes[nodeIndex].Text.Contains("" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + "")) {
                            if (Tools_Updates_Panel_x86.Checked) {
                                try {
                                    downloadCount = downloadCount + 1;
                                    webClient = new WebClient();
                                    SetDownloadText("" + "" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + " - " + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(1).InnerXml + "" + "  -  " + downloadCount + "" + " / " + totalCompo + "" + "");
                                    // If the catalog file name is empty, UpdateFilePath returns
                                    // the folder path itself and DownloadFile fails on it, which
                                    // ends in the catch with a log line.
                                    webClient.DownloadFile("" + "" + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(0).InnerXml + "", UpdateFilePath("" + "" + Folder_Integrate + "" + "" + "\\" + "UPDATES" + "" + "" + "\\" + "x86" + "" + "" + "\\" + "Updates" + "", nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(2).InnerXml));
                                    bGW_Updates_Dowload.ReportProgress(totalCompo);
                                }
                                catch (Exception ex) {
                                    logWriter = File.AppendText("BelraTro.log");
                                    logWriter.WriteLine("" + "ERROR : " + DateTime.Now + " ==> " + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(2).InnerXml + " = \"" + ex.Message + "\"" + "");
                                    logWriter.Flush();
                                    logWriter.Close();
                                    if (logWriter != null) logWriter.Dispose();
                                    // The flag only records that some download failed; the log
                                    // shows which ones.
                                    Error_Code = "1";
                                }
                            }
                            if (Tools_Updates_Panel_x64.Checked) {
                                try {
                                    downloadCount = downloadCount + 1;
                                    webClient = new WebClient();
                                    SetDownloadText("" + "" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + " - " + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(1).InnerXml + "" + "  -  " + downloadCount + "" + " / " + totalCompo + "" + "");
                                    // Each x64 download here gets its own counter step, so the
                                    // status text counts attempts across all groups and both
                                    // architectures in one sequence.
                                    webClient.DownloadFile("" + "" + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(0).InnerXml + "", UpdateFilePath("" + "" + Folder_Integrate + "" + "" + "\\" + "UPDATES" + "" + "" + "\\" + "x64" + "" + "" + "\\" + "Updates" + "", nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(2).InnerXml));
                                    bGW_Updates_Dowload.ReportProgress(totalCompo);
                                }
                                catch (Exception ex) {
                                    logWriter = File.AppendText("BelraTro.log");
                                    logWriter.WriteLine("" + "ERROR : " + DateTime.Now + " ==> " + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(2).InnerXml + " = \"" + ex.Message + "\"" + "");
                                    logWriter.Flush();
                                    logWriter.Close();
                                    if (logWriter != null) logWriter.Dispose();
                                    Error_Code = "1";
                                }
                            }
                        }
                    }
                }
            }
            nodes = updatesXml.GetElementsByTagName("Updates");
            // The fifth subgroup, Nodes[0].Nodes[4], repeats the same match-and-download steps
            // into the Updates folders.
            for (int nodeIndex = 0; nodeIndex <= Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[4].GetNodeCount(true) - 1; nodeIndex++) {
                if (Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[4].Nodes[nodeIndex].Checked) {
                    for (int updateIndex = 0; updateIndex < nodes.Count; updateIndex++) {
                        // A node with no matching catalog entry is silently ignored; it is not
                        // logged and does not change downloadCount.
                        if (Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[4].Nodes[nodeIndex].Text.Contains("" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + "")) {
                            if (Tools_Updates_Panel_x86.Checked) {
                                try {
                                    downloadCount = downloadCount + 1;
                                    webClient = new WebClient();
                                    SetDownloadText("" + "" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + " - " + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(1).InnerXml + "" + "  -  " + downloadCount + "" + " / " + totalCompo + "" + "");
                                    // x86 destination for this group is UPDATES\x86\Updates,
                                    // identical to the other Updates groups.
                                    webClient.DownloadFile("" + "" + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(0).InnerXml + "", UpdateFilePath("" + "" + Folder_Integrate + "" + "" + "\\" + "UPDATES" + "" + "" + "\\" + "x86" + "" + "" + "\\" + "Updates" + "", nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(2).InnerXml));
                                    bGW_Updates_Dowload.ReportProgress(totalCompo);
                                }
                                catch (Exception ex) {
                                    logWriter = File.AppendText("BelraTro.log");
                                    logWriter.WriteLine("" + "ERROR : " + DateTime.Now + " ==> " + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(2).InnerXml + " = \"" + ex.Message + "\"" + "");
                                    logWriter.Flush();
                                    logWriter.Close();
                                    if (logWriter != null) logWriter.Dispose();
                                    // Failures here are recorded the same way as in every other
                                    // branch, so a caller reading Error_Code cannot tell which
                                    // group failed.
                                    Error_Code = "1";
                                }
                            }
                            if (Tools_Updates_Panel_x64.Checked) {
                                try {
                                    downloadCount = downloadCount + 1;
                                    webClient = new WebClient();
                                    SetDownloadText("" + "" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + " - " + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(1).InnerXml + "" + "  -  " + downloadCount + "" + " / " + totalCompo + "" + "");
                                    // x64 destination for this group is UPDATES\x64\Updates.
                                    webClient.DownloadFile("" + "" + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(0).InnerXml + "", UpdateFilePath("" + "" + Folder_Integrate + "" + "" + "\\" + "UPDATES" + "" + "" + "\\" + "x64" + "" + "" + "\\" + "Updates" + "", nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(2).InnerXml));
                                    bGW_Updates_Dowload.ReportProgress(totalCompo);
                                }
                                catch (Exception ex) {
                                    logWriter = File.AppendText("BelraTro.log");
                                    logWriter.WriteLine("" + "ERROR : " + DateTime.Now + " ==> " + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(2).InnerXml + " = \"" + ex.Message + "\"" + "");
                                    logWriter.Flush();
                                    logWriter.Close();
                                    if (logWriter != null) logWriter.Dispose();
                                    Error_Code = "1";
                                }
                            }
                        }
                    }
                }
            }
            nodes = updatesXml.GetElementsByTagName("Updates");
            // The sixth subgroup, Nodes[0].Nodes[5], is handled like the other Updates groups.
            for (int nodeIndex = 0; nodeIndex <= Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[5].GetNodeCount(true) - 1; nodeIndex++) {
                if (Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[5].Nodes[nodeIndex].Checked) {
                    for (int updateIndex = 0; updateIndex < nodes.Count; updateIndex++) {
                        // With both boxes checked and two entries matching one node, four attempts
                        // run, numbered consecutively, e.g. 7, 8, 9 and 10 over the same
                        // totalCompo.
                        if (Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[5].Nodes[nodeIndex].Text.Contains("" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + "")) {
                            if (Tools_Updates_Panel_x86.Checked) {
                                try {
                                    downloadCount = downloadCount + 1;
                                    webClient = new WebClient();
                                    SetDownloadText("" + "" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + " - " + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(1).InnerXml + "" + "  -  " + downloadCount + "" + " / " + totalCompo + "" + "");
                                    // The URL comes from child 0 attribute 0 exactly as stored in
                                    // the catalog.
                                    webClient.DownloadFile("" + "" + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(0).InnerXml + "", UpdateFilePath("" + "" + Folder_Integrate + "" + "" + "\\" + "UPDATES" + "" + "" + "\\" + "x86" + "" + "" + "\\" + "Updates" + "", nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(2).InnerXml));
                                    bGW_Updates_Dowload.ReportProgress(totalCompo);
                                }
                                catch (Exception ex) {
                                    logWriter = File.AppendText("BelraTro.log");
                                    logWriter.WriteLine("" + "ERROR : " + DateTime.Now + " ==> " + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(2).InnerXml + " = \"" + ex.Message + "\"" + "");
                                    logWriter.Flush();
                                    logWriter.Close();
                                    if (logWriter != null) logWriter.Dispose();
                                    // The log file is closed before the next attempt, so each line
                                    // is on disk even if a later step ends DoWork.
                                    Error_Code = "1";
                                }
                            }
                            if (Tools_Updates_Panel_x64.Checked) {
                                try {
                                    downloadCount = downloadCount + 1;
                                    webClient = new WebClient();
                                    SetDownloadText("" + "" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + " - " + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(1).InnerXml + "" + "  -  " + downloadCount + "" + " / " + totalCompo + "" + "");
                                    // Same x64 handling as earlier groups, using child 1 for URL,
                                    // label and file name.
                                    webClient.DownloadFile("" + "" + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(0).InnerXml + "", UpdateFilePath("" + "" + Folder_Integrate + "" + "" + "\\" + "UPDATES" + "" + "" + "\\" + "x64" + "" + "" + "\\" + "Updates" + "", nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(2).InnerXml));
                                    bGW_Updates_Dowload.ReportProgress(totalCompo);
                                }
                                catch (Exception ex) {
                                    logWriter = File.AppendText("BelraTro.log");
                                    logWriter.WriteLine("" + "ERROR : " + DateTime.Now + " ==> " + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(2).InnerXml + " = \"" + ex.Message + "\"" + "");
                                    logWriter.Flush();
                                    logWriter.Close();
                                    if (logWriter != null) logWriter.Dispose();
                                    Error_Code = "1";
                                }
                            }
                        }
                    }
                }
            }
            nodes = updatesXml.GetElementsByTagName("Updates");
            // The seventh subgroup, Nodes[0].Nodes[6], follows the same steps into the Updates
            // folders.
            for (int nodeIndex = 0; nodeIndex <= Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[6].GetNodeCount(true) - 1; nodeIndex++) {
                if (Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[6].Nodes[nodeIndex].Checked) {
                    for (int updateIndex = 0; updateIndex < nodes.Count; updateIndex++) {
                        if (Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[6].Nodes[nodeIndex].Text.Contains("" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + "")) {
                            if (Tools_Updates_Panel_x86.Checked) {
                                try {
                                    downloadCount = downloadCount + 1;
                                    webClient = new WebClient();
                                    SetDownloadText("" + "" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + " - " + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(1).InnerXml + "" + "  -  " + downloadCount + "" + " / " + totalCompo + "" + "");
                                    // If two catalog entries share a file name, the later download
                                    // in loop order overwrites the earlier one in this folder.
                                    webClient.DownloadFile("" + "" + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(0).InnerXml + "", UpdateFilePath("" + "" + Folder_Integrate + "" + "" + "\\" + "UPDATES" + "" + "" + "\\" + "x86" + "" + "" + "\\" + "Updates" + "", nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(2).InnerXml));
                                    bGW_Updates_Dowload.ReportProgress(totalCompo);
                                }
                                catch (Exception ex) {
                                    logWriter = File.AppendText("BelraTro.log");
                                    logWriter.WriteLine("" + "ERROR : " + DateTime.Now + " ==> " + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(2).InnerXml + " = \"" + ex.Message + "\"" + "");
                                    logWriter.Flush();
                                    logWriter.Close();
                                    if (logWriter != null) logWriter.Dispose();
                                    // After any failure the run still goes through the remaining
                                    // groups, including root Nodes[1].
                                    Error_Code = "1";
                                }
                            }
                            if (Tools_Updates_Panel_x64.Checked) {
                                try {
                                    downloadCount = downloadCount + 1;
                                    webClient = new WebClient();
                                    SetDownloadText("" + "" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + " - " + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(1).InnerXml + "" + "  -  " + downloadCount + "" + " / " + totalCompo + "" + "");
                                    // The x64 download for this group writes to
                                    // UPDATES\x64\Updates like the other Updates groups.
                                    webClient.DownloadFile("" + "" + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(0).InnerXml + "", UpdateFilePath("" + "" + Folder_Integrate + "" + "" + "\\" + "UPDATES" + "" + "" + "\\" + "x64" + "" + "" + "\\" + "Updates" + "", nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(2).InnerXml));
                                    bGW_Updates_Dowload.ReportProgress(totalCompo);
                                }
                                catch (Exception ex) {
                                    logWriter = File.AppendText("BelraTro.log");
                                    logWriter.WriteLine("" + "ERROR : " + DateTime.Now + " ==> " + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(2).InnerXml + " = \"" + ex.Message + "\"" + "");
                                    logWriter.Flush();
                                    logWriter.Close();
                                    if (logWriter != null) logWriter.Dispose();
                                    Error_Code = "1";
                                }
                            }
                        }
                    }
                }
            }
            nodes = updatesXml.GetElementsByTagName("Updates");
            // The eighth and last subgroup of root node 0. Root node 0 must have at least eight
            // children, or the indexer throws ArgumentOutOfRangeException here and ends DoWork.
            for (int nodeIndex = 0; nodeIndex <= Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[7].GetNodeCount(true) - 1; nodeIndex++) {
                if (Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[7].Nodes[nodeIndex].Checked) {
                    for (int updateIndex = 0; updateIndex < nodes.Count; updateIndex++) {
                        if (Tools_Updates_Panel_Groupbox_Updates.Nodes[0].Nodes[7].Nodes[nodeIndex].Text.Contains("" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + "")) {
                            if (Tools_Updates_Panel_x86.Checked) {
                                try {
                                    downloadCount = downloadCount + 1;
                                    webClient = new WebClient();
                                    SetDownloadText("" + "" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + " - " + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(1).InnerXml + "" + "  -  " + downloadCount + "" + " / " + totalCompo + "" + "");
                                    // x86 files for this group also land in UPDATES\x86\Updates.
                                    webClient.DownloadFile("" + "" + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(0).InnerXml + "", UpdateFilePath("" + "" + Folder_Integrate + "" + "" + "\\" + "UPDATES" + "" + "" + "\\" + "x86" + "" + "" + "\\" + "Updates" + "", nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(2).InnerXml));
                                    bGW_Updates_Dowload.ReportProgress(totalCompo);
                                }
                                catch (Exception ex) {
                                    logWriter = File.AppendText("BelraTro.log");
                                    logWriter.WriteLine("" + "ERROR : " + DateTime.Now + " ==> " + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(2).InnerXml + " = \"" + ex.Message + "\"" + "");
                                    logWriter.Flush();
                                    logWriter.Close();
                                    if (logWriter != null) logWriter.Dispose();
                                    // The failure is recorded and the loop goes on to the x64
                                    // branch for the same entry.
                                    Error_Code = "1";
                                }
                            }
                            if (Tools_Updates_Panel_x64.Checked) {
                                try {
                                    downloadCount = downloadCount + 1;
                                    webClient = new WebClient();
                                    SetDownloadText("" + "" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + " - " + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(1).InnerXml + "" + "  -  " + downloadCount + "" + " / " + totalCompo + "" + "");
                                    // x64 files for this group land in UPDATES\x64\Updates.
                                    webClient.DownloadFile("" + "" + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(0).InnerXml + "", UpdateFilePath("" + "" + Folder_Integrate + "" + "" + "\\" + "UPDATES" + "" + "" + "\\" + "x64" + "" + "" + "\\" + "Updates" + "", nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(2).InnerXml));
                                    bGW_Updates_Dowload.ReportProgress(totalCompo);
                                }
                                catch (Exception ex) {
                                    logWriter = File.AppendText("BelraTro.log");
                                    logWriter.WriteLine("" + "ERROR : " + DateTime.Now + " ==> " + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(2).InnerXml + " = \"" + ex.Message + "\"" + "");
                                    logWriter.Flush();
                                    logWriter.Close();
                                    if (logWriter != null) logWriter.Dispose();
                                    Error_Code = "1";
                                }
                            }
                        }
                    }
                }
            }
            // The last group is root node Nodes[1] itself, whose direct children are matched like
            // the subgroups above. Its files go straight into UPDATES\x86 or UPDATES\x64, with no
            // Update_1 or Updates subfolder.
            nodes = updatesXml.GetElementsByTagName("Updates");
            for (int nodeIndex = 0; nodeIndex <= Tools_Updates_Panel_Groupbox_Updates.Nodes[1].GetNodeCount(true) - 1; nodeIndex++) {
                if (Tools_Updates_Panel_Groupbox_Updates.Nodes[1].Nodes[nodeIndex].Checked) {
                    for (int updateIndex = 0; updateIndex < nodes.Count; updateIndex++) {
                        // The same substring rule applies, so root-group node text can also select
                        // entries used by subgroups, and such an entry is then stored in both
                        // locations.
                        if (Tools_Updates_Panel_Groupbox_Updates.Nodes[1].Nodes[nodeIndex].Text.Contains("" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + "")) {
                            if (Tools_Updates_Panel_x86.Checked) {
                                try {
                                    downloadCount = downloadCount + 1;
                                    webClient = new WebClient();
                                    SetDownloadText("" + "" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + " - " + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(1).InnerXml + "" + "  -  " + downloadCount + "" + " / " + totalCompo + "" + "");
                                    // Destination is Folder_Integrate\UPDATES\x86 plus child 0's
                                    // file name, e.g. "D:\W\UPDATES\x86\a.exe".
                                    webClient.DownloadFile("" + "" + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(0).InnerXml + "", UpdateFilePath("" + "" + Folder_Integrate + "" + "" + "\\" + "UPDATES" + "" + "" + "\\" + "x86" + "", nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(2).InnerXml));
                                    bGW_Updates_Dowload.ReportProgress(totalCompo);
                                }
                                catch (Exception ex) {
                                    logWriter = File.AppendText("BelraTro.log");
                                    logWriter.WriteLine("" + "ERROR : " + DateTime.Now + " ==> " + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(2).InnerXml + " = \"" + ex.Message + "\"" + "");
                                    logWriter.Flush();
                                    logWriter.Close();
                                    if (logWriter != null) logWriter.Dispose();
                                    Error_Code = "1";
                                }
                            }
                            // The x64 branch here has one extra case, handled below, for entries
                            // whose name starts with "Visual C++ ".
                            if (Tools_Updates_Panel_x64.Checked) {
                                try {
                                    downloadCount = downloadCount + 1;
                                    webClient = new WebClient();
                                    SetDownloadText("" + "" + nodes.Item(updateIndex).Attributes.Item(1).InnerText + " - " + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(1).InnerXml + "" + "  -  " + downloadCount + "" + " / " + totalCompo + "" + "");
                                    // For such entries, selecting x64 also stores the child 0
                                    // file, the one used for x86, in the x64 folder before the
                                    // child 1 file. The test is StartsWith with the exact prefix,
                                    // including the trailing space and capitals.
                                    if (nodes.Item(updateIndex).Attributes.Item(1).InnerText.StartsWith("Visual C++ ")) {
                                        // This is the only download that puts a child 0 file into
                                        // the x64 folder. It is counted and labelled together with
                                        // the child 1 download under one downloadCount step.
                                        webClient.DownloadFile("" + "" + nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(0).InnerXml + "", UpdateFilePath("" + "" + Folder_Integrate + "" + "" + "\\" + "UPDATES" + "" + "" + "\\" + "x64" + "", nodes.Item(updateIndex).ChildNodes[0].Attributes.Item(2).InnerXml));
                                    }
                                    // For every entry in this group, this call downloads the child
                                    // 1 file into UPDATES\x64. For "Visual C++ " entries it runs
                                    // only if the child 0 download above succeeded, since both
                                    // share one try.
                                    webClient.DownloadFile("" + "" + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(0).InnerXml + "", UpdateFilePath("" + "" + Folder_Integrate + "" + "" + "\\" + "UPDATES" + "" + "" + "\\" + "x64" + "", nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(2).InnerXml));
                                    bGW_Updates_Dowload.ReportProgress(totalCompo);
                                }
                                catch (Exception ex) {
                                    // Whichever of the two downloads above failed, the log line
                                    // names child 1's file, because the catch does not know which
                                    // call threw.
                                    logWriter = File.AppendText("BelraTro.log");
                                    logWriter.WriteLine("" + "ERROR : " + DateTime.Now + " ==> " + nodes.Item(updateIndex).ChildNodes[1].Attributes.Item(2).InnerXml + " = \"" + ex.Message + "\"" + "");
                                    logWriter.Flush();
                                    logWriter.Close();
                                    if (logWriter != null) logWriter.Dispose();
                                    // This is the last point where Error_Code can change. After
                                    // the loops, DoWork returns normally even if downloads failed;
                                    // only the flag and the log show the failures.
                                    Error_Code = "1";
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
