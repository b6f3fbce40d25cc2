using System;
using System.Collections.Generic;
using System.IO;
using TransferToolLib;
using TransferToolStub;
using Xunit;
namespace TransferToolLib.Tests {
	/// <summary>
	/// Through Transfer on the stand-in, as the example joins them: a devices folder holding PLC1,
	/// and a project file beside it.
	/// </summary>
	public class TransferTests : IDisposable {
		private readonly string m_Folder = Directory.CreateTempSubdirectory().FullName;
		private readonly string m_Project;
		private readonly TransferToolServer m_Server;
		private readonly Transfer m_Transfer;
		private readonly List<string> m_Events = new List<string>();

		public TransferTests() {
			m_Project = Path.Combine(m_Folder, "project.bin");
			File.WriteAllText(m_Project, "project");
			Directory.CreateDirectory(Path.Combine(m_Folder, "devices", "PLC1"));
			m_Server = new TransferToolServer(Path.Combine(m_Folder, "devices"));
			// The same object as m_Server, seen through the coclass interface the way callers of
			// the real object see it.
			m_Transfer = m_Server;
		}

		public void Dispose() {
			m_Server.Dispose();
			Directory.Delete(m_Folder, true);
		}

		private void OnMessage(string message) { m_Events.Add("message"); }
		private void OnStatus(short percent) { m_Events.Add("status " + percent); }
		private void OnFinished(ENTRCE_RESULT result) { m_Events.Add("finished " + result); }

		private bool Send(string aDeviceName = "PLC1") {
			bool aVersionOK;
			return m_Transfer.TransferSync(m_Project, aDeviceName, "", 0, out aVersionOK);
		}

		[Fact]
		public void TransferSyncCopiesTheProjectWithItsEventsInOrder() {
			m_Transfer.TransferMessage += OnMessage;
			m_Transfer.TransferStatus += OnStatus;
			m_Transfer.TransferFinished += OnFinished;
			bool aVersionOK;
			Assert.True(m_Transfer.TransferSync(m_Project, "PLC1", "", 0, out aVersionOK));
			Assert.True(aVersionOK);
			// Copy fires message, status 0, status 100 and then TransferFinished. Finish fires
			// nothing more on success, so finished appears only once.
			Assert.Equal(new[] { "message", "status 0", "status 100", "finished ENTRCE_SUCCEEDED" }, m_Events);
			Assert.Equal("project", File.ReadAllText(Path.Combine(m_Folder, "devices", "PLC1", "project.bin")));
			Assert.Equal(ENTRCE_RESULT.ENTRCE_SUCCEEDED, m_Transfer.GetLastError());
		}

		[Fact]
		public void CheckVersionTellsWhetherTheDeviceHoldsTheProject() {
			bool aVersionOK;
			Assert.True(m_Transfer.CheckVersion(m_Project, "PLC1", "", "", "", 0, out aVersionOK));
			// FindTarget succeeds, so the call returns true, but PLC1 holds no copy yet, so the
			// version is not OK.
			Assert.False(aVersionOK);
			Send();
			Assert.True(m_Transfer.CheckVersion(m_Project, "PLC1", "", "", "", 0, out aVersionOK));
			Assert.True(aVersionOK);
		}

		[Fact]
		public void AFailureReachesMessageBoxFinishedAndGetLastError() {
			int aBoxError = 0;
			m_Transfer.TransferMessageBox += (message, caption, lastError, type, defaultButton) => { aBoxError = lastError; return 0; };
			m_Transfer.TransferFinished += OnFinished;
			File.Delete(m_Project);
			Assert.False(Send());
			Assert.Equal((int)ENTRCE_RESULT.ENTRCE_HOSTFILENOTFOUND, aBoxError);
			// FindTarget fails before Copy runs, so no message or status event fires; only the
			// TransferFinished from Finish is recorded.
			Assert.Equal(new[] { "finished ENTRCE_HOSTFILENOTFOUND" }, m_Events);
			Assert.Equal(ENTRCE_RESULT.ENTRCE_HOSTFILENOTFOUND, m_Transfer.GetLastError());
		}

		[Fact]
		public void AnEmptyDeviceNameIsAskedOfTransferInput() {
			m_Transfer.TransferFinished += OnFinished;
			// No TransferInput handler is added yet, and the test expects FindTarget to end with
			// ENTRCE_NOVALIDSETTINGS for the empty name.
			Assert.False(Send(""));
			Assert.Equal(ENTRCE_RESULT.ENTRCE_NOVALIDSETTINGS, m_Transfer.GetLastError());
			m_Transfer.TransferInput += (message, caption) => "PLC1";
			Assert.True(Send(""));
			Assert.True(File.Exists(Path.Combine(m_Folder, "devices", "PLC1", "project.bin")));
		}

		[Fact]
		public void ATransferStatusHandlerCanCancel() {
			bool aCancelled = false;
			m_Transfer.TransferStatus += percent => m_Transfer.CancelCommand(out aCancelled);
			// The handler runs on status 0 while m_Running is true, so CancelCommand sets
			// m_Cancelled and Copy returns ENTRCE_HOSTABORTBYUSER before File.Copy. Status 100 is
			// never reached.
			Assert.False(Send());
			Assert.True(aCancelled);
			Assert.Equal(ENTRCE_RESULT.ENTRCE_HOSTABORTBYUSER, m_Transfer.GetLastError());
			Assert.False(File.Exists(Path.Combine(m_Folder, "devices", "PLC1", "project.bin")));
		}

		[Fact]
		public void RemovingOneOfTwoHandlersStopsOnlyThatOne() {
			int aOther = 0;
			m_Transfer.TransferFinished += OnFinished;
			m_Transfer.TransferFinished += result => aOther++;
			Send();
			Assert.Equal(1, aOther);
			Assert.Single(m_Events);
			m_Transfer.TransferFinished -= OnFinished;
			Send();
			Assert.Equal(2, aOther);
			Assert.Single(m_Events);
		}

		[Fact]
		public void AHandlerAddedTwiceNeedsTwoRemovesAndAnUnknownRemoveChangesNothing() {
			m_Transfer.TransferStatus += OnStatus;
			m_Transfer.TransferMessage += OnMessage;
			m_Transfer.TransferMessage += OnMessage;
			// Removing a delegate that was never added, here a fresh lambda and OnFinished, leaves
			// the subscriptions unchanged.
			m_Transfer.TransferMessage -= message => { };
			m_Transfer.TransferFinished -= OnFinished;
			Send();
			Assert.Equal(2, m_Events.FindAll(e => e == "message").Count);
			m_Transfer.TransferMessage -= OnMessage;
			m_Events.Clear();
			Send();
			Assert.Single(m_Events, "message");
			m_Transfer.TransferMessage -= OnMessage;
			m_Events.Clear();
			Send();
			Assert.DoesNotContain("message", m_Events);
		}

		[Fact]
		public void DisposeUnadvisesEverySink() {
			m_Transfer.TransferMessage += OnMessage;
			m_Transfer.TransferFinished += OnFinished;
			m_Server.Dispose();
			// Dispose runs the provider's Finalize, which unadvises every sink. The transfer still
			// succeeds, but no handler hears of it.
			Assert.True(Send());
			Assert.Empty(m_Events);
		}
	}
}
