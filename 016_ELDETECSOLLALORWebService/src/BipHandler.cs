using System.Web;
using ELDETEC.SOLLALOR.Replicator;

namespace ELDETEC.SOLLALOR.WebService
{
    /// <summary>
    /// Bip.aspx, the bulletin side of the replication: type=TEST (asked by 012) answers OK; the
    /// replicator's requests (AUTHORIZATION_TOKEN, OPERATION, VERSION from 011's
    /// SollalorSideReplicator) go to BipSideReplicator.UpdateBip, which writes the answer.
    /// </summary>
    public class BipHandler : IHttpHandler
    {
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            if (context.Request["type"] == "TEST")
            {
                context.Response.ContentType = "text/plain";
                context.Response.Write("OK");
                return;
            }

            BipSideReplicator.UpdateBip();
        }
    }
}
