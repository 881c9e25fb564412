/*
 * Keeps a stored tree of phrases in a ComplexDictionary, where each node maps a name to a list of
 * document ids. Callers can add, rename, move, copy and delete phrases, assign, unassign and
 * reorder documents, and read the tree back as PhraseVO objects. Each operation starts with
 * GetPhraseDictionary, which opens the stored dictionary and walks a PhraseVO path down to the
 * target node. The recursive readers share one cursor, and each Open on a child is matched by an
 * Up, so the caller's node is current again after every loop. Most changes are also reported to
 * Reporter, and the filtered tree read shares a static cache of document counts per status, which
 * it resets on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.Savant.Collections.Dictionaries;
using ELDETEC.Savant.Globals;
using ELDETEC.Savant.Service.VO;
using ELDETEC.Savant.Security;
using log4net;
using ELDETEC.SOLLALOR.Utils;
using ELDETEC.SOLLALOR.Service.Proxy.Prototype;
using ELDETEC.SOLLALOR.Service.Proxy;
using ELDETEC.Savant.MetaFramework.EntityClasses;
using ELDETEC.SOLLALOR.Service.Enum;
using ELDETEC.SOLLALOR.Service.Modules;

namespace ELDETEC.SOLLALOR.Service
{
	public static class Phrases
	{
		/// <summary>
		/// Name under which the tree is stored; GetPhraseDictionary passes it to ComplexDictionary
		/// together with Initializer.ConnectionString.
		/// </summary>
		public const string PhraseDictionaryName = "ELDETEC.SOLLALOR.Phrases";
		/// <summary>
		/// When true, DocumentProxy returns ProxyManager.UnsecuredDocumentProxy instead of
		/// ProxyManager.DocumentProxy. The field is public and static, so the setting applies to
		/// every later call until it is set back.
		/// </summary>
		public static Boolean UpdateMode = false;
		/// <summary>
		/// For each EffectStatus, maps a phrase's ToString() to the count that
		/// GetMetaDocumentsPublic returned for that phrase's ids. It is null until the
		/// status-filtered tree walk builds it, and the public entry point sets it back to null on
		/// each call.
		/// </summary>
		private static Dictionary<EffectStatus, Dictionary<string, int>> IsPhraseFilledWithOpenAccessDocument = null;

		/// <summary>
		/// Chosen again on every access, so changing UpdateMode takes effect immediately.
		/// </summary>
		private static IDocumentProxy DocumentProxy
		{
			get 
			{
				if (UpdateMode == true)
					return ProxyManager.UnsecuredDocumentProxy;
				else
					return ProxyManager.DocumentProxy;
			}
		}

		private static ILog _logger = null;
		/// <summary>
		/// Created on first use and reused after that.
		/// </summary>
		private static ILog Logger
		{
			get
			{
				if (_logger == null)
				{
					_logger = LogManager.GetLogger(typeof(Phrases));
				}
				return _logger;
			}
		}

		/// <summary>
		/// Moves node down along path, a chain that holds at most one child per level. At each
		/// level the PhraseVO name must equal the node's current key, or ITEM_NOT_FOUND is thrown.
		/// Example: path A→B→C with node at A checks A, opens B, recurses, checks B, opens C,
		/// recurses, checks C and returns the same dictionary now positioned at C. A level with two
		/// or more children throws GUI_ARGUMENT_EXCEPTION.
		/// </summary>
		private static ComplexDictionary<string, List<long>> OpenPhraseDictionary(PhraseVO path, ComplexDictionary<string, List<long>> node)
		{
			if (path.Name != node.CurrentNodeKey)
				throw new SollalorUserException(ErrorMessage.ITEM_NOT_FOUND);

			if (path.Children.Count == 0)
			{
				return node;
			}
			else if (path.Children.Count == 1)
			{
				// A failing Open is logged as fatal and reported to the caller as ITEM_NOT_FOUND.
				try
				{
					node.Open(path.Children.First().Name);
				}
				catch (Exception e)
				{
					Logger.Fatal(e.Message, e);
					throw new SollalorUserException(ErrorMessage.ITEM_NOT_FOUND);
				}
				// The child's own name check at the top of the recursion runs against the node
				// that was just opened.
				return OpenPhraseDictionary(path.Children.First(), node);
			}
			else
				throw new SollalorSystemExcpetion(ErrorMessage.GUI_ARGUMENT_EXCEPTION);			
		}

		/// <summary>
		/// Builds a new ComplexDictionary instance on every call. A null destination leaves it at
		/// the top level; otherwise it walks the path starting from destination.GetRoot().
		/// </summary>
		private static ComplexDictionary<string, List<long>> GetPhraseDictionary(PhraseVO destination)
		{
			ComplexDictionary<string, List<long>> phrases = new ComplexDictionary<string, List<long>>(Initializer.ConnectionString, PhraseDictionaryName);

			phrases.ToRoot();
			// When the root holds exactly one key, that key becomes the working top level, so the
			// root name of every path is compared with it.
			if (phrases.Keys.Count == 1)
				phrases.Open(phrases.Keys.First());

			if (destination != null)
			{
				ComplexDictionary<string, List<long>> dictionary = OpenPhraseDictionary(destination.GetRoot(), phrases);
				return dictionary;
			}
			else
				return phrases;
		}

		private static ComplexDictionary<string, List<long>> GetPhraseDictionary()
		{
			return Phrases.GetPhraseDictionary(null);
		}

		/// <summary>
		/// Searches depth-first. The first id in this node or any descendant whose
		/// MetaDocumentEntity has IsNew false makes it return true at once, without calling Up.
		/// </summary>
		private static bool HasDocuments(ComplexDictionary<string, List<long>> tree)
		{
			if (tree.CurrentNodeValue.Count > 0)
			{
				foreach (long id in tree.CurrentNodeValue)
                {
                    MetaDocumentEntity document = new MetaDocumentEntity(id);
					if (!document.IsNew)
						return true;
				}
			}

			foreach (string key in tree.Keys)
			{
				tree.Open(key);
				if (HasDocuments(tree))
					return true;
				tree.Up();
			}
			
			return false;
		}

		/// <summary>
		/// Compares names without regard to case through ToLower, so existing key "Tax" rejects
		/// "TAX" with ITEM_ALREADY_EXISTS.
		/// </summary>
		private static void AssertDoesNotContain(ICollection<string> keys, string name)
		{
			List<string> lowered = new List<string>();
			foreach (string key in keys)
				lowered.Add(key.ToLower());
			
			if(lowered.Contains(name.ToLower()))
				throw new SollalorUserException(ErrorMessage.ITEM_ALREADY_EXISTS);
		}

		/// <summary>
		/// With a null destination the phrase goes to the top level with an empty id list, and its
		/// children are not added. Otherwise its Value is stored, and each child is added
		/// recursively under a path that points to the phrase just created, so a nested subtree is
		/// rebuilt one level at a time.
		/// </summary>
		public static void AddPhrase(PhraseVO destination, PhraseVO phrase)
		{
			ComplexDictionary<string, List<long>> phraseDictionary = GetPhraseDictionary(destination);
			if (destination == null)
			{
				AssertDoesNotContain(phraseDictionary.Keys, phrase.Name);
				phraseDictionary.Add(phrase.Name, new List<long>());
			}
			else
			{
				AssertDoesNotContain(phraseDictionary.Keys, phrase.Name);
				phraseDictionary.Add(phrase.Name, phrase.Value);
				foreach (PhraseVO child in phrase.Children)
				{
					// The path object carries only the new phrase's name and destination as its
					// parent, which is enough to address the node just added.
					PhraseVO newParent = new PhraseVO()
					{
						Name = phrase.Name,
						Parent = destination
					};
					Phrases.AddPhrase(newParent, child);
				}
			}

			// Parent is set after the subtree exists, then the phrase's EventerList is registered
			// as a role group.
			phrase.Parent = destination;
			Reporter.SetResource(phrase, phrase.EventerList, Reporter.GroupType.Role);
		}

		/// <summary>
		/// Renames the node at destination and, if newPhraseParent is given, moves it there. Moving
		/// a phrase below its own subtree is rejected. The duplicate check runs against the target
		/// parent's keys, and it is skipped only when the parent stays the same and the name
		/// changes just in case: renaming "tax" to "Tax" in place passes.
		/// </summary>
		public static void EditPhrase(PhraseVO destination, string newPhraseName, PhraseVO newPhraseParent)
		{
			ComplexDictionary<string, List<long>> phraseDictionary = GetPhraseDictionary(destination);
			if (newPhraseParent != null && destination.IsParentOf(newPhraseParent))
				throw new SollalorUserException(ErrorMessage.ITEM_ALREADY_EXISTS);

			ComplexDictionary<string, List<long>> parentDictionary;
			if (newPhraseParent == null)
				parentDictionary = GetPhraseDictionary(destination.Parent);
			else
				parentDictionary = GetPhraseDictionary(newPhraseParent);

			List<string> keys = parentDictionary.Keys.ToList().Copy();
			if (phraseDictionary.CurrentNodeKey.ToLower() != newPhraseName.ToLower() || newPhraseParent != null)
				AssertDoesNotContain(keys, newPhraseName);

			// The clone keeps the old name, so Reporter.RenameResource receives both the old and
			// the renamed phrase.
			ObjectVO oldPhrase = destination.Clone();

			phraseDictionary.Rename(newPhraseName);
			destination.Name = newPhraseName;
			Reporter.RenameResource(oldPhrase, destination);
			Reporter.SetResource(destination, destination.EventerList, Reporter.GroupType.Role);

			// The move runs after the rename, so MovePhrase finds the node under its new name.
			if (newPhraseParent != null)
				MovePhrase(destination, newPhraseParent);
		}

		/// <summary>
		/// With force the node is removed whatever ids it holds. Otherwise the removal goes ahead
		/// only when HasDocuments finds no stored document in the node or below it, else
		/// ITEM_IN_USE is thrown. Removal steps up to the parent and removes the key by name.
		/// </summary>
		public static void DeletePhrase(PhraseVO destination, Boolean force)
		{
			ComplexDictionary<string, List<long>> phraseDictionary = GetPhraseDictionary(destination);
			if (force == true)
			{
				phraseDictionary.Up();
				phraseDictionary.Remove(destination.Name);
				Reporter.RemoveResource(destination);
			}
			else
			{
				// A second dictionary opened at the same node is handed to HasDocuments, which
				// moves its cursor, while phraseDictionary stays at destination for the Up and
				// Remove.
				ComplexDictionary<string, List<long>> dictionary = GetPhraseDictionary(destination);

				if (Phrases.HasDocuments(dictionary) == false)
				{
					phraseDictionary.Up();
					phraseDictionary.Remove(destination.Name);
					Reporter.RemoveResource(destination);
				}
				else
					throw new SollalorUserException(ErrorMessage.ITEM_IN_USE);	
			}
		}

		/// <summary>
		/// Requires AllowChange on the document, then appends it, since Int32.MaxValue is never
		/// less than the list length.
		/// </summary>
		public static void AssignDocumentToPhrases(PhraseVO destination, MetaDocumentVO document)
		{
			if (DocumentProxy.HasAccess(document, AccessType.AllowChange) == true)
			{
				Phrases.AssingDocumentToPhrases(destination, document, Int32.MaxValue);
			}
			else
				throw new SollalorUserException(ErrorMessage.ACCESS_DENIED);
		}

		/// <summary>
		/// Performs no access check of its own. An index at or beyond the list length appends;
		/// otherwise the id is inserted before that position. Example: ids [7,9] with index 1 gives
		/// [7,id,9]. The list is then written back to the node.
		/// </summary>
		public static void AssingDocumentToPhrases(PhraseVO destination, MetaDocumentVO document, Int32 index)
		{
			ComplexDictionary<string, List<long>> phraseDictionary = GetPhraseDictionary(destination);

			List<long> ids = phraseDictionary.CurrentNodeValue;
			if (index >= ids.Count)
				ids.Add(document.ID);
			else
				ids.Insert(index, document.ID);

			phraseDictionary.CurrentNodeValue = ids;
			Reporter.DocumentChanged(document);
		}

		/// <summary>
		/// Rebuilds the list so the ids named in order take the slots they held before, in the
		/// given sequence, while every other id keeps its place between them. Example: old
		/// [1,2,3,4,5], order [4,2] gives marks [[1],[3]] and result [1,4,3,2,5]. Ids after the last
		/// ordered one are appended at the end.
		/// </summary>
		public static List<long> GetNewOrder(List<long> oldOrder, List<long> order)
		{
			// While old is scanned, each id found in order closes the run of other ids gathered
			// since the previous one as one mark. The ids left after the last match stay in
			// sublist.
			List<long> old = oldOrder;
			List<List<long>> marks = new List<List<long>>();
			List<long> sublist = new List<long>();
			List<long> result = new List<long>();
			for (Int32 i = 0; i < old.Count; i++)
			{
				if (order.Contains(old[i]))
				{
					marks.Add(sublist);
					sublist = new List<long>();
				}
				else
				{
					sublist.Add(old[i]);
				}
			}
			// Puts each mark back, then the ordered id for that slot, so the untouched ids keep
			// their relative positions.
			for (Int32 i = 0; i < order.Count; i++)
			{
				result.AddRange(marks[i]);
				result.Add(order[i]);
			}
			result.AddRange(sublist);
			return result;

		}

		/// <summary>
		/// Writes the reordered list straight back to the node. No Reporter call is made here.
		/// </summary>
		public static void SetDocumentOrder(PhraseVO destination, List<long> order)
		{
			ComplexDictionary<string, List<long>> phraseDictionary = GetPhraseDictionary(destination);
			phraseDictionary.CurrentNodeValue = Phrases.GetNewOrder(phraseDictionary.CurrentNodeValue, order);
		}

		/// <summary>
		/// Drops every occurrence of the document's id from this node and all descendants. A node
		/// with a null value is not rewritten, but its children are still visited.
		/// </summary>
		private static void UnassignDocumentFromPhrases(MetaDocumentVO document, ComplexDictionary<string, List<long>> node)
		{
			List<long> ids = new List<long>();
			if (node.CurrentNodeValue != null)
			{
				foreach (long id in node.CurrentNodeValue)
				{
					if (document.ID != id)
					{
						ids.Add(id);
					}
				}
				node.CurrentNodeValue = ids;
			}

			foreach (string key in node.Keys)
			{
				node.Open(key);
				UnassignDocumentFromPhrases(document, node);
				node.Up();
			}
		}

        public static void UnassignDocumentFromPhrases(MetaDocumentVO document)
		{
			// A single access check covers the walk over the whole tree.
			if (DocumentProxy.HasAccess(document, AccessType.AllowChange) == true)
			{
				// Start at the root
				ComplexDictionary<string, List<long>> phraseDictionary = GetPhraseDictionary();
				UnassignDocumentFromPhrases(document, phraseDictionary);
				Reporter.DocumentChanged(document);
			}
			else
				throw new SollalorUserException(ErrorMessage.ACCESS_DENIED);
		}

		public static void MovePhrase(PhraseVO source, PhraseVO destination)
		{
			// The subtree is read with NOT_YET_EFFECTIVE, date now and empty categories shown, so
			// nothing is filtered away. It is then deleted and added again under destination, and
			// nothing happens if destination is a parent of source. A name already used under
			// destination stops the move before anything is deleted.
			PhraseVO savedChildren = Phrases.GetPhrase(source, EffectStatus.NOT_YET_EFFECTIVE, new DateVO(DateTime.Now));
				
			if (destination.IsParentOf(source) == false)
			{
				// When destination is already source's parent, the check is skipped, because
				// source's own name is already among those keys.
				if (!destination.Equals(source.Parent)) AssertDoesNotContain(GetPhraseDictionary(destination).Keys, source.Name);
				Phrases.DeletePhrase(source, true);
				Phrases.AddPhrase(destination, savedChildren);
			}
		}

		/// <summary>
		/// Reads the full subtree the same way MovePhrase does and adds it under destination.
		/// Copying into the phrase's own parent fails in AddPhrase with ITEM_ALREADY_EXISTS, since
		/// the name is already taken there.
		/// </summary>
		public static void CopyPhrase(PhraseVO source, PhraseVO destination)
		{
			PhraseVO savedChildren = Phrases.GetPhrase(source, EffectStatus.NOT_YET_EFFECTIVE, new DateVO(DateTime.Now));
			Phrases.AddPhrase(destination, savedChildren);
		}

		/// <summary>
		/// Reuses one filter and changes only EffectStatuses, storing one public count per status.
		/// A cache miss therefore costs five proxy calls, and the filter is left set to STORED.
		/// </summary>
		private static void SetIsPhraseFilledWithOpenAccessDocument(PhraseVO result, FilterCarrierVO filterCarrier)
		{
			filterCarrier.EffectStatuses = new List<EffectStatus> { EffectStatus.NOT_YET_EFFECTIVE };
			IsPhraseFilledWithOpenAccessDocument[filterCarrier.EffectStatuses.First()][result.ToString()] = Phrases.DocumentProxy.GetMetaDocumentsPublic(filterCarrier).Count;

			filterCarrier.EffectStatuses = new List<EffectStatus> { EffectStatus.EFFECTIVE };
			IsPhraseFilledWithOpenAccessDocument[filterCarrier.EffectStatuses.First()][result.ToString()] = Phrases.DocumentProxy.GetMetaDocumentsPublic(filterCarrier).Count;
			
			filterCarrier.EffectStatuses = new List<EffectStatus> { EffectStatus.EXPIRED };
			IsPhraseFilledWithOpenAccessDocument[filterCarrier.EffectStatuses.First()][result.ToString()] = Phrases.DocumentProxy.GetMetaDocumentsPublic(filterCarrier).Count;

			filterCarrier.EffectStatuses = new List<EffectStatus> { EffectStatus.WITHDRAWN };
			IsPhraseFilledWithOpenAccessDocument[filterCarrier.EffectStatuses.First()][result.ToString()] = Phrases.DocumentProxy.GetMetaDocumentsPublic(filterCarrier).Count;

			filterCarrier.EffectStatuses = new List<EffectStatus> { EffectStatus.STORED };
			IsPhraseFilledWithOpenAccessDocument[filterCarrier.EffectStatuses.First()][result.ToString()] = Phrases.DocumentProxy.GetMetaDocumentsPublic(filterCarrier).Count;
		}

		/// <summary>
		/// Builds one node of the result, fills the count cache for it, then either loads its
		/// documents or decides whether it has any. It recurses into children within the depth
		/// limit, attaches reporting data, and returns null to drop a node with nothing to show.
		/// </summary>
		private static PhraseVO GetPhrase(PhraseVO parent, EffectStatus status, DateVO date, ComplexDictionary<string, List<long>> node, Boolean withDocuments, Boolean showEmptyPhrases, int depth, int currentDepth)
		{
			SemiProfiler.Start("Start");

            Boolean hasDocuments = false;

			PhraseVO result = new PhraseVO();
			// A node without a key, such as the dictionary root, is named "?".
			result.Name = (node.CurrentNodeKey == null) ? "?" : node.CurrentNodeKey;
			result.Value = node.CurrentNodeValue;
			result.Parent = parent;
			result.Children = new List<PhraseVO>();
			result.Documents = new List<MetaDocumentVO>();

			SemiProfiler.End("Start");

			SemiProfiler.Start("Initialize Cache");

            // The status lookups below expect one of these five keys.
            if (IsPhraseFilledWithOpenAccessDocument == null)
            {
                IsPhraseFilledWithOpenAccessDocument = new Dictionary<EffectStatus, Dictionary<string, int>>();
                IsPhraseFilledWithOpenAccessDocument[EffectStatus.NOT_YET_EFFECTIVE] = new Dictionary<string, int>();
                IsPhraseFilledWithOpenAccessDocument[EffectStatus.EFFECTIVE] = new Dictionary<string, int>();
                IsPhraseFilledWithOpenAccessDocument[EffectStatus.EXPIRED] = new Dictionary<string, int>();
                IsPhraseFilledWithOpenAccessDocument[EffectStatus.WITHDRAWN] = new Dictionary<string, int>();
                IsPhraseFilledWithOpenAccessDocument[EffectStatus.STORED] = new Dictionary<string, int>();
            }

			FilterCarrierVO filterCarrier;
            // A cached count of zero is treated as unknown and refetched. The cache is static,
            // keyed by result.ToString(), and cleared at the start of each tree query.
            if (!IsPhraseFilledWithOpenAccessDocument[status].ContainsKey(result.ToString()) || IsPhraseFilledWithOpenAccessDocument[status][result.ToString()] == 0)			
			{
				if (node.CurrentNodeValue.Count > 0) 
				{
					filterCarrier = new FilterCarrierVO()
					{
						Identifiers = node.CurrentNodeValue,
						CurrentDate = date
					};
					SetIsPhraseFilledWithOpenAccessDocument(result, filterCarrier);
				}
				else
				{
                    // A node without ids records zero for every status, so later checks on it make
                    // no proxy call.
                    IsPhraseFilledWithOpenAccessDocument[EffectStatus.NOT_YET_EFFECTIVE][result.ToString()] = 0;
                    IsPhraseFilledWithOpenAccessDocument[EffectStatus.EFFECTIVE][result.ToString()] = 0;
                    IsPhraseFilledWithOpenAccessDocument[EffectStatus.EXPIRED][result.ToString()] = 0;
                    IsPhraseFilledWithOpenAccessDocument[EffectStatus.WITHDRAWN][result.ToString()] = 0;
                    IsPhraseFilledWithOpenAccessDocument[EffectStatus.STORED][result.ToString()] = 0;
                }
			}

			SemiProfiler.End("Initialize Cache");

			SemiProfiler.Start("With Documents or documenst exist");
            
			// Documents are added in the node's id order, not the order the proxy returns them.
			// Example: ids [5,3] with proxy result [3,5] gives Documents [5,3].
			if (node.CurrentNodeValue.Count > 0) 
			{
				if (withDocuments == true)
				{
					filterCarrier = new FilterCarrierVO()
					{
						Identifiers = node.CurrentNodeValue,
						CurrentDate = date,
						EffectStatuses = new List<EffectStatus> { status }
					};
					ICollection<MetaDocumentVO> documents = Phrases.DocumentProxy.GetMetaDocuments(filterCarrier);
					List<long> idPairs = node.CurrentNodeValue;
					if (documents != null)
					{
						for (Int32 i = 0; i < idPairs.Count; i++)
						{
							foreach (MetaDocumentVO document in documents)
							{
								if (idPairs[i] == document.ID)
								{
									result.Documents.Add(document);
								}
							}
						}
					}
				}
				else
				{
					// A positive cached count for the requested status is enough to keep the node.
					if (IsPhraseFilledWithOpenAccessDocument[status][result.ToString()] > 0)
					{
						hasDocuments = true;
					}
					else
					{
						// When the NOT_YET_EFFECTIVE count equals the number of ids and this
						// status counted zero, the node is taken as empty without another query.
						// Example: 3 ids, NOT_YET_EFFECTIVE count 3 and status count 0 give false.
						// Otherwise MetaDocumentsExist decides.
						if (node.CurrentNodeValue.Count == IsPhraseFilledWithOpenAccessDocument[EffectStatus.NOT_YET_EFFECTIVE][result.ToString()])
						{
							hasDocuments = false;
						}
						else
						{
							filterCarrier = new FilterCarrierVO()
							{
								Identifiers = node.CurrentNodeValue,
								CurrentDate = date,
								EffectStatuses = new List<EffectStatus> { status }
							};

							hasDocuments = Phrases.DocumentProxy.MetaDocumentsExist(filterCarrier);
						}
					}
				}
			}

			SemiProfiler.End("With Documents or documenst exist");

			SemiProfiler.Start("Depth");

			// A depth of 0 means no limit. With depth 1 the start node (level 0) lists its
			// children, but they do not list theirs.
			if (depth == 0 || currentDepth < depth)
			{
				foreach (string key in node.Keys)
				{
					SemiProfiler.Start("Depth1");
					node.Open(key);
					SemiProfiler.End("Depth1");
					PhraseVO child = GetPhrase(result, status, date, node, withDocuments, showEmptyPhrases, depth, currentDepth + 1);
					if (child != null)
						result.Children.Add(child);
					SemiProfiler.Start("Depth2");
					node.Up();
					SemiProfiler.End("Depth2");
				}
			}

			SemiProfiler.End("Depth");

			SemiProfiler.Start("Reporting");

			if (Reporter.HasRolesFor(result) == true)
				result.EventerList = Reporter.GetRolesFor(result);

			if (Reporter.HasReportingForCurrentUser(result) == true)
				result.UserEventer = Reporter.GetReportingForCurrentUser(result);
			else
				result.UserEventer = new AccessVO();

			SemiProfiler.End("Reporting");

			// A node is kept if it has kept children, loaded documents or hasDocuments. An empty
			// node is also kept when status is NOT_YET_EFFECTIVE and showEmptyPhrases is set.
			if (result.Children.Count != 0 || result.Documents.Count != 0 || hasDocuments || (status == EffectStatus.NOT_YET_EFFECTIVE && showEmptyPhrases == true))
				return result;
			else
				return null;
		}
        
        /// <summary>
        /// Synchronized serializes calls to this entry point. The static count cache is reset here
        /// and is read and written only inside this call chain.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static PhraseVO GetPhrase(PhraseVO destination, EffectStatus status, DateVO date, Boolean withDocuments, Boolean showEmptyPhrases, int depth)
		{
			IsPhraseFilledWithOpenAccessDocument = null;
			ComplexDictionary<string, List<long>> dictionary = GetPhraseDictionary(destination);
			// The result takes destination's parent, so the returned node sits where destination
			// does in the tree.
			PhraseVO parent = null;
			if (destination != null)
				parent = destination.Parent;
            PhraseVO result = GetPhrase(parent, status, date, dictionary, withDocuments, showEmptyPhrases, depth, 0);

			if (result != null)
				result.Sort();

			return result;
		}

		/// <summary>
		/// Shorter forms default depth to 0, meaning no limit, and the shortest ones also set
		/// showEmptyPhrases and withDocuments to true.
		/// </summary>
		public static PhraseVO GetPhrase(PhraseVO destination, EffectStatus status, DateVO date, Boolean withDocuments, Boolean showEmptyPhrases)
		{
            return GetPhrase(destination, status, date, withDocuments, showEmptyPhrases, 0);
        }

		public static PhraseVO GetPhrase(PhraseVO destination, EffectStatus status, DateVO date, Boolean withDocuments)
		{
            return GetPhrase(destination, status, date, withDocuments, true, 0);
        }

		public static PhraseVO GetPhrase(PhraseVO destination, EffectStatus status, DateVO date)
		{
            return GetPhrase(destination, status, date, true, true, 0);
        }

        /// <summary>
        /// A non-empty filter.Identifiers limits each node's fetch to ids found both in the filter
        /// and in the node; an empty list means all of the node's ids are used. Example: filter
        /// [1,2] and node [2,3] fetch [2]. The proxy is not called when nothing remains, and the
        /// caller's ids are restored before the children are visited.
        /// </summary>
        private static PhraseVO GetPhrase(FilterCarrierVO filter, PhraseVO parent, ComplexDictionary<string, List<long>> node)
		{
			PhraseVO result = new PhraseVO();
			result.Name = node.CurrentNodeKey;
			result.Value = node.CurrentNodeValue;
			result.Parent = parent;
			result.Children = new List<PhraseVO>();
			result.Documents = new List<MetaDocumentVO>();

			List<long> oryginal = filter.Identifiers;
            if (oryginal.Count > 0)
            {
                filter.Identifiers = oryginal.Intersect(node.CurrentNodeValue).ToList();
            }
            else
            {
                filter.Identifiers = node.CurrentNodeValue;
            }

			SemiProfiler.Start("Pobieranie dokumentow");
            List<MetaDocumentVO> documents = (filter.Identifiers.Count == 0) ? new List<MetaDocumentVO>() : new List<MetaDocumentVO>(Phrases.DocumentProxy.GetMetaDocuments(filter));
			SemiProfiler.End("Pobieranie dokumentow");

			filter.Identifiers = oryginal;
			List<long> idPairs = node.CurrentNodeValue;
			if (documents != null)
			{
                for (Int32 i = 0; i < idPairs.Count; i++)
				{
					foreach (MetaDocumentVO document in documents)
					{
                        if (idPairs[i] == document.ID)
						{
							result.Documents.Add(document);
						}
					}
				}
			}

			foreach (string key in node.Keys)
			{
				node.Open(key);
				PhraseVO child = GetPhrase(filter, result, node);
				if (child != null)
					result.Children.Add(child);
				node.Up();
			}

			// Only nodes with documents, or with children that were kept, stay in the result.
			if (result.Children.Count != 0 ||  result.Documents.Count != 0)
				return result;
			else
				return null;
		}

		public static PhraseVO GetPhrase(FilterCarrierVO filter)
		{
			// The Identifiers and Phrases assignments below go to the clone rather than to the
			// caller's object.
			filter = (FilterCarrierVO)filter.Clone();
			if (filter.Identifiers == null)
				filter.Identifiers = new List<long>();

			PhraseVO someSelectedPhrase = null;
			PhraseVO root = null;
			// Only the first selected phrase sets the start node, and its parent becomes the
			// parent of the result.
			if (filter.Phrases != null && filter.Phrases.Count > 0)
			{
				someSelectedPhrase = filter.Phrases.First();
				root = someSelectedPhrase.Parent;
			}

			ComplexDictionary<string, List<long>> dictionary = GetPhraseDictionary(someSelectedPhrase);
			filter.Phrases = null;
			PhraseVO result = GetPhrase(filter, root, dictionary);
			if (result != null)
				result.Sort();

			return result;
		}

		/// <summary>
		/// Collects ids depth-first, a parent before its children, and keeps any duplicates.
		/// </summary>
		private static List<long> GetDocumentIDsInPhrase(EffectStatus status, DateVO date, ComplexDictionary<string, List<long>> node)
		{
			List<long> result = new List<long>();
			result.AddRange(node.CurrentNodeValue);
			foreach (string key in node.Keys)
			{
				node.Open(key);
				result.AddRange(GetDocumentIDsInPhrase(status, date, node));
				node.Up();
			}

			return result;
		}

		public static List<long> GetDocumentIDsInPhrase(PhraseVO destination)
		{
			ComplexDictionary<string, List<long>> dictionary = GetPhraseDictionary(destination);
			List<long> result = GetDocumentIDsInPhrase(EffectStatus.NOT_YET_EFFECTIVE, new DateVO(DateTime.Now), dictionary);
			return result;
		}

		/// <summary>
		/// Returns the whole tree without pruning. Selected marks each node whose ids contain the
		/// document's, and a null document leaves all nodes unselected.
		/// </summary>
		private static PhraseVO GetPhrase(MetaDocumentVO document, PhraseVO parent, ComplexDictionary<string, List<long>> node)
		{
			PhraseVO result = new PhraseVO();
			result.Name = node.CurrentNodeKey;
			result.Value = node.CurrentNodeValue;
			result.Parent = parent;
			result.Children = new List<PhraseVO>();
			result.Selected = (document != null && node.CurrentNodeValue.Contains(document.ID));
			
			foreach (string key in node.Keys)
			{
				node.Open(key);
				result.Children.Add(GetPhrase(document, result, node));
				node.Up();
			}

			if (Reporter.HasRolesFor(result) == true)
				result.EventerList = Reporter.GetRolesFor(result);

			return result;
		}

		public static PhraseVO GetPhrase(MetaDocumentVO document)
		{
			ComplexDictionary<string, List<long>> dictionary = GetPhraseDictionary();
			PhraseVO result = GetPhrase(document, null, dictionary);
			if (result != null)
				result.Sort();

			return result;
		}

		/// <summary>
		/// Calls Clear on the dictionary as GetPhraseDictionary leaves it, which is inside the
		/// single top key when the root holds exactly one.
		/// </summary>
		public static void Clean()
		{
			Logger.Debug("START > Phrases.Clean()");
			ComplexDictionary<string, List<long>> dictionary = GetPhraseDictionary();
			dictionary.Clear();
		}
	}
}
