<%@ Control Language="C#" CodeBehind="SPGridViewMenu.ascx.cs" Inherits="WebIT.SPGridViewMenu" %>
<%@ Register TagPrefix="SharePoint" Namespace="Microsoft.SharePoint.WebControls" Assembly="Microsoft.SharePoint" %>
<SharePoint:SPGridView ID="SPGridView1" runat="server" />
