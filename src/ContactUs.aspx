<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ContactUs.aspx.cs" Inherits="User_ContactUs" %>
<!DOCTYPE html>
<html>
<head><title>Contact Us</title></head>
<body>
    <form id="form1" runat="server">
        Name: <asp:TextBox ID="txt_Name" runat="server" /><br />
        Subject: <asp:TextBox ID="txt_subject" runat="server" /><br />
        Email: <asp:TextBox ID="txt_Email" runat="server" /><br />
        Phone: <asp:TextBox ID="txt_Phone" runat="server" /><br />
        Message: <asp:TextBox ID="txt_Msg" runat="server" TextMode="MultiLine" /><br />
        <asp:Button ID="btn_submit" runat="server" Text="Send" OnClick="btn_submit_Click" />
        <asp:Label ID="lbl_msg" runat="server" />
    </form>
</body>
</html>
