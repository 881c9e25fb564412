/*
 * Exercises the generated entity model against the test database, which is reset before each test.
 * The tests cover a single entity's insert, fetch, update and delete, then collection filters,
 * paging, counts and bulk deletes, and a LINQ maximum. They also cover recursive saves that copy
 * generated keys into foreign keys, link-table getters, prefetch paths and typed views. The last
 * tests check transaction rollback, the exception raised for a failing statement, and the adapter
 * API over the dictionary model.
 */
using System;
using System.Data;
using System.Linq;
using Backend.Tests.Support;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.Linq;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.TypedViewClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Xunit;
using Adapter = ELDETEC.Savant.Collections.Dictionaries.Database;

namespace Backend.Tests.Model
{
    /// <summary>The 004 model's entities, collections, views and transactions on the PostgreSQL schema (through the ORM stand-in).</summary>
    public class ModelTests
    {
        /// <summary>
        /// Runs before every test, so each test sees only the rows it saves itself; the counts
        /// asserted below, such as a count of 0 after a rollback, depend on this.
        /// </summary>
        public ModelTests()
        {
            TestDatabase.Reset();
        }

        private static RoleEntity NewRole(string name)
        {
            var role = new RoleEntity { Name = name };
            Assert.True(role.Save());
            return role;
        }

        [Fact]
        public void Entity_is_inserted_fetched_updated_and_deleted()
        {
            var role = new RoleEntity { Name = "Editors", Description = "edit" };
            Assert.True(role.Save());
            Assert.NotEqual(Guid.Empty, role.Id); // the key the code never sets is the database's default, read back
            Assert.False(role.IsNew);

            var fetched = new RoleEntity(role.Id);
            Assert.False(fetched.IsNew);
            Assert.Equal("Editors", fetched.Name);
            // Type was never set, and the fetched entity reads it as 0.
            Assert.Equal(0, fetched.Type);

            // Setting Description to null and saving clears the column; role is a separate object
            // with the same key, so it shows the change only after Refetch.
            fetched.Description = null;
            Assert.True(fetched.Save());
            Assert.True(role.Refetch());
            Assert.Null(role.Description);

            var version = new VersionEntity { Major = 2, Minor = 1, Patch = 1, Build = 257, InstallationDate = new DateTime(2015, 7, 14) };
            Assert.True(version.Save());
            Assert.True(version.Id > 0); // identity column, read back

            Assert.True(fetched.Delete());
            // After the delete, a fetch by the old key finds no row and leaves the entity new;
            // saving it inserts a fresh row under that same key.
            var missing = new RoleEntity(role.Id);
            Assert.True(missing.IsNew);
            missing.Name = "Editors again";
            Assert.True(missing.Save()); // a fetch that found no row leaves the key to insert with
            Assert.Equal("Editors again", new RoleEntity(role.Id).Name);
        }

        [Fact]
        public void Collections_filter_sort_page_count_save_and_delete_many()
        {
            var roles = new RoleCollection();
            foreach (var name in new[] { "R1", "R2", "R3", "R4", "R5", "X" })
                roles.Add(new RoleEntity { Name = name, Description = name == "R2" ? null : "d" });
            // SaveMulti returns the number of entities saved, all six of them new.
            Assert.Equal(6, roles.SaveMulti());

            // The filter keeps names beginning with R (R1 to R5) minus R3, leaving R1, R2, R4 and
            // R5; sorted descending they read R5, R4, R2, R1, so page 2 with a page size of 2 is
            // R2, R1.
            IPredicateExpression filter = new PredicateExpression(RoleFields.Name % "R%");
            filter.AddWithAnd(RoleFields.Name != "R3");
            var page = new RoleCollection();
            page.GetMulti(filter, 0, new SortExpression(RoleFields.Name | SortOperator.Descending), null, 2, 2);
            Assert.Equal(new[] { "R2", "R1" }, page.Select(r => r.Name).ToArray());
            // The count uses only the filter, not the paging, so all four matching rows are
            // counted.
            Assert.Equal(4, page.GetDbCount(filter));

            var noDescription = new RoleCollection();
            // The | operator joins the two predicates with OR, and comparing with DBNull.Value
            // matches a null column; R2 and X match. No sort is given, so the names are ordered
            // before they are compared.
            noDescription.GetMulti(RoleFields.Description == DBNull.Value | RoleFields.Name == "X");
            Assert.Equal(new[] { "R2", "X" }, noDescription.Select(r => r.Name).OrderBy(n => n).ToArray());

            // DeleteMulti on a filled collection deletes its two entities, while the overload with
            // a filter deletes the matching R5 row from an empty collection; R1, R3 and R4 remain.
            Assert.Equal(2, noDescription.DeleteMulti());
            Assert.Equal(1, new RoleCollection().DeleteMulti(RoleFields.Name == "R5"));
            var rest = new RoleCollection();
            // A null filter fetches every row.
            rest.GetMulti(null);
            Assert.Equal(3, rest.Count);

            new SequentialEntity { Name = "Doc", Value = 4 }.Save();
            new SequentialEntity { Name = "Doc2", Value = 9 }.Save();
            // The maximum is taken only over rows named Doc, so it is 4 even though Doc2 holds 9.
            Assert.Equal(4, new LinqMetaData().Sequential.Where(s => s.Name == "Doc").Max(s => s.Value));
        }

