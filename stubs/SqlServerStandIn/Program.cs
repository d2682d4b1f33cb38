// SQL Server stand-in (a stub, not SQL Server): a small TDS 7.4 server on 127.0.0.1 that runs the T-SQL this
// library sends on SQLite, one SQLite file per database name given at login. It exists because no SQL Server can
// be had on the machines that build and test the library. Usage:
//   SqlServerStandIn --schema DIR --data DIR [--port 1433]
// A database is created from DIR/<name>.sql (T-SQL) the first time a login names it.
using System.Net;
using System.Net.Sockets;

namespace SqlServerStandIn;

static class Program
{
    public static string SchemaDir = ".";
    public static string DataDir = ".";
    public static bool Log = Environment.GetEnvironmentVariable("STANDIN_LOG") == "1";
    static readonly object CreateLock = new object();

    static void Main(string[] args)
    {
        int port = 1433;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--port": port = int.Parse(args[i + 1]); break;
                case "--schema": SchemaDir = args[i + 1]; break;
                case "--data": DataDir = args[i + 1]; break;
            }
        }
        Directory.CreateDirectory(DataDir);
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            var thread = new Thread(() => new Session(client).Run()) { IsBackground = true };
            thread.Start();
        }
    }

    // Path of the SQLite file of a database, created from its schema script on first use.
    public static string DatabaseFile(string name)
    {
        string path = Path.Combine(DataDir, name + ".db");
        lock (CreateLock)
        {
            if (!File.Exists(path))
            {
                using var db = Session.OpenSqlite(path);
                string script = Path.Combine(SchemaDir, name + ".sql");
                if (File.Exists(script))
                {
                    foreach (string statement in TSql.SplitScript(File.ReadAllText(script)))
                    {
                        using var cmd = db.CreateCommand();
                        cmd.CommandText = TSql.Translate(statement);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
        return path;
    }
}
