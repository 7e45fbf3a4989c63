/*
 * Declares the managed bindings for a COM server's outgoing events: a dispatch-only sink interface
 * for buffered data changes, delegate types matching each callback signature, and hidden event
 * interfaces that tie each source interface to an event provider type, so .NET events map onto COM
 * connection points. LMXProxyServer joins ILMXProxyServer5 with the first event interface and
 * names LMXProxyServerClass as its coclass. The partial class declares the four events that
 * clients subscribe to.
 */
namespace Interop.MXAccess32
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Dispatch-only source interface; the server invokes its member by DispId 1, so that id must
    /// stay as declared for callbacks to arrive.
    /// </summary>
    [ComImport()]
    [Guid("C70A6FC4-09EF-4F31-8874-A049FEE87A95")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ILMXProxyServerEvents2
    {
        
        /// <summary>
        /// The runtime supplies the body of this method, so it has no managed implementation.
        /// Value, quality and timestamp arrive as VARIANTs, and pVars is a SAFEARRAY of
        /// MXSTATUS_PROXY records passed by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnBufferedDataChange([In()] int hLMXServerHandle, [In()] int phItemHandle, [In()] MxDataType dtDataType, [In()] [MarshalAs(UnmanagedType.Struct)] object pvItemValue, [In()] [MarshalAs(UnmanagedType.Struct)] object pwItemQuality, [In()] [MarshalAs(UnmanagedType.Struct)] object pftItemTimeStamp, [In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)] ref MXSTATUS_PROXY[] pVars);
    }
    
    [ComVisible(false)]
    public delegate void _ILMXProxyServerEvents_OnWriteCompleteEventHandler([In()] int hLMXServerHandle, [In()] int phItemHandle, [In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)] ref MXSTATUS_PROXY[] pVars);
    
    [ComVisible(false)]
    public delegate void _ILMXProxyServerEvents_OperationCompleteEventHandler([In()] int hLMXServerHandle, [In()] int phItemHandle, [In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)] ref MXSTATUS_PROXY[] pVars);
    
    /// <summary>
    /// Quality is a plain int here, while the buffered handler receives it as an object.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ILMXProxyServerEvents_OnDataChangeEventHandler([In()] int hLMXServerHandle, [In()] int phItemHandle, [In()] [MarshalAs(UnmanagedType.Struct)] object pvItemValue, [In()] int pwItemQuality, [In()] [MarshalAs(UnmanagedType.Struct)] object pftItemTimeStamp, [In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)] ref MXSTATUS_PROXY[] pVars);
    
    [ComVisible(false)]
    public delegate void _ILMXProxyServerEvents2_OnBufferedDataChangeEventHandler([In()] int hLMXServerHandle, [In()] int phItemHandle, [In()] MxDataType dtDataType, [In()] [MarshalAs(UnmanagedType.Struct)] object pvItemValue, [In()] [MarshalAs(UnmanagedType.Struct)] object pwItemQuality, [In()] [MarshalAs(UnmanagedType.Struct)] object pftItemTimeStamp, [In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)] ref MXSTATUS_PROXY[] pVars);
    
    /// <summary>
    /// The provider type named here attaches subscribers of these three events to the server's
    /// connection point for _ILMXProxyServerEvents.
    /// </summary>
    [ComVisible(false)]
    [ComEventInterface(typeof(_ILMXProxyServerEvents), typeof(_ILMXProxyServerEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ILMXProxyServerEvents_Event
    {
        
        event _ILMXProxyServerEvents_OnDataChangeEventHandler OnDataChange;
        
        event _ILMXProxyServerEvents_OnWriteCompleteEventHandler OnWriteComplete;
        
        event _ILMXProxyServerEvents_OperationCompleteEventHandler OperationComplete;
    }
    
    [ComVisible(false)]
    [ComEventInterface(typeof(_ILMXProxyServerEvents2), typeof(_ILMXProxyServerEvents2_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ILMXProxyServerEvents2_Event
    {
        
        event _ILMXProxyServerEvents2_OnBufferedDataChangeEventHandler OnBufferedDataChange;
    }
    
    /// <summary>
    /// With CoClass, new LMXProxyServer() creates LMXProxyServerClass. Only the first event
    /// interface is inherited, so OnBufferedDataChange is reached through the class or
    /// _ILMXProxyServerEvents2_Event.
    /// </summary>
    [ComImport()]
    [Guid("ECEFF506-A752-46E3-9E31-0A8E257C9926")]
    [CoClass(typeof(LMXProxyServerClass))]
    public interface LMXProxyServer : ILMXProxyServer5, _ILMXProxyServerEvents_Event
    {
    }
    
    public partial class LMXProxyServerClass
    {
        
        /// <summary>
        /// These events are extern, so their add and remove accessors have no managed body here.
        /// </summary>
        public virtual extern event _ILMXProxyServerEvents_OnDataChangeEventHandler OnDataChange;
        
        public virtual extern event _ILMXProxyServerEvents_OnWriteCompleteEventHandler OnWriteComplete;
        
        public virtual extern event _ILMXProxyServerEvents_OperationCompleteEventHandler OperationComplete;
        
        /// <summary>
        /// This is the only event from the second source interface, and it adds the item's
        /// MxDataType to the usual arguments.
        /// </summary>
        public virtual extern event _ILMXProxyServerEvents2_OnBufferedDataChangeEventHandler OnBufferedDataChange;
    }
}
