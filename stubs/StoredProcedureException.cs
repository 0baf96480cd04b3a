// Stand-in for the procedure host's exception, which cannot be had here.
using System;

namespace Sage.Data.CRE
{
	/// <summary>
	/// Thrown by a procedure that cannot run.
	/// </summary>
	public class StoredProcedureException : Exception
	{
		public StoredProcedureException(string message) : base(message)
		{
		}
	}
}
