/*
 * Declares the managed bindings for a native COM decoder, so .NET code can create it, call it
 * through IDispatch and receive its callbacks. Constructing RxDecoder or RxDecoderClass starts the
 * native object from the class GUID. Each call then goes through the runtime to the DispId on the
 * method, and TControl, Event and AnaPar cross the boundary as packed sequential records. Results
 * come back through ref parameters or, for the three buffer properties, as raw pointers. Callbacks
 * flow the other way: the object fires _IRxDecoderEvents by DispId, and the event provider named
 * on _IRxDecoderEvents_Event turns those calls into invocations of the four delegate types.
 */
namespace ZenneRa {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Dispatch-only interface of the native decoder: calls go by DispId, so each member carries
    /// the DispId, the parameter attributes and the SpecialName of its twin in RxDecoderClass. The
    /// native IID is not in these sources; this Guid is a new one, not the type library's.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("395355C3-E787-4881-A976-928A4C984D84")]
    public interface IRxDecoder {
        
        /// <summary>
        /// The members are not in DispId order, since 20 to 30 follow 56. For a dispatch interface
        /// the DispId, not the position, picks the native method, so reordering is harmless but
        /// changing a number is not.
        /// </summary>
        [DispId(1)]
        void Initialize();
        
        [DispId(2)]
        void Decode();
        
        /// <summary>
        /// All seven arguments are ref, so the caller passes initialized variables that the native
        /// side may overwrite. Only pVal has no counterpart among Event's fields.
        /// </summary>
        [DispId(16)]
        void GetEventProperties(ref int pVal, ref double songPosition, ref int track, ref int key, ref int Length, ref int usage, ref float detVolume);
        
        /// <summary>
        /// The positions here are doubles, the same type as Event.songPosition and as the positions
        /// the callbacks report.
        /// </summary>
        [DispId(18)]
        void EnableEvents(int useIt, int track, double startPosition, double endPosition);
        
        /// <summary>
        /// TControl goes by value, so the decoder receives a copy of the 40-byte record and the
        /// caller's variable cannot change.
        /// </summary>
        [DispId(32)]
        void SetTControl(ZenneRa.TControl c);
        
        /// <summary>
        /// ev goes by value here, so the caller's own Event variable keeps its values whatever the
        /// call does; GetEvent below is the by-ref form.
        /// </summary>
        [DispId(34)]
        void GetNext(ZenneRa.Event ev);
        
        /// <summary>
        /// By ref, the native side can write into the caller's Event.
        /// </summary>
        [DispId(36)]
        void GetEvent(ref ZenneRa.Event ev);
        
        /// <summary>
        /// This is the getter of the dispatch property with DispId 37, and SpecialName marks it as
        /// an accessor. It yields an IntPtr rather than an Event, so the caller reads the memory
        /// itself, for example with Marshal.PtrToStructure&lt;Event&gt;. An Event read there spans
        /// 28 bytes.
        /// </summary>
        [DispId(37)]
        [SpecialName]
        IntPtr get_EventBuffer();
        
        /// <summary>
        /// This setter shares DispId 37 with the getter. [In] ref hands the native side one Event
        /// to read, marked as input only.
        /// </summary>
        [DispId(37)]
        [SpecialName]
        void set_EventBuffer([In] ref ZenneRa.Event pVal);
        
        /// <summary>
        /// The count returns through num. C# requires the variable to be assigned before it is
        /// passed by ref.
        /// </summary>
        [DispId(38)]
        void GetNumEvents(ref int num);
        
        /// <summary>
        /// Same accessor pattern as EventBuffer, at DispId 39.
        /// </summary>
        [DispId(39)]
        [SpecialName]
        IntPtr get_EventBufferD();
        
        /// <summary>
        /// The record passed here is a single 8-byte double rather than an Event.
        /// </summary>
        [DispId(39)]
        [SpecialName]
        void set_EventBufferD([In] ref double pVal);
        
        /// <summary>
        /// Targets are addressed by the same track and key integers that Event carries. val is a
        /// 4-byte float like Event.detVolume.
        /// </summary>
        [DispId(40)]
        void SetDetVolumeLimit(int track, int key, float val);
        
        [DispId(41)]
        void SetVolume(int track, int key, float val);
        
        [DispId(42)]
        void DecodeSegmentS();
        
