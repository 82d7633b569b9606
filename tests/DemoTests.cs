/*
 * Drives each demo's main form the way a user would. Run puts in a name, may pick a record type,
 * clicks, and reads back the lines the form lists. The last two tests call DnsData's table lookups
 * directly, with no form and no name server.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DnsMxRecordsDemo;
using Stubs;
using Xunit;

namespace Tests
{
	// Each demo's main form as the container starts it, against the local name server.
	public class DemoTests
	{
		/// <summary>
		/// Single throws unless the form holds exactly one control of each kind in its own Controls
		/// collection, so a demo laid out inside a panel fails here rather than at an assertion.
		/// FindStringExact gives -1 when no item matches, which leaves nothing selected.
		/// </summary>
		static string[] Run(string demo, string text, string type = null)
		{
			Form form = AxContainer.CreateMainForm(Assembly.Load(demo));
			AxContainer.Site(form);
			form.Show();
			try
			{
				form.Controls.OfType<TextBox>().Single().Text = text;
				ComboBox combo = form.Controls.OfType<ComboBox>().Single();
				if (type != null)
					combo.SelectedIndex = combo.FindStringExact(type);
				form.Controls.OfType<Button>().Single().PerformClick();
				return form.Controls.OfType<ListBox>().Single().Items.Cast<object>().Select(item => item.ToString()).ToArray();
			}
			finally
			{
				// The form is closed even when finding a control or clicking throws, so a failure
				// leaves no form open behind it.
				form.Close();
			}
		}

		[Fact]
		public void MxRecordsDemoListsTheDomainsMxRecordsAlone()
		{
			Assert.Equal(new[] {
				"example.test. MX IN 3600 Answer 10 mail.example.test.",
				"example.test. MX IN 3600 Answer 20 mail2.example.test." }, Run("DnsMxRecordsDemo", "example.test"));
			// A name that does not exist gives one line of error text and no records.
			Assert.Equal(new[] { "Name error." }, Run("DnsMxRecordsDemo", "nothing.example.test"));
		}

		[Fact]
		public void LookupHostDemoListsTheRecordsOfTheTypeChosen()
		{
			// Sorting makes the check independent of the order in which the reply lists the
			// records.
			Assert.Equal(new[] {
				"Answer www.example.test. A IN 3600 192.0.2.80",
				"Answer www.example.test. TXT IN 3600 \"sample web host\"" }, Run("DnsLookupHostDemo", "www.example.test").OrderBy(line => line));
			// Choosing TXT drops the A record and leaves the host's one TXT record.
			Assert.Equal(new[] { "Answer www.example.test. TXT IN 3600 \"sample web host\"" }, Run("DnsLookupHostDemo", "www.example.test", "TXT"));
			Assert.Equal(new[] { "Name error." }, Run("DnsLookupHostDemo", "nothing.example.test"));
		}

		[Fact]
		public void ListHostsDemoListsTheZonesRecordsOfTheTypeChosen()
		{
			// With the combo box left as the form sets it, the listing holds the zone's four A
			// records alone.
			Assert.Equal(new[] {
				"mail.example.test. A IN 3600 192.0.2.10", "mail2.example.test. A IN 3600 192.0.2.20",
				"ns.example.test. A IN 3600 192.0.2.1", "www.example.test. A IN 3600 192.0.2.80" }, Run("DnsListHostsDemo", "example.test").OrderBy(line => line));
			Assert.Equal(new[] {
				"example.test. MX IN 3600 10 mail.example.test.",
				"example.test. MX IN 3600 20 mail2.example.test." }, Run("DnsListHostsDemo", "example.test", "MX").OrderBy(line => line));
			// The local server isn't authoritative for a zone it doesn't serve (NOTAUTH, 9).
			Assert.Equal(new[] { "Not authoritative for zone" }, Run("DnsListHostsDemo", "other.test"));
		}

		[Fact]
		public void DnsDataLookupsTakeTheFirstRowAndMissCleanly()
		{
			DnsData data = new DnsData();
			// A number's row gives its name and description; a miss gives -1 or an empty string.
			Assert.Equal("TSIG", data.GetQueryTypeNameByType(250));
			Assert.Equal("Transaction signature", data.GetQueryTypeDescriptionByType(250));
			// Name lookups match case exactly, so "mx" and "in" miss just as "XYZ" does.
			Assert.Equal(new[] { 15, -1, -1, 1, -1 }, new[] {
				data.GetQueryTypeByName("MX"), data.GetQueryTypeByName("mx"), data.GetQueryTypeByName("XYZ"),
				data.GetQueryClassByName("IN"), data.GetQueryClassByName("in") });
			Assert.Equal(new[] { "", "", "", "" }, new[] {
				data.GetQueryTypeNameByType(42), data.GetQueryClassNameByType(2), data.GetQueryClassDescriptionByType(2), data.GetRecordCategory(3) });
		}

		[Fact]
		public void QueryTypeInfoRefusesAnIndexOutOfRangeAndErrorCodesDefault()
		{
			DnsData data = new DnsData();
			int value;
			string name, description;
			// -1 and the row count are the first indices outside the table on each side. Both must
			// fail and reset the out values to 0 and empty strings.
			foreach (int index in new[] { -1, data.GetQueryTypeCount() })
			{
				Assert.False(data.GetQueryTypeInfo(index, out value, out name, out description));
				Assert.Equal(new object[] { 0, "", "" }, new object[] { value, name, description });
			}
			// The last row of the type table is ANY.
			Assert.True(data.GetQueryTypeInfo(data.GetQueryTypeCount() - 1, out value, out name, out description));
			Assert.Equal("ANY", name);
			// Class rows by index come back through the out parameters, as type rows do.
			Assert.True(data.GetQueryClassInfo(0, out value, out name, out description));
			Assert.Equal(new object[] { 1, "IN", "Internet" }, new object[] { value, name, description });
			// 11 has a row in the rcode table, but GetErrorCode reads its own switch.
			Assert.Equal("Unknown Error", data.GetErrorCode(11));
		}
	}
}
