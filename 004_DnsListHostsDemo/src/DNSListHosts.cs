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

	/// <summary>
	/// The demo's window: lists a domain's records of the type chosen, from a zone transfer.
	/// </summary>
	public class DNSListHosts : System.Windows.Forms.Form
	{
		private AxSydeVo.AxSKDns axSKDns1;
		private System.Windows.Forms.TextBox textDomain;
		private System.Windows.Forms.ComboBox comboType;
		private System.Windows.Forms.Button buttonList;
		private System.Windows.Forms.ListBox listResult;
		private ResponseArray m_responses = new ResponseArray();
		private DnsMxRecordsDemo.DnsData m_dnsData = new DnsMxRecordsDemo.DnsData();
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DNSListHosts()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// One entry a record type of DnsData's type table
			int nValue;
			String strValue;
			String strDisplayInfo;
			for (int i = 0; i < m_dnsData.GetQueryTypeCount(); i++)
			{
				if (m_dnsData.GetQueryTypeInfo(i, out nValue, out strValue, out strDisplayInfo))
				{
					int nIndex = comboType.Items.Add(new ComboItem(nValue, strValue));
					if (strValue == "A")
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
			this.buttonList = new System.Windows.Forms.Button();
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
			this.axSKDns1.DNSListHostsFoundResourceRecord += new AxSydeVo._DSKDnsEvents_DNSListHostsFoundResourceRecordEventHandler(this.axSKDns1_DNSListHostsFoundResourceRecord);
			this.axSKDns1.DNSListHostsQueryCompleted += new AxSydeVo._DSKDnsEvents_DNSListHostsQueryCompletedEventHandler(this.axSKDns1_DNSListHostsQueryCompleted);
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
			// buttonList
			// 
			this.buttonList.Location = new System.Drawing.Point(336, 8);
			this.buttonList.Name = "buttonList";
			this.buttonList.TabIndex = 2;
			this.buttonList.Text = "List";
			this.buttonList.Click += new System.EventHandler(this.buttonList_Click);
			// 
			// listResult
			// 
			this.listResult.Location = new System.Drawing.Point(8, 40);
			this.listResult.Name = "listResult";
			this.listResult.Size = new System.Drawing.Size(464, 225);
			this.listResult.TabIndex = 3;
			// 
			// DNSListHosts
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(480, 273);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.listResult,
																		  this.buttonList,
																		  this.comboType,
																		  this.textDomain,
																		  this.axSKDns1});
			this.Name = "DNSListHosts";
			this.Text = "DNS List Hosts Demo";
			((System.ComponentModel.ISupportInitialize)(this.axSKDns1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new DNSListHosts());
		}

		private void buttonList_Click(object sender, System.EventArgs e)
		{
			m_responses.m_responseArray.Clear();
			listResult.Items.Clear();
			axSKDns1.DNSListHosts(textDomain.Text, (short)((ComboItem)comboType.SelectedItem).ID);
		}

		private void axSKDns1_DNSListHostsFoundResourceRecord(object sender, AxSydeVo._DSKDnsEvents_DNSListHostsFoundResourceRecordEvent e)
		{
			Response response = new Response();
			response.lQueryId = e.lQueryId;
			response.strDomainName = e.strDomainName;
			response.strOrigin = e.strOrigin;
			response.nType = e.nType;
			response.nClass = e.nClass;
			response.lTTL = e.lTTL;
			response.strRecord = e.strRecord;
			m_responses.m_responseArray.Add(response);
		}

		private void axSKDns1_DNSListHostsQueryCompleted(object sender, AxSydeVo._DSKDnsEvents_DNSListHostsQueryCompletedEvent e)
		{
			if (e.lError != 0)
			{
				listResult.Items.Add(m_dnsData.GetErrorCode(e.lError));
				return;
			}
			foreach (Response response in m_responses.m_responseArray)
			{
				listResult.Items.Add(response.strDomainName + " " +
					m_dnsData.GetQueryTypeNameByType(response.nType) + " " +
					m_dnsData.GetQueryClassNameByType(response.nClass) + " " +
					response.lTTL + " " +
					response.strRecord);
			}
		}
	}//end DNSListHosts



}//end namespace
