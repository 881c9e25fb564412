// Stand-in for the FluorineFx remoting gateway (the FluorineFx library, whose gateway page the Flex
// client calls, is not served). It does the host's part without AMF: Gateway.aspx takes a JSON body
//   {"service": "...", "method": "...", "args": [...]}    calls a [RemotingService] class's method
//   {"command": "login", "username": "...", "password": "..."}   the configured ILoginCommand
//   {"command": "logout"}
// and answers {"result": ...} or {"error": "<the exception's message>"}. Each ASP.NET session gets a
// client id (FluorineContext.Current.Client.Id during the call); the principal a login returns is
// kept in the session. Web.config names the login command (appSettings "FluorineFx.LoginCommand")
// and may name the roles a service requires ("FluorineFx.Roles.<service>", comma-separated).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Security.Principal;
using System.Text;
using System.Web;
using System.Web.Compilation;
using System.Web.Script.Serialization;
using System.Web.SessionState;
using FluorineFx.Context;
using FluorineFx.Security;

namespace FluorineFx.Host
{
    public class GatewayHandler : IHttpHandler, IRequiresSessionState
    {
        private const string ClientIdKey = "FluorineFx.ClientId";
        private const string PrincipalKey = "FluorineFx.Principal";

        private static readonly object Sync = new object();
        private static Dictionary<string, Type> _services;
        private static ILoginCommand _loginCommand;

        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            var serializer = new JavaScriptSerializer { MaxJsonLength = int.MaxValue, RecursionLimit = 1000 };
            var clientId = context.Session[ClientIdKey] as string;
            if (clientId == null)
                context.Session[ClientIdKey] = clientId = Guid.NewGuid().ToString();

            var answer = new Dictionary<string, object>();
            FluorineContext.Current = new FluorineContext(new Client(clientId));
            try
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                var request = serializer.DeserializeObject(body) as Dictionary<string, object>;
                if (request == null)
                    throw new ArgumentException("The body must be a JSON object.");
                answer["result"] = JsonMapper.ToPlain(Dispatch(context, request));
            }
            catch (Exception ex)
            {
                while (ex is TargetInvocationException && ex.InnerException != null)
                    ex = ex.InnerException;
                answer["error"] = ex.Message;
            }
            finally
            {
                FluorineContext.Current = null;
            }
            // Unlike the FluorineFx gateway, which answers in AMF with the content type
            // application/x-amf, this stub writes one JSON object, and a failed call gets the same
            // kind of response with only its "error" text.
            context.Response.ContentType = "application/json";
            context.Response.ContentEncoding = Encoding.UTF8;
            context.Response.Write(serializer.Serialize(answer));
        }

        private static object Dispatch(HttpContext context, Dictionary<string, object> request)
        {
            var principal = context.Session[PrincipalKey] as IPrincipal;
            switch (Text(request, "command"))
            {
                case "login":
                    principal = LoginCommand.DoAuthentication(Text(request, "username"),
                        new Hashtable { { "password", Text(request, "password") } });
                    if (principal == null)
                        throw new SecurityException("Login failed.");
                    context.Session[PrincipalKey] = principal;
                    return principal.Identity.Name;
                case "logout":
                    context.Session.Remove(PrincipalKey);
                    return LoginCommand.Logout(principal);
                case null:
                    break;
                default:
                    throw new ArgumentException("Unknown command " + Text(request, "command") + ".");
            }

            var serviceName = Text(request, "service");
            Type type;
            if (serviceName == null || !Services.TryGetValue(serviceName, out type))
                throw new ArgumentException("No remoting service named " + serviceName + ".");
            var roles = ConfigurationManager.AppSettings["FluorineFx.Roles." + serviceName];
            if (!string.IsNullOrEmpty(roles)
                && (principal == null || !LoginCommand.DoAuthorization(principal, roles.Split(',').Select(r => r.Trim()).ToList())))
                throw new SecurityException("Access to " + serviceName + " denied.");

            object argsValue;
            request.TryGetValue("args", out argsValue);
            var args = argsValue as object[] ?? new object[0];
            var methodName = Text(request, "method");
            var candidates = type.GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .Where(m => m.Name == methodName && m.GetParameters().Length == args.Length).ToList();
            if (candidates.Count == 0)
                throw new MissingMethodException(serviceName + " has no method " + methodName + " taking " + args.Length + " arguments.");

            // Overloads with as many parameters are tried in order; an object argument may name its
            // class in "__type" (as AMF carries the class alias) to pick among them.
            Exception conversionError = null;
            foreach (var method in candidates)
            {
                object[] values;
                try
                {
                    values = method.GetParameters().Select((p, i) => JsonMapper.ToType(args[i], p.ParameterType)).ToArray();
                }
                catch (Exception ex)
                {
                    conversionError = ex;
                    continue;
                }
                return method.Invoke(Activator.CreateInstance(type), values);
            }
            throw new ArgumentException("The arguments do not fit " + serviceName + "." + methodName + ": " + conversionError.Message, conversionError);
        }

        private static string Text(Dictionary<string, object> request, string key)
        {
            object value;
            return request.TryGetValue(key, out value) && value != null ? value.ToString() : null;
        }

        /// <summary>The [RemotingService] classes of the application's assemblies, by the attribute's name and by full name.</summary>
        private static Dictionary<string, Type> Services
        {
            get
            {
                lock (Sync)
                {
                    if (_services == null)
                    {
                        _services = new Dictionary<string, Type>();
                        foreach (Assembly assembly in BuildManager.GetReferencedAssemblies())
                        {
                            Type[] types;
                            try { types = assembly.GetTypes(); }
                            catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                            foreach (var type in types)
                            {
                                var attribute = (RemotingServiceAttribute)Attribute.GetCustomAttribute(type, typeof(RemotingServiceAttribute));
                                if (attribute == null)
                                    continue;
                                _services[type.FullName] = type;
                                if (!string.IsNullOrEmpty(attribute.Name))
                                    _services[attribute.Name] = type;
                            }
                        }
                    }
                    return _services;
                }
            }
        }

        /// <summary>The ILoginCommand class Web.config names, created and started once.</summary>
        private static ILoginCommand LoginCommand
        {
            get
            {
                lock (Sync)
                {
                    if (_loginCommand == null)
                    {
                        var typeName = ConfigurationManager.AppSettings["FluorineFx.LoginCommand"];
                        if (string.IsNullOrEmpty(typeName))
                            throw new ConfigurationErrorsException("No login command is configured (appSettings FluorineFx.LoginCommand).");
                        var command = (ILoginCommand)Activator.CreateInstance(Type.GetType(typeName, false) ?? BuildManager.GetType(typeName, true));
                        command.Start();
                        _loginCommand = command;
                    }
                    return _loginCommand;
                }
            }
        }
    }
}
