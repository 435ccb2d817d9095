/*
 * Keeps every registered client in one process-wide list and drives the registration page flow,
 * whose in-progress client lives in the flow's UserData. IniciarCadastroCliente opens the form and
 * SubmeterCadastroCliente moves to confirmation. From there ConfirmarCadastroCliente assigns an id
 * and stores the client, while CorrigirCadastroCliente returns to the form. Listing, deleting and
 * updating act directly on the shared list.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.PageFlow;
using SistemaBancario.Cliente.Entities;
using SistemaBancario.Cliente.PageFlows;
using Microsoft.Practices.CompositeWeb;

namespace SistemaBancario.Cliente {
public class ClienteController {
  private Microsoft.Practices.PageFlow.IPageFlow _clientesPageFlow;
  private IPageFlowProvider _pageFlowProvider;
  /// <summary>
  /// Static, so every controller instance and every request shares one list and one id counter;
  /// both are read and changed only under a lock on the list.
  /// </summary>
  private static List<ClienteEntity> clientes;
  private static int proximoId;
  /// <summary>
  /// Seeds three clients with ids 1 to 3, leaving proximoId at 4.
  /// </summary>
  static ClienteController()
  {
      clientes = new List<ClienteEntity>();
      proximoId = 1;
      clientes.Add(new ClienteEntity(proximoId++, "Carla Souza", "1234567890"));
      clientes.Add(new ClienteEntity(proximoId++, "José da Silva", "989898989"));
      clientes.Add(new ClienteEntity(proximoId++, "Maria da Silva", "384384234"));
  }
  public ClienteController([ProviderDependency(typeof(PageFlowDirectory))]
                                               IPageFlowProvider pageFlowProvider)
  {
      _pageFlowProvider = pageFlowProvider;
  }
  
  protected IPageFlow CadastrarClientePageFlow
  {
      get
      {
          if(_clientesPageFlow == null)
          {
              _clientesPageFlow = _pageFlowProvider.GetPageFlow(typeof(CadastroClientePageFlow));
          }
          return _clientesPageFlow;
      }
  }
  
  /// <summary>
  /// The getter yields null when the "Cliente" key is absent or holds another type.
  /// </summary>
  public virtual ClienteEntity ClienteAtual
  {
      get
      {
          return CadastrarClientePageFlow.UserData.Contains("Cliente")
              ? CadastrarClientePageFlow.UserData["Cliente"] as ClienteEntity
              : null;
      }
      private set
      {
          CadastrarClientePageFlow.UserData["Cliente"] = value;
      }
  }
  
  public void IniciarCadastroCliente()
  {
      CadastrarClientePageFlow.Start();
      // Cleared so the form opens empty, since the form presenter fills fields only when a client
      // is present.
      ClienteAtual = null;
      CadastrarClientePageFlow.SetCurrentPage("CadastroCliente");
      CadastrarClientePageFlow.RedirectToCurrentPage();
  }
  
  public void SubmeterCadastroCliente(ClienteEntity cliente)
  {
      ClienteAtual = cliente;
      CadastrarClientePageFlow.Next();
  }
  public void CancelarCadastroCliente()
  {
      ClienteAtual = null;
      CadastrarClientePageFlow.Abort(true);
  }
  public void ConfirmarCadastroCliente()
  {
      CadastrarCliente(ClienteAtual);
      CadastrarClientePageFlow.Navigate("ConfirmarCadastro");
      CadastrarClientePageFlow.Complete();
      ClienteAtual = null;
  }
  public void CorrigirCadastroCliente()
  {
      // ClienteAtual stays set, so the form comes back filled with the submitted data.
      CadastrarClientePageFlow.Navigate("CorrigirDados");
  }
  public IList<ClienteEntity> ListarClientes()
  {
      lock (clientes)
      {
          // A copy, so callers enumerate without the lock; the entities themselves are still
          // shared.
          return new List<ClienteEntity>(clientes);
      }
  }
  public void ExcluirCliente(ClienteEntity cliente)
  {
      lock (clientes)
      {
          clientes.Remove(cliente);
      }
  }
  public void AtualizarCliente(ClienteEntity cliente)
  {
      lock (clientes)
      {
          // Remove matches by Id, so the entry with the same id is replaced and moved to the end;
          // with no match the client is just added.
          clientes.Remove(cliente);
          clientes.Add(cliente);
      }
  }
  private void CadastrarCliente(ClienteEntity cliente)
  {
      lock (clientes)
      {
          // Overwrites any id the entity had; the first registration after seeding gets 4, leaving
          // the counter at 5.
          cliente.Id = proximoId++;
          clientes.Add(cliente);
      }
  }
}

}
