/*
 * Shows one booking's details for the id kept in session and lets the customer cancel it.
 * Page_Load sends visitors without that key back to the lookup page. For a booking that is already
 * canceled, it shows a notice instead of the form. Otherwise it fills the labels from the first
 * row the business layer returns. Cancelling sends an update request through a parameter table,
 * and logging out ends the session.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
public partial class User_MyBookingDetails : System.Web.UI.Page
{
    BusinessLayer bl = new BusinessLayer(); 
    protected void Page_Load(object sender, EventArgs e)
    {
        // This runs on every request, including postbacks, so the form is refilled before any
        // click handler runs.
        if (Session["bookingid"] != null)
        {
            string id = Session["bookingid"].ToString();
            if (bl.checkIsCancelBooking(id))
            {
                panel_msg.Visible = true;
                panel_from.Visible = false;
                lbl_cancel_msg.Text = "You already canceled booking";
            }
            else
            {
                panel_msg.Visible = false;
                panel_from.Visible = true;
                fillForm(id);
            }
        }
        else
        {
            Response.Redirect("MyBooking.aspx");
        }
    }
    public void fillForm(string id)
    {
        DataTable dt = bl.getBookingDetailById(id);
        // An empty table leaves every label unchanged instead of failing.
        if (dt.Rows.Count > 0)
        {
            lbl_cname.Text = dt.Rows[0]["FName"].ToString() + " " + dt.Rows[0]["LName"].ToString();
            lbl_cstate.Text = dt.Rows[0]["CustState"].ToString();
            lbl_ccity.Text = dt.Rows[0]["CustCity"].ToString();
            lbl_cemail.Text = dt.Rows[0]["EmailId"].ToString();
            lbl_caddress.Text = dt.Rows[0]["Address"].ToString();
            lbl_ccontact.Text = dt.Rows[0]["MobileNo"].ToString();
            lbl_bookingid.Text = dt.Rows[0]["pkBookingId"].ToString();
            lbl_bookingdate.Text = dt.Rows[0]["BookingDate"].ToString();
            lbl_pickdate.Text = dt.Rows[0]["PickupDate"].ToString();
            lbl_dropdate.Text= dt.Rows[0]["DropDate"].ToString();
            lbl_picktime.Text = dt.Rows[0]["PickupTime"].ToString();
            lbl_droptime.Text = dt.Rows[0]["DropoffTime"].ToString();
            lbl_pick_state.Text = dt.Rows[0]["PickUpStateName"].ToString();
            lbl_pick_city.Text = dt.Rows[0]["PickUpCityName"].ToString();
            lbl_drop_state.Text = dt.Rows[0]["DropStateName"].ToString();
            lbl_drop_city.Text = dt.Rows[0]["DropCityName"].ToString();
            lbl_car_model.Text = dt.Rows[0]["ModelName"].ToString();
            lbl_tranid.Text = dt.Rows[0]["pkTransactionId"].ToString();
            lbl_total_inr.Text = dt.Rows[0]["TotalINR"].ToString();
            lbl_payStatus.Text = dt.Rows[0]["TransactionStatus"].ToString();
        }
    }

    protected void btn_cancel_booking_Click(object sender, EventArgs e)
    {
        // This assumes the session key and a matching row still exist. Page_Load redirects away
        // when the key is missing, before this handler is reached.
        string id = Session["bookingid"].ToString();
        DataTable dt = bl.getBookingDetailById(id);
        DateTime bookingTime = DateTime.Parse(dt.Rows[0]["bdatetime"].ToString());
        // Cancelling is allowed up to 48 hours after the time stored in bdatetime. For example, a
        // booking made at 10:00 Monday can be cancelled until 10:00 Wednesday.
        DateTime cancelDeadline = bookingTime.AddHours(48);
        if (DateTime.Now > cancelDeadline)
        {
            panel_from.Visible = true;
            panel_msg.Visible =false;
            btn_cancel_booking.Visible = false;
            lbl_msg.Text = "You cannot cancel booking";
        }
        else
        {
            string conditionField = "";
            string conditionValue = "";
            string updateValue = "Status=2";
            // Single quotes in the id are doubled so the value stays inside the quoted literal of
            // the condition text.
            string condition = "pkBookingID='" + id.Replace("'", "''") + "'";
            string operationType = "U";
            string tableName = "tblBooking";
            // The keys carry the operation type U, the target table, the value to set (Status=2)
            // and the condition. The column name and value entries stay empty for this update.
            Hashtable param = new Hashtable();
            param.Add("OPTYPE", operationType);
            param.Add("TABLENAME", tableName);
            param.Add("COLNAME", conditionField);
            param.Add("COLVALUE", conditionValue);
            param.Add("UPDATEVALUE", updateValue);
            param.Add("CONDITION", condition);
            int result = bl.MultiOperation(param);
            // Any positive result counts as success. Zero or a negative result shows the retry
            // message and keeps the form.
            if (result > 0)
            {
                panel_from.Visible = false;
                panel_msg.Visible = true;
                lbl_cancel_msg.Text = "Successfully Canceled Booking";
            }
            else
            {
                lbl_msg.Text = "Error in Cancel Booking try again";
            }
        }
    }
    protected void lnk_btn_logout_Click(object sender, EventArgs e)
    {
        // Clearing the session makes any later visit to the details page redirect to the lookup
        // form.
        Session.Abandon();
        Response.Redirect("MyBooking.aspx");
    }
}