        /// <summary>
        /// The argument order is start, loop, loopStart, loopEnd. A dispatch call matches arguments
        /// by position, so swapping the two trailing doubles would silently change their meaning.
        /// </summary>
        [DispId(43)]
        void SetPlayback(double start, int loop, double loopStart, double loopEnd);
        
        /// <summary>
        /// ap is by ref so the decoder can fill the caller's AnaPar. SetAnaPar at DispId 28 takes
        /// the record by value instead.
        /// </summary>
        [DispId(44)]
        void GetAnaPar(ref ZenneRa.AnaPar ap);
        
        /// <summary>
        /// The runtime copies fileName into a BSTR for the call and frees it afterwards. A null
        /// string crosses as a null BSTR.
        /// </summary>
        [DispId(49)]
        void ReadTransferEvents([MarshalAs(UnmanagedType.BStr)] string fileName);
        
        [DispId(50)]
        void DetailAnalysis(int trackID, double startPosition, double endPosition, int timing, int activePos);
        
        [DispId(51)]
        void SaveRoxFile([MarshalAs(UnmanagedType.BStr)] string fileName, int modus);
        
        [DispId(52)]
        void SetupProcess(int trackID);
        
        [DispId(53)]
        void AttachNode(int trackID, int Type, int layer, int Node, int @out, ref int NodeID);
        
        [DispId(54)]
        void SetNodeProperty(int NodeID, int propID, double val);
        
        [DispId(55)]
        void ConnectNodes(int NIDfrom, int NIDto);
        
        [DispId(56)]
        void DeleteProcess(int trackID);
        
        [DispId(20)]
        void SelectAllEvents(int useIt);
        
        [DispId(21)]
        void CreateWaveFile(double startPosition, double endPosition);
        
        /// <summary>
        /// IsValid comes back as an int, not a bool.
        /// </summary>
        [DispId(23)]
        void SelectFromPosition(double songPosition, ref int IsValid);
        
        [DispId(26)]
        void Reset(int mode);
        
        [DispId(27)]
        void GetExtEventProperties(ref float detVolume);
        
        [DispId(28)]
        void SetAnaPar(ZenneRa.AnaPar ap);
        
        /// <summary>
        /// This is the getter of the DispId 29 property and, like the other buffer getters, returns
        /// a raw pointer.
        /// </summary>
        [DispId(29)]
        [SpecialName]
        IntPtr get_OutBuffer();
        
        /// <summary>
        /// The setter's record is one 16-bit short, 2 bytes.
        /// </summary>
        [DispId(29)]
        [SpecialName]
        void set_OutBuffer([In] ref short pVal);
        
        [DispId(30)]
        void DecodeSegment();
    }
    
    /// <summary>
    /// Coclass interface: <c>new RxDecoder()</c> creates an RxDecoderClass, which carries both the
    /// decoder's calls and its events.
    /// </summary>
    [ComImport()]
    [Guid("395355C3-E787-4881-A976-928A4C984D84")]
    [CoClass(typeof(RxDecoderClass))]
    public interface RxDecoder : IRxDecoder, _IRxDecoderEvents_Event {
    }
    
    /// <summary>
    /// The class GUID is the CLSID the runtime hands to COM when RxDecoderClass, or the RxDecoder
    /// interface through CoClass, is constructed. ClassInterfaceType.None means no class interface
    /// is generated, so calls reach the object through IRxDecoder. ComSourceInterfaces lists
    /// _IRxDecoderEvents in a string ended by two null characters, and FCanCreate marks the class
    /// as creatable.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("ZenneRa._IRxDecoderEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3E33E934-2061-44E2-A1B0-68EDFECDC2F8")]
    [ComImport()]
    public class RxDecoderClass : IRxDecoder, RxDecoder, _IRxDecoderEvents_Event {
        
        /// <summary>
        /// None of these extern methods has a managed body. InternalCall with
        /// MethodCodeType.Runtime tells the runtime to supply one, which forwards the call to the
        /// COM object through the interface member it implements.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Initialize();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Decode();
        
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetEventProperties(ref int pVal, ref double songPosition, ref int track, ref int key, ref int Length, ref int usage, ref float detVolume);
        
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void EnableEvents(int useIt, int track, double startPosition, double endPosition);
        
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetTControl(ZenneRa.TControl c);
        
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetNext(ZenneRa.Event ev);
        
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetEvent(ref ZenneRa.Event ev);
        
