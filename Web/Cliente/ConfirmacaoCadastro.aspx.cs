/*
 * Code-behind for the confirmation page. The presenter shows the pending name and CPF in two
 * labels through NomeCliente and CpfCliente, and the two buttons ask it to confirm or to go back
 * and correct.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.Practices.ObjectBuilder;
using SistemaBancario.Cliente.Views;

namespace SistemaBancario.Web {
public class ConfirmacaoCadastro : Page, IConfirmacaoCadastro
{
  protected Label Nome;
  protected Label Cpf;
  private ConfirmacaoCadastroPresenter _presenter;
  [CreateNew]
  public ConfirmacaoCadastroPresenter Presenter
  {
      // Setting the presenter also makes this page its view, which is how it reaches the labels.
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
      if (!IsPostBack)
          _presenter.OnViewInitialized();
      _presenter.OnViewLoaded();
  }
  protected void Confirmar_Click(object sender, EventArgs e)
  {
      _presenter.OnConfirmarCadastro();
  }
  protected void Corrigir_Click(object sender, EventArgs e)
  {
      _presenter.OnCorrigirCadastro();
  }
}

}
