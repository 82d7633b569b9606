// Stand-in for the SKDns ActiveX control, the DNS component behind Interop.SydeVo, which these
// machines lack. It implements the control's dispatch interface and its _DSKDnsEvents connection
// point, and does the DNS work for real through DnsClient, synchronously: every callback comes
// before the call returns. The default name server is the setting SKDNS_SERVER
// ("address[:port]"); without it, the system's resolvers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using DnsClient;
using DnsClient.Protocol;

namespace Stubs
{
	public class SKDnsControl : SydeVo._DSKDns, IConnectionPointContainer, IConnectionPoint
	{
		class Query
		{
			public bool Completed;
			public int Error;
		}

		// One record found, with the values its callback carried, waiting to be polled.
		class Found
		{
			public object[] Values;
			public Query Query;
		}

		static readonly MethodInfo recordToString = typeof(DnsResourceRecord).GetMethod("RecordToString", BindingFlags.Instance | BindingFlags.NonPublic);

		readonly Dictionary<int, SydeVo._DSKDnsEvents> sinks = new Dictionary<int, SydeVo._DSKDnsEvents>();
		readonly Queue<Found> lookupRecords = new Queue<Found>();
		readonly Queue<Found> listRecords = new Queue<Found>();
		int lastCookie;
		int lastQueryId;
		string nameServer;

		public SKDnsControl()
		{
			ResetDNSSettings();
		}

		public int DNSLookupHost(string strHostName)
		{
			int id = ++lastQueryId;
			Query query = new Query();
			int questions = 0;
			DnsResourceRecord[][] sections = { new DnsResourceRecord[0], new DnsResourceRecord[0], new DnsResourceRecord[0] };
			try
			{
				IDnsQueryResponse response = Client(false).Query(strHostName, QueryType.ANY, QueryClass.IN);
				questions = response.Questions.Count;
				sections = new[] { response.Answers, response.Authorities, response.Additionals.Where(r => r.RecordType != ResourceRecordType.OPT) }
					.Select(section => section.ToArray()).ToArray();
				query.Error = (int)response.Header.ResponseCode;
			}
			catch (Exception e)
			{
				query.Error = ErrorCode(e);
			}
			query.Completed = true;
			for (short category = 0; category < sections.Length; category++)
			{
				foreach (DnsResourceRecord record in sections[category])
				{
					string name = record.DomainName.Value, text = Text(record);
					short type = (short)record.RecordType, cls = (short)record.RecordClass;
					lookupRecords.Enqueue(new Found { Values = new object[] { id, name, type, cls, record.InitialTimeToLive, category, text }, Query = query });
					foreach (SydeVo._DSKDnsEvents sink in Sinks())
						sink.DNSLookupHostFoundResourceRecord(id, name, type, cls, record.InitialTimeToLive, category, text);
				}
			}
			foreach (SydeVo._DSKDnsEvents sink in Sinks())
				sink.DNSLookupHostQueryCompleted(id, strHostName, questions, sections[0].Length, sections[1].Length, sections[2].Length, query.Error);
			foreach (SydeVo._DSKDnsEvents sink in Sinks())
				sink.DNSLookupHostCompleted();
			return id;
		}

		public int DNSLookupHostWithServer(string strHostName, string strNameServer)
		{
			nameServer = strNameServer;
			return DNSLookupHost(strHostName);
		}

		public int DNSListHosts(string strDomainName, short nResourceRecordType)
		{
			int id = ++lastQueryId;
			Query query = new Query();
			DnsResourceRecord[] transferred = new DnsResourceRecord[0];
			try
			{
				IDnsQueryResponse response = Client(true).Query(strDomainName, QueryType.AXFR);
				// A transfer ends with the zone's SOA once more; that copy is no record of its own.
				transferred = response.Answers.Take(Math.Max(response.Answers.Count - 1, 1)).ToArray();
				query.Error = (int)response.Header.ResponseCode;
			}
			catch (Exception e)
			{
				query.Error = ErrorCode(e);
			}
			query.Completed = true;
			DnsResourceRecord[] reported = transferred.Where(r => nResourceRecordType == (short)QueryType.ANY || (short)r.RecordType == nResourceRecordType).ToArray();
			foreach (DnsResourceRecord record in reported)
			{
				string name = record.DomainName.Value, text = Text(record);
				short type = (short)record.RecordType, cls = (short)record.RecordClass;
				listRecords.Enqueue(new Found { Values = new object[] { id, name, strDomainName, type, cls, record.InitialTimeToLive, text }, Query = query });
				foreach (SydeVo._DSKDnsEvents sink in Sinks())
					sink.DNSListHostsFoundResourceRecord(id, name, strDomainName, type, cls, record.InitialTimeToLive, text);
			}
			foreach (SydeVo._DSKDnsEvents sink in Sinks())
				sink.DNSListHostsQueryCompleted(id, strDomainName, transferred.Length, reported.Length, query.Error);
			foreach (SydeVo._DSKDnsEvents sink in Sinks())
				sink.DNSListHostsCompleted();
			return id;
		}

