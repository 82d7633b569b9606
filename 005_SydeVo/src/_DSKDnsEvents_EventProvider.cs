/*
 * Connects .NET event handlers to a COM connection point. Each add_ method finds the connection
 * point on the wrapped container the first time it is needed. It then creates a fresh sink helper,
 * advises it to get a cookie, stores the handler in that event's delegate field and appends the
 * helper to a shared list. Each remove_ method scans the list for the first helper whose field for
 * that event equals the handler, removes it and unadvises its cookie. When the last helper goes,
 * the connection point is released and both the point and the list become null, so the next add
 * starts over through Init. Every add and remove locks on the instance, so these fields change
 * together.
 */
namespace SydeVo
{
    using System.Runtime.InteropServices;
    using System;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class _DSKDnsEvents_EventProvider : _DSKDnsEvents_Event, IDisposable
    {
        /// <summary>
        /// The COM source whose events are exposed; assigned only in the constructor and read by
        /// Init each time the connection point must be found again.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add, in subscription order; it is null before the
        /// first add and again after the last removal, changing together with m_ConnectionPoint.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// The connection point all sinks are advised on; null means either not yet initialized or
        /// released after the last removal, and the add methods test it to decide whether to call
        /// Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Callers hold the instance lock and call this only while m_ConnectionPoint is null. If
        /// FindConnectionPoint throws, neither field is assigned, so a later add simply tries
        /// again.
        /// </summary>
        private void Init()
        {
            IConnectionPoint point;
            // Interface ID handed to FindConnectionPoint to choose which of the container's
            // outgoing interfaces the returned connection point serves.
            Guid riid = new Guid(new byte[] { 
                0x76, 0x15, 0xed, 0xb5, 0x76, 0x45, 0xd5, 0x11, 0x85, 0x1f, 0, 0xd0, 0xb7, 0xa9, 0x34, 0xf6
             });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out point);
            this.m_ConnectionPoint = point;
            // A new empty list is started here; any earlier list was already set to null by the
            // last removal, so no helpers are lost.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Subscribes a handler by giving it its own advised sink helper; the matching
        /// remove_DNSListHostsCompleted undoes exactly one such subscription.
        /// </summary>
        public void add_DNSListHostsCompleted(_DSKDnsEvents_DNSListHostsCompletedEventHandler handler)
        {
            // Locking on the instance keeps lazy initialization, Advise and the list append from
            // interleaving with other adds or removes; the finally block releases the lock even if
            // Init or Advise throws.
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // Every add makes a separate helper with its own cookie, even for a handler that
                // is already subscribed, so adding the same handler twice needs two removes.
                _DSKDnsEvents_SinkHelper sink = new _DSKDnsEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise registers the sink with the COM source and returns the cookie that
                // Unadvise needs later; if it throws, the helper is never stored in the list.
                this.m_ConnectionPoint.Advise(sink, out pdwCookie);
                sink.m_dwCookie = pdwCookie;
                // Only this event's delegate field is filled in; remove methods for other events
                // check their own fields, so they skip this helper.
                sink.m_DNSListHostsCompletedDelegate = handler;
                // Stored so the matching remove method can find the helper and its cookie again.
                this.m_aEventSinkHelpers.Add(sink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as the other add methods, but the handler goes into the found-resource-record
        /// field for list-hosts, which remove_DNSListHostsFoundResourceRecord checks.
        /// </summary>
        public void add_DNSListHostsFoundResourceRecord(_DSKDnsEvents_DNSListHostsFoundResourceRecordEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSKDnsEvents_SinkHelper sink = new _DSKDnsEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(sink, out pdwCookie);
                sink.m_dwCookie = pdwCookie;
                sink.m_DNSListHostsFoundResourceRecordDelegate = handler;
                this.m_aEventSinkHelpers.Add(sink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as the other add methods, with the handler stored in the list-hosts
        /// query-completed field.
        /// </summary>
        public void add_DNSListHostsQueryCompleted(_DSKDnsEvents_DNSListHostsQueryCompletedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSKDnsEvents_SinkHelper sink = new _DSKDnsEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(sink, out pdwCookie);
                sink.m_dwCookie = pdwCookie;
                sink.m_DNSListHostsQueryCompletedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as the other add methods, with the handler stored in the lookup-host
        /// completed field.
        /// </summary>
        public void add_DNSLookupHostCompleted(_DSKDnsEvents_DNSLookupHostCompletedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSKDnsEvents_SinkHelper sink = new _DSKDnsEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(sink, out pdwCookie);
                sink.m_dwCookie = pdwCookie;
                sink.m_DNSLookupHostCompletedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as the other add methods, with the handler stored in the lookup-host
        /// found-resource-record field.
        /// </summary>
        public void add_DNSLookupHostFoundResourceRecord(_DSKDnsEvents_DNSLookupHostFoundResourceRecordEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSKDnsEvents_SinkHelper sink = new _DSKDnsEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(sink, out pdwCookie);
                sink.m_dwCookie = pdwCookie;
                sink.m_DNSLookupHostFoundResourceRecordDelegate = handler;
                this.m_aEventSinkHelpers.Add(sink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as the other add methods, with the handler stored in the lookup-host
        /// query-completed field.
        /// </summary>
        public void add_DNSLookupHostQueryCompleted(_DSKDnsEvents_DNSLookupHostQueryCompletedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DSKDnsEvents_SinkHelper sink = new _DSKDnsEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(sink, out pdwCookie);
                sink.m_dwCookie = pdwCookie;
                sink.m_DNSLookupHostQueryCompletedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only keeps the container; no connection point is looked up until the first handler is
        /// added. The cast throws InvalidCastException if the object does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public _DSKDnsEvents_EventProvider(object typedObjectToProvideEventsFor)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) typedObjectToProvideEventsFor;
        }
        
        /// <summary>
        /// Runs Finalize directly, then tells the garbage collector not to run it again for this
        /// instance.
        /// </summary>
        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Removes at most one subscription: the first helper whose list-hosts completed delegate
        /// equals the handler. If the list is null or nothing matches, nothing changes.
        /// </summary>
        public void remove_DNSListHostsCompleted(_DSKDnsEvents_DNSListHostsCompletedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // count is read before removal, so it still includes the helper about to be
                    // removed; the test below relies on that.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _DSKDnsEvents_SinkHelper helper = (_DSKDnsEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Delegate.Equals compares target and method, so a newly built
                            // delegate for the same method and object still matches; helpers for
                            // other events have null here and are skipped.
                            if ((helper.m_DNSListHostsCompletedDelegate != null) && helper.m_DNSListHostsCompletedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise uses the cookie that Advise returned when this helper
                                // was added.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: with count 1 the list is now empty, so the point is
                                // released and both fields reset, and the next add calls Init
                                // again. With count 3 and a match at index 1, two helpers remain
                                // and the point stays advised.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                            // After all count entries are checked with no match the loop ends, so
                            // an unknown or already removed handler is ignored.
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same search and cleanup as remove_DNSListHostsCompleted, matching on the list-hosts
        /// found-resource-record field.
        /// </summary>
        public void remove_DNSListHostsFoundResourceRecord(_DSKDnsEvents_DNSListHostsFoundResourceRecordEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _DSKDnsEvents_SinkHelper helper = (_DSKDnsEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_DNSListHostsFoundResourceRecordDelegate != null) && helper.m_DNSListHostsFoundResourceRecordDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count still includes the removed helper, so 1 means the list is
                                // now empty and the connection point can be released.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same search and cleanup, matching on the list-hosts query-completed field.
        /// </summary>
        public void remove_DNSListHostsQueryCompleted(_DSKDnsEvents_DNSListHostsQueryCompletedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _DSKDnsEvents_SinkHelper helper = (_DSKDnsEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_DNSListHostsQueryCompletedDelegate != null) && helper.m_DNSListHostsQueryCompletedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Releasing only when the list is empty keeps the point alive for
                                // helpers advised for other events.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same search and cleanup, matching on the lookup-host completed field.
        /// </summary>
        public void remove_DNSLookupHostCompleted(_DSKDnsEvents_DNSLookupHostCompletedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _DSKDnsEvents_SinkHelper helper = (_DSKDnsEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_DNSLookupHostCompletedDelegate != null) && helper.m_DNSLookupHostCompletedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same search and cleanup, matching on the lookup-host found-resource-record field.
        /// </summary>
        public void remove_DNSLookupHostFoundResourceRecord(_DSKDnsEvents_DNSLookupHostFoundResourceRecordEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _DSKDnsEvents_SinkHelper helper = (_DSKDnsEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_DNSLookupHostFoundResourceRecordDelegate != null) && helper.m_DNSLookupHostFoundResourceRecordDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same search and cleanup, matching on the lookup-host query-completed field; the lock is
        /// released in finally even if Unadvise or ReleaseComObject throws.
        /// </summary>
        public void remove_DNSLookupHostQueryCompleted(_DSKDnsEvents_DNSLookupHostQueryCompletedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        while (true)
                        {
                            _DSKDnsEvents_SinkHelper helper = (_DSKDnsEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_DNSLookupHostQueryCompletedDelegate != null) && helper.m_DNSLookupHostQueryCompletedDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // When the last helper is removed, both fields become null, which
                                // returns the provider to its state before the first add.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
