namespace DnsMxRecordsDemo
{
	class Response
	{
		public int lQueryId;
		public string strHostName;
		public short nType;
		public short nClass;
		public int lTTL;
		public short nCategory;
		public string strRecord;
	}

	class ResponseArray
	{
		/// <summary>
		/// Untyped ArrayList; items need casting back to Response when read.
		/// </summary>
		public System.Collections.ArrayList m_responseArray;

		public ResponseArray()
		{
			m_responseArray = new System.Collections.ArrayList();
		}
	}
}
