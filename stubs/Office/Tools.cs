// Stand-in for the VSTO runtime (Microsoft.Office.Tools, Microsoft.Office.Tools.Outlook,
// Microsoft.VisualStudio.Tools.Applications.Runtime, Microsoft.VisualStudio.Tools.Office): the
// entry points through which a host loads an add-in, and the custom task panes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int index) { }
    }

    /// <summary>What the host calls, in this order: Initialize, InitializeDataBindings, FinishInitialization, and OnShutdown at the end.</summary>
    public interface IEntryPoint
    {
        void Initialize(IServiceProvider hostContext);
        void InitializeDataBindings();
        void FinishInitialization();
        void OnShutdown();
    }

    public interface ICachedDataProvider
    {
        bool IsCacheInitialized { get; }
        void FillCachedData(object hostItem);
        void StartCaching(object hostItem, string memberName);
        void StopCaching(object hostItem, string memberName);
        bool IsCached(object hostItem, string memberName);
        bool NeedsFill(object hostItem, string memberName);
    }
}

namespace Microsoft.VisualStudio.Tools.Office
{
    public interface IOfficeEntryPoint { }
}

namespace Microsoft.Office.Tools.Outlook
{
    using Microsoft.VisualStudio.Tools.Applications.Runtime;

    public class OutlookAddIn : IEntryPoint
    {
        protected OutlookAddIn(string primaryCookie, string identifier) { }

        protected IServiceProvider HostContext { get; private set; }
        protected object ItemProvider { get { return this; } }
        /// <summary>No data cache in the stand-in.</summary>
        protected ICachedDataProvider DataHost { get { return null; } }

        public event EventHandler Startup;
        public event EventHandler Shutdown;

        protected virtual void Initialize() { }
        protected virtual void InitializeDataBindings() { }
        protected virtual void FinishInitialization() { }
        protected virtual void OnStartup() { if (Startup != null) Startup(this, EventArgs.Empty); }
        protected virtual void OnShutdown() { if (Shutdown != null) Shutdown(this, EventArgs.Empty); }
        protected void BeginInit() { }
        protected void EndInit() { }

        protected T GetHostItem<T>(Type type, string cookie) { return (T)HostContext.GetService(type); }

        void IEntryPoint.Initialize(IServiceProvider hostContext) { HostContext = hostContext; Initialize(); }
        void IEntryPoint.InitializeDataBindings() { InitializeDataBindings(); }
        void IEntryPoint.FinishInitialization() { FinishInitialization(); }
        void IEntryPoint.OnShutdown() { OnShutdown(); }
    }
}

namespace Microsoft.Office.Tools
{
    public class CustomTaskPane
    {
        internal CustomTaskPane(UserControl control, string title) { Control = control; Title = title; Width = 300; }

        public UserControl Control { get; private set; }
        public string Title { get; private set; }
        public int Width { get; set; }
        public bool Visible { get; set; }
    }

    /// <summary>Each pane added is also put into the host's list, which the host context gives as IList&lt;CustomTaskPane&gt;.</summary>
    public class CustomTaskPaneCollection : IEnumerable, IDisposable
    {
        private readonly List<CustomTaskPane> panes = new List<CustomTaskPane>();
        private readonly IServiceProvider hostContext;

        public CustomTaskPaneCollection(object itemProvider, IServiceProvider hostContext, string primaryCookie, object container, string identifier)
        {
            this.hostContext = hostContext;
        }

        public CustomTaskPane Add(UserControl control, string title)
        {
            CustomTaskPane pane = new CustomTaskPane(control, title);
            panes.Add(pane);
            IList<CustomTaskPane> shown = hostContext == null ? null : hostContext.GetService(typeof(IList<CustomTaskPane>)) as IList<CustomTaskPane>;
            if (shown != null) shown.Add(pane);
            return pane;
        }

        public void BeginInit() { }
        public void EndInit() { }
        public void Dispose() { panes.Clear(); }
        public IEnumerator GetEnumerator() { return panes.GetEnumerator(); }
    }
}
