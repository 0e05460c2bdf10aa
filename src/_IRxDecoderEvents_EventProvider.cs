#pragma warning disable 1591

namespace ZenneRa
{
    
    /// <summary>
    ///The _IRxDecoderEvents_EventProvider provides the implementation of the
    ///provide methods of _IRxDecoderEvents_Event
    /// </summary>
    internal sealed partial class _IRxDecoderEvents_EventProvider : _IRxDecoderEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Holds a reference to the IConnectionPointContainer object.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds an array of EventSinkHelper objects, one entry for each outgoing interface.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Holds an connection point object, one for each outgoing interface.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// IRxDecoderEvents_EventProvider constructor.
        /// </summary>
        /// <param name="container">the connection point container interface.</param>
        public _IRxDecoderEvents_EventProvider(object container)
        {
            // The cast runs here rather than at first subscription, so a container that lacks the
            // connection-point interface fails with InvalidCastException when the provider is
            // built.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        /// <summary>
        /// Delegate declaration which each of the event providers can register to get the events.
        /// </summary>
        /// <param name="del">SegmentReady event delegate with data type _IRxDecoderEvents_SegmentReadyEventHandler.</param>
        public void add_SegmentReady(_IRxDecoderEvents_SegmentReadyEventHandler del)
        {
            // Locking on this serializes all add and remove calls, so Init runs at most once per
            // connection and the list and cookies stay consistent.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    // Runs on the first subscription and again after the last handler has been
                    // removed.
                    this.Init();
                }
                _IRxDecoderEvents_SinkHelper sinkHelper = new _IRxDecoderEvents_SinkHelper();
                // Every handler gets its own sink and its own Advise cookie, so each add costs one
                // round trip to the component. If Advise throws, the sink is never stored and the
                // list is unchanged.
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                // The delegate is set after Advise returns; the sink carries no handler until this
                // line runs.
                sinkHelper.m_SegmentReadyDelegate = del;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Delegate declaration which each of the event providers can unregister to get the events.
        /// </summary>
        /// <param name="del">SegmentReady event delegate with data type _IRxDecoderEvents_SegmentReadyEventHandler.</param>
        public void remove_SegmentReady(_IRxDecoderEvents_SegmentReadyEventHandler del)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null before the first add and after the last handler is removed;
                // removing in that state, or removing a delegate that was never added, does
                // nothing.
                if ((this.m_aEventSinkHelpers == null))
                {
                    return;
                }
                int index = 0;
                int count = this.m_aEventSinkHelpers.Count;
                // The list can be empty if Init ran but Advise then threw; the loop is skipped in
                // that case.
                if ((0 < count))
                {
                    do
                    {
                        _IRxDecoderEvents_SinkHelper sinkHelper = ((_IRxDecoderEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Each sink carries only one of the four delegates, so the null check
                        // skips sinks registered for other events. Delegate Equals matches on
                        // target and method, not on instance identity.
                        if (((sinkHelper.m_SegmentReadyDelegate != null) 
                                    && sinkHelper.m_SegmentReadyDelegate.Equals(del)))
                        {
                            // The loop breaks right after RemoveAt, so the shifted indexes are
                            // never read. Only the first sink holding an equal delegate is
                            // removed; a handler added twice needs two removes.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise uses the cookie that Advise returned for this particular
                            // sink, which detaches only this handler.
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count was read before RemoveAt, so 1 < count means other sinks are
                            // still advised and the shared connection point must stay alive. Only
                            // removing the very last sink falls through to release it.
                            if ((1 < count))
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // Both fields go back to null together, which returns the provider to
                            // its initial state: the next add re-runs Init and any remove before
                            // that exits at the null check.
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Delegate declaration which each of the event providers can register to get the events.
        /// </summary>
        /// <param name="del">WaveReady event delegate with data type _IRxDecoderEvents_WaveReadyEventHandler.</param>
        public void add_WaveReady(_IRxDecoderEvents_WaveReadyEventHandler del)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    // Same lifecycle as in add_SegmentReady: the connection is opened lazily on
                    // the first subscription.
                    this.Init();
                }
                _IRxDecoderEvents_SinkHelper sinkHelper = new _IRxDecoderEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_WaveReadyDelegate = del;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Delegate declaration which each of the event providers can unregister to get the events.
        /// </summary>
        /// <param name="del">WaveReady event delegate with data type _IRxDecoderEvents_WaveReadyEventHandler.</param>
        public void remove_WaveReady(_IRxDecoderEvents_WaveReadyEventHandler del)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers == null))
                {
                    return;
                }
                int index = 0;
                int count = this.m_aEventSinkHelpers.Count;
                if ((0 < count))
                {
                    do
                    {
                        _IRxDecoderEvents_SinkHelper sinkHelper = ((_IRxDecoderEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_WaveReadyDelegate != null) 
                                    && sinkHelper.m_WaveReadyDelegate.Equals(del)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Same rule as in remove_SegmentReady: the connection point is
                            // released only when the removed sink was the last one.
                            if ((1 < count))
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Delegate declaration which each of the event providers can register to get the events.
        /// </summary>
        /// <param name="del">DecProgress event delegate with data type _IRxDecoderEvents_DecProgressEventHandler.</param>
        public void add_DecProgress(_IRxDecoderEvents_DecProgressEventHandler del)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IRxDecoderEvents_SinkHelper sinkHelper = new _IRxDecoderEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_DecProgressDelegate = del;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Delegate declaration which each of the event providers can unregister to get the events.
        /// </summary>
        /// <param name="del">DecProgress event delegate with data type _IRxDecoderEvents_DecProgressEventHandler.</param>
        public void remove_DecProgress(_IRxDecoderEvents_DecProgressEventHandler del)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers == null))
                {
                    return;
                }
                int index = 0;
                int count = this.m_aEventSinkHelpers.Count;
                if ((0 < count))
                {
                    do
                    {
                        _IRxDecoderEvents_SinkHelper sinkHelper = ((_IRxDecoderEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_DecProgressDelegate != null) 
                                    && sinkHelper.m_DecProgressDelegate.Equals(del)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The connection point is released only when this removal empties the
                            // list.
                            if ((1 < count))
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Delegate declaration which each of the event providers can register to get the events.
        /// </summary>
        /// <param name="del">UpdateEvents event delegate with data type _IRxDecoderEvents_UpdateEventsEventHandler.</param>
        public void add_UpdateEvents(_IRxDecoderEvents_UpdateEventsEventHandler del)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _IRxDecoderEvents_SinkHelper sinkHelper = new _IRxDecoderEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
                sinkHelper.m_UpdateEventsDelegate = del;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Delegate declaration which each of the event providers can unregister to get the events.
        /// </summary>
        /// <param name="del">UpdateEvents event delegate with data type _IRxDecoderEvents_UpdateEventsEventHandler.</param>
        public void remove_UpdateEvents(_IRxDecoderEvents_UpdateEventsEventHandler del)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers == null))
                {
                    return;
                }
                int index = 0;
                int count = this.m_aEventSinkHelpers.Count;
                if ((0 < count))
                {
                    do
                    {
                        _IRxDecoderEvents_SinkHelper sinkHelper = ((_IRxDecoderEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_UpdateEventsDelegate != null) 
                                    && sinkHelper.m_UpdateEventsDelegate.Equals(del)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The connection point is released only when this removal empties the
                            // list.
                            if ((1 < count))
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        index = (index + 1);
                    }
                    while ((index < count));
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Initializes the connection point.
        /// </summary>
        private void Init()
        {
            // Identifies the outgoing event interface whose connection point is requested from the
            // container.
            System.Guid iid = typeof(_IRxDecoderEvents).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
            // The connection point and the sink list are created together and nulled together, so
            // code that sees one non-null can rely on the other.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Unadvises every sink and releases the connection point, which returns the provider to
        /// the state that Init's comment describes. It also runs on the finalizer thread, so it
        /// throws nothing.
        /// </summary>
        ~_IRxDecoderEvents_EventProvider()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint != null))
                {
                    foreach (_IRxDecoderEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Chances to dispose all the managed and un-managed objects.
        /// </summary>
        public void Dispose()
        {
            // Finalize is protected, so it is reached through reflection. SuppressFinalize follows
            // so the GC does not run it a second time.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
