/*
 * Declares the managed side of a COM automation server so .NET code can call it and receive its
 * callbacks. Two dual interfaces describe the calls. The second repeats every member of the first,
 * in the same order and with the same DispIds, and then adds two more. A creatable class exposes
 * the same eighteen members and forwards each to the COM object the runtime creates from its
 * CLSID. Register returns an int, and AddItem, AddItem2 and AddBufferedItem return ints; most
 * other members take an hLMXServerHandle and an hItem int. The event dispinterface passes that
 * same pair of ints into its callbacks, along with arrays of status records laid out by the
 * structs and enums here.
 */
namespace Interop.MXAccess32
{
    /// <summary>
    /// This is a dual COM interface. With no InterfaceType attribute, the runtime treats a
    /// ComImport interface as dual, so calls go through the vtable. The runtime does not merge a
    /// base COM interface's slots into a derived one, so the members below must keep this exact
    /// order. Moving, adding or removing one shifts every later slot, and calls then land on the
    /// wrong native method. In C#, these declarations hide the same-named inherited members, and a
    /// call through an ILMXProxyServer4 reference binds to them.
    /// </summary>
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.TypeLibType((System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)), System.Runtime.InteropServices.Guid("9DC0D5C1-9371-4E84-86F8-7091D316A66C")]
    public interface ILMXProxyServer4 : Interop.MXAccess32.ILMXProxyServer3
    {
        
        /// <summary>
        /// The string is copied into a BSTR for the call. Without PreserveSig, the native HRESULT
        /// is checked: a failure is thrown as a COMException, and on success the native retval
        /// comes back as the int result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743808)]
        int Register([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pClientName);
        
        /// <summary>
        /// This takes only the server handle and returns nothing. A failing HRESULT surfaces as a
        /// COMException, so teardown code that calls it in a finally block must expect this call
        /// itself to throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        void Unregister([System.Runtime.InteropServices.In] int hLMXServerHandle);
        
        /// <summary>
        /// strItemDef is copied into a BSTR, and the native retval comes back as an int, which is
        /// the shape that RemoveItem, Advise, Write and the others take as hItem. A null string is
        /// passed as a null BSTR, and the native side decides what that means.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        int AddItem([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strItemDef);
        
        /// <summary>
        /// The server handle comes first and the item second. Both are plain ints, so a swapped
        /// pair compiles and is caught, if at all, only by the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        void RemoveItem([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem);
        
        /// <summary>
        /// Its two ints match the first two parameters of OnDataChange in the event interface,
        /// which lets a callback be paired with the item it concerns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        void Advise([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem);
        
        /// <summary>
        /// This takes the same argument pair as Advise under its own DispId. It is declared void,
        /// so the only failure a caller sees from the call itself is a thrown COMException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743813)]
        void UnAdvise([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem);
        
        /// <summary>
        /// pItemValue is marshaled as a VARIANT whose type follows the boxed .NET value: an int
        /// becomes VT_I4, a double VT_R8, a bool VT_BOOL, a string VT_BSTR and null VT_EMPTY.
        /// Passing 5 instead of 5.0 therefore sends an integer VARIANT, not a floating-point one.
        /// OnWriteComplete receives the same handle and item pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743814)]
        void Write([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pItemValue, [System.Runtime.InteropServices.In] int UserID);
        
        /// <summary>
        /// Unlike Write, the value comes last and the two user ints come before it, CurrentUserID
        /// then VerifierUserID. All four leading parameters are plain ints, so a reordered argument
        /// list still compiles and sends the wrong numbers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743815)]
        void WriteSecured([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem, [System.Runtime.InteropServices.In] int CurrentUserID, [System.Runtime.InteropServices.In] int VerifierUserID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pItemValue);
        
        /// <summary>
        /// Both strings are copied into BSTRs for the call, and the native retval comes back as an
        /// int. That int has the same type as the user id parameters of Write and WriteSecured,
        /// which is as far as the signatures tie them together.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743816)]
        int AuthenticateUser([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string VerifyUser, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string VerifyUserPsw);
        
        /// <summary>
        /// This member starts a DispId block of its own and is the only member in it. The id
        /// argument is passed as an ordinary BSTR, not as a System.Guid, so the caller must supply
        /// it already formatted as text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809344)]
        int ArchestrAUserToId([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserIdGuid);
        
        /// <summary>
        /// This is the same call as AddItem with a second BSTR, strItemCtxt, after the item
        /// definition. The two strings are marshaled independently, so one may be null while the
        /// other is not.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610874880)]
        int AddItem2([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strItemDef, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strItemCtxt);
        
        /// <summary>
        /// This adds pItemTime, also sent as a VARIANT. A System.DateTime becomes VT_DATE, while a
        /// long or a string would arrive as VT_I8 or VT_BSTR, so the .NET type chosen decides what
        /// the server sees. UserID stays last here, matching Write rather than WriteSecured.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610940416)]
        void Write2([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pItemValue, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pItemTime, [System.Runtime.InteropServices.In] int UserID);
        
        /// <summary>
        /// This keeps WriteSecured's order, with the user ids before the value, and appends
        /// pItemTime at the end. Converting a WriteSecured call therefore means adding the time as
        /// the final argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610940417)]
        void WriteSecured2([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem, [System.Runtime.InteropServices.In] int CurrentUserID, [System.Runtime.InteropServices.In] int VerifierUserID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pItemValue, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pItemTime);
        
        /// <summary>
        /// The server fills pMxStatus, and the runtime copies it back as an MxStatus. That struct
        /// has no Guid and travels as a plain pointer to its layout, unlike MXSTATUS_PROXY, which
        /// travels as a record inside the event arrays.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610940418)]
        void Suspend([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem, out Interop.MXAccess32.MxStatus pMxStatus);
        
        /// <summary>
        /// This has the same shape as Suspend. Because MxCategoryOk is 0, default(MxStatus) already
        /// reads as category Ok. Code that inspects a status it declared but never received back
        /// from a call therefore sees Ok rather than Unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610940419)]
        void Activate([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem, out Interop.MXAccess32.MxStatus pMxStatus);
        
        /// <summary>
        /// This takes the same argument pair as Advise but is a separate native entry with its own
        /// DispId. The two are not interchangeable at the COM level, even though their managed
        /// signatures match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610940420)]
        void AdviseSupervisory([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem);
    }
    
    /// <summary>
    /// The values cross COM as ints, so renumbering or inserting a member changes what every later
    /// name means to the native side. The members run contiguously from 0 to 17, with -1 below
    /// them.
    /// </summary>
    public enum MxDataType
    {
        
        /// <summary>
        /// This is the only negative member. An int outside -1..17 still casts to this enum without
        /// error, because C# enums are not validated.
        /// </summary>
        MxDataTypeUnknown = -1,
        
        /// <summary>
        /// This member is zero, so default(MxDataType) and an uninitialised field read as MxNoData
        /// rather than MxDataTypeUnknown.
        /// </summary>
        MxNoData = 0,
        
        MxBoolean = 1,
        
        MxInteger = 2,
        
        MxFloat = 3,
        
        MxDouble = 4,
        
        MxString = 5,
        
        MxTime = 6,
        
        MxElapsedTime = 7,
        
        MxReferenceType = 8,
        
        MxStatusType = 9,
        
        MxDataTypeEnum = 10,
        
        MxSecurityClassificationEnum = 11,
        
        MxDataQualityType = 12,
        
        MxQualifiedEnum = 13,
        
        MxQualifiedStruct = 14,
        
        MxInternationalizedString = 15,
        
        MxBigString = 16,
        
        /// <summary>
        /// This sits one above MxBigString. A range check such as value &gt;= MxNoData &amp;&amp;
        /// value &lt; MxDataTypeEND admits exactly the 17 values 0 through 16.
        /// </summary>
        MxDataTypeEND = 17,
    }
    
    /// <summary>
    /// This is the record type carried inside the SAFEARRAY of VT_RECORD in the event callbacks.
    /// The runtime finds the matching native record description through this Guid, so the Guid must
    /// not change. With Sequential layout and Pack=4, the fields sit at offsets 0, 4, 8 and 12: two
    /// bytes for success, two bytes of padding, two 4-byte enums, then detail. The size rounds up
    /// from 14 to 16 bytes.
    /// </summary>
    [System.Runtime.InteropServices.Guid("A162D9E4-9019-42F3-A087-79264007E542")]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct MXSTATUS_PROXY
    {
        
        /// <summary>
        /// This is a two-byte field at offset 0. Widening it to int would move every later field
        /// and break the match with the native record.
        /// </summary>
        public short success;
        
        /// <summary>
        /// The enum has an int underlying type, so it takes 4 bytes at offset 4, after the padding
        /// that follows success.
        /// </summary>
        public Interop.MXAccess32.MxStatusCategory category;
        
        /// <summary>
        /// This takes 4 bytes at offset 8, directly after category.
        /// </summary>
        public Interop.MXAccess32.MxStatusSource detectedBy;
        
        /// <summary>
        /// This is the last field, at offset 12. Two trailing padding bytes bring the struct to 16
        /// bytes under Pack=4.
        /// </summary>
        public short detail;
    }
    
    /// <summary>
    /// This has the same fields, order and packing as MXSTATUS_PROXY and is used for the out status
    /// of Suspend and Activate. It carries no Guid, so it cannot replace MXSTATUS_PROXY in the
    /// VT_RECORD arrays. The two are distinct types with no conversion between them.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct MxStatus
    {
        
        /// <summary>
        /// This mirrors MXSTATUS_PROXY.success. Keep the two structs' fields in step, since both
        /// describe the same 16-byte layout.
        /// </summary>
        public short success;
        
        public Interop.MXAccess32.MxStatusCategory category;
        
        public Interop.MXAccess32.MxStatusSource detectedBy;
        
        public short detail;
    }
    
    /// <summary>
    /// This is read from detectedBy in both status structs. The values cross as 4-byte ints, so
    /// they must keep their numbering.
    /// </summary>
    public enum MxStatusSource
    {
        
        /// <summary>
        /// This is the only negative value. default(MxStatusSource) is 0, which is
        /// MxSourceRequestingLmx, not this member.
        /// </summary>
        MxSourceUnknown = -1,
        
        MxSourceRequestingLmx = 0,
        
        MxSourceRespondingLmx = 1,
        
        MxSourceRequestingNmx = 2,
        
        MxSourceRespondingNmx = 3,
        
        MxSourceRequestingAutomationObject = 4,
        
        MxSourceRespondingAutomationObject = 5,
    }
    
    /// <summary>
    /// This is read from category. Values 2 through 8 are the members after Ok and Pending, so a
    /// test like category &gt;= MxCategoryWarning catches the warning and every error member but
    /// misses -1, MxStatusCategoryUnknown.
    /// </summary>
    public enum MxStatusCategory
    {
        
        MxStatusCategoryUnknown = -1,
        
        MxCategoryOk = 0,
        
        /// <summary>
        /// Value 1 sits between Ok and the warning and error members. A test that only checks
        /// category != MxCategoryOk therefore groups pending results with failures.
        /// </summary>
        MxCategoryPending = 1,
        
        MxCategoryWarning = 2,
        
        MxCategoryCommunicationError = 3,
        
        MxCategoryConfigurationError = 4,
        
        MxCategoryOperationalError = 5,
        
        MxCategorySecurityError = 6,
        
        MxCategorySoftwareError = 7,
        
        MxCategoryOtherError = 8,
    }

    /// <summary>
    /// This is a pure dispinterface: the server calls the sink through IDispatch::Invoke using the
    /// DispIds below. Member order does not matter here, but each DispId does, and renumbering one
    /// stops that callback from arriving. Because it is listed first in the class's
    /// ComSourceInterfaces, it is the class's default source interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport,
     System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable),
     System.Runtime.InteropServices.Guid("848299B6-DD61-4A0D-A304-3947A564B89C"),
     System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ILMXProxyServerEvents
    {
        
        /// <summary>
        /// PreserveSig keeps the declared void signature with no HRESULT translation. pvItemValue
        /// and pftItemTimeStamp arrive as VARIANTs converted to object, so their .NET types follow
        /// the VARIANT types the server sends. pwItemQuality is a plain int. pVars is a SAFEARRAY
        /// of VT_RECORD, which the marshaler converts into an MXSTATUS_PROXY array using that
        /// struct's Guid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(0x00000001)]
        void OnDataChange([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int phItemHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pvItemValue, [System.Runtime.InteropServices.In] int pwItemQuality, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pftItemTimeStamp, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_RECORD)] ref Interop.MXAccess32.MXSTATUS_PROXY[] pVars);

        /// <summary>
        /// This receives the same handle pair and status array as OnDataChange, without the value,
        /// quality and time, under DispId 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(0x00000002)]
        void OnWriteComplete([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int phItemHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_RECORD)] ref Interop.MXAccess32.MXSTATUS_PROXY[] pVars);

        /// <summary>
        /// The signature is identical to OnWriteComplete under DispId 3. Only the DispId tells the
        /// two callbacks apart at the COM level.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(0x00000003)]
        void OperationComplete([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int phItemHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_RECORD)] ref Interop.MXAccess32.MXSTATUS_PROXY[] pVars);
    }

    /// <summary>
    /// This repeats all sixteen members of ILMXProxyServer4 in the same order with the same
    /// DispIds, then appends two. The repetition keeps the inherited slots at the same vtable
    /// positions, so a vtable call through either interface reaches the same native method. New
    /// members belong only after the last one.
    /// </summary>
    [System.Runtime.InteropServices.ComImport,
     System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable),
     System.Runtime.InteropServices.Guid("ECEFF506-A752-46E3-9E31-0A8E257C9926")]
    public interface ILMXProxyServer5 : Interop.MXAccess32.ILMXProxyServer4
    {
        
        /// <summary>
        /// This has the same DispId as ILMXProxyServer4.Register, so a late-bound call by DispId
        /// reaches the same method whichever interface it is made through.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743808)]
        int Register([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pClientName);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        void Unregister([System.Runtime.InteropServices.In] int hLMXServerHandle);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        int AddItem([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strItemDef);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        void RemoveItem([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        void Advise([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743813)]
        void UnAdvise([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743814)]
        void Write([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pItemValue, [System.Runtime.InteropServices.In] int UserID);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743815)]
        void WriteSecured([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem, [System.Runtime.InteropServices.In] int CurrentUserID, [System.Runtime.InteropServices.In] int VerifierUserID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pItemValue);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743816)]
        int AuthenticateUser([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string VerifyUser, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string VerifyUserPsw);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809344)]
        int ArchestrAUserToId([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserIdGuid);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610874880)]
        int AddItem2([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strItemDef, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strItemCtxt);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610940416)]
        void Write2([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pItemValue, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pItemTime, [System.Runtime.InteropServices.In] int UserID);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610940417)]
        void WriteSecured2([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem, [System.Runtime.InteropServices.In] int CurrentUserID, [System.Runtime.InteropServices.In] int VerifierUserID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pItemValue, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pItemTime);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610940418)]
        void Suspend([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem, out Interop.MXAccess32.MxStatus pMxStatus);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610940419)]
        void Activate([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem, out Interop.MXAccess32.MxStatus pMxStatus);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610940420)]
        void AdviseSupervisory([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem);
        
        /// <summary>
        /// This has the same parameter list as AddItem2, two BSTRs after the server handle, but a
        /// different DispId and slot, so the native server receives it as a distinct call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1611005952)]
        int AddBufferedItem([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strItemDef, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strItemCtxt);
        
        /// <summary>
        /// This takes the server handle and one int. The unit of lUpdateInterval is defined on the
        /// native side, and the int is passed through as is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1611005953)]
        void SetBufferedUpdateInterval([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int lUpdateInterval);
    }
    
    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate), System.Runtime.InteropServices.Guid("C30B52F5-2CB5-4760-AF0A-3A344A7EB5DC"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.ComSourceInterfaces("Interop.MXAccess32._ILMXProxyServerEvents" +
        "\0Interop.MXAccess32._ILMXProxyServerEvents2\0\0")]
    public partial class LMXProxyServerClass : Interop.MXAccess32.ILMXProxyServer5, Interop.MXAccess32.LMXProxyServer, Interop.MXAccess32._ILMXProxyServerEvents_Event, Interop.MXAccess32._ILMXProxyServerEvents2_Event
    {
        
        /// <summary>
        /// Each member here is extern and virtual: the runtime supplies the body and forwards the
        /// call to the COM object created from the class's CLSID when the class is constructed. One
        /// public method implicitly satisfies the same-named member of both ILMXProxyServer5 and
        /// ILMXProxyServer4. The ComSourceInterfaces string names two event interfaces, separated
        /// by null characters and ended by a double null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743808)]
        public virtual extern int Register([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pClientName);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743809)]
        public virtual extern void Unregister([System.Runtime.InteropServices.In] int hLMXServerHandle);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743810)]
        public virtual extern int AddItem([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strItemDef);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        public virtual extern void RemoveItem([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        public virtual extern void Advise([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743813)]
        public virtual extern void UnAdvise([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem);
        
        /// <summary>
        /// The boxed value goes through the same VARIANT conversion as it does through the
        /// interface, so passing a float sends VT_R4 even where the server holds a double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743814)]
        public virtual extern void Write([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pItemValue, [System.Runtime.InteropServices.In] int UserID);
        
        /// <summary>
        /// The argument order matches ILMXProxyServer5.WriteSecured exactly. Any change there must
        /// be made here too, or the class stops implementing the interface member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743815)]
        public virtual extern void WriteSecured([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem, [System.Runtime.InteropServices.In] int CurrentUserID, [System.Runtime.InteropServices.In] int VerifierUserID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pItemValue);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743816)]
        public virtual extern int AuthenticateUser([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string VerifyUser, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string VerifyUserPsw);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809344)]
        public virtual extern int ArchestrAUserToId([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string UserIdGuid);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610874880)]
        public virtual extern int AddItem2([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strItemDef, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strItemCtxt);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610940416)]
        public virtual extern void Write2([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pItemValue, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pItemTime, [System.Runtime.InteropServices.In] int UserID);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610940417)]
        public virtual extern void WriteSecured2([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem, [System.Runtime.InteropServices.In] int CurrentUserID, [System.Runtime.InteropServices.In] int VerifierUserID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pItemValue, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pItemTime);
        
        /// <summary>
        /// For the out parameter, the caller passes a variable, which the marshaler fills from the
        /// 16-byte native struct.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610940418)]
        public virtual extern void Suspend([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem, out Interop.MXAccess32.MxStatus pMxStatus);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610940419)]
        public virtual extern void Activate([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem, out Interop.MXAccess32.MxStatus pMxStatus);
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610940420)]
        public virtual extern void AdviseSupervisory([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int hItem);
        
        /// <summary>
        /// This is declared alongside SetBufferedUpdateInterval at the end, matching their order at
        /// the end of ILMXProxyServer5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1611005952)]
        public virtual extern int AddBufferedItem([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strItemDef, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strItemCtxt);
        
        /// <summary>
        /// A member added to ILMXProxyServer5 needs a matching extern declaration here; otherwise
        /// the class no longer implements that interface and fails to compile.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1611005953)]
        public virtual extern void SetBufferedUpdateInterval([System.Runtime.InteropServices.In] int hLMXServerHandle, [System.Runtime.InteropServices.In] int lUpdateInterval);
    }
}
