using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using Backend.Tests.Support;
using ELDETEC.Savant.Security;
using ELDETEC.SOLLALOR.Service;
using ELDETEC.SOLLALOR.Service.Initialization;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.Savant.Service.VO;
using ELDETEC.GARRIZA.VO.Enums;
using Xunit;

namespace Backend.Tests.Service
{
    /// <summary>
    /// The service layer as the programs start it: 008 Setup installs the database
    /// (Initializer.Initialize: Clean, then Setup with relations, fields, types, users, roles,
    /// publication places and kinds), 016's Global.asax runs Initializer.DoNothing() and makes a
    /// ServiceFacade, and a client logs in (007 GatewayStarter) as the Admin the install creates.
    /// </summary>
    public sealed class ServiceFixture : IDisposable
    {
        public readonly ServiceFacade Service;

        public ServiceFixture()
        {
            var root = ConfigurationManager.AppSettings["RootPath"];
            if (Directory.Exists(root)) Directory.Delete(root, true);
            Directory.CreateDirectory(ConfigurationManager.AppSettings["TempPath"]);
            TestDatabase.Reset();

            Initializer.Initialize();
            Initializer.DoNothing();
            Service = new ServiceFacade();
            Login("Admin", "Admin");
        }

        public void Login(string login, string password)
        {
            new GatewayStarter().Login(login, password, 3600, false);
        }

        /// <summary>A new document of the type with the given field values (by field name); its yes/no fields are false, as the client sends them.</summary>
        public MetaDocumentVO NewDocument(MetaDocumentTypeVO type, Dictionary<string, object> values)
        {
            var document = new MetaDocumentVO { Type = type, Fields = new List<DefinedFieldVO>() };
            foreach (var field in Service.GetAssignedDefinedFields(type))
            {
                object value;
                if (values.TryGetValue(field.Prototype.Name, out value) || field.Prototype.Type == DefinedFieldType.Boolean)
                    document.Fields.Add(new DefinedFieldVO { AssignedDefinedField = field, Value = value ?? false });
            }
            return document;
        }

        public static IntervalVO Date(int year, int month, int day)
        {
            return new IntervalVO { From = new DateVO(new DateTime(year, month, day)) };
        }

        public void Dispose()
        {
            try { new GatewayStarter().Logout(); } catch (Exception) { }
        }
    }

    [CollectionDefinition("Service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture> { }
}
