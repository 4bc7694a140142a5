/*
 * Looks up a booking by email and booking id, then checks its payment status. Only when both
 * checks pass is the id stored in session and the user sent to the details page, which reads that
 * session key. Any failure shows a message and clears both inputs.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

public partial class User_MyBooking : System.Web.UI.Page
{
    BusinessLayer bl = new BusinessLayer(); 
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void btn_go_Click(object sender, EventArgs e)
    {
        if (bl.checkMyBooking(txt_mb_email.Text, txt_mb_bookingid.Text))
        {
            if (bl.checkPaymentStatus(txt_mb_bookingid.Text))
            {
                // The details page redirects back here when this key is missing. The 20-minute
                // timeout applies to the whole session, not just this key.
                Session["bookingid"] = txt_mb_bookingid.Text;
                Session.Timeout = 20;
                Response.Redirect("MyBookingDetails.aspx");
            }
            else
            {
                lbl_msg.Text = "Invalid Email or BookingId";
                txt_mb_bookingid.Text = "";
                txt_mb_email.Text = "";
            }
        }
        else
        {
            lbl_msg.Text = "Invalid EmailId or BookingId";
            txt_mb_bookingid.Text = "";
            txt_mb_email.Text = "";
        }
    }
}
