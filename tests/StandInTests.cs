using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AxSydeVo;
using Stubs;
using Xunit;

namespace Tests
{
	// Through AxSKDns sited by the container on the control stand-in, against the local name
	// server that SKDNS_SERVER names.
	public class StandInTests
	{
		/// <summary>
		/// The wrapper must be in a form for Site to find it. Site then takes it off the form,
		/// gives it a new SKDnsControl and hooks up its event sink, so each test starts with empty
		/// queues and query ids.
		/// </summary>
		static AxSKDns Sited()
		{
			AxSKDns control = new AxSKDns();
			Form form = new Form();
			form.Controls.Add(control);
			AxContainer.Site(form);
			return control;
		}

		[Fact]
		public void LookupRaisesEachRecordOfTheReplyThenTheCompletionWithItsCounts()
		{
			AxSKDns control = Sited();
			List<_DSKDnsEvents_DNSLookupHostFoundResourceRecordEvent> found = new List<_DSKDnsEvents_DNSLookupHostFoundResourceRecordEvent>();
			_DSKDnsEvents_DNSLookupHostQueryCompletedEvent completed = null;
			int done = 0;
			control.DNSLookupHostFoundResourceRecord += (s, e) => found.Add(e);
			control.DNSLookupHostQueryCompleted += (s, e) => completed = e;
			control.DNSLookupHostCompleted += (s, e) => done++;

			int id = control.DNSLookupHost("example.test");

			// An ANY query for the bare domain asks one question, and the local reply carries no
			// authority or additional records. OPT records are dropped from the additional section
			// before counting, so they never add to lResourceEntries.
			Assert.Equal(new[] { id, 0, 1, 0, 0 }, new[] { completed.lQueryId, completed.lError, completed.lQuestionEntries,
				completed.lAuthorityEntries, completed.lResourceEntries });
			Assert.Equal(1, done);
			Assert.All(found, e => Assert.Equal(id, e.lQueryId));
			// Answers are category 0, the first of the three sections the control walks, so their
			// count must equal lAnswerEntries.
			Assert.Equal(completed.lAnswerEntries, found.Count(e => e.nCategory == 0));
			Assert.Equal(new[] { "MX 10 mail.example.test.", "MX 20 mail2.example.test." },
				found.Where(e => e.nType == 15).Select(e => "MX " + e.strRecord));
			// Type 6 is the zone's SOA, which an ANY query for the apex returns; the host name
			// keeps the reply's trailing dot.
			Assert.Contains(found, e => e.nType == 6 && e.strHostName == "example.test." && e.nClass == 1 && e.lTTL == 3600);
		}

		[Fact]
		public void ListingForATypeReportsTheRecordsOfThatTypeAlone()
		{
			AxSKDns control = Sited();
			List<string> hosts = new List<string>();
			_DSKDnsEvents_DNSListHostsQueryCompletedEvent completed = null;
			control.DNSListHostsFoundResourceRecord += (s, e) => hosts.Add(e.nType + " " + e.strDomainName + " " + e.strOrigin + " " + e.strRecord);
			control.DNSListHostsQueryCompleted += (s, e) => completed = e;

			control.DNSListHosts("example.test", 1);

			Assert.Equal(new[] {
				"1 mail.example.test. example.test 192.0.2.10", "1 mail2.example.test. example.test 192.0.2.20",
				"1 ns.example.test. example.test 192.0.2.1", "1 www.example.test. example.test 192.0.2.80" }, hosts.OrderBy(h => h));
			// lAnswers counts the transfer without its closing SOA copy, and lRecords counts only
			// the type 1 (A) records reported. So a transfer of 10 records keeps 9, and 4 of those
			// are reported.
			Assert.Equal(new[] { 9, 4, 0 }, new[] { completed.lAnswers, completed.lRecords, completed.lError });
		}

