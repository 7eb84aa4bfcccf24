/*
 * Reads and writes the polls, their voters and the administrator accounts in a SQLite database.
 * Every class here goes through DbHelper, which builds each command on its own new connection
 * taken from the "vote" connection string and binds the given values by position as @p0, @p1 and
 * so on. Query returns rows as a DataSet, and Execute runs statements that return none. The
 * GetList methods paste the caller's text after "where", so callers must pass a whole condition.
 * vote.GetModel turns one row into a model.vote and returns null when the id matches nothing.
 */
using System;
using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

namespace VoteLibrary.BLL
{
    /// <summary>Runs SQL on the site's SQLite database (connection string "vote" in web.config); values go in as @p0, @p1, ...</summary>
    static class DbHelper
    {
        static SqliteCommand Command(string sql, object[] values)
        {
            // The connection is created here but not opened; each caller opens it or lets the
            // adapter do so.
            SqliteCommand cmd = new SqliteCommand(sql, new SqliteConnection(ConfigurationManager.ConnectionStrings["vote"].ConnectionString));
            for (int i = 0; i < values.Length; i++)
            {
                // Names follow array position, so values {5, "x"} bind @p0 = 5 and @p1 = "x", and
                // the SQL text must use the same numbering.
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            }
            return cmd;
        }

        public static DataSet Query(string sql, params object[] values)
        {
            DataSet ds = new DataSet();
            // Fill opens the closed connection and closes it again; a select's rows land in
            // Tables[0].
            new SqliteDataAdapter(Command(sql, values)).Fill(ds);
            return ds;
        }

        public static void Execute(string sql, params object[] values)
        {
            // The nested using disposes both the command and its connection, even when
            // ExecuteNonQuery throws.
            using (SqliteCommand cmd = Command(sql, values))
            using (cmd.Connection)
            {
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }

    public class vote
    {
        /// <summary>The polls that match the caller's filter, as given.</summary>
        public DataSet GetList(string strWhere)
        {
            // The filter is used verbatim, so an empty string leaves the statement ending in
            // "where" and the query fails.
            return DbHelper.Query("select * from vote where " + strWhere);
        }

        public model.vote GetModel(int voteid)
        {
            DataTable dt = DbHelper.Query("select * from vote where voteid = @p0", voteid).Tables[0];
            // An id with no row yields null rather than an exception, so callers must check for
            // it.
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = dt.Rows[0];
            model.vote m = new model.vote();
            m.voteid = Convert.ToInt32(row["voteid"]);
            m.votetitle = row["votetitle"].ToString();
            m.votecontent = row["votecontent"].ToString();
            // The counts stay one string, one number per option in option order: three options
            // with one vote on the second read "0|1|0".
            m.votenumber = row["votenumber"].ToString();
            m.votetype = Convert.ToInt32(row["votetype"]);
            m.startime = row["startime"].ToString();
            m.endtime = row["endtime"].ToString();
            return m;
        }

        public void Add(model.vote m)
        {
            // voteid is not written, so the table supplies it.
            DbHelper.Execute("insert into vote (votetitle, votecontent, votenumber, votetype, startime, endtime) values (@p0, @p1, @p2, @p3, @p4, @p5)",
                m.votetitle, m.votecontent, m.votenumber, m.votetype, m.startime, m.endtime);
        }

        /// <summary>Writes the poll's counts only; its one caller sets just votenumber and voteid.</summary>
        public void Update(model.vote m)
        {
            // Title, options, type and dates are left as they are, so a model with only votenumber
            // and voteid set is enough.
            DbHelper.Execute("update vote set votenumber = @p0 where voteid = @p1", m.votenumber, m.voteid);
        }

        public void Delete(int voteid)
        {
            // Only the poll row goes; its voter rows in IP stay until IP.Delete removes them.
            DbHelper.Execute("delete from vote where voteid = @p0", voteid);
        }
    }

    public class IP
    {
        public DataSet GetList(string strWhere)
        {
            return DbHelper.Query("select * from IP where " + strWhere);
        }

        public void Add(model.IP m)
        {
            DbHelper.Execute("insert into IP (voteID, IPAddress, votename) values (@p0, @p1, @p2)", m.voteID, m.IPAddress, m.votename);
        }

        /// <summary>Deletes every voter row of the poll.</summary>
        public void Delete(int voteID)
        {
            DbHelper.Execute("delete from IP where voteID = @p0", voteID);
        }
    }

    public class admin
    {
        public DataSet GetList(string strWhere)
        {
            return DbHelper.Query("select * from admin where " + strWhere);
        }
    }
}
