<%@ Page Language="C#" AutoEventWireup="true" CodeFile="MyBooking.aspx.cs" Inherits="User_MyBooking" %>
<!DOCTYPE html>
<html>
<head><title>My Booking</title></head>
<body>
    <form id="form1" runat="server">
        Email: <asp:TextBox ID="txt_mb_email" runat="server" /><br />
        Booking Id: <asp:TextBox ID="txt_mb_bookingid" runat="server" /><br />
        <asp:Button ID="btn_go" runat="server" Text="Go" OnClick="btn_go_Click" />
        <asp:Label ID="lbl_msg" runat="server" />
    </form>
</body>
</html>
