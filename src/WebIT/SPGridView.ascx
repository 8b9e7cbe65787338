<%@ Control Language="C#" CodeBehind="SPGridView.ascx.cs" Inherits="WebIT.SPGridView" %>
<%@ Register TagPrefix="SharePoint" Namespace="Microsoft.SharePoint.WebControls" Assembly="Microsoft.SharePoint" %>
<SharePoint:SPGridView ID="SPGridView1" runat="server" />
<SharePoint:SPGridViewPager ID="SPGridViewPager1" runat="server" GridViewId="SPGridView1" OnClickNext="SPGridViewPager1_ClickNext" OnClickPrevious="SPGridViewPager1_ClickPrevious" />
