/*
 * Declares three exception types, each deriving directly from Exception with only a parameterless
 * constructor and no message.
 */
using System;

namespace DDSParser
{
	public class NotADDSImageException : Exception
	{
		public NotADDSImageException()
		{ }
	}

	public class InvalidFileHeaderException : Exception
	{
		public InvalidFileHeaderException()
		{ }
	}

	public class UnknownFileFormatException : Exception
	{
		public UnknownFileFormatException()
		{ }
	}
}
