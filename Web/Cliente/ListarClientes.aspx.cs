/*
 * Code-behind for the client grid. Each GridView row event turns its row into a ClienteEntity,
 * taking the id from the grid's DataKeys, and hands it to the presenter. It then calls
 * OnViewLoaded so the presenter sets Clientes and the grid is bound anew. Editing and cancelling
 * only move EditIndex before that rebind.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.Practices.ObjectBuilder;
using SistemaBancario.Cliente.Entities;
using SistemaBancario.Cliente.Views;

namespace SistemaBancario.Web {
public class ListarClientes : Page, IListarClientes
{
  protected GridView Grade;
  private ListarClientesPresenter _presenter;
  [CreateNew]
  public ListarClientesPresenter Presenter
  {
      set { _presenter = value; _presenter.View = this; }
  }
  public IList<ClienteEntity> Clientes
  {
      set { Grade.DataSource = value; Grade.DataBind(); }
  }
  /// <summary>
  /// On a postback the grid is bound again only after the row action has run.
  /// </summary>
  protected void Page_Load(object sender, EventArgs e)
  {
      if (!IsPostBack)
      {
          _presenter.OnViewInitialized();
          _presenter.OnViewLoaded();
      }
  }
  protected void Grade_RowDeleting(object sender, GridViewDeleteEventArgs e)
  {
      // Deletion needs only the id, so name and CPF are passed as null.
      _presenter.OnExcluirCliente(new ClienteEntity((int)Grade.DataKeys[e.RowIndex].Value, null, null));
      _presenter.OnViewLoaded();
  }
  protected void Grade_RowEditing(object sender, GridViewEditEventArgs e)
  {
      // EditIndex must be set before the rebind so that DataBind renders that row with edit
      // controls.
      Grade.EditIndex = e.NewEditIndex;
      _presenter.OnViewLoaded();
  }
  protected void Grade_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
  {
      Grade.EditIndex = -1;
      _presenter.OnViewLoaded();
  }
  protected void Grade_RowUpdating(object sender, GridViewUpdateEventArgs e)
  {
      _presenter.OnAtualizarCliente(new ClienteEntity((int)Grade.DataKeys[e.RowIndex].Value,
          (string)e.NewValues["Nome"], (string)e.NewValues["Cpf"]));
      // Edit mode is left before rebinding, so the saved row comes back as plain text.
      Grade.EditIndex = -1;
      _presenter.OnViewLoaded();
  }
}

}
