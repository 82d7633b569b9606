/*
 * Declares the managed COM interop types for a DNS component, all of them late-bound through
 * IDispatch. _DSKDns is the interface managed code calls: it has list, lookup, reset and
 * record-fetch methods, plus AboutBox. _DSKDnsEvents is the interface the component calls back on.
 * _DSKDnsEvents_SinkHelper implements _DSKDnsEvents and passes each incoming call to whatever
 * delegate is stored in its matching public field, or drops the call when that field is null.
 * Results therefore come back either as events through the sink or through the by-ref VARIANT
 * arguments of the two GetResourceRecord methods.
 */
namespace SydeVo
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComVisible(false) keeps this delegate out of anything exported to COM, so only managed code
    /// sees it. It takes no arguments, which matches the parameterless DNSListHostsCompleted event
    /// it is stored for.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DSKDnsEvents_DNSListHostsCompletedEventHandler();
    
    /// <summary>
    /// FHidden hides the type in type-library browsers. ClassInterfaceType.None stops the runtime
    /// from generating a class interface, so COM can reach this object only through the
    /// _DSKDnsEvents interface it implements.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _DSKDnsEvents_SinkHelper : _DSKDnsEvents
    {
        
        /// <summary>
        /// Each delegate field has one matching event method below, and the assignment is
        /// one-to-one. Assigning a combined delegate makes every handler in it run for the event,
        /// while assigning a single delegate replaces whatever handler was there before.
        /// </summary>
        public _DSKDnsEvents_DNSListHostsCompletedEventHandler m_DNSListHostsCompletedDelegate;
        
        public _DSKDnsEvents_DNSListHostsFoundResourceRecordEventHandler m_DNSListHostsFoundResourceRecordDelegate;
        
        public _DSKDnsEvents_DNSListHostsQueryCompletedEventHandler m_DNSListHostsQueryCompletedDelegate;
        
        public _DSKDnsEvents_DNSLookupHostCompletedEventHandler m_DNSLookupHostCompletedDelegate;
        
        public _DSKDnsEvents_DNSLookupHostFoundResourceRecordEventHandler m_DNSLookupHostFoundResourceRecordDelegate;
        
        public _DSKDnsEvents_DNSLookupHostQueryCompletedEventHandler m_DNSLookupHostQueryCompletedDelegate;
        
        /// <summary>
        /// The constructor sets this to zero and nothing in this class reads or changes it, so any
        /// other value has to be written by code outside the class.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Has no arguments to pass along. When no handler is set, the call from the component
        /// returns without doing anything.
        /// </summary>
        public void DNSListHostsCompleted()
        {
            if ((this.m_DNSListHostsCompletedDelegate != null))
            {
                this.m_DNSListHostsCompletedDelegate();
            }
        }
        
        /// <summary>
        /// Passes all seven values to the handler in the same order the component supplies them.
        /// The three strings arrive as BSTRs and are already marshalled to .NET strings by the time
        /// this body runs.
        /// </summary>
        public void DNSListHostsFoundResourceRecord(int lQueryId, string strDomainName, string strOrigin, short nType, short nClass, int lTTL, string strRecord)
        {
            if ((this.m_DNSListHostsFoundResourceRecordDelegate != null))
            {
                this.m_DNSListHostsFoundResourceRecordDelegate(lQueryId, strDomainName, strOrigin, nType, nClass, lTTL, strRecord);
            }
        }
        
        /// <summary>
        /// lAnswers, lRecords and lError are handed to the handler exactly as received. Nothing
        /// here checks lError, so the handler has to decide whether a nonzero value means failure.
        /// </summary>
        public void DNSListHostsQueryCompleted(int lQueryId, string strDomainName, int lAnswers, int lRecords, int lError)
        {
            if ((this.m_DNSListHostsQueryCompletedDelegate != null))
            {
                this.m_DNSListHostsQueryCompletedDelegate(lQueryId, strDomainName, lAnswers, lRecords, lError);
            }
        }
        
        /// <summary>
        /// The lookup counterpart of DNSListHostsCompleted. It forwards only when
        /// m_DNSLookupHostCompletedDelegate is set, and otherwise the event is lost.
        /// </summary>
        public void DNSLookupHostCompleted()
        {
            if ((this.m_DNSLookupHostCompletedDelegate != null))
            {
                this.m_DNSLookupHostCompletedDelegate();
            }
        }
        
        /// <summary>
        /// Unlike the list event, this record event has no origin string and carries an extra
        /// short, nCategory, placed between lTTL and strRecord. A handler must follow that exact
        /// parameter order.
        /// </summary>
        public void DNSLookupHostFoundResourceRecord(int lQueryId, string strHostName, short nType, short nClass, int lTTL, short nCategory, string strRecord)
        {
            if ((this.m_DNSLookupHostFoundResourceRecordDelegate != null))
            {
                this.m_DNSLookupHostFoundResourceRecordDelegate(lQueryId, strHostName, nType, nClass, lTTL, nCategory, strRecord);
            }
        }
        
        /// <summary>
        /// Forwards the four entry counts and lError without changing them. If no handler is
        /// assigned, the counts are lost, because this class keeps no copy of them.
        /// </summary>
        public void DNSLookupHostQueryCompleted(int lQueryId, string strHostName, int lQuestionEntries, int lAnswerEntries, int lAuthorityEntries, int lResourceEntries, int lError)
        {
            if ((this.m_DNSLookupHostQueryCompletedDelegate != null))
            {
                this.m_DNSLookupHostQueryCompletedDelegate(lQueryId, strHostName, lQuestionEntries, lAnswerEntries, lAuthorityEntries, lResourceEntries, lError);
            }
        }
        
        /// <summary>
        /// Being internal, this constructor can be called only by code in the same assembly.
        /// </summary>
        internal _DSKDnsEvents_SinkHelper()
        {
            // Zeroing the cookie and nulling all six delegates leaves a new sink inert: every
            // event method returns at once until a field is assigned.
            this.m_dwCookie = 0;
            this.m_DNSListHostsCompletedDelegate = null;
            this.m_DNSListHostsFoundResourceRecordDelegate = null;
            this.m_DNSListHostsQueryCompletedDelegate = null;
            this.m_DNSLookupHostCompletedDelegate = null;
            this.m_DNSLookupHostFoundResourceRecordDelegate = null;
            this.m_DNSLookupHostQueryCompletedDelegate = null;
        }
    }
    
    /// <summary>
    /// Because the interface is IsIDispatch, each call goes through IDispatch::Invoke with the
    /// DispId shown on the method. The order the methods are declared in, with DispIds 15, 17, 16,
    /// 18 and so on, therefore has no effect on which member runs.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("B5ED1575-4576-11D5-851F-00D0B7A934F6")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    public interface _DSKDns
    {
        
        /// <summary>
        /// The domain name is passed as a BSTR along with a short record-type code. With
        /// PreserveSig set, the int that comes back reaches the caller unchanged rather than being
        /// turned into an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int DNSListHosts([System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string strDomainName, short nResourceRecordType);
        
        /// <summary>
        /// Clears list-hosts state inside the component. It returns nothing, so there is no result
        /// to check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void DNSListHostsReset();
        
        /// <summary>
        /// Takes one host name, passed as a BSTR. The int result is returned unchanged, and its
        /// meaning is defined by the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int DNSLookupHost([System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string strHostName);
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void DNSLookupHostReset();
        
        /// <summary>
        /// Has no parameters and returns nothing. What it resets is decided entirely on the
        /// component side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ResetDNSSettings();
        
        /// <summary>
        /// Same as DNSLookupHost but with a second BSTR naming the server to use. Both strings are
        /// marshalled separately.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int DNSLookupHostWithServer([System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string strHostName, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string strNameServer);
        
        /// <summary>
        /// Each ref object parameter is marshalled as a VARIANT, so the caller passes in variables
        /// and reads back whatever the component writes into them. The first seven parameters match
        /// the fields of the DNSListHostsFoundResourceRecord event, and pvarQueryCompleted and
        /// pvarError are added after them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int DNSListHostsGetResourceRecord([System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarQueryId, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarDomainName, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarOrigin, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarType, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarClass, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarTTL, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarRecord, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarQueryCompleted, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarError);
        
        /// <summary>
        /// Mirrors the DNSLookupHostFoundResourceRecord event fields, including pvarCategory, and
        /// adds pvarQueryCompleted and pvarError. All nine are by-ref VARIANTs, so values typed by
        /// the component come back boxed in object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int DNSLookupHostGetResourceRecord([System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarQueryId, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarHostName, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarType, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarClass, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarTTL, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarCategory, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarRecord, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarQueryCompleted, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarError);
        
        /// <summary>
        /// Has no arguments and returns nothing. It is dispatched by the DispId above, like every
        /// other member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void AboutBox();
    }
    
    /// <summary>
    /// FDispatchable without FHidden leaves this interface visible. The component raises events by
    /// calling Invoke with DispIds 1 to 6, and each DispId reaches the sink method of the same
    /// name.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("B5ED1576-4576-11D5-851F-00D0B7A934F6")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    public interface _DSKDnsEvents
    {
        
        /// <summary>
        /// DispId 1. This is a parameterless call received by the sink's DNSListHostsCompleted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void DNSListHostsCompleted();
        
        /// <summary>
        /// DispId 2. The three string arguments are BSTRs, and the rest are plain int and short
        /// values passed by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void DNSListHostsFoundResourceRecord(int lQueryId, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string strDomainName, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string strOrigin, short nType, short nClass, int lTTL, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string strRecord);
        
        /// <summary>
        /// DispId 3. It reports a query id and domain name together with the answer count, record
        /// count and error value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void DNSListHostsQueryCompleted(int lQueryId, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string strDomainName, int lAnswers, int lRecords, int lError);
        
        /// <summary>
        /// DispId 4. This is a parameterless call received by the sink's DNSLookupHostCompleted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void DNSLookupHostCompleted();
        
        /// <summary>
        /// DispId 5. The parameter order is id, host, type, class, TTL, category, record, and the
        /// sink forwards it in that same order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void DNSLookupHostFoundResourceRecord(int lQueryId, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string strHostName, short nType, short nClass, int lTTL, short nCategory, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string strRecord);
        
        /// <summary>
        /// DispId 6. This is the last event; it carries the query id, host name, four entry counts
        /// and an error value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void DNSLookupHostQueryCompleted(int lQueryId, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string strHostName, int lQuestionEntries, int lAnswerEntries, int lAuthorityEntries, int lResourceEntries, int lError);
    }
}
