// Stand-in for the transfer tool's COM server, a Windows program that commands the target devices,
// and for the runtime's event wiring of a COM object. A device is a subfolder of the devices folder
// named by its device name; a transfer copies the project file into it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using TransferToolLib;
namespace TransferToolStub {
	/// <summary>
	/// Plays the transfer COM object: the ITransfer calls work on the devices folder, and the events
	/// reach the handlers through the event provider and its sink helpers, as for the real object.
	/// </summary>
	public class TransferToolServer : Transfer, IConnectionPointContainer, IConnectionPoint, IDisposable {
		private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
		private readonly string m_DevicesFolder;
		/// <summary>
		/// Created as the runtime does, from the EventProvider of ITransferEvents_Event's
		/// ComEventInterfaceAttribute, with this object as its RCW.
		/// </summary>
		private readonly ITransferEvents_Event m_EventProvider;
		/// <summary>
		/// Advised sinks by cookie; cookies grow, so the order is the order of Advise.
		/// </summary>
		private readonly SortedDictionary<int, ITransferEvents> m_Sinks = new SortedDictionary<int, ITransferEvents>();
		private int m_LastCookie;
		private ENTRCE_RESULT m_LastError;
		private bool m_Running;
		private bool m_Cancelled;

		public TransferToolServer(string aDevicesFolder) {
			m_DevicesFolder = aDevicesFolder;
			Type aProviderType = typeof(ITransferEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
			m_EventProvider = (ITransferEvents_Event)Activator.CreateInstance(aProviderType, this);
		}

		#region ITransferEvents_Event
		public event ITransferEvents_TransferMessageEventHandler TransferMessage {
			add { m_EventProvider.TransferMessage += value; }
			remove { m_EventProvider.TransferMessage -= value; }
		}
		public event ITransferEvents_TransferStatusEventHandler TransferStatus {
			add { m_EventProvider.TransferStatus += value; }
			remove { m_EventProvider.TransferStatus -= value; }
		}
		public event ITransferEvents_TransferFinishedEventHandler TransferFinished {
			add { m_EventProvider.TransferFinished += value; }
			remove { m_EventProvider.TransferFinished -= value; }
		}
		public event ITransferEvents_TransferMessageBoxEventHandler TransferMessageBox {
			add { m_EventProvider.TransferMessageBox += value; }
			remove { m_EventProvider.TransferMessageBox -= value; }
		}
		public event ITransferEvents_TransferInputEventHandler TransferInput {
			add { m_EventProvider.TransferInput += value; }
			remove { m_EventProvider.TransferInput -= value; }
		}
		#endregion

		#region IConnectionPointContainer, IConnectionPoint
		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) {
			if (riid != typeof(ITransferEvents).GUID) throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
			ppCP = this;
		}
		public void Advise(object pUnkSink, out int pdwCookie) {
			pdwCookie = ++m_LastCookie;
			m_Sinks.Add(pdwCookie, (ITransferEvents)pUnkSink);
		}
		public void Unadvise(int dwCookie) {
			m_Sinks.Remove(dwCookie);
		}
		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
		public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
		public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotSupportedException(); }
		public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
		#endregion

		#region ITransfer
		public bool TransferSync(string projectPath, string deviceName, string outputFile, int languageID, out bool bVersionOK) {
			string aTarget;
			ENTRCE_RESULT aResult = FindTarget(projectPath, deviceName, out aTarget);
			if (aResult == ENTRCE_RESULT.ENTRCE_SUCCEEDED) aResult = Copy(projectPath, aTarget);
			bVersionOK = aResult == ENTRCE_RESULT.ENTRCE_SUCCEEDED;
			return Finish(aResult);
		}

		public bool Transfer(string projectPath, string deviceName, string deviceType, string transferSettings, string outputFile, string additionalParam, int languageID) {
			bool aVersionOK;
			return TransferSync(projectPath, deviceName, outputFile, languageID, out aVersionOK);
		}

		public bool CheckVersion(string projectPath, string deviceName, string deviceType, string transferSettings, string outputFile, int languageID, out bool bVersionOK) {
			string aTarget;
			ENTRCE_RESULT aResult = FindTarget(projectPath, deviceName, out aTarget);
			bVersionOK = aResult == ENTRCE_RESULT.ENTRCE_SUCCEEDED && File.Exists(aTarget)
				&& File.ReadAllBytes(aTarget).AsSpan().SequenceEqual(File.ReadAllBytes(projectPath));
			return Finish(aResult);
		}

		/// <summary>
		/// TargetFiles is a path in the devices folder, such as "PLC1/data.bin".
		/// </summary>
		public bool FileTransfer(string SourceFiles, string TargetFiles, string deviceType, string transferSettings, string outputFile, int languageID) {
			string aTarget = Path.Combine(m_DevicesFolder, TargetFiles);
			ENTRCE_RESULT aResult = ENTRCE_RESULT.ENTRCE_HOSTFILENOTFOUND;
			if (File.Exists(SourceFiles)) aResult = Directory.Exists(Path.GetDirectoryName(aTarget)) ? Copy(SourceFiles, aTarget) : ENTRCE_RESULT.ENTRCE_CONNECTFAILED;
			return Finish(aResult);
		}

