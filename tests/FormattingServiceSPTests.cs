/*
 * Runs the eight FormattingServiceSP procedures against an in-memory SQLite database through
 * DataBridge. xUnit creates a new instance of the class for each test, so each test gets an empty
 * database from the constructor, and Dispose closes the connection, which discards it. The helpers
 * insert two fixed rows per table and flatten a list's rows into pipe-joined strings, which keeps
 * the comparisons short. The tests cover the list columns and their aliases, the counts and the
 * effects of insert, update and delete, the rule that originals must match, a missing bridge, and
 * the types in each call string.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Sage.Business.CRE;
using Sage.Data.CRE;
using Xunit;

namespace Tests
{
	public class FormattingServiceSPTests : IDisposable
	{
		/// <summary>
		/// The connection must stay open for the whole test, because closing an in-memory SQLite
		/// database throws its tables away.
		/// </summary>
		private readonly SqliteConnection theconnection;
		private readonly IDataBridge thebridge;
		/// <summary>
		/// This is the shared out target for every call; assertions read it right after the call
		/// they check, since the next call overwrites it.
		/// </summary>
		private int recordsaffected;

		// create an in-memory database with the shipped schema, and the bridge over it
		public FormattingServiceSPTests()
		{
			theconnection = new SqliteConnection("Data Source=:memory:");
			theconnection.Open();
			using (SqliteCommand thecommand = theconnection.CreateCommand())
			{
				thecommand.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "FormattingServiceSchema.sql"));
				thecommand.ExecuteNonQuery();
			}
			thebridge = new DataBridge(theconnection);
		}

		public void Dispose()
		{
			theconnection.Dispose();
		}

		// each row of the dataset's table as its values joined by |
		private static string[] Rows(DataSet thedataset)
		{
			// Booleans read back from SQLite join as 0 and 1, so "1|10|Account|1|8|-|0|0|1" ends
			// with RightJustify false and Capitals true.
			return thedataset.Tables[0].Rows.Cast<DataRow>().Select(therow => string.Join("|", therow.ItemArray)).ToArray();
		}

		private void InsertSections()
		{
			FormattingServiceSP.spSections_INSERT(1, 10, "Account", 1, 8, "-", "0", false, true, thebridge, out recordsaffected);
			FormattingServiceSP.spSections_INSERT(2, 20, "Amount", 2, 12, ",", "2", true, false, thebridge, out recordsaffected);
		}

		private void InsertCustomLists()
		{
			FormattingServiceSP.spCustomLists_INSERT(1, 1, "Sales", true, thebridge, out recordsaffected);
			FormattingServiceSP.spCustomLists_INSERT(1, 70000, "Purchases", false, thebridge, out recordsaffected);
		}

		[Fact]
		public void ListSectionsGivesEveryRowUnderItsAlias()
		{
			InsertSections();

			DataSet thedataset = FormattingServiceSP.spSections(thebridge, out recordsaffected);

			Assert.Equal(2, recordsaffected);
			// The table takes the database table's name, and each column takes its alias from the
			// procedure's alias map, not its raw name.
			Assert.Equal("CTL_TS_SECTIONS", thedataset.Tables[0].TableName);
			Assert.Equal(new[] {"FieldCode", "Section", "Description", "Type", "Length", "Punctuation", "Decimal", "RightJustify", "Capitals"}, thedataset.Tables[0].Columns.Cast<DataColumn>().Select(thecolumn => thecolumn.ColumnName));
			Assert.Equal(new[] {"1|10|Account|1|8|-|0|0|1", "2|20|Amount|2|12|,|2|1|0"}, Rows(thedataset));
		}

		[Fact]
		public void InsertSectionAddsOneRow()
		{
			DataTable thereturntable = FormattingServiceSP.spSections_INSERT(3, 30, "Date", 3, 10, "/", "0", false, false, thebridge, out recordsaffected);

			// Insert, update and delete return no table, and the tests expect null from each.
			Assert.Null(thereturntable);
			Assert.Equal(1, recordsaffected);
			Assert.Equal(new[] {"3|30|Date|3|10|/|0|0|0"}, Rows(FormattingServiceSP.spSections(thebridge, out recordsaffected)));
		}

		[Fact]
		public void UpdateSectionSetsEveryColumnOfTheMatchingRow()
		{
			InsertSections();

			// The new values come first in each pair: FieldCode 1->5, Section 10->50, Type 1->4,
			// Length 8->10, Punctuation -->., Decimal 0->1, RightJustify false->true and Capitals
			// true->false, giving "5|50|Account code|4|10|.|1|1|0".
			DataTable thereturntable = FormattingServiceSP.spSections_UPDATE(5, 1, 50, 10, "Account code", "Account", 4, 1, 10, 8, ".", "-", "1", "0", true, false, false, true, thebridge, out recordsaffected);

			Assert.Null(thereturntable);
			Assert.Equal(1, recordsaffected);
			// The updated row stays first, so an update changes values in place and does not move
			// the row to the end.
			Assert.Equal(new[] {"5|50|Account code|4|10|.|1|1|0", "2|20|Amount|2|12|,|2|1|0"}, Rows(FormattingServiceSP.spSections(thebridge, out recordsaffected)));
		}

		[Fact]
		public void DeleteSectionRemovesTheMatchingRow()
		{
			InsertSections();

			FormattingServiceSP.spSections_DELETE(1, 10, "Account", 1, 8, "-", "0", false, true, thebridge, out recordsaffected);

			Assert.Equal(1, recordsaffected);
			Assert.Equal(new[] {"2|20|Amount|2|12|,|2|1|0"}, Rows(FormattingServiceSP.spSections(thebridge, out recordsaffected)));
		}

		[Fact]
		public void ListCustomListsGivesEveryRowUnderItsAlias()
		{
			InsertCustomLists();

			DataSet thedataset = FormattingServiceSP.spCustomLists(thebridge, out recordsaffected);

			Assert.Equal(2, recordsaffected);
			Assert.Equal("CTL_TS_CUSTOM_LISTS", thedataset.Tables[0].TableName);
			Assert.Equal(new[] {"FieldCode", "Id", "Description", "Default"}, thedataset.Tables[0].Columns.Cast<DataColumn>().Select(thecolumn => thecolumn.ColumnName));
			Assert.Equal(new[] {"1|1|Sales|1", "1|70000|Purchases|0"}, Rows(thedataset));
		}

		[Fact]
		public void InsertCustomListAddsOneRow()
		{
			DataTable thereturntable = FormattingServiceSP.spCustomLists_INSERT(2, 3, "Stock", true, thebridge, out recordsaffected);

			Assert.Null(thereturntable);
			Assert.Equal(1, recordsaffected);
			Assert.Equal(new[] {"2|3|Stock|1"}, Rows(FormattingServiceSP.spCustomLists(thebridge, out recordsaffected)));
		}

		[Fact]
		public void UpdateCustomListSetsEveryColumnOfTheMatchingRow()
		{
			InsertCustomLists();

			// Both custom lists have field code 1, so the original id 1 is what picks Sales and
			// leaves the 70000 row alone.
			DataTable thereturntable = FormattingServiceSP.spCustomLists_UPDATE(4, 1, 9, 1, "Sales ledger", "Sales", false, true, thebridge, out recordsaffected);

			Assert.Null(thereturntable);
			Assert.Equal(1, recordsaffected);
			Assert.Equal(new[] {"4|9|Sales ledger|0", "1|70000|Purchases|0"}, Rows(FormattingServiceSP.spCustomLists(thebridge, out recordsaffected)));
		}

		[Fact]
		public void DeleteCustomListRemovesTheMatchingRow()
		{
			InsertCustomLists();

			FormattingServiceSP.spCustomLists_DELETE(1, 70000, "Purchases", false, thebridge, out recordsaffected);

			Assert.Equal(1, recordsaffected);
			Assert.Equal(new[] {"1|1|Sales|1"}, Rows(FormattingServiceSP.spCustomLists(thebridge, out recordsaffected)));
		}

		[Fact]
		public void UpdateAndDeleteLeaveARowAloneWhenAnOriginalValueNoLongerMatches()
		{
			InsertSections();
			InsertCustomLists();

			// Each call gets one original value wrong: Capitals false against a stored true,
			// RightJustify false against true, Default false against true, and "Purchases " with a
			// trailing space. Each call must therefore affect 0 rows.
			FormattingServiceSP.spSections_UPDATE(1, 1, 10, 10, "Changed", "Account", 1, 1, 8, 8, "-", "-", "0", "0", false, false, true, false, thebridge, out recordsaffected);
			Assert.Equal(0, recordsaffected);
			FormattingServiceSP.spSections_DELETE(2, 20, "Amount", 2, 12, ",", "2", false, false, thebridge, out recordsaffected);
			Assert.Equal(0, recordsaffected);
			FormattingServiceSP.spCustomLists_UPDATE(1, 1, 1, 1, "Changed", "Sales", true, false, thebridge, out recordsaffected);
			Assert.Equal(0, recordsaffected);
			FormattingServiceSP.spCustomLists_DELETE(1, 70000, "Purchases ", false, thebridge, out recordsaffected);
			Assert.Equal(0, recordsaffected);

			// All four rows are just as InsertSections and InsertCustomLists wrote them.
			Assert.Equal(new[] {"1|10|Account|1|8|-|0|0|1", "2|20|Amount|2|12|,|2|1|0"}, Rows(FormattingServiceSP.spSections(thebridge, out recordsaffected)));
			Assert.Equal(new[] {"1|1|Sales|1", "1|70000|Purchases|0"}, Rows(FormattingServiceSP.spCustomLists(thebridge, out recordsaffected)));
		}

		[Fact]
		public void EveryProcedureRejectsAMissingBridge()
		{
			// Every procedure is given a null bridge and otherwise valid arguments, so only the
			// bridge check can reject the call.
			Action[] theprocedures =
			{
				() => FormattingServiceSP.spSections(null, out recordsaffected),
				() => FormattingServiceSP.spSections_INSERT(1, 10, "Account", 1, 8, "-", "0", false, true, null, out recordsaffected),
				() => FormattingServiceSP.spSections_UPDATE(1, 1, 10, 10, "Account", "Account", 1, 1, 8, 8, "-", "-", "0", "0", false, false, true, true, null, out recordsaffected),
				() => FormattingServiceSP.spSections_DELETE(1, 10, "Account", 1, 8, "-", "0", false, true, null, out recordsaffected),
				() => FormattingServiceSP.spCustomLists(null, out recordsaffected),
				() => FormattingServiceSP.spCustomLists_INSERT(1, 1, "Sales", true, null, out recordsaffected),
				() => FormattingServiceSP.spCustomLists_UPDATE(1, 1, 1, 1, "Sales", "Sales", true, true, null, out recordsaffected),
				() => FormattingServiceSP.spCustomLists_DELETE(1, 1, "Sales", true, null, out recordsaffected),
			};
			foreach (Action theprocedure in theprocedures)
			{
				// The message must be exactly "Bad Connection", not just any
				// StoredProcedureException.
				Assert.Equal("Bad Connection", Assert.Throws<StoredProcedureException>(theprocedure).Message);
			}
		}

		[Fact]
		public void CallStringTypesMatchTheParameterTypesInOrder()
		{
			MethodInfo[] themethods = typeof(FormattingServiceSP).GetMethods(BindingFlags.Public | BindingFlags.Static);
			// Adding or removing a public static method on FormattingServiceSP changes this count
			// and fails the test.
			Assert.Equal(8, themethods.Length);
			foreach (MethodInfo themethod in themethods)
			{
				string thecall = themethod.GetCustomAttribute<StoredProcedureCallAttribute>().Call;
				// The method name must be followed by a space, so a name that only starts with
				// another method's name cannot match.
				Assert.Contains("Sage.Business.CRE.FormattingServiceSP.dll;Sage.Business.CRE.FormattingServiceSP;" + themethod.Name + " ", thecall);
				// This captures the type name in each "[!Type:" token, in order, and compares it
				// with CLR names such as Int32, String and Boolean.
				string[] thecalltypes = Regex.Matches(thecall, @"\[!(\w+):").Select(thematch => thematch.Groups[1].Value).ToArray();
				// the procedure's own parameters come before the bridge and the count
				string[] theparametertypes = themethod.GetParameters().SkipLast(2).Select(theparameter => theparameter.ParameterType.Name).ToArray();
				// The order matters as well as the names, so swapping two parameters of different
				// types fails here.
				Assert.Equal(theparametertypes, thecalltypes);
			}
		}
	}
}
