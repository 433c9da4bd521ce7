/*
 * Returns the most recently inserted user name from the AjaxPolling table so that a polling client
 * can show it. ProcessRequest writes whatever NameStr builds. When the query gives no DataSet or
 * no rows, the response body is empty.
 */
using System.Linq;
using System.Web;
using System.Data;

namespace AjaxFinder
{
    /// <summary>
    /// 轮询服务，返回最新用户信息
    /// </summary>
    public class DefaultPollingServer : IHttpHandler
    {

        /// <summary>
        /// 轮询，查有无数据        
        /// </summary> 
        public void ProcessRequest(HttpContext context)
        {
            context.Response.Write(NameStr());
        }

        /// <summary>
        /// 查有无新用户
        /// </summary>
        private string NameStr()
        {
            string sRes = string.Empty;
            string sql = "select top 1 UserName from AjaxPolling   Order by ID desc";
            DataSet ds = SQLHelper.Query(sql, null);
            if (ds != null && ds.Tables[0].Rows.Count >= 1)
            {
                // HTML-encoding the stored name keeps any markup characters in it from reaching
                // the response as live markup.
                sRes = "有了新用户哦！用户名：" + HttpUtility.HtmlEncode(ds.Tables[0].Rows[0][0]);
            }
            return sRes;
        }

        /// <summary>
        /// 不可重用
        /// </summary>
        public bool IsReusable
        {
            get
            {
                // Returning false makes ASP.NET create a new handler for each request instead of
                // reusing this instance.
                return false;
            }
        }
    }

   


}
