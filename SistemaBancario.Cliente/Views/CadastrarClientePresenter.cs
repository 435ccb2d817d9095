/*
 * Backs the registration form. On first display it refills the fields from the client held in the
 * page flow, and it passes submit and cancel to its own controller.
 */
using Microsoft.Practices.CompositeWeb;
using Microsoft.Practices.ObjectBuilder;
using SistemaBancario.Cliente.Entities;

namespace SistemaBancario.Cliente.Views {
public class CadastrarClientePresenter : Presenter<ICadastrarCliente>
{
  private ClienteController _controller;
  public CadastrarClientePresenter([CreateNew] ClienteController controller)
  {
      _controller = controller;
  }
  public override void OnViewLoaded()
  {
  }
  public override void OnViewInitialized()
  {
      if(_controller.ClienteAtual != null)
      {
          View.CpfCliente = _controller.ClienteAtual.Cpf;
          View.NomeCliente = _controller.ClienteAtual.Nome;
      }
  }
  public void OnCadastrar(string nome, string cpf)
  {
      // The new entity keeps id 0 until confirmation assigns one.
      _controller.SubmeterCadastroCliente(new ClienteEntity(nome, cpf));
  }
  public void OnCancelar()
  {
      _controller.CancelarCadastroCliente();
  }
}

}
