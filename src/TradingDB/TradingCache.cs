/*
 * Keeps a per-key cache of name/value pairs in a MySQL table. The constructor loads into KeyValues
 * every row whose Name matches the key by LIKE, and deletes rows whose expiration has passed
 * instead of loading them. DeleteCacheDB and UpdateCacheDB act on one row by exact name and report
 * failure as false. Neither touches KeyValues, so the in-memory copy reflects construction time.
 * One shared connection object is opened and closed by each method.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MySql.Data.MySqlClient;

namespace DataAccessLayer.TradingDB
{
    public class TradingCache
    {
        MySqlConnection _connection;
        internal MySqlConnection Connection
        {
            get { return _connection; }
            private set { _connection = value; }
        }

        string _DBName;
        public string DBName
        {
            get { return _DBName; }
            set { _DBName = value; }
        }

        string _Server;
        public string Server
        {
            get { return _Server; }
            set { _Server = value; }
        }

        string _key;
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        Dictionary<string,string> _dictionary;
        public Dictionary<String,String> KeyValues
        {
            get { return _dictionary; }
            set { _dictionary = value; }
        }

        string _tableName;
        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        
        /// <summary>
        /// Replaces Connection with a new, unopened one built from these names.
        /// </summary>
        public void InitConnection(string dbName = "cacheDB", string server = "10.153.64.10")
        {
            DBName = dbName;
            Server = server;
            this.SetupConnection();
        }

        public TradingCache(string key, string dbName = "cacheDB", string server = "10.153.64.10", string tableName = "cacheTrading")
        {
            // Key and TableName are set before InitConnection, and KeyValues is created before
            // GetCacheDB, because the load reads both and adds into the dictionary.
            Key = key;
            TableName = tableName;
            InitConnection( dbName, server );
            KeyValues = new Dictionary<string, string>();
            GetCacheDB();
           
        }

        private void SetupConnection()
        {
            String connectionString = "SERVER=" + Server + ";DATABASE=" + DBName + ";" + "UID=root;PASSWORD=DB_PASSWORD;";
            this.Connection = new MySqlConnection(connectionString);
        }

        /// <summary>
        /// Backquotes the table name and doubles any backquote inside; for example, a`b becomes
        /// `a``b`, and null gives ``.
        /// </summary>
        private string QuotedTableName()
        {
            return "`" + (this.TableName ?? "").Replace("`", "``") + "`";
        }

        private void GetCacheDB()
        {
            // LIKE lets a key containing % or _ match many names; a key with neither matches only
            // names equal to it.
            string sSQL = "SELECT * FROM " + QuotedTableName() + " WHERE Name LIKE @key";
            MySqlCommand sqlQuery = Connection.CreateCommand();
            Connection.Open();

            sqlQuery.CommandText = sSQL;
            sqlQuery.Parameters.AddWithValue("@key", this.Key);
            MySqlDataReader reader = sqlQuery.ExecuteReader();
            List<string> expiredNames = new List<string>();

            try
            {
                if (!reader.HasRows)
                {
                    this.Connection.Close();
                    return;
                }
                while (reader.Read())
                {
                    DateTime date = reader.GetDateTime("expiration");

                    // Only an expiration strictly earlier than the current local time counts as
                    // expired; a row expiring exactly now is kept.
                    if (date < DateTime.Now)
                    {
                        expiredNames.Add(reader.GetString("Name"));
                    }
                    else
                    {
                        // Dictionary.Add throws on a duplicate Name, and the catch then ends the
                        // load with the pairs read so far and no expired rows deleted.
                        KeyValues.Add(reader.GetString("Name"), reader.GetString("Value"));
                    }
                }
                // The reader is closed before the deletes because a MySQL connection allows only
                // one open reader, and the DELETE commands reuse that connection.
                reader.Close();
                foreach (string expiredName in expiredNames)
                {
                    sSQL = "DELETE FROM " + QuotedTableName() + " WHERE Name=@name";
                    sqlQuery = Connection.CreateCommand();
                    sqlQuery.CommandText = sSQL;
                    sqlQuery.Parameters.AddWithValue("@name", expiredName);
                    sqlQuery.ExecuteNonQuery();
                }
                this.Connection.Close();
            }
            catch
            {
                this.Connection.Close();
                reader.Close();
            }
        }


        public bool DeleteCacheDB(string keytodelete)
        {
            try
            {
            string sSQL = "DELETE FROM " + QuotedTableName() + " WHERE Name=@name";
            MySqlCommand sqlQuery = Connection.CreateCommand();
            Connection.Open();

            sqlQuery.CommandText = sSQL;
            sqlQuery.Parameters.AddWithValue("@name", keytodelete);
            sqlQuery.ExecuteNonQuery();
            this.Connection.Close();
            return true;
            }
            catch (Exception)
            {
                this.Connection.Close();
                return false;
            }
        }
        /// <summary>
        /// This only changes an existing row; for a name with no row, nothing is written and the
        /// method still returns true.
        /// </summary>
        public bool UpdateCacheDB(string keytoupdate, string valuetoupdate)
        {
            try
            {
                string sSQL = "UPDATE "+ QuotedTableName() +" SET Value = @value WHERE Name=@name";
                
                MySqlCommand sqlQuery = Connection.CreateCommand();
                Connection.Open();

                sqlQuery.CommandText = sSQL;
                sqlQuery.Parameters.AddWithValue("@value", valuetoupdate);
                sqlQuery.Parameters.AddWithValue("@name", keytoupdate);
                sqlQuery.ExecuteNonQuery();
                this.Connection.Close();
                return true;
            }
            catch (Exception)
            {
                this.Connection.Close();
                return false;
            }
        }
    }
}
