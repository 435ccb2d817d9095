<%@ Page Language="C#" Inherits="SistemaBancario.Web.ListarClientes" %>
<html><head><meta charset="utf-8" /></head><body><form runat="server">
<asp:GridView ID="Grade" DataKeyNames="Id" AutoGenerateColumns="false" OnRowDeleting="Grade_RowDeleting" OnRowEditing="Grade_RowEditing"
  OnRowCancelingEdit="Grade_RowCancelingEdit" OnRowUpdating="Grade_RowUpdating" runat="server">
  <Columns>
    <asp:BoundField DataField="Id" HeaderText="Id" ReadOnly="true" />
    <asp:BoundField DataField="Nome" HeaderText="Nome" />
    <asp:BoundField DataField="Cpf" HeaderText="CPF" />
    <asp:CommandField ShowEditButton="true" ShowDeleteButton="true" EditText="Editar" DeleteText="Excluir"
      UpdateText="Atualizar" CancelText="Cancelar" />
  </Columns>
</asp:GridView>
<a href="Default.aspx">Cliente</a>
</form></body></html>
