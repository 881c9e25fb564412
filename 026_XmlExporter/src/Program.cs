/*
 * Dumps a SQL database, loaded through typed table adapters into a dataset, as indented XML-like
 * text, or, with -p, prints only a tree of phrase paths recovered from the Item table. Main parses
 * the switches, which set two static fields, and then runs one of the two exports. Both exports
 * send every line through AppendToResult, which writes to the console and, when an output path was
 * given, appends the same line to that file. The tag helpers share a static depth counter, so each
 * WriteStartTag has to be matched by exactly one WriteEndTag to keep later indentation right.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Linq;
using System.Collections.Generic;

using System.Diagnostics;
using System.Data;
using System.Data.SqlClient;
using XmlExporter.Properties;
using XmlExporter.Sollalor20DatasetTableAdapters;

namespace XmlExporter
{
  internal class Program
  {
    /// <summary>
    /// An empty path means output goes only to the console; set by the -f switch.
    /// </summary>
    private static string _outputFilePath = String.Empty;
    /// <summary>
    /// Set by -p; picks the phrase-tree export instead of the full database dump.
    /// </summary>
    private static bool _exportOnluPhrases = false;
    
    private static void Main(string[] args)
    {
      if(InterpretParams(args))
      {
        // Both branches run only when InterpretParams returned true, so -h prints help and then
        // falls through to the key-press wait with no export.
        if(_exportOnluPhrases)
          ExportPhrasesStructure();
        else
          ExportDatabase();
      }

      Console.Write("\n\n**********  Wciśnij dowolny klawisz  **********");
      Console.ReadKey();
    }

    /// <summary>
    /// Returns false only for -h; unknown switches are ignored, and -p and -f may come in any order
    /// because both only set fields read after parsing ends.
    /// </summary>
    private static bool InterpretParams(string[] args)
    {
      if(args != null && args.Length > 0)
      {
        for(int i=0; i<args.Length; i++)
        {
          string arg = args[i];
          // -h stops parsing at once, so switches after it are never read.
          if(arg == "-h")
          {
            Console.WriteLine("Aplikacja służy do zrzucenia bazy danych do pliku xml. Można ją uruchomić\nz następującymi parametrami:\n\n> -h : wykorzystanie tego przełącznika spowoduje wyświetlenie pomocy\n       oraz pominięcie wszystkich innych czynności,\n> -f : wykorzystanie tego przełącznika sprawi, że wynik eksportu zostanie\n       zapisany w pliku wyjściowym. używając tego przełącznika należy pamiętać\n       o podaniu ścieżki BEZWZGLĘDNEJ do pliku wynikowego np.:\n       >XmlExporter.exe -f \"C:\\GARRIZA\\database.xml\"\n> -p : wykorzystanie tego przełącznika spowoduje eksport do pliku tylko\n       struktury haseł, razem z tym przełącznikiem można używać przełącznika\n       -f np.:\n       >XmlExporter.exe -p -f \"C:\\GARRIZA\\database.xml\"");
            return false;
          }
          else if(arg == "-p")
          {
            _exportOnluPhrases = true;
          }
          else if(arg == "-f" && i + 1 <= args.Length-1)
          {
            // The token after -f is taken as the path and skipped by the extra increment; a
            // trailing -f with nothing after it is ignored by the bounds check.
            _outputFilePath = args[i + 1];
            i++;
          }
        }
      }

      return true;
    }

    #region Helpers
    /// <summary>
    /// Current nesting depth, raised by WriteStartTag before it indents and lowered by WriteEndTag
    /// after it writes, so depth 1 is the outermost element.
    /// </summary>
    private static int _indentationCount = 0;
    private static void WriteIndentation()
    {
      // Each level is four spaces, and the width stops growing past depth 5; for example a column
      // element at depth 3 gets 12 spaces.
      switch(_indentationCount)
      {
        case  0 : break;
        case  1 : AppendToResult("    "); break;
        case  2 : AppendToResult("        "); break;
        case  3 : AppendToResult("            "); break;
        case  4 : AppendToResult("                "); break;
        default : AppendToResult("                    "); break;
      }
    }

    /// <summary>
    /// The newline flag adds an extra line break on top of the one AppendToResult always writes,
    /// which leaves a blank line after the tag.
    /// </summary>
    private static void WriteStartTag(string tagName, bool addNewLine)
    {
      _indentationCount++;
      WriteIndentation();
      AppendToResult("<" + tagName + ">" + (addNewLine ? Environment.NewLine : ""));
    }

    private static void AppendToResult(string stringToAppend)
    {
      Console.WriteLine(stringToAppend);
      if(!string.IsNullOrEmpty(_outputFilePath))
      {
        // The file is opened in append mode for every call, so content already in it from earlier
        // runs is kept and the new output follows it.
        using(StreamWriter sw = new StreamWriter(_outputFilePath, true))
        {
          sw.WriteLine(stringToAppend);
        }
      }
    }

    /// <summary>
    /// Pass addIndentation false when the matching start tag's indentation already sits in front of
    /// the value, as for plain column values.
    /// </summary>
    private static void WriteEndTag(string tagName, bool addNewLine, bool addIndentation)
    {
      if(addIndentation)
        WriteIndentation();
      AppendToResult("</" + tagName + ">" + (addNewLine ? Environment.NewLine : ""));
      _indentationCount--;
    }

    private static void EndWriting()
    {
    }
    #endregion

    static void ExportDatabase()
    {
      try
      {
        Console.WriteLine("> Export bazy banych\n");

        // A fresh dataset whose tables are filled one by one; the order of these calls does not
        // change the output order, which follows the dataset's own table order.
        Sollalor20Dataset sollalor20Dataset = new Sollalor20Dataset();

        new AssignedDefinedFieldPrototypeTableAdapter().Fill(sollalor20Dataset.AssignedDefinedFieldPrototype);
        new DefinedFieldPrototypeTableAdapter().Fill(sollalor20Dataset.DefinedFieldPrototype);
        new DictionaryTableAdapter().Fill(sollalor20Dataset.Dictionary);
        new FileRequestTableAdapter().Fill(sollalor20Dataset.FileRequest);
        new FileTableAdapter().Fill(sollalor20Dataset.File);
        new ItemTableAdapter().Fill(sollalor20Dataset.Item);
        new MetaDataInMetaDocumentTableAdapter().Fill(sollalor20Dataset.MetaDataInMetaDocument);
        new MetaDataItemTableAdapter().Fill(sollalor20Dataset.MetaDataItem);
        new MetaDataTableAdapter().Fill(sollalor20Dataset.MetaData);
        new MetaDocumentTableAdapter().Fill(sollalor20Dataset.MetaDocument);
        new RelationEdgePrototypeTableAdapter().Fill(sollalor20Dataset.RelationEdgePrototype);
        new RelationEdgeTableAdapter().Fill(sollalor20Dataset.RelationEdge);
        new RelationPrototypeTableAdapter().Fill(sollalor20Dataset.RelationPrototype);
        new ResourcesInRolesTableAdapter().Fill(sollalor20Dataset.ResourcesInRoles);
        new ResourcesInTasksTableAdapter().Fill(sollalor20Dataset.ResourcesInTasks);
        new ResourceTableAdapter().Fill(sollalor20Dataset.Resource);
        new RoleTableAdapter().Fill(sollalor20Dataset.Role);
        new SequentialTableAdapter().Fill(sollalor20Dataset.Sequential);
        new TablesTableAdapter().Fill(sollalor20Dataset._Tables);
        new TasksInRolesTableAdapter().Fill(sollalor20Dataset.TasksInRoles);
        new TaskTableAdapter().Fill(sollalor20Dataset.Task);
        new TestTableTableAdapter().Fill(sollalor20Dataset.TestTable);
        new TokenTableAdapter().Fill(sollalor20Dataset.Token);
        new UsersInRolesTableAdapter().Fill(sollalor20Dataset.UsersInRoles);
        new UserTableAdapter().Fill(sollalor20Dataset.User);

        BinaryFormatter bf = new BinaryFormatter();
        // Each table becomes a "<Name>List" element holding one element per row and, inside that,
        // one element per non-null column; null columns produce no element at all.
        foreach(DataTable table in sollalor20Dataset.Tables)
        {
          WriteStartTag(table.TableName + "List", true);

          foreach(DataRow row in table.Rows)
          {
            WriteStartTag(table.TableName, true);
          
            foreach(DataColumn column in table.Columns)
            {
              if(row[column] != DBNull.Value)
              {
                // Item's Key and Value columns hold BinaryFormatter data kept as text, so they are
                // turned back into objects and re-emitted as XmlSerializer output.
                if(table.TableName == "Item" && (column.ColumnName == "Value" || column.ColumnName == "Key"))
                {
                  WriteStartTag(column.ColumnName, true);

                  string tmp = row[column].ToString();
                  MemoryStream ms = new MemoryStream();
                  byte[] buffer = new byte[tmp.Length];
                  // Each char is cast to a byte, keeping only its low eight bits, to rebuild the
                  // serialized bytes.
                  for(int i = 0; i < tmp.Length; i++)
                    buffer[i] = (byte)tmp[i];
                  ms.Write(buffer, 0, buffer.Length);
                  ms.Seek(0, SeekOrigin.Begin);

                  object obj;
                  try
                  {
                    obj = bf.Deserialize(ms);
                  }
                  catch
                  {
                    // When the bytes do not deserialize, the start tag already written is closed
                    // so the element stays empty and the depth counter stays balanced.
                    WriteEndTag(column.ColumnName, true, true);
                    continue;
                  }

                  ms = new MemoryStream();
                  XmlSerializer xmlSerializer = new XmlSerializer(obj.GetType());
                  StringBuilder sb = new StringBuilder();
                  // The object is serialized to a new stream, read back whole and decoded as UTF-8
                  // text, so the XML declaration and root element come along with it.
                  xmlSerializer.Serialize(ms, obj);
                  ms.Seek(0, SeekOrigin.Begin);
                  byte[] buff = new byte[ms.Length];
                  ms.Read(buff, 0, (int)ms.Length);
                  sb.Append(Encoding.UTF8.GetString(buff));

                  AppendToResult(sb.ToString());

                  WriteEndTag(column.ColumnName, true, true);
                }
                else if(table.TableName == "File" && column.ColumnName == "Data")
                {
                  // File contents are not written to the XML; each blob goes to a separate file in
                  // the working directory named from the row's ID and Name joined by two
                  // underscores.
                  FileStream fileStream = new FileStream(row["ID"] + "__" + row["Name"], FileMode.Create);
                  fileStream.Write((byte[])row[column], 0, ((byte[])row[column]).Length);
                  fileStream.Close();
                }
                else
                {
                  WriteStartTag(column.ColumnName, false);
                  // Escaping turns characters such as < and & into entities; since AppendToResult
                  // ends every line, the tag, the value and the end tag each land on their own
                  // line.
                  AppendToResult(System.Security.SecurityElement.Escape(row[column].ToString()));
                  WriteEndTag(column.ColumnName, true, false);
                }
              }
            }
            
            WriteEndTag(table.TableName, true, true);
          }

          WriteEndTag(table.TableName + "List", true, true);
        }

        EndWriting();
        Console.WriteLine("Eksport bazy danych zakończył się powodzeniem.");
      }
      catch(Exception ex)
      {
        // Any failure stops the whole export, so output already written stays partial.
        Console.WriteLine("\nWystąpił problem podczas eksportu bazy danych do pliku xml:\n" + ex.Message + "\n" + ex.StackTrace);
      }
    }


    static void ExportPhrasesStructure()
    {
      try
      {
        Console.WriteLine("> Export struktury haseł\n");

        Sollalor20Dataset sollalor20Dataset = new Sollalor20Dataset();

        // Only Item is filled, so the loop below finds rows in that table alone.
        new ItemTableAdapter().Fill(sollalor20Dataset.Item);

        BinaryFormatter bf = new BinaryFormatter();
        // The root node is created from the first matching value and then receives every later
        // path.
        TmpPhrase phrase = null;
        foreach(DataTable table in sollalor20Dataset.Tables)
        {
          foreach(DataRow row in table.Rows)
          {
            foreach(DataColumn column in table.Columns)
            {
              if(row[column] != DBNull.Value)
              {
                if(table.TableName == "Item" && (column.ColumnName == "Value" || column.ColumnName == "Key"))
                {
                  try
                  {
                    string tmp = row[column].ToString();
                    MemoryStream ms = new MemoryStream();
                    byte[] buffer = new byte[tmp.Length];
                    for(int i = 0; i < tmp.Length; i++)
                      buffer[i] = (byte)tmp[i];
                    ms.Write(buffer, 0, buffer.Length);
                    ms.Seek(0, SeekOrigin.Begin);

                    object obj;
                    try
                    {
                      obj = bf.Deserialize(ms);
                    }
                    catch
                    {
                      // Values that do not deserialize are skipped and the scan moves to the next
                      // column.
                      continue;
                    }

                    string stringObj = Convert.ToString(obj);
                    // Only objects whose string form contains the phrase type name are used; the
                    // full type name is then removed so the rest is read as a backslash-separated
                    // path.
                    if(!String.IsNullOrEmpty(stringObj) && stringObj.Contains("ELDETEC.SOLLALOR.Service.VO.Phrase"))
                    {
                      stringObj = stringObj.Trim().Replace("ELDETEC.SOLLALOR.Service.VO.PhraseVO", "");
                      if(phrase == null)
                        phrase = new TmpPhrase(TmpPhrase.GetFirstPhrase(stringObj));
                      
                      // The first segment of every path is dropped before it is added, so all
                      // paths hang under the single root named from the first match, whatever
                      // their own first segment.
                      phrase.AddSubPhrase(TmpPhrase.GetAllWithoutFirstPhrase(stringObj));
                    }
                  }
                  catch(Exception ex)
                  {
                    Console.WriteLine("\nWystąpił problem podczas eksportu struktury haseł do pliku xml:\n" + ex.Message + "\n" + ex.StackTrace);
                    // An error inside the per-value block stops the export with nothing printed,
                    // since the tree is only written after the scan.
                    return;
                  }
                }
              }
            }
          }
        }

        if(phrase != null)
        {
          List<string> txt = phrase.Text();
          if(txt != null && txt.Count > 0)
          {
            for(int i = 0; i < txt.Count; i++)
              AppendToResult(txt[i]);
          }
        }
      }
      catch(Exception ex)
      {
        Console.WriteLine("\nWystąpił problem podczas eksportu struktury haseł do pliku xml:\n" + ex.Message + "\n" + ex.StackTrace);
      }
    }

    /// <summary>
    /// A tree node for one path segment; children stay sorted by name and no two siblings share a
    /// name.
    /// </summary>
    private class TmpPhrase
    {
      private readonly string _name;
      private List<TmpPhrase> _subPhrases;

      public string Name
      {
        get { return _name; }
      }

      public TmpPhrase(string name)
      {
        _name = name;
        _subPhrases = new List<TmpPhrase>();
      }


      /// <summary>
      /// Adds a path under this node. For example "A\B\C" added to an empty node makes child A
      /// holding B holding C; adding "A\D" next reuses A and gives it a second child D.
      /// </summary>
      public void AddSubPhrase(string phrasePath)
      {
        if(!String.IsNullOrEmpty(phrasePath))
        {
          string[] arr = phrasePath.Split('\\');
          if(arr.Length > 0)
          {
            bool daddIfElementNotExists = true;
            for(int i = 0; i < _subPhrases.Count; i++)
              if(_subPhrases[i].Name == arr[0])
              {
                daddIfElementNotExists = false;
                // Recursing with the remaining path; when that remainder is empty the call does
                // nothing, so an existing node is never duplicated.
                _subPhrases[i].AddSubPhrase(GetAllWithoutFirstPhrase(phrasePath));
                break;
              }

            if(daddIfElementNotExists)
            {
              if(!Contains(arr[0]))
              {
                TmpPhrase tmpPhrase = new TmpPhrase(arr[0]);
                if(arr.Length > 1)
                  tmpPhrase.AddSubPhrase(GetAllWithoutFirstPhrase(phrasePath));
                _subPhrases.Add(tmpPhrase);
              }
            }
          }

          // Re-sorted after every insert so lookups and Text see siblings in name order.
          _subPhrases = _subPhrases.OrderBy(o=>o.Name).ToList();
        }
      }

      public bool Contains(string phrase)
      {
        foreach(TmpPhrase t in _subPhrases)
          if(t.Name == phrase)
            return true;

        return false;
      }

      /// <summary>
      /// Returns this node's name followed by every descendant path, each prefixed with this name
      /// and a backslash; root R with child A holding B gives R, R\A, R\A\B.
      /// </summary>
      public List<string> Text()
      {
        _subPhrases = _subPhrases.OrderBy(o=>o.Name).ToList();
        List<string> result = new List<string>(new string[] { Name });
        for(int i = 0; i < _subPhrases.Count; i++)
        {
          TmpPhrase tp = _subPhrases[i];
          List<string> txt = tp.Text();
          for(int j = 0; j < txt.Count; j++)
          {
            result.Add(Name + "\\" + txt[j]);
          }
        }

        return result;
      }

      /// <summary>
      /// Returns the text before the first backslash, or the whole string when there is none; "A\B"
      /// gives "A".
      /// </summary>
      public static string GetFirstPhrase(string phrasePath)
      {
        if(!string.IsNullOrEmpty(phrasePath))
        {
          string[] phrases = phrasePath.Split('\\');
          
          if(phrases.Length > 0)
            return phrases[0];
          else
            return String.Empty;
        }
        
        return String.Empty;
      }

      /// <summary>
      /// Returns everything after the first backslash, rejoined with backslashes; "A\B\C" gives
      /// "B\C", and a single segment gives an empty string.
      /// </summary>
      public static string GetAllWithoutFirstPhrase(string phrasePath)
      {
        if(!String.IsNullOrEmpty(phrasePath))
        {
          string[] phrases = phrasePath.Split('\\');
          if(phrases.Length <= 1)
            return String.Empty;

          string result = String.Empty;
          for(int i = 1; i < phrases.Length; i++)
          {
            result += phrases[i];
            if(i <= phrases.Length - 2)
              result += "\\";
          }

          return result;
        }

        return String.Empty;
      }
    }
  }
}
