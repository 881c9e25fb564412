/*
 * Holds a date interval as two DateVO ends and orders intervals by their start only.
 */
using System;

namespace ELDETEC.GARRIZA.VO
{
    [Serializable]
    public class IntervalVO : ObjectVO, IComparable
    {
        public DateVO From;
        public DateVO To;

        /// <summary>
        /// Orders by From alone; To is ignored. Two set starts compare by their DateTime values,
        /// and two missing or empty starts are equal. An interval with a start precedes one
        /// without, so this.From set and the other From null gives -1. Anything that is not an
        /// IntervalVO, null included, throws ArgumentException.
        /// </summary>
        public override int CompareTo(object obj)
        {
            if (!(obj is IntervalVO))
            {
                throw new ArgumentException();
            }
            else
            {
                IntervalVO obj2 = (IntervalVO)obj;
                if ((this.From != null && !this.From.IsEmpty()) && (obj2.From != null && !obj2.From.IsEmpty()))
                {
                    return this.From.ToDateTime().Value.CompareTo(obj2.From.ToDateTime().Value);
                }
                else if ((this.From == null || this.From.IsEmpty()) && (obj2.From == null || obj2.From.IsEmpty()))
                {
                    return 0;
                }
                else if (this.From == null || this.From.IsEmpty())
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
        }

        public override string ToString()
        {
            String result = "[";
            result += "From: " + (this.From != null ? this.From.ToString() : "NULL");
            result += " - To: " + (this.To != null ? this.To.ToString() : "NULL");
            result += "]";

            return result;
        }
    }
}
