<%@ Page Language="C#" %>
<html><head><meta charset="utf-8" /></head><body><form runat="server">
<asp:SiteMapDataSource ID="Mapa" runat="server" />
<asp:TreeView DataSourceID="Mapa" runat="server" />
</form></body></html>
