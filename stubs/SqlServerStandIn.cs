// SQL Server 的替身：用 SQLite 执行，先把 select top N … 改成 select … limit N。
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public class Factory : DbProviderFactory
    {
        public static Factory Instance = new Factory();

        public override DbConnection CreateConnection()
        {
            return new SqliteConnection();
        }

        public override DbDataAdapter CreateDataAdapter()
        {
            return new TopAdapter();
        }
    }

    public class TopAdapter : DbDataAdapter
    {
        public override int Fill(DataSet dataSet)
        {
            // SqlDataAdapter sends the text as given; this one turns a leading select top N into
            // limit N.
            SelectCommand.CommandText = Regex.Replace(SelectCommand.CommandText,
                @"^select top (\d+)(.*)", "select$2 limit $1", RegexOptions.IgnoreCase);
            return base.Fill(dataSet);
        }
    }
}
