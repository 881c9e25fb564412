/*
 * Date range whose ends are both nullable, so either end may be left unset; nothing here checks
 * that From comes before To.
 */
using System;


namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO
{
    [Serializable]
    public class IntervalDTO
    {
        #region Fields
        private DateTime? _from;
        private DateTime? _to;
        #endregion

        #region Properties
        public DateTime? From
        {
            get { return _from; }
            set { _from = value; }
        }
        public DateTime? To
        {
            get { return _to; }
            set { _to = value; }
        }
        #endregion
    }
}
