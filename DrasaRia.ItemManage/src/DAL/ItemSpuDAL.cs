/*
 * Reads and writes the POS_ItemSpu style table in a local SQLite database, with a few statements
 * that also reach POS_Item, POS_Stock, POS_Category, POS_Unit and POS_StoreParam. The write
 * methods only build a DBSQLCommand holding SQL text and SQLiteParameter objects and return it, so
 * running it, and any grouping of several commands, is left to the caller. The read and count
 * methods run at once through SQLHelper.GetInstance().GetSQLHelper() and return a DataSet or an
 * int. Every read and count starts from IsDelete=0 and then appends the caller's strWhere text.
 * DataTableToList turns a returned table into ItemSpuMaster objects and reads the extra joined or
 * label columns only when they are present.
 */
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using DrasaRia.TData;

namespace DrasaRia.ItemManage.DAL
{
	/// <summary>
	/// Declares no fields, so an instance carries no state between calls. Each method builds its
	/// own StringBuilder and parameters, and commands from different calls share nothing.
	/// </summary>
	public class ItemSpuDAL
	{
		/// <summary>
		/// Builds an insert command without running it; the caller executes the returned
		/// DBSQLCommand. The SQL binds parameters by name, but the values below are assigned by
		/// array position. The column list, the parameter array and the index assignments must
		/// therefore stay in the same order.
		/// </summary>
		public DBSQLCommand Add(ItemSpuMaster model)
		{
			// The command is filled at the end with the finished SQL and the parameter array;
			// nothing touches the database inside this method.
			DBSQLCommand dBSQLCommand = new DBSQLCommand();
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into POS_ItemSpu(");
			// 71 columns are listed. They match the 71 placeholders on the values line and the
			// parameter indexes 0 to 70 below.
			strSql.Append("Id,StoreId,PlaceOrigin,PurchasePrice,RetailPrice,ItemType,PackFactor,DeductType,DeductValue,Status,IsColorSize,ColorSizePlan,SpuCode,ColorGroupId,ColorCodeList,ColorNameList,SizeGroupId,SizeCodeList,SizeNameList,Remark,IsStock,MeasureFlag,IsPoint,SpuName,PointValue,IsDelete,IsUpload,InitStock,MinStock,MaxStock,IsEnjoyVIPPrice,VipPrice1,VipPrice2,VipPrice3,PyCode,VipPrice4,VipPrice5,WholePrice1,WholePrice2,WholePrice3,WholePrice4,WholePrice5,SpecsGroupId,CreatedTime,CreatedBy,Specification,LastUpdateTime,LastUpdateBy,UnitId,CategoryId,BrandId,VendorId,IsOnlineSale,IsFree,SelfNum,ProductionDate,ValidityDays,MinPrice,component,grade,plusMaterial,isAlterItemPrice,dynamicAttr,printKitSeting,printLabSeting,SortNo,userDefined1,userDefined2,userDefined3,userDefined4,defaultImagePath");
			strSql.Append(") values (");
			strSql.Append("@Id,@StoreId,@PlaceOrigin,@PurchasePrice,@RetailPrice,@ItemType,@PackFactor,@DeductType,@DeductValue,@Status,@IsColorSize,@ColorSizePlan,@SpuCode,@ColorGroupId,@ColorCodeList,@ColorNameList,@SizeGroupId,@SizeCodeList,@SizeNameList,@Remark,@IsStock,@MeasureFlag,@IsPoint,@SpuName,@PointValue,@IsDelete,@IsUpload,@InitStock,@MinStock,@MaxStock,@IsEnjoyVIPPrice,@VipPrice1,@VipPrice2,@VipPrice3,@PyCode,@VipPrice4,@VipPrice5,@WholePrice1,@WholePrice2,@WholePrice3,@WholePrice4,@WholePrice5,@SpecsGroupId,@CreatedTime,@CreatedBy,@Specification,@LastUpdateTime,@LastUpdateBy,@UnitId,@CategoryId,@BrandId,@VendorId,@IsOnlineSale,@IsFree,@SelfNum,@ProductionDate,@ValidityDays,@MinPrice,@component,@grade,@plusMaterial,@isAlterItemPrice,@dynamicAttr,@printKitSeting,@printLabSeting,@SortNo,@userDefined1,@userDefined2,@userDefined3,@userDefined4,@defaultImagePath");
			strSql.Append(") ");
			// Each parameter carries a DbType and a size. CreatedTime, LastUpdateTime and
			// ProductionDate are bound as strings rather than date types. IsStock, PointValue,
			// IsDelete, IsUpload and SortNo are Int32, while IsColorSize, IsPoint and the other
			// flag columns are strings.
			SQLiteParameter[] parameters = new SQLiteParameter[]
			{
				new SQLiteParameter("@Id", DbType.String, 50),
				new SQLiteParameter("@StoreId", DbType.String, 50),
				new SQLiteParameter("@PlaceOrigin", DbType.String, 50),
				new SQLiteParameter("@PurchasePrice", DbType.Decimal, 8),
				new SQLiteParameter("@RetailPrice", DbType.Decimal, 8),
				new SQLiteParameter("@ItemType", DbType.String, 1),
				new SQLiteParameter("@PackFactor", DbType.Decimal, 8),
				new SQLiteParameter("@DeductType", DbType.String, 1),
				new SQLiteParameter("@DeductValue", DbType.Decimal, 8),
				new SQLiteParameter("@Status", DbType.String, 1),
				new SQLiteParameter("@IsColorSize", DbType.String, 10),
				new SQLiteParameter("@ColorSizePlan", DbType.String, 3),
				new SQLiteParameter("@SpuCode", DbType.String, 30),
				new SQLiteParameter("@ColorGroupId", DbType.String, 50),
				new SQLiteParameter("@ColorCodeList", DbType.String, 100),
				new SQLiteParameter("@ColorNameList", DbType.String, 100),
				new SQLiteParameter("@SizeGroupId", DbType.String, 50),
				new SQLiteParameter("@SizeCodeList", DbType.String, 100),
				new SQLiteParameter("@SizeNameList", DbType.String, 100),
				new SQLiteParameter("@Remark", DbType.String, 250),
				new SQLiteParameter("@IsStock", DbType.Int32, 8),
				new SQLiteParameter("@MeasureFlag", DbType.String, 1),
				new SQLiteParameter("@IsPoint", DbType.String, 1),
				new SQLiteParameter("@SpuName", DbType.String, 50),
				new SQLiteParameter("@PointValue", DbType.Int32, 8),
				new SQLiteParameter("@IsDelete", DbType.Int32, 8),
				new SQLiteParameter("@IsUpload", DbType.Int32, 8),
				new SQLiteParameter("@InitStock", DbType.Decimal, 8),
				new SQLiteParameter("@MinStock", DbType.Decimal, 8),
				new SQLiteParameter("@MaxStock", DbType.Decimal, 8),
				new SQLiteParameter("@IsEnjoyVIPPrice", DbType.String, 2),
				new SQLiteParameter("@VipPrice1", DbType.Decimal, 8),
				new SQLiteParameter("@VipPrice2", DbType.Decimal, 8),
				new SQLiteParameter("@VipPrice3", DbType.Decimal, 8),
				new SQLiteParameter("@PyCode", DbType.String, 50),
				new SQLiteParameter("@VipPrice4", DbType.Decimal, 8),
				new SQLiteParameter("@VipPrice5", DbType.Decimal, 8),
				new SQLiteParameter("@WholePrice1", DbType.Decimal, 8),
				new SQLiteParameter("@WholePrice2", DbType.Decimal, 8),
				new SQLiteParameter("@WholePrice3", DbType.Decimal, 8),
				new SQLiteParameter("@WholePrice4", DbType.Decimal, 8),
				new SQLiteParameter("@WholePrice5", DbType.Decimal, 8),
				new SQLiteParameter("@SpecsGroupId", DbType.String, 50),
				new SQLiteParameter("@CreatedTime", DbType.String, 19),
				new SQLiteParameter("@CreatedBy", DbType.String, 50),
				new SQLiteParameter("@Specification", DbType.String, 30),
				new SQLiteParameter("@LastUpdateTime", DbType.String, 19),
				new SQLiteParameter("@LastUpdateBy", DbType.String, 50),
				new SQLiteParameter("@UnitId", DbType.String, 50),
				new SQLiteParameter("@CategoryId", DbType.String, 50),
				new SQLiteParameter("@BrandId", DbType.String, 50),
				new SQLiteParameter("@VendorId", DbType.String, 50),
				new SQLiteParameter("@IsOnlineSale", DbType.String, 20),
				new SQLiteParameter("@IsFree", DbType.String, 20),
				new SQLiteParameter("@SelfNum", DbType.String, 50),
				new SQLiteParameter("@ProductionDate", DbType.String, 50),
				new SQLiteParameter("@ValidityDays", DbType.String, 20),
				new SQLiteParameter("@MinPrice", DbType.Decimal, 8),
				new SQLiteParameter("@component", DbType.String, 100),
				new SQLiteParameter("@grade", DbType.String, 50),
				new SQLiteParameter("@plusMaterial", DbType.String, 50),
				new SQLiteParameter("@isAlterItemPrice", DbType.String, 10),
				new SQLiteParameter("@dynamicAttr", DbType.String, 2000),
				new SQLiteParameter("@printKitSeting", DbType.String, 2000),
				new SQLiteParameter("@printLabSeting", DbType.String, 2000),
				new SQLiteParameter("@SortNo", DbType.Int32, 8),
				new SQLiteParameter("@userDefined1", DbType.String, 50),
				new SQLiteParameter("@userDefined2", DbType.String, 50),
				new SQLiteParameter("@userDefined3", DbType.String, 50),
				new SQLiteParameter("@userDefined4", DbType.String, 50),
				new SQLiteParameter("@defaultImagePath", DbType.String, 100)
			};
			// Each index must point at the parameter of the same name declared above. Inserting or
			// removing one entry shifts every value after it onto the wrong column.
			parameters[0].Value = model.Id;
			parameters[1].Value = model.StoreId;
			parameters[2].Value = model.PlaceOrigin;
			parameters[3].Value = model.PurchasePrice;
			parameters[4].Value = model.RetailPrice;
			parameters[5].Value = model.ItemType;
			parameters[6].Value = model.PackFactor;
			parameters[7].Value = model.DeductType;
			parameters[8].Value = model.DeductValue;
			parameters[9].Value = model.Status;
			parameters[10].Value = model.IsColorSize;
			parameters[11].Value = model.ColorSizePlan;
			parameters[12].Value = model.SpuCode;
			parameters[13].Value = model.ColorGroupId;
			parameters[14].Value = model.ColorCodeList;
			parameters[15].Value = model.ColorNameList;
			parameters[16].Value = model.SizeGroupId;
			parameters[17].Value = model.SizeCodeList;
			parameters[18].Value = model.SizeNameList;
			parameters[19].Value = model.Remark;
			parameters[20].Value = model.IsStock;
			parameters[21].Value = model.MeasureFlag;
			parameters[22].Value = model.IsPoint;
			parameters[23].Value = model.SpuName;
			parameters[24].Value = model.PointValue;
			// IsDelete and IsUpload come from the model as well, so a new row is only seen by the
			// IsDelete=0 queries if the model holds 0 there.
			parameters[25].Value = model.IsDelete;
			parameters[26].Value = model.IsUpload;
			parameters[27].Value = model.InitStock;
			parameters[28].Value = model.MinStock;
			parameters[29].Value = model.MaxStock;
			parameters[30].Value = model.IsEnjoyVIPPrice;
			parameters[31].Value = model.VipPrice1;
			parameters[32].Value = model.VipPrice2;
			parameters[33].Value = model.VipPrice3;
			parameters[34].Value = model.PyCode;
			parameters[35].Value = model.VipPrice4;
			parameters[36].Value = model.VipPrice5;
			parameters[37].Value = model.WholePrice1;
			parameters[38].Value = model.WholePrice2;
			parameters[39].Value = model.WholePrice3;
			parameters[40].Value = model.WholePrice4;
			parameters[41].Value = model.WholePrice5;
			parameters[42].Value = model.SpecsGroupId;
			// CreatedTime is taken from the model as is. This method stamps no time of its own, so
			// the caller fills CreatedTime and LastUpdateTime before calling.
			parameters[43].Value = model.CreatedTime;
			parameters[44].Value = model.CreatedBy;
			parameters[45].Value = model.Specification;
			parameters[46].Value = model.LastUpdateTime;
			parameters[47].Value = model.LastUpdateBy;
			parameters[48].Value = model.UnitId;
			parameters[49].Value = model.CategoryId;
			parameters[50].Value = model.BrandId;
			parameters[51].Value = model.VendorId;
			parameters[52].Value = model.IsOnlineSale;
			parameters[53].Value = model.IsFree;
			parameters[54].Value = model.SelfNum;
			parameters[55].Value = model.ProductionDate;
			parameters[56].Value = model.ValidityDays;
			// MinPrice is written like the other prices, but DataTableToList reads it back only
			// when the result table has that column.
			parameters[57].Value = model.MinPrice;
			parameters[58].Value = model.component;
			parameters[59].Value = model.grade;
			parameters[60].Value = model.plusMaterial;
			parameters[61].Value = model.isAlterItemPrice;
			parameters[62].Value = model.dynamicAttr;
			parameters[63].Value = model.printKitSeting;
			parameters[64].Value = model.printLabSeting;
			parameters[65].Value = model.SortNo;
			parameters[66].Value = model.userDefined1;
			parameters[67].Value = model.userDefined2;
			parameters[68].Value = model.userDefined3;
			parameters[69].Value = model.userDefined4;
			parameters[70].Value = model.defaultImagePath;
			// The SQL text is fixed, so every model produces the same statement and only the
			// parameter values differ.
			dBSQLCommand.Sql = strSql.ToString();
			dBSQLCommand.Parameters = parameters;
			return dBSQLCommand;
		}

		/// <summary>
		/// Overwrites every column of the row whose Id equals model.Id, including CreatedTime,
		/// CreatedBy, IsDelete and IsUpload. A partly filled model therefore writes whatever its
		/// unset properties hold over the stored values, so the caller should pass an object that
		/// carries every value meant to remain.
		/// </summary>
		public DBSQLCommand Update(ItemSpuMaster model)
		{
			DBSQLCommand dBSQLCommand = new DBSQLCommand();
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update POS_ItemSpu set ");
			// Setting Id to @Id, the same value the where clause matches, leaves the key as it is;
			// this statement cannot move a row to a new Id.
			strSql.Append(" Id = @Id , ");
			strSql.Append(" StoreId = @StoreId , ");
			strSql.Append(" PlaceOrigin = @PlaceOrigin , ");
			strSql.Append(" PurchasePrice = @PurchasePrice , ");
			strSql.Append(" RetailPrice = @RetailPrice , ");
			strSql.Append(" ItemType = @ItemType , ");
			strSql.Append(" PackFactor = @PackFactor , ");
			strSql.Append(" DeductType = @DeductType , ");
			strSql.Append(" DeductValue = @DeductValue , ");
			strSql.Append(" Status = @Status , ");
			strSql.Append(" IsColorSize = @IsColorSize , ");
			strSql.Append(" ColorSizePlan = @ColorSizePlan , ");
			strSql.Append(" SpuCode = @SpuCode , ");
			strSql.Append(" ColorGroupId = @ColorGroupId , ");
			strSql.Append(" ColorCodeList = @ColorCodeList , ");
			strSql.Append(" ColorNameList = @ColorNameList , ");
			strSql.Append(" SizeGroupId = @SizeGroupId , ");
			strSql.Append(" SizeCodeList = @SizeCodeList , ");
			strSql.Append(" SizeNameList = @SizeNameList , ");
			strSql.Append(" Remark = @Remark , ");
			strSql.Append(" IsStock = @IsStock , ");
			strSql.Append(" MeasureFlag = @MeasureFlag , ");
			strSql.Append(" IsPoint = @IsPoint , ");
			strSql.Append(" SpuName = @SpuName , ");
			strSql.Append(" PointValue = @PointValue , ");
			strSql.Append(" IsDelete = @IsDelete , ");
			strSql.Append(" IsUpload = @IsUpload , ");
			strSql.Append(" InitStock = @InitStock , ");
			strSql.Append(" MinStock = @MinStock , ");
			strSql.Append(" MaxStock = @MaxStock , ");
			strSql.Append(" IsEnjoyVIPPrice = @IsEnjoyVIPPrice , ");
			strSql.Append(" VipPrice1 = @VipPrice1 , ");
			strSql.Append(" VipPrice2 = @VipPrice2 , ");
			strSql.Append(" VipPrice3 = @VipPrice3 , ");
			strSql.Append(" PyCode = @PyCode , ");
			strSql.Append(" VipPrice4 = @VipPrice4 , ");
			strSql.Append(" VipPrice5 = @VipPrice5 , ");
			strSql.Append(" WholePrice1 = @WholePrice1 , ");
			strSql.Append(" WholePrice2 = @WholePrice2 , ");
			strSql.Append(" WholePrice3 = @WholePrice3 , ");
			strSql.Append(" WholePrice4 = @WholePrice4 , ");
			strSql.Append(" WholePrice5 = @WholePrice5 , ");
			strSql.Append(" SpecsGroupId = @SpecsGroupId , ");
			strSql.Append(" CreatedTime = @CreatedTime , ");
			strSql.Append(" CreatedBy = @CreatedBy , ");
			strSql.Append(" Specification = @Specification , ");
			strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
			strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
			strSql.Append(" UnitId = @UnitId , ");
			strSql.Append(" CategoryId = @CategoryId , ");
			strSql.Append(" BrandId = @BrandId , ");
			strSql.Append(" VendorId = @VendorId,  ");
			strSql.Append(" IsOnlineSale=@IsOnlineSale,");
			strSql.Append(" IsFree=@IsFree,");
			strSql.Append(" SelfNum=@SelfNum,");
			strSql.Append(" ProductionDate=@ProductionDate,");
			strSql.Append(" ValidityDays=@ValidityDays,");
			strSql.Append(" MinPrice=@MinPrice,");
			strSql.Append(" component=@component,");
			strSql.Append(" grade=@grade,");
			strSql.Append(" plusMaterial=@plusMaterial,");
			strSql.Append(" isAlterItemPrice=@isAlterItemPrice,");
			strSql.Append(" dynamicAttr=@dynamicAttr,");
			strSql.Append(" printKitSeting=@printKitSeting,");
			strSql.Append(" printLabSeting=@printLabSeting,");
			strSql.Append(" SortNo=@SortNo,");
			strSql.Append(" userDefined1=@userDefined1,");
			strSql.Append(" userDefined2=@userDefined2,");
			strSql.Append(" userDefined3=@userDefined3,");
			strSql.Append(" userDefined4=@userDefined4,");
			strSql.Append(" defaultImagePath=@defaultImagePath");
			// If no row has this Id, the statement changes nothing and inserts nothing, so new
			// styles go through Add.
			strSql.Append(" where Id=@Id  ");
			// Declared in the same order as Add's array, so indexes 0 to 70 refer to the same
			// columns in both methods.
			SQLiteParameter[] parameters = new SQLiteParameter[]
			{
				new SQLiteParameter("@Id", DbType.String, 50),
				new SQLiteParameter("@StoreId", DbType.String, 50),
				new SQLiteParameter("@PlaceOrigin", DbType.String, 50),
				new SQLiteParameter("@PurchasePrice", DbType.Decimal, 8),
				new SQLiteParameter("@RetailPrice", DbType.Decimal, 8),
				new SQLiteParameter("@ItemType", DbType.String, 1),
				new SQLiteParameter("@PackFactor", DbType.Decimal, 8),
				new SQLiteParameter("@DeductType", DbType.String, 1),
				new SQLiteParameter("@DeductValue", DbType.Decimal, 8),
				new SQLiteParameter("@Status", DbType.String, 1),
				new SQLiteParameter("@IsColorSize", DbType.String, 3),
				new SQLiteParameter("@ColorSizePlan", DbType.String, 3),
				new SQLiteParameter("@SpuCode", DbType.String, 30),
				new SQLiteParameter("@ColorGroupId", DbType.String, 50),
				new SQLiteParameter("@ColorCodeList", DbType.String, 100),
				new SQLiteParameter("@ColorNameList", DbType.String, 100),
				new SQLiteParameter("@SizeGroupId", DbType.String, 50),
				new SQLiteParameter("@SizeCodeList", DbType.String, 100),
				new SQLiteParameter("@SizeNameList", DbType.String, 100),
				new SQLiteParameter("@Remark", DbType.String, 250),
				new SQLiteParameter("@IsStock", DbType.Int32, 8),
				new SQLiteParameter("@MeasureFlag", DbType.String, 1),
				new SQLiteParameter("@IsPoint", DbType.String, 1),
				new SQLiteParameter("@SpuName", DbType.String, 50),
				new SQLiteParameter("@PointValue", DbType.Int32, 8),
				new SQLiteParameter("@IsDelete", DbType.Int32, 8),
				new SQLiteParameter("@IsUpload", DbType.Int32, 8),
				new SQLiteParameter("@InitStock", DbType.Decimal, 8),
				new SQLiteParameter("@MinStock", DbType.Decimal, 8),
				new SQLiteParameter("@MaxStock", DbType.Decimal, 8),
				new SQLiteParameter("@IsEnjoyVIPPrice", DbType.String, 3),
				new SQLiteParameter("@VipPrice1", DbType.Decimal, 8),
				new SQLiteParameter("@VipPrice2", DbType.Decimal, 8),
				new SQLiteParameter("@VipPrice3", DbType.Decimal, 8),
				new SQLiteParameter("@PyCode", DbType.String, 50),
				new SQLiteParameter("@VipPrice4", DbType.Decimal, 8),
				new SQLiteParameter("@VipPrice5", DbType.Decimal, 8),
				new SQLiteParameter("@WholePrice1", DbType.Decimal, 8),
				new SQLiteParameter("@WholePrice2", DbType.Decimal, 8),
				new SQLiteParameter("@WholePrice3", DbType.Decimal, 8),
				new SQLiteParameter("@WholePrice4", DbType.Decimal, 8),
				new SQLiteParameter("@WholePrice5", DbType.Decimal, 8),
				new SQLiteParameter("@SpecsGroupId", DbType.String, 50),
				new SQLiteParameter("@CreatedTime", DbType.String, 19),
				new SQLiteParameter("@CreatedBy", DbType.String, 50),
				new SQLiteParameter("@Specification", DbType.String, 30),
				new SQLiteParameter("@LastUpdateTime", DbType.String, 19),
				new SQLiteParameter("@LastUpdateBy", DbType.String, 50),
				new SQLiteParameter("@UnitId", DbType.String, 50),
				new SQLiteParameter("@CategoryId", DbType.String, 50),
				new SQLiteParameter("@BrandId", DbType.String, 50),
				new SQLiteParameter("@VendorId", DbType.String, 50),
				new SQLiteParameter("@IsOnlineSale", DbType.String, 20),
				new SQLiteParameter("@IsFree", DbType.String, 10),
				new SQLiteParameter("@SelfNum", DbType.String, 50),
				new SQLiteParameter("@ProductionDate", DbType.String, 50),
				new SQLiteParameter("@ValidityDays", DbType.String, 20),
				new SQLiteParameter("@MinPrice", DbType.Decimal, 8),
				new SQLiteParameter("@component", DbType.String, 100),
				new SQLiteParameter("@grade", DbType.String, 50),
				new SQLiteParameter("@plusMaterial", DbType.String, 50),
				new SQLiteParameter("@isAlterItemPrice", DbType.String, 10),
				new SQLiteParameter("@dynamicAttr", DbType.String, 2000),
				new SQLiteParameter("@printKitSeting", DbType.String, 2000),
				new SQLiteParameter("@printLabSeting", DbType.String, 2000),
				new SQLiteParameter("@SortNo", DbType.Int32, 8),
				new SQLiteParameter("@userDefined1", DbType.String, 50),
				new SQLiteParameter("@userDefined2", DbType.String, 50),
				new SQLiteParameter("@userDefined3", DbType.String, 50),
				new SQLiteParameter("@userDefined4", DbType.String, 50),
				new SQLiteParameter("@defaultImagePath", DbType.String, 50)
			};
			// Same index-to-name pairing as in Add. The parameter array must keep the same order
			// as these assignments.
			parameters[0].Value = model.Id;
			parameters[1].Value = model.StoreId;
			parameters[2].Value = model.PlaceOrigin;
			parameters[3].Value = model.PurchasePrice;
			parameters[4].Value = model.RetailPrice;
			parameters[5].Value = model.ItemType;
			parameters[6].Value = model.PackFactor;
			parameters[7].Value = model.DeductType;
			parameters[8].Value = model.DeductValue;
			parameters[9].Value = model.Status;
			parameters[10].Value = model.IsColorSize;
			parameters[11].Value = model.ColorSizePlan;
			parameters[12].Value = model.SpuCode;
			parameters[13].Value = model.ColorGroupId;
			parameters[14].Value = model.ColorCodeList;
			parameters[15].Value = model.ColorNameList;
			parameters[16].Value = model.SizeGroupId;
			parameters[17].Value = model.SizeCodeList;
			parameters[18].Value = model.SizeNameList;
			parameters[19].Value = model.Remark;
			parameters[20].Value = model.IsStock;
			parameters[21].Value = model.MeasureFlag;
			parameters[22].Value = model.IsPoint;
			parameters[23].Value = model.SpuName;
			parameters[24].Value = model.PointValue;
			parameters[25].Value = model.IsDelete;
			parameters[26].Value = model.IsUpload;
			parameters[27].Value = model.InitStock;
			parameters[28].Value = model.MinStock;
			parameters[29].Value = model.MaxStock;
			parameters[30].Value = model.IsEnjoyVIPPrice;
			parameters[31].Value = model.VipPrice1;
			parameters[32].Value = model.VipPrice2;
			parameters[33].Value = model.VipPrice3;
			parameters[34].Value = model.PyCode;
			parameters[35].Value = model.VipPrice4;
			parameters[36].Value = model.VipPrice5;
			parameters[37].Value = model.WholePrice1;
			parameters[38].Value = model.WholePrice2;
			parameters[39].Value = model.WholePrice3;
			parameters[40].Value = model.WholePrice4;
			parameters[41].Value = model.WholePrice5;
			parameters[42].Value = model.SpecsGroupId;
			// CreatedTime is rewritten from the model too, so it keeps its stored value only if
			// the model still holds it.
			parameters[43].Value = model.CreatedTime;
			parameters[44].Value = model.CreatedBy;
			parameters[45].Value = model.Specification;
			// LastUpdateTime and LastUpdateBy are not stamped here either; the caller sets them on
			// the model before building the command.
			parameters[46].Value = model.LastUpdateTime;
			parameters[47].Value = model.LastUpdateBy;
			parameters[48].Value = model.UnitId;
			parameters[49].Value = model.CategoryId;
			parameters[50].Value = model.BrandId;
			parameters[51].Value = model.VendorId;
			parameters[52].Value = model.IsOnlineSale;
			parameters[53].Value = model.IsFree;
			parameters[54].Value = model.SelfNum;
			parameters[55].Value = model.ProductionDate;
			parameters[56].Value = model.ValidityDays;
			parameters[57].Value = model.MinPrice;
			parameters[58].Value = model.component;
			parameters[59].Value = model.grade;
			parameters[60].Value = model.plusMaterial;
			parameters[61].Value = model.isAlterItemPrice;
			parameters[62].Value = model.dynamicAttr;
			parameters[63].Value = model.printKitSeting;
			parameters[64].Value = model.printLabSeting;
			parameters[65].Value = model.SortNo;
			parameters[66].Value = model.userDefined1;
			parameters[67].Value = model.userDefined2;
			parameters[68].Value = model.userDefined3;
			parameters[69].Value = model.userDefined4;
			parameters[70].Value = model.defaultImagePath;
			// As with Add, the command is returned without being run.
			dBSQLCommand.Sql = strSql.ToString();
			dBSQLCommand.Parameters = parameters;
			return dBSQLCommand;
		}

		/// <summary>
		/// Soft delete: the row stays in the table with IsDelete=1, and every list and count here
		/// filters on IsDelete=0. Setting IsUpload=0 marks the change for upload. The match is on
		/// SpuCode, not Id, so every row sharing that code is marked.
		/// </summary>
		public DBSQLCommand Delete(string SpuCode)
		{
			DBSQLCommand dBSQLCommand = new DBSQLCommand();
			StringBuilder strSql = new StringBuilder();
			strSql.Append(" update  POS_ItemSpu set IsDelete=1,IsUpload=0 ");
			// Every row with that SpuCode is marked, whether or not it was already deleted. A row
			// that was already deleted just gets IsUpload=0 again.
			strSql.Append(" where SpuCode=@SpuCode ");
			SQLiteParameter[] parameters = new SQLiteParameter[]
			{
				new SQLiteParameter("@SpuCode", DbType.String, 50)
			};
			// The code is bound as a parameter, so quotes or other characters in it are matched
			// literally and not read as SQL.
			parameters[0].Value = SpuCode;
			dBSQLCommand.Sql = strSql.ToString();
			dBSQLCommand.Parameters = parameters;
			return dBSQLCommand;
		}

		/// <summary>
		/// Runs at once and returns the number of non-deleted POS_ItemSpu rows that also meet
		/// strWhere. It builds the same SQL as GetCounts, so neither can filter on category or unit
		/// columns; GetRecordCounts adds the category join for that.
		/// </summary>
		public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) FROM  POS_ItemSpu WHERE IsDelete=0 ");
			// strWhere is appended straight after "IsDelete=0 ", so it must start with a connector
			// such as " and ..." and may only use placeholders that appear in parameter.
			if (!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(strWhere);
			}
			// count(1) always yields a row, so with no matching rows the scalar is 0 and the
			// method returns 0. Convert.ToInt32 turns SQLite's 64-bit integer result into an int.
			object recordCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
			// A null scalar result is reported as a count of 0.
			return (recordCount != null) ? Convert.ToInt32(recordCount) : 0;
		}

