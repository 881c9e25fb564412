using ELDETEC.Quareo.Engine;
using ELDETEC.SOLLALOR.Service.Initialization;
using ELDETEC.SOLLALOR.Service.Quareo;
using Lucene.Net.Index;
using Lucene.Net.Store;

namespace ELDETEC.SOLLALOR.WebService.Install
{
    /// <summary>
    /// What 008 Setup -i installs after its SQL Server part, on the web application's settings (Web.config):
    /// 013's Initializer.Initialize() (users, roles, phrases, fields, kinds, the document index), and, where
    /// LuceneIndexDir holds no synonym index (a deployment may bring one), an empty one, which 020's FlexEngine opens.
    /// </summary>
    class Program
    {
        static void Main()
        {
            Initializer.Initialize();
            string synonyms = SollalorDocumentIndexer.LuceneIndexDir;
            if (!DirectoryReader.IndexExists(FSDirectory.Open(synonyms)))
                DocumentIndexer.CreateIndex(synonyms);
        }
    }
}
