using System.Runtime.InteropServices;
namespace TransferToolLib {
	/// <summary>
	/// Coclass interface of the transfer COM object: <c>new Transfer()</c> creates a TransferClass.
	/// </summary>
	[ComImport]
	[Guid("F967ADFD-6EBA-439B-9A35-DC2802B78D2D")]
	[CoClass(typeof(TransferClass))]
	public interface Transfer : ITransfer, ITransferEvents_Event {
	}
}
