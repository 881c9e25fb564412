using System;
using System.Web;
using log4net;
using ELDETEC.SOLLALOR.Service;

namespace ELDETEC.SOLLALOR.WebService
{
    /// <summary>
    /// Starter.aspx, asked by the Starter program (006): type=TEST answers OK; type=BUILD_CACHE
    /// builds the service layer's caches and answers CACHE_BUILDED, or CACHE_BUILD_ERROR when the
    /// build fails.
    /// </summary>
    public class StarterHandler : IHttpHandler
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(StarterHandler));

        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            switch (context.Request["type"])
            {
                case "TEST":
                    context.Response.Write("OK");
                    break;
                case "BUILD_CACHE":
                    try
                    {
                        ((ServiceFacade)context.Application["ServiceFacade"]).FullBuildCache();
                        context.Response.Write("CACHE_BUILDED");
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("BUILD_CACHE: " + ex.Message, ex);
                        context.Response.Write("CACHE_BUILD_ERROR");
                    }
                    break;
            }
        }
    }
}
