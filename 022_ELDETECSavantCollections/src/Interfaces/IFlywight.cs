namespace ELDETEC.Savant.Collections.Interfaces
{
	/// <summary>
	/// Flywight is a defining interface that indicates that the object offers
	/// both Key and value type insight into the stored object. 
	/// </summary>
	/// <typeparam name="TValue">
	/// The type of the encapsulated object.
	/// </typeparam>
	public interface IFlywight<TValue>
	{
		/// <summary>
		/// Return the encapsulated object of type TValue
		/// </summary>
		TValue Flywight { get; }
	}
}
