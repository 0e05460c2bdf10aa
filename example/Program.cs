/*
 * Adds a handler to each decoder event, reports once per event, then removes the progress handler
 * and disposes, printing how many sinks stay advised. The output shows which handlers each step
 * still reaches.
 */
namespace ZenneRa.Example {
    using System;
    
    /// <summary>
    /// Subscribes a handler to each of the decoder's four events, lets the stand-in report as the
    /// native decoder does, and shows that a removed handler no longer fires.
    /// </summary>
    public static class Program {
        
        public static void Main() {
            RxDecoderStandIn decoder = new RxDecoderStandIn();
            // Kept in a variable so the later removal passes this same delegate; a second,
            // identical lambda would not match it.
            _IRxDecoderEvents_DecProgressEventHandler onProgress = (secs, length, status) => Console.WriteLine("DecProgress: {0} of {1} s, status {2}", secs, length, status);
            decoder.DecProgress += onProgress;
            decoder.SegmentReady += (start, end) => Console.WriteLine("SegmentReady: {0} to {1}", start, end);
            decoder.UpdateEvents += (layer, start, end) => Console.WriteLine("UpdateEvents: layer {0}, {1} to {2}", layer, start, end);
            decoder.WaveReady += (start, end) => Console.WriteLine("WaveReady: {0} to {1}", start, end);
            
            // Report calls all four advised sinks, but each sink holds only its own handler's
            // delegate, so each call prints one line.
            decoder.Report(sink => sink.DecProgress(1.5f, 4f, 1));
            decoder.Report(sink => sink.SegmentReady(0.0, 1.5));
            decoder.Report(sink => sink.UpdateEvents(2, 0.0, 1.5));
            decoder.Report(sink => sink.WaveReady(0.0, 1.5));
            
            decoder.DecProgress -= onProgress;
            Console.WriteLine("DecProgress handler removed; reporting progress again:");
            // Prints nothing: the progress handler's sink was unadvised by the removal above.
            decoder.Report(sink => sink.DecProgress(3f, 4f, 2));
            // Prints 3, because the update, segment and wave sinks remain.
            Console.WriteLine("{0} handlers still connected", decoder.SinkCount);
            
            decoder.Dispose();
            Console.WriteLine("Disposed: {0} handlers connected", decoder.SinkCount);
        }
    }
}
