// Stand-in for a browser engine (Mono's WebBrowser loads it as mono-webkit when
// MONO_BROWSER_ENGINE=webkit): no engine ships here, so it renders nothing. Navigation.Go requests
// the URL over HTTP and raises LoadFinished once the page has arrived; every other member does
// nothing.
using System;
using System.Net;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        public event LoadFinishedEventHandler LoadFinished;

        /// <summary>
        /// Returns true without creating any view, where a real engine builds its window on the
        /// handle it is given.
        /// </summary>
        public bool Load(IntPtr handle, int width, int height) { return true; }
        public INavigation Navigation { get { return this; } }

        /// <summary>
        /// Adds http:// where the URL has no scheme, as a browser does. The download completes
        /// through the caller's synchronization context, so LoadFinished comes on the UI thread;
        /// a request that fails raises nothing.
        /// </summary>
        public void Go(string url)
        {
            Uri uri = new Uri(url.Contains("://") ? url : "http://" + url);
            WebClient client = new WebClient();
            client.Proxy = null;
            client.DownloadStringCompleted += delegate (object sender, DownloadStringCompletedEventArgs e)
            {
                client.Dispose();
                if (e.Error == null && LoadFinished != null)
                    LoadFinished(this, new LoadFinishedEventArgs(uri.AbsoluteUri));
            };
            client.DownloadStringAsync(uri);
        }

        /// <summary>
        /// The load flags are ignored here, where a real engine applies them to the navigation.
        /// </summary>
        public void Go(string url, LoadFlags flags) { Go(url); }

        public bool Initialized { get { return true; } }
        public IWindow Window { get { return null; } }
        /// <summary>
        /// Window and Document stay null even after LoadFinished, where a real engine gives the
        /// loaded page's window and DOM.
        /// </summary>
        public IDocument Document { get { return null; } }
        public bool Offline { get; set; }
        public void Shutdown() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }
        public void Render(byte[] data) { }
        public void Render(string html) { }
        public void Render(string html, string uri, string contentType) { }
        public void ExecuteScript(string script) { }

        /// <summary>
        /// No history is kept, so back and forward always report false and HistoryCount 0; a real
        /// engine counts the pages visited.
        /// </summary>
        public bool CanGoBack { get { return false; } }
        public bool CanGoForward { get { return false; } }
        public int HistoryCount { get { return 0; } }
        public bool Back() { return false; }
        public bool Forward() { return false; }
        public void Home() { }
        public void Reload() { }
        public void Reload(ReloadOption option) { }
        public void Stop() { }
        public void Go(int index) { }
        public void Go(int index, bool relative) { }

        public event NodeEventHandler KeyDown { add { } remove { } }
        public event NodeEventHandler KeyPress { add { } remove { } }
        public event NodeEventHandler KeyUp { add { } remove { } }
        public event NodeEventHandler MouseClick { add { } remove { } }
        public event NodeEventHandler MouseDoubleClick { add { } remove { } }
        public event NodeEventHandler MouseDown { add { } remove { } }
        public event NodeEventHandler MouseEnter { add { } remove { } }
        public event NodeEventHandler MouseLeave { add { } remove { } }
        public event NodeEventHandler MouseMove { add { } remove { } }
        public event NodeEventHandler MouseUp { add { } remove { } }
        public event EventHandler Focus { add { } remove { } }
        public event CreateNewWindowEventHandler CreateNewWindow { add { } remove { } }
        public event AlertEventHandler Alert { add { } remove { } }
        public event LoadStartedEventHandler LoadStarted { add { } remove { } }
        public event LoadCommitedEventHandler LoadCommited { add { } remove { } }
        public event ProgressChangedEventHandler ProgressChanged { add { } remove { } }
        public event StatusChangedEventHandler StatusChanged { add { } remove { } }
        public event SecurityChangedEventHandler SecurityChanged { add { } remove { } }
        public event ContextMenuEventHandler ContextMenuShown { add { } remove { } }
        public event NavigationRequestedEventHandler NavigationRequested { add { } remove { } }
    }
}
