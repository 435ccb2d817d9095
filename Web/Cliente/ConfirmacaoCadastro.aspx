<%@ Page Language="C#" Inherits="SistemaBancario.Web.ConfirmacaoCadastro" %>
<html><head><meta charset="utf-8" /></head><body><form runat="server">
Nome: <asp:Label ID="Nome" runat="server" /><br />
CPF: <asp:Label ID="Cpf" runat="server" /><br />
<asp:Button Text="Confirmar" OnClick="Confirmar_Click" runat="server" />
<asp:Button Text="Corrigir" OnClick="Corrigir_Click" runat="server" />
</form></body></html>
