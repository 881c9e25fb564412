/*
 * Four field value slots numbered 0 to 3, then Prototype at 4.
 */
namespace ELDETEC.SOLLALOR.Service
{
	public enum PublicationPlaceType
	{
		FieldValue1 = 0,
		FieldValue2 = 1,
		FieldValue3 = 2,
		FieldValue4 = 3,
		Prototype = 4
	}
}
