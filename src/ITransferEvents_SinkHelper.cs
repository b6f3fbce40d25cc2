/*
 * Implements ITransferEvents as the sink that the event provider advises on the COM object, one
 * instance per subscribed handler. Each callback forwards to its own delegate field when that
 * field is set and otherwise does nothing, returning 0 or null for the two callbacks that have
 * results.
 */
#pragma warning disable 67 // Event never used
#pragma warning disable 649 // Field never assigned
#pragma warning disable 169 // Field never used
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.CompilerServices;
namespace TransferToolLib {
	/// <summary>
	/// With no class interface generated, COM reaches this sink only through ITransferEvents.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class ITransferEvents_SinkHelper : ITransferEvents {
		public ITransferEvents_TransferMessageEventHandler m_TransferMessageDelegate;
		public ITransferEvents_TransferStatusEventHandler m_TransferStatusDelegate;
		public ITransferEvents_TransferFinishedEventHandler m_TransferFinishedDelegate;
		public ITransferEvents_TransferMessageBoxEventHandler m_TransferMessageBoxDelegate;
		public ITransferEvents_TransferInputEventHandler m_TransferInputDelegate;
		/// <summary>
		/// Public so that IConnectionPoint.Advise can write the cookie into it through an out
		/// argument.
		/// </summary>
		public int m_dwCookie;
		#region ITransferEvents 成员
		public void TransferMessage(string message) {
			if (m_TransferMessageDelegate != null) m_TransferMessageDelegate(message);
		}
		public void TransferStatus(Int16 percent) {
			if (m_TransferStatusDelegate != null) m_TransferStatusDelegate(percent);
		}
		public void TransferFinished(ENTRCE_RESULT result) {
			if (m_TransferFinishedDelegate != null) m_TransferFinishedDelegate(result);
		}
		public Int32 TransferMessageBox(string message, string caption, Int32 lastError, Int32 type, Int32 defaultButton) {
			if (m_TransferMessageBoxDelegate != null) return m_TransferMessageBoxDelegate(message, caption, lastError, type, defaultButton);
			return 0;
		}
		public string TransferInput(string message, string caption) {
			if (m_TransferInputDelegate != null) return m_TransferInputDelegate(message, caption);
			return null;
		}
		#endregion

		/// <summary>
		/// Internal, so only this assembly creates sinks; every delegate starts null and the
		/// provider sets one of them right after Advise.
		/// </summary>
		internal ITransferEvents_SinkHelper() {
			m_dwCookie = 0;
			m_TransferMessageDelegate = null;
			m_TransferStatusDelegate = null;
			m_TransferFinishedDelegate = null;
			m_TransferMessageBoxDelegate = null;
			m_TransferInputDelegate = null;
		}
	}
}
