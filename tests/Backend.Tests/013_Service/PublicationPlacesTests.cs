/*
 * Exercises publication place prototypes through the one ServiceFacade the shared fixture built
 * and logged in as Admin: adding, listing and reordering them, refusing duplicates, refusing a
 * prototype the logged-in reader could not use, and reserving autoincrement values. The tests do
 * not remove what they add, so each test uses its own names. The Prototype helper builds the shape
 * all of them share: a year field followed by an autoincrement field numbered per year.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Globals.VO.Unique;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using Xunit;

namespace Backend.Tests.Service
{
    /// <summary>Publication place prototypes and the places documents carry (ServiceFacade).</summary>
    [Collection("Service")]
    public class PublicationPlacesTests
    {
        /// <summary>
        /// The collection fixture; xUnit hands the same instance to every class in the Service
        /// collection.
        /// </summary>
        private readonly ServiceFixture fixture;
        public PublicationPlacesTests(ServiceFixture fixture) { this.fixture = fixture; }

        /// <summary>
        /// Builds a prototype whose Pozycja field is an Autoincrement with Rok as its primary
        /// reference field. The autoincrement test relies on this to get numbers counted per year.
        /// Fields 3 to 6 are empty prototypes. When access is null, the default list grants the
        /// group Wszyscy read, write and execute.
        /// </summary>
        private static PublicationPlacePrototypeVO Prototype(string name, string shortcut, List<AccessVO> access = null)
        {
            return new PublicationPlacePrototypeVO
            {
                Name = name,
                Shortcut = shortcut,
                Field1 = new PublicationPlaceFieldPrototypeVO("Rok", PublicationPlaceFieldType.Year),
                Field2 = new PublicationPlaceFieldPrototypeVO("Pozycja", PublicationPlaceFieldType.Autoincrement) { PrimaryReferenceFieldName = "Rok" },
                Field3 = new PublicationPlaceFieldPrototypeVO(),
                Field4 = new PublicationPlaceFieldPrototypeVO(),
                Field5 = new PublicationPlaceFieldPrototypeVO(),
                Field6 = new PublicationPlaceFieldPrototypeVO(),
                // The client always sends an access list (the security proxy refuses an empty one).
                AccessList = access ?? new List<AccessVO> { new AccessVO { Group = "Wszyscy", Allow = AccessType.Read | AccessType.Write | AccessType.Execute } }
            };
        }

        [Fact]
        public void Prototype_is_added_listed_and_reordered_and_a_duplicate_name_or_shortcut_is_refused()
        {
            var s = fixture.Service;
            var added = s.AddPublicationPlacePrototype(Prototype("Dziennik Urzędowy", "Dz.Urz."));

            // The listed copy must keep the shortcut, the field type and the reference name it was
            // added with, and it must also appear among the prototypes with read/write access.
            var listed = s.GetPublicationPlacePrototypes().Single(p => p.ID == added.ID);
            Assert.Equal("Dz.Urz.", listed.Shortcut);
            Assert.Equal(PublicationPlaceFieldType.Autoincrement, listed.Field2.FieldType);
            Assert.Equal("Rok", listed.Field2.PrimaryReferenceFieldName);
            Assert.Contains(s.GetPublicationPlacePrototypesWithReadWriteAccess(), p => p.ID == added.ID);

            // Niepublikowane is installed with the database. Giving the new prototype priority 0
            // and Niepublikowane priority 1 must put the new one first.
            var first = s.GetPublicationPlacePrototypes().Single(p => p.Name == "Niepublikowane");
            listed.Priority = 0;
            first.Priority = 1;
            // Only these two prototypes are sent, and the check below sorts just these two, so the
            // priorities of other prototypes cannot affect the result.
            s.EditPublicationsPlacesPrototypesOrder(new List<PublicationPlacePrototypeVO> { listed, first });
            var order = s.GetPublicationPlacePrototypes().Where(p => p.ID == added.ID || p.ID == first.ID).OrderBy(p => p.Priority).Select(p => p.ID);
            Assert.Equal(new[] { added.ID, first.ID }, order);

            // A repeated name is refused even with a new shortcut, and a repeated shortcut is
            // refused even with a new name. The second case is recognised through GetExceptionInfo
            // rather than the message.
            var byName = Assert.Throws<SollalorUserException>(() => s.AddPublicationPlacePrototype(Prototype("Dziennik Urzędowy", "Inny")));
            Assert.Contains(ErrorMessage.PublicationPlaceExists.ToString(), byName.Message);
            var byShortcut = Assert.Throws<SollalorUserException>(() => s.AddPublicationPlacePrototype(Prototype("Inny", "Dz.Urz.")));
            Assert.Equal("Publication place", byShortcut.GetExceptionInfo());
        }

        [Fact]
        public void A_reader_may_not_add_a_prototype_only_editors_may_use()
        {
            var s = fixture.Service;
            // The finally block logs Admin back in whether the assertion passes or not, because
            // the other tests share this fixture and act as Admin.
            try
            {
                fixture.Login("Gosc", "Gosc");
                // Only the Redaktor group may use this prototype, so the reader Gosc would be
                // creating something it cannot use.
                var editorsOnly = new List<AccessVO> { new AccessVO { Group = "Redaktor", Allow = AccessType.All } };
                var ex = Assert.Throws<SollalorUserException>(() => s.AddPublicationPlacePrototype(Prototype("Monitor", "M.P.", editorsOnly)));
                Assert.Contains(ErrorMessage.ACCESS_DENIED.ToString(), ex.Message);
            }
            finally
            {
                fixture.Login("Admin", "Admin");
            }
            // Checked after logging back in as Admin, which confirms the refused call stored
            // nothing.
            Assert.DoesNotContain(s.GetPublicationPlacePrototypes(), p => p.Name == "Monitor");
        }

        [Fact]
        public void Autoincrement_value_is_reserved_per_reference_value_and_released()
        {
            var s = fixture.Service;
            var prototype = s.AddPublicationPlacePrototype(Prototype("Zarządzenia", "Zarz."));
            // FieldValue1 is the Rok value that the Pozycja counter is kept for.
            var place = new PublicationPlaceVO { Prototype = prototype, FieldValue1 = "2015" };

            var next = s.GetAutoincrementIndexValue(place, "Pozycja");
            Assert.Equal(1, next.IndexValue);
            Assert.Equal(PublicationPlaceSequentialIndexState.Free, next.IndexValueState);

            // Reserving 1 makes 2 the next value for 2015, while 2016 still starts at 1, which
            // shows the counters are separate per Rok value.
            var reserved = s.ReserveAutoincrementIndexValue(place, "Pozycja", 1);
            Assert.Equal(PublicationPlaceSequentialIndexState.Reserved, reserved.IndexValueState);
            Assert.Equal(2, s.GetAutoincrementIndexValue(place, "Pozycja").IndexValue);
            Assert.Equal(1, s.GetAutoincrementIndexValue(new PublicationPlaceVO { Prototype = prototype, FieldValue1 = "2016" }, "Pozycja").IndexValue);

            // Releasing 1 makes it the next value for 2015 again.
            s.ReleaseAutoincrementIndexValue(place, "Pozycja", 1);
            Assert.Equal(1, s.GetAutoincrementIndexValue(place, "Pozycja").IndexValue);
        }
    }
}
