/*
 * Holds static tables that pair DNS record type, class, response code and record category numbers
 * with a short name and a readable description, and offers lookups over them in both directions.
 * Each DnsData instance caches the length of every table when it is constructed, and every lookup
 * loop runs up to that cached count. Number-to-text lookups scan a table from the start and stop
 * at the first matching row, and most return an empty string on a miss; name-to-number lookups
 * return -1 on a miss. Response codes can also be described by a separate switch that reads no
 * table, and the enums at the end give the same numbers symbolic names.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DnsMxRecordsDemo
{
	/// <summary>
	/// One table row: a numeric code, its short symbolic name and a description for display; rows
	/// are built only through the constructor, and their fields stay public and writable.
	/// </summary>
	public class res_sym
	{
		/// <summary>
		/// Code matched by the number-based lookups; it need not be unique, as the rcode table holds
		/// 0 twice, and those lookups only ever return the first such row.
		/// </summary>
		public int number;
		/// <summary>
		/// Short name that GetQueryTypeByName and GetQueryClassByName match against,
		/// case-sensitively.
		/// </summary>
		public string name;
		public string humanname;

		public res_sym(int new_number, string new_name, string new_humanname)
		{
			number = new_number;
			name = new_name;
			humanname = new_humanname;
		}
	}

	/// <summary>
	/// Values used as the numbers of p_category_syms rows, so GetRecordCategory expects these cast
	/// to int; 100 for queries sits apart from the 0 to 2 range.
	/// </summary>
	internal enum ns_category
	{
		ns_cat_unknown		= -1,
		ns_cat_answer		= 0,
		ns_cat_authority	= 1,
		ns_cat_resource		= 2,
		ns_cat_query		= 100
	}

	/// <summary>
	/// All tables are static and shared by every instance, while the counts that bound every loop
	/// are per-instance fields set at construction; the class holds no other state.
	/// </summary>
	public class DnsData
	{
    		//
		// Our query type mapping
		//
        	public static res_sym[] p_type_syms = new res_sym[]
		{
			new res_sym(1, "A", "Host address"),
        		new res_sym(2, "NS", "Authoritative server"),
        		new res_sym(3, "MD", "Mail destination"),
        		new res_sym(4, "MF", "Mail forwarder"),
        		new res_sym(5, "CNAME", "Canonical name"),
        		new res_sym(6, "SOA", "Start of authority"),
        		new res_sym(7, "MB", "Mailbox domain name"),
        		new res_sym(8, "MG", "Mail group member"),
        		new res_sym(9, "MR", "Mail rename name"),
        		new res_sym(10, "NULL", "Null resource record"),
        		new res_sym(11, "WKS", "Well known service"),
        		new res_sym(12, "PTR", "Domain name pointer"),
        		new res_sym(13, "HINFO", "Host information"),
        		new res_sym(14, "MINFO", "Mailbox information"),
        		new res_sym(15, "MX", "Mail routing information"),
        		new res_sym(16, "TXT", "Text strings"),
        		new res_sym(17, "RP", "Responsible person"),
        		new res_sym(18, "AFSDB", "AFS cell database"),
        		new res_sym(19, "X25", "X_25 calling address"),
        		new res_sym(20, "ISDN", "ISDN calling address"),
        		new res_sym(21, "RT", "Router"),
        		new res_sym(22, "NSAP", "NSAP address"),
        		new res_sym(23, "NSAP_PTR", "Domain name pointer"),
        		new res_sym(24, "SIG", "Security signature"),
		        new res_sym(25, "KEY", "Security key"),
		        new res_sym(26, "PX", "X.400 mail mapping"),
		        new res_sym(27, "GPOS", "Geographical position"),
		        new res_sym(28, "AAAA", "IP6 address"),
		        new res_sym(29, "LOC", "Location Information"),
		        new res_sym(30, "NXT", "Next domain (security)"),
		        new res_sym(31, "EID", "Endpoint identifier"),
		        new res_sym(32, "NIMLOC", "Nimrod Locator"),
		        new res_sym(33, "SRV", "Server selection"),
		        new res_sym(34, "ATMA", "ATM address"),
		        new res_sym(35, "NAPTR", "Naming Authority Pointer"),
		        new res_sym(36, "KX", "Key Exchange"),
		        new res_sym(37, "CERT", "Certificate"),
		        new res_sym(38, "A6", "IPv6 address (deprecates AAAA)"),
		        new res_sym(39, "DNAME", "Non-terminal DNAME (for IPv6)"),
		        new res_sym(40, "SINK", "Kitchen sink (experimentatl)"),
		        new res_sym(41, "OPT", "EDNS0 option (meta-RR)"),
		        new res_sym(249, "TKEY", "Transaction key"),
		        new res_sym(250, "TSIG", "Transaction signature"),
		        new res_sym(251, "IXFR", "Incremental zone transfer"),
		        new res_sym(253, "MAILB", "Mailbox-related data"),
		        new res_sym(254, "MAILA", "Mail agent"),
		        new res_sym(255, "ANY", "Wildcard match")
		};
		
		//
		// Our class mapping
		//
        	public static res_sym[] p_class_syms = new res_sym[] 
		{
        		new res_sym(1, "IN", "Internet"),
        		new res_sym(3, "CHAOS", "MIT Chaos-net"),
        		new res_sym(4, "HESIOD", "MIT Hesiod"),
        		new res_sym(255, "ANY", "Wildcard match"),
        		new res_sym(254, "NONE", "For prereq. sections in update requests")
		};

		
		//
		// Our returned error mapping
		//
        	public static res_sym[] p_rcode_syms = new res_sym[]
        	{
        		new res_sym(-1, "TIMEOUT", "A socket connection timed out"), 
        		new res_sym(-2, "NOINFO", "The server didn't find any info about the host"),
		        new res_sym(-3, "ERROR", "Socket operation failed"),
		        new res_sym(-4, "NOAUTH", "The server didn't have the desired info but returned the name(s) of some servers who should"),
		        new res_sym(-5, "NO_RESPONSE", "The server didn't respond"),
		        new res_sym(0, "NOERROR", "No error"),
		        new res_sym(1, "FORMERR", "Format error"),
		        new res_sym(2, "SERVFAIL", "Server failed"),
		        new res_sym(3, "NXDOMAIN", "No such domain name"),
		        new res_sym(4, "NOTIMP", "Not implemented"),
		        new res_sym(5, "REFUSED", "Refused"),
		        new res_sym(6, "YXDOMAIN", "domain name exists"),
		        new res_sym(7, "YXRRSET", "Rrset exists"),
		        new res_sym(8, "NXRRSET", "Rrset doesn't exist"),
		        new res_sym(9, "NOTAUTH", "Not authoritative"),
		        new res_sym(10, "NOTZONE", "Not in zone"),
		        new res_sym(11, "", ""),
		        new res_sym(16, "BADSIG", "Bad signature"),
		        new res_sym(17, "BADKEY", "Bad key"),
		        new res_sym(18, "BADTIME", "Bad time"),
		        new res_sym(0, "", "")
        	};
        	
        	//
        	// Our category mapping
        	//
        	public static res_sym[] p_category_syms = new res_sym[]
        	{
        		new res_sym((int)ns_category.ns_cat_unknown, "UNKNOWUN", "Unknown"),
        		new res_sym((int)ns_category.ns_cat_answer, "ANSWER", "Answer"),
        		new res_sym((int)ns_category.ns_cat_authority, "AUTHORITY", "Authority"),
        		new res_sym((int)ns_category.ns_cat_resource, "RESOURCE", "Resource"),
        		new res_sym((int)ns_category.ns_cat_query, "QUERY", "Query")
        	};
        	
		// Constructor
		public DnsData()
		{
		}
		
		//
		// Get the query type count
		//
		public int GetQueryTypeCount()
		{
			// Returns the number of rows in p_type_syms as cached at construction, so valid
			// indexes for GetQueryTypeInfo run from 0 to this value minus one.
			return m_nQueryTypeCount;
		}
		
		//
		// Get the query type value by index
		//
		public bool GetQueryTypeInfo(int nIndex, out int nValue, out string strValue,
			out string strQueryDisplayInfo)
		{
			// The outputs are set first so that every out parameter holds 0 or an empty string
			// when the index is rejected.
			nValue = 0;
			strValue = "";
			strQueryDisplayInfo = "";
			
			// Checks the range against the cached count; for example, index -1 or an index equal
			// to the count returns false without touching the table.
			if (nIndex < m_nQueryTypeCount && nIndex >= 0)
			{
				// Rows are read by position.
				nValue = p_type_syms[nIndex].number;
				strValue = p_type_syms[nIndex].name;
				strQueryDisplayInfo = p_type_syms[nIndex].humanname;
				
				return true;
			}
			else
			{
				return false;
			}
		}
		
		//
		// This function converts the name of a given
		// TYPE into its corresponding type.
		//
		public int GetQueryTypeByName(String strType)
		{
			// -1 is the not-found result; no row in the type table uses it, so it cannot be
			// mistaken for a match.
			int nRetVal = -1;
			
			for (int i =0; i != m_nQueryTypeCount; i++)
			{
				// CompareTo is case-sensitive, so "MX" yields 15 while "mx" yields -1; a null
				// strType throws NullReferenceException here.
				if (strType.CompareTo(p_type_syms[i].name) == 0)
				{
					nRetVal = p_type_syms[i].number;
					break;
				}
			}
			
			return nRetVal;
		}

		//
		// This function converts a TYPE value
		// into its string representation.
		//
		public String GetQueryTypeNameByType(int nType)
		{
			// An empty string signals that no row carries the number; for example, 250 returns
			// "TSIG" and 42 returns an empty string.
			String strRetVal = "";

			for (int i =0; i != m_nQueryTypeCount; i++)
			{
				if (nType == p_type_syms[i].number)
				{
					strRetVal = p_type_syms[i].name;
					break;
				}
			}
			
			return strRetVal;
		}
		
		//
		// This function converts a TYPE value
		// into its string representation.
		//
		public String GetQueryTypeDescriptionByType(int nType)
		{
			// Same first-match scan as GetQueryTypeNameByType, but returns the description, so 15
			// gives "Mail routing information".
			String strRetVal = "";

			for (int i =0; i != m_nQueryTypeCount; i++)
			{
				if (nType == p_type_syms[i].number)
				{
					strRetVal = p_type_syms[i].humanname;
					break;
				}
			}
			
			return strRetVal;
		}

		//
		// Get the query class count
		//
		public int GetQueryClassCount()
		{
			// Returns the row count of p_class_syms cached at construction, which bounds the index
			// for GetQueryClassInfo.
			return m_nQueryClassCount;
		}
		
		//
		// Get the query classs value by index
		//
		public bool GetQueryClassInfo(int nIndex, out int nValue, out String strValue,
			out String strQueryDisplayInfo)
		{
			nValue = 0;
			strValue = "";
			strQueryDisplayInfo = "";
			
			// Accepts indexes from 0 to the cached class count minus one and returns false for any
			// other index.
			if (nIndex < m_nQueryClassCount && nIndex >= 0)
			{
				nValue = p_class_syms[nIndex].number;
				strValue = p_class_syms[nIndex].name;
				strQueryDisplayInfo = p_class_syms[nIndex].humanname;
				
				return true;
			}
			else
			{
				return false;
			}
		}

		//
		// This function converts the name of a given
		// CLASS into its corresponding class.
		//
		public int GetQueryClassByName(String strType)
		{
			// -1 is returned when no class name matches; the comparison is case-sensitive, so "IN"
			// yields 1 and "in" yields -1.
			int nRetVal = -1;

			for (int i =0; i != m_nQueryClassCount; i++)
			{
				if (strType.CompareTo(p_class_syms[i].name) == 0)
				{
					nRetVal = p_class_syms[i].number;
					break;
				}
			}
			
			return nRetVal;
		}

		//
		// This function converts a CLASS value
		// into its string representation.
		//
		public String GetQueryClassNameByType(int nType)
		{
			// The class rows are not sorted, as 255 for ANY precedes 254 for NONE, but each code
			// appears once, so the order does not change the result.
			String strRetVal = "";

			for (int i =0; i != m_nQueryClassCount; i++)
			{
				if (nType == p_class_syms[i].number)
				{
					strRetVal = p_class_syms[i].name;
					break;
				}
			}
			
			return strRetVal;
		}
		
		//
		// This function converts a CLASS value
		// into its string representation.
		//
		public String GetQueryClassDescriptionByType(int nType)
		{
			// Returns the description of the first class row with the given code, or an empty
			// string; 2 returns empty because the table has no row for it even though ns_class
			// names that value.
			String strRetVal = "";

			for (int i =0; i != m_nQueryClassCount; i++)
			{
				if (nType == p_class_syms[i].number)
				{
					strRetVal = p_class_syms[i].humanname;
					break;
				}
			}
			
			return strRetVal;
		}

		//
		// This function converts a CATEGORY value
		// into its string representation.
		//
		public String GetRecordCategory(int nCategory)
		{
			// For example, -1 gives "Unknown" and 100 gives "Query", while a code with no row,
			// such as 3, gives an empty string.
			String strRetVal = "";
			for (int i =0; i != m_nCategoryCount; i++)
			{
				if (nCategory == p_category_syms[i].number)
				{
					strRetVal = p_category_syms[i].humanname;
					break;
				}
			}
			
			return strRetVal;
		}
		
		//
		// Retrieve the description of a given RCODE value
		//
		String GetRcodeNameByRcode(int nRcode)
		{
			// Unlike the other number lookups, a miss returns a fixed text instead of an empty
			// string; with no access modifier, the method is private to DnsData.
			String strRetVal = "";
			bool bRcodeFound = false;
			
			for (int i =0; i != m_nRcodeCount; i++)
			{
				// Takes the first row with the code: 0 finds "No error" before the trailing empty
				// row with the same code, and 11 finds a row whose description is empty, so it
				// returns an empty string rather than the fallback text.
				if (nRcode == p_rcode_syms[i].number)
				{
					strRetVal = p_rcode_syms[i].humanname;
					bRcodeFound = true;
					break;
				}
			}
			
			if (false == bRcodeFound)
			{
				strRetVal = "Description not available";
			}
			
			return strRetVal;
		}

		//
		// Get a description from an error code 
		//
		public String GetErrorCode(long code)
		{
			// Works from a fixed switch rather than p_rcode_syms, so its texts differ from the
			// table's descriptions and editing the table does not change them.
			String err = "";
			
			// The negative cases match the codes that the rcode table and ns_rcode use for
			// timeouts and socket failures, and 0 to 10 and 16 to 18 match server response codes;
			// any other value, including 11, falls to the default.
			switch(code)
			{
				case -5L:
					err = "the server didn't respond.";
					break;
				case -4L:
					err = "the server didn't have the desired info but returned the name(s) of some servers who should.";
					break;
				case -3L:
					err = "one of the following types of errors: socket operation failed, etc.";
					break;
				case -2L:
					err = "the server didn't find any info about the host.";
					break;
				case -1L:
					err = "a socket connection timed out.";
					break;
				case 0L:
					err = "Success";
					break;
				case 1L:
					err = "Format error..";
					break;
				case 2L:
					err = "Server failure";
					break;
				case 3L:
					err = "Name error.";
					break;
				case 4L:
					err = "Unimplemented.";
					break;
				case 5L:
					err = "Operation refused.";
					break;
				case 6L:
					err = "Name exists";
					break;
				case 7L:
					err = "RRset exists";
					break;
				case 8L:
					err = "RRset does not exist";
					break;
				case 9L:
					err = "Not authoritative for zone";
					break;
				case 10L:
					err = "Zone of record different from zone section";
					break;
				case 16L:
					err = "bad signature";
					break;
				case 17L:
					err = "bad key";
					break;
				case 18L:
					err = "bad time";
					break;
				default:
					err = "Unknown Error";
					break;
			}
		
		return err;
		}
		
		//
		// Private data
		//
		private int m_nQueryTypeCount = p_type_syms.GetLength(0);
		/// <summary>
		/// Like m_nQueryTypeCount, each count is copied from its static table's length when an
		/// instance is constructed; if a public static table is later replaced by a shorter one,
		/// that instance's loops would run past its end.
		/// </summary>
		private int m_nQueryClassCount = p_class_syms.GetLength(0);
		private int m_nRcodeCount = p_rcode_syms.GetLength(0);
		private int m_nCategoryCount = p_category_syms.GetLength(0);
	}
	
	//
	// Our return codes enumeration
	//
	internal enum ns_rcode
		{
			/// <summary>
			/// The negative values are the same codes p_rcode_syms lists for timeouts, missing
			/// info, socket errors, non-authoritative replies and no response.
			/// </summary>
			ns_r_timeout 	= -1,
			ns_r_no_info 	= -2,
			ns_r_generic_error	= -3,
			ns_r_non_auth 		= -4,
			ns_r_no_response	= -5,
			ns_r_noerror		= 0,	/* no error */
			ns_r_formerr		= 1,	/* format error */
			ns_r_servfail		= 2,	/* server failure */
			ns_r_nxdomain		= 3,	/* name error */
			ns_r_notimpl		= 4,	/* not implemented */
			ns_r_refused		= 5,	/* refused */

			/* non standard */
			ns_r_yxdomain		= 6,	/* name exists */
			ns_r_yxrrset		= 7,	/* rrset exists */
			ns_r_nxrrset		= 8,	/* rrset does not exist */
			ns_r_notauth		= 9,	/* not authoritative for zone */
			ns_r_notzone		= 10,	/* zone of record different from zone section */
			/// <summary>
			/// 11 is the value after the last code in this group and is the one code with an empty
			/// row in p_rcode_syms; 12 to 15 have no member.
			/// </summary>
			ns_r_max			= 11,
			/* The following are TSIG extended errors */
			ns_r_badsig 		= 16,
			ns_r_badkey 		= 17,
			ns_r_badtime		= 18,
		}

	//
	// Our query class enumerations
	//
	internal enum ns_class
	{
			/// <summary>
			/// These use the same numbers as p_class_syms wherever both define a value, except 0
			/// and 2, which have no table row, so the number-based class lookups return an empty
			/// string for them.
			/// </summary>
			ns_c_invalid	= 0,	/* Cookie. */
			ns_c_in		= 1,	/* Internet. */
			ns_c_2		= 2,	/* unallocated/unsupported. */
			ns_c_chaos	= 3,	/* MIT Chaos-net. */
			ns_c_hs		= 4,	/* MIT Hesiod. */
			/* Query class values which do not appear in resource records */
			ns_c_none	= 254,	/* for prereq. sections in update requests */
			ns_c_any	= 255,	/* Wildcard match. */
			ns_c_max	= 65536
	}

}
