/*
 * Starts a new client registration from the module's default page by handing the request to a
 * freshly created controller.
 */
using Microsoft.Practices.CompositeWeb;
using Microsoft.Practices.ObjectBuilder;

namespace SistemaBancario.Cliente.Views {
public class DefaultViewPresenter : Presenter<IDefaultView>
{
  private ClienteController _controller;
  public DefaultViewPresenter([CreateNew] ClienteController controller)
  {
      _controller = controller;
  }
  public void OnIniciarCadastroCliente()
  {
      _controller.IniciarCadastroCliente();
  }
}

}
