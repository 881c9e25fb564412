using System.Web;
using ELDETEC.SOLLALOR.Replicator;

namespace ELDETEC.SOLLALOR.WebService
{
    /// <summary>
    /// Replicator.aspx, asked by the ReplicatorStarter program (012): type=TEST answers OK;
    /// otherwise it runs the SOLLALOR-side replication to the bulletin and answers FINISHED when
    /// the run has ended (its outcome is in SollalorSideReplicator.LastUpdateStatus and the log).
    /// </summary>
    public class ReplicatorHandler : IHttpHandler
    {
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            if (context.Request["type"] == "TEST")
            {
                context.Response.Write("OK");
                return;
            }

            SollalorSideReplicator.UpdateBip();
            context.Response.Write("FINISHED");
        }
    }
}
