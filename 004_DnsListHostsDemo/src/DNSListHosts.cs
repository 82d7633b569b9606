using System;
using System.Collections;
using System.Windows.Forms;

namespace DnsListHostsDemo
{
	/// Class for Response
	internal class Response
	{
		/// Properties that represent the DNSResponse object.
		public int lQueryId;
		public string strDomainName;
		public string strOrigin;
		public short nType;
		public short nClass;
		public int lTTL;
		public string strRecord;
	}//end Response

	/// Class to hold an array of Responses
	/// This is an array of records for DNS
	internal class ResponseArray
	{
		public ArrayList m_responseArray;
		public ResponseArray() : base()
		{
			// The list starts empty, so a lookup that returns no records still leaves a usable,
			// non-null list to walk.
			m_responseArray=new System.Collections.ArrayList();
		}
	}//end ResponseArray

	
	/// This class is used to fill our Combobox
	/// with ID and Value
	public class ComboItem
	{
		public ComboItem(int myID, String myValue)
		{
			ID    = myID;
			Value = myValue;
		}
		public int    ID;
		public String Value;
		/// <summary>
		/// The combo box calls ToString to render each entry, so only Value is displayed while ID
		/// stays available for lookup.
		/// </summary>
		public override string ToString()
		{
			// Generates the text shown in the combo box
			return Value;
		}
	}
	/// End ComboItem Class Def



}//end namespace