		/// <summary>
		/// Returns one page of non-deleted styles joined with their category and unit names plus
		/// computed label columns. The join sits inside a subquery aliased Spu, so strWhere and the
		/// ordering can name style columns and CateName, UnitName, CateCode or the label columns
		/// without a table prefix. Only those three columns come from the joined tables, so Id in
		/// the outer query means the style's Id.
		/// </summary>
		public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
		{
			// Both joins are LEFT JOINs, so a style whose CategoryId or UnitId matches nothing
			// still appears, with CateName, CateCode and UnitName NULL, and DataTableToList leaves
			// those properties unset.
			StringBuilder strSql = new StringBuilder();
			// The CASE columns produce display labels. IsColorSizeName and IsPointName give one
			// label for 'Y' and another for any other value. StatusName gives one label for '0'
			// and another for any other value. ColorSizePlanName and ItemTypeName come out NULL
			// for combinations not listed, for example an ItemType other than N, G or S.
			strSql.Append("SELECT * FROM (SELECT S.*,C.CateName,U.UnitName,C.CateCode,Case S.IsColorSize WHEN 'Y' THEN '是' ELSE '否' END IsColorSizeName,CASE S.IsPoint WHEN 'Y' THEN '是' ELSE '否'  END IsPointName,Case WHEN  S.IsColorSize='Y' AND S.ColorSizePlan='SCS' THEN '款号+颜色+尺码' WHEN S.IsColorSize='Y' AND S.ColorSizePlan='SSC' THEN '款号+尺码+颜色' WHEN S.IsColorSize='N' THEN '无' END ColorSizePlanName,CASE S.Status WHEN '0' THEN '正常' ELSE '停售' END StatusName,CASE WHEN S.ItemType='N'  THEN '普通商品' WHEN S.ItemType='G' THEN '组合商品' WHEN S.ItemType='S' THEN '服务商品' END ItemTypeName FROM POS_ItemSpu S LEFT JOIN POS_Category C ON S.CategoryId=C.Id LEFT JOIN POS_Unit U ON S.UnitId=U.Id)AS Spu WHERE IsDelete=0 ");
			// strWhere lands before the order by and limit added below, so it may hold conditions
			// only and must not bring its own ORDER BY or LIMIT.
			if (!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(strWhere);
			}
			// pageIndex is 1-based. The offset is (pageIndex-1)*pageSize, so pageSize 20 and
			// pageIndex 3 give offset 40, which returns rows 41 to 60. pageIndex 1 starts at
			// offset 0.
			strSql.AppendFormat(" order by createdTime desc limit {0} offset ({1}-1)*{0} ", pageSize, pageIndex);
			// Passing the result table to DataTableToList picks up the label columns through its
			// Columns.Contains checks.
			return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
		}

