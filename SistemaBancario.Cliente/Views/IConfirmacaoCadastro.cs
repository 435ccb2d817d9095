/*
 * Fields the confirmation page exposes to show the submitted client.
 */
namespace SistemaBancario.Cliente.Views {
public interface IConfirmacaoCadastro
{
  string NomeCliente { set;}
  string CpfCliente { set;}
}

}
