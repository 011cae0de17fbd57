/*
 * Exception for an XML parse error that keeps the line and column and also writes them into the
 * message.
 */
using System;

namespace Mono.Xml {
	internal class SmallXmlParserException : SystemException
	{
		int line, column;

		public SmallXmlParserException (string msg, int line,
			int column) : base (String.Format (
			"{0}. At ({1},{2})", msg, line, column))
		{
			this.line = line;
			this.column = column;
		}

		public int Line {
			get { return line; }
		}

		public int Column {
			get { return column; }
		}
	}
}
