using System;
using TransferToolLib;
using TransferToolStub;
namespace TransferExample {
	/// <summary>
	/// Sends a project file to a device: TransferExample &lt;project file&gt; &lt;devices folder&gt; &lt;device name&gt;
	/// </summary>
	static class Program {
		static int Main(string[] args) {
			if (args.Length != 3) {
				Console.Error.WriteLine("usage: TransferExample <project file> <devices folder> <device name>");
				return 2;
			}
			// With the transfer tool installed on Windows, `new Transfer()` gives the real COM object;
			// here the stand-in in stubs/ plays it, with the devices folder as its devices.
			Transfer aTransfer = new TransferToolServer(args[1]);
			aTransfer.TransferMessage += message => Console.WriteLine("TransferMessage: " + message);
			aTransfer.TransferStatus += percent => Console.WriteLine("TransferStatus: " + percent + "%");
			aTransfer.TransferFinished += result => Console.WriteLine("TransferFinished: " + result);
			aTransfer.TransferMessageBox += (message, caption, lastError, type, defaultButton) => {
				Console.WriteLine("TransferMessageBox: " + caption + ": " + message + " (0x" + lastError.ToString("X8") + ")");
				return 0;
			};
			aTransfer.TransferInput += (message, caption) => {
				Console.Write("TransferInput: " + message + ": ");
				return Console.ReadLine();
			};
			bool aVersionOK;
			bool aResult = aTransfer.CheckVersion(args[0], args[2], "", "", "", 0, out aVersionOK);
			Console.WriteLine("CheckVersion: " + aResult + ", version OK: " + aVersionOK + ", GetLastError: " + aTransfer.GetLastError());
			aResult = aTransfer.TransferSync(args[0], args[2], "", 0, out aVersionOK);
			Console.WriteLine("TransferSync: " + aResult + ", version OK: " + aVersionOK + ", GetLastError: " + aTransfer.GetLastError());
			aResult = aTransfer.CheckVersion(args[0], args[2], "", "", "", 0, out aVersionOK);
			Console.WriteLine("CheckVersion: " + aResult + ", version OK: " + aVersionOK + ", GetLastError: " + aTransfer.GetLastError());
			return aResult ? 0 : 1;
		}
	}
}
