/*
 * Declares a COM class for an ActiveX control whose members have no managed body. Each method is
 * extern with InternalCall and PreserveSig, so the runtime forwards each call to the COM object
 * behind the class GUID and returns its declared result without turning an HRESULT into an
 * exception. The lookup and list calls take BSTR strings and return an int. The GetResourceRecord
 * calls pass back their results through VARIANT slots, and the Reset calls take nothing. Events
 * arrive through the source interface named on the class.
 */
namespace SydeVo
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// FControl, FLicensed and FCanCreate mark the class in its type library as a licensed control
    /// that clients may create. ClassInterfaceType.None means no class interface is generated, so
    /// members are reached only through the implemented interfaces. The ComSourceInterfaces string
    /// lists event interface names, each ended by a null character, with one more null ending the
    /// list.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FControl | System.Runtime.InteropServices.TypeLibTypeFlags.FLicensed | System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("SydeVo._DSKDnsEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("B5ED1577-4576-11D5-851F-00D0B7A934F6")]
    [ComImport()]
    public class SKDnsClass : _DSKDns, SKDns, _DSKDnsEvents_Event
    {
        
        /// <summary>
        /// The dispatch ID must match the control's type library. It decides which member a
        /// late-bound call reaches, not the order of declaration, which is why the IDs here run 15,
        /// 17, 16. nResourceRecordType crosses as a 16-bit short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern int DNSListHosts([System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string strDomainName, short nResourceRecordType);
        
        /// <summary>
        /// Takes and returns nothing, so whatever it resets lives inside the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void DNSListHostsReset();
        
        /// <summary>
        /// The host name crosses as a BSTR, so a null string marshals as a null BSTR pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern int DNSLookupHost([System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string strHostName);
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void DNSLookupHostReset();
        
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void ResetDNSSettings();
        
        /// <summary>
        /// Like DNSLookupHost, with a second BSTR, strNameServer, passed after the host name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern int DNSLookupHostWithServer([System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string strHostName, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.BStr)] string strNameServer);
        
        /// <summary>
        /// All nine ref object parameters are marshalled as VARIANTs in both directions. The COM
        /// side can overwrite each one, and any value set before the call is passed in too. Results
        /// come back boxed, so the caller must cast them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern int DNSListHostsGetResourceRecord([System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarQueryId, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarDomainName, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarOrigin, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarType, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarClass, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarTTL, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarRecord, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarQueryCompleted, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarError);
        
        /// <summary>
        /// Uses nine VARIANT slots like DNSListHostsGetResourceRecord but drops pvarOrigin and adds
        /// pvarCategory after pvarTTL. Positions three to six therefore differ, and arguments
        /// cannot be passed in the same order to both methods.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern int DNSLookupHostGetResourceRecord([System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarQueryId, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarHostName, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarType, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarClass, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarTTL, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarCategory, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarRecord, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarQueryCompleted, [System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.Struct)] ref object pvarError);
        
        /// <summary>
        /// -552 is the standard dispatch ID for a control's About box, which containers use to find
        /// this member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        public virtual extern void AboutBox();
    }
}
