/*
 * PublisherVO carries a publisher's name, abbreviation and numeric id as get/set properties over
 * private fields, and is marked serializable. PublishersVO holds a list of such objects.
 */
using System.Collections.Generic;
using ELDETEC.Savant.Service.VO;

namespace ELDETEC.Savant.Globals.VO
{
    [System.Serializable]
    public class PublisherVO : ObjectVO
    {
        private string _name;
        private string _abbrev;
        private int _wydID;

        public string name
        {
            get { return _name; }
            set { _name = value;}
        }

        public string abbrev
        {
            get { return _abbrev; }
            set { _abbrev = value;}
        }

        public int WydID
        {
            get { return _wydID; }
            set { _wydID = value;}
        }
    }

    public class PublishersVO
    {
        private List<PublisherVO> _wydawnictwa;

        /// <summary>
        /// The list starts null, and the setter stores the caller's list object itself, so changes
        /// made through either reference are seen by both.
        /// </summary>
        public List<PublisherVO> wydawnictwa
        {
            get { return _wydawnictwa; }
            set { _wydawnictwa = value; }
        }
    }
}
