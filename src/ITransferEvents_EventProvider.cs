/*
 * Relays the ITransferEvents callbacks of a COM object to .NET delegates by advising one sink per
 * handler on the object's connection point. The constructor only keeps the object as a
 * connection-point container. The first add_ call locates the connection point and creates the
 * sink list, and each add_ advises a new ITransferEvents_SinkHelper that holds just that delegate.
 * Each remove_ unadvises the first sink whose delegate of that kind is equal to the handler. All
 * add_ and remove_ methods lock on this instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
namespace TransferToolLib {
	/// <summary>
	/// Connects handlers for the ITransferEvents events to the connection point
	/// of the transfer COM object.
	/// </summary>
	internal sealed partial class ITransferEvents_EventProvider : ITransferEvents_Event, IDisposable {
		/// <summary>
		/// Set once by the constructor; Init asks it for the connection point again after every
		/// full release.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// One sink per subscribed handler, in subscription order; null before the first add and
		/// after the last remove.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null until the first add and again after the last sink is removed; each add_ uses this
		/// null to decide whether to call Init.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// The cast throws InvalidCastException if the object does not support
		/// IConnectionPointContainer, so an unsuitable object is rejected here rather than at the
		/// first subscription.
		/// </summary>
		public ITransferEvents_EventProvider(Object RCW) {
			m_ConnectionPointContainer = (IConnectionPointContainer)RCW;
		}

		void Init() {
			Guid aUUID = typeof(ITransferEvents).GUID;
			// The lookup uses the GUID of ITransferEvents, so sinks receive only the callbacks
			// declared on that interface.
			m_ConnectionPointContainer.FindConnectionPoint(ref aUUID, out m_ConnectionPoint);
			m_aEventSinkHelpers = new ArrayList();
		}

		#region ITransferEvents_Event 成员

		public void add_TransferMessage(ITransferEvents_TransferMessageEventHandler eventHandler) {
			// The lock keeps Init, Advise and the list update together, so two threads cannot both
			// find a null connection point and run Init twice.
			Monitor.Enter(this);
			try {
				if (m_ConnectionPoint == null) Init();
				ITransferEvents_SinkHelper aEventSinkHelper = new ITransferEvents_SinkHelper();
				// Advise writes the cookie straight into the sink's public field, and the matching
				// remove_ method later hands it to Unadvise.
				m_ConnectionPoint.Advise(aEventSinkHelper, out aEventSinkHelper.m_dwCookie);
				// Only this delegate is set, so the sink ignores the other four callbacks; if
				// Advise throws, the sink never reaches the list.
				aEventSinkHelper.m_TransferMessageDelegate = eventHandler;
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			} finally { Monitor.Exit(this); }
		}

		/// <summary>
		/// Removes only the first sink whose message delegate equals the handler; delegate equality
		/// compares target and method, so a handler added twice must be removed twice. An unknown
		/// handler, or a call before any add, changes nothing.
		/// </summary>
		public void remove_TransferMessage(ITransferEvents_TransferMessageEventHandler eventHandler) {
			Monitor.Enter(this);
			try {
				if (m_aEventSinkHelpers != null) {
					int aCount = m_aEventSinkHelpers.Count;
					// The loop breaks right after RemoveAt, so indices shifted by the removal are
					// never read.
					for (Int32 i = 0; i < aCount; i++) {
						ITransferEvents_SinkHelper aSinkHelper = (ITransferEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_TransferMessageDelegate != null) && (aSinkHelper.m_TransferMessageDelegate.Equals(eventHandler))) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							// aCount is the size before removal: with two sinks, removing one
							// leaves one and keeps the connection point; with one sink the list is
							// now empty and the lines below release everything.
							if (aCount > 1) break;
							// Releasing the connection point and nulling both fields returns the
							// provider to its starting state, so the next add_ call runs Init
							// again.
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			} finally { Monitor.Exit(this); }
		}

		/// <summary>
		/// Same steps as add_TransferMessage; the new sink carries only a status delegate.
		/// </summary>
		public void add_TransferStatus(ITransferEvents_TransferStatusEventHandler eventHandler) {
			Monitor.Enter(this);
			try {
				if (m_ConnectionPoint == null) Init();
				ITransferEvents_SinkHelper aEventSinkHelper = new ITransferEvents_SinkHelper();
				m_ConnectionPoint.Advise(aEventSinkHelper, out aEventSinkHelper.m_dwCookie);
				aEventSinkHelper.m_TransferStatusDelegate = eventHandler;
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			} finally { Monitor.Exit(this); }
		}

		public void remove_TransferStatus(ITransferEvents_TransferStatusEventHandler eventHandler) {
			Monitor.Enter(this);
			try {
				if (m_aEventSinkHelpers != null) {
					int aCount = m_aEventSinkHelpers.Count;
					for (Int32 i = 0; i < aCount; i++) {
						ITransferEvents_SinkHelper aSinkHelper = (ITransferEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_TransferStatusDelegate != null) && (aSinkHelper.m_TransferStatusDelegate.Equals(eventHandler))) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (aCount > 1) break;
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			} finally { Monitor.Exit(this); }
		}

		public void add_TransferFinished(ITransferEvents_TransferFinishedEventHandler eventHandler) {
			Monitor.Enter(this);
			try {
				if (m_ConnectionPoint == null) Init();
				ITransferEvents_SinkHelper aEventSinkHelper = new ITransferEvents_SinkHelper();
				m_ConnectionPoint.Advise(aEventSinkHelper, out aEventSinkHelper.m_dwCookie);
				aEventSinkHelper.m_TransferFinishedDelegate = eventHandler;
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			} finally { Monitor.Exit(this); }
		}

		public void remove_TransferFinished(ITransferEvents_TransferFinishedEventHandler eventHandler) {
			Monitor.Enter(this);
			try {
				if (m_aEventSinkHelpers != null) {
					int aCount = m_aEventSinkHelpers.Count;
					for (Int32 i = 0; i < aCount; i++) {
						ITransferEvents_SinkHelper aSinkHelper = (ITransferEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_TransferFinishedDelegate != null) && (aSinkHelper.m_TransferFinishedDelegate.Equals(eventHandler))) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (aCount > 1) break;
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			} finally { Monitor.Exit(this); }
		}

		public void add_TransferMessageBox(ITransferEvents_TransferMessageBoxEventHandler eventHandler) {
			Monitor.Enter(this);
			try {
				if (m_ConnectionPoint == null) Init();
				ITransferEvents_SinkHelper aEventSinkHelper = new ITransferEvents_SinkHelper();
				m_ConnectionPoint.Advise(aEventSinkHelper, out aEventSinkHelper.m_dwCookie);
				aEventSinkHelper.m_TransferMessageBoxDelegate = eventHandler;
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			} finally { Monitor.Exit(this); }
		}

		public void remove_TransferMessageBox(ITransferEvents_TransferMessageBoxEventHandler eventHandler) {
			Monitor.Enter(this);
			try {
				if (m_aEventSinkHelpers != null) {
					int aCount = m_aEventSinkHelpers.Count;
					for (Int32 i = 0; i < aCount; i++) {
						ITransferEvents_SinkHelper aSinkHelper = (ITransferEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_TransferMessageBoxDelegate != null) && (aSinkHelper.m_TransferMessageBoxDelegate.Equals(eventHandler))) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (aCount > 1) break;
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			} finally { Monitor.Exit(this); }
		}

		public void add_TransferInput(ITransferEvents_TransferInputEventHandler eventHandler) {
			Monitor.Enter(this);
			try {
				if (m_ConnectionPoint == null) Init();
				ITransferEvents_SinkHelper aEventSinkHelper = new ITransferEvents_SinkHelper();
				m_ConnectionPoint.Advise(aEventSinkHelper, out aEventSinkHelper.m_dwCookie);
				aEventSinkHelper.m_TransferInputDelegate = eventHandler;
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			} finally { Monitor.Exit(this); }
		}

		public void remove_TransferInput(ITransferEvents_TransferInputEventHandler eventHandler) {
			Monitor.Enter(this);
			try {
				if (m_aEventSinkHelpers != null) {
					int aCount = m_aEventSinkHelpers.Count;
					for (Int32 i = 0; i < aCount; i++) {
						ITransferEvents_SinkHelper aSinkHelper = (ITransferEvents_SinkHelper)m_aEventSinkHelpers[i];
						if ((aSinkHelper.m_TransferInputDelegate != null) && (aSinkHelper.m_TransferInputDelegate.Equals(eventHandler))) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(aSinkHelper.m_dwCookie);
							if (aCount > 1) break;
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
					}
				}
			} finally { Monitor.Exit(this); }
		}

		#endregion

		#region IDisposable 成员

		/// <summary>
		/// Calls Finalize directly, then suppresses finalization so that work does not run a second
		/// time when the object is collected.
		/// </summary>
		public void Dispose() {
			Finalize();
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
