/*
 * Tests kinds, defined field prototypes and their assignment to document types through the service
 * facade. A kind is created and removed by name, and it produces document and project types that
 * share its name as their secondary type. Field prototypes are validated for duplicate names and
 * restricted characters, then assigned to a type at an index, unassigned, and deleted. Each type's
 * field layout can be edited and reset to the standard one. Renaming a field is checked not to
 * disturb another field whose name begins with the old name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using Xunit;

namespace Backend.Tests.Service
{
    /// <summary>Document types, field prototypes and kinds (ServiceFacade).</summary>
    [Collection("Service")]
    public class PrototypesTests
    {
        /// <summary>
        /// Shared fixture supplying the service and SaveResolution.
        /// </summary>
        private readonly ServiceFixture fixture;
        public PrototypesTests(ServiceFixture fixture) { this.fixture = fixture; }

        [Fact]
        public void Kind_is_added_with_both_types_listed_and_deleted()
        {
            var s = fixture.Service;
            // Adding a kind creates two types named after it, one document type and one project
            // type, as the next check shows.
            s.AddKind(new KindVO { Name = "Zarządzenie" });

            var types = s.GetMetaDocumentTypes().Where(t => t.SecondaryType == "Zarządzenie").Select(t => t.PrimaryType).OrderBy(t => t).ToArray();
            Assert.Equal(new[] { MetaDocumentType.SollalorDocument, MetaDocumentType.SollalorProject }, types);
            var kind = s.GetKind("Zarządzenie");
            // A new kind starts with the system fields of its base types.
            Assert.Contains(kind.DocumentFields, f => f.Prototype.Name == "Tytuł");
            // The kind's field list also includes the publication place.
            Assert.Contains(s.GetKindDocumentFields("Zarządzenie"), f => f.Prototype.Name == "Miejsce publikacji");

            // An empty kind name throws ArgumentNullException rather than returning nothing.
            Assert.Throws<ArgumentNullException>(() => s.GetKind(""));

            // Deleting the kind removes both of its types.
            s.DeleteKind("Zarządzenie");
            Assert.DoesNotContain(s.GetMetaDocumentTypes(), t => t.SecondaryType == "Zarządzenie");
        }

        [Fact]
        public void Field_prototype_is_added_assigned_unassigned_and_removed()
        {
            var s = fixture.Service;
            var field = s.AddDefinedFieldPrototype(new DefinedFieldPrototypeVO { Name = "Sygnatura akt", Type = DefinedFieldType.Text });
            Assert.Contains(s.GetDefinedFieldPrototypes(), f => f.Name == "Sygnatura akt" && f.Type == DefinedFieldType.Text);

            // A second prototype with the same name is refused with the
            // THERE_IS_ALREADY_A_DOCUMENTS_TYPE_WITH_THIS_NAME message.
            var exists = Assert.Throws<SollalorUserException>(() => s.AddDefinedFieldPrototype(new DefinedFieldPrototypeVO { Name = "Sygnatura akt", Type = DefinedFieldType.Text }));
            Assert.Contains(ErrorMessage.THERE_IS_ALREADY_A_DOCUMENTS_TYPE_WITH_THIS_NAME.ToString(), exists.Message);
            // An underscore counts as a restricted character in field names.
            var underscore = Assert.Throws<SollalorUserException>(() => s.AddDefinedFieldPrototype(new DefinedFieldPrototypeVO { Name = "Sygnatura_akt", Type = DefinedFieldType.Text }));
            Assert.Contains(ErrorMessage.CONTAINS_RESTRICTED_CHARS.ToString(), underscore.Message);

            var type = new MetaDocumentTypeVO(MetaDocumentType.SollalorDocument, "Notatka");
            // Index 1 places the field second in the type's layout. DefaultValue is set to an
            // empty string.
            var assigned = new AssignedDefinedFieldPrototypeVO { Prototype = field, Index = 1, State = AssignedFieldState.Visible, DefaultValue = "" };
            s.AssignDefinedFieldPrototype(assigned, type);
            var fields = s.GetAssignedDefinedFields(type);
            Assert.Equal(1, fields.Single(f => f.Prototype.Name == "Sygnatura akt").Index);
            // After the insertion at index 1, every field of the type still has a distinct index.
            Assert.Equal(fields.Count, fields.Select(f => f.Index).Distinct().Count());
            // Assigning the same prototype to the same type twice is refused.
            var again = Assert.Throws<SollalorUserException>(() => s.AssignDefinedFieldPrototype(assigned, type));
            Assert.Contains(ErrorMessage.ITEM_ALREADY_ASSINGED.ToString(), again.Message);

            s.UnassignDefinedFieldPrototype(fields.Single(f => f.Prototype.Name == "Sygnatura akt"), type, false);
            Assert.DoesNotContain(s.GetAssignedDefinedFields(type), f => f.Prototype.Name == "Sygnatura akt");
            // The prototype is deleted only after it has been unassigned from the type.
            s.DeleteDefinedFieldPrototype(s.GetDefinedFieldPrototypes().Single(f => f.Name == "Sygnatura akt"));
            Assert.DoesNotContain(s.GetDefinedFieldPrototypes(), f => f.Name == "Sygnatura akt");
        }

        [Fact]
        public void Layout_reset_restores_the_standard_order_and_states()
        {
            var s = fixture.Service;
            var type = new MetaDocumentTypeVO(MetaDocumentType.SollalorDocument, "Uchwała");
            var fields = s.GetAssignedDefinedFields(type);
            var title = fields.Single(f => f.Prototype.Name == "Tytuł");
            // The standard index and state are kept so that the reset can be checked against them.
            var standardIndex = title.Index;
            var standardState = title.State;
            // Moves Tytuł to the last position and makes it required, then saves that change
            // alone.
            title.Index = fields.Count - 1;
            title.State = AssignedFieldState.Required;
            s.SaveAssignedDefinedFieldPrototype(title, type);
            var moved = s.GetAssignedDefinedFields(type).Single(f => f.Prototype.Name == "Tytuł");
            Assert.Equal(fields.Count - 1, moved.Index);
            Assert.Equal(AssignedFieldState.Required, moved.State);

            // The reset is addressed by kind name and restores the standard layout of that kind.
            s.ResetMetaDocumentLayout("Uchwała");
            var reset = s.GetAssignedDefinedFields(type).Single(f => f.Prototype.Name == "Tytuł");
            Assert.Equal(standardIndex, reset.Index);
            Assert.Equal(standardState, reset.State);
            // In the standard layout, "Data dodania" is invisible.
            Assert.Equal(AssignedFieldState.Invisible, s.GetAssignedDefinedFields(type).Single(f => f.Prototype.Name == "Data dodania").State);
        }

        [Fact]
        public void Renaming_a_field_leaves_the_values_of_a_field_whose_name_starts_with_it()
        {
            var s = fixture.Service;
            // "Data" is a prefix of the existing field name "Data dokumentu".
            var field = s.AddDefinedFieldPrototype(new DefinedFieldPrototypeVO { Name = "Data", Type = DefinedFieldType.Text });
            var document = fixture.SaveResolution("Uchwała w sprawie targowiska", "2016", "3", new DateTime(2016, 1, 12));
            // Renaming "Data" to "Termin" must not rewrite values stored under names that only
            // start with "Data".
            field.Name = "Termin";
            s.EditDefinedFieldPrototype(field);
            var stored = s.GetMetaDocuments(new FilterCarrierVO { Identifiers = new List<long> { document.ID } }).Single();
            // The document date, stored under "Data dokumentu", still reads back unchanged after
            // the rename.
            Assert.Equal(new DateTime(2016, 1, 12), stored.GetDocumentDate());
        }
    }
}
