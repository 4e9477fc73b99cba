/*
 * Connects .NET event handlers to a COM object's Notify callbacks through the connection-point
 * mechanism. The provider wraps the object's IConnectionPointContainer, finds the connection point
 * on first subscription, and gives each added handler its own sink helper registered with Advise.
 * When the COM side calls Notify on a sink, that sink runs the one delegate it holds. Removing a
 * handler unadvises its sink, and removing the last one releases the connection point, so a later
 * subscription finds it again.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;
namespace IGFXEXTLib
{
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ICUIExtClientNotify_SinkHelper : global::IGFXEXTLib.ICUIExtClientNotify
    {

        /// <summary>
        /// The single handler this sink forwards to; it is assigned only after Advise succeeds, so
        /// a callback arriving before that finds null.
        /// </summary>
        public ICUIExtClientNotify_NotifyEventHandler m_NotifyDelegate;

        /// <summary>
        /// Cookie returned by Advise, needed later to Unadvise exactly this sink.
        /// </summary>
        public int m_dwCookie;

        public void Notify()
        {
            // With no delegate set, the callback is ignored rather than throwing.
            if (m_NotifyDelegate != null)
            {
                m_NotifyDelegate();
                return;
            }
        }

        internal ICUIExtClientNotify_SinkHelper()
        {
            m_dwCookie = 0;
            m_NotifyDelegate = null;
        }

    }

    /// <summary>
    /// Event-style view of the sink interface that the provider implements for .NET subscribers.
    /// </summary>
    public interface ICUIExtClientNotify_Event
    {
        event ICUIExtClientNotify_NotifyEventHandler Notify;
    }

    internal sealed partial class ICUIExtClientNotify_EventProvider : global::IGFXEXTLib.ICUIExtClientNotify_Event, global::System.IDisposable
    {
        /// <summary>
        /// Set once in the constructor and used by Init to look up the connection point.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per added handler; it is null before the first add and again after
        /// the last remove.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            // Interface identifier of the outgoing interface whose connection point is requested.
            Guid tmp_guid = new Guid(new byte[] { 141, 185, 196, 244, 158, 245, 12, 74, 174, 233, 128, 30, 12, 219, 103, 30 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pConnectionPoint);
            m_ConnectionPoint = pConnectionPoint;
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        /// <summary>
        /// Event accessors route to AddNotify and RemoveNotify, which do all the connection-point
        /// work.
        /// </summary>
        public event ICUIExtClientNotify_NotifyEventHandler Notify
        {
            add { AddNotify(value); }
            remove { RemoveNotify(value); }
        }

        public void AddNotify(ICUIExtClientNotify_NotifyEventHandler value)
        {
            bool lockTaken = false;
            try
            {
                // Locking on this serialises adds and removes; lockTaken ensures Exit runs only if
                // Enter actually acquired the lock.
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                // Lazy setup, so the connection point is looked up on the first add and again
                // after the last remove cleared it.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                ICUIExtClientNotify_SinkHelper sinkHelper = new ICUIExtClientNotify_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_NotifyDelegate = value;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        public void RemoveNotify(ICUIExtClientNotify_NotifyEventHandler value)
        {
            bool lockTaken = false;
            try
            {
                global::System.Threading.Monitor.Enter(this, ref lockTaken);
                if (m_aEventSinkHelpers != null)
                {
                    // Count is read before RemoveAt, and the loop always breaks right after a
                    // removal, so the shifted indices are never walked.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        ICUIExtClientNotify_SinkHelper sinkHelper = (ICUIExtClientNotify_SinkHelper)m_aEventSinkHelpers[index];
                        // Delegate equality compares target and method, and only the first
                        // matching sink is removed; a handler that was never added leaves
                        // everything unchanged.
                        if (sinkHelper.m_NotifyDelegate != null && sinkHelper.m_NotifyDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Count here is the size before removal, so 1 means the list is now
                            // empty and the connection point can be let go.
                            if (count > 1)
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    global::System.Threading.Monitor.Exit(this);
                }
            }
        }

        public ICUIExtClientNotify_EventProvider(object punkContainer)
        {
            // The cast throws if the supplied object does not expose IConnectionPointContainer.
            m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)punkContainer;
        }

        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            // Finalization is suppressed for this provider once Dispose has run.
            global::System.GC.SuppressFinalize(this);
        }
    }
}
