/*
 * Forwards adding and removing a handler on each of the four _IRxDecoderEvents_Event events to
 * this class's matching add_ or remove_ method, passing the delegate on unchanged.
 */
#pragma warning disable 1591

namespace ZenneRa
{
    
    /// <summary>
    ///The events of _IRxDecoderEvents_Event, each handed to the add_ and remove_ methods of the
    ///other part of this class
    /// </summary>
    internal sealed partial class _IRxDecoderEvents_EventProvider
    {
        /// <summary>
        /// Implemented explicitly, so these events are reachable only through an
        /// _IRxDecoderEvents_Event reference, which is how RxDecoderStandIn holds the provider and
        /// forwards its own events here.
        /// </summary>
        event _IRxDecoderEvents_UpdateEventsEventHandler _IRxDecoderEvents_Event.UpdateEvents
        {
            add
            {
                this.add_UpdateEvents(value);
            }
            remove
            {
                this.remove_UpdateEvents(value);
            }
        }
        event _IRxDecoderEvents_DecProgressEventHandler _IRxDecoderEvents_Event.DecProgress
        {
            add
            {
                this.add_DecProgress(value);
            }
            remove
            {
                this.remove_DecProgress(value);
            }
        }
        event _IRxDecoderEvents_WaveReadyEventHandler _IRxDecoderEvents_Event.WaveReady
        {
            add
            {
                this.add_WaveReady(value);
            }
            remove
            {
                this.remove_WaveReady(value);
            }
        }
        event _IRxDecoderEvents_SegmentReadyEventHandler _IRxDecoderEvents_Event.SegmentReady
        {
            add
            {
                this.add_SegmentReady(value);
            }
            remove
            {
                this.remove_SegmentReady(value);
            }
        }
    }
}
