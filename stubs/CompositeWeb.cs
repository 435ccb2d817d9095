// Stand-in for the composite web client framework: modules, their containers and services, the
// site map and authorization rule services, the presenter base and the application class that
// loads the modules named in Web.config and builds up every page before it runs.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using Microsoft.Practices.CompositeWeb.Interfaces;
using Microsoft.Practices.ObjectBuilder;

namespace Microsoft.Practices.CompositeWeb.Interfaces
{
    public interface ICompositionContainer
    {
        ICompositionContainer Parent { get; }
        IServiceCollection Services { get; }
    }

    public interface IServiceCollection
    {
        void Add(object service);
        T Get<T>();
        T Get<T>(bool ensureExists);
    }

    public interface ISiteMapBuilderService
    {
        void AddNode(SiteMapNodeInfo node);
        void AddNode(SiteMapNodeInfo node, SiteMapNodeInfo parent);
    }

    public interface IAuthorizationRulesService
    {
        void RegisterAuthorizationRule(string urlPath, string ruleName);
    }
}

namespace Microsoft.Practices.CompositeWeb.Configuration
{
    public class AuthorizationConfigurationSection : ConfigurationSection
    {
        [ConfigurationProperty("rules")]
        public AuthorizationRuleCollection ModuleRules
        {
            get { return (AuthorizationRuleCollection)this["rules"]; }
        }
    }

    public class AuthorizationRuleCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new AuthorizationRuleElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((AuthorizationRuleElement)element).AbsolutePath;
        }
    }

    public class AuthorizationRuleElement : ConfigurationElement
    {
        [ConfigurationProperty("absolutePath", IsRequired = true, IsKey = true)]
        public string AbsolutePath
        {
            get { return (string)this["absolutePath"]; }
        }

        [ConfigurationProperty("ruleName", IsRequired = true)]
        public string RuleName
        {
            get { return (string)this["ruleName"]; }
        }
    }
}

namespace Microsoft.Practices.CompositeWeb
{
    public abstract class ModuleInitializer
    {
        public virtual void Load(ICompositionContainer container)
        {
        }

        public virtual void Configure(IServiceCollection services, System.Configuration.Configuration moduleConfiguration)
        {
        }
    }

    public abstract class Presenter<TView>
    {
        public TView View { get; set; }

        public virtual void OnViewLoaded()
        {
        }

        public virtual void OnViewInitialized()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Parameter)]
    public class ProviderDependencyAttribute : Attribute
    {
        public ProviderDependencyAttribute(Type providerHostType)
        {
            ProviderHostType = providerHostType;
        }

        public Type ProviderHostType { get; private set; }
    }

    public class SiteMapNodeInfo
    {
        public SiteMapNodeInfo(string key, string url, string title)
        {
            Key = key;
            Url = url;
            Title = title;
        }

        public string Key { get; private set; }
        public string Url { get; private set; }
        public string Title { get; private set; }
    }

    public class CompositionContainer : ICompositionContainer
    {
        public CompositionContainer(CompositionContainer parent)
        {
            Parent = parent;
            Services = new ServiceCollection(parent == null ? null : parent.Services);
        }

        public ICompositionContainer Parent { get; private set; }
        public IServiceCollection Services { get; private set; }
    }

    /// <summary>
    /// Finds a service among its own first, then among its parent's.
    /// </summary>
    public class ServiceCollection : IServiceCollection
    {
        private readonly List<object> services = new List<object>();
        private readonly IServiceCollection parent;

        public ServiceCollection(IServiceCollection parent)
        {
            this.parent = parent;
        }

        public void Add(object service)
        {
            services.Add(service);
        }

        public T Get<T>()
        {
            return Get<T>(false);
        }

        public T Get<T>(bool ensureExists)
        {
            foreach (object service in services)
            {
                if (service is T)
                    return (T)service;
            }
            if (parent != null)
                return parent.Get<T>(ensureExists);
            if (ensureExists)
                throw new InvalidOperationException("Serviço não registrado: " + typeof(T).Name);
            return default(T);
        }
    }

    /// <summary>
    /// Keeps the nodes that the modules add; Web.config names it as the site's SiteMapProvider.
    /// </summary>
    public class SiteMapBuilderService : StaticSiteMapProvider, ISiteMapBuilderService
    {
        private readonly SiteMapNode root;

        public SiteMapBuilderService()
        {
            root = new SiteMapNode(this, "Root", "~/Default.aspx", "Início");
        }

        public void AddNode(SiteMapNodeInfo node)
        {
            AddNode(node, null);
        }

        public void AddNode(SiteMapNodeInfo node, SiteMapNodeInfo parent)
        {
            AddNode(new SiteMapNode(this, node.Key, node.Url, node.Title),
                    parent == null ? root : FindSiteMapNodeFromKey(parent.Key));
        }

        /// <summary>
        /// Security trimming is off: every node is shown, also outside a request.
        /// </summary>
        public override bool IsAccessibleToUser(HttpContext context, SiteMapNode node)
        {
            return true;
        }

        public override SiteMapNode BuildSiteMap()
        {
            return root;
        }

        protected override SiteMapNode GetRootNodeCore()
        {
            return root;
        }
    }

    public class AuthorizationRulesService : IAuthorizationRulesService
    {
        public NameValueCollection Rules { get; } = new NameValueCollection();

        public void RegisterAuthorizationRule(string urlPath, string ruleName)
        {
            Rules.Add(urlPath, ruleName);
        }
    }

    public class WebClientApplication : HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            CompositionContainer root = new CompositionContainer(null);
            root.Services.Add(SiteMap.Provider);
            root.Services.Add(new AuthorizationRulesService());
            System.Configuration.Configuration configuration = WebConfigurationManager.OpenWebConfiguration("~");
            NameValueCollection modules = (NameValueCollection)WebConfigurationManager.GetSection("compositeWeb/modules");
            foreach (string name in modules)
            {
                ModuleInitializer module = (ModuleInitializer)Activator.CreateInstance(Type.GetType(modules[name], true));
                CompositionContainer moduleContainer = new CompositionContainer(root);
                module.Load(moduleContainer);
                module.Configure(moduleContainer.Services, configuration);
            }
        }

        public override void Init()
        {
            base.Init();
            PreRequestHandlerExecute += delegate
            {
                if (Context.Handler is Page)
                    Builder.BuildUp(Context.Handler);
            };
        }
    }
}
