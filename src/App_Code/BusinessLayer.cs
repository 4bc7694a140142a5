using System;
using System.Configuration;
using Mono.Data.Sqlite;

public class BusinessLayer
{
    string connectionString = ConfigurationManager.ConnectionStrings["carrental"].ConnectionString;

    object getValue(string column, string bookingId)
    {
        using (SqliteConnection con = new SqliteConnection(connectionString))
        {
            SqliteCommand cmd = new SqliteCommand("select " + column + " from tblBooking where pkBookingId=@id", con);
            cmd.Parameters.AddWithValue("@id", bookingId);
            con.Open();
            return cmd.ExecuteScalar();
        }
    }
    public bool checkMyBooking(string email, string bookingId)
    {
        return email == getValue("EmailId", bookingId) as string;
    }
    public bool checkPaymentStatus(string bookingId)
    {
        return "Success".Equals(getValue("TransactionStatus", bookingId));
    }
}
