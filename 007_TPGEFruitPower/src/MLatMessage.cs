/*
 * Holds one multilateration message record: identifiers, visibility, payload text and radio
 * attributes, each behind a get/set property with a Description attribute. The constructor fills
 * every field from its arguments except the transmit channel and path, which start at fixed
 * defaults. Sorting goes through CompareTo, which reads one static key shared by all instances.
 * SetCompareKey must therefore be called before a sort to choose Ident, ParentIdent or Visible
 * ordering.
 */
using System;

namespace TPGEFruitPower
{
    public class MLatMessage : IComparable
    {
        /// <summary>
        /// Selects the property CompareTo orders by; each member has its own case in the switch
        /// there.
        /// </summary>
        public enum CompareField
        {
            Ident,
            ParentIdent,
            Visible
        };

        /// <summary>
        /// Static, so every instance and every sort in the process shares one key; it starts as
        /// Ident until SetCompareKey changes it.
        /// </summary>
        static private CompareField m_CompareField = CompareField.Ident;

        private byte        _ident;
        private bool        _visible;
        private string      _data;
        private string      _name;
        private short       _phase;
        private double      _power;
        private double      _time;
        private bool        _xbit;
        private bool        _sdi;
        private uint        _aa;

        private string      _channel;
        private string      _path;

        private byte        _identparent;
        private byte        _childindex;
        private ushort      _refgroup;

        /// <summary>
        /// Call this before List.Sort or Array.Sort. Changing it while a sort is running also
        /// changes the key for the comparisons that sort has still to make.
        /// </summary>
        static public void SetCompareKey(CompareField compareKey)
        {
            m_CompareField = compareKey;
        }

        /// <summary>
        /// Stores the arguments as given; idparent feeds ParentIdent and index feeds ChildIndex.
        /// TxChannel and Path are not parameters: they always start as "Gen A" and "Top(All)" and
        /// can only be changed through their properties afterwards.
        /// </summary>
        public MLatMessage(byte id, byte idparent, bool visible, string data, string name, short phase, double power, double time, bool xbit, bool sdi, uint aa, byte index, ushort refgrp)
        {
            _ident = id;
            _visible = visible;
            _data = data;
            _name = name;
            _phase = phase;
            _power = power;
            _time = time;
            _xbit = xbit;
            _sdi = sdi;
            _aa = aa;
            _channel = "Gen A";
            _path = "Top(All)";
            _identparent = idparent;
            _childindex = index;
            _refgroup = refgrp;
        }
        [System.ComponentModel.Description("Gets or Sets the Message Identification")]
        public byte Ident
        {
            get { return _ident; }
            set { _ident = value; }
        }
        [System.ComponentModel.Description("Gets or Sets the Message Parent Identification")]
        public byte ParentIdent
        {
            get { return _identparent; }
            set { _identparent = value; }
        }

        // the front end's names: the MLat block loader stores the message's number in Ident and its type in ParentIdent
        public byte MsgNumber { get { return _ident; } }
        /// <summary>
        /// GetMultilaterationBlock passes the same type index, 0 to 4, as both id and idparent, so
        /// for messages built there MsgNumber and MsgType return equal values.
        /// </summary>
        public byte MsgType { get { return _identparent; } }

        [System.ComponentModel.Description("Gets or Sets the Message Child SubIndex")]
        public byte ChildIndex
        {
            get { return _childindex; }
            set { _childindex = value; }
        }

        [System.ComponentModel.Description("Gets or Sets the Message Reference Group")]
        public ushort ReferenceGroup
        {
            get { return _refgroup; }
            set { _refgroup = value; }
        }

        [System.ComponentModel.Description("Gets or Sets the Message Visible")]
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }
        [System.ComponentModel.Description("Gets or Sets the Message Data")]
        public string Data
        {
            get { return _data; }
            set { _data = value; }
        }
        [System.ComponentModel.Description("Gets or Sets the Message Name")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        [System.ComponentModel.Description("Gets or Sets the Message Phase")]
        public short Phase
        {
            get { return _phase; }
            set { _phase = value; }
        }

        [System.ComponentModel.Description("Gets or Sets the Message Power")]
        public double Power
        {
            get { return _power; }
            set { _power = value; }
        }

        [System.ComponentModel.Description("Gets or Sets the Message Time")]
        public double Time
        {
            get { return _time; }
            set { _time = value; }
        }

        [System.ComponentModel.Description("Gets or Sets the Message X Bit")]
        public bool XBit
        {
            get { return _xbit; }
            set { _xbit = value; }
        }
        [System.ComponentModel.Description("Gets or Sets the Message SDI")]
        public bool SDI
        {
            get { return _sdi; }
            set { _sdi = value; }
        }
        [System.ComponentModel.Description("Gets or Sets the Message Mode S Address")]
        public uint AA
        {
            get { return _aa; }
            set { _aa = value; }
        }
        [System.ComponentModel.Description("Gets or Sets the Message Tx Channel")]
        public string TxChannel
        {
            get { return _channel; }
            set { _channel = value; }
        }

        [System.ComponentModel.Description("Gets or Sets the Message Path")]
        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        /// <summary>
        /// Returns 1 when this message's key is greater than obj's, 0 when they are equal and -1
        /// otherwise, which gives ascending order. For example, Idents 3 and 7 give -1 when called
        /// on the message with 3. A non-MLatMessage argument throws InvalidCastException at the
        /// cast, and null throws NullReferenceException on the first property read.
        /// </summary>
        public int CompareTo(Object obj)
        {
            // This -1 is returned unchanged only when m_CompareField holds a cast value outside
            // the three enum members.
            int retval = -1;
            MLatMessage	otherblock = (MLatMessage)obj;
            switch (m_CompareField)
            {
                case CompareField.Ident:
                    if (otherblock.Ident == Ident)
                        retval = 0;
                    else if (otherblock.Ident < Ident)
                        retval = 1;
                    else
                        retval = -1;
                    break;
                case CompareField.ParentIdent:
                    if (otherblock.ParentIdent == ParentIdent)
                        retval = 0;
                    else if (otherblock.ParentIdent < ParentIdent)
                        retval = 1;
                    else
                        retval = -1;
                    break;
                // Hidden messages order before visible ones.
                case CompareField.Visible:
                    // Example: this visible and the other hidden gives 1, so this message sorts
                    // after the other; two visible messages give 0.
                    if (otherblock.Visible == Visible)
                        retval = 0;
                    else if (Visible)
                        retval = 1;
                    else
                        retval = -1;
                    break;
            }

            return retval;
        }
    }
}
