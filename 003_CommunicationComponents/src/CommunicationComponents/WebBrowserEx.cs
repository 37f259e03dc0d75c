/*
 * Extends the Windows Forms WebBrowser with extra events taken from the underlying ActiveX
 * control's DWebBrowserEvents2 event interface. When the control builds its sinks, CreateSink also
 * creates a nested sink object and connects it through a ConnectionPointCookie. The browser then
 * calls the sink's methods, which forward to this control's protected On* methods. Those invoke
 * the delegates stored by the custom event accessors, and for BeforeNavigate2 and NewWindow3 the
 * handlers' Cancel decision is passed back to the browser through the cancel parameter. DetachSink
 * disconnects the cookie before the base class detaches its own sink.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Runtime.CompilerServices;


namespace CommunicationComponents
{
    /// <summary>
    /// Each extra event has a private backing delegate field with an i suffix, which its accessors
    /// update and its On* method reads.
    /// </summary>
    public class WebBrowserEx : WebBrowser
    {
        /// <summary>
        /// Set in CreateSink and cleared in DetachSink, so a non-null value means the extra sink is
        /// currently connected.
        /// </summary>
        private AxHost.ConnectionPointCookie connection;
        /// <summary>
        /// Holds the sink instance that was handed to the connection point.
        /// </summary>
        private WebBrowserExtendedEvents sink;
        /// <summary>
        /// Backing delegate fields; null means no subscribers. They are written only through the
        /// compare-and-swap loops in the event accessors.
        /// </summary>
        private WebBrowserNavigateErrorEventHandler NavigateErrori;
        private WebBrowserDownloadCompleteEventHandler DownloadCompletei;
        private WebBrowserRefreshEventHandler Refreshi;
        private WebBrowserRefresh2EventHandler Refresh2i;
        private EventHandler<WebBrowserExtendedNavigatingEventArgs> BeforeNavigatei;
        private EventHandler<WebBrowserExtendedNavigatingEventArgs> BeforeNewWindowi;

        /// <summary>
        /// Subclass of StandardOleMarshalObject that receives the browser's DWebBrowserEvents2 events.
        /// </summary>
        private class WebBrowserExtendedEvents : StandardOleMarshalObject, DWebBrowserEvents2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public WebBrowserExtendedEvents(WebBrowserEx b)
            {
                // Back-reference through which every callback is forwarded to the owning control.
                browser = b;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void NavigateError(Object pDisp, ref Object url, ref Object frame, ref Object statusCode, ref bool cancel)
            {
                // The COM variants are cast to string, string and int. The ref cancel flag is
                // copied into the args and is not assigned afterwards, so the value the browser
                // passed in is left unchanged.
                browser.OnNavigateError(new WebBrowserNavigateErrorEventArgs((string)url, (string)frame, (int)statusCode, cancel));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void BeforeNavigate2(Object pDisp, ref Object url, ref Object flags, ref Object targetFrameName, ref Object postData, ref Object headers, ref bool cancel)
            {
                // pDisp, flags, postData and headers are ignored. Because cancel is an out
                // argument, the handlers' decision is written straight into the browser's ref
                // flag. For example, a handler that sets Cancel to true makes cancel true on
                // return.
                browser.OnBeforeNavigate((string)url, (string)targetFrameName, out cancel);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void DownloadComplete()
            {
                browser.OnDownloadComplete();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void NewWindow3(ref object pDisp, ref bool cancel, uint flags, string urlContext, string url)
            {
                // Only url is forwarded; pDisp, flags and urlContext are ignored. The handlers'
                // Cancel value becomes the browser's cancel flag.
                browser.OnBeforeNewWindow(url, out cancel);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Refresh()
            {
                browser.OnRefresh();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Refresh2(ref object level)
            {
                // level is passed on by ref, so any value a handler assigns reaches the browser's
                // caller.
                browser.OnRefresh2(ref level);
            }

            private WebBrowserEx browser;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        protected override void CreateSink()
        {
            // The base sink is set up first so the inherited WebBrowser events keep being raised
            // alongside the extra ones.
            base.CreateSink();
            sink = new WebBrowserExtendedEvents(this);
            // Subscribes sink to the ActiveX instance's DWebBrowserEvents2 connection point; the
            // cookie is kept so the subscription can be undone in DetachSink.
            connection = new AxHost.ConnectionPointCookie(ActiveXInstance, sink, typeof(DWebBrowserEvents2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [PermissionSet(SecurityAction.LinkDemand, Name = "FullTrust")]
        protected override void DetachSink()
        {
            // The null check lets DetachSink run when no connection exists. Clearing the field
            // makes a repeated call skip the disconnect.
            if (connection != null)
            {
                connection.Disconnect();
                connection = null;
            }
            // The extra connection is dropped before the base class tears down its own sink.
            base.DetachSink();
        }

        /// <summary>
        /// Each add and remove accessor uses a lock-free loop so that concurrent subscribers cannot
        /// overwrite each other's changes.
        /// </summary>
        public event WebBrowserNavigateErrorEventHandler NavigateError
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                WebBrowserNavigateErrorEventHandler h1 = NavigateErrori, h2;
                // CompareExchange stores h3 only if the field still equals h2 and always returns
                // the field's prior value. If another thread stored list B after h1 read list A,
                // h1 comes back as B, h1 != h2, and the loop retries by combining onto B.
                do
                {
                    h2 = h1;
                    WebBrowserNavigateErrorEventHandler h3 = (WebBrowserNavigateErrorEventHandler)System.Delegate.Combine(h2, value);
                    h1 = System.Threading.Interlocked.CompareExchange(ref NavigateErrori, h3, h2);
                }
                while (h1 != h2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                // Removing a handler that is not in the list leaves the list unchanged, and
                // removing the last one stores null.
                WebBrowserNavigateErrorEventHandler h1 = NavigateErrori, h2;
                do
                {
                    h2 = h1;
                    WebBrowserNavigateErrorEventHandler h3 = (WebBrowserNavigateErrorEventHandler)System.Delegate.Remove(h2, value);
                    h1 = System.Threading.Interlocked.CompareExchange(ref NavigateErrori, h3, h2);
                }
                while (h1 != h2);
            }
        }

        /// <summary>
        /// Uses the same compare-and-swap pattern as NavigateError, applied to DownloadCompletei.
        /// </summary>
        public event WebBrowserDownloadCompleteEventHandler DownloadComplete
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                WebBrowserDownloadCompleteEventHandler h1 = DownloadCompletei, h2;
                do
                {
                    h2 = h1;
                    WebBrowserDownloadCompleteEventHandler h3 = (WebBrowserDownloadCompleteEventHandler)System.Delegate.Combine(h2, value);
                    h1 = System.Threading.Interlocked.CompareExchange(ref DownloadCompletei, h3, h2);
                }
                while (h1 != h2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                WebBrowserDownloadCompleteEventHandler h1 = DownloadCompletei, h2;
                do
                {
                    h2 = h1;
                    WebBrowserDownloadCompleteEventHandler h3 = (WebBrowserDownloadCompleteEventHandler)System.Delegate.Remove(h2, value);
                    h1 = System.Threading.Interlocked.CompareExchange(ref DownloadCompletei, h3, h2);
                }
                while (h1 != h2);
            }
        }

        /// <summary>
        /// new is needed because WebBrowser already has a member named Refresh. Through a
        /// WebBrowserEx reference, Refresh names this event.
        /// </summary>
        public new event WebBrowserRefreshEventHandler Refresh
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                WebBrowserRefreshEventHandler h1 = Refreshi, h2;
                do
                {
                    h2 = h1;
                    WebBrowserRefreshEventHandler h3 = (WebBrowserRefreshEventHandler)System.Delegate.Combine(h2, value);
                    h1 = System.Threading.Interlocked.CompareExchange(ref Refreshi, h3, h2);
                }
                while (h1 != h2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                WebBrowserRefreshEventHandler h1 = Refreshi, h2;
                do
                {
                    h2 = h1;
                    WebBrowserRefreshEventHandler h3 = (WebBrowserRefreshEventHandler)System.Delegate.Remove(h2, value);
                    h1 = System.Threading.Interlocked.CompareExchange(ref Refreshi, h3, h2);
                }
                while (h1 != h2);
            }
        }

        /// <summary>
        /// Uses the same compare-and-swap pattern, applied to Refresh2i.
        /// </summary>
        public event WebBrowserRefresh2EventHandler Refresh2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                WebBrowserRefresh2EventHandler h1 = Refresh2i, h2;
                do
                {
                    h2 = h1;
                    WebBrowserRefresh2EventHandler h3 = (WebBrowserRefresh2EventHandler)System.Delegate.Combine(h2, value);
                    h1 = System.Threading.Interlocked.CompareExchange(ref Refresh2i, h3, h2);
                }
                while (h1 != h2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                WebBrowserRefresh2EventHandler h1 = Refresh2i, h2;
                do
                {
                    h2 = h1;
                    WebBrowserRefresh2EventHandler h3 = (WebBrowserRefresh2EventHandler)System.Delegate.Remove(h2, value);
                    h1 = System.Threading.Interlocked.CompareExchange(ref Refresh2i, h3, h2);
                }
                while (h1 != h2);
            }
        }

        /// <summary>
        /// Uses the same compare-and-swap pattern; handlers receive the url and target frame and
        /// can set Cancel.
        /// </summary>
        public event EventHandler<WebBrowserExtendedNavigatingEventArgs> BeforeNavigate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                EventHandler<WebBrowserExtendedNavigatingEventArgs> h1 = BeforeNavigatei, h2;
                do
                {
                    h2 = h1;
                    EventHandler<WebBrowserExtendedNavigatingEventArgs> h3 = (EventHandler<WebBrowserExtendedNavigatingEventArgs>)System.Delegate.Combine(h2, value);
                    h1 = System.Threading.Interlocked.CompareExchange(ref BeforeNavigatei, h3, h2);
                }
                while (h1 != h2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler<WebBrowserExtendedNavigatingEventArgs> h1 = BeforeNavigatei, h2;
                do
                {
                    h2 = h1;
                    EventHandler<WebBrowserExtendedNavigatingEventArgs> h3 = (EventHandler<WebBrowserExtendedNavigatingEventArgs>)System.Delegate.Remove(h2, value);
                    h1 = System.Threading.Interlocked.CompareExchange(ref BeforeNavigatei, h3, h2);
                }
                while (h1 != h2);
            }
        }

        /// <summary>
        /// Uses the same compare-and-swap pattern; the args carry a null frame because NewWindow3
        /// supplies none.
        /// </summary>
        public event EventHandler<WebBrowserExtendedNavigatingEventArgs> BeforeNewWindow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                EventHandler<WebBrowserExtendedNavigatingEventArgs> h1 = BeforeNewWindowi, h2;
                do
                {
                    h2 = h1;
                    EventHandler<WebBrowserExtendedNavigatingEventArgs> h3 = (EventHandler<WebBrowserExtendedNavigatingEventArgs>)System.Delegate.Combine(h2, value);
                    h1 = System.Threading.Interlocked.CompareExchange(ref BeforeNewWindowi, h3, h2);
                }
                while (h1 != h2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler<WebBrowserExtendedNavigatingEventArgs> h1 = BeforeNewWindowi, h2;
                do
                {
                    h2 = h1;
                    EventHandler<WebBrowserExtendedNavigatingEventArgs> h3 = (EventHandler<WebBrowserExtendedNavigatingEventArgs>)System.Delegate.Remove(h2, value);
                    h1 = System.Threading.Interlocked.CompareExchange(ref BeforeNewWindowi, h3, h2);
                }
                while (h1 != h2);
            }
        }


        /// <summary>
        /// The args are built even when nobody is subscribed, so cancel then takes the args'
        /// initial Cancel value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnBeforeNewWindow(string url, out bool cancel)
        {
            // Copying the field to a local means a concurrent unsubscribe between the null check
            // and the call cannot leave h null.
            EventHandler<WebBrowserExtendedNavigatingEventArgs> h = BeforeNewWindowi;
            WebBrowserExtendedNavigatingEventArgs wx = new WebBrowserExtendedNavigatingEventArgs(url, null);
            if (h != null)
            {
                h(this, wx);
            }
            cancel = wx.Cancel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnBeforeNavigate(string url, string frame, out bool cancel)
        {
            // Uses the same local-copy pattern as OnBeforeNewWindow, with the target frame
            // included in the args.
            EventHandler<WebBrowserExtendedNavigatingEventArgs> h = BeforeNavigatei;
            WebBrowserExtendedNavigatingEventArgs wx = new WebBrowserExtendedNavigatingEventArgs(url, frame);
            if (h != null)
            {
                h(this, wx);
            }
            cancel = wx.Cancel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void OnDownloadComplete()
        {
            // Raised with no sender or arguments, matching the parameterless DownloadComplete
            // callback; with no subscribers it does nothing.
            if (DownloadCompletei != null)
                DownloadCompletei();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnNavigateError(WebBrowserNavigateErrorEventArgs e)
        {
            // Forwards the args built by the sink unchanged, with this control as the sender.
            if (NavigateErrori != null)
                NavigateErrori(this, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnRefresh()
        {
            // Parameterless, like the Refresh callback; with no subscribers it does nothing.
            if (Refreshi != null)
                Refreshi();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnRefresh2(ref object level)
        {
            // With no subscribers, level is returned to the browser untouched.
            if (Refresh2i != null)
            {
                Refresh2i(ref level);
            }
        }

        /// <summary>
        /// No setup is needed here; the extra sink is attached when the framework calls the
        /// CreateSink override.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WebBrowserEx()
            : base()
        {
        }
    }  // class

}  // namespace
