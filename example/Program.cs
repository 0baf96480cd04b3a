// Does the procedure host's part and no more: opens a SQLite database, applies the schema, makes
// the stand-in bridge from stubs/ and calls the procedures, printing each list and each count.
using System;
using System.Data;
using System.IO;
using Microsoft.Data.Sqlite;
using Sage.Business.CRE;
using Sage.Data.CRE;

namespace Example
{
	public class Program
	{
		public static void Main(string[] args)
		{
			// create the database and its tables
			using (SqliteConnection theconnection = new SqliteConnection("Data Source=:memory:"))
			{
				// With ":memory:" the database lives only while this connection is open, so every
				// step runs inside this using block.
				theconnection.Open();
				using (SqliteCommand thecommand = theconnection.CreateCommand())
				{
					// The schema script is read from the build output folder, so the file must be
					// copied there at build time.
					thecommand.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "FormattingServiceSchema.sql"));
					thecommand.ExecuteNonQuery();
				}
				// The bridge runs every scan and statement on this one connection, so each
				// procedure below sees the rows the earlier calls wrote.
				IDataBridge thebridge = new DataBridge(theconnection);
				// Each call overwrites this out value, so each count is printed straight after the
				// call that set it.
				int recordsaffected;

				FormattingServiceSP.spSections_INSERT(1, 10, "Account", 1, 8, "-", "0", false, true, thebridge, out recordsaffected);
				Console.WriteLine("spSections_INSERT: " + recordsaffected);
				FormattingServiceSP.spSections_INSERT(2, 20, "Amount", 2, 12, ",", "2", true, false, thebridge, out recordsaffected);
				Console.WriteLine("spSections_INSERT: " + recordsaffected);
				Print("spSections", FormattingServiceSP.spSections(thebridge, out recordsaffected), recordsaffected);
				// The arguments come in pairs, the new value and then the original value for each
				// column. Row 1 therefore gets the description "Account code" and a length of 8 ->
				// 10, but only while every original value still matches the stored row.
				FormattingServiceSP.spSections_UPDATE(1, 1, 10, 10, "Account code", "Account", 1, 1, 10, 8, "-", "-", "0", "0", false, false, true, true, thebridge, out recordsaffected);
				Console.WriteLine("spSections_UPDATE: " + recordsaffected);
				// Every column of row 2 is given just as it was inserted, so the count is 1 and
				// the next list shows only row 1.
				FormattingServiceSP.spSections_DELETE(2, 20, "Amount", 2, 12, ",", "2", true, false, thebridge, out recordsaffected);
				Console.WriteLine("spSections_DELETE: " + recordsaffected);
				Print("spSections", FormattingServiceSP.spSections(thebridge, out recordsaffected), recordsaffected);

				FormattingServiceSP.spCustomLists_INSERT(1, 1, "Sales", true, thebridge, out recordsaffected);
				Console.WriteLine("spCustomLists_INSERT: " + recordsaffected);
				FormattingServiceSP.spCustomLists_INSERT(1, 2, "Purchases", false, thebridge, out recordsaffected);
				Console.WriteLine("spCustomLists_INSERT: " + recordsaffected);
				Print("spCustomLists", FormattingServiceSP.spCustomLists(thebridge, out recordsaffected), recordsaffected);
				// The pairs change only the description, from "Sales" to "Sales ledger"; the field
				// code 1 and id 1 must match as given.
				FormattingServiceSP.spCustomLists_UPDATE(1, 1, 1, 1, "Sales ledger", "Sales", true, true, thebridge, out recordsaffected);
				Console.WriteLine("spCustomLists_UPDATE: " + recordsaffected);
				// Both lists share field code 1, so the id 2 and the other values are what single
				// out the Purchases row.
				FormattingServiceSP.spCustomLists_DELETE(1, 2, "Purchases", false, thebridge, out recordsaffected);
				Console.WriteLine("spCustomLists_DELETE: " + recordsaffected);
				Print("spCustomLists", FormattingServiceSP.spCustomLists(thebridge, out recordsaffected), recordsaffected);
			}
		}

		// print a list, its column names first, and the count that it reports
		private static void Print(string name, DataSet thedataset, int recordsaffected)
		{
			Console.WriteLine(name + ": " + recordsaffected + " rows");
			// Only the first table is printed; a dataset with no tables would make this indexer
			// throw.
			DataTable thetable = thedataset.Tables[0];
			string[] thenames = new string[thetable.Columns.Count];
			for (int i = 0; i < thenames.Length; i++)
			{
				thenames[i] = thetable.Columns[i].ColumnName;
			}
			Console.WriteLine("  " + string.Join(" | ", thenames));
			foreach (DataRow therow in thetable.Rows)
			{
				Console.WriteLine("  " + string.Join(" | ", therow.ItemArray));
			}
		}
	}
}
