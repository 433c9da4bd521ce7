/*
 * Runs a query on the AjaxFinder connection string from the config file, through the ADO.NET
 * provider that entry names, and returns the results as a DataSet.
 */
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace AjaxFinder
{
    /// <summary>
    /// 数据库访问
    /// </summary>
    public class SQLHelper
    {
        /// <summary>
        /// 在Web.config的库上执行查询
        /// </summary>
        public static DataSet Query(string sql, DbParameter[] parameters)
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["AjaxFinder"];
            // ProviderName picks the factory, so any registered provider can serve the query.
            DbProviderFactory factory = DbProviderFactories.GetFactory(setting.ProviderName);
            DbConnection conn = factory.CreateConnection();
            conn.ConnectionString = setting.ConnectionString;
            DbDataAdapter adapter = factory.CreateDataAdapter();
            adapter.SelectCommand = conn.CreateCommand();
            adapter.SelectCommand.CommandText = sql;
            if (parameters != null)
            {
                adapter.SelectCommand.Parameters.AddRange(parameters);
            }
            DataSet ds = new DataSet();
            // Fill opens the closed connection itself and closes it afterwards.
            adapter.Fill(ds);
            return ds;
        }
    }
}
