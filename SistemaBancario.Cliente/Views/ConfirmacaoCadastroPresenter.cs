/*
 * Shows the submitted client for review on every load and forwards confirm or correct to the
 * controller. The controller then finishes the flow or returns to the form.
 */
using Microsoft.Practices.CompositeWeb;
using Microsoft.Practices.ObjectBuilder;

namespace SistemaBancario.Cliente.Views {
public class ConfirmacaoCadastroPresenter : Presenter<IConfirmacaoCadastro>
{
  private ClienteController _controller;
  public ConfirmacaoCadastroPresenter([CreateNew] ClienteController controller)
  {
      _controller = controller;
  }
  public override void OnViewLoaded()
  {
      // Reads the client stored by SubmeterCadastroCliente.
      View.CpfCliente = _controller.ClienteAtual.Cpf;
      View.NomeCliente = _controller.ClienteAtual.Nome;
  }
  public override void OnViewInitialized()
  {
  }
  public void OnConfirmarCadastro()
  {
      _controller.ConfirmarCadastroCliente();
  }
  public void OnCorrigirCadastro()
  {
      _controller.CorrigirCadastroCliente();
  }
}

}
