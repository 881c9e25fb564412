/*
 * Document and prototype kinds with explicit numbers, so reordering keeps each value;
 * PublicationPlacePrototype stands apart at 100.
 */
using System;

namespace ELDETEC.SOLLALOR.Service.Enum
{
	public enum MetaDocumentType
	{
		Unspecified = 0,
		SollalorDocumentPrototype = 1,
		SollalorProjectPrototype = 2,
		LexDocumentPrototype = 3,
		SollalorDocument = 4,
		SollalorProject = 5,
		LexDocument = 6,
		PublicationPlacePrototype = 100
	}
}
