// Stand-in, not the product: a plain replacement for the native ZenneRa RxDecoder COM object and
// for the runtime's hookup of its events, because this machine has no COM. It decodes nothing; it
// calls back the sinks advised on its connection point with whatever a caller reports.
namespace ZenneRa {
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Hooks its events up the way the runtime does for RxDecoderClass: each add and remove goes
    /// to the provider that ComEventInterface names, created with this object as its connection
    /// point container.
    /// </summary>
    public class RxDecoderStandIn : _IRxDecoderEvents_Event, UCOMIConnectionPointContainer, IDisposable {
        
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        
        private readonly ConnectionPoint connectionPoint = new ConnectionPoint();
        
        private readonly _IRxDecoderEvents_Event provider;
        
        public RxDecoderStandIn() {
            ComEventInterfaceAttribute eventInterface = (ComEventInterfaceAttribute)typeof(_IRxDecoderEvents_Event).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
            this.provider = (_IRxDecoderEvents_Event)Activator.CreateInstance(eventInterface.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
        }
        
        /// <summary>
        /// The number of sinks advised on the connection point.
        /// </summary>
        public int SinkCount {
            get { return this.connectionPoint.sinks.Count; }
        }
        
        /// <summary>
        /// Calls back every advised sink, as the native decoder does when it has something to
        /// report.
        /// </summary>
        public void Report(Action<_IRxDecoderEvents> callback) {
            foreach (_IRxDecoderEvents sink in new List<_IRxDecoderEvents>(this.connectionPoint.sinks.Values)) {
                callback(sink);
            }
        }
        
        public event _IRxDecoderEvents_UpdateEventsEventHandler UpdateEvents {
            add { this.provider.UpdateEvents += value; }
            remove { this.provider.UpdateEvents -= value; }
        }
        
        public event _IRxDecoderEvents_DecProgressEventHandler DecProgress {
            add { this.provider.DecProgress += value; }
            remove { this.provider.DecProgress -= value; }
        }
        
        public event _IRxDecoderEvents_WaveReadyEventHandler WaveReady {
            add { this.provider.WaveReady += value; }
            remove { this.provider.WaveReady -= value; }
        }
        
        public event _IRxDecoderEvents_SegmentReadyEventHandler SegmentReady {
            add { this.provider.SegmentReady += value; }
            remove { this.provider.SegmentReady -= value; }
        }
        
        /// <summary>
        /// Disposes the provider, as the runtime does when the wrapper is released.
        /// </summary>
        public void Dispose() {
            ((IDisposable)this.provider).Dispose();
        }
        
        /// <summary>
        /// Hands out the connection point as a runtime-callable wrapper, as the native object's
        /// does, so that Marshal.ReleaseComObject works on it.
        /// </summary>
        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP) {
            if (riid != typeof(_IRxDecoderEvents).GUID) {
                throw new COMException("No connection point for this interface.", CONNECT_E_NOCONNECTION);
            }
            IntPtr unknown = Marshal.GetIUnknownForObject(this.connectionPoint);
            try {
                ppCP = (UCOMIConnectionPoint)Marshal.GetTypedObjectForIUnknown(unknown, typeof(ConnectionPointWrapper));
            }
            finally {
                Marshal.Release(unknown);
            }
        }
        
        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum) {
            throw new NotImplementedException();
        }
        
        /// <summary>
        /// Keeps the advised sinks by cookie.
        /// </summary>
        private class ConnectionPoint : UCOMIConnectionPoint {
            
            internal readonly Dictionary<int, _IRxDecoderEvents> sinks = new Dictionary<int, _IRxDecoderEvents>();
            
            private int lastCookie;
            
            public void Advise(object pUnkSink, out int pdwCookie) {
                pdwCookie = ++this.lastCookie;
                this.sinks.Add(pdwCookie, (_IRxDecoderEvents)pUnkSink);
            }
            
            public void Unadvise(int dwCookie) {
                if (!this.sinks.Remove(dwCookie)) {
                    throw new COMException("No sink is advised with this cookie.", CONNECT_E_NOCONNECTION);
                }
            }
            
            public void GetConnectionInterface(out Guid pIID) {
                throw new NotImplementedException();
            }
            
            public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC) {
                throw new NotImplementedException();
            }
            
            public void EnumConnections(out UCOMIEnumConnections ppEnum) {
                throw new NotImplementedException();
            }
        }
        
        /// <summary>
        /// The class of the runtime-callable wrapper around the connection point.
        /// </summary>
        [ComImport()]
        [Guid("ED5E0DE9-D0FC-4C65-979B-5CB8BC77359A")]
        private class ConnectionPointWrapper {
        }
    }
}
