using System.Runtime.InteropServices;
namespace TransferToolLib {
	/// <summary>
	/// Events of the ITransferEvents source interface. The runtime hands each add and remove to
	/// ITransferEvents_EventProvider, which connects a sink helper to the object's connection point.
	/// </summary>
	[ComEventInterface(typeof(ITransferEvents), typeof(ITransferEvents_EventProvider))]
	[ComVisible(false)]
	public interface ITransferEvents_Event {
		event ITransferEvents_TransferMessageEventHandler TransferMessage;
		event ITransferEvents_TransferStatusEventHandler TransferStatus;
		event ITransferEvents_TransferFinishedEventHandler TransferFinished;
		event ITransferEvents_TransferMessageBoxEventHandler TransferMessageBox;
		event ITransferEvents_TransferInputEventHandler TransferInput;
	}
}
