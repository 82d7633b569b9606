/*
 * Declares five delegate types that fix the exact parameter lists for handlers of the
 * _DSKDnsEvents notifications. Each parameter carries a MarshalAs attribute, so interop converts
 * strings as COM BSTRs, short values as 16-bit integers and int values as 32-bit integers when a
 * call crosses the COM boundary. Nothing here raises or subscribes to events; the delegates are
 * signatures that subscribing code must match.
 */
namespace SydeVo
{
    /// <summary>
    /// ComVisible(false) keeps this delegate out of what COM clients see. The handler receives one
    /// resource record for a query id, with the domain name and origin as BSTRs, and type and class
    /// as 16-bit values.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DSKDnsEvents_DNSListHostsFoundResourceRecordEventHandler
	([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int lQueryId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDomainName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strOrigin, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I2)] short nType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I2)] short nClass, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int lTTL, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strRecord);

    /// <summary>
    /// This completion handler carries only integer counts and an error value beside the query id
    /// and domain name, with no record data.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DSKDnsEvents_DNSListHostsQueryCompletedEventHandler
	([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int lQueryId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strDomainName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int lAnswers, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int lRecords, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int lError);

    /// <summary>
    /// This handler takes no arguments, so a subscriber learns from it only that the notification
    /// fired.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DSKDnsEvents_DNSLookupHostCompletedEventHandler();

    /// <summary>
    /// Differs from the list-hosts record handler by passing a host name and an extra 16-bit
    /// category in place of an origin string.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DSKDnsEvents_DNSLookupHostFoundResourceRecordEventHandler
	([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int lQueryId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strHostName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I2)] short nType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I2)] short nClass, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int lTTL, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I2)] short nCategory, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strRecord);

    /// <summary>
    /// Reports four separate 32-bit entry counts plus an error value, each marshalled as I4.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DSKDnsEvents_DNSLookupHostQueryCompletedEventHandler
	([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int lQueryId, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strHostName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int lQuestionEntries, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int lAnswerEntries, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int lAuthorityEntries, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int lResourceEntries, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] int lError);
}
