/*
 * Hosts a COM ActiveX control in Windows Forms through AxHost, so managed code can call its query
 * methods and handle its callbacks as ordinary .NET events. When AxHost calls AttachInterfaces,
 * the control's _DSKDns interface is cached in ocx. Every public method first checks that field
 * and throws InvalidActiveXStateException while it is still null, then forwards to the control.
 * For events, CreateSink connects an AxSKDnsEventMulticaster to the control's connection point.
 * The control calls the multicaster, which packs the arguments into an event-argument object and
 * hands it to the host's internal Raise methods, which fire the public events. DetachSink undoes
 * that connection with the saved cookie.
 */
namespace AxSydeVo {
    
    /// <summary>
    /// The base constructor is given the same CLSID string and uses it to create the control, so
    /// change the two together.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{b5ed1577-4576-11d5-851f-00d0b7a934f6}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class AxSKDns : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Stays null until AttachInterfaces runs. Each forwarding method tests it before making
        /// any COM call.
        /// </summary>
        private SydeVo._DSKDns ocx;
        
        /// <summary>
        /// Created fresh in each CreateSink call and dropped in DetachSink. It is the object the
        /// control calls back into.
        /// </summary>
        private AxSKDnsEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Non-null only while the multicaster is advised. DetachSink uses this to decide whether
        /// there is anything to unadvise.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
        
        /// <summary>
        /// The token Advise returns in CreateSink. Unadvise needs this same value to remove the
        /// connection, and it means nothing once connectionPoint is cleared.
        /// </summary>
        private int cookie;
        
        /// <summary>
        /// Passes the control's CLSID to AxHost, which creates the underlying COM object from it.
        /// </summary>
        public AxSKDns() : 
                base("b5ed1577-4576-11d5-851f-00d0b7a934f6") {
        }
        
        /// <summary>
        /// Handlers get the AxSKDns host as sender, not the multicaster, because the multicaster
        /// passes its parent when raising.
        /// </summary>
        public event System.EventHandler DNSListHostsCompleted;
        
        public event _DSKDnsEvents_DNSListHostsFoundResourceRecordEventHandler DNSListHostsFoundResourceRecord;
        
        public event _DSKDnsEvents_DNSListHostsQueryCompletedEventHandler DNSListHostsQueryCompleted;
        
        public event System.EventHandler DNSLookupHostCompleted;
        
        public event _DSKDnsEvents_DNSLookupHostFoundResourceRecordEventHandler DNSLookupHostFoundResourceRecord;
        
        public event _DSKDnsEvents_DNSLookupHostQueryCompletedEventHandler DNSLookupHostQueryCompleted;
        
