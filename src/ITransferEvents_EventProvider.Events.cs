using System;
using System.Runtime.InteropServices;
using System.Threading;
namespace TransferToolLib {
	/// <summary>
	/// The ITransferEvents_Event events, handed to the add_X and remove_X methods, and the release
	/// of the connection that Dispose calls.
	/// </summary>
	internal sealed partial class ITransferEvents_EventProvider {
		event ITransferEvents_TransferMessageEventHandler ITransferEvents_Event.TransferMessage {
			add { add_TransferMessage(value); }
			remove { remove_TransferMessage(value); }
		}
		event ITransferEvents_TransferStatusEventHandler ITransferEvents_Event.TransferStatus {
			add { add_TransferStatus(value); }
			remove { remove_TransferStatus(value); }
		}
		event ITransferEvents_TransferFinishedEventHandler ITransferEvents_Event.TransferFinished {
			add { add_TransferFinished(value); }
			remove { remove_TransferFinished(value); }
		}
		event ITransferEvents_TransferMessageBoxEventHandler ITransferEvents_Event.TransferMessageBox {
			add { add_TransferMessageBox(value); }
			remove { remove_TransferMessageBox(value); }
		}
		event ITransferEvents_TransferInputEventHandler ITransferEvents_Event.TransferInput {
			add { add_TransferInput(value); }
			remove { remove_TransferInput(value); }
		}

#pragma warning disable 465 // Dispose calls this name
		/// <summary>
		/// Unadvises every sink still connected and releases the connection point. Like a finalizer
		/// it lets no exception out; the fields are cleared even when the release fails.
		/// </summary>
		public void Finalize() {
			Monitor.Enter(this);
			try {
				if (m_ConnectionPoint != null) {
					foreach (ITransferEvents_SinkHelper aSinkHelper in m_aEventSinkHelpers) m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
					Marshal.ReleaseComObject(m_ConnectionPoint);
				}
			} catch (Exception) {
			} finally {
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
				Monitor.Exit(this);
			}
		}
#pragma warning restore 465
	}
}
