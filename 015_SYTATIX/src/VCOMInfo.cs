using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace SYTATIX
{
    /// <summary>
    /// One entry per Message element in Messages.xml; the three lists are created empty so callers
    /// can enumerate them even when the XML has none.
    /// </summary>
    public class VMessages
    {
        public string Name;
        public string Type;
        public string CommunicationType;
        /// <summary>
        /// Falls back to 500 when the CommunicationPeriod attribute does not parse as an Int16, for
        /// example "abc" or "40000".
        /// </summary>
        public Int16 CommunicationPeriod;
        /// <summary>
        /// Filled by GetProducerIPPort, so items follow eVCOMProducer order: IP address, port,
        /// protocol, client/server type.
        /// </summary>
        public ArrayList Producer; //list of Producer parameters
        /// <summary>
        /// Each item is an ArrayList of one header element's attribute values in document order,
        /// indexed by eVCOMHeaders.
        /// </summary>
        public ArrayList Headers; //list of Header parameters
        /// <summary>
        /// Each item is an ArrayList of one parameter element's attribute values in document order,
        /// indexed by eVCOMParameters.
        /// </summary>
        public ArrayList Parameters; //list of Data Parameters

        public VMessages()
        {
            Producer = new ArrayList();
            Headers = new ArrayList();
            Parameters = new ArrayList();
        }
    }


    public class VCOMInfo
    {
        ArrayList collectionNode = new ArrayList();
        public List<VMessages> LVMessages = new List<VMessages>(); 

        public VCOMInfo()
        {

        }

        private XmlElement PrimitiveInfo(XmlElement node)
        {
            XmlElement result=null;
            // An element counts as a leaf when it has at most one child or holds only text, which
            // is when InnerText equals InnerXml.
            if (!node.HasChildNodes || (node.ChildNodes.Count <= 1) || (node.InnerText == node.InnerXml))
            {
                result = node;
                if (result != null)
                    collectionNode.Add(result);
            }
            else
            {
                // Recurses into every child, but only the last child's result is returned; every
                // leaf reached is still appended to collectionNode.
                foreach (XmlElement n in node.ChildNodes)
                    result = PrimitiveInfo(n);
            }

            return result;
        }

        /// <summary>
        /// Returns a machine's IP Address from Machines.xml file
        /// </summary>
        private string GetMachineIPAddress(string xmlText, string machinename)
        {
            string result = "";

            XmlDocument xmlDoc = new XmlDocument();
            // Both resolvers are set to null so external entities and DTDs are not fetched while
            // loading.
            xmlDoc.XmlResolver = null;
            XmlTextReader r = new XmlTextReader(xmlText);
            r.XmlResolver = null;
            r.Read();
            xmlDoc.Load(r);
            XmlNodeList machines = xmlDoc.GetElementsByTagName("Machine");
            for (int i = 0; i < machines.Count; i++)
            {
                foreach (XmlElement n in machines[i].ChildNodes)
                {
                    if (((XmlElement)machines[i]).HasAttributes)
                        if ((((XmlElement)machines[i]).Attributes["Name"].Value.ToUpper().CompareTo(machinename.ToUpper()) == 0) && (n.Name.Contains("EthernetCards")))
                            foreach (XmlElement e in n.ChildNodes)
                                if ((e.Name.Contains("EthernetCard")) && (e.HasAttributes))
                                {
                                    result = e.Attributes["IPAddress"].Value;
                                    return result;
                                }

                }
            }

            // Empty string when no machine of that name with an EthernetCard is found.
            return result;
        }

        /// <summary>
        /// Returns an application's IP Address and communication port number and type, from Applications.xml file
        /// </summary>
        /// <param name="xmlText">Path of the Applications.xml file</param>
        /// <param name="applicationname">Name of the producer application</param>
        /// <param name="channel">Name of the communication channel</param>
        private ArrayList GetProducerIPPort(string xmlText, string applicationname, string channel)
        {
            ArrayList result = new ArrayList();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            XmlTextReader r = new XmlTextReader(xmlText);
            r.XmlResolver = null;
            r.Read();
            xmlDoc.Load(r);
            XmlNodeList applications = xmlDoc.GetElementsByTagName("Application");
            for (int i = 0; i < applications.Count; i++)
            {
                foreach (XmlElement n in applications[i].ChildNodes)
                {
                    if (((XmlElement)applications[i]).HasAttributes)
                        if (((XmlElement)applications[i]).Attributes["Name"].Value.ToUpper().CompareTo(applicationname.ToUpper()) == 0)
                        {
                            // The IP address is added once, when the first child of the matching
                            // application is visited, so the result has IP at index 0 followed by
                            // port data.
                            if (result.Count == 0)
                                result.Add(GetMachineIPAddress(xmlText.Substring(0, xmlText.LastIndexOf('\\') + 1) + "Machines.xml", ((XmlElement)applications[i]).Attributes["MachineName"].Value));
                            if ((n.Name.Contains("Channels")))
                                foreach (XmlElement e in n.ChildNodes)
                                    if ((e.Name.Contains("Channel")) && (e.HasAttributes) && (e.Attributes["Name"].Value.ToUpper().CompareTo(channel.ToUpper()) == 0))
                                    {
                                        result.Add(e.Attributes["PortNumber"].Value);
                                        result.Add(e.Attributes["ProtocolType"].Value);
                                        result.Add(e.Attributes["ClientServerType"].Value);
                                        return result;
                                    }
                        }
                }

            }
            // Reached without port data when the channel is not found, so the list may hold only
            // the IP entry or be empty.
            return result;
        }

        /// <summary>
        /// This method looks for all messages defined in the Messages.xml file and fill a list with all their parameters
        /// </summary>
        /// <param name="pathname">Folder that holds the VCOM XML Files folder</param>
        public void CreateVMessagesList(string pathname)
        {
            ArrayList collectionList = new ArrayList();

            ArrayList parameterList = new ArrayList();

            Int16 intOut = 0;

            VMessages vm;

            // The files are expected in a "VCOM XML Files" subfolder of pathname, using Windows
            // path separators.
            string xmlText = pathname + "\\VCOM XML Files\\Messages.xml";
            //Open XML Document
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            XmlTextReader r = new XmlTextReader(xmlText);
            r.XmlResolver = null;
            r.Read();
            xmlDoc.Load(r);
            // Cleared before loading, so repeated calls replace the list rather than append to it.
            LVMessages.Clear();
            //Localiza todas as mensagens definidas no xml
            XmlNodeList messages = xmlDoc.GetElementsByTagName("Message");
            for (int i = 0; i < messages.Count; i++)
            {
                vm = new VMessages();

                //Get Message comment and Type from xml file
                if (((XmlElement)messages[i]).HasAttributes)
                {
                    // The Comment attribute, not a Name attribute, supplies the message name. A
                    // missing attribute throws on .Value.
                    vm.Name = ((XmlElement)messages[i]).Attributes["Comment"].Value;
                    vm.Type = ((XmlElement)messages[i]).Attributes["Type"].Value;
                    vm.CommunicationType = ((XmlElement)messages[i]).Attributes["CommunicationType"].Value;
                    vm.CommunicationPeriod = (Int16.TryParse(((XmlElement)messages[i]).Attributes["CommunicationPeriod"].Value, out intOut)) ? intOut : (Int16)500;
                }

                //Get IP address and port number in case of a producer message
                foreach (XmlElement n in messages[i].ChildNodes)
                {
                    if ((n.Name.Contains("ProducerApplication")) && (n.HasAttributes))
                    {
                        // Applications.xml is looked up next to Messages.xml. A later
                        // ProducerApplication child overwrites an earlier one.
                        vm.Producer = GetProducerIPPort(xmlText.Substring(0, xmlText.LastIndexOf('\\') + 1) + "Applications.xml", n.Attributes["Name"].Value, n.Attributes["ChannelName"].Value);
                    }

                    //Get the headers for the message being verified
                    if (n.Name.Contains("Header"))
                    {
                        foreach (XmlElement t in n.ChildNodes)
                        {
                            if (t.HasAttributes)
                            {
                                // A fresh list is needed for each element, since the lists are
                                // stored by reference.
                                parameterList = new ArrayList();
                                foreach (XmlAttribute a in t.Attributes)
                                    parameterList.Add(a.Value);
                                vm.Headers.Add(parameterList);
                            }
                        }
                    }

                    //Get the parameters for the message being verified
                    if (n.Name.Contains("Parameters"))
                    {
                        foreach (XmlElement p in n.ChildNodes)
                        {
                            // Contains("Parameter") also matches the "Parameters" container name
                            // itself.
                            if ((p.Name.Contains("Parameter")) && (p.HasAttributes))
                            {
                                parameterList = new ArrayList();
                                foreach (XmlAttribute a in p.Attributes)
                                    parameterList.Add(a.Value);
                                vm.Parameters.Add(parameterList);
                            }
                        }
                    }

                }
                LVMessages.Add(vm);
            }

        }

    }
}
