// Stand-in for the procedure host's data bridge, which cannot be had here. It runs the procedures'
// scans and statements over an ADO.NET connection; here that is SQLite in process.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;

namespace Sage.Data.CRE
{
	/// <summary>
	/// An IDataBridge over an open ADO.NET connection.
	/// </summary>
	public class DataBridge : IDataBridge
	{
		private readonly DbConnection theconnection;

		public DataBridge(DbConnection connection)
		{
			theconnection = connection;
		}

		/// <summary>
		/// Reads the columns of columnlist from the table, each renamed by its alias. The procedures
		/// give no filter, no sort, no input or output maps and no lock, so those are not used.
		/// </summary>
		public DataTable ExecuteScan(string tablename, string filter, Hashtable inputcolumnmaps, Hashtable outputcolumnmaps, StringCollection columnlist, Hashtable aliascolumnmaps, LockAction lockaction, string sort)
		{
			string[] thecolumns = new string[columnlist.Count];
			columnlist.CopyTo(thecolumns, 0);

			// create the table named after the database table
			DataTable thetable = new DataTable(tablename);
			using (DbCommand thecommand = theconnection.CreateCommand())
			{
				thecommand.CommandText = "SELECT " + string.Join(", ", thecolumns) + " FROM " + tablename;
				using (DbDataReader thereader = thecommand.ExecuteReader())
				{
					thetable.Load(thereader);
				}
			}
			foreach (DataColumn thecolumn in thetable.Columns)
			{
				if (aliascolumnmaps.Contains(thecolumn.ColumnName))
				{
					thecolumn.ColumnName = (string)aliascolumnmaps[thecolumn.ColumnName];
				}
			}
			return thetable;
		}

		/// <summary>
		/// Inserts fieldstoset, or updates them or deletes where the filter holds. The names of
		/// paramlist's keys in the filter become parameters of the command.
		/// </summary>
		public void ExecuteNonQuery(string tablename, string filter, Hashtable paramlist, Hashtable fieldstoset, QueryType querytype, DataTable returntable, out int recordsaffected)
		{
			using (DbCommand thecommand = theconnection.CreateCommand())
			{
				// create the column list and its parameters, named apart from paramlist's keys
				// a delete gives no fields to set
				Hashtable thefields = fieldstoset ?? new Hashtable();
				string[] thecolumns = new string[thefields.Count];
				string[] thevalues = new string[thefields.Count];
				string[] theassignments = new string[thefields.Count];
				int i = 0;
				foreach (DictionaryEntry thefield in thefields)
				{
					thecolumns[i] = (string)thefield.Key;
					thevalues[i] = AddParameter(thecommand, "__set" + thefield.Key, thefield.Value);
					theassignments[i] = thecolumns[i] + " = " + thevalues[i];
					i++;
				}
				// create the where clause, each paramlist key named in it made a parameter
				string thewhere = Regex.Replace(filter, @"\w+", match => paramlist.Contains(match.Value) ? AddParameter(thecommand, match.Value, paramlist[match.Value]) : match.Value);

				switch (querytype)
				{
					case QueryType.Insert:
						thecommand.CommandText = "INSERT INTO " + tablename + " (" + string.Join(", ", thecolumns) + ") VALUES (" + string.Join(", ", thevalues) + ")";
						break;
					case QueryType.Update:
						thecommand.CommandText = "UPDATE " + tablename + " SET " + string.Join(", ", theassignments) + " WHERE " + thewhere;
						break;
					default:
						thecommand.CommandText = "DELETE FROM " + tablename + " WHERE " + thewhere;
						break;
				}

				using (DbDataReader thereader = thecommand.ExecuteReader())
				{
					// a result set, if the statement yields one, goes into the return table
					if (returntable != null && thereader.FieldCount > 0)
					{
						returntable.Load(thereader);
					}
					thereader.Close();
					recordsaffected = thereader.RecordsAffected;
				}
			}
		}

		public void ExecuteNonQuery(string tablename, string filter, Hashtable paramlist, Hashtable fieldstoset, QueryType querytype, out int recordsaffected)
		{
			ExecuteNonQuery(tablename, filter, paramlist, fieldstoset, querytype, null, out recordsaffected);
		}

		// add a parameter to the command and return its name as the SQL refers to it
		private static string AddParameter(DbCommand command, string name, object value)
		{
			if (!command.Parameters.Contains("@" + name))
			{
				DbParameter theparameter = command.CreateParameter();
				theparameter.ParameterName = "@" + name;
				theparameter.Value = value ?? DBNull.Value;
				command.Parameters.Add(theparameter);
			}
			return "@" + name;
		}
	}
}
