<%@ Page Language="C#" Inherits="SistemaBancario.Web.ClienteDefault" %>
<html><head><meta charset="utf-8" /></head><body><form runat="server">
<asp:Button Text="Cadastrar cliente" OnClick="Iniciar_Click" runat="server" />
<a href="ListarClientes.aspx">Clientes cadastrados</a>
</form></body></html>
