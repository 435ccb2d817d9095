/*
 * Sets up the client module in the composite web host. Load calls the empty service hooks and then
 * adds this module's site map entries. Configure copies authorization rules from the module's
 * configuration into the host's rules service.
 */
using Microsoft.Practices.CompositeWeb;
using Microsoft.Practices.CompositeWeb.Interfaces;
using Microsoft.Practices.CompositeWeb.Configuration;
using System.Configuration;

namespace SistemaBancario.Cliente {
public class ClienteModuleInitializer : ModuleInitializer
{
  private const string AuthorizationSection = "compositeWeb/authorization";
  /// <summary>
  /// base.Load runs first; both service hooks are virtual and do nothing here.
  /// </summary>
  public override void Load(ICompositionContainer moduleContainer)
  {
      base.Load(moduleContainer);
      AddGlobalServices(moduleContainer.Parent.Services);
      AddModuleServices(moduleContainer.Services);
      RegisterSiteMapInformation(
                      moduleContainer.Services.Get<ISiteMapBuilderService>(true));
  }
  protected virtual void AddGlobalServices(IServiceCollection globalServices)
  {
  }
  protected virtual void AddModuleServices(IServiceCollection moduleServices)
  {
  }
  protected virtual void RegisterSiteMapInformation(
                                  ISiteMapBuilderService siteMapBuilderService)
  {
      SiteMapNodeInfo clienteNode =
              new SiteMapNodeInfo("Cliente", "~/Cliente/Default.aspx", "Cliente");
      siteMapBuilderService.AddNode(clienteNode);
      SiteMapNodeInfo listarClientesNode = new SiteMapNodeInfo("ListarClientes",
          "~/Cliente/ListarClientes.aspx",
          "Cadastro de Clientes");
      // Passing clienteNode as parent nests the client list page under the "Cliente" entry.
      siteMapBuilderService.AddNode(listarClientesNode, clienteNode);
  }
  public override void Configure(IServiceCollection services,
                                 System.Configuration.Configuration moduleConfiguration)
  {
      // Nothing is registered when the host offers no rules service, or when the section is
      // missing or of another type, since the as cast then yields null.
      IAuthorizationRulesService authorizationRulesService =
                              services.Get<IAuthorizationRulesService>();
      if (authorizationRulesService != null)
      {
          AuthorizationConfigurationSection authRulesSection =
                moduleConfiguration.GetSection(AuthorizationSection)
                                   as AuthorizationConfigurationSection;
          if (authRulesSection != null)
          {
              foreach (AuthorizationRuleElement rule in authRulesSection.ModuleRules)
              {
                  // Each rule links a path to a rule name.
                  authorizationRulesService.RegisterAuthorizationRule(
                      rule.AbsolutePath, rule.RuleName);
              }
          }
      }
  }
}

}
