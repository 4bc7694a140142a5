/*
 * Handles the contact form: submitting passes the five text fields to the business layer's mail
 * call, then shows a success or failure message. The fields are cleared only when the send
 * succeeds.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
public partial class User_ContactUs : System.Web.UI.Page
{
    BusinessLayer bl = new BusinessLayer();
    protected void Page_Load(object sender, EventArgs e)
    {
      
    }
    protected void btn_submit_Click(object sender, EventArgs e)
    {
        // The button is disabled while the send runs, and both outcomes re-enable it.
        btn_submit.Enabled = false;
        bool status = bl.contactusmail(txt_Name.Text, txt_subject.Text,txt_Email.Text,txt_Phone.Text,txt_Msg.Text);
        if (status)
        {
            lbl_msg.Text = "Successfully Send";
            btn_submit.Enabled = true;
            txt_Name.Text = "";
            txt_Email.Text = "";
            txt_Msg.Text = "";
            txt_Phone.Text = "";
            txt_subject.Text = "";
        }
        else
        {
            lbl_msg.Text = "Error In Sending Try again";
            btn_submit.Enabled = true;
        }
    }
}
