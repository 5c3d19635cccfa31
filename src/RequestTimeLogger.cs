/*
 * Writes the current server time as red HTML into the response body twice per request, once when
 * ASP.NET begins processing it and once when processing ends, by attaching two handlers to the
 * application's request events.
 */
using System;
using System.Web;

namespace TimeTraceModule
{
    public class RequestTimeLogger : IHttpModule
    {
        public void Init(HttpApplication httpApplication)
        {
            // The time text goes into the page output itself, so it appears alongside whatever
            // content the request produces.
            httpApplication.BeginRequest += new EventHandler(httpModuleBegin);
            httpApplication.EndRequest += new EventHandler(httpModuleEnd);
        }

        public void httpModuleBegin(Object o, EventArgs e)
        {
            HttpContext.Current.Response.Write(String.Format("<font color=red>" + "HTTPModule BeginRequest : Current time\t = {0}" + "</font><br>", DateTime.Now.ToString()));
        }

        public void httpModuleEnd(Object o, EventArgs e)
        {
            HttpContext.Current.Response.Write(String.Format("<font color=red>" + "HTTPModule EndRequest : Current time\t = {0}" + "</font><br>", DateTime.Now.ToString()));
        }

        public void Dispose()
        {
        }
    }
}
