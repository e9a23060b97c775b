/*
 * Builds a WinForms TreeView from XML in one of two ways: it either mirrors every node by name,
 * or, given a channel list, labels elements that carry a name attribute and drops those whose
 * tsid, onid and serviceID key is not in the list. The public loaders parse a file or string and
 * pass the root element to a recursive FillTreeView, which adds nodes depth-first into the
 * collection it is handed. SaveToXml writes a file holding only an empty Nodes root. SaveNodes
 * appends one element per tree node, named by the node's text, below a given XML node.
 */
using Microsoft.VisualBasic.CompilerServices;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace u_Grabber
{
    public class XmlTreeView
    {

        /// <summary>
        /// ' Ein paar Konstanten zur besseren Lesbarkeit (diese müssen mit den Namen der XML-Nodes überein stimmen) 
        /// </summary>
        private static string NodeName = "name";
        private static string NodeTSid = "tsid";
        private static string NodeONid = "onid";
        private static string NodeServiceID = "serviceID";

        public XmlTreeView()
        {
        }

        public static void LoadFromXml(string FileName, TreeView TheTreeView, string ChannelList)
        {
            XmlDocument TheXmlDocument = new XmlDocument();
            // With no resolver, external DTDs or entities named in the XML are not fetched.
            TheXmlDocument.XmlResolver = null;
            try
            {
                TheXmlDocument.Load(FileName);
                FillTreeView(TheTreeView.Nodes, TheXmlDocument.DocumentElement, ChannelList);
            }
            catch (System.Exception ex)
            {
                // Err is set and cleared at once, so any load or fill error is dropped and the
                // tree keeps whatever nodes were added before it.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        public static void LoadFromXmlString(string sXml, TreeView TheTreeView, string ChannelList)
        {
            XmlDocument TheXmlDocument = new XmlDocument();
            TheXmlDocument.XmlResolver = null;
            try
            {
                TheXmlDocument.LoadXml(sXml);
                FillTreeView(TheTreeView.Nodes, TheXmlDocument.DocumentElement, ChannelList);
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        public static void LoadFromXml(string FileName, TreeView TheTreeView)
        {
            XmlDocument TheXmlDocument = new XmlDocument();
            TheXmlDocument.XmlResolver = null;
            // This overload has no try, so file and parse errors reach the caller.
            TheXmlDocument.Load(FileName);
            FillTreeView(TheTreeView.Nodes, TheXmlDocument.DocumentElement);
        }


        private static void FillTreeView(TreeNodeCollection CurrentNodes, XmlNode xNode)
        {
            // Every child becomes a node, text and comment nodes too, labeled by its Name, such as
            // #text.
            foreach (XmlNode currentXChildNode in xNode.ChildNodes)
                FillTreeView(CurrentNodes.Add(currentXChildNode.Name).Nodes, currentXChildNode);
        }

        private static void FillTreeView(TreeNodeCollection CurrentNodes, XmlNode xNode, string Channellist)
        {
            foreach (XmlNode currentXChildNode in xNode.ChildNodes)
            {
                bool IsChannel = true;
                try
                {
                    // Reading Value throws when the child has no attribute collection
                    // (non-elements) or no name attribute. That exception alone marks the child as
                    // a non-channel, which is then added under its element name and searched for
                    // channels below.
                    string sName = currentXChildNode.Attributes[NodeName].Value;
                }
                catch (System.Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    IsChannel = false;
                    ProjectData.ClearProjectError();
                }

                if (IsChannel)
                {
                    TreeNode TheNewNode;
                    TheNewNode = CurrentNodes.Add(currentXChildNode.Attributes[NodeName].Value);
                    try
                    {
                        // Key example: tsid 0001, onid 0002 and serviceID 0003 join to
                        // 000100020003, and trimming the leading zeros gives 100020003.
                        TheNewNode.Tag = (currentXChildNode.Attributes[NodeTSid].Value + currentXChildNode.Attributes[NodeONid].Value + currentXChildNode.Attributes[NodeServiceID].Value).TrimStart('0');
                        // The key must be a whole channel id at the start of one of ChannelList's
                        // "id name" lines to keep the node. If tsid, onid or serviceID is missing,
                        // the exception skips this check and the node stays.
                        if (!("\n" + Channellist).Contains("\n" + Conversions.ToString(TheNewNode.Tag) + " "))
                            TheNewNode.Remove();
                    }
                    catch (System.Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }
                    if (TheNewNode is object)
                        FillTreeView(TheNewNode.Nodes, currentXChildNode, Channellist);
                }
                else
                    FillTreeView(CurrentNodes.Add(currentXChildNode.Name).Nodes, currentXChildNode, Channellist);
            }
        }


        public static void SaveToXml(string FileName, TreeView TheTreeView)
        {
            XmlDocument Doc = new XmlDocument();
            Doc.LoadXml("<Nodes></Nodes>");
            Doc.Save(FileName);
        }

        private static void SaveNodes(XmlNode xNode, TreeNodeCollection CurrentNodes)
        {
            // CreateElement throws if a node's text is not a valid XML name, for example if it
            // contains a space; children are written depth-first in tree order.
            foreach (TreeNode TheNewNode in CurrentNodes)
                SaveNodes(xNode.AppendChild(xNode.OwnerDocument.CreateElement(TheNewNode.Text)), TheNewNode.Nodes);
        }


    }

}
