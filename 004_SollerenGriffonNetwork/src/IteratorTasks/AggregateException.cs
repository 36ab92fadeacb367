using System;
using System.Collections.Generic;

namespace Solleren.IteratorTasks
{
	/// <summary>The errors that ended a task.</summary>
	public class AggregateException : Exception
	{
		readonly List<Exception> _exceptions;

		public AggregateException(params Exception[] exceptions) : base(exceptions.Length > 0 ? exceptions[0].Message : "")
		{
			_exceptions = new List<Exception>(exceptions);
		}

		public IEnumerable<Exception> Exceptions { get { return _exceptions; } }
	}
}
