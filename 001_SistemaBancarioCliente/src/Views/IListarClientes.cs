using System.Collections.Generic;
using SistemaBancario.Cliente.Entities;

namespace SistemaBancario.Cliente.Views {
/// <summary>
/// Receives the shared list of registered clients.
/// </summary>
public interface IListarClientes
{
  IList<ClienteEntity> Clientes {set;}
}

}
