using System.Collections.Generic;
using System.Linq;

namespace ELDETEC.SOLLALOR.Service.Modules
{
  using ELDETEC.Savant.Collections.Dictionaries;
  using ELDETEC.SOLLALOR.Service.Initialization;
  using ELDETEC.SOLLALOR.Service.VO;
  using ELDETEC.SOLLALOR.Utils.Exceptions;
  using GARRIZA = ELDETEC.GARRIZA.VO.Enums;
  using WS = ELDETEC.SOLLALOR.Service.Initialization;
  using ELDETEC.SOLLALOR.Service.Proxy;

	///<summary>
	///Klasa slown, nowo wikakujaca system jest uzywana dla:
	///<list type="">
	///  <item>Publication Places</item>
	///  <item>Intelligent Text</item>
	///</list>
	///</summary>
  public static class Dictionaries
  {
    public const string IntelligentTextDictionaryName = "ELDETEC.SOLLALOR.Dictionaries";
    private static log4net.ILog _logger = null;
    private static log4net.ILog Logger
    {
      get
      {
        // The logger is created on first use and then reused. Two threads arriving together may
        // each create one, and the last to assign wins.
        if (_logger == null)
        {
          _logger = log4net.LogManager.GetLogger(typeof(Dictionaries));
        }
        return Dictionaries._logger;
      }
    }
    
    
    private static ComplexDictionary<string, List<WordVO>> GetIntelligentTextDictionary()
    {
		  // Each call builds a new dictionary over the configured connection and the fixed name
		  // IntelligentTextDictionaryName, so every public method below reads the stored lists
		  // afresh. Field lists and publication-place lists share this one dictionary.
		  ComplexDictionary<string, List<WordVO>> retValue = new ComplexDictionary<string, List<WordVO>>(Initializer.ConnectionString, IntelligentTextDictionaryName);
      return retValue;
    }

    #region PUBLIC STUFS

    #region General
    /// <summary>
    /// Removes all entries from all Dictionaies - USE SRICTLY FOR DEBUG ONLY!
    /// </summary>
    public static void Clean()
    {
      Logger.Debug("START > Dictionaries.Clean()");
      var iTDict = GetIntelligentTextDictionary();
      // This clears every key in the shared dictionary, so publication-place lists are removed
      // along with field lists.
      iTDict.Clear();
    }
    #endregion

    #region IntelligentText Stuff
    ///<summary>
    ///Return whole Intelligent Text dictionary.
    ///</summary>
    ///<returns>
    ///List of WordVOs objects - Intelligent Text dictionary or empty list if not found.
    ///</returns>
    public static List<WordVO> GetIntelligentTextList(string name)
    {
      var iTVOs = GetIntelligentTextDictionary();
      // An unknown name returns a new empty list that is not stored, so adding to the result does
      // not create a list.
      if (iTVOs.Keys.Contains(name))
      {
        return iTVOs[name];
      }
      else
      {
        return new List<WordVO>();
      }
    }

    ///<summary>
    ///Return whole Intelligent Text dictionary or empty list if not found.
    ///</summary>
    public static List<WordVO> GetIntelligentTextList(DefinedFieldPrototypeVO item)
    {
      var retValue = GetIntelligentTextList(item.Name);
      return retValue;
    }

    ///<summary>
    ///Clears whole Intelligent Text dictionary by specified item.
    ///</summary>
    public static void DeleteIntelligentTextList(string name)
    {
      var iTVOs = GetIntelligentTextDictionary();
      // An unknown name is left absent rather than created. A known name keeps its key with an
      // empty list.
      if (iTVOs.Keys.Contains(name))
      {
        iTVOs[name] = new List<WordVO>();
      }
    }


    public static void AddIntelligentText(DefinedFieldPrototypeVO item, WordVO text)
    {
      var iTVOs = GetIntelligentTextDictionary();
      // The list for a field is created on its first word, so adding never fails for a missing
      // key.
      if (!iTVOs.Keys.Contains(item.Name))
      {
        iTVOs.Add(item.Name, new List<WordVO>());
      }
      var list = iTVOs[item.Name];
      // Duplicates are detected by List.Contains, which uses WordVO equality and not
      // WordVO.Compare.
      if (list.Contains(text))
      {
        throw new SollalorUserException(ErrorMessage.DuplicatedElementFoundWithGivenKey);
      }
      list.Add(text);
      // Lists are kept sorted with WordVO.Compare after every change, and the sorted list is
      // written back through the indexer.
      list.Sort(WordVO.Compare);
      iTVOs[item.Name] = list;
    }

