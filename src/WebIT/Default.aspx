<%@ Page Language="C#" CodeBehind="Default.aspx.cs" Inherits="WebIT._Default" %>
<%@ Register TagPrefix="uc" TagName="SPGridView" Src="SPGridView.ascx" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>WebIT</title></head>
<body>
    <form id="form1" runat="server">
        <uc:SPGridView ID="SPGridView1" runat="server" />
    </form>
</body>
</html>