		/// <summary>
		/// Pages the same join as GetListByPage, with the same strWhere rules and offset formula,
		/// newest createdTime first.
		/// </summary>
		public DataSet GetListByPageExend(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
		{
			StringBuilder strSql = new StringBuilder();
			// Unlike GetListByPage, this returns the raw IsColorSize, IsPoint and ItemType codes
			// instead of labels. Only StatusName is translated. The label columns are absent, so
			// DataTableToList leaves those name properties unset.
			strSql.Append("SELECT * FROM (SELECT S.*,C.CateName,U.UnitName,C.CateCode,S.IsColorSize,S.IsPoint,S.IsColorSize,CASE S.Status WHEN '0' THEN '正常' ELSE '停售' END StatusName, S.ItemType FROM POS_ItemSpu S LEFT JOIN POS_Category C ON S.CategoryId=C.Id LEFT JOIN POS_Unit U ON S.UnitId=U.Id)AS Spu WHERE IsDelete=0 ");
			// Here conditions in strWhere work on the raw IsColorSize, IsPoint and ItemType codes,
			// since no label columns exist to filter on.
			if (!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(strWhere);
			}
			// A pageSize of 20 with pageIndex 2 produces limit 20 offset (2-1)*20, which is rows
			// 21 to 40.
			strSql.AppendFormat(" order by createdTime desc limit {0} offset ({1}-1)*{0} ", pageSize, pageIndex);
			return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
		}

		/// <summary>
		/// Maps each row to an ItemSpuMaster and returns them in row order. A null or empty table
		/// yields an empty list, never null.
		/// </summary>
		public List<ItemSpuMaster> DataTableToList(DataTable dt)
		{
			// The list is created before the check, which is why a null table still returns an
			// empty list.
			List<ItemSpuMaster> list = new List<ItemSpuMaster>();
			if (dt != null && dt.Rows.Count > 0)
			{
				// Rows are walked by index from 0 to count-1, so the list keeps the order the
				// query returned, which for the paging queries is newest createdTime first.
				int i = 0;
				int count = dt.Rows.Count;
				while (i < count)
				{
					DataRow dataRow = dt.Rows[i];
					// A new object per row, so the returned items share no state with each other
					// or with the DataTable.
					ItemSpuMaster itemSpuMaster = new ItemSpuMaster();
					// Columns up to VendorId are read without checking that they exist, so the
					// table must contain all of them or the indexer throws. A DBNull value leaves
					// the property at its default.
					if (dataRow["Id"] != DBNull.Value)
					{
						itemSpuMaster.Id = dataRow["Id"].ToString();
					}
					if (dataRow["StoreId"] != DBNull.Value)
					{
						itemSpuMaster.StoreId = dataRow["StoreId"].ToString();
					}
					if (dataRow["PlaceOrigin"] != DBNull.Value)
					{
						itemSpuMaster.PlaceOrigin = dataRow["PlaceOrigin"].ToString();
					}
					if (dataRow["PurchasePrice"] != DBNull.Value)
					{
						// Numeric columns are converted through their string form and
						// DataParse.GetDecimal, so the value read back depends on how that helper
						// parses the text of the stored number.
						itemSpuMaster.PurchasePrice = DataParse.GetDecimal(dataRow["PurchasePrice"].ToString());
					}
					if (dataRow["RetailPrice"] != DBNull.Value)
					{
						itemSpuMaster.RetailPrice = DataParse.GetDecimal(dataRow["RetailPrice"].ToString());
					}
					if (dataRow["ItemType"] != DBNull.Value)
					{
						itemSpuMaster.ItemType = dataRow["ItemType"].ToString();
					}
					if (dataRow["PackFactor"] != DBNull.Value)
					{
						itemSpuMaster.PackFactor = DataParse.GetDecimal(dataRow["PackFactor"].ToString());
					}
					if (dataRow["DeductType"] != DBNull.Value)
					{
						itemSpuMaster.DeductType = dataRow["DeductType"].ToString();
					}
					if (dataRow["DeductValue"] != DBNull.Value)
					{
						// DeductValue is the only decimal here that passes a second argument to
						// DataParse.GetDecimal.
						itemSpuMaster.DeductValue = DataParse.GetDecimal(dataRow["DeductValue"].ToString(), 3);
					}
					if (dataRow["Status"] != DBNull.Value)
					{
						itemSpuMaster.Status = dataRow["Status"].ToString();
					}
					if (dataRow["IsColorSize"] != DBNull.Value)
					{
						itemSpuMaster.IsColorSize = dataRow["IsColorSize"].ToString();
					}
					if (dataRow["ColorSizePlan"] != DBNull.Value)
					{
						itemSpuMaster.ColorSizePlan = dataRow["ColorSizePlan"].ToString();
					}
					if (dataRow["SpuCode"] != DBNull.Value)
					{
						itemSpuMaster.SpuCode = dataRow["SpuCode"].ToString();
					}
					if (dataRow["ColorGroupId"] != DBNull.Value)
					{
						itemSpuMaster.ColorGroupId = dataRow["ColorGroupId"].ToString();
					}
					if (dataRow["ColorCodeList"] != DBNull.Value)
					{
						itemSpuMaster.ColorCodeList = dataRow["ColorCodeList"].ToString();
					}
					if (dataRow["ColorNameList"] != DBNull.Value)
					{
						itemSpuMaster.ColorNameList = dataRow["ColorNameList"].ToString();
					}
					if (dataRow["SizeGroupId"] != DBNull.Value)
					{
						itemSpuMaster.SizeGroupId = dataRow["SizeGroupId"].ToString();
					}
					if (dataRow["SizeCodeList"] != DBNull.Value)
					{
						itemSpuMaster.SizeCodeList = dataRow["SizeCodeList"].ToString();
					}
					if (dataRow["SizeNameList"] != DBNull.Value)
					{
						itemSpuMaster.SizeNameList = dataRow["SizeNameList"].ToString();
					}
					if (dataRow["Remark"] != DBNull.Value)
					{
						itemSpuMaster.Remark = dataRow["Remark"].ToString();
					}
					if (dataRow["IsStock"] != DBNull.Value)
					{
						// IsStock, PointValue, IsDelete, IsUpload and SortNo go through
						// DataParse.GetInt, matching the Int32 binding used by Add and Update.
						itemSpuMaster.IsStock = DataParse.GetInt(dataRow["IsStock"].ToString());
					}
					if (dataRow["MeasureFlag"] != DBNull.Value)
					{
						itemSpuMaster.MeasureFlag = dataRow["MeasureFlag"].ToString();
					}
					if (dataRow["IsPoint"] != DBNull.Value)
					{
						// IsPoint and IsColorSize keep the raw stored code. The readable forms,
						// when the query supplies them, go into IsPointName and IsColorSizeName
						// further down.
						itemSpuMaster.IsPoint = dataRow["IsPoint"].ToString();
					}
					if (dataRow["SpuName"] != DBNull.Value)
					{
						itemSpuMaster.SpuName = dataRow["SpuName"].ToString();
					}
					if (dataRow["PointValue"] != DBNull.Value)
					{
						itemSpuMaster.PointValue = DataParse.GetInt(dataRow["PointValue"].ToString());
					}
					if (dataRow["IsDelete"] != DBNull.Value)
					{
						itemSpuMaster.IsDelete = DataParse.GetInt(dataRow["IsDelete"].ToString());
					}
					if (dataRow["IsUpload"] != DBNull.Value)
					{
						itemSpuMaster.IsUpload = DataParse.GetInt(dataRow["IsUpload"].ToString());
					}
					if (dataRow["InitStock"] != DBNull.Value)
					{
						itemSpuMaster.InitStock = DataParse.GetDecimal(dataRow["InitStock"].ToString());
					}
					if (dataRow["MinStock"] != DBNull.Value)
					{
						// MinStock, MaxStock and most of the numbered price fields are nullable,
						// so a DBNull value leaves them null rather than 0.
						itemSpuMaster.MinStock = new decimal?(DataParse.GetDecimal(dataRow["MinStock"].ToString()));
					}
					if (dataRow["MaxStock"] != DBNull.Value)
					{
						itemSpuMaster.MaxStock = new decimal?(DataParse.GetDecimal(dataRow["MaxStock"].ToString()));
					}
					if (dataRow["IsEnjoyVIPPrice"] != DBNull.Value)
					{
						itemSpuMaster.IsEnjoyVIPPrice = dataRow["IsEnjoyVIPPrice"].ToString();
					}
					if (dataRow["VipPrice1"] != DBNull.Value)
					{
						itemSpuMaster.VipPrice1 = DataParse.GetDecimal(dataRow["VipPrice1"].ToString());
					}
					if (dataRow["VipPrice2"] != DBNull.Value)
					{
						itemSpuMaster.VipPrice2 = new decimal?(DataParse.GetDecimal(dataRow["VipPrice2"].ToString()));
					}
					if (dataRow["VipPrice3"] != DBNull.Value)
					{
						itemSpuMaster.VipPrice3 = new decimal?(DataParse.GetDecimal(dataRow["VipPrice3"].ToString()));
					}
					if (dataRow["PyCode"] != DBNull.Value)
					{
						itemSpuMaster.PyCode = dataRow["PyCode"].ToString();
					}
					if (dataRow["VipPrice4"] != DBNull.Value)
					{
						itemSpuMaster.VipPrice4 = new decimal?(DataParse.GetDecimal(dataRow["VipPrice4"].ToString()));
					}
					if (dataRow["VipPrice5"] != DBNull.Value)
					{
						itemSpuMaster.VipPrice5 = new decimal?(DataParse.GetDecimal(dataRow["VipPrice5"].ToString()));
					}
					if (dataRow["WholePrice1"] != DBNull.Value)
					{
						itemSpuMaster.WholePrice1 = DataParse.GetDecimal(dataRow["WholePrice1"].ToString());
					}
					if (dataRow["WholePrice2"] != DBNull.Value)
					{
						itemSpuMaster.WholePrice2 = new decimal?(DataParse.GetDecimal(dataRow["WholePrice2"].ToString()));
					}
					if (dataRow["WholePrice3"] != DBNull.Value)
					{
						itemSpuMaster.WholePrice3 = new decimal?(DataParse.GetDecimal(dataRow["WholePrice3"].ToString()));
					}
					if (dataRow["WholePrice4"] != DBNull.Value)
					{
						itemSpuMaster.WholePrice4 = new decimal?(DataParse.GetDecimal(dataRow["WholePrice4"].ToString()));
					}
					if (dataRow["WholePrice5"] != DBNull.Value)
					{
						itemSpuMaster.WholePrice5 = new decimal?(DataParse.GetDecimal(dataRow["WholePrice5"].ToString()));
					}
					if (dataRow["SpecsGroupId"] != DBNull.Value)
					{
						itemSpuMaster.SpecsGroupId = dataRow["SpecsGroupId"].ToString();
					}
					if (dataRow["CreatedTime"] != DBNull.Value)
					{
						// Timestamps are kept as the stored text with no date parsing, matching
						// the string binding used when they are written.
						itemSpuMaster.CreatedTime = dataRow["CreatedTime"].ToString();
					}
					if (dataRow["CreatedBy"] != DBNull.Value)
					{
						itemSpuMaster.CreatedBy = dataRow["CreatedBy"].ToString();
					}
					if (dataRow["Specification"] != DBNull.Value)
					{
						itemSpuMaster.Specification = dataRow["Specification"].ToString();
					}
					if (dataRow["LastUpdateTime"] != DBNull.Value)
					{
						itemSpuMaster.LastUpdateTime = dataRow["LastUpdateTime"].ToString();
					}
					if (dataRow["LastUpdateBy"] != DBNull.Value)
					{
						itemSpuMaster.LastUpdateBy = dataRow["LastUpdateBy"].ToString();
					}
					if (dataRow["UnitId"] != DBNull.Value)
					{
						itemSpuMaster.UnitId = dataRow["UnitId"].ToString();
					}
					if (dataRow["CategoryId"] != DBNull.Value)
					{
						itemSpuMaster.CategoryId = dataRow["CategoryId"].ToString();
					}
					if (dataRow["BrandId"] != DBNull.Value)
					{
						itemSpuMaster.BrandId = dataRow["BrandId"].ToString();
					}
					if (dataRow["VendorId"] != DBNull.Value)
					{
						itemSpuMaster.VendorId = dataRow["VendorId"].ToString();
					}
					// From here on each column is checked with Columns.Contains first. This lets
					// the same mapper read plain POS_ItemSpu rows as well as the joined, labelled
					// results from the paging queries.
					if (dt.Columns.Contains("UnitName") && dataRow["UnitName"] != DBNull.Value)
					{
						// UnitName and CateName exist only in the results of the joined paging
						// queries. With GetList or other plain table reads they are missing, and
						// these properties stay unset.
						itemSpuMaster.UnitName = dataRow["UnitName"].ToString();
					}
					if (dt.Columns.Contains("CateName") && dataRow["CateName"] != DBNull.Value)
					{
						itemSpuMaster.CateName = dataRow["CateName"].ToString();
					}
					if (dt.Columns.Contains("IsColorSizeName") && dataRow["IsColorSizeName"] != DBNull.Value)
					{
						itemSpuMaster.IsColorSizeName = dataRow["IsColorSizeName"].ToString();
					}
					if (dt.Columns.Contains("IsPointName") && dataRow["IsPointName"] != DBNull.Value)
					{
						itemSpuMaster.IsPointName = dataRow["IsPointName"].ToString();
					}
					if (dt.Columns.Contains("ColorSizePlanName") && dataRow["ColorSizePlanName"] != DBNull.Value)
					{
						itemSpuMaster.ColorSizePlanName = dataRow["ColorSizePlanName"].ToString();
					}
					if (dt.Columns.Contains("StatusName") && dataRow["StatusName"] != DBNull.Value)
					{
						// StatusName is present in both paging queries, while IsColorSizeName,
						// IsPointName, ColorSizePlanName and ItemTypeName come only from
						// GetListByPage.
						itemSpuMaster.StatusName = dataRow["StatusName"].ToString();
					}
					if (dt.Columns.Contains("ItemTypeName") && dataRow["ItemTypeName"] != DBNull.Value)
					{
						itemSpuMaster.ItemTypeName = dataRow["ItemTypeName"].ToString();
					}
					if (dt.Columns.Contains("IsOnlineSale") && dataRow["IsOnlineSale"] != DBNull.Value)
					{
						itemSpuMaster.IsOnlineSale = dataRow["IsOnlineSale"].ToString();
					}
					if (dt.Columns.Contains("IsFree") && dataRow["IsFree"] != DBNull.Value)
					{
						itemSpuMaster.IsFree = dataRow["IsFree"].ToString();
					}
					if (dt.Columns.Contains("SelfNum") && dataRow["SelfNum"] != DBNull.Value)
					{
						itemSpuMaster.SelfNum = dataRow["SelfNum"].ToString();
					}
					if (dt.Columns.Contains("ProductionDate") && dataRow["ProductionDate"] != DBNull.Value)
					{
						itemSpuMaster.ProductionDate = dataRow["ProductionDate"].ToString();
					}
					if (dt.Columns.Contains("ValidityDays") && dataRow["ValidityDays"] != DBNull.Value)
					{
						itemSpuMaster.ValidityDays = dataRow["ValidityDays"].ToString();
					}
					if (dt.Columns.Contains("MinPrice") && dataRow["MinPrice"] != DBNull.Value)
					{
						// MinPrice is read with the same decimal helper as the other prices, but
						// only when the column exists.
						itemSpuMaster.MinPrice = DataParse.GetDecimal(dataRow["MinPrice"].ToString());
					}
					if (dt.Columns.Contains("component") && dataRow["component"] != DBNull.Value)
					{
						itemSpuMaster.component = dataRow["component"].ToString();
					}
					if (dt.Columns.Contains("grade") && dataRow["grade"] != DBNull.Value)
					{
						itemSpuMaster.grade = dataRow["grade"].ToString();
					}
					if (dt.Columns.Contains("plusMaterial") && dataRow["plusMaterial"] != DBNull.Value)
					{
						itemSpuMaster.plusMaterial = dataRow["plusMaterial"].ToString();
					}
					if (dt.Columns.Contains("isAlterItemPrice") && dataRow["isAlterItemPrice"] != DBNull.Value)
					{
						itemSpuMaster.isAlterItemPrice = dataRow["isAlterItemPrice"].ToString();
					}
					if (dt.Columns.Contains("SortNo") && dataRow["SortNo"] != DBNull.Value)
					{
						itemSpuMaster.SortNo = DataParse.GetInt(dataRow["SortNo"].ToString());
					}
					if (dt.Columns.Contains("defaultImagePath") && dataRow["defaultImagePath"] != DBNull.Value)
					{
						itemSpuMaster.defaultImagePath = dataRow["defaultImagePath"].ToString();
					}
					// One object is added per row, including a row whose every column is DBNull;
					// such an object holds only default values.
					list.Add(itemSpuMaster);
					i++;
				}
			}
			return list;
		}

		/// <summary>
		/// Returns every column of non-deleted styles with no join, so the label and name columns
		/// are absent.
		/// </summary>
		public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
		{
			// Runs at once with no paging or ordering, so it returns every matching style in
			// whatever order SQLite produces.
			StringBuilder strSql = new StringBuilder();
			strSql.Append(" SELECT * ");
			strSql.Append(" FROM POS_ItemSpu ");
			strSql.Append(" WHERE IsDelete=0 ");
			if (!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(strWhere);
			}
			return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
		}

		/// <summary>
		/// Counts non-deleted styles with the category table joined, so strWhere can filter on
		/// category fields through pc. IsDelete carries the table prefix so the condition stays
		/// tied to the style table. With a LEFT JOIN, each style counts once per matching category
		/// row, and once with NULL category fields if none matches.
		/// </summary>
		public int GetRecordCounts(string strWhere, SQLiteParameter[] parameter)
		{
			StringBuilder strSql = new StringBuilder();
			// The category join is aliased pc so that strWhere can filter on category columns.
			// Both tables have an Id column, so a filter on Id needs a table prefix.
			strSql.Append("select count(1) FROM  POS_ItemSpu LEFT JOIN POS_Category pc ON POS_ItemSpu.CategoryId=pc.Id WHERE POS_ItemSpu.IsDelete=0 ");
			if (!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(strWhere);
			}
			object recordCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
			return (recordCount != null) ? Convert.ToInt32(recordCount) : 0;
		}

		/// <summary>
		/// Each POS_ITEM row is paired with its POS_Stock rows by ItemId, so an item with several
		/// stock rows appears once per row, each with its own Qty.
		/// </summary>
		public DataSet GetListItemStock(string strWhere, SQLiteParameter[] parameter)
		{
			StringBuilder strSql = new StringBuilder();
			// This reads the per-item POS_ITEM table, not POS_ItemSpu. Items with no stock row get
			// Qty 0 through ifnull. Multiplying by 1.000 makes Qty come back as a real number
			// rather than an integer. IsSys is wrapped in ifnull, so a NULL IsSys counts as 0 and
			// those rows stay in the result.
			strSql.Append("SELECT * FROM ( SELECT PI.*,ifnull(PS.Qty,0)*1.000 AS Qty FROM POS_ITEM PI LEFT JOIN POS_Stock PS ON PI.ID=PS.ItemId \r\n                                            ) tt  WHERE IsDelete=0  AND ifnull(IsSys,0)=0");
			if (!string.IsNullOrEmpty(strWhere))
			{
				// strWhere is applied to the outer alias tt, so it names POS_ITEM columns or Qty
				// without a prefix. For example, ' and Qty>0' keeps only items with stock.
				strSql.Append(strWhere);
			}
			return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
		}

		/// <summary>
		/// Counts non-deleted rows with no join, so strWhere may only refer to POS_ItemSpu columns.
		/// </summary>
		public int GetCounts(string strWhere, SQLiteParameter[] parameter)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) FROM  POS_ItemSpu where IsDelete=0 ");
			if (!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(strWhere);
			}
			// Same scalar handling as GetRecordCount: when nothing matches, the method returns 0.
			object recordCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
			return (recordCount != null) ? Convert.ToInt32(recordCount) : 0;
		}

		/// <summary>
		/// Builds one update for the POS_ItemSpu table that sets a single column and always resets
		/// IsUpload to 0, so the changed rows are picked up on the next upload.
		/// </summary>
		public DBSQLCommand UpdateBatchItemSpu(string ItemID, string field, string fieldvalue, string fieldone)
		{
			DBSQLCommand dBSQLCommand = new DBSQLCommand();
			StringBuilder strSql = new StringBuilder();
			List<SQLiteParameter> list = new List<SQLiteParameter>();
			strSql.Append("update POS_ItemSpu set ");
			// fieldone is spliced into the SQL as written, directly after "set " and directly
			// before field. Any comma or other separator between the two must come from the
			// caller's string.
			if (!string.IsNullOrEmpty(fieldone))
			{
				// When field is also given, fieldone must end with a comma. When field is empty,
				// fieldone is followed directly by ',IsUpload=0' and must not end with one.
				strSql.AppendFormat("{0}", fieldone);
			}
			if (!string.IsNullOrEmpty(field))
			{
				// field is a column name, so it goes into the SQL text; only its value travels as
				// the @fieldvalue parameter.
				strSql.AppendFormat("{0} = ", field);
				strSql.Append("@fieldvalue");
			}
			// Example: with fieldone empty, field 'Status', fieldvalue '1' and ItemID 'A1', the
			// SQL becomes 'update POS_ItemSpu set Status = @fieldvalue,IsUpload=0 where ID=@ItemID
			// ', with @ItemID bound to 'A1' and @fieldvalue to '1'.
			strSql.Append(",IsUpload=0");
			// When ItemID is null or empty, no where clause is added and every row in the table is
			// updated.
			if (ItemID != null && !string.IsNullOrEmpty(ItemID))
			{
				// SQLite matches column names without regard to case, so ID here is the same
				// column as the Id used elsewhere in this table's statements.
				strSql.Append(" where ID=@ItemID  ");
				list.Add(new SQLiteParameter("@ItemID", ItemID));
			}
			// @fieldvalue is added even when field is empty and nothing in the SQL refers to it.
			list.Add(new SQLiteParameter("@fieldvalue", fieldvalue));
			dBSQLCommand.Sql = strSql.ToString();
			// The array holds ItemID then fieldvalue, or only fieldvalue when no where clause was
			// added.
			dBSQLCommand.Parameters = list.ToArray();
			return dBSQLCommand;
		}

		/// <summary>
		/// Same shape as UpdateBatchItemSpu, but it targets POS_Item and matches on SPUID. One call
		/// therefore updates every row whose SPUID equals ItemID, and with an empty ItemID it
		/// updates the whole table.
		/// </summary>
		public DBSQLCommand UpdateBatchItemSKU(string ItemID, string field, string fieldvalue, string fieldone)
		{
			DBSQLCommand dBSQLCommand = new DBSQLCommand();
			StringBuilder strSql = new StringBuilder();
			List<SQLiteParameter> list = new List<SQLiteParameter>();
			strSql.Append("update POS_Item set ");
			if (!string.IsNullOrEmpty(fieldone))
			{
				strSql.AppendFormat("{0}", fieldone);
			}
			if (!string.IsNullOrEmpty(field))
			{
				strSql.AppendFormat("{0} = ", field);
				strSql.Append("@fieldvalue");
			}
			// As in the style version, IsUpload=0 is always appended, so every touched item is
			// marked for upload even if its value did not change.
			strSql.Append(",IsUpload=0");
			if (ItemID != null && !string.IsNullOrEmpty(ItemID))
			{
				// With ItemID 'A1' the filter is SPUID='A1', so every row with that SPUID receives
				// the same field value in one statement.
				strSql.Append(" where SPUID=@ItemID  ");
				list.Add(new SQLiteParameter("@ItemID", ItemID));
			}
			list.Add(new SQLiteParameter("@fieldvalue", fieldvalue));
			dBSQLCommand.Sql = strSql.ToString();
			dBSQLCommand.Parameters = list.ToArray();
			return dBSQLCommand;
		}

		/// <summary>
		/// Overwrites the single POS_StoreParam row whose key is BaseItemDefinedTitle. The value is
		/// passed as a parameter.
		/// </summary>
		public DBSQLCommand UpdateStoreParam(string paramValue)
		{
			DBSQLCommand dBSQLCommand = new DBSQLCommand();
			StringBuilder strSql = new StringBuilder();
			strSql.Append("Update POS_StoreParam set");
			strSql.Append(" ParamValue=@ParamValue");
			// The key is written into the SQL text, so this method changes only that one setting.
			// If no row has that key, the update changes nothing and no row is created.
			strSql.Append(" where ParamKey='BaseItemDefinedTitle'");
			SQLiteParameter[] parameters = new SQLiteParameter[]
			{
				new SQLiteParameter("@paramValue", DbType.String, 50)
			};
			parameters[0].Value = paramValue;
			dBSQLCommand.Sql = strSql.ToString();
			dBSQLCommand.Parameters = parameters;
			return dBSQLCommand;
		}

		/// <summary>
		/// Changes only Status, matched on model.Id. No other column of the model is written.
		/// </summary>
		public DBSQLCommand SpuStatusUpdate(ItemSpuMaster model, string Status)
		{
			DBSQLCommand dBSQLCommand = new DBSQLCommand();
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update POS_ItemSpu set ");
			// Only Status changes; unlike Delete and the batch updates, IsUpload keeps its stored
			// value.
			strSql.Append(" Status = @Status  ");
			strSql.Append(" where Id=@Id  ");
			SQLiteParameter[] parameters = new SQLiteParameter[]
			{
				new SQLiteParameter("@Id", DbType.String, 50),
				new SQLiteParameter("@Status", DbType.String, 1)
			};
			parameters[0].Value = model.Id;
			// Status is bound as a 1-character string. GetListByPage shows '0' with one label and
			// any other value with the other.
			parameters[1].Value = Status;
			dBSQLCommand.Sql = strSql.ToString();
			dBSQLCommand.Parameters = parameters;
			return dBSQLCommand;
		}
	}
}
