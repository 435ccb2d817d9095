/*
 * Gives the client list view a fresh snapshot on every load. Delete and update requests go
 * straight to the controller's shared list.
 */
using Microsoft.Practices.CompositeWeb;
using Microsoft.Practices.ObjectBuilder;
using SistemaBancario.Cliente.Entities;

namespace SistemaBancario.Cliente.Views {
public class ListarClientesPresenter : Presenter<IListarClientes>
{
  private ClienteController _controller;
  public ListarClientesPresenter([CreateNew] ClienteController controller)
  {
      _controller = controller;
  }
  public override void OnViewLoaded()
  {
      // Hands the view a copy of the shared list, taken under the controller's lock.
      View.Clientes = _controller.ListarClientes();
  }
  public override void OnViewInitialized()
  {
  }
  public void OnExcluirCliente(ClienteEntity cliente)
  {
      // Removes the stored entry with the same Id, which need not be this very instance.
      _controller.ExcluirCliente(cliente);
  }
  public void OnAtualizarCliente(ClienteEntity cliente)
  {
      _controller.AtualizarCliente(cliente);
  }
}

}
