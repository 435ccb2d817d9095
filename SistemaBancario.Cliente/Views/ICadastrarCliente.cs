/*
 * Fields the registration form exposes for prefilling with a client.
 */
namespace SistemaBancario.Cliente.Views {
public interface ICadastrarCliente
{
  string CpfCliente { set;}
  string NomeCliente { set;}
}

}
