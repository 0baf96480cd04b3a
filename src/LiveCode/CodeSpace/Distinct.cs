using System;
using System.Data;
using System.Collections;

namespace Sage.LiveCode.CodeSpace
{
	/// <summary>
	/// Removes rows whose column values are all identical from a DataSet that holds exactly one
	/// table.
	/// </summary>
	internal class Distinct
	{
		public Distinct()
		{
		}
		public static System.Data.DataSet ApplyDistinct(System.Data.DataSet dataSet)
		{
			System.Data.DataSet finalDataSet = dataSet;
			if(dataSet.Tables.Count != 1)
				return dataSet;

			try
			{
				// Every column takes part in the key, so two rows are duplicates only when all
				// their values render to the same text. A missing value renders as \x02, apart
				// from an empty string.
				System.Data.DataTable dataTableOriginal = dataSet.Tables[0];
				System.Collections.Specialized.OrderedDictionary hash = new System.Collections.Specialized.OrderedDictionary();

				foreach(System.Data.DataRow dataRow in dataTableOriginal.Rows)
				{
					object[] values = dataRow.ItemArray;
					string rowKey = "";
					foreach(Object obj in values)
					{
						// Each value is followed by the \x01 separator so that adjacent values
						// cannot run together: ("1","23") gives "1\x0123\x01" and ("12","3") gives
						// "12\x013\x01", which stay distinct.
						rowKey += string.Format("{0}{1}", obj is DBNull ? "\x02" : obj.ToString(), "\x01");
					}
					// The first row seen with a given key is kept and later copies are skipped, so
					// Add never meets a duplicate key.
					if(!hash.Contains(rowKey))
					{
						hash.Add(rowKey, dataRow);
					}
				}

			
				// Clone copies the table name, schema and constraints but no rows.
				System.Data.DataTable dataTableFiltered = dataTableOriginal.Clone() ;

				// hash.Values holds the first row of each key in the original row order, so the
				// filtered rows keep that order.
				foreach(System.Data.DataRow dataRowNew in hash.Values)
				{
					// The values are added through ItemArray because a DataRow that belongs to the
					// source table cannot be added to another table.
					dataTableFiltered.Rows.Add(dataRowNew.ItemArray);
				}

				// The result is a new DataSet holding only the filtered table. The caller's
				// DataSet is not modified.
				System.Data.DataSet dataSetNew = new DataSet();
				dataSetNew.Tables.Add(dataTableFiltered); 

				finalDataSet = dataSetNew;
			}
			catch
			{
			}
			// Any exception from the block above is swallowed and the input DataSet is returned as
			// it was.
			return finalDataSet;
		}
	}
}
