/*
 * A single static reader/writer lock that the same thread may acquire recursively.
 */
using System.Threading;

namespace ELDETEC.SOLLALOR.Utils.Lock
{
	public class GarrizaProtector
	{
		public static readonly ReaderWriterLockSlim PROTECTOR = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
	}
}
