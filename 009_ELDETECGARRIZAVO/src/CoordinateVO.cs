using System;

namespace ELDETEC.GARRIZA.VO
{
    /// <summary>
    /// Obiekt przenoszacy wspolrzedne.
    /// </summary>
    [Serializable()]
    public class CoordinateVO:ObjectVO
    {
        /// <summary>
        /// This class does not override CompareTo, so comparing instances throws
        /// NotSupportedException.
        /// </summary>
        public long Y;
        public long X;
    }
}
