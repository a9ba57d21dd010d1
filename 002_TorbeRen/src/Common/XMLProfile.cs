/*
 * Keeps a four-level settings tree (Root, then Profile, Section, Entry and Item elements, each
 * keyed by a name attribute) in an XmlDocument. That document is backed by a plain XML file or,
 * for a .ENC extension, by a file passed through EncDec.XMLEncDec on load and on save. The
 * constructor loads or creates the document, and the lookup, create and delete methods address
 * nodes by XPath built from the names. Every method that adds, edits or removes nodes sets the
 * public changed flag, and Save clears it. Dispose, Encrypt and Decrypt ask the user in a message
 * box whether to save while the flag is set. NodeValue carries the names, value and comment
 * gathered for one node by walking up its ancestors.
 */
using System;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using System.Xml.Schema;
using System.Text;

namespace TorbeRen.Common
{
    /// <summary>
    /// Flat record filled by GetNodeValue from a node and its ancestors; levels below the node stay
    /// empty, e.g. for a Section node ENTRY, ITEM, VALUE and COMMENT remain "" after
    /// MakeNodeInformation.
    /// </summary>
    public class NodeValue
    {
        public string PROFILE { get; set; }
        public string SECTION { get; set; }
        public string ENTRY { get; set; }
        public string ITEM { get; set; }
        public string VALUE { get; set; }
        /// <summary>
        /// Read from the Item's comment attribute, the one SetComment writes.
        /// </summary>
        public string COMMENT { get; set; }
    }

    /// <summary>
    /// Disposing an instance is the point where unsaved changes are offered for saving; the
    /// document is dropped afterwards.
    /// </summary>
    public class XMLProfile : IDisposable
    {
        /// <summary>
        /// Set in the constructor from the extension (.ENC in any letter case gives IS_ENC) and
        /// switched by Encrypt and Decrypt; it decides whether load, save and GetFileName go
        /// through EncDec.XMLEncDec.
        /// </summary>
        public BOOK_TYPE BOOKIS { get; set; }
        /// <summary>
        /// Set by every node-adding, editing or removing method, including node creation inside
        /// GetItemNode and CreateNodeIfNotExist; cleared only by Save.
        /// </summary>
        public bool changed;

        /// <summary>
        /// Makes Dispose run its save prompt at most once.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Stays null if decryption fails in the constructor; GetRootNode then returns null, the
        /// try-wrapped accessors return null or false, and Save, GetItemNode and the node-taking
        /// methods throw.
        /// </summary>
        XmlDocument m_doc;
        System.Text.Encoding m_encoding = System.Text.Encoding.UTF8;
        /// <summary>
        /// The file Load reads and Save writes; in IS_ENC mode it holds the GetReverseName form of
        /// the given name, not the .ENC path itself.
        /// </summary>
        string m_strFile;


