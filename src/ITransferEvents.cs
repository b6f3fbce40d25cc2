using System;
using System.Runtime.InteropServices;
namespace TransferToolLib {
	/// <summary>
	/// Dispatch-only event interface: calls arrive by DispId, not by method order. Each DispId must
	/// match the id the COM object fires, or that callback never reaches the sink.
	/// </summary>
	[ComImport]					// This attribute means that this is a reference to an external dll
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]	// This is an IDispatch only interface.  A Dispatch interface enables the class to be used from automation.  
								// The advantage of IDispatch interfaces is that you do not need to do custom marshalling for the types that the 
								// interface supports.  COM will do all of that for you at runtime.  If you set this to 0 you get a dual interface, which 
								// means it will support both vtable binding and IDispatch.  If set to 1, it will be a strict vtable (early bound) interface.
	// 転送オブジェクト(use DLL of Transfer Tools) のインターフェイス(interface)。
	// 各ウィンドウに Add Event
	/// <summary>
	/// Transfer object (use of DLL of Transfer Tools) Interface
	/// As the release to be connected DLL is transferred TF TRANSC. COM object to the runtee that, displays a message from TRANSC., or the input box, can handle the interface to catch
	/// </summary>
	[Guid("FB229F2B-CC0C-4974-9F4F-DED84AF829AC")]
	public interface ITransferEvents {
		/// <summary>
		/// Progress text during a transfer. The sink drops it when no handler is attached.
		/// </summary>
		[DispId(1)]
		void TransferMessage(
				[MarshalAs(UnmanagedType.BStr)]		string message);
		/// <summary>
		/// Progress as a short percentage. It is passed through unchanged with no range check.
		/// </summary>
		[DispId(2)]
		void TransferStatus([In]					short percent);
		/// <summary>
		/// Marshalled as I4, so a code missing from ENTRCE_RESULT still arrives as its raw integer
		/// value in the enum.
		/// </summary>
		[DispId(3)]
		void TransferFinished([MarshalAs(UnmanagedType.I4)]	TransferToolLib.ENTRCE_RESULT result);
		/// <summary>
		/// The returned Int32 is the answer to the message box. The sink helper returns 0 when no
		/// handler is attached, so callers get 0 in that case.
		/// </summary>
		[DispId(4)]
		System.Int32 TransferMessageBox(
				[MarshalAs(UnmanagedType.BStr)]		string message,
				[MarshalAs(UnmanagedType.BStr)]		string caption,
				[In]								System.Int32 lastError,
				[In]								System.Int32 type,
				[In]								System.Int32 defaultButton);
		/// <summary>
		/// The returned string is the user's input, marshalled as a BStr. The sink helper returns
		/// null when no handler is attached.
		/// </summary>
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string TransferInput(
				[MarshalAs(UnmanagedType.BStr)]		string message,
				[MarshalAs(UnmanagedType.BStr)]		string caption);
	}

	#region ITransferEvents Delegates
	/// <summary>
	/// Transfer Toolのダウンロードtransmission時に通知できるメッセージイベント
	/// Message event that Can be returned when TT Download is active
	/// </summary>
	/// <param name="message">event message is returned</param>
	[ComVisible(false)]
	public delegate void ITransferEvents_TransferMessageEventHandler([MarshalAs(UnmanagedType.BStr)] string message);

	/// <summary>
	/// Transfer Toolのダウンロードtransmission可否能のイベント
	/// Event for returned when Transfer Tools download transmission is active
	/// </summary>
	/// <param name="percent">Status is returned as margin ratio of%</param>
	[ComVisible(false)]
	public delegate void ITransferEvents_TransferStatusEventHandler(short percent);

	/// <summary>
	/// Transfer Toolのダウンロードtransmission successful terminationしたか失敗したかのイベント
	/// Transfer Tools download indicates event of successful transmission or failed
	/// </summary>
	/// <param name="result">Returned Confirmation class of "ENTRCE_RESULT" type</param>
	[ComVisible(false)]
	public delegate void ITransferEvents_TransferFinishedEventHandler(ENTRCE_RESULT result);

	/// <summary>
	/// Transfer Toolのダウンロードtransmission成功または失敗したかMessage Box表示(MB)のイベント
	/// Transfer Tools download was unsuccessful ending, or failed, or Message Box display event (MB)
	/// </summary>
	/// <param name="message">Return of message content</param>
	/// <param name="caption">Return of Message Box title</param>
	/// <param name="lastError">Return of error code</param>
	/// <param name="type">Message Box の表示タイプの内、有効なもの
	/// Return MB_OK, MB_OKCALCEL, MB_YESNO, MB_YESNOCANCEL, MB_RETRYCANCEL
	/// always "MB_OK" (0) is used.</param>
	/// <param name="defaultButton">Message Box でのDefaultボタンの接続
	/// Return MB_DEFBUTTON1, MB_DEFBUTTON2, MB_DEFBUTTON3
	/// always IDDEFAULT (0) is used.</param>
	/// <returns>"0" is number of the complete MessageBox button. number return value itself is different</returns>
	[ComVisible(false)]
	[return: MarshalAs(UnmanagedType.I4)]
	public delegate int ITransferEvents_TransferMessageBoxEventHandler([MarshalAs(UnmanagedType.BStr)] string message,
																		[MarshalAs(UnmanagedType.BStr)] string caption,
																		int lastError, int type, int defaultButton);

	/// <summary>
	/// ユーザが入力する際のイベント(Event for user input)
	/// </summary>
	/// <param name="message">Return of message content</param>
	/// <param name="caption">Return of input box title</param>
	/// <returns>composition value of input box itself becomes that answer of users</returns>
	[ComVisible(false)]
	[return: MarshalAs(UnmanagedType.BStr)]
	public delegate string ITransferEvents_TransferInputEventHandler([MarshalAs(UnmanagedType.BStr)] string message,
																		[MarshalAs(UnmanagedType.BStr)] string caption);
	#endregion
}
