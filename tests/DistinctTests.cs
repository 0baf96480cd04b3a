/*
 * Checks Distinct.ApplyDistinct on datasets built from one two-column text table. Repeated rows
 * must shrink to one of each, kept in the order they first appear, under the same table name,
 * while the caller's dataset keeps all its rows. A dataset with no tables or with two tables must
 * come back as the very same object. Rows whose values join into the same text must still count as
 * different rows.
 */
using System.Data;
using System.Linq;
using Sage.LiveCode.CodeSpace;
using Xunit;

namespace Tests
{
	public class DistinctTests
	{
		// create a dataset of one table with two text columns
		private static DataSet MakeDataSet(params string[][] rows)
		{
			DataTable thetable = new DataTable("Rows");
			thetable.Columns.Add("A");
			thetable.Columns.Add("B");
			foreach (string[] row in rows)
			{
				thetable.Rows.Add(row);
			}
			DataSet thedataset = new DataSet();
			thedataset.Tables.Add(thetable);
			return thedataset;
		}

		[Fact]
		public void RepeatedRowsGoAndOneOfEachStays()
		{
			// Ten rows, with x|1 three times and y|2 twice; dropping the two extra x rows and the
			// one extra y row leaves 10 - 3 = 7.
			DataSet thedataset = MakeDataSet(new[] {"x", "1"}, new[] {"y", "2"}, new[] {"x", "1"}, new[] {"x", "1"}, new[] {"w", "6"}, new[] {"v", "5"}, new[] {"u", "4"}, new[] {"t", "3"}, new[] {"s", "2"}, new[] {"y", "2"});

			DataSet theresult = Distinct.ApplyDistinct(thedataset);

			Assert.Single(theresult.Tables);
			Assert.Equal("Rows", theresult.Tables[0].TableName);
			Assert.Equal(7, theresult.Tables[0].Rows.Count);
			Assert.Single(theresult.Tables[0].Select("A = 'x' AND B = '1'"));
			Assert.Single(theresult.Tables[0].Select("A = 'y' AND B = '2'"));
			// the rows that stay keep the order of the caller's table
			Assert.Equal(new[] {"x", "y", "w", "v", "u", "t", "s"}, theresult.Tables[0].Rows.Cast<DataRow>().Select(therow => (string)therow["A"]));
			// the caller's dataset is left as it was
			Assert.Equal(10, thedataset.Tables[0].Rows.Count);
		}

		[Fact]
		public void DataSetWithOtherThanOneTableComesBackAsItWas()
		{
			DataSet theempty = new DataSet();
			DataSet thetwotables = MakeDataSet(new[] {"x", "1"}, new[] {"x", "1"});
			thetwotables.Tables.Add(new DataTable("Other"));

			// Assert.Same checks that the same reference comes back, so returning a copy here
			// would fail.
			Assert.Same(theempty, Distinct.ApplyDistinct(theempty));
			Assert.Same(thetwotables, Distinct.ApplyDistinct(thetwotables));
			// Both identical rows are still there, so a dataset with two tables is not
			// deduplicated at all.
			Assert.Equal(2, thetwotables.Tables[0].Rows.Count);
		}

		[Fact]
		public void ValuesThatRunTogetherStayDistinct()
		{
			// Joined without a separator, both rows would read 123; they must still give two rows.
			DataSet theresult = Distinct.ApplyDistinct(MakeDataSet(new[] {"1", "23"}, new[] {"12", "3"}));

			Assert.Equal(2, theresult.Tables[0].Rows.Count);
		}
	}
}
