using System.Collections.Generic;
using SistemaBancario.Cliente.Entities;

namespace SistemaBancario.Cliente.Views {
/// <summary>
/// Receives a copy of the shared list of registered clients.
/// </summary>
public interface IListarClientes
{
  IList<ClienteEntity> Clientes {set;}
}

}
