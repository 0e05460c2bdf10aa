/*
 * Checks through the decoder's public events and Report that each handler receives exactly its own
 * callbacks, that removing handlers unadvises their sinks one at a time, and that the provider
 * drops its connection point after the last removal or on Dispose. Connection point state is read
 * by reflection from private fields, and SinkCount gives the number of advised sinks.
 */
namespace ZenneRa.Tests {
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using Xunit;
    
    /// <summary>
    /// The decoder's callbacks, through the event provider and sink helper, against the stand-in
    /// for the native decoder. Each test disposes the decoder, as the runtime does when a caller
    /// releases it: under Mono, a provider finalized after its connection point's wrapper aborts
    /// the process.
    /// </summary>
    public class RxDecoderEventsTests : IDisposable {
        
        /// <summary>
        /// xUnit builds a new instance per test, so every test starts with a fresh decoder and an
        /// empty received list, and it calls Dispose afterward.
        /// </summary>
        private readonly RxDecoderStandIn decoder = new RxDecoderStandIn();
        
        private readonly List<string> received = new List<string>();
        
        /// <summary>
        /// The provider's connection point: null while nothing is connected.
        /// </summary>
        private object ConnectionPoint() {
            // Reads private fields by name; if either is renamed, GetField returns null and the
            // following GetValue call throws.
            object provider = typeof(RxDecoderStandIn).GetField("provider", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this.decoder);
            return provider.GetType().GetField("m_ConnectionPoint", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(provider);
        }
        
        public void Dispose() {
            // In DisposeUnadvisesEverySink this runs after the test's own Dispose, so the decoder
            // is disposed twice there.
            this.decoder.Dispose();
        }
        
        private void ReportProgress() {
            // 1.25 and 3.5 are exact in binary, so the float handler's text reads "1.25 3.5 2"
            // with no rounding digits.
            this.decoder.Report(sink => sink.DecProgress(1.25f, 3.5f, 2));
        }
        
        [Fact]
        public void EachHandlerReceivesExactlyTheValuesReported() {
            this.decoder.UpdateEvents += (layer, start, end) => this.received.Add("UpdateEvents " + layer + " " + start + " " + end);
            this.decoder.DecProgress += (secs, length, status) => this.received.Add("DecProgress " + secs + " " + length + " " + status);
            this.decoder.WaveReady += (start, end) => this.received.Add("WaveReady " + start + " " + end);
            this.decoder.SegmentReady += (start, end) => this.received.Add("SegmentReady " + start + " " + end);
            
            this.decoder.Report(sink => sink.UpdateEvents(3, 0.125, 7.75));
            this.ReportProgress();
            this.decoder.Report(sink => sink.WaveReady(0.5, 2.25));
            this.decoder.Report(sink => sink.SegmentReady(4.5, 6.0625));
            
            // Exactly four entries, in report order: each Report reaches all four sinks, but only
            // the sink carrying the matching delegate adds a line. 6.0625 is 6 plus 1/16, so it is
            // exact as a double.
            Assert.Equal(new[] { "UpdateEvents 3 0.125 7.75", "DecProgress 1.25 3.5 2", "WaveReady 0.5 2.25", "SegmentReady 4.5 6.0625" }, this.received);
        }
        
        [Fact]
        public void RemovingDetachesOnlyThatHandlerAndTheLastReleasesTheConnectionPoint() {
            _IRxDecoderEvents_DecProgressEventHandler first = (secs, length, status) => this.received.Add("first");
            _IRxDecoderEvents_DecProgressEventHandler second = (secs, length, status) => this.received.Add("second");
            this.decoder.DecProgress += first;
            this.decoder.DecProgress += second;
            // Captured while two handlers are connected, so the later checks can compare identity.
            object connectionPoint = this.ConnectionPoint();
            
            this.decoder.DecProgress -= first;
            this.ReportProgress();
            Assert.Equal(new[] { "second" }, this.received);
            Assert.Equal(1, this.decoder.SinkCount);
            // Removing one of two handlers keeps the same connection point.
            Assert.Same(connectionPoint, this.ConnectionPoint());
            
            this.decoder.DecProgress -= second;
            Assert.Equal(0, this.decoder.SinkCount);
            Assert.Null(this.ConnectionPoint());
            
            // Adding again after the release builds a new connection point, and the earlier
            // "second" entry stays in received ahead of "first".
            this.decoder.DecProgress += first;
            this.ReportProgress();
            Assert.Equal(new[] { "second", "first" }, this.received);
            Assert.NotNull(this.ConnectionPoint());
            Assert.NotSame(connectionPoint, this.ConnectionPoint());
        }
        
        [Fact]
        public void RemovingAHandlerThatWasNeverAddedChangesNothing() {
            _IRxDecoderEvents_DecProgressEventHandler added = (secs, length, status) => this.received.Add("added");
            _IRxDecoderEvents_DecProgressEventHandler neverAdded = (secs, length, status) => this.received.Add("never added");
            // Removing a handler while nothing is connected neither throws nor creates a
            // connection point.
            this.decoder.DecProgress -= neverAdded;
            Assert.Null(this.ConnectionPoint());
            
            this.decoder.DecProgress += added;
            // An unknown delegate is ignored while another is connected, and that handler's sink
            // stays advised.
            this.decoder.DecProgress -= neverAdded;
            this.ReportProgress();
            Assert.Equal(new[] { "added" }, this.received);
            Assert.Equal(1, this.decoder.SinkCount);
        }
        
        [Fact]
        public void DisposeUnadvisesEverySink() {
            this.decoder.DecProgress += (secs, length, status) => this.received.Add("DecProgress");
            this.decoder.WaveReady += (start, end) => this.received.Add("WaveReady");
            this.decoder.SegmentReady += (start, end) => this.received.Add("SegmentReady");
            
            // Dispose unadvises all three sinks, so the later Reports call nothing.
            this.decoder.Dispose();
            this.ReportProgress();
            this.decoder.Report(sink => sink.WaveReady(0.5, 2.25));
            Assert.Empty(this.received);
            Assert.Equal(0, this.decoder.SinkCount);
            Assert.Null(this.ConnectionPoint());
        }
    }
}