        /// <summary>
        /// Picks the mode from the extension, then either loads an existing file or creates a new
        /// one holding only an empty Root element.
        /// </summary>
        public XMLProfile(string strFileName)
        {
            m_doc = null;
            m_strFile = strFileName;
            if (Path.GetExtension(strFileName).ToUpper() == ".ENC")
            {
                BOOKIS = BOOK_TYPE.IS_ENC;
            }
            else
            {
                BOOKIS = BOOK_TYPE.IS_XML;
            }

            // 파일이 존재하면
            if (File.Exists(strFileName))
            {
                if (BOOKIS == BOOK_TYPE.IS_ENC)
                {
                    // On failure the constructor returns at once, leaving m_doc null and m_strFile
                    // as the .ENC path.
                    if (EncDec.XMLEncDec.DecryptXML(strFileName, false) == false)
                    {
                        return;
                    }
                    // From here on m_strFile is the GetReverseName form of the name, used by the
                    // Load below and by later Save calls.
                    m_strFile = EncDec.XMLEncDec.GetReverseName(strFileName);
                }

                m_doc = new XmlDocument();
                m_doc.Load(m_strFile);

                if (BOOKIS == BOOK_TYPE.IS_ENC)
                {
                    // The file just loaded is deleted straight away, so edits exist only in memory
                    // until Save writes them back.
                    File.Delete(m_strFile);
                }
            }
            else
            {
                if (BOOKIS == BOOK_TYPE.IS_ENC)
                {
                    // The new skeleton is written under the GetReverseName form of the name, which
                    // then becomes m_strFile.
                    m_strFile = EncDec.XMLEncDec.GetReverseName(strFileName);
                }
                // 파일이 존재하지 않으면 Root 바로 만들기
                XmlTextWriter tw = new XmlTextWriter(m_strFile, System.Text.Encoding.UTF8);
                tw.Formatting = Formatting.Indented;
                // Writes the XML declaration and a Root start element; XmlTextWriter.Close ends
                // the open element, so the Load below finds a well-formed document with Root as
                // its document element.
                tw.WriteStartDocument();
                tw.WriteStartElement("Root");

                tw.Close();

                m_doc = new XmlDocument();
                m_doc.Load(m_strFile);

                if (BOOKIS == BOOK_TYPE.IS_ENC)
                {
                    // The same EncryptXML call Save makes, run on the freshly written skeleton.
                    EncDec.XMLEncDec.EncryptXML(m_strFile, true);
                }
            }
        }


        /// <summary>
        /// Re-reads the document, replacing in-memory content without looking at changed and
        /// without resetting it; in IS_ENC mode it decrypts first and deletes the loaded file
        /// afterwards, as the constructor does.
        /// </summary>
        public void Reload()
        {
            string strFileName = m_strFile;
            // 파일을 다시 읽어 들이기

            if (BOOKIS == BOOK_TYPE.IS_ENC)
            {
                strFileName = EncDec.XMLEncDec.GetReverseName(m_strFile);
                if (EncDec.XMLEncDec.DecryptXML(strFileName, false) == false)
                {
                    // On decryption failure the current in-memory document is kept as it was.
                    return;
                }
            }
            m_doc.Load(m_strFile);

            if (BOOKIS == BOOK_TYPE.IS_ENC)
            {
                File.Delete(m_strFile);
            }
        }

        /// <summary>
        /// Runs the save prompt once, then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When a loaded document has unsaved changes, a Yes/No box offers to save; on No the edits
        /// are lost, since m_doc is cleared either way.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (m_doc != null && changed == true)
            {
                string strConfirm = string.Format("{0} is changed\nDo you want to save changed contents?", GetFileName());
                if (MessageBox.Show(strConfirm, "Save profile", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Save();
                }
            }

            m_doc = null;

            disposed = true;
        }

        /// <summary>
        /// Returns m_strFile in IS_XML mode and GetReverseName(m_strFile) in IS_ENC mode; used for
        /// the prompt text and as the file Encrypt and Decrypt pass to EncDec.
        /// </summary>
        public string GetFileName()
        {
            string strFileName = m_strFile;
            if (BOOKIS == BOOK_TYPE.IS_ENC)
            {
                strFileName = EncDec.XMLEncDec.GetReverseName(m_strFile);
            }
            
            return strFileName;
        }

        /// <summary>
        /// Writes the whole document to m_strFile, in IS_ENC mode passes that file to EncryptXML,
        /// then clears changed.
        /// </summary>
        public void Save()
        {
            m_doc.Save(m_strFile);
            if (BOOKIS == BOOK_TYPE.IS_ENC)
            {
                EncDec.XMLEncDec.EncryptXML(m_strFile, true);
            }
            changed = false;
        }