		///<summary>
		///This method edit Intelligent Text with given oldText to newText for given item (IntelligentText dictionary).
		///</summary>
		public static void EditIntelligentText(DefinedFieldPrototypeVO item, WordVO oldText, WordVO newText)
		{
			// the oldText should be multiple copied in a document:
			var filter = new FilterCarrierVO();
			filter.IntelligentTexts = new List<PairVO> { new PairVO(item.Name, oldText) };
			// Documents are found by the field name and old word pair and are rewritten and saved
			// before the dictionary itself changes.
			var documentToEdit = ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(filter);
			foreach (var document in documentToEdit)
			{
				// A single-value field takes the new word directly. A list field has each matching
				// entry replaced in place, so repeated copies of the old word are all replaced.
				if (item.Type == GARRIZA.DefinedFieldType.IntelligentText)
				{
					document.DocumentField(item.Name).Value = newText;
				}
				if (item.Type == GARRIZA.DefinedFieldType.IntelligentTextList)
				{
					var intTextList = (List<WordVO>) document.DocumentField(item.Name).Value;
					for (int i = 0; i < intTextList.Count; i++)
					{
						// The match needs both FullName and ShortName to be equal. The assertion
						// expects the two names to agree on every entry.
						System.Diagnostics.Debug.Assert((intTextList[i].FullName == oldText.FullName) == (intTextList[i].ShortName == oldText.ShortName));
						if (intTextList[i].FullName == oldText.FullName && intTextList[i].ShortName == oldText.ShortName)
						{
							intTextList[i] = newText;
						}
					}
				}
				Documents.SaveMetaDocumentByApp(document);
			}
			var iTVOs = GetIntelligentTextDictionary();
			// The indexer is read without a key check, so this relies on the dictionary's
			// behaviour for a field that has no list.
			var textList = iTVOs[item.Name];
			if (!textList.Contains(oldText))
			{
				throw new SollalorUserException(ErrorMessage.WordToDeleteNotExist);
			}
			textList.Remove(oldText);
			// The new word is added without a duplicate check. If it already exists, the list
			// holds it twice.
			textList.Add(newText);
			textList.Sort(WordVO.Compare);
			iTVOs[item.Name] = textList;
		}

    ///<summary>
    ///Deletes Intelligent Text lists for given element.
    ///</summary>
    public static void DeleteIntelligentText(DefinedFieldPrototypeVO item, WordVO text)
    {
      var filter = new FilterCarrierVO();
      filter.IntelligentTexts = new List<PairVO>{new PairVO(item.Name, text)};
			var documentToEdit = ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(filter);
      // A word still referenced by any document is refused before the dictionary is touched.
      if (documentToEdit.Count > 0)
      {
        throw new SollalorUserException(ErrorMessage.CanNotDeleteWordBecauseExistInDocuments);
      }
      var iTVOs = GetIntelligentTextDictionary();
      var textList = iTVOs[item.Name];
      if (!textList.Contains(text))
      {
        throw new SollalorUserException(ErrorMessage.WordToDeleteNotExist);
      }
      textList.Remove(text);
      textList.Sort(WordVO.Compare);
      iTVOs[item.Name] = textList;
    }

		///<summary>
		///Deletes Intelligent Text lists for given element without search in documents.
		///</summary>
		public static void DeleteIntelligentText(string fieldName, WordVO text)
		{
			var iTVOs = GetIntelligentTextDictionary();
			var textList = iTVOs[fieldName];
			if (!textList.Contains(text))
			{
				throw new SollalorUserException(ErrorMessage.WordToDeleteNotExist);
			}
			textList.Remove(text);
			textList.Sort(WordVO.Compare);
			iTVOs[fieldName] = textList;
		}

