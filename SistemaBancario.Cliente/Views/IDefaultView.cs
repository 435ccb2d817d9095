namespace SistemaBancario.Cliente.Views {
/// <summary>
/// The module's start page; it only hands the start of a registration to its presenter.
/// </summary>
public interface IDefaultView
{
}

}
