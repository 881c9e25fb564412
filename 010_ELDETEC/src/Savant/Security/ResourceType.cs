/*
 * Three resource kinds valued 0 to 2 by declaration order.
 */
namespace ELDETEC.Savant.Security
{
	public enum ResourceType
	{
		Entity,
		CustomObject,
		CustomString
	}
}