        [Fact]
        public void Recursive_save_syncs_foreign_keys_and_many_to_many_getter_joins_the_link_table()
        {
            var link = new UsersInRolesEntity
            {
                User = new UserEntity { Login = "jan", IsActive = 1, IsAnonymous = 0 },
                Role = new RoleEntity { Name = "Admins" },
                AssignationDate = DateTime.Now.AddDays(-1)
            };
            // The recursive save inserts the new user and role and copies their generated keys
            // into UserId and RoleId, as the asserts below check.
            Assert.True(link.Save(true));
            Assert.False(link.User.IsNew);
            Assert.Equal(link.User.Id, link.UserId);
            Assert.Equal(link.Role.Id, link.RoleId);

            var role = new RoleEntity(link.RoleId);
            // Users is reached through the UsersInRoles link rows, and the one link row yields the
            // one user.
            Assert.Equal(new[] { "jan" }, role.Users.Select(u => u.Login).ToArray());
            Assert.Single(role.UsersInRoles);
        }

        [Fact]
        public void Prefetch_path_fills_many_to_many_and_one_to_many_members()
        {
            var document = new MetaDocumentEntity { PrimaryType = 1 };
            var metaData = new MetaDataEntity { Name = "Title", Text = "Act" };
            var item = new MetaDataItemEntity { MetaData = metaData, Text = "part" };
            var docLink = new MetaDataInMetaDocumentEntity { MetaData = metaData, MetaDocument = document };
            // docLink saves metaData and the document; the item is saved afterwards, and its
            // MetadataId must equal the key metaData received.
            Assert.True(docLink.Save(true));
            Assert.True(item.Save(true));
            Assert.Equal(metaData.Id, item.MetadataId);

            var path = new PrefetchPath(EntityType.MetaDocumentEntity);
            // The path fetches the MetaDatas of each document and, through SubPath, the
            // MetaDataItems of each of those, so one GetMulti fills both levels.
            path.Add(MetaDocumentEntity.PrefetchPathMetaDatas).SubPath.Add(MetaDataEntity.PrefetchPathMetaDataItems);
            var documents = new MetaDocumentCollection();
            documents.GetMulti(MetaDocumentFields.Id == document.Id, path);

            var fetchedMetaData = documents.Single().MetaDatas.Single();
            Assert.Equal("Act", fetchedMetaData.Text);
            Assert.Equal("part", fetchedMetaData.MetaDataItems.Single().Text);
        }

