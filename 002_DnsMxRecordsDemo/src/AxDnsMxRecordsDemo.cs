/*
 * Runs a window that asks the AxSKDns control to look up a domain, collects each resource record
 * the control reports, and when the query completes lists the records of the type chosen in the
 * drop-down. The click handler clears the collected records and the list, then starts the lookup.
 * The found-record handler only stores copies in m_responses. The completed handler filters those
 * copies and formats them with DnsData's name tables.
 */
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

	/// <summary>
	/// Holds the current lookup's records in arrival order; the click handler empties it and the
	/// completed handler reads it.
	/// </summary>
	class ResponseArray
	{
		public System.Collections.ArrayList m_responseArray;

		public ResponseArray()
		{
			m_responseArray = new System.Collections.ArrayList();
		}
	}

	/// <summary>
	/// The demo's window: looks a domain up and lists its records of the type chosen, MX at first.
	/// </summary>
	public class AxDnsMxRecordsDemo : System.Windows.Forms.Form
	{
		private AxSydeVo.AxSKDns axSKDns1;
		private System.Windows.Forms.TextBox textDomain;
		private System.Windows.Forms.ComboBox comboType;
		private System.Windows.Forms.Button buttonLookup;
		private System.Windows.Forms.ListBox listResult;
		private ResponseArray m_responses = new ResponseArray();
		private DnsData m_dnsData = new DnsData();
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public AxDnsMxRecordsDemo()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// One entry a record type of DnsData's type table
			int nValue;
			string strValue;
			string strDisplayInfo;
			for (int i = 0; i < m_dnsData.GetQueryTypeCount(); i++)
			{
				if (m_dnsData.GetQueryTypeInfo(i, out nValue, out strValue, out strDisplayInfo))
				{
					// Add returns the new item's index, which is kept so the MX entry can be
					// selected once it is added.
					int nIndex = comboType.Items.Add(new ComboItem(nValue, strValue));
					if (strValue == "MX")
						comboType.SelectedIndex = nIndex;
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.axSKDns1 = new AxSydeVo.AxSKDns();
			this.textDomain = new System.Windows.Forms.TextBox();
			this.comboType = new System.Windows.Forms.ComboBox();
			this.buttonLookup = new System.Windows.Forms.Button();
			this.listResult = new System.Windows.Forms.ListBox();
			((System.ComponentModel.ISupportInitialize)(this.axSKDns1)).BeginInit();
			this.SuspendLayout();
			// 
			// axSKDns1
			// 
			this.axSKDns1.Enabled = true;
			this.axSKDns1.Location = new System.Drawing.Point(440, 8);
			this.axSKDns1.Name = "axSKDns1";
			this.axSKDns1.Size = new System.Drawing.Size(32, 32);
			this.axSKDns1.TabIndex = 4;
			this.axSKDns1.DNSLookupHostFoundResourceRecord += new AxSydeVo._DSKDnsEvents_DNSLookupHostFoundResourceRecordEventHandler(this.axSKDns1_DNSLookupHostFoundResourceRecord);
			this.axSKDns1.DNSLookupHostQueryCompleted += new AxSydeVo._DSKDnsEvents_DNSLookupHostQueryCompletedEventHandler(this.axSKDns1_DNSLookupHostQueryCompleted);
			// 
			// textDomain
			// 
			this.textDomain.Location = new System.Drawing.Point(8, 8);
			this.textDomain.Name = "textDomain";
			this.textDomain.Size = new System.Drawing.Size(200, 20);
			this.textDomain.TabIndex = 0;
			this.textDomain.Text = "";
			// 
			// comboType
			// 
			this.comboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboType.Location = new System.Drawing.Point(216, 8);
			this.comboType.Name = "comboType";
			this.comboType.Size = new System.Drawing.Size(112, 21);
			this.comboType.TabIndex = 1;
			// 
			// buttonLookup
			// 
			this.buttonLookup.Location = new System.Drawing.Point(336, 8);
			this.buttonLookup.Name = "buttonLookup";
			this.buttonLookup.TabIndex = 2;
			this.buttonLookup.Text = "Lookup";
			this.buttonLookup.Click += new System.EventHandler(this.buttonLookup_Click);
			// 
			// listResult
			// 
			this.listResult.Location = new System.Drawing.Point(8, 40);
			this.listResult.Name = "listResult";
			this.listResult.Size = new System.Drawing.Size(464, 225);
			this.listResult.TabIndex = 3;
			// 
			// AxDnsMxRecordsDemo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(480, 273);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.listResult,
																		  this.buttonLookup,
																		  this.comboType,
																		  this.textDomain,
																		  this.axSKDns1});
			this.Name = "AxDnsMxRecordsDemo";
			this.Text = "DNS MX Records Demo";
			((System.ComponentModel.ISupportInitialize)(this.axSKDns1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[System.STAThread]
		static void Main() 
		{
			System.Windows.Forms.Application.Run(new AxDnsMxRecordsDemo());
		}

		private void buttonLookup_Click(object sender, System.EventArgs e)
		{
			// Clearing first keeps records from an earlier lookup out of this one's listing, since
			// results arrive later through the two control events.
			m_responses.m_responseArray.Clear();
			listResult.Items.Clear();
			axSKDns1.DNSLookupHost(textDomain.Text);
		}

		private void axSKDns1_DNSLookupHostFoundResourceRecord(object sender, AxSydeVo._DSKDnsEvents_DNSLookupHostFoundResourceRecordEvent e)
		{
			// Copies the event's fields so they last until the query completes; nothing is shown
			// at this point.
			Response response = new Response();
			response.lQueryId = e.lQueryId;
			response.strHostName = e.strHostName;
			response.nType = e.nType;
			response.nClass = e.nClass;
			response.lTTL = e.lTTL;
			response.nCategory = e.nCategory;
			response.strRecord = e.strRecord;
			m_responses.m_responseArray.Add(response);
		}

		private void axSKDns1_DNSLookupHostQueryCompleted(object sender, AxSydeVo._DSKDnsEvents_DNSLookupHostQueryCompletedEvent e)
		{
			// A nonzero error shows only DnsData's text for it and skips every record collected.
			if (e.lError != 0)
			{
				listResult.Items.Add(m_dnsData.GetErrorCode(e.lError));
				return;
			}
			// The type is read at completion, so changing the drop-down during a lookup changes
			// the filter.
			int nType = ((ComboItem)comboType.SelectedItem).ID;
			foreach (Response response in m_responses.m_responseArray)
			{
				// ANY (255) shows every record
				if (nType == 255 || response.nType == nType)
				{
					listResult.Items.Add(response.strHostName + " " +
						m_dnsData.GetQueryTypeNameByType(response.nType) + " " +
						m_dnsData.GetQueryClassNameByType(response.nClass) + " " +
						response.lTTL + " " +
						m_dnsData.GetRecordCategory(response.nCategory) + " " +
						response.strRecord);
				}
			}
		}
	}
}
