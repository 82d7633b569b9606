/*
 * Checks the AxSKDns wrapper while no control is sited. One test calls each _DSKDnsEvents callback
 * by hand through an AxSKDnsEventMulticaster built on the wrapper. It expects the matching event
 * to fire once for each callback, in call order, with the wrapper as sender and the callback's
 * arguments in the event args. The other test expects a method call to throw
 * InvalidActiveXStateException because the wrapper has no control behind it.
 */
using System;
using System.Collections.Generic;
using AxSydeVo;
using Xunit;

// Windows Forms under Mono takes one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class AxSKDnsTests
	{
		[Fact]
		public void EachCallbackOfTheControlRaisesItsEventWithTheControlAsSender()
		{
			AxSKDns control = new AxSKDns();
			List<string> raised = new List<string>();
			control.DNSListHostsCompleted += (s, e) => { Assert.Same(control, s); raised.Add("list completed"); };
			control.DNSLookupHostCompleted += (s, e) => { Assert.Same(control, s); raised.Add("lookup completed"); };
			control.DNSListHostsFoundResourceRecord += (s, e) =>
			{
				Assert.Same(control, s);
				raised.Add(string.Join(" ", e.lQueryId, e.strDomainName, e.strOrigin, e.nType, e.nClass, e.lTTL, e.strRecord));
			};
			control.DNSListHostsQueryCompleted += (s, e) =>
			{
				Assert.Same(control, s);
				raised.Add(string.Join(" ", e.lQueryId, e.strDomainName, e.lAnswers, e.lRecords, e.lError));
			};
			control.DNSLookupHostFoundResourceRecord += (s, e) =>
			{
				Assert.Same(control, s);
				raised.Add(string.Join(" ", e.lQueryId, e.strHostName, e.nType, e.nClass, e.lTTL, e.nCategory, e.strRecord));
			};
			control.DNSLookupHostQueryCompleted += (s, e) =>
			{
				Assert.Same(control, s);
				raised.Add(string.Join(" ", e.lQueryId, e.strHostName, e.lQuestionEntries, e.lAnswerEntries, e.lAuthorityEntries, e.lResourceEntries, e.lError));
			};
			// The multicaster turns each callback it receives into the wrapper's event, so calling
			// it directly does what a firing control would.
			SydeVo._DSKDnsEvents events = new AxSKDnsEventMulticaster(control);

			events.DNSListHostsFoundResourceRecord(1, "www.a.test", "a.test", 1, 1, 60, "192.0.2.1");
			events.DNSListHostsQueryCompleted(1, "a.test", 7, 1, 0);
			events.DNSListHostsCompleted();
			events.DNSLookupHostFoundResourceRecord(2, "a.test", 15, 1, 30, 2, "10 mx.a.test");
			events.DNSLookupHostQueryCompleted(2, "a.test", 1, 2, 3, 4, 3);
			events.DNSLookupHostCompleted();

			// Each entry joins an event's arguments with spaces, so a wrong argument and a wrong
			// event order both make this comparison fail.
			Assert.Equal(new[] {
				"1 www.a.test a.test 1 1 60 192.0.2.1", "1 a.test 7 1 0", "list completed",
				"2 a.test 15 1 30 2 10 mx.a.test", "2 a.test 1 2 3 4 3", "lookup completed" }, raised);
		}

		[Fact]
		public void MethodsRefuseWhileNoControlIsSited()
		{
			AxSKDns control = new AxSKDns();

			// Nothing has sited the wrapper, so it holds no control instance to forward the call
			// to.
			Assert.Throws<System.Windows.Forms.AxHost.InvalidActiveXStateException>(() => control.DNSLookupHost("example.test"));
		}
	}
}
