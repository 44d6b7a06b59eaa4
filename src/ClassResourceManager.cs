using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Xml;
using log4net;

namespace PelneFen
{
    /// <summary>
    /// Reading resource of the assembly for localization
    /// </summary>
    public class ClassResourceManager
    {
        /// <summary>The log file object.</summary>
        public ILog m_objLogFile;
        /// <summary>
        /// Resource manager used to read the localized strings.
        /// </summary>
        public ResourceManager p_objResourceManager;
        ///<summary>
        ///Class Name for Exception Handling purpose
        ///</summary>
        public string CLASS_NAME;

        /// <summary>
        /// This is setting culture information for language incase specified culture information is not installed.
        /// </summary>
        public static string setLanguage = "en-US";

        /// <summary>
        /// Shortcut key declaration dictionary.
        /// </summary>
        public Dictionary<int, string> m_dictShortcutKeys;

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ClassResourceManager()
        {
            //Creating UG log object.
            m_objLogFile = LogManager.GetLogger("ClassResourceManager class");
            p_objResourceManager = null;

            //Assign class name to CLASS_NAME variable to identify Exception for the class.
            CLASS_NAME = "ClassResourceManager";
            // Created before the try so the dictionary is never null, even if loading fails.
            m_dictShortcutKeys = new Dictionary<int, string>();
            try
            {
                // The shortcuts are read only after the resource manager is created, so a failure
                // here leaves both unset.
                p_objResourceManager = new ResourceManager("MailExaminer.MailExaminer", Assembly.GetExecutingAssembly());
                this.ReadKeyCommands();
            }
            catch (Exception _exc)
            {
                // Errors are only logged. The object is still constructed and GetString returns an
                // empty string.
                m_objLogFile.Error("ClassResourceManager->ClassResourceManager::Exception Message::" + _exc.Message);
                m_objLogFile.Error("ClassResourceManager->ClassResourceManager::Stack Trace::" + _exc.StackTrace);
            }
        }//End Constructor

        /// <summary>
        /// Overloaded Constructor - to take Assembly as a argument
        /// </summary>
        /// <param name="p_objExecutingAssembly">Assembly</param>
        public ClassResourceManager(Assembly p_objExecutingAssembly)
        {
            //Creating UG log object.
            m_objLogFile = LogManager.GetLogger("ClassResourceManager class");
            p_objResourceManager = null;

            //Assign class name to CLASS_NAME variable to identify Exception for the class.
            CLASS_NAME = "ClassResourceManager";
            m_dictShortcutKeys = new Dictionary<int, string>();
            try
            {
                p_objResourceManager = new ResourceManager("MailExaminer.MailExaminer", p_objExecutingAssembly);
                this.ReadKeyCommands();
            }
            catch (Exception _exc)
            {
                m_objLogFile.Error("ClassResourceManager->ClassResourceManager::Exception Message::" + _exc.Message);
                m_objLogFile.Error("ClassResourceManager->ClassResourceManager::Stack Trace::" + _exc.StackTrace);
            }
        }//End Constructor

        /// <summary>
        /// Overloaded Constructor - to take string,Assembly as a argument
        /// </summary>
        /// <param name="p_strFullyQualiFiedNameSpace">Fully Qualified NameSpace</param>
        /// <param name="p_objExecutingAssembly">Assembly</param>
        public ClassResourceManager(string p_strFullyQualiFiedNameSpace, Assembly p_objExecutingAssembly)
        {
            //Creating UG log object.
            m_objLogFile = LogManager.GetLogger("ClassResourceManager class");
            p_objResourceManager = null;

            //Assign class name to CLASS_NAME variable to identify Exception for the class.
            CLASS_NAME = "ClassResourceManager";
            m_dictShortcutKeys = new Dictionary<int, string>();

            try
            {
                // The name must be the resource base name, without culture or extension.
                p_objResourceManager = new ResourceManager(p_strFullyQualiFiedNameSpace, p_objExecutingAssembly);
                this.ReadKeyCommands();
            }
            catch (Exception _exc)
            {
                m_objLogFile.Error("ClassResourceManager->ClassResourceManager::Exception Message::" + _exc.Message);
                m_objLogFile.Error("ClassResourceManager->ClassResourceManager::Stack Trace::" + _exc.StackTrace);
            }            
        }//End Constructor

        #endregion

        #region Methods

