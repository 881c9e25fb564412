/*
 * Serializable phrase with a name and an optional parent path, which FullPath combines.
 */
using System;



namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO
{
    [Serializable]
    public class PhraseDTO
    {
        public string Name { get; set; }
        public string ParentPath { get; set; }

        public string FullPath()
        {
            // Parent "a/b" with name "c" gives "a/b/c". A null or empty parent returns only the
            // name.
            if (!string.IsNullOrEmpty(ParentPath))
                return ParentPath + "/" + Name;
            else
                return Name;
        }
    }
}
