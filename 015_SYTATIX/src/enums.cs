/*
 * Names index positions in the Producer lists and the per-header and per-parameter attribute-value
 * lists that VCOMInfo builds from XML.
 */
using System;

namespace SYTATIX
{
    public enum eVCOMHeaders
    {
        Name=0, 
        Type ,
        Dimension, 
        Value
    }

    public enum eVCOMParameters
    {
        Name=0, 
        Type ,
        Dimension 
    }

    public enum eVCOMProducer
    {
        /// <summary>
        /// Index 0 holds the IP because GetProducerIPPort adds it before the port, protocol and
        /// client-server values.
        /// </summary>
        IPAddress=0, 
        PortNumber, 
        ProtocolType,
        ClientServerType 
    }
}
