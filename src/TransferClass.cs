/*
 * Declares a managed wrapper for a COM class so that .NET code can create the native object with
 * new and call its transfer, version-check, command and status methods. The runtime forwards every
 * call to that object. String arguments are passed as BSTRs, and most methods return the native
 * bool result directly. Progress, messages, message boxes and input requests come back through
 * five events tied to the ITransferEvents source interface. Cancelling a command and reading the
 * last error are separate calls.
 */
namespace TransferToolLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport together with the Guid makes new TransferClass() create the registered COM object.
    /// ClassInterfaceType.None means no class interface is generated for it. The
    /// ComSourceInterfaces string ends in two NUL characters because that attribute takes a
    /// NUL-separated, double-NUL-terminated list of source interface names; this list holds one
    /// name.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("5D0CE850-D909-11CF-91FC-00A0C903976F"), ComSourceInterfaces("TransferToolLib.ITransferEvents\0\0"), ClassInterface(ClassInterfaceType.None)]
    public class TransferClass : ITransfer, Transfer, ITransferEvents_Event
    {
        /// <summary>
        /// None of the extern members has a managed body: InternalCall with MethodCodeType.Runtime
        /// has the runtime route each call to the COM object. PreserveSig keeps the native return
        /// value, so a failure shows up in the returned bool rather than as an exception. The
        /// DispId identifies each member for dispatch calls, which is why declaration order does
        /// not have to follow DispId order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern bool CheckConsistence([In, MarshalAs(UnmanagedType.BStr)] string projectPath, [In, MarshalAs(UnmanagedType.BStr)] string deviceName, [In, MarshalAs(UnmanagedType.BStr)] string outputFile);
        /// <summary>
        /// CheckVersion gives back two values: its returned bool and bVersionOK, an out parameter
        /// that the native call writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern bool CheckVersion([In, MarshalAs(UnmanagedType.BStr)] string projectPath, [In, MarshalAs(UnmanagedType.BStr)] string deviceName, [In, MarshalAs(UnmanagedType.BStr)] string deviceType, [In, MarshalAs(UnmanagedType.BStr)] string transferSettings, [In, MarshalAs(UnmanagedType.BStr)] string outputFile, int languageID, out bool bVersionOK);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern bool BackTransfer([In, MarshalAs(UnmanagedType.BStr)] string TargetFileName, [In, MarshalAs(UnmanagedType.BStr)] string deviceType, [In, MarshalAs(UnmanagedType.BStr)] string transferSettings, [In, MarshalAs(UnmanagedType.BStr)] string outputFile, int languageID);
        /// <summary>
        /// CancelCommand takes no input; its result comes through bCancelled as well as the
        /// returned bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern bool CancelCommand(out bool bCancelled);
        /// <summary>
        /// bSilent and languageID are passed by value as plain ints, not as BSTRs like the string
        /// arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern bool ExecuteCommand([In, MarshalAs(UnmanagedType.BStr)] string deviceType, [In, MarshalAs(UnmanagedType.BStr)] string Command, [In, MarshalAs(UnmanagedType.BStr)] string deviceLink, [In, MarshalAs(UnmanagedType.BStr)] string deviceLinkParam, [In, MarshalAs(UnmanagedType.BStr)] string additionalCmdParam, int bSilent, int languageID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        public virtual extern bool FileTransfer([In, MarshalAs(UnmanagedType.BStr)] string SourceFiles, [In, MarshalAs(UnmanagedType.BStr)] string TargetFiles, [In, MarshalAs(UnmanagedType.BStr)] string deviceType, [In, MarshalAs(UnmanagedType.BStr)] string transferSettings, [In, MarshalAs(UnmanagedType.BStr)] string outputFile, int languageID);
        /// <summary>
        /// GetLastError is the only method here whose return type is not bool; it returns an
        /// ENTRCE_RESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        public virtual extern ENTRCE_RESULT GetLastError();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern bool IsCmdSupported([In, MarshalAs(UnmanagedType.BStr)] string deviceType, [In, MarshalAs(UnmanagedType.BStr)] string Command);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        public virtual extern bool QueryStatus([In, MarshalAs(UnmanagedType.BStr)] string deviceType, [In, MarshalAs(UnmanagedType.BStr)] string Command, [In, MarshalAs(UnmanagedType.BStr)] string deviceLink, [In, MarshalAs(UnmanagedType.BStr)] string deviceLinkParam, [In, MarshalAs(UnmanagedType.BStr)] string additionalCmdParam, int languageID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern bool Transfer([In, MarshalAs(UnmanagedType.BStr)] string projectPath, [In, MarshalAs(UnmanagedType.BStr)] string deviceName, [In, MarshalAs(UnmanagedType.BStr)] string deviceType, [In, MarshalAs(UnmanagedType.BStr)] string transferSettings, [In, MarshalAs(UnmanagedType.BStr)] string outputFile, [In, MarshalAs(UnmanagedType.BStr)] string additionalParam, int languageID);
        /// <summary>
        /// TransferSync writes bVersionOK, as CheckVersion does, but takes fewer inputs: no
        /// deviceType or transferSettings.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        public virtual extern bool TransferSync([In, MarshalAs(UnmanagedType.BStr)] string projectPath, [In, MarshalAs(UnmanagedType.BStr)] string deviceName, [In, MarshalAs(UnmanagedType.BStr)] string outputFile, int languageID, out bool bVersionOK);
        /// <summary>
        /// StartRuntime needs only the project path and reports through bRtStartOK besides its
        /// returned bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        public virtual extern bool StartRuntime([In, MarshalAs(UnmanagedType.BStr)] string projectPath, out bool bRtStartOK);
        /// <summary>
        /// The runtime hands each add and remove to the EventProvider named by ITransferEvents_Event.
        /// </summary>
        public virtual extern event ITransferEvents_TransferMessageEventHandler TransferMessage;
        /// <summary>
        /// These events, like TransferMessage, have no managed backing field, so subscribing
        /// attaches a handler to the COM object's outgoing events.
        /// </summary>
        public virtual extern event ITransferEvents_TransferStatusEventHandler TransferStatus;
        public virtual extern event ITransferEvents_TransferFinishedEventHandler TransferFinished;
        public virtual extern event ITransferEvents_TransferMessageBoxEventHandler TransferMessageBox;
        public virtual extern event ITransferEvents_TransferInputEventHandler TransferInput;
    }
}
