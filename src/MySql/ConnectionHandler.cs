/*
 * Wraps one MySqlConnection to a named database on a given server. The constructor only creates
 * the connection, so Open must be called before use. Restart swaps in a new connection that is
 * still closed. State changes of whichever connection is current are re-raised through
 * StateChange. DBMode sorts the connected database into a mode by its exact name.
 */
using MySql.Data.MySqlClient;
using System.Data;

namespace DataAccessLayer.MySql
{
    public class ConnectionHandler
    {
        StateChangeEventHandler _StateChange;
        /// <summary>
        /// Handlers are kept on this object, not on the connection, so they stay subscribed across
        /// Restart, which wires the new connection to the same forwarder.
        /// </summary>
        public event StateChangeEventHandler StateChange
        {
            add { _StateChange += value; }
            remove { _StateChange -= value; }
        }

        MySqlConnection _connection;
        internal MySqlConnection Connection
        {
            get { return _connection; }
            private set { _connection = value; }
        }

        string _dbName;
        public string DBName
        {
            get { return _dbName; }
            private set { _dbName = value; }
        }

        string _server;
        public string Server
        {
            get { return _server; }
            private set { _server = value; }
        }

        public string Database
        {
            get { return this.Connection.Database; }
        }

        public ConnectionHandler(string dbName, string server = "203.0.113.10")
        {
            this.DBName = dbName;
            this.Server = server;
            this.SetupConnection();
        }


        void SetupConnection()
        {
            // The string is rebuilt from DBName and Server on each call, so Restart reconnects to
            // the same database and server.
            string strConn = "SERVER=" + this.Server + ";DATABASE=" + this.DBName + ";UID=db_user;PASSWORD=<password>;";

            this.Connection = new MySqlConnection(strConn);
            this.Connection.StateChange += new StateChangeEventHandler(Connection_StateChange);
        }

        /// <summary>
        /// Re-raises with the connection as sender; with no subscriber it does nothing.
        /// </summary>
        void Connection_StateChange(object sender, StateChangeEventArgs e)
        {
            if (this._StateChange != null)
                this._StateChange(sender, e);
        }
        public void Open()
        {
            this.Connection.Open();
        }
        public void Close()
        {
            this.Connection.Close();
        }

        public bool IsConnected
        {
            get
            {
                // Any exception while reading the state is reported as not connected.
                try
                {
                    return this.Connection.State == ConnectionState.Open;
                }
                catch
                {
                    return false;
                }
            }
        }

        public DBModes DBMode
        {
            get
            {
                // Names are compared exactly and case-sensitively; any unlisted name falls through
                // to FLEXIBLE.
                if (this.Connection.Database == "tradingDB_flat" || this.Connection.Database == "tradingDB_test")
                {
                    return DBModes.FLAT;
                }
                else if (this.Connection.Database == "tradingDB_opt" || this.Connection.Database == "tradingDB" || this.Connection.Database == "tradingDB_beta")
                {
                    return DBModes.OPTIMIZED;
                }
                else
                {
                    return DBModes.FLEXIBLE;
                }
            }
        }


        public void Restart()
        {
            try
            {
                // Close errors are swallowed so a broken connection can still be replaced.
                this.Connection.Close();

            }
            catch { }

            this.Connection = null;
            // The new connection is left closed; callers must call Open again.
            this.SetupConnection();

        }

    }
}
