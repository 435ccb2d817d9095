/*
 * The object builder fills this page with a new DefaultViewPresenter and links the page back as
 * its view, and the single button asks that presenter to begin a registration.
 */
using System;
using System.Web.UI;
using Microsoft.Practices.ObjectBuilder;
using SistemaBancario.Cliente.Views;

namespace SistemaBancario.Web {
public class ClienteDefault : Page, IDefaultView
{
  private DefaultViewPresenter _presenter;
  [CreateNew]
  public DefaultViewPresenter Presenter
  {
      set { _presenter = value; _presenter.View = this; }
  }
  protected void Iniciar_Click(object sender, EventArgs e)
  {
      _presenter.OnIniciarCadastroCliente();
  }
}

}