		public int DNSLookupHostGetResourceRecord(ref object pvarQueryId, ref object pvarHostName, ref object pvarType, ref object pvarClass, ref object pvarTTL, ref object pvarCategory, ref object pvarRecord, ref object pvarQueryCompleted, ref object pvarError)
		{
			if (lookupRecords.Count == 0)
				return 0;
			Found found = lookupRecords.Dequeue();
			object[] v = found.Values;
			pvarQueryId = v[0]; pvarHostName = v[1]; pvarType = v[2]; pvarClass = v[3]; pvarTTL = v[4]; pvarCategory = v[5]; pvarRecord = v[6];
			pvarQueryCompleted = found.Query.Completed;
			pvarError = found.Query.Error;
			return 1;
		}

		public int DNSListHostsGetResourceRecord(ref object pvarQueryId, ref object pvarDomainName, ref object pvarOrigin, ref object pvarType, ref object pvarClass, ref object pvarTTL, ref object pvarRecord, ref object pvarQueryCompleted, ref object pvarError)
		{
			if (listRecords.Count == 0)
				return 0;
			Found found = listRecords.Dequeue();
			object[] v = found.Values;
			pvarQueryId = v[0]; pvarDomainName = v[1]; pvarOrigin = v[2]; pvarType = v[3]; pvarClass = v[4]; pvarTTL = v[5]; pvarRecord = v[6];
			pvarQueryCompleted = found.Query.Completed;
			pvarError = found.Query.Error;
			return 1;
		}

		public void DNSLookupHostReset()
		{
			lookupRecords.Clear();
		}

		public void DNSListHostsReset()
		{
			listRecords.Clear();
		}

		public void ResetDNSSettings()
		{
			nameServer = Environment.GetEnvironmentVariable("SKDNS_SERVER");
		}

		public void AboutBox()
		{
			MessageBox.Show("SKDns control stand-in: DNS lookups and zone transfers through DnsClient.", "About SKDns");
		}

		// The name server set ("address[:port]"), else the system's resolvers.
		LookupClient Client(bool tcpOnly)
		{
			LookupClientOptions options = new LookupClientOptions();
			if (!string.IsNullOrEmpty(nameServer))
			{
				string[] parts = nameServer.Split(':');
				options = new LookupClientOptions(parts.Length == 2
					? new NameServer(IPAddress.Parse(parts[0]), int.Parse(parts[1]))
					: new NameServer(IPAddress.Parse(nameServer)));
			}
			options.UseCache = false;
			options.UseTcpOnly = tcpOnly;
			return new LookupClient(options);
		}

		static string Text(DnsResourceRecord record)
		{
			return (string)recordToString.Invoke(record, null);
		}

		// The codes of DnsData's rcode table: -1 time-out, -5 no response, -3 any other failure.
		static int ErrorCode(Exception e)
		{
			DnsResponseException dns = e as DnsResponseException;
			if (dns != null && dns.Code == DnsResponseCode.ConnectionTimeout)
				return -1;
			if (dns != null && dns.Code < DnsResponseCode.Unassigned)
				return (int)dns.Code;
			SocketException socket = (e.InnerException ?? e) as SocketException;
			if (socket != null && socket.SocketErrorCode == SocketError.ConnectionRefused)
				return -5;
			return -3;
		}

		SydeVo._DSKDnsEvents[] Sinks()
		{
			return sinks.Values.ToArray();
		}

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			// For any interface other than _DSKDnsEvents this returns normally with a null point.
			// COM's FindConnectionPoint instead fails with CONNECT_E_NOCONNECTION.
			ppCP = riid == typeof(SydeVo._DSKDnsEvents).GUID ? this : null;
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
			throw new NotImplementedException();
		}

		public void GetConnectionInterface(out Guid pIID)
		{
			pIID = typeof(SydeVo._DSKDnsEvents).GUID;
		}

		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
		{
			ppCPC = this;
		}

		public void Advise(object pUnkSink, out int pdwCookie)
		{
			pdwCookie = ++lastCookie;
			// A sink that does not implement _DSKDnsEvents throws InvalidCastException here. COM's
			// Advise instead fails with CONNECT_E_CANNOTCONNECT.
			sinks.Add(pdwCookie, (SydeVo._DSKDnsEvents)pUnkSink);
		}

		public void Unadvise(int dwCookie)
		{
			// An unknown cookie is silently ignored here, whereas COM's Unadvise fails with
			// CONNECT_E_NOCONNECTION for a cookie that names no connection.
			sinks.Remove(dwCookie);
		}

		public void EnumConnections(out IEnumConnections ppEnum)
		{
			throw new NotImplementedException();
		}
	}
}
