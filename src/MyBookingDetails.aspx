<%@ Page Language="C#" AutoEventWireup="true" CodeFile="MyBookingDetails.aspx.cs" Inherits="User_MyBookingDetails" %>
<!DOCTYPE html>
<html>
<head><title>My Booking Details</title></head>
<body>
    <form id="form1" runat="server">
        <asp:LinkButton ID="lnk_btn_logout" runat="server" Text="Log out" OnClick="lnk_btn_logout_Click" />
        <asp:Panel ID="panel_msg" runat="server"><asp:Label ID="lbl_cancel_msg" runat="server" /></asp:Panel>
        <asp:Panel ID="panel_from" runat="server">
            Name: <asp:Label ID="lbl_cname" runat="server" /><br />
            State: <asp:Label ID="lbl_cstate" runat="server" /><br />
            City: <asp:Label ID="lbl_ccity" runat="server" /><br />
            Email: <asp:Label ID="lbl_cemail" runat="server" /><br />
            Address: <asp:Label ID="lbl_caddress" runat="server" /><br />
            Phone: <asp:Label ID="lbl_ccontact" runat="server" /><br />
            Booking Id: <asp:Label ID="lbl_bookingid" runat="server" /><br />
            Booking Date: <asp:Label ID="lbl_bookingdate" runat="server" /><br />
            Pick-up Date: <asp:Label ID="lbl_pickdate" runat="server" /><br />
            Drop Date: <asp:Label ID="lbl_dropdate" runat="server" /><br />
            Pick-up Time: <asp:Label ID="lbl_picktime" runat="server" /><br />
            Drop Time: <asp:Label ID="lbl_droptime" runat="server" /><br />
            Pick-up State: <asp:Label ID="lbl_pick_state" runat="server" /><br />
            Pick-up City: <asp:Label ID="lbl_pick_city" runat="server" /><br />
            Drop State: <asp:Label ID="lbl_drop_state" runat="server" /><br />
            Drop City: <asp:Label ID="lbl_drop_city" runat="server" /><br />
            Car: <asp:Label ID="lbl_car_model" runat="server" /><br />
            Transaction Id: <asp:Label ID="lbl_tranid" runat="server" /><br />
            Total INR: <asp:Label ID="lbl_total_inr" runat="server" /><br />
            Payment: <asp:Label ID="lbl_payStatus" runat="server" /><br />
            <asp:Button ID="btn_cancel_booking" runat="server" Text="Cancel Booking" OnClick="btn_cancel_booking_Click" />
            <asp:Label ID="lbl_msg" runat="server" />
        </asp:Panel>
    </form>
</body>
</html>
