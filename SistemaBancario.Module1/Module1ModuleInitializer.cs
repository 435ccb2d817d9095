/*
 * Hooks a module into the composite web container: Load runs the base loading, then passes the
 * root container's services to an overridable hook that is empty here.
 */
using Microsoft.Practices.CompositeWeb.Interfaces;
using System.Configuration;

namespace SistemaBancario.Module1
{
    public class Module1ModuleInitializer : Microsoft.Practices.CompositeWeb.ModuleInitializer
    {
        public override void Load(ICompositionContainer rootContainer)
        {
            base.Load(rootContainer);
            // Runs after base.Load, so an override of AddGlobalServices adds its services only
            // once the base loading has finished.
            AddGlobalServices(rootContainer.Services);
        }

        protected virtual void AddGlobalServices(IServiceCollection globalServices)
        {
        }

        public override void Configure(IServiceCollection services,
                                       Configuration moduleConfiguration)
        {
        }
    }
}
