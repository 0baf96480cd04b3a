/*
 * Reads, inserts, updates and deletes rows of two tables, CTL_TS_SECTIONS and CTL_TS_CUSTOM_LISTS,
 * through an IDataBridge, with four static methods for each table. Each read builds a column list
 * and an alias map, runs ExecuteScan, and wraps the returned table in a new DataSet, putting its
 * row count in recordsaffected. The insert, update and delete methods put their arguments into
 * hashtables keyed by column name and by parameter name, then pass them to ExecuteNonQuery with a
 * QueryType. Updates and deletes find the target row by matching every column against an Original_
 * value, so callers must pass back the values the row holds now. Attributes on each method record
 * its table, columns, aliases, call signature and the equivalent SQL procedure text.
 */
using System;
using Sage.Data.CRE;
using System.Collections;
using System.Data;

namespace Sage.Business.CRE
{
	/// <summary>
	/// The class has no fields and every method is static, so the methods share no state. Calls can
	/// come in any order, and each one works only through the IDataBridge it is given.
	/// </summary>
	public class FormattingServiceSP
	{
		//-----------------------------------------------------
		// query available sections 
		
		[StoredProcedureColumns(new string[] {"FLDCODE", "SECTION", "CNDESC", "CSTYPE", "CSLEN", "CNPUNCT", "CNTDEC", "CNTRJ", "CNTCAP"})]
		[StoredProcedureTableName("CTL_TS_SECTIONS")]
		[StoredProcedureCall("call tspath://shared/Sage.Business.CRE.FormattingServiceSP.dll;Sage.Business.CRE.FormattingServiceSP;spSections ")]
		[StoredProcedureAliasInformation(new string[] {"FieldCode", "Section", "Description", "Type", "Length", "Punctuation", "Decimal", "RightJustify", "Capitals"}, new string[] {"FLDCODE", "SECTION", "CNDESC", "CSTYPE", "CSLEN", "CNPUNCT", "CNTDEC", "CNTRJ", "CNTCAP"}, new string[] {"CTL_TS_SECTIONS"}, new string[] {"CTL_TS_SECTIONS"}) ]		
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spSections() AS SELECT FLDCODE AS FieldCode, SECTION AS Section, CNDESC  AS Description, CSTYPE  AS Type, CSLEN   AS Length, CNPUNCT AS Punctuation, CNTDEC  AS Decimal, CNTRJ   AS RightJustify, CNTCAP  AS Capitals FROM CTL_TS_SECTIONS")]
		public static DataSet spSections(IDataBridge dbconnection,  out int recordsaffected)
		{
			// A null bridge is rejected before any work is done. Because the method leaves by an
			// exception, C# does not require recordsaffected to be assigned on this path.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// Create the result dataset
			DataSet thedataset = new DataSet();

			// Create the Column list 
			System.Collections.Specialized.StringCollection thecolumnlist = new System.Collections.Specialized.StringCollection();
			// These column names follow the order of the StoredProcedureColumns attribute. A
			// column added or removed here must also change in that attribute and in the alias map
			// below, or the three will disagree.
			thecolumnlist.Add("FLDCODE");
			thecolumnlist.Add("SECTION");
			thecolumnlist.Add("CNDESC");
			thecolumnlist.Add("CSTYPE");
			thecolumnlist.Add("CSLEN");
			thecolumnlist.Add("CNPUNCT");
			thecolumnlist.Add("CNTDEC");
			thecolumnlist.Add("CNTRJ");
			thecolumnlist.Add("CNTCAP");

			// Only the alias map is filled; the input and output maps are passed to the scan
			// empty.
			Hashtable inputcolumnmapslist = new Hashtable();
			Hashtable outputcolumnmapslist = new Hashtable();
			Hashtable aliascolumnmapslist = new Hashtable();

			// Each stored column name maps to the name the attribute's SELECT gives it, such as
			// FLDCODE to FieldCode. Hashtable.Add throws on a repeated key, so each column may
			// appear only once. A Hashtable keeps no order, so the order of these lines does not
			// matter.
			aliascolumnmapslist.Add("SECTION", "Section");
			aliascolumnmapslist.Add("CNTDEC", "Decimal");
			aliascolumnmapslist.Add("CNPUNCT", "Punctuation");
			aliascolumnmapslist.Add("FLDCODE", "FieldCode");
			aliascolumnmapslist.Add("CNTRJ", "RightJustify");
			aliascolumnmapslist.Add("CSLEN", "Length");
			aliascolumnmapslist.Add("CNDESC", "Description");
			aliascolumnmapslist.Add("CSTYPE", "Type");
			aliascolumnmapslist.Add("CNTCAP", "Capitals");

			// set default value for output
			recordsaffected = 0;

			// create the default table
			DataTable thetable = null;
			// The bridge gets the table name, the nine-column list and the alias map, with
			// LockAction.None. The table it returns becomes the only table in the result DataSet.
			thetable = dbconnection.ExecuteScan("CTL_TS_SECTIONS", "", inputcolumnmapslist, outputcolumnmapslist, thecolumnlist, aliascolumnmapslist, LockAction.None, "");
			thedataset.Tables.Add(thetable);

			// fix the sorting options on the new dataset
			if (thetable != null)
			{
				// An empty Sort string applies no ordering, so the default view shows rows in the
				// order the scan returned them.
				thedataset.Tables[0].DefaultView.Sort = "";
				// recordsaffected counts rows read, not rows changed. For example, a scan that
				// returns 12 rows sets it to 12.
				recordsaffected = thedataset.Tables[0].Rows.Count;
			}
			// A new DataSet is built on every call; nothing is cached between calls.
			return thedataset;
			}
		//-----------------------------------------------------
		// the update function 
		
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spSections_UPDATE( @FLDCODE          System.UInt16, @Original_FLDCODE System.UInt16, @SECTION          System.UInt16, @Original_SECTION System.UInt16, @CNDESC           System.String, @Original_CNDESC  System.String, @CSTYPE           System.UInt16, @Original_CSTYPE  System.UInt16, @CSLEN            System.UInt16, @Original_CSLEN   System.UInt16, @CNPUNCT          System.String, @Original_CNPUNCT System.String, @CNTDEC           System.String, @Original_CNTDEC  System.String, @CNTRJ            System.Boolean, @Original_CNTRJ   System.Boolean, @CNTCAP           System.Boolean, @Original_CNTCAP  System.Boolean) AS UPDATE CTL_TS_SECTIONS SET FLDCODE=@FLDCODE, SECTION=@SECTION, CNDESC =@CNDESC, CSTYPE =@CSTYPE, CSLEN  =@CSLEN, CNPUNCT=@CNPUNCT, CNTDEC =@CNTDEC, CNTRJ  =@CNTRJ, CNTCAP =@CNTCAP WHERE FLDCODE=@Original_FLDCODE AND SECTION=@Original_SECTION AND CNDESC =@Original_CNDESC  AND CSTYPE =@Original_CSTYPE  AND CSLEN  =@Original_CSLEN   AND CNPUNCT=@Original_CNPUNCT AND CNTDEC =@Original_CNTDEC  AND CNTRJ  =@Original_CNTRJ   AND CNTCAP =@Original_CNTCAP")]
		[StoredProcedureTableName("CTL_TS_SECTIONS")]
		[StoredProcedureCall("call tspath://shared/Sage.Business.CRE.FormattingServiceSP.dll;Sage.Business.CRE.FormattingServiceSP;spSections_UPDATE [!UInt16:FLDCODE:Default:@FLDCODE], [!UInt16:FLDCODE:Original:@Original_FLDCODE], [!UInt16:SECTION:Default:@SECTION], [!UInt16:SECTION:Original:@Original_SECTION], [!String:CNDESC:Default:@CNDESC], [!String:CNDESC:Original:@Original_CNDESC], [!UInt16:CSTYPE:Default:@CSTYPE], [!UInt16:CSTYPE:Original:@Original_CSTYPE], [!UInt16:CSLEN:Default:@CSLEN], [!UInt16:CSLEN:Original:@Original_CSLEN], [!String:CNPUNCT:Default:@CNPUNCT], [!String:CNPUNCT:Original:@Original_CNPUNCT], [!String:CNTDEC:Default:@CNTDEC], [!String:CNTDEC:Original:@Original_CNTDEC], [!Boolean:CNTRJ:Default:@CNTRJ], [!Boolean:CNTRJ:Original:@Original_CNTRJ], [!Boolean:CNTCAP:Default:@CNTCAP], [!Boolean:CNTCAP:Original:@Original_CNTCAP]")]
		[StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"CTL_TS_SECTIONS"}, new string[] {"CTL_TS_SECTIONS"})]
		public static DataTable spSections_UPDATE(UInt16 __paramFLDCODE, UInt16 __paramOriginal_FLDCODE, UInt16 __paramSECTION, UInt16 __paramOriginal_SECTION, String __paramCNDESC, String __paramOriginal_CNDESC, UInt16 __paramCSTYPE, UInt16 __paramOriginal_CSTYPE, UInt16 __paramCSLEN, UInt16 __paramOriginal_CSLEN, String __paramCNPUNCT, String __paramOriginal_CNPUNCT, String __paramCNTDEC, String __paramOriginal_CNTDEC, Boolean __paramCNTRJ, Boolean __paramOriginal_CNTRJ, Boolean __paramCNTCAP, Boolean __paramOriginal_CNTCAP, IDataBridge dbconnection, out int recordsaffected)
		{
			// This is the same guard as the read. It throws StoredProcedureException before any
			// hashtable is built.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// we will be returning this value
			recordsaffected = 0;
			
			// Create the vaules for the Update statement
			Hashtable __FieldsToSet = new Hashtable();
// __FieldsToSet holds the new value of every column, keyed by column name, so an update always
// rewrites all nine columns, including any the caller left unchanged. Each value is boxed with its
// parameter's type, UInt16, String or Boolean. Changing a parameter type therefore changes what
// the bridge receives.
__FieldsToSet.Add("FLDCODE", __paramFLDCODE);
__FieldsToSet.Add("SECTION", __paramSECTION);
__FieldsToSet.Add("CNDESC", __paramCNDESC);
__FieldsToSet.Add("CSTYPE", __paramCSTYPE);
__FieldsToSet.Add("CSLEN", __paramCSLEN);
__FieldsToSet.Add("CNPUNCT", __paramCNPUNCT);
__FieldsToSet.Add("CNTDEC", __paramCNTDEC);
__FieldsToSet.Add("CNTRJ", __paramCNTRJ);
__FieldsToSet.Add("CNTCAP", __paramCNTCAP);

			// create the parameter list 
			Hashtable __paramList = new Hashtable();
					// __paramList holds both the new value and the Original_ value of each column,
					// keyed by the C# parameter name. The condition text passed to ExecuteNonQuery
					// names the Original_ keys by these exact strings, so renaming a key means
					// changing that text too.
					__paramList.Add("__paramFLDCODE", 	__paramFLDCODE);
									// Original_ values pick out the row. As in the attribute's
									// WHERE clause, all nine stored columns must equal what is
									// passed here. For example, if the caller passes a CSLEN of 10
									// but the row holds 12, the condition does not hold for that
									// row.
									__paramList.Add("__paramOriginal_FLDCODE", 	__paramOriginal_FLDCODE);
									__paramList.Add("__paramSECTION", 	__paramSECTION);
									__paramList.Add("__paramOriginal_SECTION", 	__paramOriginal_SECTION);
									__paramList.Add("__paramCNDESC", 	__paramCNDESC);
									__paramList.Add("__paramOriginal_CNDESC", 	__paramOriginal_CNDESC);
									__paramList.Add("__paramCSTYPE", 	__paramCSTYPE);
									__paramList.Add("__paramOriginal_CSTYPE", 	__paramOriginal_CSTYPE);
									__paramList.Add("__paramCSLEN", 	__paramCSLEN);
									__paramList.Add("__paramOriginal_CSLEN", 	__paramOriginal_CSLEN);
									__paramList.Add("__paramCNPUNCT", 	__paramCNPUNCT);
									__paramList.Add("__paramOriginal_CNPUNCT", 	__paramOriginal_CNPUNCT);
									__paramList.Add("__paramCNTDEC", 	__paramCNTDEC);
									__paramList.Add("__paramOriginal_CNTDEC", 	__paramOriginal_CNTDEC);
									__paramList.Add("__paramCNTRJ", 	__paramCNTRJ);
									__paramList.Add("__paramOriginal_CNTRJ", 	__paramOriginal_CNTRJ);
									__paramList.Add("__paramCNTCAP", 	__paramCNTCAP);
									// The new values appear in both hashtables: in __FieldsToSet
									// by column name and in __paramList by parameter name. Keep
									// the two in step when a column changes.
									__paramList.Add("__paramOriginal_CNTCAP", 	__paramOriginal_CNTCAP);
					
					// create the default table
			DataTable thereturntable = new DataTable();
			
			// Execute the SQL Query
			dbconnection.ExecuteNonQuery("CTL_TS_SECTIONS", " FLDCODE = __paramOriginal_FLDCODE   AND   SECTION = __paramOriginal_SECTION   AND   CNDESC = __paramOriginal_CNDESC   AND   CSTYPE = __paramOriginal_CSTYPE   AND   CSLEN = __paramOriginal_CSLEN   AND   CNPUNCT = __paramOriginal_CNPUNCT   AND   CNTDEC = __paramOriginal_CNTDEC   AND   CNTRJ = __paramOriginal_CNTRJ   AND   CNTCAP = __paramOriginal_CNTCAP ", __paramList, 
									__FieldsToSet,
									QueryType.Update, thereturntable, out recordsaffected);
			
			// return result
			if (thereturntable.Columns.Count > 0)
			{
				// thereturntable is passed to the bridge and returned only if it has columns after
				// the call.
				return thereturntable;
			}
			// If the table is still without columns, the caller gets null, so a caller must check
			// for null before using the result.
			return null;
			}
		//-----------------------------------------------------
		// the create function 
		
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spSections_INSERT( @FLDCODE System.UInt16, @SECTION System.UInt16, @CNDESC  System.String, @CSTYPE  System.UInt16, @CSLEN   System.UInt16, @CNPUNCT System.String, @CNTDEC  System.String, @CNTRJ   System.Boolean, @CNTCAP  System.Boolean) AS INSERT INTO CTL_TS_SECTIONS ( FLDCODE, SECTION, CNDESC, CSTYPE, CSLEN, CNPUNCT, CNTDEC, CNTRJ, CNTCAP) VALUES( @FLDCODE, @SECTION, @CNDESC, @CSTYPE, @CSLEN, @CNPUNCT, @CNTDEC, @CNTRJ, @CNTCAP)")]
		[StoredProcedureCall("call tspath://shared/Sage.Business.CRE.FormattingServiceSP.dll;Sage.Business.CRE.FormattingServiceSP;spSections_INSERT [!UInt16:FLDCODE:Default:@FLDCODE], [!UInt16:SECTION:Default:@SECTION], [!String:CNDESC:Default:@CNDESC], [!UInt16:CSTYPE:Default:@CSTYPE], [!UInt16:CSLEN:Default:@CSLEN], [!String:CNPUNCT:Default:@CNPUNCT], [!String:CNTDEC:Default:@CNTDEC], [!Boolean:CNTRJ:Default:@CNTRJ], [!Boolean:CNTCAP:Default:@CNTCAP]")]
		[StoredProcedureTableName("CTL_TS_SECTIONS")]
		[StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"CTL_TS_SECTIONS"}, new string[] {"CTL_TS_SECTIONS"})]
		public static DataTable spSections_INSERT(UInt16 __paramFLDCODE, UInt16 __paramSECTION, String __paramCNDESC, UInt16 __paramCSTYPE, UInt16 __paramCSLEN, String __paramCNPUNCT, String __paramCNTDEC, Boolean __paramCNTRJ, Boolean __paramCNTCAP, IDataBridge dbconnection, out int recordsaffected)
		{
			// A null bridge throws StoredProcedureException with the message Bad Connection, as in
			// every method of this class.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// we will be returning this value
			recordsaffected = 0;
			
			// Create the vaules for the Insert
			Hashtable __FieldsToSet = new Hashtable();
// These are the nine values of the new row, one per column of CTL_TS_SECTIONS, keyed by column
// name. Nothing here checks for an existing row with the same FLDCODE and SECTION.
__FieldsToSet.Add("FLDCODE", __paramFLDCODE);
__FieldsToSet.Add("SECTION", __paramSECTION);
__FieldsToSet.Add("CNDESC", __paramCNDESC);
__FieldsToSet.Add("CSTYPE", __paramCSTYPE);
__FieldsToSet.Add("CSLEN", __paramCSLEN);
__FieldsToSet.Add("CNPUNCT", __paramCNPUNCT);
__FieldsToSet.Add("CNTDEC", __paramCNTDEC);
__FieldsToSet.Add("CNTRJ", __paramCNTRJ);
__FieldsToSet.Add("CNTCAP", __paramCNTCAP);
			
			// create the parameter list 
			Hashtable __paramList = new Hashtable();
					// The same values are keyed again by parameter name. There are no Original_
					// entries because an insert does not look up an existing row.
					__paramList.Add("__paramFLDCODE", 	__paramFLDCODE);
									__paramList.Add("__paramSECTION", 	__paramSECTION);
									__paramList.Add("__paramCNDESC", 	__paramCNDESC);
									__paramList.Add("__paramCSTYPE", 	__paramCSTYPE);
									__paramList.Add("__paramCSLEN", 	__paramCSLEN);
									__paramList.Add("__paramCNPUNCT", 	__paramCNPUNCT);
									__paramList.Add("__paramCNTDEC", 	__paramCNTDEC);
									__paramList.Add("__paramCNTRJ", 	__paramCNTRJ);
									__paramList.Add("__paramCNTCAP", 	__paramCNTCAP);
					
					// create the default table
			DataTable thereturntable = new DataTable();
			
			// Execute the SQL Query
			dbconnection.ExecuteNonQuery("CTL_TS_SECTIONS", "", __paramList, 
									__FieldsToSet,
									QueryType.Insert, thereturntable, out recordsaffected);
			
			// return result
			if (thereturntable.Columns.Count > 0)
			{
				// As with the update, the table is returned only when the bridge gave it columns.
				return thereturntable;
			}
			// A return table without columns becomes null.
			return null;
			}
		//-----------------------------------------------------
		// the delete function 
		
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spSections_DELETE ( @Original_FLDCODE System.UInt16, @Original_SECTION System.UInt16, @Original_CNDESC  System.String, @Original_CSTYPE  System.UInt16, @Original_CSLEN   System.UInt16, @Original_CNPUNCT System.String, @Original_CNTDEC  System.String, @Original_CNTRJ   System.Boolean, @Original_CNTCAP  System.Boolean) AS DELETE FROM CTL_TS_SECTIONS WHERE FLDCODE=@Original_FLDCODE AND SECTION=@Original_SECTION AND CNDESC =@Original_CNDESC  AND CSTYPE =@Original_CSTYPE  AND CSLEN  =@Original_CSLEN   AND CNPUNCT=@Original_CNPUNCT AND CNTDEC =@Original_CNTDEC  AND CNTRJ  =@Original_CNTRJ   AND CNTCAP =@Original_CNTCAP")]
		[StoredProcedureTableName("CTL_TS_SECTIONS")]
		[StoredProcedureCall("call tspath://shared/Sage.Business.CRE.FormattingServiceSP.dll;Sage.Business.CRE.FormattingServiceSP;spSections_DELETE [!UInt16:FLDCODE:Original:@Original_FLDCODE], [!UInt16:SECTION:Original:@Original_SECTION], [!String:CNDESC:Original:@Original_CNDESC], [!UInt16:CSTYPE:Original:@Original_CSTYPE], [!UInt16:CSLEN:Original:@Original_CSLEN], [!String:CNPUNCT:Original:@Original_CNPUNCT], [!String:CNTDEC:Original:@Original_CNTDEC], [!Boolean:CNTRJ:Original:@Original_CNTRJ], [!Boolean:CNTCAP:Original:@Original_CNTCAP]")]
		[StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"CTL_TS_SECTIONS"}, new string[] {"CTL_TS_SECTIONS"})]
		public static void spSections_DELETE(UInt16 __paramOriginal_FLDCODE, UInt16 __paramOriginal_SECTION, String __paramOriginal_CNDESC, UInt16 __paramOriginal_CSTYPE, UInt16 __paramOriginal_CSLEN, String __paramOriginal_CNPUNCT, String __paramOriginal_CNTDEC, Boolean __paramOriginal_CNTRJ, Boolean __paramOriginal_CNTCAP, IDataBridge dbconnection, out int recordsaffected)
		{
			// The delete takes no new values, only the Original_ values that identify the row.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// create the parameter list 
			Hashtable __paramList = new Hashtable();
					// Each Original_ value is keyed by the name the condition text uses. All nine
					// must equal the stored row for the condition to hold, so a stale value in any
					// column, such as an old CNDESC, leaves that row in place.
					__paramList.Add("__paramOriginal_FLDCODE", 	__paramOriginal_FLDCODE);
									__paramList.Add("__paramOriginal_SECTION", 	__paramOriginal_SECTION);
									__paramList.Add("__paramOriginal_CNDESC", 	__paramOriginal_CNDESC);
									__paramList.Add("__paramOriginal_CSTYPE", 	__paramOriginal_CSTYPE);
									__paramList.Add("__paramOriginal_CSLEN", 	__paramOriginal_CSLEN);
									__paramList.Add("__paramOriginal_CNPUNCT", 	__paramOriginal_CNPUNCT);
									__paramList.Add("__paramOriginal_CNTDEC", 	__paramOriginal_CNTDEC);
									__paramList.Add("__paramOriginal_CNTRJ", 	__paramOriginal_CNTRJ);
									__paramList.Add("__paramOriginal_CNTCAP", 	__paramOriginal_CNTCAP);
					// The delete call below passes null in place of __FieldsToSet and no return
					// table. The method's only result is recordsaffected, which the call's out
					// argument sets.
					recordsaffected = 0;
					// Execute the SQL Query
			dbconnection.ExecuteNonQuery("CTL_TS_SECTIONS", " FLDCODE = __paramOriginal_FLDCODE   AND   SECTION = __paramOriginal_SECTION   AND   CNDESC = __paramOriginal_CNDESC   AND   CSTYPE = __paramOriginal_CSTYPE   AND   CSLEN = __paramOriginal_CSLEN   AND   CNPUNCT = __paramOriginal_CNPUNCT   AND   CNTDEC = __paramOriginal_CNTDEC   AND   CNTRJ = __paramOriginal_CNTRJ   AND   CNTCAP = __paramOriginal_CNTCAP ", __paramList, 
				null,
				QueryType.Delete, out recordsaffected);
			
			}

		//-----------------------------------spCustomLists--------------------------------------------
		// query available customlists 
		
		[StoredProcedureAliasInformation(new string[] {"FieldCode", "Id", "Description", "Default"}, new string[] {"FLDCOD", "LSTIDX", "LSTITEM", "LSTDEF"}, new string[] {"CTL_TS_CUSTOM_LISTS"}, new string[] {"CTL_TS_CUSTOM_LISTS"}) ]		
		[StoredProcedureTableName("CTL_TS_CUSTOM_LISTS")]
		[StoredProcedureCall("call tspath://shared/Sage.Business.CRE.FormattingServiceSP.dll;Sage.Business.CRE.FormattingServiceSP;spCustomLists ")]
		[StoredProcedureColumns(new string[] {"FLDCOD", "LSTIDX", "LSTITEM", "LSTDEF"})]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spCustomLists() AS SELECT FLDCOD   AS FieldCode, LSTIDX   AS Id, LSTITEM  AS Description, LSTDEF   AS Default FROM CTL_TS_CUSTOM_LISTS")]
		public static DataSet spCustomLists(IDataBridge dbconnection,  out int recordsaffected)
		{
			// A null bridge throws here, the same way as in the sections methods.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// Create the result dataset
			DataSet thedataset = new DataSet();

			// Create the Column list 
			System.Collections.Specialized.StringCollection thecolumnlist = new System.Collections.Specialized.StringCollection();
			// These four columns follow the order of the StoredProcedureColumns attribute. This
			// table's column is spelled FLDCOD, not the FLDCODE used by CTL_TS_SECTIONS, and the
			// two must not be mixed up when copying code.
			thecolumnlist.Add("FLDCOD");
			thecolumnlist.Add("LSTIDX");
			thecolumnlist.Add("LSTITEM");
			thecolumnlist.Add("LSTDEF");

			Hashtable inputcolumnmapslist = new Hashtable();
			Hashtable outputcolumnmapslist = new Hashtable();
			Hashtable aliascolumnmapslist = new Hashtable();

			// The aliases follow the attribute's SELECT: for example, LSTITEM becomes Description
			// and LSTDEF becomes Default. Each key may be added only once.
			aliascolumnmapslist.Add("LSTIDX", "Id");
			aliascolumnmapslist.Add("LSTITEM", "Description");
			aliascolumnmapslist.Add("LSTDEF", "Default");
			aliascolumnmapslist.Add("FLDCOD", "FieldCode");

			// set default value for output
			recordsaffected = 0;

			// create the default table
			DataTable thetable = null;
			// This uses the same call as the sections read, against CTL_TS_CUSTOM_LISTS and with
			// this table's column list and alias map.
			thetable = dbconnection.ExecuteScan("CTL_TS_CUSTOM_LISTS", "", inputcolumnmapslist, outputcolumnmapslist, thecolumnlist, aliascolumnmapslist, LockAction.None, "");
			thedataset.Tables.Add(thetable);

			// fix the sorting options on the new dataset
			if (thetable != null)
			{
				// An empty Sort leaves the rows in the order the scan returned them.
				thedataset.Tables[0].DefaultView.Sort = "";
				// This is the number of list rows read. For example, a scan of 5 items sets it to
				// 5.
				recordsaffected = thedataset.Tables[0].Rows.Count;
			}
			return thedataset;
			}
		//-----------------------------------------------------
		// the update function 
		
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spCustomLists_UPDATE ( @FLDCOD           System.UInt16, @Original_FLDCOD  System.UInt16, @LSTIDX           System.UInt32, @Original_LSTIDX  System.UInt32, @LSTITEM          System.String, @Original_LSTITEM System.String, @LSTDEF           System.Boolean, @Original_LSTDEF  System.Boolean) AS UPDATE CTL_TS_CUSTOM_LISTS SET FLDCOD =@FLDCOD, LSTIDX =@LSTIDX, LSTITEM=@LSTITEM, LSTDEF =@LSTDEF WHERE FLDCOD =@Original_FLDCOD  AND LSTIDX =@Original_LSTIDX  AND LSTITEM=@Original_LSTITEM AND LSTDEF =@Original_LSTDEF")]
		[StoredProcedureTableName("CTL_TS_CUSTOM_LISTS")]
		[StoredProcedureCall("call tspath://shared/Sage.Business.CRE.FormattingServiceSP.dll;Sage.Business.CRE.FormattingServiceSP;spCustomLists_UPDATE [!UInt16:FLDCOD:Default:@FLDCOD], [!UInt16:FLDCOD:Original:@Original_FLDCOD], [!UInt32:LSTIDX:Default:@LSTIDX], [!UInt32:LSTIDX:Original:@Original_LSTIDX], [!String:LSTITEM:Default:@LSTITEM], [!String:LSTITEM:Original:@Original_LSTITEM], [!Boolean:LSTDEF:Default:@LSTDEF], [!Boolean:LSTDEF:Original:@Original_LSTDEF]")]
		[StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"CTL_TS_CUSTOM_LISTS"}, new string[] {"CTL_TS_CUSTOM_LISTS"})]
		public static DataTable spCustomLists_UPDATE(UInt16 __paramFLDCOD, UInt16 __paramOriginal_FLDCOD, UInt32 __paramLSTIDX, UInt32 __paramOriginal_LSTIDX, String __paramLSTITEM, String __paramOriginal_LSTITEM, Boolean __paramLSTDEF, Boolean __paramOriginal_LSTDEF, IDataBridge dbconnection, out int recordsaffected)
		{
			// This guard runs before recordsaffected is set or any hashtable is built.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// we will be returning this value
			recordsaffected = 0;
			
			// Create the vaules for the Update statement
			Hashtable __FieldsToSet = new Hashtable();
// All four columns are rewritten. LSTIDX is boxed as UInt32, unlike the UInt16 columns, so its
// parameter type must stay in step with the UInt32 the attributes declare for it.
__FieldsToSet.Add("FLDCOD", __paramFLDCOD);
__FieldsToSet.Add("LSTIDX", __paramLSTIDX);
__FieldsToSet.Add("LSTITEM", __paramLSTITEM);
__FieldsToSet.Add("LSTDEF", __paramLSTDEF);

			// create the parameter list 
			Hashtable __paramList = new Hashtable();
					// New values and Original_ values are both keyed by parameter name. The
					// condition text names the four Original_ keys by these strings.
					__paramList.Add("__paramFLDCOD", 	__paramFLDCOD);
									// The row is matched on all four original values. To change an
									// item's text through LSTITEM, the caller must therefore pass
									// its current text as Original_LSTITEM.
									__paramList.Add("__paramOriginal_FLDCOD", 	__paramOriginal_FLDCOD);
									__paramList.Add("__paramLSTIDX", 	__paramLSTIDX);
									__paramList.Add("__paramOriginal_LSTIDX", 	__paramOriginal_LSTIDX);
									__paramList.Add("__paramLSTITEM", 	__paramLSTITEM);
									__paramList.Add("__paramOriginal_LSTITEM", 	__paramOriginal_LSTITEM);
									__paramList.Add("__paramLSTDEF", 	__paramLSTDEF);
									__paramList.Add("__paramOriginal_LSTDEF", 	__paramOriginal_LSTDEF);
					
					// create the default table
			DataTable thereturntable = new DataTable();
			
			// Execute the SQL Query
			dbconnection.ExecuteNonQuery("CTL_TS_CUSTOM_LISTS", " FLDCOD = __paramOriginal_FLDCOD   AND   LSTIDX = __paramOriginal_LSTIDX   AND   LSTITEM = __paramOriginal_LSTITEM   AND   LSTDEF = __paramOriginal_LSTDEF ", __paramList, 
									__FieldsToSet,
									QueryType.Update, thereturntable, out recordsaffected);
			
			// return result
			if (thereturntable.Columns.Count > 0)
			{
				// The table is returned only if the bridge added columns to it.
				return thereturntable;
			}
			// Otherwise the result is null.
			return null;
			}
		//-----------------------------------------------------
		// the create function 
		
		[StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"CTL_TS_CUSTOM_LISTS"}, new string[] {"CTL_TS_CUSTOM_LISTS"})]
		[StoredProcedureCall("call tspath://shared/Sage.Business.CRE.FormattingServiceSP.dll;Sage.Business.CRE.FormattingServiceSP;spCustomLists_INSERT [!UInt16:FLDCOD:Default:@FLDCOD], [!UInt32:LSTIDX:Default:@LSTIDX], [!String:LSTITEM:Default:@LSTITEM], [!Boolean:LSTDEF:Default:@LSTDEF]")]
		[StoredProcedureTableName("CTL_TS_CUSTOM_LISTS")]
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spCustomLists_INSERT ( @FLDCOD  System.UInt16, @LSTIDX  System.UInt32, @LSTITEM System.String, @LSTDEF  System.Boolean) AS INSERT INTO CTL_TS_CUSTOM_LISTS ( FLDCOD, LSTIDX, LSTITEM, LSTDEF) VALUES ( @FLDCOD, @LSTIDX, @LSTITEM, @LSTDEF)")]
		public static DataTable spCustomLists_INSERT(UInt16 __paramFLDCOD, UInt32 __paramLSTIDX, String __paramLSTITEM, Boolean __paramLSTDEF, IDataBridge dbconnection, out int recordsaffected)
		{
			// The guard throws before any value is packed.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// we will be returning this value
			recordsaffected = 0;
			
			// Create the vaules for the Insert
			Hashtable __FieldsToSet = new Hashtable();
// These are the values of the new list row. No check is made here for an existing row with the
// same FLDCOD and LSTIDX.
__FieldsToSet.Add("FLDCOD", __paramFLDCOD);
__FieldsToSet.Add("LSTIDX", __paramLSTIDX);
__FieldsToSet.Add("LSTITEM", __paramLSTITEM);
__FieldsToSet.Add("LSTDEF", __paramLSTDEF);
			
			// create the parameter list 
			Hashtable __paramList = new Hashtable();
					// The same four values are keyed by parameter name; an insert has no Original_
					// entries.
					__paramList.Add("__paramFLDCOD", 	__paramFLDCOD);
									__paramList.Add("__paramLSTIDX", 	__paramLSTIDX);
									__paramList.Add("__paramLSTITEM", 	__paramLSTITEM);
									__paramList.Add("__paramLSTDEF", 	__paramLSTDEF);
					
					// create the default table
			DataTable thereturntable = new DataTable();
			
			// Execute the SQL Query
			dbconnection.ExecuteNonQuery("CTL_TS_CUSTOM_LISTS", "", __paramList, 
									__FieldsToSet,
									QueryType.Insert, thereturntable, out recordsaffected);
			
			// return result
			if (thereturntable.Columns.Count > 0)
			{
				// The table is returned only when it gained columns.
				return thereturntable;
			}
			// A table without columns gives null, as in the other data-changing methods.
			return null;
			}
		//-----------------------------------------------------
		// the delete function 
		
		[StoredProcedureOriginalQuery("CREATE PROCEDURE spCustomLists_DELETE ( @Original_FLDCOD  System.UInt16, @Original_LSTIDX  System.UInt32, @Original_LSTITEM System.String, @Original_LSTDEF  System.Boolean) AS DELETE FROM CTL_TS_CUSTOM_LISTS WHERE FLDCOD =@Original_FLDCOD  AND LSTIDX =@Original_LSTIDX  AND LSTITEM=@Original_LSTITEM AND LSTDEF =@Original_LSTDEF")]
		[StoredProcedureTableName("CTL_TS_CUSTOM_LISTS")]
		[StoredProcedureCall("call tspath://shared/Sage.Business.CRE.FormattingServiceSP.dll;Sage.Business.CRE.FormattingServiceSP;spCustomLists_DELETE [!UInt16:FLDCOD:Original:@Original_FLDCOD], [!UInt32:LSTIDX:Original:@Original_LSTIDX], [!String:LSTITEM:Original:@Original_LSTITEM], [!Boolean:LSTDEF:Original:@Original_LSTDEF]")]
		[StoredProcedureAliasInformation(new string[] {}, new string[] {}, new string[] {"CTL_TS_CUSTOM_LISTS"}, new string[] {"CTL_TS_CUSTOM_LISTS"})]
		public static void spCustomLists_DELETE(UInt16 __paramOriginal_FLDCOD, UInt32 __paramOriginal_LSTIDX, String __paramOriginal_LSTITEM, Boolean __paramOriginal_LSTDEF, IDataBridge dbconnection, out int recordsaffected)
		{
			// This is the last method with the same guard; the exception is thrown before any
			// parameter is built.
			if (dbconnection == null)
			{
				throw new StoredProcedureException("Bad Connection");
			}
			// create the parameter list 
			Hashtable __paramList = new Hashtable();
					// Only Original_ values are needed. The condition holds only when all four
					// match, so a stale LSTDEF, such as true when the row now holds false, leaves
					// the row in place.
					__paramList.Add("__paramOriginal_FLDCOD", 	__paramOriginal_FLDCOD);
									__paramList.Add("__paramOriginal_LSTIDX", 	__paramOriginal_LSTIDX);
									__paramList.Add("__paramOriginal_LSTITEM", 	__paramOriginal_LSTITEM);
									__paramList.Add("__paramOriginal_LSTDEF", 	__paramOriginal_LSTDEF);
					// The call below passes null in place of __FieldsToSet and no return table, so
					// recordsaffected is the method's only result.
					recordsaffected = 0;
					// Execute the SQL Query
			dbconnection.ExecuteNonQuery("CTL_TS_CUSTOM_LISTS", " FLDCOD = __paramOriginal_FLDCOD   AND   LSTIDX = __paramOriginal_LSTIDX   AND   LSTITEM = __paramOriginal_LSTITEM   AND   LSTDEF = __paramOriginal_LSTDEF ", __paramList, 
				null,
				QueryType.Delete, out recordsaffected);
			
			}


	}

}
