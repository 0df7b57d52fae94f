// Stand-in for the VSTO runtime (Microsoft.Office.Tools and
// Microsoft.VisualStudio.Tools.Applications.Runtime): the base class of the add-in and the
// types it is built with. The host loads the add-in through IEntryPoint.
using System;

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int index)
        {
        }
    }

    /// <summary>What the host calls on the add-in, in this order, and OnShutdown when it closes.</summary>
    public interface IEntryPoint
    {
        void Initialize();
        void InitializeDataBindings();
        void FinishInitialization();
        void OnShutdown();
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public interface RibbonFactory
    {
    }
}

namespace Microsoft.Office.Tools.Word
{
    public interface Factory : Microsoft.Office.Tools.Factory
    {
    }

    public interface ApplicationFactory : Factory
    {
    }
}

namespace Microsoft.Office.Tools
{
    public interface Factory
    {
        CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, IHostItemProvider hostItemProvider, string primaryCookie, string identifier, object containerComponent);
        SmartTagCollection CreateSmartTagCollection(IServiceProvider serviceProvider, IHostItemProvider hostItemProvider, string primaryCookie, string identifier, object containerComponent);
        Ribbon.RibbonFactory GetRibbonFactory();
    }

    public interface IHostItemProvider
    {
    }

    public interface ICachedDataProvider
    {
        void FillCachedData(object component);
        void StartCaching(object component, string memberName);
        void StopCaching(object component, string memberName);
        bool IsCached(object component, string memberName);
        bool NeedsFill(object component, string memberName);
    }

    /// <summary>An add-in's collection of the host's items; this host has none to hold.</summary>
    public abstract class HostItemCollection : IDisposable
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Dispose does nothing in this stub; the runtime's task pane and smart tag collections
        /// release what they hold when disposed.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public sealed class CustomTaskPaneCollection : HostItemCollection
    {
    }

    public sealed class SmartTagCollection : HostItemCollection
    {
    }

    public abstract class AddInBase : Microsoft.VisualStudio.Tools.Applications.Runtime.IEntryPoint
    {
        private readonly IServiceProvider serviceProvider;

        protected AddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            this.serviceProvider = serviceProvider;
        }

        public event EventHandler Startup;

        public event EventHandler Shutdown;

        /// <summary>The host's cached-data service, or null where it has none.</summary>
        protected object DataHost => this.serviceProvider.GetService(typeof(ICachedDataProvider));

        protected T GetHostItem<T>(Type type, string primaryCookie) => (T)this.serviceProvider.GetService(type);

        protected void BeginInit()
        {
        }

        protected void EndInit()
        {
        }

        protected virtual void Initialize()
        {
        }

        protected virtual void InitializeDataBindings()
        {
        }

        protected virtual void FinishInitialization()
        {
        }

        protected virtual void OnStartup() => this.Startup?.Invoke(this, EventArgs.Empty);

        protected virtual void OnShutdown() => this.Shutdown?.Invoke(this, EventArgs.Empty);

        void Microsoft.VisualStudio.Tools.Applications.Runtime.IEntryPoint.Initialize() => this.Initialize();

        void Microsoft.VisualStudio.Tools.Applications.Runtime.IEntryPoint.InitializeDataBindings() => this.InitializeDataBindings();

        void Microsoft.VisualStudio.Tools.Applications.Runtime.IEntryPoint.FinishInitialization() => this.FinishInitialization();

        void Microsoft.VisualStudio.Tools.Applications.Runtime.IEntryPoint.OnShutdown() => this.OnShutdown();
    }
}
