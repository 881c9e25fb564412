/*
 * Saves a key/value tree to an XML file and loads it back, converting keys and values to strings
 * with ToString and back with Convert.ChangeType. ToFile picks the writer by FileType. ToXML
 * writes a root Dictionary element carrying Name, IsReadOnly and Description, then fills it with
 * nested Item elements. FromFile reads those attributes and walks the items. Both directions call
 * Open with an item's key before handling its children and Up afterwards, keeping the pair
 * balanced.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using ELDETEC.Savant.Collections.Interfaces;

namespace ELDETEC.Savant.Collections.Dictionaries
{
	[Serializable]
	public class SimpleDictionary<TKey, TValue>
		:
		CachedDictionary <TKey, TValue>
		where TKey : IConvertible, IComparable
		where TValue : IConvertible
	{
		/// <summary>
		/// Stores the node's first CDATA text under its Key attribute at the current level, then
		/// opens that key so non-CDATA children load as nested items.
		/// </summary>
		private void ReadNode(XmlNode node)
		{
			foreach (XmlNode n in node.ChildNodes)
			{
				if (n.NodeType == XmlNodeType.CDATA)
				{
					this[Decode<TKey>(node.Attributes["Key"].Value)] = Decode<TValue>(n.Value);
					// Only the first CDATA section counts as the value.
					break;
				}
			}

			Open(Decode<TKey>(node.Attributes["Key"].Value));

			foreach (XmlNode n in node.ChildNodes)
			{
				if (n.NodeType != XmlNodeType.CDATA)
				{
					ReadNode(n);
				}
			}

			Up();
		}

		private void WriteNode(XmlDocument xmlDocument, XmlNode root)
		{
			// Takes only the entries at the current level; deeper entries are reached through Open
			// and recursion.
			System.Collections.Generic.Dictionary<TKey, TValue> temp = ToDictionary();

			foreach(KeyValuePair<TKey, TValue> kvp in temp)
			{
				XmlElement xmlElement = xmlDocument.CreateElement("Item");
				xmlElement.SetAttribute("Key", Encode(kvp.Key));
				xmlElement.AppendChild(xmlDocument.CreateCDataSection(Encode(kvp.Value)));
				Open(kvp.Key);
				WriteNode(xmlDocument, xmlElement);
				Up();
				root.AppendChild(xmlElement);
			}
		}

		private void ToXML(string path)
		{
			XmlDocument doc = new XmlDocument();

			if (File.Exists(path))
			{
				File.Delete(path);
			}

			XmlTextWriter xmlWriter = new XmlTextWriter(path, System.Text.Encoding.Unicode);
			xmlWriter.Formatting = System.Xml.Formatting.Indented;
			xmlWriter.WriteProcessingInstruction("xml", "version='1.0' encoding='Unicode'");
			xmlWriter.WriteStartElement("Dictionary");
			xmlWriter.WriteAttributeString("Name", dictionary.Name);
			xmlWriter.WriteAttributeString("IsReadOnly", IsReadOnly.ToString());
			xmlWriter.WriteAttributeString("Description", dictionary.Description);
			xmlWriter.WriteEndElement();
			xmlWriter.Close();

			// Reloading gives WriteNode a DOM root that already carries the attributes.
			doc.Load(path);
			XmlNode root = doc.DocumentElement;

			WriteNode(doc, root);

			doc.Save(path);
		}

		private void ToCSV(string path)
		{

		}

		protected override T Decode<T>(string value)
		{
			// For example, Decode<int>("42") yields 42, while text that cannot be converted makes
			// Convert.ChangeType throw.
			return (T)Convert.ChangeType(value, typeof(T));
		}

		protected override string Encode<T>(T value)
		{
			return value.ToString();
		}

		// Concrete Collection Object Constructor
		public SimpleDictionary
			(string connectionString,
			string categoryName)
			:
			base(connectionString, categoryName) { }

		public void FromFile(string path)
		{
			XmlDocument doc = new XmlDocument();
			// With no resolver, external resources referenced by the file are not fetched.
			doc.XmlResolver = null;
			doc.Load(path);
			XmlNode root = doc.DocumentElement;

			dictionary.Name = root.Attributes["Name"].Value;
			// The flag is stored as an integer, so "True" becomes 1.
			dictionary.IsReadOnly = bool.Parse(root.Attributes["IsReadOnly"].Value) ? 1 : 0;
			dictionary.Description = root.Attributes["Description"].Value;

			foreach (XmlNode node in root.ChildNodes)
			{
				ReadNode(node);
			}
		}

		public enum FileType
		{
			XML,
			CSV
		}

		public void ToFile(string path, FileType fileType)
		{
			switch (fileType)
			{
				case FileType.XML:
					ToXML(path);
					break;
				case FileType.CSV:
					ToCSV(path);
					break;
				default:
					// Reached only for a value cast to FileType that names neither member.
					throw new Exception("Impossible");
			}
		}
	}
}