        /// <summary>
        /// Returns the text of the first Item matching all four names, or null when any level is
        /// missing or an exception occurs, a null m_doc included; an Item that exists with no text
        /// gives "", which tells it apart from a missing one.
        /// </summary>
        public string GetValue(string profile, string section, string entry, string item)
        {
            try
            {
                XmlElement root = m_doc.DocumentElement;

                // The leading // matches a Profile at any depth, not only directly under Root, and
                // SelectSingleNode takes the first match in document order.
                XmlNode node = root.SelectSingleNode(string.Format("//Profile[@name='{0}']/Section[@name='{1}']/Entry[@name='{2}']/Item[@name='{3}']", profile, section, entry, item));
                if (node == null)
                {
                    return null;
                }

                return node.InnerText;

            }
            catch
            { 
            }
            return null;
        }

        /// <summary>
        /// Creates any missing level of the path, then replaces the Item's text; on failure it
        /// prints the exception message to the console and returns false. changed is set even when
        /// the new text equals the old.
        /// </summary>
        public bool SetValue(string profile, string section, string entry, string item, string value)
        {
            try
            {
                string strValue = value;
                XmlElement root = m_doc.DocumentElement;     // 최상위 노드 찾기

                CreateNodeIfNotExist(profile, section, entry, item);

                // The Item is looked up again rather than taken from CreateNodeIfNotExist's
                // return; if creation failed the lookup gives null and the assignment below throws
                // into the catch, giving false.
                XmlNode node = root.SelectSingleNode(string.Format("//Profile[@name='{0}']/Section[@name='{1}']/Entry[@name='{2}']/Item[@name='{3}']", profile, section, entry, item));
                node.InnerText = strValue;

                changed = true;
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Same create-then-find as SetValue but hands back the Item node itself; creating missing
        /// levels sets changed, and with no try block exceptions reach the caller.
        /// </summary>
        public XmlNode GetItemNode(string profile, string section, string entry, string item, string value)
        {
            XmlElement root = m_doc.DocumentElement;    

            CreateNodeIfNotExist(profile, section, entry, item);

            XmlNode node = root.SelectSingleNode(string.Format("//Profile[@name='{0}']/Section[@name='{1}']/Entry[@name='{2}']/Item[@name='{3}']", profile, section, entry, item));
            return node;

        }

        /// <summary>
        /// 노드가 없으면 만들어서 돌려 주기.
        /// </summary>
        /// <param name="profile"></param>
        /// <param name="section"></param>
        /// <param name="entry"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public XmlNode CreateNodeIfNotExist(string profile, string section, string entry, string item)
        {
            // Walks Profile, Section, Entry and Item in that order, appending each missing element
            // under the one found or made at the level above, so a parent always exists before its
            // child is added. Example: on an empty Root, ("A","B","C","D") appends four nested
            // elements and sets changed; a second identical call finds all four and leaves changed
            // untouched.
            try
            {
                XmlNode node;
                XmlNode profileNode; 
                XmlNode sectionNode; 
                XmlNode entryNode;
                XmlElement newElement;
                XmlAttribute attr = null;

                XmlElement root = m_doc.DocumentElement;     // 최상위 노드 찾기

                profileNode = root.SelectSingleNode(string.Format("//Profile[@name='{0}']", profile));
                if (profileNode == null)
                {
                    attr = m_doc.CreateAttribute("name");
                    newElement = m_doc.CreateElement("Profile");
                    attr.Value = profile;
                    newElement.Attributes.Append(attr);
                    // AppendChild returns the appended node, which becomes the parent for the
                    // Section level below.
                    profileNode = root.AppendChild(newElement);
                    changed = true;
                }
                // Each level is looked up from the document with the full path, so an element
                // appended just above is found through its name attribute.
                sectionNode = root.SelectSingleNode(string.Format("//Profile[@name='{0}']/Section[@name='{1}']", profile, section));
                if (sectionNode == null)
                {
                    attr = m_doc.CreateAttribute("name");
                    newElement = m_doc.CreateElement("Section");
                    attr.Value = section;
                    newElement.Attributes.Append(attr);
                    sectionNode = profileNode.AppendChild(newElement);
                    changed = true;
                }
                entryNode = root.SelectSingleNode(string.Format("//Profile[@name='{0}']/Section[@name='{1}']/Entry[@name='{2}']", profile, section, entry));
                if (entryNode == null)
                {
                    attr = m_doc.CreateAttribute("name");
                    newElement = m_doc.CreateElement("Entry");
                    attr.Value = entry;
                    newElement.Attributes.Append(attr);
                    entryNode = sectionNode.AppendChild(newElement);
                    changed = true;
                }

                node = root.SelectSingleNode(string.Format("//Profile[@name='{0}']/Section[@name='{1}']/Entry[@name='{2}']/Item[@name='{3}']", profile, section, entry, item));
                
                if (node == null)
                {
                    attr = m_doc.CreateAttribute("name");
                    newElement = m_doc.CreateElement("Item");
                    attr.Value = item;
                    newElement.Attributes.Append(attr);
                    node = entryNode.AppendChild(newElement);
                    changed = true;
                }

                return node;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            // Null signals a failure whose message was already printed to the console.
            return null;
        }

        /// <summary>
        /// Same walk as the four-name overload, stopping at Entry and returning the Entry node.
        /// </summary>
        public XmlNode CreateNodeIfNotExist(string profile, string section, string entry)
        {
            try
            {
                XmlNode sectionNode;
                XmlNode entryNode; 
                XmlNode profileNode; 
                XmlElement newElement;
                XmlAttribute attr = null;

                XmlElement root = m_doc.DocumentElement;     // 최상위 노드 찾기

                profileNode = root.SelectSingleNode(string.Format("//Profile[@name='{0}']", profile));
                if (profileNode == null)
                {
                    attr = m_doc.CreateAttribute("name");
                    newElement = m_doc.CreateElement("Profile");
                    attr.Value = profile;
                    newElement.Attributes.Append(attr);
                    profileNode = root.AppendChild(newElement);
                    changed = true;
                }
                sectionNode = root.SelectSingleNode(string.Format("//Profile[@name='{0}']/Section[@name='{1}']", profile, section));
                if (sectionNode == null)
                {
                    attr = m_doc.CreateAttribute("name");
                    newElement = m_doc.CreateElement("Section");
                    attr.Value = section;
                    newElement.Attributes.Append(attr);
                    sectionNode = profileNode.AppendChild(newElement);
                    changed = true;
                }
                entryNode = root.SelectSingleNode(string.Format("//Profile[@name='{0}']/Section[@name='{1}']/Entry[@name='{2}']", profile, section, entry));
                if (entryNode == null)
                {
                    attr = m_doc.CreateAttribute("name");
                    newElement = m_doc.CreateElement("Entry");
                    attr.Value = entry;
                    newElement.Attributes.Append(attr);
                    entryNode = sectionNode.AppendChild(newElement);
                    changed = true;
                }
                return entryNode;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Two-level version of the same walk, returning the Section node.
        /// </summary>
        public XmlNode CreateNodeIfNotExist(string profile, string section)
        {
            try
            {
                XmlNode sectionNode; 
                XmlNode profileNode; 
                XmlElement newElement;
                XmlAttribute attr = null;

                XmlElement root = m_doc.DocumentElement;     // 최상위 노드 찾기

                profileNode = root.SelectSingleNode(string.Format("//Profile[@name='{0}']", profile));
                if (profileNode == null)
                {
                    attr = m_doc.CreateAttribute("name");
                    newElement = m_doc.CreateElement("Profile");
                    attr.Value = profile;
                    newElement.Attributes.Append(attr);
                    profileNode = root.AppendChild(newElement);
                    changed = true;
                }
                sectionNode = root.SelectSingleNode(string.Format("//Profile[@name='{0}']/Section[@name='{1}']", profile, section));
                if (sectionNode == null)
                {
                    attr = m_doc.CreateAttribute("name");
                    newElement = m_doc.CreateElement("Section");
                    attr.Value = section;
                    newElement.Attributes.Append(attr);
                    sectionNode = profileNode.AppendChild(newElement);
                    changed = true;
                }
                return sectionNode;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns the first Profile with this name, appending a new one under Root if none exists.
        /// </summary>
        public XmlNode CreateNodeIfNotExist(string profile)
        {
            try
            {
                XmlNode profileNode = null;
                XmlElement newElement;
                XmlAttribute attr = null;

                XmlElement root = m_doc.DocumentElement;     // 최상위 노드 찾기

                profileNode = root.SelectSingleNode(string.Format("//Profile[@name='{0}']", profile));
                if (profileNode == null)
                {
                    attr = m_doc.CreateAttribute("name");
                    newElement = m_doc.CreateElement("Profile");
                    attr.Value = profile;
                    newElement.Attributes.Append(attr);
                    profileNode = root.AppendChild(newElement);
                    changed = true;
                }

                return profileNode;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Returns null only when no document was loaded; otherwise the document element, which for
        /// files created by the constructor is Root.
        /// </summary>
        public XmlNode GetRootNode()
        {
            if (m_doc == null)
            {
                return null;
            }

            XmlElement root = m_doc.DocumentElement;     // 최상위 노드 찾기
            return root;
        }

        /// <summary>
        /// Removes the Item element itself from its parent; false when it is not found or on any
        /// exception.
        /// </summary>
        public bool DeleteNode(string profile, string section, string entry, string item)
        {
            try
            {
                XmlElement root = m_doc.DocumentElement;     // 최상위 노드 찾기

                XmlNode node = root.SelectSingleNode(string.Format("//Profile[@name='{0}']/Section[@name='{1}']/Entry[@name='{2}']/Item[@name='{3}']", profile, section, entry, item));
                if (node == null)
                {
                    return false;
                }
                
                // Detaching through the parent is what takes the node out of the tree; the node
                // object stays valid but is no longer found by GetValue.
                node.ParentNode.RemoveChild(node);

                changed = true;
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// RemoveAll clears the Entry's child nodes and all its attributes, name included, while
        /// the Entry element itself stays under its Section.
        /// </summary>
        public bool DeleteNode(string profile, string section, string entry)
        {
            try
            {
                XmlElement root = m_doc.DocumentElement;     // 최상위 노드 찾기

                XmlNode node = root.SelectSingleNode(string.Format("//Profile[@name='{0}']/Section[@name='{1}']/Entry[@name='{2}']", profile, section, entry));
                if (node == null)
                {
                    return false;
                }

                node.RemoveAll();

                changed = true;
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// As the Entry overload: the Section's children and attributes are cleared and the emptied
        /// element stays in its Profile.
        /// </summary>
        public bool DeleteNode(string profile, string section)
        {
            try
            {
                XmlElement root = m_doc.DocumentElement;     // 최상위 노드 찾기

                XmlNode node;
                node = node = root.SelectSingleNode(string.Format("//Profile[@name='{0}']/Section[@name='{1}']", profile, section));
                if (node == null)
                {
                    return false;
                }
                node.RemoveAll();

                changed = true;
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// As above for a Profile: its Sections and attributes go, the emptied Profile element
        /// stays under its parent.
        /// </summary>
        public bool DeleteNode(string profile)
        {
            try
            {
                XmlElement root = m_doc.DocumentElement;     // 최상위 노드 찾기

                XmlNode node = root.SelectSingleNode(string.Format("//Profile[@name='{0}']", profile));
                if (node == null)
                {
                    return false;
                }
                node.RemoveAll();

                changed = true;
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Detaches the given node from its parent whatever its type and marks the document
        /// changed.
        /// </summary>
        public bool DeleteNode(XmlNode node)
        {
            node.ParentNode.RemoveChild(node);
            changed = true;
            return true;
        }


        /// <summary>
        /// True only when node and each ancestor match the expected element name level by level, up
        /// to the IS_ROOT step, which accepts any node. Example: an Item whose parents are Entry,
        /// Section and Profile gives true; an Item placed directly under a Section fails at the
        /// IS_ENTRY step. IS_STRANGE matches no case and gives false.
        /// </summary>
        public bool CheckNodeIsCorrectProfile(NODE_TYPE type, XmlNode node)
        {
            XmlNode pNode;
            bool bRet = false;

            switch (type)
            {
                case NODE_TYPE.IS_ROOT:
                    bRet = true;
                    break;
                case NODE_TYPE.IS_PROFILE:
                    if (node.Name == "Profile")
                    {
                        pNode = node.ParentNode;
                        if (pNode != null)
                        {
                            bRet = CheckNodeIsCorrectProfile(NODE_TYPE.IS_ROOT, pNode);
                        }

                    }
                    break;
                case NODE_TYPE.IS_SECTION:
                    if (node.Name == "Section")
                    {
                        pNode = node.ParentNode;
                        if (pNode != null)
                        {
                            bRet = CheckNodeIsCorrectProfile(NODE_TYPE.IS_PROFILE, pNode);
                        }

                    }
                    break;
                case NODE_TYPE.IS_ENTRY:
                    if (node.Name == "Entry")
                    {
                        pNode = node.ParentNode;
                        if (pNode != null)
                        {
                            bRet = CheckNodeIsCorrectProfile(NODE_TYPE.IS_SECTION, pNode);
                        }
                    }
                    break;
                case NODE_TYPE.IS_ITEM:
                    if (node.Name == "Item")
                    {
                        pNode = node.ParentNode;
                        if (pNode != null)
                        {
                            bRet = CheckNodeIsCorrectProfile(NODE_TYPE.IS_ENTRY, pNode);
                        }
                    }
                    break;
            }

            return bRet;

        }

        /// <summary>
        /// Maps element names to NODE_TYPE with a case-sensitive comparison; text and comment nodes
        /// and any other name give IS_STRANGE.
        /// </summary>
        public NODE_TYPE GetNodeType(XmlNode node)
        {
            NODE_TYPE nodeType = NODE_TYPE.IS_STRANGE;

            if (node.Name == "Root")
            {
                nodeType = NODE_TYPE.IS_ROOT;
            }
            else if (node.Name == "Profile")
            {
                nodeType = NODE_TYPE.IS_PROFILE;
            }
            else if (node.Name == "Section")
            {
                nodeType = NODE_TYPE.IS_SECTION;
            }
            else if (node.Name == "Entry")
            {
                nodeType = NODE_TYPE.IS_ENTRY;
            }
            else if (node.Name == "Item")
            {
                nodeType = NODE_TYPE.IS_ITEM;
            }

            return nodeType;
        }

        /// <summary>
        /// Every field is cleared before GetNodeValue fills them, because the list methods reuse
        /// one NodeValue across nodes and a field not set for this node would otherwise keep the
        /// previous node's value.
        /// </summary>
        public NODE_TYPE MakeNodeInformation(XmlNode node, ref NodeValue thisValue)
        {
            NODE_TYPE nodeType = GetNodeType(node);

            thisValue.PROFILE = "";
            thisValue.SECTION = "";
            thisValue.ENTRY = "";
            thisValue.ITEM = "";
            thisValue.VALUE = "";
            thisValue.COMMENT = "";

            GetNodeValue(node, ref thisValue);
            return nodeType;
        }
        /// <summary>
        /// Lists the names of Profile elements that are direct children of the document element, in
        /// document order; other children are skipped. The list is cleared first, and if an
        /// exception occurs it keeps whatever was added before it.
        /// </summary>
        public void GetProfileStringList(ref ArrayList ar)
        {
            try
            {
                ar.Clear();

                XmlElement root = m_doc.DocumentElement;     // 최상위 노드 찾기

                XmlNodeList prolist = root.ChildNodes;
                XmlNode profileNode;

                NodeValue nodeValue = new NodeValue();

                // Unlike the // lookups elsewhere, only direct children of the document element
                // are considered here.
                for (int i = 0; i < prolist.Count; i++)
                {
                    profileNode = prolist[i];
                    if (MakeNodeInformation(profileNode, ref nodeValue) == NODE_TYPE.IS_PROFILE)
                    {
                        ar.Add(nodeValue.PROFILE);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Names of the Section children of the first matching Profile; the list stays empty when
        /// that Profile is missing.
        /// </summary>
        public void GetSectionStringList(string profile, ref ArrayList ar)
        {
            try
            {
                ar.Clear();

                XmlElement root = m_doc.DocumentElement;     // 최상위 노드 찾기

                XmlNode profileNode;

                profileNode = profileNode = root.SelectSingleNode(string.Format("//Profile[@name='{0}']", profile));
                if (profileNode == null)
                {
                    return;
                }

                XmlNodeList sectionlist = profileNode.ChildNodes;
                XmlNode sectionNode;

                NodeValue nodeValue = new NodeValue();

                for (int i = 0; i < sectionlist.Count; i++)
                {
                    sectionNode = sectionlist[i];
                    if (MakeNodeInformation(sectionNode, ref nodeValue) == NODE_TYPE.IS_SECTION)
                    {
                        ar.Add(nodeValue.SECTION);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Names of the Entry children of the first matching Section; empty when the Section is
        /// missing.
        /// </summary>
        public void GetEntryStringList(string profile, string section, ref ArrayList ar)
        {
            try
            {
                ar.Clear();

                XmlElement root = m_doc.DocumentElement;     // 최상위 노드 찾기

                XmlNode node;
                node = node = root.SelectSingleNode(string.Format("//Profile[@name='{0}']/Section[@name='{1}']", profile, section));
                if (node == null)
                {
                    return;
                }

                XmlNodeList entrylist = node.ChildNodes;
                XmlNode entryNode;

                NodeValue nodeValue = new NodeValue();

                for (int i = 0; i < entrylist.Count; i++)
                {
                    entryNode = entrylist[i];
                    if (MakeNodeInformation(entryNode, ref nodeValue) == NODE_TYPE.IS_ENTRY)
                    {
                        ar.Add(nodeValue.ENTRY);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Names of the Item children of the first matching Entry; empty when the Entry is missing.
        /// </summary>
        public void GetItemStringList(string profile, string section, string entry, ref ArrayList ar)
        {
            try
            {
                ar.Clear();

                XmlElement root = m_doc.DocumentElement;     // 최상위 노드 찾기

                XmlNode node;
                node = node = root.SelectSingleNode(string.Format("//Profile[@name='{0}']/Section[@name='{1}']/Entry[@name='{2}']", profile, section, entry));
                if (node == null)
                {
                    return;
                }

                XmlNodeList itemlist = node.ChildNodes;
                XmlNode itemNode;

                NodeValue nodeValue = new NodeValue();

                for (int i = 0; i < itemlist.Count; i++)
                {
                    itemNode = itemlist[i];
                    if (MakeNodeInformation(itemNode, ref nodeValue) == NODE_TYPE.IS_ITEM)
                    {
                        ar.Add(nodeValue.ITEM);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the field for this node's type from its name attribute, then recurses to the
        /// parent. One call on an Item therefore fills ITEM, COMMENT and VALUE, then ENTRY, SECTION
        /// and PROFILE from its ancestors. Recursion ends at the document node, whose ParentNode is
        /// null; nodes of other types add nothing.
        /// </summary>
        public void GetNodeValue(XmlNode node, ref NodeValue thisValue)
        {
            XmlNode pNode;
            NODE_TYPE nType = GetNodeType(node);

            // Attributes is null for the document node and for non-element nodes, which only pass
            // on to their parent.
            if (node.Attributes != null)
            {
                XmlAttribute attr = node.Attributes["name"];
                if (attr != null)
                {
                    switch (nType)
                    {
                        case NODE_TYPE.IS_PROFILE:
                            thisValue.PROFILE = attr.InnerText;
                            break;

                        case NODE_TYPE.IS_SECTION:
                            thisValue.SECTION = attr.InnerText;
                            break;

                        case NODE_TYPE.IS_ENTRY:
                            thisValue.ENTRY = attr.InnerText;
                            break;

                        case NODE_TYPE.IS_ITEM:
                            thisValue.ITEM = attr.InnerText;

                            attr = node.Attributes["comment"];
                            if (attr != null)
                            {
                                thisValue.COMMENT = attr.InnerText;
                            }
                            else
                            {
                                thisValue.COMMENT = "";
                            }

                            // VALUE is the Item's InnerText, the same text GetValue returns.
                            thisValue.VALUE = node.InnerText;
                            break;
                    }
                }
            }

            pNode = node.ParentNode;
            if (pNode != null)
            {
                GetNodeValue(pNode, ref thisValue);
            }
        }

        /// <summary>
        /// Null when the node has no name attribute.
        /// </summary>
        public string GetNodeName(XmlNode node)
        {
            string strName = null;

            XmlAttribute attr = node.Attributes["name"];
            if (attr != null)
            {
                strName = attr.InnerText;
            }
            return strName;
        }

        /// <summary>
        /// Only Item nodes take a comment attribute, created on first use and overwritten
        /// afterwards; for other node types nothing changes, changed included.
        /// </summary>
        public void SetComment(XmlNode node, string comment)
        {
            XmlAttribute attr;

            NODE_TYPE type = GetNodeType(node);
            if (type == NODE_TYPE.IS_ITEM)
            {
                attr = node.Attributes["comment"];
                if (attr == null)
                {
                    attr = m_doc.CreateAttribute("comment");
                    attr.Value = comment;
                    node.Attributes.Append(attr);
                }
                else
                {
                    attr.Value = comment;
                }
                changed = true;
            }
        }

        /// <summary>
        /// Switches an open plain-XML profile: offers to save pending changes, passes GetFileName()
        /// to EncryptXML and sets BOOKIS to IS_ENC. m_strFile is not updated, so afterwards
        /// GetFileName and Save take their IS_ENC branches with the same m_strFile. Does nothing
        /// when already IS_ENC or when no document is loaded.
        /// </summary>
        public void Encrypt()
        {
            if (BOOKIS == BOOK_TYPE.IS_XML)
            {
                if (m_doc != null)
                {
                    if (changed == true)
                    {
                        string strConfirm = string.Format("{0} is changed\nDo you want to save changed contents?", GetFileName());
                        if (MessageBox.Show(strConfirm, "Save profile", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            Save();
                        }
                    }
                    // Runs whether or not the user chose to save; after No the edits stay only in
                    // memory and changed stays set.
                    EncDec.XMLEncDec.EncryptXML(GetFileName(), true);
                    BOOKIS = BOOK_TYPE.IS_ENC;
                }
            }
        }

        /// <summary>
        /// Mirror of Encrypt: offers to save, passes GetFileName() to DecryptXML and sets BOOKIS to
        /// IS_XML, leaving m_strFile as it was; does nothing unless IS_ENC with a loaded document.
        /// </summary>
        public void Decrypt()
        {
            if (BOOKIS == BOOK_TYPE.IS_ENC)
            {
                if (m_doc != null)
                {
                    if (changed == true)
                    {
                        string strConfirm = string.Format("{0} is changed\nDo you want to save changed contents?", GetFileName());
                        if (MessageBox.Show(strConfirm, "Save profile", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            Save();
                        }
                    }
                    EncDec.XMLEncDec.DecryptXML(GetFileName(), true);
                    BOOKIS = BOOK_TYPE.IS_XML;
                }
            }

        }
    }
}
