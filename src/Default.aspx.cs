/*
 * Serves as a same-origin proxy that fetches a phone-number location page from an external lookup
 * service. Page_Load writes the result of GetMobliePlace straight into the response.
 * GetMobliePlace reads the telNumber form field and sends a GET request with the escaped number.
 * It returns the fetched text, or an empty string when the field is missing or empty.
 */
using System;

using System.Net;
using System.IO;
using System.Text;

namespace AjaxFinder
{
    /// <summary>
    /// Ajax跨域,获取归属地页面
    /// </summary>
    public partial class CrossDomainProxy : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.Write(GetMobliePlace());
        }

        /// <summary>
        /// 获取手机号码归属地信息
        /// </summary>
        /// <returns>查询到的手机号归属地信息</returns>
        private string GetMobliePlace()
        {
            string sRes = string.Empty;
            string sTelNumber = string.Empty;

            //判断获取页面传参 是否为null
            if (!string.IsNullOrEmpty(Request.Form["telNumber"]))
            {
                //取得请求传过来的 手机号码
                sTelNumber = Request.Form["telNumber"];

                //构造get请求的url
                string sUrl = "http://www.ip138.com:8080/search.asp?action=mobile&mobile=" + Uri.EscapeDataString(sTelNumber);

                //##构造http连接请求
                //创建请求
                WebRequest request = WebRequest.Create(sUrl);

                //设置请求方式,GET
                request.Method = "GET";

                //编码方式
                request.ContentType = "application/x-www-form-urlencoded";

                //获取响应
                using (WebResponse response = request.GetResponse())
                //获取响应HTML流
                using (StreamReader myreader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding("gb2312")))
                {
                    // The body is decoded as GB2312 and returned unparsed, including its HTML.
                    sRes = myreader.ReadToEnd();
                }

            }
            return sRes;

        }
    }
}
