/*
 * Reads booking rows from a SQLite database named by the "carrental" connection string, runs
 * generic UPDATE statements, and sends contact-form mail. Each check method runs a fresh query
 * through getValue.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Net.Mail;
using Mono.Data.Sqlite;

public class BusinessLayer
{
    string connectionString = ConfigurationManager.ConnectionStrings["carrental"].ConnectionString;

    object getValue(string column, string bookingId)
    {
        DataTable dt = getBookingDetailById(bookingId);
        // Yields null when no booking matches.
        return dt.Rows.Count > 0 ? dt.Rows[0][column] : null;
    }
    public bool checkMyBooking(string email, string bookingId)
    {
        // String equality here is ordinal and case-sensitive; a missing booking gives null, so a
        // non-null email never matches.
        return email == getValue("EmailId", bookingId) as string;
    }
    public bool checkPaymentStatus(string bookingId)
    {
        return "Success".Equals(getValue("TransactionStatus", bookingId));
    }
    public bool checkIsCancelBooking(string bookingId)
    {
        // Convert.ToInt32(null) is 0, so a missing booking counts as not cancelled.
        return Convert.ToInt32(getValue("Status", bookingId)) == 2;
    }
    public DataTable getBookingDetailById(string bookingId)
    {
        SqliteDataAdapter da = new SqliteDataAdapter("select * from tblBooking where pkBookingId=@id", connectionString);
        da.SelectCommand.Parameters.AddWithValue("@id", bookingId);
        DataTable dt = new DataTable();
        da.Fill(dt);
        return dt;
    }
    public int MultiOperation(Hashtable param)
    {
        using (SqliteConnection con = new SqliteConnection(connectionString))
        {
            // Table name, SET clause and WHERE clause are copied verbatim from the TABLENAME,
            // UPDATEVALUE and CONDITION keys.
            SqliteCommand cmd = new SqliteCommand("update " + param["TABLENAME"] + " set " + param["UPDATEVALUE"] + " where " + param["CONDITION"], con);
            con.Open();
            // Returns the number of rows changed.
            return cmd.ExecuteNonQuery();
        }
    }
    public bool contactusmail(string name, string subject, string email, string phone, string msg)
    {
        try
        {
            // Mail goes from the visitor's address to the ContactEmail app setting.
            new SmtpClient().Send(email, ConfigurationManager.AppSettings["ContactEmail"], subject,
                "Name: " + name + "\nEmail: " + email + "\nPhone: " + phone + "\nMessage: " + msg);
            return true;
        }
        catch (Exception)
        {
            // Any send failure is reported as false instead of thrown.
            return false;
        }
    }
}
