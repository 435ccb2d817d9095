<%@ Page Language="C#" %>
<html><head><meta charset="utf-8" /></head><body>
<p>Cliente cadastrado com sucesso.</p>
<a href="Cliente/ListarClientes.aspx">Clientes cadastrados</a>
</body></html>
