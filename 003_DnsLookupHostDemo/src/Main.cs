using System;
using System.Collections;
using System.Windows.Forms;

namespace DnsLookupHostDemo
{
    internal class Response
    {
        public int lQueryId = 0;
        public String strHostName;
        public Int16 nType = 0;
        public Int16 nClass = 0;
        public int lTTL = 0;
        public Int16 nCategory = 0;
        public String strRecord;
    }

    internal class ResponseArray
    {
        public ArrayList m_responseArray;
        public ResponseArray()
        {
            // Created here so the list starts empty, never null.
            m_responseArray = new ArrayList();
        }
    }

    public class ComboItem
    {
        public int ID;
        public string Value;

        //  Constructor
        public ComboItem(int myID, string myValue)
        {
            ID = myID;
            Value = myValue;
        }

        //  ToString is overridden
        public override string ToString()
        {
            // Drop-down lists show each item through ToString, so Value is the visible text while
            // ID stays hidden.
            return Value;
        }
    }

}
