<%@ Page Language="C#" Inherits="SistemaBancario.Web.CadastrarCliente" %>
<html><head><meta charset="utf-8" /></head><body><form runat="server">
Nome: <asp:TextBox ID="Nome" runat="server" /><br />
CPF: <asp:TextBox ID="Cpf" runat="server" /><br />
<asp:Button Text="Cadastrar" OnClick="Cadastrar_Click" runat="server" />
<asp:Button Text="Cancelar" OnClick="Cancelar_Click" runat="server" />
</form></body></html>