		[Fact]
		public void PollingAfterALookupHandsOutItsRecordsThenReturnsZero()
		{
			AxSKDns control = Sited();
			int id = control.DNSLookupHost("www.example.test");
			object queryId = null, host = null, type = null, cls = null, ttl = null, category = null, record = null, completed = null, error = null;
			List<string> polled = new List<string>();
			// Each call dequeues one record and returns 1. The records of a finished query carry
			// Completed true and Error 0.
			while (control.DNSLookupHostGetResourceRecord(ref queryId, ref host, ref type, ref cls, ref ttl, ref category, ref record, ref completed, ref error) == 1)
				polled.Add(string.Join(" ", queryId, host, type, cls, ttl, category, record, completed, error));

			Assert.Equal(new[] {
				id + " www.example.test. 1 1 3600 0 192.0.2.80 True 0",
				id + " www.example.test. 16 1 3600 0 \"sample web host\" True 0" }, polled.OrderBy(p => p));
			// Once the queue is empty, the call returns 0 and leaves the ref values as they were.
			Assert.Equal(0, control.DNSLookupHostGetResourceRecord(ref queryId, ref host, ref type, ref cls, ref ttl, ref category, ref record, ref completed, ref error));
		}

		[Fact]
		public void LookupOfANameThatDoesNotExistCompletesWithErrorThree()
		{
			AxSKDns control = Sited();
			int error = 0;
			control.DNSLookupHostQueryCompleted += (s, e) => error = e.lError;

			control.DNSLookupHost("nothing.example.test");

			// 3 is the DNS NXDOMAIN response code, taken from the reply header rather than from an
			// exception.
			Assert.Equal(3, error);
		}

		[Fact]
		public void LookupWithServerAsksTheServerNamedUntilTheSettingsAreReset()
		{
			AxSKDns control = Sited();
			List<int> errors = new List<int>();
			control.DNSLookupHostQueryCompleted += (s, e) => errors.Add(e.lError);

			control.DNSLookupHostWithServer("www.example.test", Environment.GetEnvironmentVariable("SKDNS_SERVER"));
			// "no server" is not an IP address, so building the client throws inside the query's
			// try and the lookup completes with -3. That name server stays set, so the plain
			// lookup after it fails the same way until ResetDNSSettings reads SKDNS_SERVER again.
			control.DNSLookupHostWithServer("www.example.test", "no server");
			control.DNSLookupHost("www.example.test");
			control.ResetDNSSettings();
			control.DNSLookupHost("www.example.test");

			// A failure completes the query with -3 rather than escaping as an exception.
			Assert.Equal(new[] { 0, -3, -3, 0 }, errors);
		}

		[Fact]
		public void EachResetDropsTheRecordsOfItsOwnKind()
		{
			AxSKDns control = Sited();
			control.DNSLookupHost("www.example.test");
			control.DNSListHosts("example.test", 15);
			object id = null, name = null, origin = null, type = null, cls = null, ttl = null, category = null, record = null, completed = null, error = null;

			// Only the lookup queue is cleared; the MX listing's two records stay queued, and the
			// first of them comes out next.
			control.DNSLookupHostReset();
			Assert.Equal(0, control.DNSLookupHostGetResourceRecord(ref id, ref name, ref type, ref cls, ref ttl, ref category, ref record, ref completed, ref error));
			Assert.Equal(1, control.DNSListHostsGetResourceRecord(ref id, ref name, ref origin, ref type, ref cls, ref ttl, ref record, ref completed, ref error));
			// The name keeps the record's trailing dot, while the origin is the string passed in,
			// unchanged.
			Assert.Equal(new object[] { "example.test.", "example.test", (short)15, "10 mail.example.test.", true, 0 }, new[] { name, origin, type, record, completed, error });
			control.DNSListHostsReset();
			Assert.Equal(0, control.DNSListHostsGetResourceRecord(ref id, ref name, ref origin, ref type, ref cls, ref ttl, ref record, ref completed, ref error));
		}

		[Fact]
		public void AboutBoxShowsTheControlsBox()
		{
			AxSKDns control = Sited();
			string caption = null;
			// MessageBox.Show blocks in a modal message loop. A Windows Forms timer ticks on that
			// same loop, so it can find and close the box and let AboutBox return.
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				// The last modal form still open is taken as the box. Until the box appears, the
				// tick returns and the timer keeps polling.
				Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
				if (box == null)
					return;
				timer.Stop();
				caption = box.Text;
				box.Close();
			};
			timer.Start();

			control.AboutBox();

			Assert.Equal("About SKDns", caption);
		}
	}
}
