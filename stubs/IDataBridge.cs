// Stand-in for the procedure host's data bridge interface and its enums, which cannot be had here.
// Only the members that FormattingServiceSP calls are declared.
using System.Collections;
using System.Collections.Specialized;
using System.Data;

namespace Sage.Data.CRE
{
	/// <summary>
	/// How a scan locks the rows it reads.
	/// </summary>
	public enum LockAction
	{
		None
	}

	/// <summary>
	/// The statement that ExecuteNonQuery runs.
	/// </summary>
	public enum QueryType
	{
		Insert,
		Update,
		Delete
	}

	/// <summary>
	/// The connection that the host hands to each procedure.
	/// </summary>
	public interface IDataBridge
	{
		DataTable ExecuteScan(string tablename, string filter, Hashtable inputcolumnmaps, Hashtable outputcolumnmaps, StringCollection columnlist, Hashtable aliascolumnmaps, LockAction lockaction, string sort);

		void ExecuteNonQuery(string tablename, string filter, Hashtable paramlist, Hashtable fieldstoset, QueryType querytype, DataTable returntable, out int recordsaffected);

		void ExecuteNonQuery(string tablename, string filter, Hashtable paramlist, Hashtable fieldstoset, QueryType querytype, out int recordsaffected);
	}
}
