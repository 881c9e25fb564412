/*
 * Keeps a persistent tree of phrases in a ComplexDictionary, where each node's key is a phrase
 * name and its value is an ordered list of document IDs. GetPhraseDictionary opens a fresh copy of
 * the tree positioned at a phrase path. The recursive walkers move its cursor with Open and Up and
 * build PhraseVO trees, optionally filled with documents fetched through DocumentProxy. Changes
 * such as add, rename, move, delete, assign and reorder update the dictionary and the documents'
 * "Lista haseł" lists through Documents, and notify Reporter. A static cache of per-status
 * public-document counts, keyed by each phrase's ToString() text, lets the listing skip proxy
 * queries; CleanCache drops it. Each walker calls Up after every Open, so the cursor returns to
 * the node where the walk began.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.Savant.Collections.Dictionaries;
using ELDETEC.SOLLALOR.Service.VO;
using log4net;
using ELDETEC.Savant.Security.VO;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.SOLLALOR.Service.Proxy;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using ELDETEC.Savant.Service.VO;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.Savant.Globals;
using ELDETEC.SOLLALOR.Service.Proxy.Documents.Abstract;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;

namespace ELDETEC.SOLLALOR.Service.Modules
{
    // Dictionary<,> is the BCL one here, not ELDETEC.Savant.Collections.Dictionaries.Dictionary<,>.
    using System.Collections.Generic;
	public static class Phrases
	{
		/// <summary>
		/// Created on first use and reused afterwards; the log4net logger is named after the
		/// Phrases type.
		/// </summary>
		private static ILog Logger
		{
			get { return _logger ?? (_logger = LogManager.GetLogger(typeof (Phrases))); }
		}

		/// <summary>
		/// Evaluated on every access, so the value of UpdateMode at call time decides which proxy a
		/// query goes to: the unsecured one while UpdateMode is true, otherwise the regular
		/// DocumentProxy.
		/// </summary>
		private static IDocumentProxy DocumentProxy
		{
			get
			{
                if ( UpdateMode ) { return ProxyManager.UnsecuredDocumentProxy; }
				return ProxyManager.DocumentProxy;
			}
		}

		/// <summary>
		/// Name of the stored dictionary that holds the whole phrase tree; together with the
		/// connection string from Initialization it identifies the tree that every
		/// GetPhraseDictionary call opens.
		/// </summary>
		public const string PHRASE_DICTIONARY_NAME = "ELDETEC.SOLLALOR.Phrases";
		private static ILog _logger;

		/// <summary>
		/// Walks a single-chain path down the dictionary cursor. The current node's key must equal
		/// path.Name, and each level may have at most one child, whose name is opened before
		/// recursing. Example: the chain Hasła → A → B, started on node Hasła, opens A, then B, and
		/// returns the dictionary positioned on B. A level with two or more children is treated as
		/// an inconsistency and raises a system exception, not a user one.
		/// </summary>
		private static ComplexDictionary<string, List<long>> OpenPhraseDictionary(PhraseVO path, ComplexDictionary<string, List<long>> node)
		{
			if (path.Name != node.CurrentNodeKey)
				throw new SollalorUserException(Utils.Exceptions.ErrorMessage.PathNotFound_104013);
			if (path.Children.Count == 0)
				return node;
			if (path.Children.Count == 1)
			{
				try
				{
					// Any exception from Open is logged as fatal and rethrown as the same
					// PathNotFound user error that the name check raises, so callers see one error
					// for a missing step.
					node.Open(path.Children.First().Name);
				}
				catch (Exception ex)
				{
					Logger.Fatal(ex.Message, ex);
					throw new SollalorUserException(Utils.Exceptions.ErrorMessage.PathNotFound_104013);
				}
				return OpenPhraseDictionary(path.Children.First(), node);
			}
			throw new SollalorSystemExcpetion(Utils.Exceptions.ErrorMessage.DictionaryInconsistencyShouldNotHappen_104000);
		}

		#region Private helpers

		/// <summary>
		/// Each call builds a new ComplexDictionary instance, so the cursors of different calls are
		/// independent. Methods that need two positions in the tree (DeletePhrase, EditPhrase,
		/// AssingDocumentToPhrases) fetch it more than once.
		/// </summary>
		private static ComplexDictionary<string, List<long>> GetPhraseDictionary(PhraseVO destination)
		{
			var phraseDictionary = new ComplexDictionary<string, List<long>>(Initialization.Initializer.ConnectionString, PHRASE_DICTIONARY_NAME);

			phraseDictionary.ToRoot();
			// When the stored root holds exactly one key, that single top-level node is opened and
			// paths are matched from it. With zero or several keys the cursor stays on the root.
			if (phraseDictionary.Keys.Count == 1)
			{
				phraseDictionary.Open(phraseDictionary.Keys.First());
			}
			if (destination != null)
			{
				// The path is rebuilt from its topmost ancestor with GetRoot and walked down, so
				// the returned dictionary is positioned on destination's node.
				var pd = OpenPhraseDictionary(destination.GetRoot(), phraseDictionary);
				return pd;
			}
			// With no destination the caller gets the dictionary at the top-level node (or the
			// root). That is where AddPhrase puts new top phrases and where whole-tree walks
			// start.
			return phraseDictionary;
		}

		private static ComplexDictionary<string, List<long>> GetPhraseDictionary()
		{
			return GetPhraseDictionary(null);
		}

		/// <summary>
		/// Depth-first search for any existing document in the subtree. A stored ID counts only
		/// when the MetaDocumentEntity built from it reports IsNew false, i.e. it was loaded from
		/// the database; IDs with no matching row are passed over. On a true result the cursor
		/// stays on the node where the hit was found, because the pending Up calls are not made.
		/// Callers therefore give it a dictionary instance that they do not navigate afterwards.
		/// </summary>
		private static bool HasDocuments(ComplexDictionary<string, List<long>> tree)
		{
			if (tree.CurrentNodeValue.Count > 0)
			{
				foreach (var identifier in tree.CurrentNodeValue)
				{
					var md = new MetaDocumentEntity(identifier);
					if (md.IsNew == false) return true;
				}
			}
			foreach (var name in tree.Keys)
			{
				tree.Open(name);
				if (HasDocuments(tree))
				{
                    return true;
				}
				tree.Up();
			}
			return false;
		}

        /// <summary>
        /// Builds a PhraseVO subtree for the documents matching filter. At each node the filter's
        /// Identifiers are narrowed to this node's IDs and documents are fetched; the filter is
        /// restored before descending, so every child starts again from the caller's set. Example:
        /// filter IDs [5, 9] and node IDs [9, 3] query only [9]. An empty filter list queries [9,
        /// 3], and an empty intersection skips the proxy call. A node with neither documents nor
        /// kept children returns null and is dropped by its parent.
        /// </summary>
        private static PhraseVO GetPhrase(FilterCarrierVO filter, PhraseVO parent, ComplexDictionary<string, List<long>> node)
		{
            DateTime start = DateTime.Now;

            var result = new PhraseVO()
            {
                Name = node.CurrentNodeKey,
                Value = node.CurrentNodeValue,
                Parent = parent, // null is also valid (root phrase)
                Children = new List<PhraseVO>(),
                Documents = new List<MetaDocumentVO>()
            };

            // optymalizacja filtrów, aby wyszukiwanie odbywało się na mniejszej pozycji
            List<long> temporaryIdentifiersList = filter.Identifiers;
            if ( temporaryIdentifiersList.Count > 0 ) {
                filter.Identifiers = filter.Identifiers.Intersect(node.CurrentNodeValue).ToList();
            } else {
                filter.Identifiers = node.CurrentNodeValue;
            }

            SemiProfiler.Start("Pobieranie dokumentow");    // wylapanie pobierania dokumentow w phrases
            var documents = filter.Identifiers.Count != 0 ? new List<MetaDocumentVO>(DocumentProxy.GetMetaDocuments(filter)) : new List<MetaDocumentVO>();
            SemiProfiler.End("Pobieranie dokumentow");

            filter.Identifiers = temporaryIdentifiersList;  // przywracanie oryginalnej listy (aby nie naruszać filtra po powrocie)

            // Documents are added in the node's stored ID order, not in the order the proxy
            // returns them, so the order set by SetDocumentOrder is kept.
            List<long> identifiers = node.CurrentNodeValue;
            for ( int i = 0; i < identifiers.Count; i++ ) {
                foreach ( MetaDocumentVO t in documents ) {
                    if ( identifiers[i] == t.ID ) {
                        result.Documents.Add(t);
                    }
                }
            }

            // Each child is opened, built and left again with Up, so after the loop the cursor is
            // back on this node and the caller's own Up lands correctly.
            foreach ( var name in node.Keys ) {
                node.Open(name);
                var phrase = GetPhrase(filter, result, node);
                if ( phrase != null ) {
                    result.Children.Add(phrase);
                }
				node.Up();
			}
			if (result.Children.Count != 0 || result.Documents.Count != 0)
				return result;
			return null;
		}

        /// <summary>
        /// Static, so shared by all callers. For each effect status it holds the number of
        /// documents that GetMetaDocumentsPublic returns for a phrase, keyed by the phrase's
        /// ToString() text. It is created lazily by the listing GetPhrase or by
        /// SetIsPhraseFilledWithOpenAccessDocument, and discarded by CleanCache.
        /// </summary>
        static Dictionary<EffectStatus, Dictionary<string, int>> _isPhraseFilledWithOpenAccessDocument = null;

		/// <summary>
		/// Core recursive listing. For each node it decides whether documents exist for status: it
		/// fetches them when withDocuments is set, otherwise it uses the cache and at most one
		/// existence query. It then descends within the depth limit, attaches reporting data and
		/// returns null for nodes to be hidden. A depth of 0 means unlimited. With depth 2 the
		/// start node (currentDepth 0) and its children (1) expand, and grandchildren (2) are built
		/// without their own children.
		/// </summary>
		private static PhraseVO GetPhrase(PhraseVO parent, EffectStatus status, DateVO date, ComplexDictionary<string, List<long>> node, bool withDocuments, bool showEmptyPhrases, int depth, int currentDepth)
		{
            SemiProfiler.Start( "Start" );
            bool documentsExist = false;
            var result = new PhraseVO()
			{
				Name = node.CurrentNodeKey ?? "?",
				Value = node.CurrentNodeValue,
				Parent = parent, // null is also valid (root phrase)
				Children = new List<PhraseVO>(),
				Documents = new List<MetaDocumentVO>()
			};
            SemiProfiler.End( "Start" );

            SemiProfiler.Start( "Initialize Cache" );
		    // Lazy creation with an inner map for each of the six statuses read below. The status
		    // argument is expected to be one of these six; any other value has no inner map, and
		    // the indexer throws KeyNotFoundException.
		    if ( _isPhraseFilledWithOpenAccessDocument == null ) {
		        _isPhraseFilledWithOpenAccessDocument = new Dictionary<EffectStatus, Dictionary<string, int>>();
		        _isPhraseFilledWithOpenAccessDocument[ EffectStatus.All ] = new Dictionary<string, int>();
		        _isPhraseFilledWithOpenAccessDocument[ EffectStatus.InEffect ] = new Dictionary<string, int>();
		        _isPhraseFilledWithOpenAccessDocument[ EffectStatus.Unknown ] = new Dictionary<string, int>();
		        _isPhraseFilledWithOpenAccessDocument[ EffectStatus.Canceled ] = new Dictionary<string, int>();
		        _isPhraseFilledWithOpenAccessDocument[ EffectStatus.Archive ] = new Dictionary<string, int>();
		        _isPhraseFilledWithOpenAccessDocument[ EffectStatus.Awating ] = new Dictionary<string, int>();
		    }

            // The six counts are refreshed when this status has no entry for the path or the entry
            // is 0, so only a positive count is reused. A phrase whose public count stays 0 is
            // queried again, with six proxy calls, on every visit.
            if ( !_isPhraseFilledWithOpenAccessDocument[ status ].ContainsKey( result.ToString() ) || _isPhraseFilledWithOpenAccessDocument[ status ][ result.ToString() ] == 0 )  {
                if ( node.CurrentNodeValue.Count > 0 ) {
                    var filterCarrier = new FilterCarrierVO {
                            Identifiers = node.CurrentNodeValue,
                            CurrentDate = date
                        };
                    // SetIsPhraseFilledWithOpenAccessDocument overwrites this carrier's
                    // EffectStatuses for each status in turn, which is why a fresh carrier is
                    // built here.
                    SetIsPhraseFilledWithOpenAccessDocument( result, filterCarrier );
                }
                else {
                    // A node without IDs gets 0 under every status. The checks below read that as
                    // no public documents, and no query is made for it.
                    _isPhraseFilledWithOpenAccessDocument[ EffectStatus.All ][ result.ToString() ] = 0;
                    _isPhraseFilledWithOpenAccessDocument[ EffectStatus.InEffect ][ result.ToString() ] = 0;
                    _isPhraseFilledWithOpenAccessDocument[ EffectStatus.Unknown ][ result.ToString() ] = 0;
                    _isPhraseFilledWithOpenAccessDocument[ EffectStatus.Canceled ][ result.ToString() ] = 0;
                    _isPhraseFilledWithOpenAccessDocument[ EffectStatus.Archive ][ result.ToString() ] = 0;
                    _isPhraseFilledWithOpenAccessDocument[ EffectStatus.Awating ][ result.ToString() ] = 0;
                }
            }
            SemiProfiler.End( "Initialize Cache" );

		    SemiProfiler.Start( "With Documents or documenst exist" );
            // Only this node's direct IDs are examined here. Descendants are judged by their own
            // recursive calls and count toward the keep rule through Children.
            if ( node.CurrentNodeValue.Count > 0 ) {
				if (withDocuments)
				{
					// With withDocuments set, full documents for this status and date are fetched
					// and then arranged in the node's ID order. A null result from the proxy
					// leaves Documents empty.
					var filter = new FilterCarrierVO
					             	{
                                        Identifiers = node.CurrentNodeValue,
					             		CurrentDate = date,
					             		EffectStatuses = new List<EffectStatus>(){status}
					             	};
					var documents = DocumentProxy.GetMetaDocuments(filter);
					var oldIdentifiers = node.CurrentNodeValue;
                    if (documents != null)
                    {
                        for (int i = 0; i < oldIdentifiers.Count; i++)
                        {
                            foreach (var t in documents)
                            {
                                if (oldIdentifiers[i] == t.ID)
                                {
                                    result.Documents.Add(t);
                                }
                            }
                        }
                    }
				}
                else {
                    // A positive cached public count for this status already shows that a document
                    // exists, so no query is needed.
                    if ( _isPhraseFilledWithOpenAccessDocument[ status ][result.ToString()] > 0 ) {
                        documentsExist = true;
                    }
                    else {
                        // If the node's ID count equals the cached count under
                        // All, the node counts as empty for this status and no
                        // query is made. Otherwise the proxy is asked directly.
                        if ( node.CurrentNodeValue.Count == _isPhraseFilledWithOpenAccessDocument[ EffectStatus.All ][result.ToString() ] ) {
                            documentsExist = false;
                        }
                        else {
                            // Example: the node holds 4 IDs, the cached All count is 3 and the
                            // count for status is 0. The counts differ, so MetaDocumentsExist is
                            // asked whether any of the 4 IDs matches status on date.
                            var filter = new FilterCarrierVO
                            {
                                Identifiers = node.CurrentNodeValue,
                                CurrentDate = date,
                                EffectStatuses = new List<EffectStatus>() { status }
                            };
                            documentsExist = DocumentProxy.MetaDocumentsExist( filter );
                        }
                    }
				}
			}
		    SemiProfiler.End( "With Documents or documenst exist" );

		    SemiProfiler.Start( "Depth" );
			// A depth of 0 removes the limit; otherwise children are visited only while
			// currentDepth is below depth.
			if (depth == 0 || currentDepth < depth)
			{
				foreach (var name in node.Keys)
				{
				    SemiProfiler.Start( "Depth1" );
					node.Open(name);
                    SemiProfiler.End("Depth1");

                    PhraseVO phrase = null;
                    try
                    {
                        phrase = GetPhrase(result, status, date, node, withDocuments, showEmptyPhrases, depth, currentDepth + 1);
                    } catch ( Exception ex ) { 
                        Logger.Error(ex.Message, ex);
                        throw;
                    }
                    if (phrase != null)
					{
						result.Children.Add(phrase);
					}

                    SemiProfiler.Start("Depth2");
					// Up after each child keeps the cursor on this node for the next Open.
					node.Up();
                    SemiProfiler.End("Depth2");
				}
			}
		    SemiProfiler.End( "Depth" );

		    SemiProfiler.Start( "Reporting" );
			// Reporting data is attached to each node that reaches this point. EventerList stays
			// unset when Reporter has no roles for the node, while UserEventer falls back to an
			// empty AccessVO, so it is set on every node built here.
			if (Reporter.HasRolesFor(result))
				result.EventerList = Reporter.GetRolesFor(result);
			if (Reporter.HasReportingForCurrentUser(result))
				result.UserEventer = Reporter.GetReportingForCurrentUser(result);
			else
				result.UserEventer = new AccessVO();
		    SemiProfiler.End( "Reporting" );

			// A node is kept when it has children, fetched documents or documents known to exist.
			// Under All it is also kept when empty phrases are requested, so the
			// full tree shows only for that status.
			if (result.Children.Count != 0 || result.Documents.Count != 0 || documentsExist == true || (status == EffectStatus.All && showEmptyPhrases == true))
				return result;
			return null;
		}

		/// <summary>
		/// Builds the whole subtree without filtering or pruning. Selected is set on each node
		/// whose ID list contains document.ID; with a null document no node is selected. Every
		/// child is added, so the result mirrors the stored tree one to one.
		/// </summary>
		private static PhraseVO GetPhrase(MetaDocumentVO document, PhraseVO parent, ComplexDictionary<string, List<long>> node)
		{
			var result = new PhraseVO();
			result.Name = node.CurrentNodeKey;
			result.Value = node.CurrentNodeValue;
			result.Parent = parent; // null is also valid (root phrase)
			result.Children = new List<PhraseVO>();
			result.Selected = document != null && node.CurrentNodeValue.Contains(document.ID);
			foreach (var name in node.Keys)
			{
				node.Open(name);
				result.Children.Add(GetPhrase(document, result, node));
				node.Up();
			}
			if (Reporter.HasRolesFor(result))
				result.EventerList = Reporter.GetRolesFor(result);
			return result;
		}

		/// <summary>
		/// Collects this node's IDs and then those of each child subtree, depth first in pre-order.
		/// A document assigned to several phrases appears once per phrase. Example: node [1, 2]
		/// with a child [2, 5] gives [1, 2, 2, 5].
		/// </summary>
		private static List<long> GetDocumentIDsInPhrase(EffectStatus status, DateVO date, ComplexDictionary<string, List<long>> node)
		{
			var result = new List<long>();
			result.AddRange(node.CurrentNodeValue);
			foreach (var name in node.Keys)
			{
				node.Open(name);
				result.AddRange(GetDocumentIDsInPhrase(status, date, node));
				node.Up();
			}
			return result;
		}

        /// <summary>
        /// True when the node at the path holds at least one ID itself. IDs of descendants are not
        /// examined, and IDs are not checked against the database as HasDocuments does.
        /// </summary>
        public static bool GetDocumentsInPhrase(PhraseVO phraseCarrier)
        {
            var dictionary = GetPhraseDictionary(phraseCarrier);
            var currentIdentifiers = dictionary.CurrentNodeValue;
            if (currentIdentifiers.Count > 0)
                return true;
            return false;
        }

		/// <summary>
		/// Rewrites every node of the subtree with its ID list minus document.ID. Nodes whose list
		/// is null are left alone, but their children are still visited. Each non-null node is
		/// written back even when nothing was removed.
		/// </summary>
		private static void UnassignDocumentFromPhrases(MetaDocumentVO document, ComplexDictionary<string, List<long>> node)
		{
            List<long> newOrder = new List<long>();

            if (node.CurrentNodeValue != null)
            {
                foreach (long x in node.CurrentNodeValue)
                {
                    if (document.ID != x)
                        newOrder.Add(x);
                }

                node.CurrentNodeValue = newOrder;
            }
			foreach (var key in node.Keys)
			{
				node.Open(key);
				UnassignDocumentFromPhrases(document, node);
				node.Up();
			}
		}

		#endregion



		/// <summary>
		/// Case-insensitive duplicate check using ToLower with the current culture: keys ["Akty"]
		/// and name "akty" throw ChildByTheSameNameAlreadyExists. An empty key collection always
		/// passes.
		/// </summary>
		private static void AssertDoesNotContain(ICollection<string> keys,string name)
		{
			List<string> lowerCaseKeys = new List<string>();
			foreach (var key in keys)
			{
				lowerCaseKeys.Add(key.ToLower());
			}
			if (lowerCaseKeys.Contains(name.ToLower()))
			{
				throw new SollalorUserException(Utils.Exceptions.ErrorMessage.ChildByTheSameNameAlreadyExists_104014);
			}				
		}

		/// <summary>
		/// Adds phrase as a child of destination's node after the duplicate-name check. With a null
		/// destination the new phrase goes under the top-level node with an empty ID list, and its
		/// Value and Children are ignored. Otherwise its Value is stored and each child is added
		/// recursively, using a stub PhraseVO (the phrase's name with parent destination) as the
		/// path of the node just created. Each AddPhrase call registers its phrase's EventerList
		/// roles with Reporter.
		/// </summary>
		public static void AddPhrase(PhraseVO destination, PhraseVO phrase)
		{
			var phraseDictionary = GetPhraseDictionary(destination);
			if (destination == null)
			{
				AssertDoesNotContain(phraseDictionary.Keys, phrase.Name);
				phraseDictionary.Add(phrase.Name, new List<long>());
			}
			else
			{
				AssertDoesNotContain(phraseDictionary.Keys, phrase.Name);
				phraseDictionary.Add(phrase.Name, phrase.Value);
				foreach (var child in phrase.Children)
				{
					var newChild = new PhraseVO() { Name = phrase.Name, Parent = destination };
					AddPhrase(newChild, child);
				}
			}

			// Parent is linked only after the dictionary write, so Reporter receives the phrase
			// already placed under destination.
			phrase.Parent = destination;

			Reporter.SetResource(phrase, phrase.EventerList, GroupType.Role);
		}

		/// <summary>
		/// Renames destination, moves it under newPhraseParent, or does both. Two dictionaries are
		/// opened: one at the phrase itself for the rename, and one at the parent whose children
		/// are checked for name clashes (the new parent when moving, otherwise the current one).
		/// With a null newPhraseParent and an unchanged name, nothing is changed.
		/// </summary>
		public static void EditPhrase(PhraseVO destination, string newPhraseName, PhraseVO newPhraseParent)
		{
            #region Get All Dictionaries and add some checking

			var phraseDictionary = GetPhraseDictionary(destination);

			// A target parent for which destination.IsParentOf holds is refused before any change
			// is made.
			if (newPhraseParent != null && destination.IsParentOf(newPhraseParent))
			{
			    throw new SollalorUserException(Utils.Exceptions.ErrorMessage.ChildByTheSameNameAlreadyExists_104014);
			}

			ComplexDictionary<string, List<long>> phraseDictionaryParent;
			if (newPhraseParent == null)
			    phraseDictionaryParent = GetPhraseDictionary(destination.Parent);
			else
			    phraseDictionaryParent = GetPhraseDictionary(newPhraseParent);

		    #endregion

            bool phraseRenamed = false;
			// this extra check is to prevent the problem of renaming the phrase when the same names differ in cases
			string oldPath = destination.ToString();
			if (destination.Name != newPhraseName)
			{
                // The sibling names are taken before the rename, so the check sees the names as
                // they were.
                var sList = ELDETEC.Savant.Globals.Extensions.Copy<string>(phraseDictionaryParent.Keys.ToList());

			    // The clash check is skipped only for a change of letter case at the same parent,
			    // e.g. "akty" to "Akty", because the only clash would be the phrase itself. When
			    // moving, the check runs regardless of case.
			    if (phraseDictionary.CurrentNodeKey.ToLower() != newPhraseName.ToLower() || newPhraseParent != null)
                {
                    AssertDoesNotContain(sList, newPhraseName);
                }

				// store the old name for further comparison
				var oldPhrase = destination.Clone();
				phraseDictionary.Rename(newPhraseName);
				destination.Name = newPhraseName;
				phraseRenamed = true;

				Reporter.RenameResource(oldPhrase, destination);
				Reporter.SetResource(destination, destination.EventerList, GroupType.Role);
			}

			if (newPhraseParent != null)
			{
				#region Move

				// MovePhrase reads the phrase under its already changed name and rewrites the
				// document paths from the new location.
				MovePhrase(destination, newPhraseParent);

				#endregion
			}
			else if (phraseRenamed == true)
			{
				#region Rename

				// After a plain rename the subtree is read with documents under status All as of
				// now. Every path on those documents that starts with oldPath is rewritten to the
				// new path.
				var newPhrase = GetPhrase(destination, EffectStatus.All, new DateVO(DateTime.Now), true);
				UpdateDocumentsPhrases(newPhrase, oldPath, newPhrase.ToString());

				#endregion
			}
		}

		/// <summary>
		/// Removes destination's node from its parent. Without force, the node is removed only when
		/// HasDocuments finds no existing document anywhere in the subtree; otherwise a user error
		/// is raised and nothing changes. With force, the subtree and its documents are captured
		/// first, because after removal the path can no longer be opened. Each phrase's path is
		/// then stripped from those documents, which go to newDestination or, if left with no
		/// phrase, to the unassigned phrase.
		/// </summary>
		public static void DeletePhrase( PhraseVO destination, bool force, List<PhraseVO> newDestination = null )
		{
			var phraseDictionary = GetPhraseDictionary(destination);

			ComplexDictionary<string, List<long>> dictionary;
			if ( force ) {
			    // HasDocuments runs on a second dictionary instance because it may leave its
			    // cursor deep in the subtree. phraseDictionary stays on destination, so Up
			    // followed by Remove deletes the right child.
			    dictionary = GetPhraseDictionary( destination );
			    PhraseVO phrase = null;
			    if ( HasDocuments( dictionary ) ) phrase = GetPhrase( destination, EffectStatus.All, new DateVO( DateTime.Now ), true );
                try {
                    // Up moves to the parent, where the node is removed by its name.
                    phraseDictionary.Up();
				    phraseDictionary.Remove(destination.Name);
				    Reporter.RemoveResource(destination);
                    if ( phrase != null ) RemovePhrasesFromDocument( phrase, newDestination );
                } catch ( Exception ex ) {
                    Logger.Error( ex.Message, ex );
                    throw;
                }
			}
			else {
			    dictionary = GetPhraseDictionary( destination );
			    if ( HasDocuments( dictionary ) == false ) {
			        phraseDictionary.Up();
			        phraseDictionary.Remove( destination.Name );
			        Reporter.RemoveResource( destination );
			    }
			    else {
			        throw new SollalorUserException( ErrorMessage.CanNotRemovePhraseWithDocuments_104018 );
			    }
			}
		}

		#region Assign Documents to Phrases

		/// <summary>
		/// Checks write access through the current proxy, then appends the document at the end of
		/// destination's list, since Int32.MaxValue is at least any list count.
		/// </summary>
		public static void AssignDocumentToPhrases(PhraseVO destination, MetaDocumentVO document)
		{
			if (DocumentProxy.HasAccess(document, AccessType.Write))
			{
				AssingDocumentToPhrases(destination, document, Int32.MaxValue);
			}
			else
				throw new SollalorUserException( ErrorMessage.UserDoesNotHaveAccessToResource_104005 );
		}

		/// <summary>
		/// Adds document.ID to destination's ID list at index. If the ID is already there, nothing
		/// happens and no Reporter event is raised. If destination is not the unassigned phrase and
		/// the document sits in the unassigned phrase, it is first taken out of that phrase and
		/// removed from every phrase in the tree. An index at or past the end appends; e.g. [4, 7]
		/// with index 1 gives [4, id, 7]. Finally the path is written to the document and Reporter
		/// is notified.
		/// </summary>
		public static void AssingDocumentToPhrases(PhraseVO destination, MetaDocumentVO document, int index)
		{
			var unassignedPhrase = GetUnassignedPhrase();

			var phraseDictionary = GetPhraseDictionary(destination);
			// old lacks the ID (checked next), so writing it back after the tree-wide unassign
			// below leaves this node with its earlier IDs plus the new one.
			var old = phraseDictionary.CurrentNodeValue;
            if ( !old.Contains( document.ID ) ) {
                if ( destination.Equals( unassignedPhrase ) == false ) { // assigning from nonassigned
                    var oldPd = GetPhraseDictionary( unassignedPhrase );
                    var oldOld = oldPd.CurrentNodeValue;

                    if ( oldOld.Contains( document.ID ) ) {
                        RemovePhrasesFromDocument( unassignedPhrase );
                        UnassignDocumentFromPhrases( document );
                    }
                }
                // A negative index reaches List.Insert, which throws ArgumentOutOfRangeException.
                if ( index >= old.Count ) old.Add( document.ID );
                else old.Insert( index, document.ID );
                phraseDictionary.CurrentNodeValue = old;

                string path = destination.ToString();
                Documents.AssignePhraseToDocument( document, path );

                Reporter.DocumentChanged( document );
            }
		}

		/// <summary>
		/// Reorders only the IDs listed in order and leaves every other ID in its slot. oldOrder is
		/// split into runs separated by the IDs that appear in order; run j is followed by
		/// order[j], and the trailing run ends the list. Example: oldOrder [1, 2, 3, 4, 5] and
		/// order [4, 2] give runs [1] and [3], tail [5], and result [1, 4, 3, 2, 5]. Each ID in
		/// order is expected to occur exactly once in oldOrder, so there is one run per entry.
		/// oldOrder itself is not modified.
		/// </summary>
		public static List<long> GetNewOrder(List<long> oldOrder, List<long> order)
		{
			var result = oldOrder;
			var newOrder = new List<List<long>>();

			var actual = new List<long>();
			var final = new List<long>();

			for (int i = 0; i < result.Count; i++)
			{
				if (order.Contains(result[i]))
				{
					newOrder.Add(actual);
					actual = new List<long>();
				}
				else
					actual.Add(result[i]);
			}

			for (int j = 0; j < order.Count; j++)
			{
				final.AddRange(newOrder[j]);
				final.Add(order[j]);
			}
			final.AddRange(actual);

			return final;
		}

		/// <summary>
		/// The reordered list is written back to destination's node; order is expected to hold only
		/// IDs already in that node (see GetNewOrder).
		/// </summary>
		public static void SetDocumentOrder(PhraseVO destination, List<long> order)
		{
			var phraseDictionary = GetPhraseDictionary(destination);
			phraseDictionary.CurrentNodeValue = GetNewOrder(phraseDictionary.CurrentNodeValue, order);
		}

		/// <summary>
		/// After the write-access check, removes the ID from every node of the whole tree (the
		/// dictionary opened without a path). It then clears the document's own phrase list through
		/// Documents and reports the change.
		/// </summary>
		public static void UnassignDocumentFromPhrases(MetaDocumentVO document)
		{
			if (DocumentProxy.HasAccess(document, AccessType.Write))
			{
                var dictionary = GetPhraseDictionary();
                UnassignDocumentFromPhrases(document, dictionary);
                Documents.UnassigneAllPhresesFromDocument(document);
				Reporter.DocumentChanged(document);
			}
			else
				throw new SollalorUserException( ErrorMessage.UserDoesNotHaveAccessToResource_104005 );
		}

		/// <summary>
		/// The subtree is captured with its documents before DeletePhrase(force) strips the old
		/// paths. AddPhrase then rebuilds it, and UpdateDocumentsPhrases writes the new paths on
		/// the documents read again from the new place. A name already used under the destination
		/// stops the move before anything is deleted.
		/// </summary>
		public static void MovePhrase(PhraseVO source, PhraseVO destination)
		{
            var result = GetPhrase( source, EffectStatus.All, new DateVO(DateTime.Now) );
            // Returns without any change when destination.IsParentOf(source) holds.
            if (destination.IsParentOf(source)) return;
            // The clash check is skipped when the target is the current parent, where the source's
            // own name would be found. For any other target, a clash throws before DeletePhrase
            // runs.
            if (!destination.Equals(source.Parent)) AssertDoesNotContain(GetPhraseDictionary(destination).Keys, source.Name);
            
			DeletePhrase(source, true);
			// The subtree's ID lists travel in result's Value fields, so AddPhrase stores them
			// again at the destination.
			AddPhrase(destination, result);

			// A stub PhraseVO naming result under destination is read again with documents. No
			// old/new path pair is given, so UpdateDocumentsPhrases only adds the new paths where
			// they are missing.
			UpdateDocumentsPhrases(GetPhrase(new PhraseVO() { Name = result.Name, Parent = destination }, EffectStatus.All, new DateVO(DateTime.Now)));
		}

        /// <summary>
        /// Refreshes one phrase's public-document counts for six statuses, in the order All,
        /// Awating, InEffect, Unknown, Canceled, Archive. For each status,
        /// filterCarrier.EffectStatuses is set to that single status and GetMetaDocumentsPublic is
        /// called. Its Count is stored under the phrase's ToString() key, creating the inner map or
        /// entry when missing and overwriting it otherwise. Each run costs six proxy calls and
        /// leaves the carrier's EffectStatuses set to Archive.
        /// </summary>
        internal static void SetIsPhraseFilledWithOpenAccessDocument(PhraseVO result, FilterCarrierVO filterCarrier) {
            // Recreates the outer map after CleanCache has dropped it. Unlike the listing
            // initializer, inner maps are then added one status at a time below.
            if ( _isPhraseFilledWithOpenAccessDocument == null ) _isPhraseFilledWithOpenAccessDocument = new Dictionary<EffectStatus, Dictionary<string, int>>();

            filterCarrier.EffectStatuses = new List<EffectStatus>() { EffectStatus.All };
            if ( !_isPhraseFilledWithOpenAccessDocument.ContainsKey( filterCarrier.EffectStatuses.First() ) ) {
                _isPhraseFilledWithOpenAccessDocument.Add( filterCarrier.EffectStatuses.First(), new Dictionary<string, int>() );
                _isPhraseFilledWithOpenAccessDocument[ filterCarrier.EffectStatuses.First() ].Add( result.ToString(), DocumentProxy.GetMetaDocumentsPublic( filterCarrier ).Count );
            }
            else if ( !_isPhraseFilledWithOpenAccessDocument[ filterCarrier.EffectStatuses.First() ].ContainsKey( result.ToString() ) ) {
                _isPhraseFilledWithOpenAccessDocument[ filterCarrier.EffectStatuses.First() ].Add( result.ToString(), DocumentProxy.GetMetaDocumentsPublic( filterCarrier ).Count );
            }
            else {
                _isPhraseFilledWithOpenAccessDocument[ filterCarrier.EffectStatuses.First() ][result.ToString()] = DocumentProxy.GetMetaDocumentsPublic( filterCarrier ).Count;
            }

            filterCarrier.EffectStatuses = new List<EffectStatus>() { EffectStatus.Awating };
            if ( !_isPhraseFilledWithOpenAccessDocument.ContainsKey( filterCarrier.EffectStatuses.First() ) ) {
                _isPhraseFilledWithOpenAccessDocument.Add( filterCarrier.EffectStatuses.First(), new Dictionary<string, int>() );
                _isPhraseFilledWithOpenAccessDocument[ filterCarrier.EffectStatuses.First() ].Add( result.ToString(), DocumentProxy.GetMetaDocumentsPublic( filterCarrier ).Count );
            }
            else if ( !_isPhraseFilledWithOpenAccessDocument[ filterCarrier.EffectStatuses.First() ].ContainsKey( result.ToString() ) ) {
                _isPhraseFilledWithOpenAccessDocument[ filterCarrier.EffectStatuses.First() ].Add( result.ToString(), DocumentProxy.GetMetaDocumentsPublic( filterCarrier ).Count );
            }
            else {
                _isPhraseFilledWithOpenAccessDocument[ filterCarrier.EffectStatuses.First() ][result.ToString()] = DocumentProxy.GetMetaDocumentsPublic( filterCarrier ).Count;
            }

            filterCarrier.EffectStatuses = new List<EffectStatus>() { EffectStatus.InEffect };
            if ( !_isPhraseFilledWithOpenAccessDocument.ContainsKey( filterCarrier.EffectStatuses.First() ) ) {
                _isPhraseFilledWithOpenAccessDocument.Add( filterCarrier.EffectStatuses.First(), new Dictionary<string, int>() );
                _isPhraseFilledWithOpenAccessDocument[ filterCarrier.EffectStatuses.First() ].Add( result.ToString(), DocumentProxy.GetMetaDocumentsPublic( filterCarrier ).Count );
            }
            else if ( !_isPhraseFilledWithOpenAccessDocument[ filterCarrier.EffectStatuses.First() ].ContainsKey( result.ToString() ) ) {
                _isPhraseFilledWithOpenAccessDocument[ filterCarrier.EffectStatuses.First() ].Add( result.ToString(), DocumentProxy.GetMetaDocumentsPublic( filterCarrier ).Count );
            }
            else {
                _isPhraseFilledWithOpenAccessDocument[ filterCarrier.EffectStatuses.First() ][result.ToString()] = DocumentProxy.GetMetaDocumentsPublic( filterCarrier ).Count;
            }

            filterCarrier.EffectStatuses = new List<EffectStatus>() { EffectStatus.Unknown };
            if ( !_isPhraseFilledWithOpenAccessDocument.ContainsKey( filterCarrier.EffectStatuses.First() ) ) {
                _isPhraseFilledWithOpenAccessDocument.Add( filterCarrier.EffectStatuses.First(), new Dictionary<string, int>() );
                _isPhraseFilledWithOpenAccessDocument[ filterCarrier.EffectStatuses.First() ].Add( result.ToString(), DocumentProxy.GetMetaDocumentsPublic( filterCarrier ).Count );
            }
            else if ( !_isPhraseFilledWithOpenAccessDocument[ filterCarrier.EffectStatuses.First() ].ContainsKey( result.ToString() ) ) {
                _isPhraseFilledWithOpenAccessDocument[ filterCarrier.EffectStatuses.First() ].Add( result.ToString(), DocumentProxy.GetMetaDocumentsPublic( filterCarrier ).Count );
            }
            else {
                _isPhraseFilledWithOpenAccessDocument[ filterCarrier.EffectStatuses.First() ][result.ToString()] = DocumentProxy.GetMetaDocumentsPublic( filterCarrier ).Count;
            }
            filterCarrier.EffectStatuses = new List<EffectStatus>() { EffectStatus.Canceled };
            if ( !_isPhraseFilledWithOpenAccessDocument.ContainsKey( filterCarrier.EffectStatuses.First() ) ) {
                _isPhraseFilledWithOpenAccessDocument.Add( filterCarrier.EffectStatuses.First(), new Dictionary<string, int>() );
                _isPhraseFilledWithOpenAccessDocument[ filterCarrier.EffectStatuses.First() ].Add( result.ToString(), DocumentProxy.GetMetaDocumentsPublic( filterCarrier ).Count );
            }
            else if ( !_isPhraseFilledWithOpenAccessDocument[ filterCarrier.EffectStatuses.First() ].ContainsKey( result.ToString() ) ) {
                _isPhraseFilledWithOpenAccessDocument[ filterCarrier.EffectStatuses.First() ].Add( result.ToString(), DocumentProxy.GetMetaDocumentsPublic( filterCarrier ).Count );
            }
            else {
                _isPhraseFilledWithOpenAccessDocument[ filterCarrier.EffectStatuses.First() ][result.ToString()] = DocumentProxy.GetMetaDocumentsPublic( filterCarrier ).Count;
            }
            filterCarrier.EffectStatuses = new List<EffectStatus>() { EffectStatus.Archive };
            if ( !_isPhraseFilledWithOpenAccessDocument.ContainsKey( filterCarrier.EffectStatuses.First() ) ) {
                _isPhraseFilledWithOpenAccessDocument.Add( filterCarrier.EffectStatuses.First(), new Dictionary<string, int>() );
                _isPhraseFilledWithOpenAccessDocument[ filterCarrier.EffectStatuses.First() ].Add( result.ToString(), DocumentProxy.GetMetaDocumentsPublic( filterCarrier ).Count );
            }
            else if ( !_isPhraseFilledWithOpenAccessDocument[ filterCarrier.EffectStatuses.First() ].ContainsKey( result.ToString() ) ) {
                _isPhraseFilledWithOpenAccessDocument[ filterCarrier.EffectStatuses.First() ].Add( result.ToString(), DocumentProxy.GetMetaDocumentsPublic( filterCarrier ).Count );
            }
            else {
                _isPhraseFilledWithOpenAccessDocument[ filterCarrier.EffectStatuses.First() ][result.ToString()] = DocumentProxy.GetMetaDocumentsPublic( filterCarrier ).Count;
            }
        }

		/// <summary>
		/// With both paths given, the old path is replaced at the start of every entry that is it
		/// or lies below it, which also updates the descendants' paths. Otherwise the phrase path
		/// is added if missing. Only legal documents are changed.
		/// </summary>
		public static void UpdateDocumentsPhrases(PhraseVO phrase, string oldPhrasePath = null, string newPhrasePath = null)
		{
            if ( phrase != null ) {
                if ( phrase.Documents != null && phrase.Documents.Count > 0 ) {
                    // This node's own path, used by the add-if-missing branch.
                    string path = phrase.ToString();

                    foreach (MetaDocumentVO document in phrase.Documents)
                    {
                        // Only documents whose type has PrimaryType SollalorDocument are touched;
                        // all others are skipped without saving.
                        if (document.Type != null && document.Type.PrimaryType == MetaDocumentType.SollalorDocument)
                        {
                            List<string> phrareList = document.GetPhrasesList();
                            if (phrareList == null) phrareList = new List<string>();

                            if (!String.IsNullOrEmpty(oldPhrasePath) && !String.IsNullOrEmpty(newPhrasePath))
                            {
                                for (int i = 0; i < phrareList.Count; i++)
                                {
                                    // Example: old "Hasła\A" and new "Hasła\B" turn "Hasła\A" into
                                    // "Hasła\B" and "Hasła\A\C" into "Hasła\B\C". "Hasła\AB" is
                                    // left as it is, because the match requires the separator
                                    // after the old path. Both comparisons are case-sensitive.
                                    if (phrareList[i] == oldPhrasePath || phrareList[i].StartsWith(oldPhrasePath + "\\", StringComparison.Ordinal))
                                        phrareList[i] = newPhrasePath + phrareList[i].Substring(oldPhrasePath.Length);
                                }
                            }
                            else if (!phrareList.Contains(path)) phrareList.Add(path);

                            // When the document lacks the "Lista haseł" field, a new defined field
                            // is added holding the list unsorted. An existing field receives the
                            // list after sorting.
                            if (!document.ContainsField("Lista haseł"))
                            {
                                var definedFieldValue = new DefinedFieldVO
                                {
                                    Value = phrareList,
                                    AssignedDefinedField = Prototypes.GetAssignedDefinedField(document.Type, "Lista haseł")
                                };
                                document.Fields.Add(definedFieldValue);
                            }
                            else
                            {
                                phrareList.Sort();
                                document.SetDocumentFieldValue("Lista haseł",
                                                               phrareList);
                            }
                            // Each matching document is saved, even when its list did not change.
                            Documents.SaveMetaDocumentByApp( document );
                        }
                    }
                }

                // Children receive the same old and new paths, so a subtree rename reaches
                // documents at every level.
                if ( phrase.Children != null && phrase.Children.Count > 0 ) {
                    foreach ( PhraseVO p in phrase.Children ) {
                        UpdateDocumentsPhrases( p, oldPhrasePath, newPhrasePath );
                    }
                }
            }
		}

		/// <summary>
		/// For each SollalorDocument in phrase.Documents, removes this phrase's exact path from its
		/// phrase list. With newDestinationPhrases, the document's entries for this phrase and its
		/// child phrases are cleared through Documents, and it is assigned to each new phrase.
		/// Without them, a document left with no path is moved to the unassigned phrase. Child
		/// phrases are then handled by recursive calls.
		/// </summary>
		public static void RemovePhrasesFromDocument(PhraseVO phrase, List<PhraseVO> newDestinationPhrases = null)
		{
			if (phrase.Documents != null && phrase.Documents.Count > 0)
			{
				string path = phrase.ToString();

				foreach (MetaDocumentVO document in phrase.Documents)
				{
					if (document.Type != null && document.Type.PrimaryType == MetaDocumentType.SollalorDocument)
					{
						var phraseList = document.GetPhrasesList();
						if (phraseList != null && phraseList.Count > 0)
						{
							if (phraseList.Contains(path))
							{
								phraseList.Remove(path);
                                if ( newDestinationPhrases != null ) {
                                    Documents.UnassignePhresesAndChildPhrasesFromDocument( document, phrase );
                                    foreach ( PhraseVO ph in newDestinationPhrases ) {
                                        phraseList.Add( ph.ToString() );
                                        // AssignDocumentToPhrases checks write access and may
                                        // throw after earlier destinations in this loop were
                                        // already assigned.
                                        AssignDocumentToPhrases( ph, document );
                                    }
                                }
                                else if ( phraseList.Count == 0 ) {
                                    // UnassignDocumentFromPhrases runs before the assign, so the
                                    // ID is cleared from every node and then placed only in the
                                    // unassigned phrase.
                                    PhraseVO unassignedPhrase = GetUnassignedPhrase();
                                    UnassignDocumentFromPhrases(document);
                                    phraseList.Add( unassignedPhrase.ToString() );
                                    AssignDocumentToPhrases( unassignedPhrase, document);
                                }
							}

							// Written back only when the document had a non-empty list; the save
							// below runs either way.
							document.SetDocumentFieldValue("Lista haseł", phraseList);
						}
						Documents.SaveMetaDocumentByApp( document );
					}
				}
			}

			if (phrase.Children != null && phrase.Children.Count > 0)
			{
				foreach (PhraseVO p in phrase.Children)
				{
					RemovePhrasesFromDocument(p);
				}
			}
		}

		#endregion

		#region Get Phrase

        /// <summary>
        /// Pobranie frazy
        /// </summary>
        /// <param name="destination">Ścieżka</param>
        /// <param name="status">Stan obowiązywania</param>
        /// <param name="date">Data, na którą chcemy pobrać dokumenty</param>
        /// <param name="withDocuments">true - do dostępnych fraz dociągamy dokumenty, false - nie dociągamy</param>
        /// <param name="showEmptyPhrases">true - pokazujemy puste frazy, false - nie pokazujemy</param>
        /// <param name="depth">Głębokość zagnieżdżeń</param>
        /// <returns></returns>
		public static PhraseVO GetPhrase( PhraseVO destination, EffectStatus status, DateVO date, bool withDocuments, bool showEmptyPhrases, int depth )
		{
            try {
                var phraseDictionary = GetPhraseDictionary( destination );
                // The result's root is linked to destination's existing Parent, so the returned
                // tree keeps its place in the path. For a null destination the tree starts at the
                // top-level node with no parent.
                var parent = destination != null ? destination.Parent : null;
                // currentDepth starts at 0, so depth counts levels from destination downward.
                var result = GetPhrase( parent, status, date, phraseDictionary, withDocuments, showEmptyPhrases, depth, 0 );
                if ( result != null ) {
                    // The root itself can be null when the keep rule hides it, so Sort runs only
                    // on a non-null result.
                    result.Sort();
                }
                return result;
            } catch ( Exception ex ) {
                Logger.Error( ex.Message, ex );
                throw;
            }
        }

        /// <summary>
        /// Pobranie frazy
        /// </summary>
        /// <param name="destination">Ścieżka</param>
        /// <param name="status">Stan obowiązywania</param>
        /// <param name="date">Data, na którą chcemy pobrać dokumenty</param>
        /// <param name="withDocuments">true - do dostępnych fraz dociągamy dokumenty, false - nie dociągamy</param>
        /// <param name="showEmptyPhrases">true - pokazujemy puste frazy, false - nie pokazujemy</param>
        /// <returns></returns>
        public static PhraseVO GetPhrase( PhraseVO destination, EffectStatus status, DateVO date, bool withDocuments, bool showEmptyPhrases )
        {
            // A depth of 0 means no depth limit.
            return GetPhrase( destination, status, date, withDocuments, showEmptyPhrases, 0 );
        }

        /// <summary>
        /// Pobranie frazy
        /// </summary>
        /// <param name="destination">Ścieżka</param>
        /// <param name="status">Stan obowiązywania</param>
        /// <param name="date">Data, na którą chcemy pobrać dokumenty</param>
        /// <param name="withDocuments">true - do dostępnych fraz dociągamy dokumenty, false - nie dociągamy</param>
        /// <returns></returns>
		public static PhraseVO GetPhrase( PhraseVO destination, EffectStatus status, DateVO date, bool withDocuments )
		{
            // Empty phrases are shown, which under status All keeps every node.
            return GetPhrase( destination, status, date, withDocuments, true, 0 );
		}

        /// <summary>
        /// Pobranie frazy
        /// </summary>
        /// <param name="destination">Ścieżka</param>
        /// <param name="status">Stan obowiązywania</param>
        /// <param name="date">Data, na którą chcemy pobrać dokumenty</param>
        /// <returns></returns>
        public static PhraseVO GetPhrase( PhraseVO destination, EffectStatus status, DateVO date )
        {
            // Defaults: documents fetched, empty phrases shown, no depth limit.
            return GetPhrase( destination, status, date, true, true, 0 );
        }

		/// <summary>
		/// Builds a filtered phrase tree for the first entry of filter.Phrases, or for the whole
		/// tree when there is none. The filter is cloned, so the changes below go to the clone. A
		/// null Identifiers list becomes empty, which the walk treats as no identifier restriction.
		/// Phrases is cleared, so the proxy receives the filter without phrases.
		/// </summary>
		public static PhraseVO GetPhrase(FilterCarrierVO filter)
		{
			filter = (FilterCarrierVO)filter.Clone();
			if (filter.Identifiers == null)
			{
				filter.Identifiers = new List<long>();
			}
			PhraseVO destination = null;
			PhraseVO parent = null;
			if (filter.Phrases != null && filter.Phrases.Count > 0)
			{
				destination = filter.Phrases.First();
				parent = destination.Parent;
			}
			var phraseDictionary = GetPhraseDictionary(destination);
			filter.Phrases = null;
			var result = GetPhrase(filter, parent, phraseDictionary);
			if (result != null)
				result.Sort();
			return result;
		}

		/// <summary>
		/// Whole tree from the top-level node, with Selected marking the phrases that hold
		/// document. Every node is included, whether or not it has documents.
		/// </summary>
		public static PhraseVO GetPhrase(MetaDocumentVO document)
		{
			var phraseDictionary = GetPhraseDictionary();

			var result = GetPhrase(document, null, phraseDictionary);
			if (result != null)
				result.Sort();
			return result;
		}

		/// <summary>
		/// Returns the IDs of destination's node and all its descendants, duplicates included, in
		/// pre-order.
		/// </summary>
		public static List<long> GetDocumentIDsInPhrase(PhraseVO destination)
		{
			var phraseDictionary = GetPhraseDictionary(destination);

			var result = GetDocumentIDsInPhrase(EffectStatus.All, new DateVO(DateTime.Now), phraseDictionary);

			return result;
		}

		/// <summary>
		/// A new PhraseVO is built on each call: the fixed "*Nieprzypisane" phrase under a parent
		/// named "Hasła". Callers compare it with Equals and turn it into a path with ToString.
		/// </summary>
		public static PhraseVO GetUnassignedPhrase()
		{
			var destination = new PhraseVO() { Name = "*Nieprzypisane", Parent = new PhraseVO() { Name = "Hasła" } };
			return destination;
		}

		#endregion

		#region Tests helpers

		/// <summary>
		/// Clears the dictionary at the top-level node, or at the root when the root does not hold
		/// exactly one key. The count cache is kept; see CleanCache.
		/// </summary>
		public static void Clean()
		{
            Logger.Debug("START > Phrases.Clean()");
			var phraseDictionary = GetPhraseDictionary();
			phraseDictionary.Clear();
		}

        /// <summary>
        /// Drops the count cache. The next listing GetPhrase or
        /// SetIsPhraseFilledWithOpenAccessDocument rebuilds it, at the cost of fresh proxy queries.
        /// </summary>
        public static void CleanCache() {
            Logger.Debug("START > Phrases.CleanCache()"); 
            _isPhraseFilledWithOpenAccessDocument = null;
        }

		#endregion

        /// <summary>
        /// Static and writable, so setting it switches DocumentProxy for every later call in the
        /// process until it is reset.
        /// </summary>
        public static bool UpdateMode = false;
	}
}