        /// <summary>
        /// Forwards both arguments unchanged and returns the control's integer result as is. No
        /// check or conversion is done on the managed side.
        /// </summary>
        public virtual int DNSListHosts(string strDomainName, short nResourceRecordType) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DNSListHosts", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DNSListHosts(strDomainName, nResourceRecordType);
        }
        
        public virtual void DNSListHostsReset() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DNSListHostsReset", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DNSListHostsReset();
        }
        
        public virtual int DNSLookupHost(string strHostName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DNSLookupHost", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DNSLookupHost(strHostName);
        }
        
        public virtual void DNSLookupHostReset() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DNSLookupHostReset", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DNSLookupHostReset();
        }
        
        public virtual void ResetDNSSettings() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResetDNSSettings", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ResetDNSSettings();
        }
        
        public virtual int DNSLookupHostWithServer(string strHostName, string strNameServer) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DNSLookupHostWithServer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DNSLookupHostWithServer(strHostName, strNameServer);
        }
        
        /// <summary>
        /// Each ref object is a slot that the control may fill in. Pass in variables and cast their
        /// contents after the call, because this wrapper does not convert them.
        /// </summary>
        public virtual int DNSListHostsGetResourceRecord(ref object pvarQueryId, ref object pvarDomainName, ref object pvarOrigin, ref object pvarType, ref object pvarClass, ref object pvarTTL, ref object pvarRecord, ref object pvarQueryCompleted, ref object pvarError) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DNSListHostsGetResourceRecord", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DNSListHostsGetResourceRecord(ref pvarQueryId, ref pvarDomainName, ref pvarOrigin, ref pvarType, ref pvarClass, ref pvarTTL, ref pvarRecord, ref pvarQueryCompleted, ref pvarError);
        }
        
        /// <summary>
        /// Follows the same ref-slot pattern as DNSListHostsGetResourceRecord. Callers must cast
        /// the returned objects themselves.
        /// </summary>
        public virtual int DNSLookupHostGetResourceRecord(ref object pvarQueryId, ref object pvarHostName, ref object pvarType, ref object pvarClass, ref object pvarTTL, ref object pvarCategory, ref object pvarRecord, ref object pvarQueryCompleted, ref object pvarError) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DNSLookupHostGetResourceRecord", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DNSLookupHostGetResourceRecord(ref pvarQueryId, ref pvarHostName, ref pvarType, ref pvarClass, ref pvarTTL, ref pvarCategory, ref pvarRecord, ref pvarQueryCompleted, ref pvarError);
        }
        
        public virtual void AboutBox() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        /// <summary>
        /// Advises the multicaster on the control's _DSKDnsEvents connection point, the IID that
        /// _DSKDnsEvents_EventProvider.Init asks for, and keeps the cookie for DetachSink.
        /// </summary>
        protected override void CreateSink() {
            this.eventMulticaster = new AxSKDnsEventMulticaster(this);
            System.Guid riid = typeof(SydeVo._DSKDnsEvents).GUID;
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.ocx)).FindConnectionPoint(ref riid, out this.connectionPoint);
            // The connection point calls methods on eventMulticaster from here on. The cookie is
            // kept so DetachSink can end exactly this advise.
            this.connectionPoint.Advise(this.eventMulticaster, out this.cookie);
        }
        
        protected override void DetachSink() {
            // Guards the case where no sink was ever created, or one was already detached.
            if ((this.connectionPoint != null)) {
                this.connectionPoint.Unadvise(this.cookie);
                // Clearing the field makes a second DetachSink skip Unadvise rather than reuse a
                // spent cookie.
                this.connectionPoint = null;
            }
            // Drops the host's link to the multicaster. The next CreateSink builds a new one.
            this.eventMulticaster = null;
        }
        
        /// <summary>
        /// AxHost calls this once the control exists. Until then ocx is null, and the wrappers
        /// above throw.
        /// </summary>
        protected override void AttachInterfaces() {
            this.ocx = ((SydeVo._DSKDns)(this.GetOcx()));
        }
        
        internal void RaiseOnDNSListHostsCompleted(object sender, System.EventArgs e) {
            // The null test is there because invoking an event with no subscribers would throw
            // NullReferenceException. Without handlers, the callback is silently ignored.
            if ((this.DNSListHostsCompleted != null)) {
                this.DNSListHostsCompleted(sender, e);
            }
        }
        
        /// <summary>
        /// The e object here is the one the multicaster just built from the control's callback
        /// arguments.
        /// </summary>
        internal void RaiseOnDNSListHostsFoundResourceRecord(object sender, _DSKDnsEvents_DNSListHostsFoundResourceRecordEvent e) {
            if ((this.DNSListHostsFoundResourceRecord != null)) {
                this.DNSListHostsFoundResourceRecord(sender, e);
            }
        }
        
        internal void RaiseOnDNSListHostsQueryCompleted(object sender, _DSKDnsEvents_DNSListHostsQueryCompletedEvent e) {
            if ((this.DNSListHostsQueryCompleted != null)) {
                this.DNSListHostsQueryCompleted(sender, e);
            }
        }
        
        internal void RaiseOnDNSLookupHostCompleted(object sender, System.EventArgs e) {
            if ((this.DNSLookupHostCompleted != null)) {
                this.DNSLookupHostCompleted(sender, e);
            }
        }
        
        internal void RaiseOnDNSLookupHostFoundResourceRecord(object sender, _DSKDnsEvents_DNSLookupHostFoundResourceRecordEvent e) {
            if ((this.DNSLookupHostFoundResourceRecord != null)) {
                this.DNSLookupHostFoundResourceRecord(sender, e);
            }
        }
        
        internal void RaiseOnDNSLookupHostQueryCompleted(object sender, _DSKDnsEvents_DNSLookupHostQueryCompletedEvent e) {
            if ((this.DNSLookupHostQueryCompleted != null)) {
                this.DNSLookupHostQueryCompleted(sender, e);
            }
        }
    }
    
    /// <summary>
    /// This is the signature the public DNSListHostsFoundResourceRecord event uses. Handlers
    /// receive the host as sender and a _DSKDnsEvents_DNSListHostsFoundResourceRecordEvent.
    /// </summary>
    public delegate void _DSKDnsEvents_DNSListHostsFoundResourceRecordEventHandler(object sender, _DSKDnsEvents_DNSListHostsFoundResourceRecordEvent e);
    
    /// <summary>
    /// Holds the arguments of one callback as public fields. The multicaster received them by
    /// value, so changing them in a handler does not reach the control.
    /// </summary>
    public class _DSKDnsEvents_DNSListHostsFoundResourceRecordEvent {
        
        public int lQueryId;
        
        public string strDomainName;
        
        public string strOrigin;
        
        public short nType;
        
        public short nClass;
        
        public int lTTL;
        
        public string strRecord;
        
        /// <summary>
        /// The parameter order matches the multicaster callback. That method passes its arguments
        /// straight through in the same order.
        /// </summary>
        public _DSKDnsEvents_DNSListHostsFoundResourceRecordEvent(int lQueryId, string strDomainName, string strOrigin, short nType, short nClass, int lTTL, string strRecord) {
            this.lQueryId = lQueryId;
            this.strDomainName = strDomainName;
            this.strOrigin = strOrigin;
            this.nType = nType;
            this.nClass = nClass;
            this.lTTL = lTTL;
            this.strRecord = strRecord;
        }
    }
    
    public delegate void _DSKDnsEvents_DNSListHostsQueryCompletedEventHandler(object sender, _DSKDnsEvents_DNSListHostsQueryCompletedEvent e);
    
    /// <summary>
    /// Carries the five completion values of a list query. The fields are copied once in the
    /// constructor and are not checked.
    /// </summary>
    public class _DSKDnsEvents_DNSListHostsQueryCompletedEvent {
        
        public int lQueryId;
        
        public string strDomainName;
        
        public int lAnswers;
        
        public int lRecords;
        
        public int lError;
        
        public _DSKDnsEvents_DNSListHostsQueryCompletedEvent(int lQueryId, string strDomainName, int lAnswers, int lRecords, int lError) {
            this.lQueryId = lQueryId;
            this.strDomainName = strDomainName;
            this.lAnswers = lAnswers;
            this.lRecords = lRecords;
            this.lError = lError;
        }
    }
    
    public delegate void _DSKDnsEvents_DNSLookupHostFoundResourceRecordEventHandler(object sender, _DSKDnsEvents_DNSLookupHostFoundResourceRecordEvent e);
    
    /// <summary>
    /// Like the list-hosts record class, but it has a host name and an nCategory field in place of
    /// the origin.
    /// </summary>
    public class _DSKDnsEvents_DNSLookupHostFoundResourceRecordEvent {
        
        public int lQueryId;
        
        public string strHostName;
        
        public short nType;
        
        public short nClass;
        
        public int lTTL;
        
        public short nCategory;
        
        public string strRecord;
        
        public _DSKDnsEvents_DNSLookupHostFoundResourceRecordEvent(int lQueryId, string strHostName, short nType, short nClass, int lTTL, short nCategory, string strRecord) {
            this.lQueryId = lQueryId;
            this.strHostName = strHostName;
            this.nType = nType;
            this.nClass = nClass;
            this.lTTL = lTTL;
            this.nCategory = nCategory;
            this.strRecord = strRecord;
        }
    }
    
    public delegate void _DSKDnsEvents_DNSLookupHostQueryCompletedEventHandler(object sender, _DSKDnsEvents_DNSLookupHostQueryCompletedEvent e);
    
    /// <summary>
    /// Carries the completion values of a lookup query, four counts plus lError, copied unchanged
    /// from the control's callback.
    /// </summary>
    public class _DSKDnsEvents_DNSLookupHostQueryCompletedEvent {
        
        public int lQueryId;
        
        public string strHostName;
        
        public int lQuestionEntries;
        
        public int lAnswerEntries;
        
        public int lAuthorityEntries;
        
        public int lResourceEntries;
        
        public int lError;
        
        /// <summary>
        /// The argument order must match DNSLookupHostQueryCompleted in the multicaster, which
        /// passes its parameters positionally.
        /// </summary>
        public _DSKDnsEvents_DNSLookupHostQueryCompletedEvent(int lQueryId, string strHostName, int lQuestionEntries, int lAnswerEntries, int lAuthorityEntries, int lResourceEntries, int lError) {
            this.lQueryId = lQueryId;
            this.strHostName = strHostName;
            this.lQuestionEntries = lQuestionEntries;
            this.lAnswerEntries = lAnswerEntries;
            this.lAuthorityEntries = lAuthorityEntries;
            this.lResourceEntries = lResourceEntries;
            this.lError = lError;
        }
    }
    
    /// <summary>
    /// With ClassInterfaceType.None, COM sees only the _DSKDnsEvents interface this class
    /// implements. That is the interface the connection point calls.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxSKDnsEventMulticaster : SydeVo._DSKDnsEvents {
        
        /// <summary>
        /// The host whose Raise methods each callback forwards to. Because it is set in the
        /// constructor, a multicaster always belongs to exactly one AxSKDns.
        /// </summary>
        private AxSKDns parent;
        
        public AxSKDnsEventMulticaster(AxSKDns parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// The control passes no arguments for this callback, so a new, empty EventArgs is sent
        /// instead.
        /// </summary>
        public virtual void DNSListHostsCompleted() {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnDNSListHostsCompleted(this.parent, e);
        }
        
        /// <summary>
        /// Called by the control through the connection point. It wraps the seven arguments and
        /// raises the host's event with the host as sender.
        /// </summary>
        public virtual void DNSListHostsFoundResourceRecord(int lQueryId, string strDomainName, string strOrigin, short nType, short nClass, int lTTL, string strRecord) {
            _DSKDnsEvents_DNSListHostsFoundResourceRecordEvent e = new _DSKDnsEvents_DNSListHostsFoundResourceRecordEvent(lQueryId, strDomainName, strOrigin, nType, nClass, lTTL, strRecord);
            this.parent.RaiseOnDNSListHostsFoundResourceRecord(this.parent, e);
        }
        
        /// <summary>
        /// The list query's five completion values travel to handlers the same way, wrapped in one
        /// object.
        /// </summary>
        public virtual void DNSListHostsQueryCompleted(int lQueryId, string strDomainName, int lAnswers, int lRecords, int lError) {
            _DSKDnsEvents_DNSListHostsQueryCompletedEvent e = new _DSKDnsEvents_DNSListHostsQueryCompletedEvent(lQueryId, strDomainName, lAnswers, lRecords, lError);
            this.parent.RaiseOnDNSListHostsQueryCompleted(this.parent, e);
        }
        
        /// <summary>
        /// Like DNSListHostsCompleted, this callback has no arguments. It raises the event with
        /// empty EventArgs.
        /// </summary>
        public virtual void DNSLookupHostCompleted() {
            System.EventArgs e = new System.EventArgs();
            this.parent.RaiseOnDNSLookupHostCompleted(this.parent, e);
        }
        
        /// <summary>
        /// The lookup record's seven arguments are packed in declaration order, including
        /// nCategory, before the host's event is raised.
        /// </summary>
        public virtual void DNSLookupHostFoundResourceRecord(int lQueryId, string strHostName, short nType, short nClass, int lTTL, short nCategory, string strRecord) {
            _DSKDnsEvents_DNSLookupHostFoundResourceRecordEvent e = new _DSKDnsEvents_DNSLookupHostFoundResourceRecordEvent(lQueryId, strHostName, nType, nClass, lTTL, nCategory, strRecord);
            this.parent.RaiseOnDNSLookupHostFoundResourceRecord(this.parent, e);
        }
        
        /// <summary>
        /// The last of the six callbacks. It wraps the query id, host name, the four entry counts
        /// and the error value, then hands them to the host.
        /// </summary>
        public virtual void DNSLookupHostQueryCompleted(int lQueryId, string strHostName, int lQuestionEntries, int lAnswerEntries, int lAuthorityEntries, int lResourceEntries, int lError) {
            _DSKDnsEvents_DNSLookupHostQueryCompletedEvent e = new _DSKDnsEvents_DNSLookupHostQueryCompletedEvent(lQueryId, strHostName, lQuestionEntries, lAnswerEntries, lAuthorityEntries, lResourceEntries, lError);
            this.parent.RaiseOnDNSLookupHostQueryCompleted(this.parent, e);
        }
    }
}