        /// <summary>
        /// Gets localized string for the given object value and language
        /// </summary>
        /// <param name="p_strName">Object value for which translated string need to be returned</param>
        /// <param name="p_strSelectedLanguage">Language in which the translated string needs to be retured</param>
        /// <returns></returns>
        public string GetString(string p_strName, string p_strSelectedLanguage)
        {
            try
            {
                // Parentheses are stripped before lookup, so "Open (Ctrl)" is looked up as "Open
                // Ctrl".
                if (p_strName.Contains("(") || p_strName.Contains(")"))
                {
                    p_strName = p_strName.Replace("(", "");
                    p_strName = p_strName.Replace(")", "");

                }//if
                CultureInfo objCultureInfo = new CultureInfo(p_strSelectedLanguage);
                // Returns null when no resource of that name exists in the culture or any of its
                // fallbacks.
                return p_objResourceManager.GetString(p_strName, objCultureInfo);
            }
            catch (Exception _exc)
            {
                // Any failure returns an empty string: a null name, an unknown culture name, or no
                // resource manager because construction failed.
                return "";
            }            
        }//End GetString

        /// <summary>
        /// Reads shortcut key commands from XML.
        /// </summary>
        internal void ReadKeyCommands()
        {
            XmlDocument objXMLDocument = new XmlDocument();
            // With no resolver, DTDs and external entities referenced by the file are not fetched.
            objXMLDocument.XmlResolver = null;
            XmlNode objXMLNode = null;
            XmlNodeList objXMLNodeList = null;
            try
            {
                // The file is looked up beside the executing assembly, even when another assembly
                // was passed to the constructor. If it is missing, no shortcuts are loaded.
                if (!File.Exists(Path.GetDirectoryName(
                    Assembly.GetExecutingAssembly().Location)
                    + @"/XML/KeyCommands.xml"))
                    return;
                objXMLDocument.Load(Path.GetDirectoryName(
                    Assembly.GetExecutingAssembly().Location)
                    + @"/XML/KeyCommands.xml");
                objXMLNodeList =
                    objXMLDocument.GetElementsByTagName("Commands");
                // Only the first Commands element is read. If there is none, this is null, the
                // loop throws, and the dictionary stays empty.
                objXMLNode = objXMLNodeList[0];
                int iKeyCode = 0;
                foreach (XmlNode node in objXMLNode.ChildNodes)
                {
                    // A node without a name or code attribute, with a code that isn't an integer,
                    // or with no attributes at all (such as an XML comment) throws here and is
                    // skipped. The remaining commands are still read.
                    try
                    {
                        // Reset for each command so a node whose code isn't computed gets 0
                        // instead of the previous command's code.
                        iKeyCode = 0;
                        string name =
                            node.Attributes["name"].Value.ToString();
                        if (node.ChildNodes != null)
                        {
                            // Only one to four child elements are summed. A command with none or
                            // more than four keeps code 0 and is stored under key 0 if no earlier
                            // command holds it.
                            switch (node.ChildNodes.Count)
                            {
                                case 1:
                                    {
                                        iKeyCode =
                                            int.Parse(node.ChildNodes[0]
                                            .Attributes["code"].Value.ToString());
                                        break;
                                    }
                                case 2:
                                    {
                                        // The combination is the sum of the child codes, so
                                        // children with codes 100 and 5 give 105. Their order does
                                        // not matter, but two different combinations with equal
                                        // sums share one code.
                                        iKeyCode =
                                            int.Parse(node.ChildNodes[0]
                                            .Attributes["code"].Value.ToString())
                                            +
                                        int.Parse(node.ChildNodes[1]
                                            .Attributes["code"].Value.ToString());
                                        break;
                                    }
                                case 3:
                                    {
                                        iKeyCode =
                                            int.Parse(node.ChildNodes[0]
                                            .Attributes["code"].Value.ToString())
                                            +
                                        int.Parse(node.ChildNodes[1]
                                            .Attributes["code"].Value.ToString())
                                        +
                                        int.Parse(node.ChildNodes[2]
                                            .Attributes["code"].Value.ToString());
                                        break;
                                    }
                                case 4:
                                    {
                                        iKeyCode =
                                            int.Parse(node.ChildNodes[0]
                                            .Attributes["code"].Value.ToString())
                                            +
                                        int.Parse(node.ChildNodes[1]
                                            .Attributes["code"].Value.ToString())
                                        +
                                        int.Parse(node.ChildNodes[2]
                                            .Attributes["code"].Value.ToString())
                                            +
                                        int.Parse(node.ChildNodes[3]
                                            .Attributes["code"].Value.ToString());
                                        break;
                                    }
                            }
                        }
                        // The first command defined for a key code wins; a later entry with the
                        // same summed code is ignored rather than replacing it or throwing.
                        if (!m_dictShortcutKeys
                            .ContainsKey(iKeyCode))
                            m_dictShortcutKeys.Add(iKeyCode, name);
                    }
                    catch(Exception _exc)
                    {

                    }
                }
            }
            catch(Exception _exc)
            {
                m_objLogFile.Error("ClassResourceManager->ReadKeyCommands::Exception Message::" + _exc.Message);
                m_objLogFile.Error("ClassResourceManager->ReadKeyCommands::Stack Trace::" + _exc.StackTrace);
            }
        }
        #endregion
    }//End of Class
}//End Namespace
