/*
 * xUnit tests that drive the client module's presenters through one fake view, VisaoFalsa, which
 * implements all four view interfaces and only stores what the presenters set. Presenters come
 * from Builder.BuildNew, the same way the pages get theirs, so their dependencies are built alike.
 * The tests share the static client list and the page flow held by PageFlowDirectory.Provider, so
 * the update and delete tests put back the seeded clients they change, and the flow tests begin by
 * starting a registration. The module tests call ClienteModuleInitializer.Load and Configure with
 * hand-built containers that hold the site map and authorization rule services.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using Microsoft.Practices.CompositeWeb;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.PageFlow;
using SistemaBancario.Cliente;
using SistemaBancario.Cliente.Entities;
using SistemaBancario.Cliente.PageFlows;
using SistemaBancario.Cliente.Views;
using Xunit;

// The clients list and the page flow are static: the tests must not run at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SistemaBancario.Tests
{
    public class VisaoFalsa : IDefaultView, ICadastrarCliente, IConfirmacaoCadastro, IListarClientes
    {
        public string NomeCliente { get; set; }
        public string CpfCliente { get; set; }
        public IList<ClienteEntity> Clientes { get; set; }
    }

    public class ClienteTests
    {
        /// <summary>
        /// xUnit creates a new ClienteTests for each test, so every test starts with an empty fake
        /// view.
        /// </summary>
        private readonly VisaoFalsa visao = new VisaoFalsa();

        /// <summary>
        /// Builds a presenter and attaches the shared fake view.
        /// </summary>
        private T Criar<T, TView>() where T : Presenter<TView>
        {
            T presenter = (T)Builder.BuildNew(typeof(T));
            // The cast goes through object because C# has no direct conversion from VisaoFalsa to
            // an unconstrained type parameter.
            presenter.View = (TView)(object)visao;
            return presenter;
        }

        private IList<ClienteEntity> Listar()
        {
            // The list presenter reports clients only by setting the view's Clientes in
            // OnViewLoaded, the same call the list page uses to fill its grid, so the result is
            // read back from the fake view.
            Criar<ListarClientesPresenter, IListarClientes>().OnViewLoaded();
            return visao.Clientes;
        }

        /// <summary>
        /// This is the same flow instance the presenters reach through the provider. Outside a
        /// request the stub provider keeps one instance per flow type for the whole process, so
        /// flow state carries over from one test to the next.
        /// </summary>
        private static IPageFlow Fluxo
        {
            get { return PageFlowDirectory.Provider.GetPageFlow(typeof(CadastroClientePageFlow)); }
        }

        [Fact]
        public void ListaOsClientesSemeados()
        {
            IList<ClienteEntity> clientes = Listar();
            Assert.Equal("Carla Souza", clientes.Single(c => c.Id == 1).Nome);
            Assert.Equal("José da Silva", clientes.Single(c => c.Id == 2).Nome);
            Assert.Equal("Maria da Silva", clientes.Single(c => c.Id == 3).Nome);
        }

        [Fact]
        public void ExcluiOClienteDoId()
        {
            // Maria is read first so that OnAtualizarCliente can put her back at the end. That
            // relies on an update of an absent id adding the client, which the parallel test also
            // shows.
            ClienteEntity maria = Listar().Single(c => c.Id == 3);
            Criar<ListarClientesPresenter, IListarClientes>().OnExcluirCliente(new ClienteEntity(3, null, null));
            Assert.DoesNotContain(Listar(), c => c.Id == 3);
            Criar<ListarClientesPresenter, IListarClientes>().OnAtualizarCliente(maria);
        }

        [Fact]
        public void AtualizaOClienteDoId()
        {
            ClienteEntity jose = Listar().Single(c => c.Id == 2);
            Criar<ListarClientesPresenter, IListarClientes>().OnAtualizarCliente(new ClienteEntity(2, "José Santos", "111"));
            ClienteEntity atualizado = Listar().Single(c => c.Id == 2);
            Assert.Equal("José Santos", atualizado.Nome);
            Assert.Equal("111", atualizado.Cpf);
            Criar<ListarClientesPresenter, IListarClientes>().OnAtualizarCliente(jose);
        }

        [Fact]
        public void AtualizarEExcluirEmPedidosSimultaneosNaoPerdemClientes()
        {
            int quantidade = Listar().Count;
            // The upper bound of Parallel.For is exclusive, so ids 100 to 5099 make 5000 new
            // clients, each added by updating an unlisted id. The counts match only if no
            // concurrent update or delete is lost.
            System.Threading.Tasks.Parallel.For(100, 5100, id =>
                Criar<ListarClientesPresenter, IListarClientes>().OnAtualizarCliente(new ClienteEntity(id, "Ana", "1")));
            Assert.Equal(quantidade + 5000, Listar().Count);
            System.Threading.Tasks.Parallel.For(100, 5100, id =>
                Criar<ListarClientesPresenter, IListarClientes>().OnExcluirCliente(new ClienteEntity(id, null, null)));
            Assert.Equal(quantidade, Listar().Count);
        }

        [Fact]
        public void LoadRegistraOsNosDoModuloNoMapaDoSite()
        {
            // Mirrors Application_Start: the site map service sits in the root container, and the
            // module gets a child container, so Load has to find the service through the parent.
            CompositionContainer raiz = new CompositionContainer(null);
            SiteMapBuilderService mapa = new SiteMapBuilderService();
            raiz.Services.Add(mapa);
            new ClienteModuleInitializer().Load(new CompositionContainer(raiz));
            // The list page is expected under a node keyed Cliente, which means Load adds a
            // Cliente node and hangs the list page beneath it.
            Assert.Equal("Cliente", mapa.FindSiteMapNodeFromKey("ListarClientes").ParentNode.Key);
            // With no site map service anywhere up the chain, Load fails with the
            // InvalidOperationException that ServiceCollection.Get raises when a service must
            // exist.
            Assert.Throws<InvalidOperationException>(() => new ClienteModuleInitializer().Load(new CompositionContainer(new CompositionContainer(null))));
        }

        [Fact]
        public void ConfigureRegistraAsRegrasDaSecaoDeAutorizacao()
        {
            CompositionContainer container = new CompositionContainer(null);
            AuthorizationRulesService regras = new AuthorizationRulesService();
            container.Services.Add(regras);
            // ComRegras.config is read from the test output folder by Abrir. Its authorization
            // section's rules end up in the registered AuthorizationRulesService, keyed by page
            // path.
            new ClienteModuleInitializer().Configure(container.Services, Abrir("ComRegras.config"));
            Assert.Equal("ListarClientes", regras.Rules["~/Cliente/ListarClientes.aspx"]);
            Assert.Equal("CadastrarCliente", regras.Rules["~/Cliente/CadastrarCliente.aspx"]);
            // The test host's own configuration holds no authorization section.
            new ClienteModuleInitializer().Configure(container.Services, ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None));
            // The count stays at two: with no section present, Configure adds nothing and does not
            // fail.
            Assert.Equal(2, regras.Rules.Count);
        }

        [Fact]
        public void IniciarCadastroComecaEmCadastroClienteSemCliente()
        {
            // The form must come up empty here, even though other tests leave a pending client
            // behind in the shared flow.
            Criar<DefaultViewPresenter, IDefaultView>().OnIniciarCadastroCliente();
            Criar<CadastrarClientePresenter, ICadastrarCliente>().OnViewInitialized();
            Assert.Equal("~/Cliente/CadastrarCliente.aspx", Fluxo.CurrentPage.Url);
            Assert.Null(visao.NomeCliente);
            Assert.Null(visao.CpfCliente);
        }

        private void Submeter()
        {
            Criar<DefaultViewPresenter, IDefaultView>().OnIniciarCadastroCliente();
            // After OnCadastrar the client is only pending; the list is not written until
            // confirmation, which CancelarAbortaSemCadastrar checks.
            Criar<CadastrarClientePresenter, ICadastrarCliente>().OnCadastrar("Ana Lima", "12345678900");
        }

        [Fact]
        public void SubmeterLevaAConfirmacaoDoCliente()
        {
            Submeter();
            Assert.Equal("TelaConfirmacao", Fluxo.CurrentPage.Name);
            Criar<ConfirmacaoCadastroPresenter, IConfirmacaoCadastro>().OnViewLoaded();
            Assert.Equal("Ana Lima", visao.NomeCliente);
            Assert.Equal("12345678900", visao.CpfCliente);
        }

        [Fact]
        public void CorrigirVoltaAoFormularioPreenchido()
        {
            Submeter();
            Criar<ConfirmacaoCadastroPresenter, IConfirmacaoCadastro>().OnCorrigirCadastro();
            Assert.Equal("CadastroCliente", Fluxo.CurrentPage.Name);
            Criar<CadastrarClientePresenter, ICadastrarCliente>().OnViewInitialized();
            Assert.Equal("Ana Lima", visao.NomeCliente);
            Assert.Equal("12345678900", visao.CpfCliente);
        }

        [Fact]
        public void ConfirmarCadastraComOProximoIdEConcluiOFluxo()
        {
            Submeter();
            Criar<ConfirmacaoCadastroPresenter, IConfirmacaoCadastro>().OnConfirmarCadastro();
            // The seeds use ids 1 to 3, so the confirmed client is expected at id 4.
            Assert.Equal("Ana Lima", Listar().Single(c => c.Id == 4).Nome);
            Assert.Equal("TelaSucesso", Fluxo.CurrentPage.Name);
            Assert.False(Fluxo.Running);
            Assert.Null(((ClienteController)Builder.BuildNew(typeof(ClienteController))).ClienteAtual);
        }

        [Fact]
        public void CancelarAbortaSemCadastrar()
        {
            int quantidade = Listar().Count;
            Submeter();
            Criar<ConfirmacaoCadastroPresenter, IConfirmacaoCadastro>().OnCorrigirCadastro();
            Criar<CadastrarClientePresenter, ICadastrarCliente>().OnCancelar();
            // Cancelling from the form ends the flow and leaves the count unchanged, so only
            // confirmation writes to the list.
            Assert.False(Fluxo.Running);
            Assert.Equal(quantidade, Listar().Count);
            Assert.Null(((ClienteController)Builder.BuildNew(typeof(ClienteController))).ClienteAtual);
        }

        /// <summary>
        /// Opens a config file copied next to the test assembly as a Configuration object, the same
        /// type Application_Start passes to Configure.
        /// </summary>
        private static System.Configuration.Configuration Abrir(string arquivo)
        {
            ExeConfigurationFileMap mapa = new ExeConfigurationFileMap();
            mapa.ExeConfigFilename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, arquivo);
            return ConfigurationManager.OpenMappedExeConfiguration(mapa, ConfigurationUserLevel.None);
        }
    }
}