		public bool CancelCommand(out bool bCancelled) {
			bCancelled = m_Running;
			m_Cancelled |= m_Running;
			return bCancelled;
		}

		public ENTRCE_RESULT GetLastError() {
			return m_LastError;
		}

		/// <summary>
		/// The stand-in has no command driver.
		/// </summary>
		public bool IsCmdSupported(string deviceType, string Command) {
			return Fail(ENTRCE_RESULT.ENTRCE_NOTRANSFERDLL);
		}

		/// <summary>
		/// Not supported by the stand-in.
		/// </summary>
		public bool CheckConsistence(string projectPath, string deviceName, string outputFile) {
			return Fail(ENTRCE_RESULT.ENTRCE_FAILED);
		}

		/// <summary>
		/// Not supported by the stand-in.
		/// </summary>
		public bool ExecuteCommand(string deviceType, string Command, string deviceLink, string deviceLinkParam, string additionalCmdParam, int bSilent, int languageID) {
			return Fail(ENTRCE_RESULT.ENTRCE_FAILED);
		}

		/// <summary>
		/// Not supported by the stand-in.
		/// </summary>
		public bool QueryStatus(string deviceType, string Command, string deviceLink, string deviceLinkParam, string additionalCmdParam, int languageID) {
			return Fail(ENTRCE_RESULT.ENTRCE_FAILED);
		}

		/// <summary>
		/// Not supported by the stand-in.
		/// </summary>
		public bool BackTransfer(string TargetFileName, string deviceType, string transferSettings, string outputFile, int languageID) {
			return Fail(ENTRCE_RESULT.ENTRCE_FAILED);
		}

		/// <summary>
		/// Not supported by the stand-in.
		/// </summary>
		public bool StartRuntime(string projectPath, out bool bRtStartOK) {
			bRtStartOK = false;
			return Fail(ENTRCE_RESULT.ENTRCE_FAILED);
		}
		#endregion

		/// <summary>
		/// What the runtime does when the object is released: the provider unadvises its sinks.
		/// </summary>
		public void Dispose() {
			((IDisposable)m_EventProvider).Dispose();
		}

		/// <summary>
		/// Checks a transfer: the device name, asked of the TransferInput handlers when empty, the
		/// project file and the device folder. aTarget is where the project's copy goes.
		/// </summary>
		private ENTRCE_RESULT FindTarget(string aProjectPath, string aDeviceName, out string aTarget) {
			aTarget = null;
			foreach (ITransferEvents aSink in Sinks()) {
				if (!string.IsNullOrEmpty(aDeviceName)) break;
				aDeviceName = aSink.TransferInput("Device name for " + aProjectPath, "Transfer");
			}
			if (string.IsNullOrEmpty(aDeviceName)) return ENTRCE_RESULT.ENTRCE_NOVALIDSETTINGS;
			if (!File.Exists(aProjectPath)) return ENTRCE_RESULT.ENTRCE_HOSTFILENOTFOUND;
			string aDeviceFolder = Path.Combine(m_DevicesFolder, aDeviceName);
			if (!Directory.Exists(aDeviceFolder)) return ENTRCE_RESULT.ENTRCE_CONNECTFAILED;
			aTarget = Path.Combine(aDeviceFolder, Path.GetFileName(aProjectPath));
			return ENTRCE_RESULT.ENTRCE_SUCCEEDED;
		}

		/// <summary>
		/// The copy with its progress events; a CancelCommand from a handler stops it before the copy.
		/// </summary>
		private ENTRCE_RESULT Copy(string aSource, string aTarget) {
			m_Running = true;
			m_Cancelled = false;
			try {
				foreach (ITransferEvents aSink in Sinks()) aSink.TransferMessage("Transferring " + aSource + " to " + aTarget);
				foreach (ITransferEvents aSink in Sinks()) aSink.TransferStatus(0);
				if (m_Cancelled) return ENTRCE_RESULT.ENTRCE_HOSTABORTBYUSER;
				File.Copy(aSource, aTarget, true);
				foreach (ITransferEvents aSink in Sinks()) aSink.TransferStatus(100);
			} finally { m_Running = false; }
			foreach (ITransferEvents aSink in Sinks()) aSink.TransferFinished(ENTRCE_RESULT.ENTRCE_SUCCEEDED);
			return ENTRCE_RESULT.ENTRCE_SUCCEEDED;
		}

		/// <summary>
		/// Keeps the code of the call; a failure also shows a message box and fires TransferFinished.
		/// </summary>
		private bool Finish(ENTRCE_RESULT aResult) {
			m_LastError = aResult;
			if (aResult == ENTRCE_RESULT.ENTRCE_SUCCEEDED) return true;
			foreach (ITransferEvents aSink in Sinks()) aSink.TransferMessageBox("Transfer failed: " + aResult, "Transfer", (int)aResult, 0, 0);
			foreach (ITransferEvents aSink in Sinks()) aSink.TransferFinished(aResult);
			return false;
		}

		private bool Fail(ENTRCE_RESULT aResult) {
			m_LastError = aResult;
			return false;
		}

		/// <summary>
		/// A copy, so that a handler may add or remove handlers while an event is fired.
		/// </summary>
		private List<ITransferEvents> Sinks() {
			return new List<ITransferEvents>(m_Sinks.Values);
		}
	}
}
