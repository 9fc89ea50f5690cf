/*
 * Bridges .NET event subscriptions to a COM connection point on the embedded component. Each add_
 * accessor wraps the given delegate in its own IMainXEvents_SinkHelper, advises that helper on the
 * connection point, and stores it with its cookie in one list shared by all event kinds. Each
 * remove_ accessor finds the first helper holding an equal delegate, unadvises it and drops it
 * from the list. Init looks up the connection point lazily on the first subscription. Removing the
 * last helper of any kind releases the connection point and nulls it and the list, so the next
 * subscription looks it up again. Every accessor locks on the instance, and the constructor must
 * supply the container before any accessor runs.
 */
namespace GraphDisplayX
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Threading;
    
    
    /// <summary>COM source interface smart wrapper for interface IMainXEvents</summary>
    internal sealed class IMainXEvents_EventProvider : IMainXEvents_Event, IDisposable
    {
        /// <summary>Object implementing the connection point container</summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>List of currently registered event sink helpers</summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>Connection point for the event interface</summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary> Initializes the event provider object</summary>
        private void Init()
        {
            // Filled by FindConnectionPoint and copied to the field only after the call returns,
            // so a failed lookup leaves m_ConnectionPoint null and the next add_ accessor retries
            // Init.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            
            // Locate the connection point for this event interface.
            System.Guid IID_IMainXEvents = new System.Guid(0x6347A69C, 0x39CC, 0x4BBC, 0x86, 0x28, 0x09, 0xD1, 0x16, 0x79, 0xA5, 0xBE);
            // Asks the container for the connection point of the event interface identified by
            // this ID; a container without that interface makes the call fail, and the exception
            // leaves the calling add_ accessor after its lock is released.
            m_ConnectionPointContainer.FindConnectionPoint(ref IID_IMainXEvents, out pCP);
            m_ConnectionPoint = pCP;
            // A fresh list replaces any earlier one; Init runs only while m_ConnectionPoint is
            // null, and after a release the list was nulled at the same time.
            m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>Add a delegate in the invocation list for the OnActivate event</summary>
        public void add_OnActivate(IMainXEvents_OnActivateEventHandler a)
        {
            IMainXEvents_SinkHelper pSinkHelper;
            // Advise overwrites this value; the cookie it returns is the only handle Unadvise
            // accepts later.
            int dwCookie = 0;
            bool lockTaken = false;
            try
            {
                // With the lockTaken overload, the flag becomes true only once the lock is held,
                // so the finally block exits the monitor only when it was actually entered, even
                // if Enter is interrupted.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Lazy lookup runs on the first subscription of any kind, or on the first one
                // after the last removal released the connection point.
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // Each subscription gets its own helper, so one delegate maps to one advised sink
                // and one cookie; adding the same delegate twice advises two separate helpers.
                pSinkHelper = new IMainXEvents_SinkHelper();
                // If Advise throws, the helper never reaches the list, and the exception
                // propagates after the lock is released.
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                // Kept on the helper so the matching remove_ accessor can Unadvise exactly this
                // sink and no other.
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnActivateDelegate = a;
                // The list holds helpers of every event kind, and its length decides when the
                // connection point is released.
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    // Reached on both normal and exceptional exit, so a failing Init or Advise
                    // never leaves the instance locked for other accessors.
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>Remove a delegate from the invocation list for the OnActivate event</summary>
        public void remove_OnActivate(IMainXEvents_OnActivateEventHandler a)
        {
            int Count;
            int Index;
            IMainXEvents_SinkHelper pSinkHelper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Null before the first subscription and after the last helper was removed;
                // removing in that state does nothing and does not throw.
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;
                    // Scans in subscription order and removes only the first match, so a delegate
                    // added twice needs two removals to disconnect both sinks.
                    for (Index = 0; Index < Count; ++Index)
                    {
                        pSinkHelper = ((IMainXEvents_SinkHelper)(m_aEventSinkHelpers[Index]));
                        // Helpers set up by other add_ accessors leave this field null and are
                        // skipped; the check also keeps Equals from being called on null.
                        if ((pSinkHelper.m_OnActivateDelegate != null))
                        {
                            // Delegate equality compares target and method, so a new delegate
                            // built over the same method and instance matches the one that was
                            // added.
                            if ((pSinkHelper.m_OnActivateDelegate.Equals(a) == true))
                            {
                                // The helper is taken out of the list before Unadvise; if Unadvise
                                // throws, the entry is already gone and its cookie is no longer
                                // reachable from here.
                                m_aEventSinkHelpers.RemoveAt(Index);
                                // The cookie saved at subscription tells the connection point
                                // which sink to disconnect.
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                // Count was read before RemoveAt, so it is 1 exactly when the
                                // removed helper was the only one. With one OnActivate and one
                                // OnClick helper, removing OnActivate sees Count 2 and keeps the
                                // connection; removing OnClick afterwards sees Count 1 and
                                // releases it.
                                if ((Count <= 1))
                                {
                                    // Drops the runtime wrapper's reference to the connection
                                    // point; nulling both fields returns the provider to its
                                    // initial state, so the next add_ runs Init again.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Leaving the loop is required, because after RemoveAt the later
                                // entries shift down while Count still holds the old length, so
                                // further iterations would index past the end.
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>Add a delegate in the invocation list for the OnClick event</summary>
        public void add_OnClick(IMainXEvents_OnClickEventHandler a)
        {
            IMainXEvents_SinkHelper pSinkHelper;
            int dwCookie = 0;
            bool lockTaken = false;
            try
            {
                // Holding the same lock as every other accessor keeps a concurrent remove_ from
                // releasing the connection point between the null check and Advise.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                pSinkHelper = new IMainXEvents_SinkHelper();
                // From here on the component can call this helper; the helper carries only the
                // OnClick delegate, set two lines below.
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnClickDelegate = a;
                // Appended at the end, so older subscriptions are found first by the remove_ scan.
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>Remove a delegate from the invocation list for the OnClick event</summary>
        public void remove_OnClick(IMainXEvents_OnClickEventHandler a)
        {
            int Count;
            int Index;
            IMainXEvents_SinkHelper pSinkHelper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // If the list was nulled by an earlier removal of the last helper, an unmatched
                // OnClick removal simply returns.
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;
                    for (Index = 0; Index < Count; ++Index)
                    {
                        pSinkHelper = ((IMainXEvents_SinkHelper)(m_aEventSinkHelpers[Index]));
                        // Only helpers created by add_OnClick carry this field, so an OnClick
                        // removal never disconnects a handler of another event kind.
                        if ((pSinkHelper.m_OnClickDelegate != null))
                        {
                            if ((pSinkHelper.m_OnClickDelegate.Equals(a) == true))
                            {
                                // Removing by index is valid only because the loop stops right
                                // after this match.
                                m_aEventSinkHelpers.RemoveAt(Index);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                // Here too the release depends on the total helper count across
                                // all events, not on how many OnClick handlers remain.
                                if ((Count <= 1))
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>Add a delegate in the invocation list for the OnCreate event</summary>
        public void add_OnCreate(IMainXEvents_OnCreateEventHandler a)
        {
            IMainXEvents_SinkHelper pSinkHelper;
            int dwCookie = 0;
            bool lockTaken = false;
            try
            {
                // Entering the monitor first means the Init call and the list creation below
                // happen at most once per connection.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                pSinkHelper = new IMainXEvents_SinkHelper();
                // Each Advise creates an independent connection with its own cookie, even when the
                // delegate passed in is already registered.
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnCreateDelegate = a;
                // After this point a matching remove_OnCreate can find the helper; until then it
                // is invisible to removal.
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>Remove a delegate from the invocation list for the OnCreate event</summary>
        public void remove_OnCreate(IMainXEvents_OnCreateEventHandler a)
        {
            int Count;
            int Index;
            IMainXEvents_SinkHelper pSinkHelper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Removal of a delegate that was never added, or was already removed, scans the
                // list and changes nothing.
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;
                    for (Index = 0; Index < Count; ++Index)
                    {
                        pSinkHelper = ((IMainXEvents_SinkHelper)(m_aEventSinkHelpers[Index]));
                        if ((pSinkHelper.m_OnCreateDelegate != null))
                        {
                            // Equals returns false for a null argument, so passing null removes
                            // nothing.
                            if ((pSinkHelper.m_OnCreateDelegate.Equals(a) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(Index);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                // One remaining helper means this removal empties the list, and
                                // the shared connection point is no longer needed by any event.
                                if ((Count <= 1))
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>Add a delegate in the invocation list for the OnDblClick event</summary>
        public void add_OnDblClick(IMainXEvents_OnDblClickEventHandler a)
        {
            IMainXEvents_SinkHelper pSinkHelper;
            int dwCookie = 0;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // A null connection point here always comes with a null list, since Init sets both
                // and the release clears both.
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                pSinkHelper = new IMainXEvents_SinkHelper();
                // The cookie is stored only after Advise succeeds, so a helper in the list always
                // holds a cookie the connection point issued.
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnDblClickDelegate = a;
                // The list entry is the only reference this class keeps to the helper; removing it
                // is what lets remove_OnDblClick forget the sink.
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>Remove a delegate from the invocation list for the OnDblClick event</summary>
        public void remove_OnDblClick(IMainXEvents_OnDblClickEventHandler a)
        {
            int Count;
            int Index;
            IMainXEvents_SinkHelper pSinkHelper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;
                    for (Index = 0; Index < Count; ++Index)
                    {
                        pSinkHelper = ((IMainXEvents_SinkHelper)(m_aEventSinkHelpers[Index]));
                        // The null check lets helpers of other events share the list without ever
                        // matching this event's delegate.
                        if ((pSinkHelper.m_OnDblClickDelegate != null))
                        {
                            if ((pSinkHelper.m_OnDblClickDelegate.Equals(a) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(Index);
                                // Unadvise runs while the lock is still held, so no add_ can
                                // advise a new sink on a connection point that is about to be
                                // released.
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                if ((Count <= 1))
                                {
                                    // After this release, every accessor sees a null connection
                                    // point and list until the next add_ calls Init.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>Add a delegate in the invocation list for the OnDestroy event</summary>
        public void add_OnDestroy(IMainXEvents_OnDestroyEventHandler a)
        {
            IMainXEvents_SinkHelper pSinkHelper;
            int dwCookie = 0;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Every add_ accessor starts with the same lazy check, so any event kind can be
                // the first one subscribed.
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                pSinkHelper = new IMainXEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                // The cookie pairs this helper with its connection; remove_OnDestroy hands it back
                // to Unadvise.
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnDestroyDelegate = a;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>Remove a delegate from the invocation list for the OnDestroy event</summary>
        public void remove_OnDestroy(IMainXEvents_OnDestroyEventHandler a)
        {
            int Count;
            int Index;
            IMainXEvents_SinkHelper pSinkHelper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Checking the list rather than the connection point works because both are nulled
                // together on release.
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;
                    for (Index = 0; Index < Count; ++Index)
                    {
                        pSinkHelper = ((IMainXEvents_SinkHelper)(m_aEventSinkHelpers[Index]));
                        if ((pSinkHelper.m_OnDestroyDelegate != null))
                        {
                            // Only the first helper whose delegate compares equal is removed, even
                            // if several were added with equal delegates.
                            if ((pSinkHelper.m_OnDestroyDelegate.Equals(a) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(Index);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                // Example: three helpers of any kinds give Count 3 on the first
                                // removal, 2 on the second, and 1 on the third, which is the only
                                // one that releases.
                                if ((Count <= 1))
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>Add a delegate in the invocation list for the OnDeactivate event</summary>
        public void add_OnDeactivate(IMainXEvents_OnDeactivateEventHandler a)
        {
            IMainXEvents_SinkHelper pSinkHelper;
            int dwCookie = 0;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Init may throw if the container has no such connection point; the finally block
                // still releases the lock.
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                pSinkHelper = new IMainXEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                // The delegate is stored on the helper after Advise, together with the cookie set
                // just above.
                pSinkHelper.m_OnDeactivateDelegate = a;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>Remove a delegate from the invocation list for the OnDeactivate event</summary>
        public void remove_OnDeactivate(IMainXEvents_OnDeactivateEventHandler a)
        {
            int Count;
            int Index;
            IMainXEvents_SinkHelper pSinkHelper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Nothing to remove unless at least one helper of any kind is currently advised.
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;
                    for (Index = 0; Index < Count; ++Index)
                    {
                        pSinkHelper = ((IMainXEvents_SinkHelper)(m_aEventSinkHelpers[Index]));
                        if ((pSinkHelper.m_OnDeactivateDelegate != null))
                        {
                            if ((pSinkHelper.m_OnDeactivateDelegate.Equals(a) == true))
                            {
                                // RemoveAt shifts later helpers down by one; the break below keeps
                                // the stale Count from being used again.
                                m_aEventSinkHelpers.RemoveAt(Index);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                // The connection point is released only when this was the last
                                // advised helper of any event.
                                if ((Count <= 1))
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>Add a delegate in the invocation list for the OnKeyPress event</summary>
        public void add_OnKeyPress(IMainXEvents_OnKeyPressEventHandler a)
        {
            IMainXEvents_SinkHelper pSinkHelper;
            int dwCookie = 0;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // The first subscription after a full release reaches this branch again and
                // repeats the lookup.
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                pSinkHelper = new IMainXEvents_SinkHelper();
                // Each call adds one more advised sink, so a handler added N times runs once per
                // sink for every event raised.
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnKeyPressDelegate = a;
                // Helpers stay in the list until a matching remove_ accessor takes them out;
                // nothing else here clears individual entries.
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>Remove a delegate from the invocation list for the OnKeyPress event</summary>
        public void remove_OnKeyPress(IMainXEvents_OnKeyPressEventHandler a)
        {
            int Count;
            int Index;
            IMainXEvents_SinkHelper pSinkHelper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Guards against removing before any subscription or after the connection was
                // released.
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;
                    for (Index = 0; Index < Count; ++Index)
                    {
                        pSinkHelper = ((IMainXEvents_SinkHelper)(m_aEventSinkHelpers[Index]));
                        if ((pSinkHelper.m_OnKeyPressDelegate != null))
                        {
                            // Reference-equal and value-equal delegates both match, because
                            // delegate Equals compares target and method.
                            if ((pSinkHelper.m_OnKeyPressDelegate.Equals(a) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(Index);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                // Because Count is the length before removal, the test is true
                                // only for the list's single remaining helper.
                                if ((Count <= 1))
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>Add a delegate in the invocation list for the OnPaint event</summary>
        public void add_OnPaint(IMainXEvents_OnPaintEventHandler a)
        {
            IMainXEvents_SinkHelper pSinkHelper;
            int dwCookie = 0;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // After a release, this check makes the next subscription perform a fresh lookup
                // through the stored container.
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                pSinkHelper = new IMainXEvents_SinkHelper();
                // The connection point returns a cookie for each new sink; it is copied onto the
                // helper on the next line.
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_OnPaintDelegate = a;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>Remove a delegate from the invocation list for the OnPaint event</summary>
        public void remove_OnPaint(IMainXEvents_OnPaintEventHandler a)
        {
            int Count;
            int Index;
            IMainXEvents_SinkHelper pSinkHelper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // A null list means no helper is advised, so there is nothing to Unadvise.
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;
                    for (Index = 0; Index < Count; ++Index)
                    {
                        pSinkHelper = ((IMainXEvents_SinkHelper)(m_aEventSinkHelpers[Index]));
                        if ((pSinkHelper.m_OnPaintDelegate != null))
                        {
                            // A helper created for another event kind has a null field here and
                            // was already skipped by the check above.
                            if ((pSinkHelper.m_OnPaintDelegate.Equals(a) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(Index);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                if ((Count <= 1))
                                {
                                    // The container reference is kept across releases, so Init can
                                    // find the connection point again later.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>Add a delegate in the invocation list for the OnUpdate event</summary>
        public void add_OnUpdate(IMainXEvents_OnUpdateEventHandler a)
        {
            IMainXEvents_SinkHelper pSinkHelper;
            int dwCookie = 0;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Like every add_ accessor, this subscription reuses the single connection point
                // shared by all events while any helper is advised.
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }
                pSinkHelper = new IMainXEvents_SinkHelper();
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                // Once stored, this delegate stays reachable through the helper in the list until
                // remove_OnUpdate takes it out.
                pSinkHelper.m_OnUpdateDelegate = a;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>Remove a delegate from the invocation list for the OnUpdate event</summary>
        public void remove_OnUpdate(IMainXEvents_OnUpdateEventHandler a)
        {
            int Count;
            int Index;
            IMainXEvents_SinkHelper pSinkHelper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Removal is a no-op on a provider with no advised helpers.
                if (m_aEventSinkHelpers != null)
                {
                    Count = m_aEventSinkHelpers.Count;
                    for (Index = 0; Index < Count; ++Index)
                    {
                        pSinkHelper = ((IMainXEvents_SinkHelper)(m_aEventSinkHelpers[Index]));
                        if ((pSinkHelper.m_OnUpdateDelegate != null))
                        {
                            // The first matching OnUpdate helper in subscription order is the one
                            // disconnected.
                            if ((pSinkHelper.m_OnUpdateDelegate.Equals(a) == true))
                            {
                                m_aEventSinkHelpers.RemoveAt(Index);
                                m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                                // Removing the final helper of any kind triggers the release
                                // below; otherwise the connection stays open for the remaining
                                // handlers.
                                if ((Count <= 1))
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Stopping after one removal keeps the loop from indexing into a
                                // list that just became shorter.
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>Constructor</summary>
        public IMainXEvents_EventProvider(object a)
        {
            // A non-null object without the container interface makes this cast throw
            // InvalidCastException at construction. A null argument is stored as null and fails
            // only at the first add_, when Init calls FindConnectionPoint on it.
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(a));
        }

        /// <summary>IDisposable implementation</summary>
        public void Dispose()
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Unadvises every helper still connected and releases the connection point, as
                // the removal of the last helper does.
                if (m_ConnectionPoint != null)
                {
                    foreach (IMainXEvents_SinkHelper pSinkHelper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
}