        /// <summary>
        /// The getter and setter pairs in this class must keep the DispId and SpecialName of their
        /// interface twins, or the dispatch lookup no longer lines up.
        /// </summary>
        [DispId(37)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IntPtr get_EventBuffer();
        
        [DispId(37)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_EventBuffer([In] ref ZenneRa.Event pVal);
        
        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetNumEvents(ref int num);
        
        [DispId(39)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IntPtr get_EventBufferD();
        
        [DispId(39)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_EventBufferD([In] ref double pVal);
        
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetDetVolumeLimit(int track, int key, float val);
        
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetVolume(int track, int key, float val);
        
        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DecodeSegmentS();
        
        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetPlayback(double start, int loop, double loopStart, double loopEnd);
        
        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetAnaPar(ref ZenneRa.AnaPar ap);
        
        [DispId(49)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReadTransferEvents([MarshalAs(UnmanagedType.BStr)] string fileName);
        
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DetailAnalysis(int trackID, double startPosition, double endPosition, int timing, int activePos);
        
        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveRoxFile([MarshalAs(UnmanagedType.BStr)] string fileName, int modus);
        
        [DispId(52)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetupProcess(int trackID);
        
        [DispId(53)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AttachNode(int trackID, int Type, int layer, int Node, int @out, ref int NodeID);
        
        [DispId(54)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetNodeProperty(int NodeID, int propID, double val);
        
        [DispId(55)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ConnectNodes(int NIDfrom, int NIDto);
        
        [DispId(56)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DeleteProcess(int trackID);
        
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SelectAllEvents(int useIt);
        
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CreateWaveFile(double startPosition, double endPosition);
        
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SelectFromPosition(double songPosition, ref int IsValid);
        
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Reset(int mode);
        
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetExtEventProperties(ref float detVolume);
        
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetAnaPar(ZenneRa.AnaPar ap);
        
        [DispId(29)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IntPtr get_OutBuffer();
        
        [DispId(29)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_OutBuffer([In] ref short pVal);
        
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DecodeSegment();
        
        /// <summary>
        /// These events hold no managed storage in the class. Adding or removing a handler is
        /// routed by the runtime to the event provider declared on _IRxDecoderEvents_Event.
        /// </summary>
        public virtual extern event _IRxDecoderEvents_UpdateEventsEventHandler UpdateEvents;
        
        public virtual extern event _IRxDecoderEvents_DecProgressEventHandler DecProgress;
        
        public virtual extern event _IRxDecoderEvents_WaveReadyEventHandler WaveReady;
        
        public virtual extern event _IRxDecoderEvents_SegmentReadyEventHandler SegmentReady;
    }
    
    /// <summary>
    /// Ten 4-byte fields with Pack=4 make a 40-byte record with no padding: Type sits at offset 0,
    /// Gain1 at 4, and so on up to Pbf at 36. Moving, adding or retyping a field shifts every later
    /// offset the native side reads. The Guid identifies this record type to COM when it is passed.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("893EDA95-FE20-4D95-8666-A6BE526715DE")]
    public struct TControl {
        
        /// <summary>
        /// The explicit I4 and R4 tags fix each field as a 4-byte integer or float, the same as its
        /// C# type.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int Type;
        
        [MarshalAs(UnmanagedType.R4)]
        public float Gain1;
        
        [MarshalAs(UnmanagedType.R4)]
        public float Gain2;
        
        [MarshalAs(UnmanagedType.R4)]
        public float GainP;
        
        [MarshalAs(UnmanagedType.R4)]
        public float Slope;
        
        [MarshalAs(UnmanagedType.R4)]
        public float GainT;
        
        [MarshalAs(UnmanagedType.R4)]
        public float SlopeT;
        
        /// <summary>
        /// Boost is the one int among the floats after Type, so it must stay I4 at offset 28.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int Boost;
        
        [MarshalAs(UnmanagedType.R4)]
        public float GainM;
        
        [MarshalAs(UnmanagedType.R4)]
        public float Pbf;
    }
    
    /// <summary>
    /// One detected note event, as GetEvent, GetNext and EventBuffer pass it. The fields are the
    /// values that GetEventProperties returns for one event, in the same order and with the same
    /// types.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct Event {
        
        /// <summary>
        /// With Pack=4 the offsets are songPosition 0, track 8, key 12, Length 16, usage 20 and
        /// detVolume 24, for a total of 28 bytes. Pack=4 caps the double's alignment at 4, so the
        /// size is not rounded up to 32.
        /// </summary>
        [MarshalAs(UnmanagedType.R8)]
        public double songPosition;
        
        [MarshalAs(UnmanagedType.I4)]
        public int track;
        
        [MarshalAs(UnmanagedType.I4)]
        public int key;
        
        [MarshalAs(UnmanagedType.I4)]
        public int Length;
        
        [MarshalAs(UnmanagedType.I4)]
        public int usage;
        
        [MarshalAs(UnmanagedType.R4)]
        public float detVolume;
    }
    
    /// <summary>
    /// Analysis parameters for GetAnaPar and SetAnaPar. Nothing in these sources names its fields:
    /// they come from the native type library.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct AnaPar {
    }
    
    /// <summary>
    /// The decoder calls into this interface on each subscriber, choosing the callback by DispId 1
    /// to 4. Its GUID is the IID by which the connection point is located.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("0E251D0B-88CE-4F75-8E00-527CFC0E0F4A")]
    public interface _IRxDecoderEvents {
        
        /// <summary>
        /// UpdateEvents reports a layer as int and a range as two 8-byte doubles, matching the
        /// double positions used in IRxDecoder calls.
        /// </summary>
        [DispId(1)]
        [PreserveSig]
        void UpdateEvents(
                        [In()] int layer, 
                        [MarshalAs(UnmanagedType.R8)] double startPosition, 
                        [MarshalAs(UnmanagedType.R8)] double endPosition);
        
        /// <summary>
        /// DecProgress carries Secs and Length as 4-byte floats, unlike the double positions of the
        /// other callbacks, followed by an int Status.
        /// </summary>
        [DispId(2)]
        [PreserveSig]
        void DecProgress(
                        [In()] [MarshalAs(UnmanagedType.R4)] float Secs, 
                        [MarshalAs(UnmanagedType.R4)] float Length, 
                        int Status);
        
        /// <summary>
        /// WaveReady and SegmentReady have the same two-double shape but separate DispIds, 3 and 4,
        /// so each reaches its own event.
        /// </summary>
        [DispId(3)]
        [PreserveSig]
        void WaveReady(
                        [In()] [MarshalAs(UnmanagedType.R8)] double startPosition, 
                        [MarshalAs(UnmanagedType.R8)] double endPosition);
        
        [DispId(4)]
        [PreserveSig]
        void SegmentReady(
                        [In()] [MarshalAs(UnmanagedType.R8)] double startPosition, 
                        [MarshalAs(UnmanagedType.R8)] double endPosition);
    }
    
    /// <summary>
    /// One delegate per callback, with parameter lists matching _IRxDecoderEvents exactly. The
    /// event interface implemented by RxDecoderClass uses them to hook managed handlers. Not
    /// COM-visible, so they are not exported back to COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRxDecoderEvents_UpdateEventsEventHandler([In()] int layer, double startPosition, double endPosition);
    
    /// <summary>
    /// A handler must take float, float and int in this order to match DecProgress at DispId 2.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRxDecoderEvents_DecProgressEventHandler([In()] float Secs, float Length, int Status);
    
    /// <summary>
    /// This delegate and the SegmentReady delegate have identical parameter lists but are distinct
    /// types. One method taking (double, double) can hook both through method group conversion, but
    /// a single delegate instance cannot be passed to both.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IRxDecoderEvents_WaveReadyEventHandler([In()] double startPosition, double endPosition);
    
    [ComVisible(false)]
    public delegate void _IRxDecoderEvents_SegmentReadyEventHandler([In()] double startPosition, double endPosition);
    
    /// <summary>
    /// The decoder's callbacks as .NET events. The runtime hands each add and remove to the
    /// provider that ComEventInterface names, which connects to the native event source.
    /// </summary>
    [ComEventInterface(typeof(_IRxDecoderEvents), typeof(_IRxDecoderEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IRxDecoderEvents_Event {
        
        /// <summary>
        /// The event names mirror the callback method names of _IRxDecoderEvents, and
        /// RxDecoderClass declares the same four events.
        /// </summary>
        event _IRxDecoderEvents_UpdateEventsEventHandler UpdateEvents;
        
        event _IRxDecoderEvents_DecProgressEventHandler DecProgress;
        
        event _IRxDecoderEvents_WaveReadyEventHandler WaveReady;
        
        event _IRxDecoderEvents_SegmentReadyEventHandler SegmentReady;
    }
}
