using System;
using System.Web;
using log4net.Config;
using ELDETEC.SOLLALOR.Service;
using ELDETEC.SOLLALOR.Service.Initialization;

namespace ELDETEC.SOLLALOR.WebService
{
    /// <summary>
    /// The web application (Global.asax). At start it configures log4net from Web.config, runs the
    /// service layer's Initializer (its static constructor sets the connection string) and shares
    /// one ServiceFacade, which ImporterService reads from Application["ServiceFacade"]. Each new
    /// session gets its own credentials.
    /// </summary>
    public class Global : HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            XmlConfigurator.Configure();
            Initializer.DoNothing();
            Application["ServiceFacade"] = new ServiceFacade();
        }

        protected void Session_Start(object sender, EventArgs e)
        {
            ELDETEC.SOLLALOR.Utils.Authorization.AppContext.NewSession();
        }
    }
}
