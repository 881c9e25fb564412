namespace EPocalipse.IFilter
{
	/// <summary>
	/// This enumeration contains values used to determine a text piece type in  a chunk.
	/// </summary>
	public enum CHUNKSTATE 
	{
		/// <summary>Text is present</summary>
		CHUNK_TEXT = 0x1,
		/// <summary>A property value is stored</summary>
		CHUNK_VALUE = 0x2,
		/// <summary>
		/// The filter owns the property storage. 
		/// This flag is used only when GetChunk returns a value chunk. 
		/// </summary>
		CHUNK_FILTER_OWNED_VALUE = 0x4
	}

	/// <summary>
	/// This enumeration contains text breaks that indicate the end of a chunk.
	/// </summary>
	public enum CHUNK_BREAKTYPE 
	{
		/// <summary>No break</summary>
		CHUNK_NO_BREAK = 0x0,
		/// <summary>Break at the end of a word</summary>
		CHUNK_EOW = 0x1,
		/// <summary>Break at the end of a sentence</summary>
		CHUNK_EOS = 0x2,
		/// <summary>Break at the end of a paragraph</summary>
		CHUNK_EOP = 0x3,
		/// <summary>Break at the end of a chapter</summary>
		CHUNK_EOC = 0x4
	}
}