        [Fact]
        public void Typed_view_is_filled_from_its_database_view()
        {
            var user = new UserEntity { Login = "anna", IsActive = 1, IsAnonymous = 0 };
            var role = new RoleEntity { Name = "Readers" };
            new UsersInRolesEntity { User = user, Role = role, AssignationDate = DateTime.Now.AddDays(-1) }.Save(true);
            new TasksInRolesEntity { Role = role, Task = new TaskEntity { Name = "Read" }, AllowType = 3, DenyType = 1 }.Save(true);

            var view = new UserToTaskAccessTypedView();
            // Filtering UserToken on the user's Id keeps only this user's rows: one task, reached
            // through the role, with the AllowType of 3 saved for it.
            Assert.True(view.Fill(0, null, true, UserToTaskAccessFields.UserToken == user.Id));
            Assert.Equal(1, view.Count);
            Assert.Equal("Read", view[0].TaskName);
            Assert.Equal(3, view[0].AllowType);

            var now = new GetdateTypedView();
            // The view returns the database's current time, and the test allows less than a minute
            // of difference from the local clock.
            Assert.True(now.Fill(1, null));
            Assert.True(Math.Abs((now.First().Date - DateTime.Now).TotalMinutes) < 1);
        }

        [Fact]
        public void Transaction_rollback_undoes_the_saves_made_in_it()
        {
            var role = new RoleEntity { Name = "Temp" };
            // The entity joins the transaction before Save, so its insert is part of it; Rollback
            // removes the row and returns the entity to the new state.
            var transaction = new Transaction(IsolationLevel.ReadCommitted, "test");
            transaction.Add(role);
            Assert.True(role.Save());
            transaction.Rollback();
            transaction.Dispose();

            Assert.True(role.IsNew);
            Assert.Equal(0, new RoleCollection().GetDbCount());
        }

        [Fact]
        public void Database_error_raises_ORMQueryExecutionException()
        {
            // The role and user keys refer to rows that were never saved, so the insert cannot
            // succeed.
            var orphan = new UsersInRolesEntity { RoleId = Guid.NewGuid(), UserId = Guid.NewGuid(), AssignationDate = DateTime.Now };
            var error = Assert.Throws<ORMQueryExecutionException>(() => orphan.Save());
            // QueryExecuted holds the statement text, which names the table, and the failed entity
            // stays new.
            Assert.Contains("UsersInRoles", error.QueryExecuted);
            Assert.True(orphan.IsNew);
        }

        [Fact]
        public void Adapter_saves_fetches_counts_and_deletes_dictionary_items()
        {
            // The adapter takes the connection string explicitly and is disposed at the end of the
            // using block.
            using (var adapter = new Adapter.DatabaseSpecific.DataAccessAdapter(TestDatabase.ConnectionString))
            {
                var dictionary = new Adapter.EntityClasses.DictionaryEntity { Name = "Phrases", IsReadOnly = 0 };
                var item = new Adapter.EntityClasses.ItemEntity { Dictionary = dictionary, Key = "k", Value = "v" };
                // The recursive save inserts the dictionary first and copies its key into
                // DictionaryID.
                Assert.True(adapter.SaveEntity(item, true));
                Assert.Equal(dictionary.ID, item.DictionaryID);

                var bucket = new RelationPredicateBucket();
                bucket.PredicateExpression.AddWithAnd(Adapter.HelperClasses.ItemFields.DictionaryID == dictionary.ID);
                // Comparing with a null Guid keeps only items whose FatherID is null, which the
                // one saved item satisfies.
                bucket.PredicateExpression.AddWithAnd(Adapter.HelperClasses.ItemFields.FatherID == (Guid?)null);
                var items = new Adapter.HelperClasses.EntityCollection<Adapter.EntityClasses.ItemEntity>();
                adapter.FetchEntityCollection(items, bucket);
                Assert.Equal("v", items.Single().Value);
                Assert.Equal(1, adapter.GetDbCount(items, bucket));

                var fetched = new Adapter.EntityClasses.DictionaryEntity(dictionary.ID);
                Assert.True(adapter.FetchEntity(fetched));
                Assert.Equal("Phrases", fetched.Name);

                // The items are deleted by entity name and bucket, returning one removed row; the
                // dictionary is deleted after them, and a later fetch by its key returns false.
                Assert.Equal(1, adapter.DeleteEntitiesDirectly(Adapter.EntityType.ItemEntity.ToString(), bucket));
                Assert.True(adapter.DeleteEntity(fetched));
                Assert.False(adapter.FetchEntity(new Adapter.EntityClasses.DictionaryEntity(dictionary.ID)));
            }
        }
    }
}
