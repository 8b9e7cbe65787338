<%@ Page Language="C#" MasterPageFile="~/MyPage.master" %>
<%@ Register TagPrefix="uc" TagName="SPGridViewMenu" Src="SPGridViewMenu.ascx" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <uc:SPGridViewMenu ID="SPGridViewMenu1" runat="server" />
</asp:Content>
