/*
 * Code-behind for the registration form. Its two buttons send the typed name and CPF, or a cancel,
 * to the presenter. The presenter can fill the text boxes back through NomeCliente and CpfCliente.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.Practices.ObjectBuilder;
using SistemaBancario.Cliente.Views;

namespace SistemaBancario.Web {
public class CadastrarCliente : Page, ICadastrarCliente
{
  protected TextBox Nome;
  protected TextBox Cpf;
  private CadastrarClientePresenter _presenter;
  [CreateNew]
  public CadastrarClientePresenter Presenter
  {
      set { _presenter = value; _presenter.View = this; }
  }
  public string NomeCliente
  {
      set { Nome.Text = value; }
  }
  public string CpfCliente
  {
      set { Cpf.Text = value; }
  }
  protected void Page_Load(object sender, EventArgs e)
  {
      // Initialization runs on the first request only, while OnViewLoaded runs on every request,
      // postbacks included.
      if (!IsPostBack)
          _presenter.OnViewInitialized();
      _presenter.OnViewLoaded();
  }
  protected void Cadastrar_Click(object sender, EventArgs e)
  {
      _presenter.OnCadastrar(Nome.Text, Cpf.Text);
  }
  protected void Cancelar_Click(object sender, EventArgs e)
  {
      _presenter.OnCancelar();
  }
}

}
