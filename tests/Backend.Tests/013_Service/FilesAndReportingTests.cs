/*
 * Covers files, notification templates, mail reports and user activity logging through the service
 * facade. An upload takes an id from the service and then saves a FileEntity under that guid. The
 * tests check the file's info, its download request, and that its text becomes searchable once it
 * is attached to a document. Mail reports are caught by a local SMTP server on the configured
 * reporter port. Activity logging is captured by a log4net MemoryAppender attached to the
 * UserActivityLogger's logger.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Text;
using Backend.Tests.Support;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Security.Helpers;
using ELDETEC.Savant.Security.VO;
using ELDETEC.Savant.Service.VO;
using ELDETEC.SOLLALOR.Service.UserActivity;
using ELDETEC.SOLLALOR.Service.VO;
using log4net;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using Xunit;
using Files = ELDETEC.SOLLALOR.Service.Modules.Files;

namespace Backend.Tests.Service
{
    /// <summary>Files, notification templates, reporting by mail and user activity (ServiceFacade).</summary>
    [Collection("Service")]
    public class FilesAndReportingTests
    {
        /// <summary>
        /// Shared fixture supplying the service, document construction and SaveResolution.
        /// </summary>
        private readonly ServiceFixture fixture;
        public FilesAndReportingTests(ServiceFixture fixture) { this.fixture = fixture; }

        /// <summary>An upload as the client makes it: an upload id from the service, then the bytes stored under it (the Upload.aspx that stores them is not in the code).</summary>
        private FileInfoVO Upload(string name, string text)
        {
            // The FileGuid of the returned upload id keys the stored entity, and the file info is
            // read back under the same guid.
            var upload = fixture.Service.GetFileUploadId(text.Length);
            var file = new FileEntity(upload.FileGuid) { Name = name, Extension = "text/plain", Data = Encoding.UTF8.GetBytes(text) };
            Assert.True(file.Save());
            return Files.GetFileInfo(upload.FileGuid);
        }

        [Fact]
        public void Uploaded_file_has_its_info_a_download_request_and_its_text_searched()
        {
            var s = fixture.Service;
            var info = Upload("uchwala.txt", "Tekst uchwały o zwolnieniach z opłaty targowej");
            Assert.Equal("uchwala.txt", info.Name);
            // The upload date is stamped at save time, so it falls on today.
            Assert.Equal(DateTime.Today, info.UploadDate.Date);
            Assert.Contains(s.GetFiles(), f => f.ID == info.ID);

            var request = s.GetFileRequest(info.ID);
            // A FileRequestEntity built from the returned request resolves back to the same file
            // id.
            Assert.Equal(info.ID, new FileRequestEntity(request).FileId);

            // Fields are addressed by display name. "Treść dokumentu" takes the list of uploaded
            // files as the document's content.
            var document = fixture.NewDocument(ServiceFixture.Resolution, new Dictionary<string, object>
            {
                { "Tytuł", "Uchwała o opłatach" },
                { "Miejsce publikacji", new PublicationPlaceVO { Prototype = s.GetPublicationPlacePrototypes().Single(p => p.Name == "Niepublikowane"), FieldValue1 = "2011", FieldValue2 = "9", FieldValue3 = "1" } },
                { "Data dokumentu", ServiceFixture.Date(2011, 9, 1) },
                { "Treść dokumentu", new List<FileInfoVO> { info } },
            });
            var saved = s.SaveMetaDocument(document, false);
            // The attached file's id becomes the document's text guid.
            Assert.Equal(info.ID, saved.GetDocumentTextGuid());
            // "targowej" appears only in the file text, not in the title, so the match shows that
            // the file content is indexed.
            Assert.Contains(s.GetMetaDocuments(new FilterCarrierVO { FilesQuery = "targowej" }), d => d.ID == saved.ID);
        }

        [Fact]
        public void The_used_notification_template_is_switched()
        {
            var s = fixture.Service;
            var templates = s.GetNotificationTemplates();
            // Three templates exist, and exactly one of them is marked used.
            Assert.Equal(3, templates.Count);
            var other = templates.First(t => !t.IsUsed);

            // Editing a template makes it the used one.
            s.EditNotificationTemplate(other);
            Assert.Equal(other.Id, s.GetUsedNotificationTemplate().Id);
            // Switching templates leaves a single used template, so the previous one is unmarked.
            Assert.Single(s.GetNotificationTemplates(), t => t.IsUsed);
        }

        [Fact]
        public void A_follower_of_a_document_gets_its_report_by_mail()
        {
            var s = fixture.Service;
            // The admin needs an email address on record for the report to have a recipient.
            var admin = GatewayHelpers.GetUserByName("Admin");
            admin.Email = "admin@localhost";
            Assert.True(admin.Save());
            var document = fixture.SaveResolution("Uchwała w sprawie targowiska", "2010", "4", new DateTime(2010, 4, 1));

            // Subscribes the current user to reports on this document with full access.
            s.SetReportingForResource(document, new AccessVO { Allow = AccessType.All });
            // The server listens on ReporterMailPort, the port the reporter sends to, so that sent
            // mail is captured.
            using (var smtp = new LocalSmtpServer(int.Parse(ConfigurationManager.AppSettings["ReporterMailPort"])))
            {
                s.Report(document);
                // Each captured message pairs the recipient, as the key, with the message content,
                // as the value.
                var mail = smtp.Messages.Single();
                Assert.Equal("admin@localhost", mail.Key);
                // The report identifies the document by its signature.
                Assert.Contains("Niepublik.2010.4.1", mail.Value);
            }
        }

        [Fact]
        public void User_activity_is_logged_when_the_setting_asks_for_it()
        {
            var document = fixture.SaveResolution("Uchwała otwierana", "2009", "2", new DateTime(2009, 2, 2));
            var appender = new MemoryAppender();
            var logger = (Logger)LogManager.GetLogger(typeof(UserActivityLogger)).Logger;
            // Without Configured set to true, the log4net hierarchy treats logging as disabled and
            // the appender would receive no events.
            logger.Hierarchy.Configured = true;
            logger.AddAppender(appender);
            try
            {
                fixture.Service.UserActionActivity(new UserActivityVO
                {
                    ActionNumber = UserActivityActions.AKCJA_OTWORZ_METRYKE,
                    Document = document,
                    User = new UserVO { Login = "Admin" },
                    ActionTime = new DateVO(DateTime.Now)
                });
            }
            finally
            {
                // The appender is detached in finally, so that it does not collect events from
                // later tests.
                logger.RemoveAppender(appender);
            }
            // Single checks that the call logged exactly one event.
            var message = appender.GetEvents().Single().RenderedMessage;
            Assert.Contains("akcja: otwórz metrykę", message);
            Assert.Contains("ID dokumentu: " + document.ID, message);
            Assert.Contains("użytkownik: Admin", message);
        }
    }
}
