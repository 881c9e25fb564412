using System;

namespace ELDETEC.Savant.Security.CryptographyUtils
{
	/// <summary>
	/// This exception is thrown when an unknown hashing algorithm
	/// is requested.
	/// </summary>
	public class AlgorithmNotRecognizedException : System.ApplicationException
	{
		/// <summary>
		/// Default constructor for <see cref="AlgorithmNotRecognizedException"/>
		/// </summary>	
		public AlgorithmNotRecognizedException() { }

		/// <summary>
		/// Constructor for <see cref="AlgorithmNotRecognizedException"/> that takes a string.
		/// </summary>
		/// <param name="message">The message to associate with the exception.</param>
		public AlgorithmNotRecognizedException(string message) : base(message) { }

		/// <summary>
		/// Constructor for <see cref="AlgorithmNotRecognizedException"/> that takes a string and a <see cref="System.Exception"/>
		/// </summary>
		/// <param name="message">The message to associate with the exception.</param>
		/// <param name="ex">The original exception raised before this one (if it exists).</param>
		public AlgorithmNotRecognizedException(string message, System.Exception ex) : base(message, ex) { }
	}

	/// <summary>
	/// This exception is thrown when a null or empty password is supplied.
	/// </summary>
	public class NullOrEmptyPasswordException : System.ApplicationException
	{
		/// <summary>
		/// Default constructor for <see cref="NullOrEmptyPasswordException"/>
		/// </summary>
		public NullOrEmptyPasswordException() {;}

		/// <summary>
		/// Constructor for <see cref="NullOrEmptyPasswordException"/> that takes a string. 
		/// </summary>
		/// <param name="message">The message to associate with the exception.</param>
		public NullOrEmptyPasswordException(string message) : base(message) {;}

		/// <summary>
		/// Constructor for <see cref="NullOrEmptyPasswordException"/> that takes a string and a <see cref="System.Exception"/>
		/// </summary>
		/// <param name="message">The message to associate with the exception.</param>
		/// <param name="ex">The original exception raised before this one (if it exists).</param>
		public NullOrEmptyPasswordException(string message, System.Exception ex) : base(message, ex) {;}
	}

	/// <summary>
	/// This exception is thrown when a null or empty salt value is supplied.
	/// </summary>
	public class NullOrEmptySaltException : System.ApplicationException
	{
		/// <summary>
		/// Default constructor for <see cref="NullOrEmptySaltException"/>
		/// </summary>		
		public NullOrEmptySaltException() {;}

		/// <summary>
		/// Constructor for <see cref="NullOrEmptySaltException"/> that takes a string.
		/// </summary>
		/// <param name="message">The message to associate with the exception.</param>
		public NullOrEmptySaltException(string message) : base(message) {;}

		/// <summary>
		/// Constructor for <see cref="NullOrEmptySaltException"/> that takes a string and a <see cref="System.Exception"/>
		/// </summary>
		/// <param name="message">The message to associate with the exception.</param>
		/// <param name="ex">The original exception raised before this one (if it exists).</param>
		public NullOrEmptySaltException(string message, System.Exception ex) : base(message, ex) {;}
	}
}