		#endregion
    #region PublicationPlaces - Version 1.05.09
    public static List<string> GetPublicationPlacesIntelligentTextListsNames()
    {
      var iTVOs = GetIntelligentTextDictionary();
      if (iTVOs is ComplexDictionary<string, List<WordVO>> && iTVOs.Count > 0)
      {
        List<string> includedNames = new List<string>();
        DefinedFieldPrototypeVO p = null;
        foreach (var element in iTVOs.Keys)
        {
          // A key with no defined-field prototype of the same name counts as a publication-place
          // list. Field lists are excluded this way.
          p = Prototypes.GetDefinedFieldPrototypeVO(element);
          if (p == null)
          {//This an dictionary because no prototype is specified under this order
            if(!includedNames.Contains(element))
            {
              includedNames.Add(element);
            }
          }
        }
        // Names are returned in default string order. An empty dictionary gives an empty list.
        includedNames.Sort();
        return includedNames;
      }
      return new List<string>(); ;
    }

    /// <summary>
    /// Creates an new Intelligent Text list for Publication Place
    /// </summary>
    /// <param name="dictionaryName">An name of Dictionary</param>
    public static void CreateInteligentTextListForPublicationPlace(string dictionaryName)
    {
      var iTVOs = GetIntelligentTextDictionary();
      // Duplicate list names are refused rather than merged.
      if (!iTVOs.Keys.Contains(dictionaryName))
      {
        iTVOs.Add(dictionaryName, new List<WordVO>());
      }
      else throw new SollalorUserException(ErrorMessage.DICTIONARY_ALREADY_EXISTS);
    }

    /// <summary>
    /// Deletes an Intelligent Text list for Publication Place
    /// </summary>
    /// <param name="dictionaryName">An name of Dictionary</param>
    public static void DeleteInteligentTextListForPublicationPlace(string dictionaryName)
    {
      if (!string.IsNullOrEmpty(dictionaryName))
      {
        var iTVOs = GetIntelligentTextDictionary();
        // Removal is attempted only when the dictionary has entries. With no entries it only logs
        // a warning and returns.
        if (iTVOs is ComplexDictionary<string, List<WordVO>> && iTVOs.Count > 0)
        {
          if (iTVOs.ContainsKey(dictionaryName))
          {
            // A list used by any publication-place prototype cannot be removed. Only a failed
            // removal of an unused list is logged.
            bool ppUsed = PublicationPlaces.IsPublicationPlacePrototypeDictionaryUsed(dictionaryName);
            if (!ppUsed)
            {
              if (!iTVOs.Remove(dictionaryName)) Logger.Warn("Try to remove dictionary ["+dictionaryName+"] ends witn FAILURE!");
              return;
            }
            else
            {// If used in any Prototype cannot remove
              throw new SollalorUserException(ErrorMessage.CanNotRemoveDictionaryBecauseIsUsedInPublicationPlace);
            }
          }
          else throw new SollalorUserException(ErrorMessage.DICTIONARY_DOES_NOT_EXISTS);
        }
        else Logger.Warn("Try to delete word when dictionary is NULL or EMPTY!");
      }
      else Logger.Warn("Params: dictionaryName or text are NULL or EMPTY!");
    }

    /// <summary>
    /// Retrieve Intelligent Text list for given Publication Place
    /// </summary>
    /// <param name="dictionaryName">and name of Dictionary</param>
    /// <returns>A list of PublicationPlace of words</returns>
    public static List<WordVO> GetPublicationPlaceIntelligentTextListElements(string dictionaryName)
    {
      if (!string.IsNullOrEmpty(dictionaryName))
      {
        var iTVOs = GetIntelligentTextDictionary();
        if (iTVOs is ComplexDictionary<string, List<WordVO>> && iTVOs.Count > 0)
        {
          // An exact key match is required. A missing or empty name gives an empty, unstored list.
          foreach (string key in iTVOs.Keys)
          {
            if (key == dictionaryName)
            {
              return iTVOs[key];
            }
          }
        }
        return new List<WordVO>();
      }
      Logger.Warn("Param: dictionaryName is NULL or EMPTY!");
      return new List<WordVO>();
    }

