// Stand-in for the procedure host's attributes, which cannot be had here. Each keeps what its
// constructor is given, for the host to read when it finds and calls a procedure.
using System;

namespace Sage.Data.CRE
{
	/// <summary>
	/// The raw columns that a list procedure reads.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class StoredProcedureColumnsAttribute : Attribute
	{
		public StoredProcedureColumnsAttribute(string[] columns)
		{
			Columns = columns;
		}

		public string[] Columns { get; }
	}

	/// <summary>
	/// The table that a procedure works on.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class StoredProcedureTableNameAttribute : Attribute
	{
		public StoredProcedureTableNameAttribute(string tablename)
		{
			TableName = tablename;
		}

		public string TableName { get; }
	}

	/// <summary>
	/// The call string: the assembly, the class, the method and its typed parameters.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class StoredProcedureCallAttribute : Attribute
	{
		public StoredProcedureCallAttribute(string call)
		{
			Call = call;
		}

		public string Call { get; }
	}

	/// <summary>
	/// The alias names, the columns they stand for, and the tables involved.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class StoredProcedureAliasInformationAttribute : Attribute
	{
		public StoredProcedureAliasInformationAttribute(string[] aliases, string[] columns, string[] tables, string[] basetables)
		{
			Aliases = aliases;
			Columns = columns;
			Tables = tables;
			BaseTables = basetables;
		}

		public string[] Aliases { get; }

		public string[] Columns { get; }

		public string[] Tables { get; }

		public string[] BaseTables { get; }
	}

	/// <summary>
	/// The SQL procedure that a method stands for.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class StoredProcedureOriginalQueryAttribute : Attribute
	{
		public StoredProcedureOriginalQueryAttribute(string query)
		{
			Query = query;
		}

		public string Query { get; }
	}
}
