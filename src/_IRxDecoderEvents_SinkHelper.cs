#pragma warning disable 1591

namespace ZenneRa
{
    
    /// <summary>
    ///The _IRxDecoderEvents_SinkHelper is the sink that the native decoder calls back on. The
    ///event provider advises one per handler and sets only that handler's delegate
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IRxDecoderEvents_SinkHelper : _IRxDecoderEvents
    {
        /// <summary>
        /// The cookie that Advise returned for this sink, which Unadvise takes back.
        /// </summary>
        public int m_dwCookie;
        public _IRxDecoderEvents_UpdateEventsEventHandler m_UpdateEventsDelegate;
        public _IRxDecoderEvents_DecProgressEventHandler m_DecProgressDelegate;
        public _IRxDecoderEvents_WaveReadyEventHandler m_WaveReadyDelegate;
        public _IRxDecoderEvents_SegmentReadyEventHandler m_SegmentReadyDelegate;
        
        public void UpdateEvents(int layer, double startPosition, double endPosition)
        {
            if ((this.m_UpdateEventsDelegate != null))
            {
                this.m_UpdateEventsDelegate(layer, startPosition, endPosition);
            }
        }
        public void DecProgress(float Secs, float Length, int Status)
        {
            if ((this.m_DecProgressDelegate != null))
            {
                this.m_DecProgressDelegate(Secs, Length, Status);
            }
        }
        public void WaveReady(double startPosition, double endPosition)
        {
            if ((this.m_WaveReadyDelegate != null))
            {
                this.m_WaveReadyDelegate(startPosition, endPosition);
            }
        }
        public void SegmentReady(double startPosition, double endPosition)
        {
            if ((this.m_SegmentReadyDelegate != null))
            {
                this.m_SegmentReadyDelegate(startPosition, endPosition);
            }
        }
    }
}
