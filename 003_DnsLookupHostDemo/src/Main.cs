/*
 * Runs a Windows Forms window that looks up a host name through an ActiveX DNS control and lists
 * the records it returns, filtered by the record type chosen in a drop-down. A click on Lookup
 * clears earlier results and starts the lookup. Each found-record event copies one record into a
 * shared list. When the control reports the query complete, that list is filtered by the selected
 * type and written to the list box, or an error text is shown instead.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace DnsLookupHostDemo
{
    /// <summary>
    /// One record copied field by field from a found-record event, so the data can still be read
    /// after that event returns.
    /// </summary>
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

    /// <summary>
    /// Collects the records of the current lookup in arrival order. The click handler clears it,
    /// the record handler adds to it, and the completion handler reads it.
    /// </summary>
    internal class ResponseArray
    {
        public ArrayList m_responseArray;
        public ResponseArray()
        {
            m_responseArray = new ArrayList();
        }
    }

    /// <summary>
    /// Combo entry that pairs a numeric record type with its name; ToString returns the name so the
    /// combo shows it, while ID is kept for filtering.
    /// </summary>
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
            return Value;
        }
    }

    /// <summary>
    /// The demo's window: looks a host up and lists the records the lookup brings back, by
    /// category, of the type chosen.
    /// </summary>
    public class DNSLookupHost : System.Windows.Forms.Form
    {
        private AxSydeVo.AxSKDns axSKDns1;
        private System.Windows.Forms.TextBox textHost;
        private System.Windows.Forms.ComboBox comboType;
        private System.Windows.Forms.Button buttonLookup;
        private System.Windows.Forms.ListBox listResult;
        /// <summary>
        /// Shared by the three handlers below, so it only holds records from the lookup started by
        /// the last click.
        /// </summary>
        private ResponseArray m_responses = new ResponseArray();
        private DnsMxRecordsDemo.DnsData m_dnsData = new DnsMxRecordsDemo.DnsData();
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public DNSLookupHost()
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
                // Types for which GetQueryTypeInfo returns false are left out of the combo.
                if (m_dnsData.GetQueryTypeInfo(i, out nValue, out strValue, out strDisplayInfo))
                {
                    int nIndex = comboType.Items.Add(new ComboItem(nValue, strValue));
                    // Preselects ANY so that, unless the user picks another type, every record is
                    // shown.
                    if (strValue == "ANY")
                        comboType.SelectedIndex = nIndex;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.axSKDns1 = new AxSydeVo.AxSKDns();
            this.textHost = new System.Windows.Forms.TextBox();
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
            // textHost
            // 
            this.textHost.Location = new System.Drawing.Point(8, 8);
            this.textHost.Name = "textHost";
            this.textHost.Size = new System.Drawing.Size(200, 20);
            this.textHost.TabIndex = 0;
            this.textHost.Text = "";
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
            // DNSLookupHost
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(480, 273);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.listResult,
                                                                          this.buttonLookup,
                                                                          this.comboType,
                                                                          this.textHost,
                                                                          this.axSKDns1});
            this.Name = "DNSLookupHost";
            this.Text = "DNS Lookup Host Demo";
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
            Application.Run(new DNSLookupHost());
        }

        private void buttonLookup_Click(object sender, System.EventArgs e)
        {
            // Both clears come before the new lookup so results from a previous host never mix
            // with the new ones.
            m_responses.m_responseArray.Clear();
            listResult.Items.Clear();
            axSKDns1.DNSLookupHost(textHost.Text);
        }

        private void axSKDns1_DNSLookupHostFoundResourceRecord(object sender, AxSydeVo._DSKDnsEvents_DNSLookupHostFoundResourceRecordEvent e)
        {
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
            // A nonzero code shows only the error text from DnsData; records gathered so far are
            // not listed.
            if (e.lError != 0)
            {
                listResult.Items.Add(m_dnsData.GetErrorCode(e.lError));
                return;
            }
            // The type is read when the query completes, so the selection at that moment decides
            // the filter, not the one at click time.
            int nType = ((ComboItem)comboType.SelectedItem).ID;
            foreach (Response response in m_responses.m_responseArray)
            {
                // ANY (255) shows every record
                if (nType == 255 || response.nType == nType)
                {
                    // Each line reads category, host, type name, class name, TTL and record text,
                    // separated by single spaces.
                    listResult.Items.Add(m_dnsData.GetRecordCategory(response.nCategory) + " " +
                        response.strHostName + " " +
                        m_dnsData.GetQueryTypeNameByType(response.nType) + " " +
                        m_dnsData.GetQueryClassNameByType(response.nClass) + " " +
                        response.lTTL + " " +
                        response.strRecord);
                }
            }
        }
    }

}
