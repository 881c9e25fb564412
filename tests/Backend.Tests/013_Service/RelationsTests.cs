/*
 * Checks relation prototypes, the edge prototypes that tie a relation to a pair of document types,
 * and the edges between saved documents. It goes through both the ServiceFacade the shared fixture
 * logs in with and the static Relations module. Each step builds on data the earlier ones left in
 * the one shared database, so their order matters.
 */
using System;
using System.Linq;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Service.VO;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using Xunit;
using Relations = ELDETEC.SOLLALOR.Service.Modules.Relations;

namespace Backend.Tests.Service
{
    /// <summary>Relations between documents (ServiceFacade and Modules.Relations on the 004 model).</summary>
    [Collection("Service")]
    public class RelationsTests
    {
        /// <summary>
        /// Shared by every test in the "Service" collection, so prototypes and documents made here
        /// stay in the database for later tests.
        /// </summary>
        private readonly ServiceFixture fixture;
        public RelationsTests(ServiceFixture fixture) { this.fixture = fixture; }

        [Fact]
        public void Relation_prototypes_and_edges_are_added_listed_per_document_and_removed()
        {
            var s = fixture.Service;
            var cites = s.AddRelationPrototype("cytuje", "cytowany przez");
            Assert.Contains(s.GetRelationPrototypes(), p => p.ID == cites.ID && p.PassiveName == "cytowany przez" && !p.IsSystemRelation);
            Assert.Equal(cites.ID, Relations.GetRelationPrototype("cytowany przez", true).ID);
            Assert.Equal(cites.ID, Relations.GetRelationPrototype("cytuje", false).ID);

            // The active side is SollalorDocument and the passive side is SollalorProject. The
            // true argument sets DateField, which the next line checks.
            var edgePrototype = s.AddRelationEdgePrototype(MetaDocumentType.SollalorDocument, MetaDocumentType.SollalorProject, true, cites);
            Assert.Contains(s.GetRelationEdgePrototypes(MetaDocumentType.SollalorDocument, MetaDocumentType.SollalorProject), p => p.ID == edgePrototype.ID && p.DateField);
            // Unspecified as the active type still lists this edge prototype, so it matches any
            // type on that side.
            Assert.Contains(s.GetRelationEdgePrototypes(MetaDocumentType.Unspecified, MetaDocumentType.SollalorProject), p => p.ID == edgePrototype.ID);
            Assert.Equal(edgePrototype.ID, Relations.GetRelationEdgePrototypes(cites).Single().ID);
            // Only the DateField flag differs, yet the call is refused, so one relation cannot
            // have two edge prototypes for the same pair of types.
            var twice = Assert.Throws<SollalorUserException>(() => s.AddRelationEdgePrototype(MetaDocumentType.SollalorDocument, MetaDocumentType.SollalorProject, false, cites));
            Assert.Contains(ErrorMessage.ITEM_ALREADY_EXISTS.ToString(), twice.Message);

            var citing = fixture.SaveResolution("Uchwała cytująca", "2012", "1", new DateTime(2012, 5, 1));
            var cited = fixture.SaveResolution("Uchwała cytowana", "2012", "2", new DateTime(2012, 5, 2));
            // Active and Passive take document IDs as strings. EffectDate is filled because the
            // edge prototype has DateField set.
            var edge = s.AddRelationEdge(new RelationEdgeVO
            {
                Active = citing.ID.ToString(),
                Passive = cited.ID.ToString(),
                RelationEdgePrototype = edgePrototype,
                EffectDate = new DateVO(new DateTime(2012, 6, 1))
            });
            var forCited = Relations.GetRelationEdgesForDocument(cited.ID, "cytowany przez", true);
            Assert.Equal(edge.ID, forCited.Single().ID);
            Assert.Equal(2012, forCited.Single().EffectDate.Year);
            Assert.Equal(edge.ID, Relations.GetRelationEdgesForDocument(citing.ID, "cytuje", false).Single().ID);
            // The citing document is only on the active side, so a lookup by the passive name
            // finds nothing for it.
            Assert.Empty(Relations.GetRelationEdgesForDocument(citing.ID, "cytowany przez", true));
            Assert.Equal(edge.ID, Relations.GetRelationEdges(cites, MetaDocumentType.SollalorDocument, MetaDocumentType.SollalorProject).Single().ID);

            // The relations the install creates are the system's own.
            var system = s.GetRelationPrototypes().First(p => p.IsSystemRelation);
            var isSystem = Assert.Throws<SollalorUserException>(() => s.RemoveRelationPrototype(system));
            Assert.Contains(ErrorMessage.ITEM_IS_SYSTEM.ToString(), isSystem.Message);

            s.RemoveRelationPrototype(cites);
            Assert.DoesNotContain(s.GetRelationPrototypes(), p => p.ID == cites.ID);

            // A system edge prototype refuses the removal before any edge prototype of the relation is deleted.
            var amends = s.AddRelationPrototype("zmienia", "zmieniany przez");
            s.AddRelationEdgePrototype(MetaDocumentType.SollalorDocument, MetaDocumentType.SollalorProject, false, amends);
            // Passing true as the last argument makes this edge prototype a system one. That is
            // what makes the removal below fail.
            Relations.AddRelationEdgePrototype(MetaDocumentType.SollalorProject, MetaDocumentType.SollalorDocument, false, amends, true);
            var systemEdge = Assert.Throws<SollalorUserException>(() => s.RemoveRelationPrototype(amends));
            Assert.Contains(ErrorMessage.ITEM_IS_SYSTEM.ToString(), systemEdge.Message);
            // Both edge prototypes are still there, so the refusal happened before any of them was
            // deleted.
            Assert.Equal(2, Relations.GetRelationEdgePrototypes(amends).Count());
            Assert.Empty(Relations.GetRelationEdgesForDocument(cited.ID, "cytowany przez", true));
        }
    }
}
