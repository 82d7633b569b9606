namespace AxSydeVo {
    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so COM reaches this object only
    /// through _DSKDnsEvents, the interface the component calls back on.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxSKDnsEventMulticaster : SydeVo._DSKDnsEvents {
        
        private AxSKDns parent;
        
        /// <summary>
        /// parent is stored unchecked and every callback dereferences it, so a null parent fails on
        /// the first event rather than here.
        /// </summary>
        public AxSKDnsEventMulticaster(AxSKDns parent) {
            this.parent = parent;
        }
        
        public virtual void DNSListHostsCompleted() {
            // The completion callbacks carry no arguments, so plain EventArgs is all handlers
            // receive.
            System.EventArgs e = new System.EventArgs();
            // The control, not this sink, is passed as sender, so form handlers see the control
            // they subscribed to.
            this.parent.RaiseOnDNSListHostsCompleted(this.parent, e);
        }
        
        public virtual void DNSListHostsFoundResourceRecord(int lQueryId, string strDomainName, string strOrigin, short nType, short nClass, int lTTL, string strRecord) {
            _DSKDnsEvents_DNSListHostsFoundResourceRecordEvent e = new _DSKDnsEvents_DNSListHostsFoundResourceRecordEvent(lQueryId, strDomainName, strOrigin, nType, nClass, lTTL, strRecord);
            this.parent.RaiseOnDNSListHostsFoundResourceRecord(this.parent, e);
        }
        
        public virtual void DNSListHostsQueryCompleted(int lQueryId, string strDomainName, int lAnswers, int lRecords, int lError) {
            _DSKDnsEvents_DNSListHostsQueryCompletedEvent e = new _DSKDnsEvents_DNSListHostsQueryCompletedEvent(lQueryId, strDomainName, lAnswers, lRecords, lError);
            this.parent.RaiseOnDNSListHostsQueryCompleted(this.parent, e);
        }
        
        public virtual void DNSLookupHostCompleted() {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnDNSLookupHostCompleted(this.parent, e);
        }
        
        public virtual void DNSLookupHostFoundResourceRecord(int lQueryId, string strHostName, short nType, short nClass, int lTTL, short nCategory, string strRecord) {
            _DSKDnsEvents_DNSLookupHostFoundResourceRecordEvent e = new _DSKDnsEvents_DNSLookupHostFoundResourceRecordEvent(lQueryId, strHostName, nType, nClass, lTTL, nCategory, strRecord);
            this.parent.RaiseOnDNSLookupHostFoundResourceRecord(this.parent, e);
        }
        
        public virtual void DNSLookupHostQueryCompleted(int lQueryId, string strHostName, int lQuestionEntries, int lAnswerEntries, int lAuthorityEntries, int lResourceEntries, int lError) {
            _DSKDnsEvents_DNSLookupHostQueryCompletedEvent e = new _DSKDnsEvents_DNSLookupHostQueryCompletedEvent(lQueryId, strHostName, lQuestionEntries, lAnswerEntries, lAuthorityEntries, lResourceEntries, lError);
            this.parent.RaiseOnDNSLookupHostQueryCompleted(this.parent, e);
        }
    }
}