    /// <summary>
    /// Adds a new word to given. THIS IS AVAILABLE ONLY FOR PUBLICAION PLACE DICTIONARIES - i.e. WITH specified decimal ORDERS ! NOT INCLUDING FULL NUMERS!
    /// </summary>
    /// <param name="dictionaryName">Name of dictionary</param>
    /// <param name="text">Word to add</param>
    public static void AddIntelligentTextForPublicationPlace(string dictionaryName, WordVO text)
    {
      // A null or empty name, or a null word, returns silently without adding anything.
      if (!string.IsNullOrEmpty(dictionaryName) && text != null)
      {
        var iTVOs = GetIntelligentTextDictionary();
        if (!iTVOs.Keys.Contains(dictionaryName))
        {
          throw new SollalorUserException(ErrorMessage.DICTIONARY_DOES_NOT_EXISTS);
        }

        // REJECT operation if field with the same name as given dictionaryName is detected
        var defField = Prototypes.GetDefinedFieldPrototypeVO(dictionaryName);
        if(defField == null)
        {// This prototype is Dictionary Order
          var textList = iTVOs[dictionaryName];
          if (textList.Contains(text))
          {
            throw new SollalorUserException(ErrorMessage.DuplicatedElementFoundWithGivenKey);
          }
          textList.Add(text);
          textList.Sort(WordVO.Compare);
          iTVOs[dictionaryName] = textList;
        }
        else throw new SollalorUserException(ErrorMessage.IncorrectInputDictionaryForPublicationPlace);
      }
    }

    ///<summary>
    ///This method edit Intelligent Text dictionary for PublicationPlace list with given oldText to newText for given item (Publication Place - Intelligent Text dictionary).
    ///</summary>
    public static void EditIntelligentTextForPublicationPlace(string dictionaryName, WordVO oldText, WordVO newText)
    {
      if (!string.IsNullOrEmpty(dictionaryName) && oldText != null && newText != null)
      {
        var iTVOs = GetIntelligentTextDictionary();
        if (iTVOs is ComplexDictionary<string, List<WordVO>> && iTVOs.Count > 0)
        {
          if (iTVOs.ContainsKey(dictionaryName))
          {
            // A word used by a publication place is refused. An unused word is changed in place.
            bool ppWordUsed = PublicationPlaces.IsPublicationPlacePrototypeDictionaryWordUsed(dictionaryName, oldText);
            if (!ppWordUsed)
            {
              var words = iTVOs[dictionaryName];
              for (int i = 0; i < words.Count; i++)
              {
                var obj = words[i];
                // The match uses WordVO.CompareTo, and only the first match is replaced. The list
                // is not re-sorted, so the new word keeps the old word's position.
                if (oldText.CompareTo(obj) == 0)
                {
                  words[i] = newText;
                  iTVOs[dictionaryName] = words;
                  return;
                }
              }
              Logger.Warn("Given oldText not found in dictionary [" + dictionaryName + "]!");
            }
            else
            {// used in any publiocation Place
              throw new SollalorUserException(ErrorMessage.PublicationPlaceWordUsedCanNotBeDeleted);
            }
          }
          else Logger.Warn("Dictionary with given name not found!");
        } 
        else Logger.Warn("Main dictionary is NULL or EMPTY!");
      }
      else Logger.Warn("Params: dictionaryName or oldText or newText are NULL or EMPTY");
    }

    ///<summary>
    ///Deletes Intelligent Text lists for Publication Place for given element.
    ///</summary>
    public static void DeleteIntelligentTextForPublicationPlace(string dictionaryName, WordVO text)
    {
      if (!string.IsNullOrEmpty(dictionaryName) && text != null)
      {
        var iTVOs = GetIntelligentTextDictionary();
        if (iTVOs is ComplexDictionary<string, List<WordVO>> && iTVOs.Count > 0)
        {
          if (iTVOs.ContainsKey(dictionaryName))
          {
            // The usage check runs before the search, so a word that is in use is refused even if
            // it is not in the list.
            bool ppWordUsed = PublicationPlaces.IsPublicationPlacePrototypeDictionaryWordUsed(dictionaryName, text);
            if (!ppWordUsed)
            {
              var words = iTVOs[dictionaryName];
              for (int i = 0; i < words.Count; i++)
              {
                var obj = words[i];
                if (text.CompareTo(obj) == 0)
                {
                  // Only the first entry that compares equal is removed. Sort order is kept
                  // because removal does not reorder the list.
                  words.RemoveAt(i);
                  iTVOs[dictionaryName] = words;
                  return;
                }
              }
              Logger.Warn("dictionary element not found!");
            }
            else
            {// used in any publiocation Place
              throw new SollalorUserException(ErrorMessage.PublicationPlaceWordUsedCanNotBeDeleted);
            }
          }
          else Logger.Warn("Dictionary with given name not found!");
        }
        else Logger.Warn("Try to delete word when dictionary is NULL or EMPTY!"); 
      }
      else Logger.Warn("Params: dictionaryName or text are NULL or EMPTY!");
    }
    #endregion
    #endregion
  }
}
