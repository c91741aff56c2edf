/*
 * Reads and writes customs declaration (CIQ) data in SQL Server for a logistics service, returning
 * results as plain or typed DataSets. Query methods append a caller-supplied SQL condition to a
 * fixed view or table. They then either run it unpaged through DataAccessBase or hand it to the
 * shared SQLHelper for paging, depending on IsNotPagination. Master-detail queries collect the
 * keys of the master rows into a quoted IN list and fetch the matching detail rows into the same
 * DataSet. Update methods open one connection and one transaction and wrap each table of a typed
 * DataSet in a writer sharing them. The RowState of the first master row decides what gets written
 * before a single commit.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using DordaRiaServer.PublicControl;
using DBUtility.Entity;
using Services.MODEL.PublicControl;

namespace Services.DAL
{
    /// <summary>
    /// Holds no per-call state apart from the two fields below. Most methods build their own
    /// DataAccessBase and SqlCommand for each call, so separate calls share nothing but the
    /// SQLHelper instance.
    /// </summary>
    public class DALCIQLogisticsDeclareAll
    {
        /// <summary>
        /// Shared helper used for the paged path (SelectPagination), for whole-table reads driven
        /// by StrTableName (SelectDataSet), and for ExecuteDataSet. One instance serves every call
        /// on this object.
        /// </summary>
        private DBUtility.SQLHelper DALL = new DBUtility.SQLHelper();
        /// <summary>
        /// Header handed to every writer built in the update methods below.
        /// UpdateCIQApplyFeeAuditing does not read this field; it takes its own header as a
        /// parameter.
        /// </summary>
        private Services.MODEL.PublicControl.HeaderAuthentication mSoapHead;
        /// <summary>
        /// 查询电子账册契约伙伴
        /// </summary>
        /// <param name="parameter">查询参数</param>
        public DataSet SelectBaseEbooks(Services.PUBLIC.SelectPaginationParameter parameter)
        {
            DataSet mDatSet = new DataSet();
            try
            {
                // A null parameter is replaced so that StrTableName can still be set. The freshly
                // built parameter carries no condition, so the whole table is read.
                if (parameter == null)
                {
                    parameter = new Services.PUBLIC.SelectPaginationParameter(true);
                }
                // StrTableName tells SQLHelper which table to read. The result is merged into a
                // new DataSet, so the caller never receives the helper's own instance.
                parameter.StrTableName = "T_EBooksInfo";
                mDatSet.Merge(DALL.SelectDataSet(parameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return mDatSet;
        }

        /// <summary>
        /// 查询装箱单物品信息
        /// </summary>
        /// <param name="parameter">查询参数</param>
        public DataSet SelectPackingGoods(Services.PUBLIC.SelectPaginationParameter parameter)
        {
            DataSet mDatSet = new DataSet();
            try
            {
                // The parameter must be non-null because IsNotPagination is read before the null
                // test further down. That test therefore only guards the string concatenation.
                if (parameter.IsNotPagination)
                {
                    DataAccessBase mDataAccessBase = new DataAccessBase();
                    SqlCommand mSqlCommand = new SqlCommand();
                    // "where 1=1" lets the caller's condition be appended as-is, provided it
                    // starts with a space and AND, for example " and BillNum='X'".
                    string mStrSelect = "select * from V_CIQApplyPackingGoodsInfo where 1=1 ";
                    if (parameter != null)
                    {
                        mStrSelect += parameter.StrSqlSelectCondition;
                    }
                    mSqlCommand.CommandText = mStrSelect;
                    mSqlCommand.CommandType = System.Data.CommandType.Text;
                    // The rows come from the view V_CIQApplyPackingGoodsInfo but are stored under
                    // the table name T_CIQApplyPackingGoodsInfo. Both branches produce that name,
                    // and the detail lookup below finds the master rows by it.
                    string[] defaultTableName = new string[1] { "T_CIQApplyPackingGoodsInfo" };
                    mDatSet.Merge(mDataAccessBase.SelectDataSet(mSqlCommand, defaultTableName));
                    
                }
                else
                {
                    // StrTableName is the source the pager reads. StrDsTablename is the name the
                    // resulting DataTable gets in the returned set, which matches the unpaged
                    // branch.
                    parameter.StrTableName = "V_CIQApplyPackingGoodsInfo";
                    parameter.StrDsTablename = "T_CIQApplyPackingGoodsInfo";
                    mDatSet.Merge(DALL.SelectPagination(parameter));
                }
                // Builds a second parameter for the detail query. It is created with the
                // constructor's true argument, and SelectPackingGoodsDetails branches on its
                // IsNotPagination flag.
                Services.PUBLIC.SelectPaginationParameter detailsParameter = new Services.PUBLIC.SelectPaginationParameter(true);
                // The list is seeded with an empty string so the IN clause is valid SQL even when
                // no master rows came back. With masters A1 and B2 the clause becomes " and
                // BillNum in ('','A1','B2')". With no masters it is " and BillNum in ('')".
                detailsParameter.StrSqlSelectCondition = " and BillNum in (''";
                // Only the master rows of the current page, or of the whole unpaged result,
                // contribute keys. Details therefore match exactly the masters being returned.
                foreach (DataRow dr in mDatSet.Tables["T_CIQApplyPackingGoodsInfo"].Rows)
                {
                    detailsParameter.StrSqlSelectCondition += ",'" + dr["BillNum"].ToString() + "'";

                }
                detailsParameter.StrSqlSelectCondition += ")";
                // The detail rows are merged into the same DataSet, so the caller gets master and
                // detail tables together in one object.
                mDatSet.Merge(this.SelectPackingGoodsDetails(detailsParameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return mDatSet;
        }
        /// <summary>
        /// 查询装箱单物品详细信息
        /// </summary>
        /// <param name="parameter">查询参数</param>
        private DataSet SelectPackingGoodsDetails(Services.PUBLIC.SelectPaginationParameter parameter)
        {
            DataSet mDatSet = new DataSet();
            try
            {
                // The only caller in this class passes the parameter built in SelectPackingGoods.
                // This branch receives the BillNum IN list as its condition.
                if (parameter.IsNotPagination)
                {
                    DataAccessBase mDataAccessBase = new DataAccessBase();
                    SqlCommand mSqlCommand = new SqlCommand();
                    // There is no space after "1=1", so the appended condition must begin with
                    // one. The IN list built by the caller starts with " and".
                    string mStrSelect = "SELECT * from T_CIQApplyPackingGoodsInfo_Details  where 1=1";
                    if (parameter != null)
                    {
                        mStrSelect += parameter.StrSqlSelectCondition;
                    }
                    mSqlCommand.CommandText = mStrSelect;
                    mSqlCommand.CommandType = System.Data.CommandType.Text;
                    string[] defaultTableName = new string[1] { "T_CIQApplyPackingGoodsInfo_Details" };
                    mDatSet.Merge(mDataAccessBase.SelectDataSet(mSqlCommand, defaultTableName));
                }
                else
                {
                    // Only StrTableName is set on this path. The name of the resulting DataTable
                    // is left to SelectPagination, unlike the unpaged branch, which fixes it.
                    parameter.StrTableName = "T_CIQApplyPackingGoodsInfo_Details";
                    mDatSet.Merge(DALL.SelectPagination(parameter));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return mDatSet;
        }


        /// <summary>
        /// 查询进出货物清单
        /// </summary>
        /// <param name="parameter">查询参数</param>
        public DataSet SelectInOutListGoods(Services.PUBLIC.SelectPaginationParameter parameter)
        {
            DataSet mDatSet = new DataSet();
            try
            {
                // Same shape as SelectPackingGoods: the parameter must be non-null, and the
                // caller's condition is appended after "where 1=1 ".
                if (parameter.IsNotPagination)
                {
                    DataAccessBase mDataAccessBase = new DataAccessBase();
                    SqlCommand mSqlCommand = new SqlCommand();
                    string mStrSelect = "select * from T_CIQApplyInOutGoodList where 1=1 ";
                    if (parameter != null)
                    {
                        mStrSelect += parameter.StrSqlSelectCondition;
                    }
                    mSqlCommand.CommandText = mStrSelect;
                    mSqlCommand.CommandType = System.Data.CommandType.Text;
                    // Fixes the table name that the detail-key loop below reads. The paged branch
                    // sets the same name through StrDsTablename.
                    string[] defaultTableName = new string[1] { "T_CIQApplyInOutGoodList" };
                    mDatSet.Merge(mDataAccessBase.SelectDataSet(mSqlCommand, defaultTableName));
                    
                }
                else
                {
                    parameter.StrTableName = "T_CIQApplyInOutGoodList";
                    parameter.StrDsTablename = "T_CIQApplyInOutGoodList";
                    mDatSet.Merge(DALL.SelectPagination(parameter));
                  
                }
                Services.PUBLIC.SelectPaginationParameter detailsParameter = new Services.PUBLIC.SelectPaginationParameter(true);
                // Seeds the IN list with an empty string so that an empty master result still
                // yields valid SQL. For example, masters L1 and L2 give " and BillNum in
                // ('','L1','L2')".
                detailsParameter.StrSqlSelectCondition = " and BillNum in (''";
                foreach (DataRow dr in mDatSet.Tables["T_CIQApplyInOutGoodList"].Rows)
                {
                    detailsParameter.StrSqlSelectCondition += ",'" + dr["BillNum"].ToString() + "'";

                }
                detailsParameter.StrSqlSelectCondition += ")";
                // Detail rows for the listed BillNums are read from T_CIQApplyInOutGoodList_Info
                // and merged next to the master table.
                mDatSet.Merge(this.SelectListGoodsInfo(detailsParameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return mDatSet;
        }


        /// <summary>
        /// 查询进出货物清单物品详细信息
        /// </summary>
        /// <param name="parameter">查询参数</param>
        private DataSet SelectListGoodsInfo(Services.PUBLIC.SelectPaginationParameter parameter)
        {
            DataSet mDatSet = new DataSet();
            try
            {
                // Reached from SelectInOutListGoods with the BillNum IN list as the condition,
                // which already begins with a space.
                if (parameter.IsNotPagination)
                {
                    DataAccessBase mDataAccessBase = new DataAccessBase();
                    SqlCommand mSqlCommand = new SqlCommand();
                    string mStrSelect = "SELECT * from T_CIQApplyInOutGoodList_Info where 1=1";
                    if (parameter != null)
                    {
                        mStrSelect += parameter.StrSqlSelectCondition;
                    }
                    mSqlCommand.CommandText = mStrSelect;
                    mSqlCommand.CommandType = System.Data.CommandType.Text;
                    string[] defaultTableName = new string[1] { "T_CIQApplyInOutGoodList_Info" };
                    mDatSet.Merge(mDataAccessBase.SelectDataSet(mSqlCommand, defaultTableName));
                }
                else
                {
                    parameter.StrTableName = "T_CIQApplyInOutGoodList_Info";
                    mDatSet.Merge(DALL.SelectPagination(parameter));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return mDatSet;
        }

        /// <summary>
        /// 查询订单信息
        /// </summary>
        /// <param name="parameter">查询参数</param>
        public DataSet SelectOrderInfo(Services.PUBLIC.SelectPaginationParameter parameter, string User_Name, string Operation_Company_Code)
        {
            DataSet mDatSet = new DataSet();
            DataSet mOderCompanyDataSet = new DataSet();
            try
            {
                // With a null parameter none of the queries run, and an empty DataSet is returned.
                if (parameter != null)
                {
                    string mStrSelect;
                    // Finds every AreaID reachable for the user. The user's company rights in
                    // T_sysUserCompanyPower are joined to T_baseSys_OprationArea on the child
                    // company code. The user name is sent as a SQL parameter; a null name becomes
                    // DBNull, and the equality test matches no rows.
                    mStrSelect = "SELECT     dbo.T_sysUserCompanyPower.User_Name, dbo.T_baseSys_OprationArea.AreaID  FROM dbo.T_baseSys_OprationArea INNER JOIN  dbo.T_sysUserCompanyPower ON dbo.T_baseSys_OprationArea.Child_Company_Code = dbo.T_sysUserCompanyPower.Company_Code WHERE (dbo.T_sysUserCompanyPower.User_Name = @User_Name)";

                    SqlCommand mSqlCommand1 = new SqlCommand();

                    DataAccessBase SearchTempAreaIDDataAccess = new DataAccessBase();
                    mSqlCommand1.CommandText = mStrSelect;
                    mSqlCommand1.Parameters.AddWithValue("@User_Name", (object)User_Name ?? DBNull.Value);
                    mOderCompanyDataSet = SearchTempAreaIDDataAccess.SelectDataSet(mSqlCommand1, new string[1] { "TempAreaID" });

                    // The list is seeded with -1 so that it is never empty. Areas 3 and 7 give
                    // "-1,3,7", and a user with no areas gets "-1".
                    mStrSelect = "-1";
                    foreach (DataRow dr in mOderCompanyDataSet.Tables["TempAreaID"].Rows)
                    {
                        mStrSelect += "," + dr["AreaID"].ToString();
                    }
                    // The area rows are no longer needed once they have been turned into text.
                    mOderCompanyDataSet.Dispose();
                    // An order is kept when any of its first begin, transfer or end place lies in
                    // the user's areas, or when its Operation_Company_Code is in the caller's
                    // list. That list is inserted verbatim inside IN(...), so it must already be
                    // valid SQL list text, such as "'C01','C02'".
                    mStrSelect = " AND ((FirstBeginPlaceID in (" + mStrSelect + ") OR FirstTransferPlaceID in (" + mStrSelect + ") OR FirstEndPlaceID in (" + mStrSelect + "))  OR Operation_Company_Code in (" + Operation_Company_Code + "))";
                    // Appends to the caller's own parameter object. Passing the same object again
                    // adds the area filter a second time.
                    parameter.StrSqlSelectCondition += mStrSelect;
                    if (parameter.IsNotPagination)
                    {
                        DataAccessBase mDataAccessBase = new DataAccessBase();
                        SqlCommand mSqlCommand = new SqlCommand();
                        string mStrSelect1 = "select * from V_orderMain where 1=1 ";
                        if (parameter != null)
                        {
                            mStrSelect1 += parameter.StrSqlSelectCondition;
                        }
                        mSqlCommand.CommandText = mStrSelect1;
                        mSqlCommand.CommandType = System.Data.CommandType.Text;
                        string[] defaultTableName = new string[1] { "T_orderMain" };
                        mDatSet.Merge(mDataAccessBase.SelectDataSet(mSqlCommand, defaultTableName));
                    }
                    else
                    {
                        parameter.StrTableName = "V_orderMain";
                        // Only the paged path honours ExtendedProperties. Its first entry is a
                        // further condition on V_Order_Details, and orders are kept only if at
                        // least one of their detail rows matches. The preceding text ends in "))",
                        // so "AND" needs no leading space.
                        if (parameter.ExtendedProperties.Count != 0)
                        {
                            parameter.StrSqlSelectCondition += "AND OrderCode IN (SELECT distinct OrderCode FROM V_Order_Details WHERE 1=1 " + parameter.ExtendedProperties[0].ToString() + ")";
                        }
                        parameter.StrDsTablename = "T_orderMain";
                        mDatSet.Merge(DALL.SelectPagination(parameter));
                    
                    }
                    // Builds a quoted OrderCode list seeded with an empty string, for example
                    // ('','O1','O2'). That list selects the detail rows of just the orders
                    // returned.
                    string mStrCondition = "(''";
                    foreach (DataRow mDataRow in mDatSet.Tables["T_orderMain"].Rows)
                    {
                        mStrCondition = mStrCondition + ",'" + mDataRow["OrderCode"].ToString() + "'";
                    }
                    mStrCondition += ")";
                    // Guarantees an OrderState column on the order table even when the view does
                    // not supply one. The column is added as an empty string column.
                    if (!mDatSet.Tables["T_orderMain"].Columns.Contains("OrderState"))
                    {
                        mDatSet.Tables["T_orderMain"].Columns.Add("OrderState");
                    }
                    SqlCommand mSqlCommand2 = new SqlCommand();
                    // Detail rows are ordered by RowID and stored under the name V_OrderDetails,
                    // which differs from the view name V_Order_Details.
                    mSqlCommand2.CommandText = "select * from V_Order_Details where 1=1   and OrderCode in  " + mStrCondition + " order by RowID";
                    mDatSet.Merge(new DataAccessBase().SelectDataSet(mSqlCommand2, new string[1] { "V_OrderDetails" }));
                }
                
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return mDatSet;
        }

        /// <summary>
        /// Returns goods relation rows from V_baseCIQ_GoodsRelation filtered by the parameter's
        /// condition, with no paging. The parameter must be non-null, and its condition must begin
        /// with a space and AND.
        /// </summary>
        public DataSet SelectCIQGoodsRelationToParameter(Services.PUBLIC.SelectPaginationParameter Parameter)
        {
            DataAccessBase ma = new DataAccessBase();
            try
            {
                DataSet mDataSet = new DataSet();

                SqlCommand mSqlCommand = new SqlCommand();
                mSqlCommand.CommandText = "select * from V_baseCIQ_GoodsRelation where 1=1 " + Parameter.StrSqlSelectCondition;
                mSqlCommand.CommandType = System.Data.CommandType.Text;

                string[] defaultTableName = new string[1] { "V_baseCIQ_GoodsRelation" };
                mDataSet.Merge(ma.SelectDataSet(mSqlCommand, defaultTableName));
                return mDataSet;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询报关申请
        /// </summary>
        /// <param name="parameter">查询参数</param>
        public DataSet SelectCIQApplyToCIQMain(Services.PUBLIC.SelectPaginationParameter parameter)
        {
            DataSet mDatSet = new DataSet();
            try
            {
                if (parameter.IsNotPagination)
                {
                    DataAccessBase mDataAccessBase = new DataAccessBase();
                    SqlCommand mSqlCommand = new SqlCommand();
                    string mStrSelect = "";
                    // Only the count of ExtendedProperties matters here. A non-empty collection
                    // switches the source to V_CIQApplyMain_NewRelationBuisnessCode, otherwise
                    // V_CIQApplyMain_Company is used. Both views land in a table named
                    // T_CIQApplyMain_New.
                    if (parameter.ExtendedProperties.Count > 0)
                    {
                        mStrSelect = " select * from V_CIQApplyMain_NewRelationBuisnessCode where 1=1 ";
                    }
                    else
                    {
                        mStrSelect = "select * from V_CIQApplyMain_Company where 1=1 ";
                    }
                    if (parameter != null)
                    {
                        mStrSelect += parameter.StrSqlSelectCondition;
                    }
                    mSqlCommand.CommandText = mStrSelect;
                    mSqlCommand.CommandType = System.Data.CommandType.Text;
                    string[] defaultTableName = new string[1] 
                    { "T_CIQApplyMain_New" };
                    mDatSet.Merge(mDataAccessBase.SelectDataSet(mSqlCommand, defaultTableName));
                }
                else
                {
                    // The paged path picks between the same two views by the same test, so both
                    // paths return the same table name.
                    if (parameter.ExtendedProperties.Count > 0)
                    {
                        parameter.StrTableName = "V_CIQApplyMain_NewRelationBuisnessCode";
                    }
                    else
                    {
                        parameter.StrTableName = "V_CIQApplyMain_Company";
                    }
                    parameter.StrDsTablename = "T_CIQApplyMain_New";
                    mDatSet.Merge(DALL.SelectPagination(parameter));
                }
                // The default constructor is used here, and IsNotPagination is then set
                // explicitly. This decides which branch each of the two detail queries below
                // takes.
                Services.PUBLIC.SelectPaginationParameter detailsParameter = new Services.PUBLIC.SelectPaginationParameter();
                // Seeds the VirtualApplyCode IN list with an empty string. Declarations V1 and V2
                // give " and VirtualApplyCode in ('','V1','V2')".
                detailsParameter.StrSqlSelectCondition = " and VirtualApplyCode in (''";
                detailsParameter.IsNotPagination = true;
                foreach (DataRow dr in mDatSet.Tables["T_CIQApplyMain_New"].Rows)
                {
                    detailsParameter.StrSqlSelectCondition += ",'" + dr["VirtualApplyCode"].ToString() + "'";

                }
                detailsParameter.StrSqlSelectCondition += ")";
                // With IsNotPagination true, SelectCIQApplyFee reads V_CIQApplyFee unpaged into
                // T_CIQApplyFee.
                mDatSet.Merge(this.SelectCIQApplyFee(detailsParameter));
                // With IsNotPagination true, SelectCIQOrderRelation takes its join branch. Only
                // its T_CIQOrderRelation table is merged into the result.
                mDatSet.Merge(this.SelectCIQOrderRelation(detailsParameter).Tables["T_CIQOrderRelation"]);


            }
            catch (Exception ex)
            {
                throw ex;
            }
            return mDatSet;
        }
        /// <summary>
        /// 查询申报海关的杂费
        /// </summary>
        /// <param name="parameter">查询参数</param>
        public DataSet SelectCIQApplyFee(Services.PUBLIC.SelectPaginationParameter parameter)
        {
            DataSet mDatSet = new DataSet();
            try
            {
                // Unpaged reads put V_CIQApplyFee rows into T_CIQApplyFee. The paged path names
                // its table the same way through StrDsTablename.
                if (parameter.IsNotPagination)
                {
                    DataAccessBase mDataAccessBase = new DataAccessBase();
                    SqlCommand mSqlCommand = new SqlCommand();
                    // The condition is appended directly after "1=1", so it must start with a
                    // space.
                    string mStrSelect = "SELECT * from V_CIQApplyFee  where 1=1";
                    if (parameter != null)
                    {
                        mStrSelect += parameter.StrSqlSelectCondition;
                    }
                    mSqlCommand.CommandText = mStrSelect;
                    mSqlCommand.CommandType = System.Data.CommandType.Text;
                    string[] defaultTableName = new string[1] { "T_CIQApplyFee" };
                    mDatSet.Merge(mDataAccessBase.SelectDataSet(mSqlCommand, defaultTableName));
                }
                else
                {
                    parameter.StrTableName = "V_CIQApplyFee";
                    parameter.StrDsTablename = "T_CIQApplyFee";
                    mDatSet.Merge(DALL.SelectPagination(parameter));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return mDatSet;
        }
        /// <summary>
        /// 查询申报海关的报关单与业务关系
        /// </summary>
        /// <param name="parameter">查询参数</param>
        public DataSet SelectCIQOrderRelation(Services.PUBLIC.SelectPaginationParameter parameter)
        {
           
            DataSet mDatSet = new DataSet();
            try
            {
                string mStrSelect = "";
                // The test is the reverse of the other methods. With IsNotPagination false, the
                // plain relation table is read. With it true, the relation is joined to order and
                // business data. Neither branch pages.
                if (!parameter.IsNotPagination)
                {
                    DataAccessBase mDataAccessBase = new DataAccessBase();
                    SqlCommand mSqlCommand = new SqlCommand();
                    mStrSelect = "select * from T_CIQOrderRelation where 1=1 ";
                    if (parameter != null)
                    {
                        mStrSelect += parameter.StrSqlSelectCondition;
                    }
                    mSqlCommand.CommandText = mStrSelect;
                    mSqlCommand.CommandType = System.Data.CommandType.Text;
                    string[] defaultTableName = new string[1] { "T_CIQOrderRelation" };
                    mDatSet.Merge(mDataAccessBase.SelectDataSet(mSqlCommand, defaultTableName));
                }
                else
                {
                    DataAccessBase mDataAccessBase = new DataAccessBase();
                    SqlCommand mSqlCommand = new SqlCommand();
                    // Inner joins keep a relation row only if its OrderCode has both a T_orderMain
                    // row and a T_BusinessInfo row. An order with several business rows repeats
                    // its relation row once per business row. Columns named in the appended
                    // condition must be unambiguous across the three joined tables, such as
                    // VirtualApplyCode.
                    mStrSelect = "SELECT     dbo.T_orderMain.OrderCode, dbo.T_orderMain.ShipperName, dbo.T_orderMain.ChildCode, dbo.T_BusinessInfo.BusinessCode, \r\n                      dbo.T_orderMain.OrderKind, dbo.T_orderMain.SuperviseType, dbo.T_orderMain.OrderDate, dbo.T_orderMain.ConsigneeName, \r\n                      dbo.T_CIQOrderRelation.VirtualApplyCode\r\nFROM         dbo.T_CIQOrderRelation INNER JOIN\r\n                      dbo.T_orderMain ON dbo.T_CIQOrderRelation.OrderCode = dbo.T_orderMain.OrderCode INNER JOIN\r\n                      dbo.T_BusinessInfo ON dbo.T_CIQOrderRelation.OrderCode = dbo.T_BusinessInfo.OrderCode where 1=1 ";
                    if (parameter != null)
                    {
                        mStrSelect += parameter.StrSqlSelectCondition;
                    }
                    mSqlCommand.CommandText = mStrSelect;
                    mSqlCommand.CommandType = System.Data.CommandType.Text;
                    string[] defaultTableName = new string[1] { "T_CIQOrderRelation" };
                    mDatSet.Merge(mDataAccessBase.SelectDataSet(mSqlCommand, defaultTableName));
                }

               

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return mDatSet;
        }
        /// <summary>
        /// 查询申报海关的物品
        /// </summary>
        /// <param name="parameter">查询参数</param>
        public DataSet SelectCIQApplyGoodsInfo(Services.PUBLIC.SelectPaginationParameter parameter)
        {
            DataSet mDatSet = new DataSet();
            try
            {
                // The parameter must be non-null. The unpaged path reads V_CIQApplyGoodsInfo into
                // T_CIQApplyGoodsInfo, and the paged path yields the same table name.
                if (parameter.IsNotPagination)
                {
                    DataAccessBase mDataAccessBase = new DataAccessBase();
                    SqlCommand mSqlCommand = new SqlCommand();
                    string mStrSelect = "select * from V_CIQApplyGoodsInfo where 1=1 ";
                    if (parameter != null)
                    {
                        mStrSelect += parameter.StrSqlSelectCondition;
                    }
                    mSqlCommand.CommandText = mStrSelect;
                    mSqlCommand.CommandType = System.Data.CommandType.Text;
                    string[] defaultTableName = new string[1] { "T_CIQApplyGoodsInfo" };
                    mDatSet.Merge(mDataAccessBase.SelectDataSet(mSqlCommand, defaultTableName));
                }
                else
                {
                    parameter.StrTableName = "V_CIQApplyGoodsInfo";
                    parameter.StrDsTablename = "T_CIQApplyGoodsInfo";
                    mDatSet.Merge(DALL.SelectPagination(parameter));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return mDatSet;
        }

        /// <summary>
        /// 查询装货地特征
        /// </summary>
        /// <param name="parameter">查询参数</param>
        public DataSet SelectBaseWareGoodsPlace(Services.PUBLIC.SelectPaginationParameter parameter)
        {
            DataSet mDatSet = new DataSet();
            try
            {
                // A null parameter is replaced so that the whole T_baseWare_GoodsPlace table is
                // read through SQLHelper.
                if (parameter == null)
                {
                    parameter = new Services.PUBLIC.SelectPaginationParameter(true);
                }
                parameter.StrTableName = "T_baseWare_GoodsPlace";
                mDatSet.Merge(DALL.SelectDataSet(parameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return mDatSet;
        }

        /// <summary>
        /// 查询海关口岸代码
        /// </summary>
        public Services.MODEL.DataSetCIQPort SelectCIQPort()
        {
            try
            {
                DataAccessBase da = new DataAccessBase();
                DataSet mDatSet = new DataSet();
                SqlCommand mSqlCommand = new SqlCommand();
                // Reads the whole port table with no filter.
                mSqlCommand.CommandText = "select * from T_baseCIQ_Port";
                mSqlCommand.CommandType = System.Data.CommandType.Text;
                string[] defaultTableName = new string[1] { "T_baseCIQ_Port" };
                mDatSet = da.SelectDataSet(mSqlCommand, defaultTableName);
                // Merging into the typed set gives the caller typed tables. Rows arrive under
                // T_baseCIQ_Port, the name the load assigned.
                Services.MODEL.DataSetCIQPort dataset = new Services.MODEL.DataSetCIQPort();
                dataset.Merge(mDatSet);

                return dataset;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询海关经营单位编号
        /// </summary>
        public Services.MODEL.DataSetCIQBussinessCompany SelectCIQBussinessCompany()
        {
            try
            {
                DataAccessBase da = new DataAccessBase();
                DataSet mDatSet = new DataSet();
                SqlCommand mSqlCommand = new SqlCommand();
                // Whole-table lookup of business company codes, returned as a typed set. Any
                // failure is rethrown from the catch block below.
                mSqlCommand.CommandText = "select * from T_baseCIQ_BussinessCompany";
                mSqlCommand.CommandType = System.Data.CommandType.Text;
                string[] defaultTableName = new string[1] { "T_baseCIQ_BussinessCompany" };
                mDatSet = da.SelectDataSet(mSqlCommand, defaultTableName);
                Services.MODEL.DataSetCIQBussinessCompany dataset = new Services.MODEL.DataSetCIQBussinessCompany();
                dataset.Merge(mDatSet);

                return dataset;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 查询海关贸易方式
        /// </summary>
        public Services.MODEL.DataSetCIQSaleMode SelectCIQSaleMode()
        {
            try
            {
                DataAccessBase da = new DataAccessBase();
                DataSet mDatSet = new DataSet();
                SqlCommand mSqlCommand = new SqlCommand();
                // Whole-table lookup of trade modes. The plain DataSet is loaded first and then
                // merged into the typed set.
                mSqlCommand.CommandText = "select * from T_baseCIQ_SaleMode";
                mSqlCommand.CommandType = System.Data.CommandType.Text;
                string[] defaultTableName = new string[1] { "T_baseCIQ_SaleMode" };
                mDatSet = da.SelectDataSet(mSqlCommand, defaultTableName);
                Services.MODEL.DataSetCIQSaleMode dataset = new Services.MODEL.DataSetCIQSaleMode();
                dataset.Merge(mDatSet);

                return dataset;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询海关征减免税方式
        /// </summary>
        public Services.MODEL.DataSetCIQImposeType SelectCIQImposeType()
        {
            try
            {
                DataAccessBase da = new DataAccessBase();
                DataSet mDatSet = new DataSet();
                SqlCommand mSqlCommand = new SqlCommand();
                // Whole-table lookup of tax reduction and exemption types, merged into
                // DataSetCIQImposeType.
                mSqlCommand.CommandText = "select * from T_baseCIQ_ImposeType";
                mSqlCommand.CommandType = System.Data.CommandType.Text;
                string[] defaultTableName = new string[1] { "T_baseCIQ_ImposeType" };
                mDatSet = da.SelectDataSet(mSqlCommand, defaultTableName);
                Services.MODEL.DataSetCIQImposeType dataset = new Services.MODEL.DataSetCIQImposeType();
                dataset.Merge(mDatSet);

                return dataset;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询海关国别（地区）代码
        /// </summary>
        public Services.MODEL.DataSetCIQCountry SelectCIQCountryList()
        {
            try
            {
                DataAccessBase da = new DataAccessBase();
                DataSet mDatSet = new DataSet();
                SqlCommand mSqlCommand = new SqlCommand();
                // Whole-table lookup of country and region codes with no condition or paging.
                mSqlCommand.CommandText = "select * from T_baseCIQ_Country";
                mSqlCommand.CommandType = System.Data.CommandType.Text;
                string[] defaultTableName = new string[1] { "T_baseCIQ_Country" };
                mDatSet = da.SelectDataSet(mSqlCommand, defaultTableName);
                Services.MODEL.DataSetCIQCountry dataset = new Services.MODEL.DataSetCIQCountry();
                dataset.Merge(mDatSet);

                return dataset;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询海关运输方式
        /// </summary>
        public Services.MODEL.DataSetCIQTransTypexsd SelectCIQTransType()
        {
            // The typed set is created before the query here, but it is returned only when the
            // load and merge succeed. The catch block rethrows any failure.
            Services.MODEL.DataSetCIQTransTypexsd ds = new Services.MODEL.DataSetCIQTransTypexsd();
            try
            {
                DataAccessBase da = new DataAccessBase();
                DataSet mDatSet = new DataSet();
                SqlCommand mSqlCommand = new SqlCommand();
                mSqlCommand.CommandText = "select * from T_baseCIQ_TransType";
                mSqlCommand.CommandType = System.Data.CommandType.Text;
                string[] defaultTableName = new string[1] { "T_baseCIQ_TransType" };
                mDatSet = da.SelectDataSet(mSqlCommand, defaultTableName);
                ds.Merge(mDatSet);

                return ds;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 查询海关抵运地或指运地
        /// </summary>
        public Services.MODEL.DataSetCIQHaven SelectCIQHaven()
        {
            try
            {
                DataAccessBase da = new DataAccessBase();
                DataSet mDatSet = new DataSet();
                SqlCommand mSqlCommand = new SqlCommand();
                // Whole-table lookup of destination or arrival places for customs, returned typed.
                mSqlCommand.CommandText = "select * from T_baseCIQ_Haven";
                mSqlCommand.CommandType = System.Data.CommandType.Text;
                string[] defaultTableName = new string[1] { "T_baseCIQ_Haven" };
                mDatSet = da.SelectDataSet(mSqlCommand, defaultTableName);
                Services.MODEL.DataSetCIQHaven dataset = new Services.MODEL.DataSetCIQHaven();
                dataset.Merge(mDatSet);

                return dataset;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询成交方式
        /// </summary>
        public Services.MODEL.DataSetCIQTradeTerm SelectTradeTerm()
        {
            try
            {
                DataAccessBase da = new DataAccessBase();
                DataSet mDatSet = new DataSet();
                SqlCommand mSqlCommand = new SqlCommand();
                // Reads T_baseTrade_Term, a general trade table rather than a T_baseCIQ_ table,
                // and returns it as the CIQ trade term typed set.
                mSqlCommand.CommandText = "select * from T_baseTrade_Term";
                mSqlCommand.CommandType = System.Data.CommandType.Text;
                string[] defaultTableName = new string[1] { "T_baseTrade_Term" };
                mDatSet = da.SelectDataSet(mSqlCommand, defaultTableName);
                Services.MODEL.DataSetCIQTradeTerm dataset = new Services.MODEL.DataSetCIQTradeTerm();
                dataset.Merge(mDatSet);

                return dataset;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询海关代码对应目的地
        /// </summary>
        public Services.MODEL.DataSetCIQPurpose SelectCIQPurpose()
        {
            try
            {
                DataAccessBase da = new DataAccessBase();
                DataSet mDatSet = new DataSet();
                SqlCommand mSqlCommand = new SqlCommand();
                // Whole-table lookup of customs codes mapped to destinations.
                mSqlCommand.CommandText = "select * from T_baseCIQ_Purpose";
                mSqlCommand.CommandType = System.Data.CommandType.Text;
                string[] defaultTableName = new string[1] { "T_baseCIQ_Purpose" };
                mDatSet = da.SelectDataSet(mSqlCommand, defaultTableName);
                Services.MODEL.DataSetCIQPurpose dataset = new Services.MODEL.DataSetCIQPurpose();
                dataset.Merge(mDatSet);

                return dataset;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 查询包装种类
        /// </summary>
        /// <param name="parameter">查询参数</param>
        public DataSet SelectBaseWarePackType(Services.PUBLIC.SelectPaginationParameter parameter)
        {
            // The typed set is returned through the DataSet return type, so callers can cast it
            // back to DataSetBaseWarePackType.
            Services.MODEL.DataSetBaseWarePackType mDataset = new Services.MODEL.DataSetBaseWarePackType();
            try
            {
                // A null parameter means the whole T_baseWare_PackType table.
                if (parameter == null)
                {
                    parameter = new Services.PUBLIC.SelectPaginationParameter(true);
                }
                parameter.StrTableName = "T_baseWare_PackType";
                mDataset.Merge(DALL.SelectDataSet(parameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return mDataset;
        }

        /// <summary>
        /// 查询单位信息
        /// </summary>
        /// <param name="parameter">查询参数</param>
        public DataSet SelectBaseWareUnit(Services.PUBLIC.SelectPaginationParameter parameter)
        {
            Services.MODEL.DataSetBaseWareUnit mDataset = new Services.MODEL.DataSetBaseWareUnit();
            try
            {
                // A null parameter means the whole T_base_Unit table, merged into
                // DataSetBaseWareUnit.
                if (parameter == null)
                {
                    parameter = new Services.PUBLIC.SelectPaginationParameter(true);
                }
                parameter.StrTableName = "T_base_Unit";
                mDataset.Merge(DALL.SelectDataSet(parameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return mDataset;
        }

        /// <summary>
        /// 查询装货地特征
        /// </summary>
        public Services.MODEL.DataSetBaseWareGoodsPlace SelectBaseWareGoodsPlace()
        {
            // Overload with no parameter. It reads the same table as the parameterised
            // SelectBaseWareGoodsPlace, but with no condition, and returns it typed.
            Services.MODEL.DataSetBaseWareGoodsPlace mDataset = new Services.MODEL.DataSetBaseWareGoodsPlace();
            try
            {
                DataSet mDatSet = new DataSet();
                SqlCommand mSqlCommand = new SqlCommand();
                mSqlCommand.CommandText = "select * from T_baseWare_GoodsPlace";
                mSqlCommand.CommandType = System.Data.CommandType.Text;
                string[] defaultTableName = new string[1] { "T_baseWare_GoodsPlace" };
                DataAccessBase da = new DataAccessBase();
                mDatSet = da.SelectDataSet(mSqlCommand, defaultTableName);
                mDataset.Merge(mDatSet);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return mDataset;
        }

        /// <summary>
        /// 修改报关申请信息
        /// </summary>
        /// <param name="ds">更新后的数据集</param>
        public DataSet UpdateT_CIQApplyMain(Services.MODEL.DataSetCIQApplyMain ds)
        {
            SqlTransaction myTrans = null;
            SqlConnection myConn = null;
            try
            {
                // The connection is opened only if it is not already open, because a transaction
                // can start only on an open connection.
                myConn = Connecter.GetConnection();


                if (myConn.State != ConnectionState.Open)
                {
                    myConn.Open();
                }
                // Disposing an uncommitted SqlTransaction rolls it back. Any exception thrown
                // before Commit leaves the using block and undoes every write made here.
                myTrans = myConn.BeginTransaction();
                using (myTrans)
                {

                    // The four writers share one connection and one transaction, and each is bound
                    // to one table of ds. All of them use ConflictModel.DontCheckConflict.
                    DCIQApplyMain mDal = new DCIQApplyMain(false, ConflictModel.DontCheckConflict, myConn, myTrans, ds.T_CIQApplyMain_New, this.mSoapHead);
                    DCIQApplyGoodsInfo mDaivg = new DCIQApplyGoodsInfo(false, ConflictModel.DontCheckConflict, myConn, myTrans, ds.T_CIQApplyGoodsInfo, this.mSoapHead);
                    DCIQApplyOrderRelation mDalog = new DCIQApplyOrderRelation(false, ConflictModel.DontCheckConflict, myConn, myTrans, ds.T_CIQOrderRelation, this.mSoapHead);
                    DCIQApplyFee mDalp = new DCIQApplyFee(false, ConflictModel.DontCheckConflict, myConn, myTrans, ds.T_CIQApplyFee, this.mSoapHead);
                    // The first master row decides the action, so the master table must hold at
                    // least one row. Only its RowState is read here, which is allowed even for a
                    // deleted row.
                    DataRow dataRow = ds.T_CIQApplyMain_New.Rows[0];
                    switch (dataRow.RowState)
                    {
                        // For a new declaration, the master is written first, then its
                        // VirtualApplyCode is copied into every child row. Goods, order relations
                        // and fees are then written in that order. Any writer that returns false
                        // triggers the exception and so the rollback.
                        case DataRowState.Added:                            //添加
                            if (mDal.UpdateData())
                            {
                                this.UpdateDetailsVirtualApplyCode(ds);
                                if (mDaivg.UpdateData())
                                {
                                    if (mDalog.UpdateData())
                                    {
                                        if (mDalp.UpdateData())
                                        {

                                        }
                                        else
                                        {
                                            throw new Exception("EX0_HT0021:更新操作失败！");
                                        }
                                    }
                                    else
                                    {
                                        throw new Exception("EX0_HT0021:更新操作失败！");
                                    }
                                }
                                else
                                {
                                    throw new Exception("EX0_HT0021:更新操作失败！");
                                }
                            }
                            else
                            {
                                throw new Exception("EX0_HT0021:更新操作失败！");
                            }
                            break;
                        // For a changed declaration only the master and the goods are written. The
                        // order relation and fee writers are not called in this branch.
                        case DataRowState.Modified:                         //修改
                            if (mDal.UpdateData())                          //更新主表成功
                            {
                                // Builds a throwaway one-row goods table for this
                                // VirtualApplyCode. AcceptChanges followed by Delete leaves the
                                // row in the Deleted state, so the goods writer below receives one
                                // deletion keyed on this declaration before the new goods are
                                // written.
                                Services.MODEL.DataSetCIQApplyMain mDataSet = new Services.MODEL.DataSetCIQApplyMain();
                                DataRow newRow = mDataSet.T_CIQApplyGoodsInfo.NewRow();
                                newRow["VirtualApplyCode"] = ds.T_CIQApplyMain_New[0]["VirtualApplyCode"].ToString();
                                newRow["Country"] = "temp";
                                mDataSet.T_CIQApplyGoodsInfo.Rows.Add(newRow);
                                mDataSet.AcceptChanges();
                                mDataSet.T_CIQApplyGoodsInfo.Rows[0].Delete();
                                DCIQApplyGoodsInfo mDaivg1 = new DCIQApplyGoodsInfo(false, ConflictModel.DontCheckConflict, myConn, myTrans, mDataSet.T_CIQApplyGoodsInfo, this.mSoapHead);
                                if (mDaivg1.UpdateData())
                                {
                                    // AcceptChanges drops goods rows marked Deleted and settles
                                    // the rest, and SetAdded then marks every remaining row for
                                    // insertion. Three rows, one modified, one deleted and one
                                    // unchanged, become two Added rows.
                                    ds.T_CIQApplyGoodsInfo.AcceptChanges();
                                    foreach (DataRow mDataRow in ds.T_CIQApplyGoodsInfo.Rows)
                                    {
                                        mDataRow.SetAdded();
                                    }
                                    // The code is copied again after SetAdded so that every
                                    // inserted goods row carries the master's VirtualApplyCode.
                                    this.UpdateDetailsVirtualApplyCode(ds);
                                    if (mDaivg.UpdateData())
                                    {

                                    }
                                    else
                                    {
                                        throw new Exception("EX0_HT0021:更新操作失败！");
                                    }
                                }
                                else
                                {
                                    throw new Exception("EX0_HT0021:更新操作失败！");
                                }
                            }
                            else
                            {
                                throw new Exception("EX0_HT0021:更新操作失败！");
                            }
                            break;
                        // RejectChanges restores the row's original values and Delete marks it
                        // deleted again. The writer then works from the stored values, not from
                        // any edits made before the delete.
                        case DataRowState.Deleted:                            //删除
                            dataRow.RejectChanges();                        //撤消所有修改
                            dataRow.Delete();
                            mDal.UpdateData();
                            break;
                        
                    }

                    // Rows in any other state, such as Unchanged, match no case, so the commit
                    // writes nothing. A successful call returns null.
                    myTrans.Commit();
                    return null;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies the first master row's VirtualApplyCode into every row of the fee, goods and
        /// order relation tables. Setting a field keeps an Added row Added and turns an Unchanged
        /// row into Modified.
        /// </summary>
        private void UpdateDetailsVirtualApplyCode(Services.MODEL.DataSetCIQApplyMain ds)
        {
            string mVirtualApplyCode = ds.T_CIQApplyMain_New.Rows[0]["VirtualApplyCode"].ToString();
            foreach (DataRow mDataRow in ds.T_CIQApplyFee.Rows)
            {
                mDataRow["VirtualApplyCode"] = mVirtualApplyCode;
            }
            foreach (DataRow mDataRow in ds.T_CIQApplyGoodsInfo.Rows)
            {
                mDataRow["VirtualApplyCode"] = mVirtualApplyCode;
            }
            foreach (DataRow mDataRow in ds.T_CIQOrderRelation.Rows)
            {
                mDataRow["VirtualApplyCode"] = mVirtualApplyCode;
            }
        }
        /// <summary>
        /// 查询物品代码
        /// </summary>
        public Services.MODEL.DataSetCIQGoodsInfo SelectCIQGoodsInfo(Services.PUBLIC.SelectPaginationParameter mParameter)
        {
            try
            {
                // The parameter must be non-null. Its condition is appended after "where 1=1 ",
                // and the rows are stored as T_baseCIQ_GoodsInfo although they come from the view
                // V_baseCIQ_GoodsInfo.
                DataAccessBase da = new DataAccessBase();
                DataSet mDatSet = new DataSet();
                SqlCommand mSqlCommand = new SqlCommand();
                mSqlCommand.CommandText = "select * from V_baseCIQ_GoodsInfo where 1=1 " + mParameter.StrSqlSelectCondition;
                mSqlCommand.CommandType = System.Data.CommandType.Text;
                string[] defaultTableName = new string[1] { "T_baseCIQ_GoodsInfo" };
                mDatSet = da.SelectDataSet(mSqlCommand, defaultTableName);
                Services.MODEL.DataSetCIQGoodsInfo ds = new Services.MODEL.DataSetCIQGoodsInfo();
                ds.Merge(mDatSet);

                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询订单详细信息
        /// </summary>
        public DataSet SelectV_OrderDetails(Services.PUBLIC.SelectPaginationParameter parameter)
        {
            Services.MODEL.DataSetOrder mDataSet = new Services.MODEL.DataSetOrder();
            try
            {
                DataAccessBase mDataAccess = new DataAccessBase();
                string mStrSql = "";
                mStrSql = "select * from V_OrderDetails where 1=1 ";
                // A null parameter reads the whole view.
                if (parameter != null)
                {
                    mStrSql += parameter.StrSqlSelectCondition;
                                 
                }
                // The string-only SqlCommand constructor leaves CommandType at its default, Text.
                SqlCommand mSqlCommand = new SqlCommand(mStrSql);
                mDataSet.Merge(mDataAccess.SelectDataSet(mSqlCommand, new string[1] { "V_OrderDetails" }));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return mDataSet;
        }

        /// <summary>
        /// 查询核销记录
        /// </summary>
        public DataSet SelectBusinessForOrder(Services.PUBLIC.SelectPaginationParameter parameter)
        {
            DataSet mDatSet = new DataSet();
            try
            {
                // The parameter must be non-null. Unpaged reads fetch T_BusinessInfo directly.
                if (parameter.IsNotPagination)
                {
                    DataAccessBase mDataAccessBase = new DataAccessBase();
                    SqlCommand mSqlCommand = new SqlCommand();
                    string mStrSelect = "SELECT * from T_BusinessInfo  where 1=1";
                    if (parameter != null)
                    {
                        mStrSelect += parameter.StrSqlSelectCondition;
                    }
                    mSqlCommand.CommandText = mStrSelect;
                    mSqlCommand.CommandType = System.Data.CommandType.Text;
                    string[] defaultTableName = new string[1] { "T_BusinessInfo" };
                    mDatSet.Merge(mDataAccessBase.SelectDataSet(mSqlCommand, defaultTableName));
                }
                else
                {
                    parameter.StrTableName = "T_BusinessInfo";
                    parameter.StrDsTablename = "T_BusinessInfo";
                    // The paged path calls the static DataAccessBase.SelectPagination rather than
                    // the shared SQLHelper. Both the source and the result table are named
                    // T_BusinessInfo.
                    mDatSet.Merge(DataAccessBase.SelectPagination(parameter));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return mDatSet;
        }

        /// <summary>
        /// 查询订单信息
        /// </summary>
        public DataSet SelectOrderMain(Services.PUBLIC.SelectPaginationParameter parameter)
        {
            Services.MODEL.DataSetOrder mDataSet = new Services.MODEL.DataSetOrder();
            try
            {
                DataAccessBase mDataAccess = new DataAccessBase();
                SqlCommand mSqlCommand = new SqlCommand();
                // There is no space after "1=1", so the condition must begin with one. The
                // parameter must be non-null.
                mSqlCommand.CommandText = "select * from T_orderMain where 1=1" + parameter.StrSqlSelectCondition;
                mSqlCommand.CommandType = System.Data.CommandType.Text;
                mDataSet.Merge(mDataAccess.SelectDataSet(mSqlCommand, new string[1] { "T_orderMain" }));
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return mDataSet;
        }

        /// <summary>
        /// 修改装箱单信息
        /// </summary>
        /// <param name="ds">更新后的数据集</param>
        public DataSet UpdateApplyPackingGoods(Services.MODEL.DSCIQApplyPackingGoodsInfo ds)
        {
            SqlTransaction myTrans = null;
            SqlConnection myConn = null;
            try
            {
                // The connection is opened if needed before the transaction starts. The using
                // block below rolls back on any exception thrown before Commit.
                myConn = Connecter.GetConnection();
                if (myConn.State != ConnectionState.Open)
                {
                    myConn.Open();
                }
                myTrans = myConn.BeginTransaction();
                using (myTrans)
                {
                    // The master and detail writers share the connection and transaction and are
                    // bound to the two packing list tables.
                    DCIQApplyPackingGoodsInfo mDal = new DCIQApplyPackingGoodsInfo(false, ConflictModel.DontCheckConflict, myConn, myTrans, ds.T_CIQApplyPackingGoodsInfo, this.mSoapHead);
                    DCIQApplyPackingGoodsInfo_Details mDaivg = new DCIQApplyPackingGoodsInfo_Details(false, ConflictModel.DontCheckConflict, myConn, myTrans, ds.T_CIQApplyPackingGoodsInfo_Details, this.mSoapHead);
                    DataRow dataRow = ds.T_CIQApplyPackingGoodsInfo.Rows[0];
                    switch (dataRow.RowState)
                    {
                        // A new packing list writes its master, stamps the master's BillNum on the
                        // detail rows, and then writes the details. A false result from either
                        // writer throws and so rolls back.
                        case DataRowState.Added:                            //添加
                            if (mDal.UpdateData())
                            {
                                this.UpdateDetailsBillNum(ds);
                                if (mDaivg.UpdateData())
                                {
                                }
                                else
                                {
                                    throw new Exception("EX0_HT0021:更新操作失败！");
                                }
                            }
                            else
                            {
                                throw new Exception("EX0_HT0021:更新操作失败！");
                            }
                            break;
                        // For a changed list, the details are replaced. The master is written,
                        // every live detail row gets the BillNum, and all stored details for that
                        // BillNum are deleted. The current rows are then re-marked as Added so the
                        // detail writer inserts them again.
                        case DataRowState.Modified:                         //修改
                            if (mDal.UpdateData())                          //更新主表成功
                            {
                                this.UpdateDetailsBillNum(ds);
                                this.DeleteDetailsBillNum(ds, myTrans);
                                if (mDaivg.UpdateData())
                                {

                                }
                                else
                                {
                                    throw new Exception("EX0_HT0021:更新操作失败！");
                                }
                            }
                            break;
                        // The row's edits are undone before it is marked deleted again, so the
                        // master writer deletes using the stored values.
                        case DataRowState.Deleted:                            //删除
                            dataRow.RejectChanges();                        //撤消所有修改
                            dataRow.Delete();
                            mDal.UpdateData();
                            break;
                    }

                    // Reaching Commit with any RowState other than the three handled writes
                    // nothing. A successful call returns null.
                    myTrans.Commit();
                    return null;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rows in the Deleted state are skipped because their fields cannot be written. Every
        /// other detail row takes the first master row's BillNum.
        /// </summary>
        private void UpdateDetailsBillNum(Services.MODEL.DSCIQApplyPackingGoodsInfo ds)
        {
            string mBillNum = ds.T_CIQApplyPackingGoodsInfo.Rows[0]["BillNum"].ToString();
            foreach (DataRow mDataRow in ds.T_CIQApplyPackingGoodsInfo_Details.Rows)
            {
                if (mDataRow.RowState != DataRowState.Deleted)
                    mDataRow["BillNum"] = mBillNum;
            }
        }
        /// <summary>
        /// Deletes every stored detail row for the master's BillNum inside the caller's
        /// transaction. It then turns the in-memory details into pure inserts. For example, two
        /// Modified, one Deleted and one Added row become three Added rows after AcceptChanges and
        /// SetAdded.
        /// </summary>
        private void DeleteDetailsBillNum(Services.MODEL.DSCIQApplyPackingGoodsInfo ds, SqlTransaction myTrans)
        {
            string mBillNum = ds.T_CIQApplyPackingGoodsInfo.Rows[0]["BillNum"].ToString();
            SqlConnection myConn = null;
            try
            {
                myConn = myTrans.Connection;
                // The transaction's connection is normally already open. The check only opens it
                // if it is not.
                if (myConn.State != ConnectionState.Open)
                    myConn.Open();
                // The BillNum is sent as a SQL parameter, not spliced into the text.
                string StrSql = "delete T_CIQApplyPackingGoodsInfo_Details where BillNum=@BillNum";
                SqlCommand SqlCom = new SqlCommand(StrSql, myConn, myTrans);
                SqlCom.Parameters.AddWithValue("@BillNum", mBillNum);
                SqlCom.ExecuteNonQuery();
                ds.T_CIQApplyPackingGoodsInfo_Details.AcceptChanges();
                foreach (DataRow mDataRow in ds.T_CIQApplyPackingGoodsInfo_Details.Rows)
                {
                    mDataRow.SetAdded();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 修改进出货物清单信息
        /// </summary>
        /// <param name="ds">更新后的数据集</param>
        public DataSet UpdateApplyListGoods(Services.MODEL.DSCIQApplyInOutGoodList ds)
        {
            SqlTransaction myTrans = null;
            SqlConnection myConn = null;
            try
            {
                myConn = Connecter.GetConnection();
                if (myConn.State != ConnectionState.Open)
                {
                    myConn.Open();
                }
                myTrans = myConn.BeginTransaction();
                using (myTrans)
                {
                    // The in/out list master and its _Info detail table get writers that share one
                    // connection and one transaction.
                    DCIQApplyInOutGoodList mDal = new DCIQApplyInOutGoodList(false, ConflictModel.DontCheckConflict, myConn, myTrans, ds.T_CIQApplyInOutGoodList, this.mSoapHead);
                    DCIQApplyInOutGoodList_Info mDaivg = new DCIQApplyInOutGoodList_Info(false, ConflictModel.DontCheckConflict, myConn, myTrans, ds.T_CIQApplyInOutGoodList_Info, this.mSoapHead);
                    DataRow dataRow = ds.T_CIQApplyInOutGoodList.Rows[0];
                    switch (dataRow.RowState)
                    {
                        // A new list writes its master, copies the BillNum to the detail rows, and
                        // writes them. Either writer returning false throws, which rolls the
                        // transaction back.
                        case DataRowState.Added:                            //添加
                            if (mDal.UpdateData())
                            {
                                this.UpdateDetailsListNum(ds);
                                if (mDaivg.UpdateData())
                                {
                                }
                                else
                                {
                                    throw new Exception("EX0_HT0021:更新操作失败！");
                                }
                            }
                            else
                            {
                                throw new Exception("EX0_HT0021:更新操作失败！");
                            }
                            break;
                        // For a changed list, the detail rows are replaced. Stored _Info rows for
                        // the BillNum are deleted, and the current rows are re-inserted as Added.
                        case DataRowState.Modified:                         //修改
                            if (mDal.UpdateData())                          //更新主表成功
                            {
                                this.UpdateDetailsListNum(ds);
                                this.DeleteDetailsListNum(ds, myTrans);
                                if (mDaivg.UpdateData())
                                {

                                }
                                else
                                {
                                    throw new Exception("EX0_HT0021:更新操作失败！");
                                }
                            }
                            break;
                        // Edits are undone first so the delete is based on the row's stored
                        // values.
                        case DataRowState.Deleted:                            //删除
                            dataRow.RejectChanges();                        //撤消所有修改
                            dataRow.Delete();
                            mDal.UpdateData();
                            break;
                    }

                    myTrans.Commit();
                    return null;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Copies the master BillNum into every non-deleted _Info row. Rows in the Deleted state
        /// are skipped because their fields cannot be set.
        /// </summary>
        private void UpdateDetailsListNum(Services.MODEL.DSCIQApplyInOutGoodList ds)
        {
            string mBillNum = ds.T_CIQApplyInOutGoodList.Rows[0]["BillNum"].ToString();
            foreach (DataRow mDataRow in ds.T_CIQApplyInOutGoodList_Info.Rows)
            {
                if (mDataRow.RowState != DataRowState.Deleted)
                    mDataRow["BillNum"] = mBillNum;
            }
        }
        /// <summary>
        /// Deletes the stored _Info rows for the master's BillNum in the caller's transaction.
        /// AcceptChanges then discards rows marked Deleted, and SetAdded marks the rest for
        /// insertion.
        /// </summary>
        private void DeleteDetailsListNum(Services.MODEL.DSCIQApplyInOutGoodList ds, SqlTransaction myTrans)
        {
            string mBillNum = ds.T_CIQApplyInOutGoodList.Rows[0]["BillNum"].ToString();
            SqlConnection myConn = null;
            try
            {
                myConn = myTrans.Connection;
                if (myConn.State != ConnectionState.Open)
                    myConn.Open();
                string StrSql = "delete T_CIQApplyInOutGoodList_Info where BillNum=@BillNum";
                SqlCommand SqlCom = new SqlCommand(StrSql, myConn, myTrans);
                SqlCom.Parameters.AddWithValue("@BillNum", mBillNum);
                SqlCom.ExecuteNonQuery();
                ds.T_CIQApplyInOutGoodList_Info.AcceptChanges();
                foreach (DataRow mDataRow in ds.T_CIQApplyInOutGoodList_Info.Rows)
                {
                    mDataRow.SetAdded();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 查询结算科目信息
        /// </summary>
        /// <param name="parameter">查询条件</param>
        public Services.MODEL.DataSetBalanceSubjectInfo SelectBalanceSubjectInfo(InputSelectParameter parameter)
        {
            Services.MODEL.DataSetBalanceSubjectInfo mDataset = new Services.MODEL.DataSetBalanceSubjectInfo();
            try
            {
                DataAccessBase mDataAccess = new DataAccessBase();
                SqlCommand mSqlCommand = new SqlCommand();
                // DISTINCT collapses repeats that arise when a subject is reached through more
                // than one balance type or form relation row in the inner joins.
                string mStrSql = "SELECT DISTINCT  dbo.T_baseBalanceSubject_Info.Subject_Code, dbo.T_baseBalanceSubject_Info.Subject_Name, \r\n                      dbo.T_baseBalanceSubject_Info.Subject_Id, dbo.T_baseBalanceSubject_Info.Subject_Type, dbo.T_baseBalanceSubject_Info.Rank, \r\n                      dbo.T_baseBalanceSubject_Info.Currency_Type_Name, dbo.T_baseBalanceSubject_Info.ToExcel, \r\n                      dbo.T_baseBalanceSubject_Info.Operation_Company_Code, dbo.T_baseBalanceSubject_Info.Sys_Company_Code\r\nFROM         dbo.T_sysBalanceType INNER JOIN\r\n                      dbo.T_sysFormAndBalanceTypeRelation ON \r\n                      dbo.T_sysBalanceType.SysBalanceType = dbo.T_sysFormAndBalanceTypeRelation.SysBalanceType INNER JOIN\r\n                      dbo.T_baseBalanceSubject_Type ON dbo.T_sysBalanceType.SysBalanceType = dbo.T_baseBalanceSubject_Type.SysBalanceType INNER JOIN\r\n                      dbo.T_baseBalanceSubject_Info ON dbo.T_baseBalanceSubject_Type.Subject_Id = dbo.T_baseBalanceSubject_Info.Subject_Id\r\nWHERE     (1 = 1)";
                if (parameter != null)
                {
                    mStrSql += parameter.StrSqlSelectCondition;

                }
                // ORDER BY is appended after the caller's condition, so the condition may add only
                // WHERE predicates, beginning with a space and AND.
                mStrSql += " ORDER BY dbo.T_baseBalanceSubject_Info.Rank";
                mSqlCommand.CommandText = mStrSql;
                mSqlCommand.CommandType = CommandType.Text;
                mDataset.Merge(mDataAccess.SelectDataSet(mSqlCommand, new string[1] { "T_baseBalanceSubject_Info" }));
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return mDataset;
        }
        /// <summary>
        /// 查询币别代码
        /// </summary>
        /// <param name="parameter">查询条件</param>
        public Services.MODEL.DataSetBanlanceCurrencyType SelectCurrencyType(InputSelectParameter parameter)
        {
            Services.MODEL.DataSetBanlanceCurrencyType mDataset = new Services.MODEL.DataSetBanlanceCurrencyType();
            try
            {
                // The if statement ends at its semicolon. The braced block that follows always
                // runs, with a parameter that is never null.
                if (parameter == null) parameter = new InputSelectParameter();
                {
                    DataAccessBase mDataAccess = new DataAccessBase();
                    SqlCommand mSqlCommand = new SqlCommand();
                    string mStrSql = "select * from T_baseBalance_CurrencyType where 1=1 ";
                    // A null or blank condition reads every currency type.
                    if (parameter.StrSqlSelectCondition != null && !parameter.StrSqlSelectCondition.Trim().Equals(""))
                    {
                        mStrSql += parameter.StrSqlSelectCondition;
                    }
                    mSqlCommand.CommandText = mStrSql;
                    mSqlCommand.CommandType = CommandType.Text;
                    mDataset.Merge(mDataAccess.SelectDataSet(mSqlCommand, new string[1] { "T_baseBalance_CurrencyType" }));
                }

            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return mDataset;
        }
        /// <summary>
        /// 查询报关信息
        /// </summary>
        public DataSet SelectCustomsDeclarationOrder(Services.PUBLIC.SelectPaginationParameter param)
        {
            DataSet dsReturn = new DataSet();
            try
            {
                DataAccessBase dab = new DataAccessBase();

                SqlCommand sqlComm = new SqlCommand();
                // The parameter must be non-null. The same condition filters the declarations here
                // and, below, the subquery that picks their goods.
                sqlComm.CommandText = "SELECT * from V_Report_CIQApplyMain_New where 1=1 " + param.StrSqlSelectCondition;
                sqlComm.CommandType = CommandType.Text;
                dsReturn.Merge(dab.SelectDataSet(sqlComm, new string[1] { "T_CIQApplyMain_New" }));

               
                // There is no space after "1=1" inside the subquery, so the condition must begin
                // with one. The goods are stored under V_CIQApplyGoodsInfo.
                sqlComm.CommandText = "SELECT * from V_CIQApplyGoodsInfo where VirtualApplyCode in ( SELECT VirtualApplyCode from V_Report_CIQApplyMain_New where 1=1" + param.StrSqlSelectCondition + ")";
                sqlComm.CommandType = CommandType.Text;
                dsReturn.Merge(dab.SelectDataSet(sqlComm, new string[1] { "V_CIQApplyGoodsInfo" }));
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return dsReturn;
        }

        /// <summary>
        /// 查询订单信息
        /// </summary>
        /// <param name="parameter">查询参数</param>
        public DataSet SelectOrderInfoForCIQ(Services.PUBLIC.SelectPaginationParameter parameter, string User_Name, string Operation_Company_Code)
        {
            DataSet mDatSet = new DataSet();
            DataSet mOderCompanyDataSet = new DataSet();
            DataAccessBase SearchTempAreaIDDataAccess = new DataAccessBase(); 
            try
            {
                if (parameter != null)
                {
                    // Works like SelectOrderInfo: the user's AreaIDs are loaded through a
                    // parameterised user name, and null becomes DBNull, which matches no rows.
                    SqlCommand mSqlCommand1 = new SqlCommand("SELECT     dbo.T_sysUserCompanyPower.User_Name, dbo.T_baseSys_OprationArea.AreaID  FROM dbo.T_baseSys_OprationArea INNER JOIN  dbo.T_sysUserCompanyPower ON dbo.T_baseSys_OprationArea.Child_Company_Code = dbo.T_sysUserCompanyPower.Company_Code WHERE (dbo.T_sysUserCompanyPower.User_Name = @User_Name)");
                    mSqlCommand1.Parameters.AddWithValue("@User_Name", (object)User_Name ?? DBNull.Value);
                    mOderCompanyDataSet = SearchTempAreaIDDataAccess.SelectDataSet(mSqlCommand1, new string[1] { "TempAreaID" });
                    // The -1 seed keeps the IN list valid when the user has no areas. Areas 4 and
                    // 9 give "-1,4,9".
                    string mStrSelect = "-1";
                    foreach (DataRow dr in mOderCompanyDataSet.Tables["TempAreaID"].Rows)
                    {
                        mStrSelect += "," + dr["AreaID"].ToString();
                    }
                    // Appends the place and company filter to the caller's parameter object.
                    // Operation_Company_Code is inserted verbatim as SQL list text.
                    parameter.StrSqlSelectCondition += " AND ((FirstBeginPlaceID in (" + mStrSelect + ") OR FirstTransferPlaceID in (" + mStrSelect + ") OR FirstEndPlaceID in (" + mStrSelect + "))  OR Operation_Company_Code in (" + Operation_Company_Code + "))";
                    if (parameter.IsNotPagination)
                    {
                        DataAccessBase mDataAccessBase = new DataAccessBase();
                        SqlCommand mSqlCommand = new SqlCommand();
                        string mStrSelect1 = "select * from V_orderMain where 1=1 ";
                        if (parameter != null)
                        {
                            mStrSelect1 += parameter.StrSqlSelectCondition;
                        }
                        mSqlCommand.CommandText = mStrSelect1;
                        mSqlCommand.CommandType = System.Data.CommandType.Text;
                        string[] defaultTableName = new string[1] { "T_orderMain" };
                        mDatSet.Merge(mDataAccessBase.SelectDataSet(mSqlCommand, defaultTableName));
                    }
                    else
                    {
                        // Unlike SelectOrderInfo, ExtendedProperties is not consulted here.
                        parameter.StrTableName = "V_orderMain";

                        parameter.StrDsTablename = "T_orderMain";
                        mDatSet.Merge(DALL.SelectPagination(parameter));

                    }
                    string mStrCondition = "(''";
                    foreach (DataRow mDataRow in mDatSet.Tables["T_orderMain"].Rows)
                    {
                        mStrCondition = mStrCondition + ",'" + mDataRow["OrderCode"].ToString() + "'";
                    }
                    mStrCondition += ")";
                    // Ensures the order table carries an OrderState column even when the view
                    // lacks one.
                    if (!mDatSet.Tables["T_orderMain"].Columns.Contains("OrderState"))
                    {
                        mDatSet.Tables["T_orderMain"].Columns.Add("OrderState");
                    }
                    SqlCommand mSqlCommand2 = new SqlCommand();
                    // Details come from V_Order_Details_CIQ with no ORDER BY, stored as
                    // V_OrderDetails, for the quoted OrderCode list built above.
                    mSqlCommand2.CommandText = "select * from V_Order_Details_CIQ where 1=1   and OrderCode in  " + mStrCondition;
                    mDatSet.Merge(new DataAccessBase().SelectDataSet(mSqlCommand2, new string[1] { "V_OrderDetails" }));
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
            return mDatSet;
        }

        /// <summary>
        /// 查询海关监管方式代码
        /// </summary>
        /// <param name="parameter">查询参数</param>
        public DataSet SelectBaseCIQSuperviseType(Services.PUBLIC.SelectPaginationParameter parameter)
        {
            DataSet mDatSet = new DataSet();
            try
            {
                // A null parameter becomes an unpaged query with no condition.
                if (parameter == null)
                {
                    parameter = new Services.PUBLIC.SelectPaginationParameter();
                    parameter.IsNotPagination = true;
                }

                if (parameter.IsNotPagination)
                {
                    DataAccessBase mDataAccessBase = new DataAccessBase();
                    SqlCommand mSqlCommand = new SqlCommand();
                    // StrSelectField is placed verbatim as the column list, so it must hold valid
                    // column text such as "*".
                    mSqlCommand.CommandText = "select " + parameter.StrSelectField + " from T_baseCIQ_SuperviseType where 1=1 ";
                    mSqlCommand.CommandType = System.Data.CommandType.Text;
                    mSqlCommand.CommandText += parameter.StrSqlSelectCondition;
                    string[] defaultTableName = new string[1] { "T_baseCIQ_SuperviseType" };
                    mDatSet.Merge(mDataAccessBase.SelectDataSet(mSqlCommand, defaultTableName));
                }
                else
                {
                    // The paged path gives SelectPagination only the table name.
                    parameter.StrTableName = "T_baseCIQ_SuperviseType";
                    mDatSet.Merge(DALL.SelectPagination(parameter));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return mDatSet;
        }

        /// <summary>
        /// 修改申报海关杂费
        /// </summary>
        /// <param name="ds">更新后的数据集</param>
        public DataSet UpdateCIQApplyFee(Services.MODEL.DataSetCIQApplyMain ds)
        {
            SqlTransaction myTrans = null;
            SqlConnection myConn = null;
            try
            {
                myConn = Connecter.GetConnection();
                if (myConn.State != ConnectionState.Open)
                {
                    myConn.Open();
                }
                myTrans = myConn.BeginTransaction();
                using (myTrans)
                {
                    //修改杂费
                    DCIQApplyFee mDalp = new DCIQApplyFee(false, ConflictModel.DontCheckConflict, myConn, myTrans, ds.T_CIQApplyFee, this.mSoapHead);
                    //删除报关单对应的杂费信息。
                    SqlCommand sqlCommDeleteAll = new SqlCommand();
                    // The stored procedure P_CIQApplyFee_Delete runs in the transaction before the
                    // writer. The fees of the declaration are then whatever the writer persists
                    // from ds.
                    sqlCommDeleteAll.CommandType = CommandType.StoredProcedure;
                    sqlCommDeleteAll.CommandText = "P_CIQApplyFee_Delete";
                    sqlCommDeleteAll.Parameters.Add("@VirtualApplyCode", DbType.String);
                    // The declaration key is taken from the first fee row, so the fee table must
                    // hold at least one row.
                    sqlCommDeleteAll.Parameters["@VirtualApplyCode"].Value = ds.T_CIQApplyFee.Rows[0]["VirtualApplyCode"];
                    sqlCommDeleteAll.Connection = myConn;
                    sqlCommDeleteAll.Transaction = myTrans;
                    sqlCommDeleteAll.ExecuteNonQuery();
                    // The writer runs after the delete in the same transaction, and Commit makes
                    // both take effect together.
                    mDalp.UpdateData();
                    myTrans.Commit();
                    return null;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The connection is closed here whether the update succeeded or threw.
                if (myConn.State == ConnectionState.Open)
                {
                    myConn.Close();
                }
            }
        }

        /// <summary>
        /// 审核修改业务杂费
        /// </summary>
        public Services.MODEL.DataSetCIQApplyMain UpdateCIQApplyFeeAuditing(Services.MODEL.DataSetCIQApplyMain ds, HeaderAuthentication mSoapHead)
        {
            // Opens its own connection, without a transaction. Each fee row is therefore committed
            // by itself.
            SqlConnection mSqlConn = DordaRiaServer.PublicControl.Connecter.CreateConnection();
            mSqlConn.Open();
            try
            {
                SqlCommand mSqlCommand = new SqlCommand();
                mSqlCommand.Connection = mSqlConn;
                mSqlCommand.CommandText = "P_CIQApplyFee_Auditing";
                mSqlCommand.CommandType = CommandType.StoredProcedure;
                // SourceColumn binds the parameter to each row's current value. Every updated row
                // sends its own VirtualApplyCode and CheckState.
                mSqlCommand.Parameters.Add("@VirtualApplyCode", DbType.AnsiString);
                mSqlCommand.Parameters["@VirtualApplyCode"].SourceColumn = "VirtualApplyCode";
                mSqlCommand.Parameters.Add("@CheckState", DbType.AnsiString);
                mSqlCommand.Parameters["@CheckState"].SourceColumn = "CheckState";
                mSqlCommand.Parameters.Add("@Auditor", DbType.AnsiString);
                // Auditor is fixed to the user name from the header passed in, the same for every
                // row.
                mSqlCommand.Parameters["@Auditor"].Value = mSoapHead.UserName;
                SqlDataAdapter mSqlAdapter = new SqlDataAdapter();
                // Only an UpdateCommand is set. The adapter runs the audit procedure once per
                // Modified row, and an Added or Deleted row makes Update throw for lack of an
                // insert or delete command.
                mSqlAdapter.UpdateCommand = mSqlCommand;
                mSqlAdapter.Update(ds.T_CIQApplyFee);
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (mSqlConn.State == ConnectionState.Open)
                {
                    mSqlConn.Close();
                }
            }
        }

        /// <summary>
        /// 查询单位信息_子
        /// </summary>
        public DataSet SelectUseCompanyChild()
        {
            try
            {
                // Reads the whole child company table through the shared helper into a table of
                // the same name.
                return DALL.ExecuteDataSet(@"select * from T_sysUseCompany_Child","T_sysUseCompany_Child");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询币别代码
        /// </summary>
        /// <param name="parameter">查询条件</param>
        public DataSet SelectCurrentType(Services.PUBLIC.SelectPaginationParameter parameter)
        {
            DataSet mDatSet = new DataSet();
            DataAccessBase mDataAccess = new DataAccessBase();
            try
            {
                // A null parameter becomes an unpaged read of the whole currency table.
                if (parameter == null)
                {
                    parameter = new Services.PUBLIC.SelectPaginationParameter();
                    parameter.IsNotPagination = true;
                }

                if (parameter.IsNotPagination)
                {
                    SqlCommand mSqlCommand = new SqlCommand();
                    // StrSelectField goes in verbatim as the column list, and the caller's
                    // condition follows "where 1=1 ".
                    mSqlCommand.CommandText = "select " + parameter.StrSelectField + " from T_baseBalance_CurrencyType where 1=1 ";
                    mSqlCommand.CommandText += parameter.StrSqlSelectCondition;
                    string[] defaultTableName = new string[1] { "T_baseBalance_CurrencyType" };
                    mDatSet.Merge(mDataAccess.SelectDataSet(mSqlCommand, defaultTableName));

                }
                else
                {
                    // The paged path gives SelectPagination only the table name.
                    parameter.StrTableName = "T_baseBalance_CurrencyType";
                    mDatSet.Merge(DALL.SelectPagination(parameter));
                }
                
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return mDatSet;
        }

        /// <summary>
        /// 动态查询设置地点
        /// </summary>
        /// <param name="Condition">条件</param>
        /// <param name="SelectMode">选择模式</param>
        /// <returns></returns>
        public Services.MODEL.DataSetBaseAttem_Area SelectAreaName(string Condition, int SelectMode)
        {
            DataAccessBase db = new DataAccessBase();
            Services.MODEL.DataSetBaseAttem_Area mDataSet = new Services.MODEL.DataSetBaseAttem_Area();
            string SelectStr = "";
            // SelectMode picks the source table. Modes 0 to 2 read areas, 3 transport companies, 4
            // transport types, 5 vehicle kinds and 6 vehicle information. Any other value leaves
            // the typed set empty.
            SqlCommand cmd = null;
            //0发货地、1转运地、2目的地，3船车公司，4运输方式，5船车类型，6车船信息
            switch(SelectMode)
            {
                //地区
                case 0:
                case 1:
                case 2:
                    // Departure, transfer and destination places share one table. Condition is
                    // appended verbatim, so it must be SQL text beginning with a space and AND.
                    SelectStr = "select * from T_baseAttem_Area where 1=1 ";
                    SelectStr += Condition;
                    cmd = new SqlCommand(SelectStr);
                    mDataSet.Merge(db.SelectDataSet(cmd, new string[1] { "T_baseAttem_Area" }));
                    break;
                    //船车公司
                case 3:
                    // Here Condition is a search term, not SQL. It is matched as a substring of
                    // Company_Name among rows whose System_State is 'Y'. A null term becomes "",
                    // so '%%' matches every non-null name.
                    SelectStr = "select * from T_transCompany_Info where ";
                    SelectStr += "Company_Name like '%' + @Condition + '%' and System_State='Y'";
                    cmd = new SqlCommand(SelectStr);
                    cmd.Parameters.AddWithValue("@Condition", Condition ?? "");
                    mDataSet.Merge(db.SelectDataSet(cmd, new string[1] { "T_transCompany_Info" }));
                    break;
                    //运输方式
                case 4:
                    // Condition is appended verbatim as SQL text after "where 1=1 ".
                    SelectStr = "select * from T_baseTrans_Type where 1=1 ";
                    SelectStr += Condition;
                    cmd = new SqlCommand(SelectStr);
                    mDataSet.Merge(db.SelectDataSet(cmd, new string[1] { "T_baseTrans_Type" }));
                    break;
                //船车类型
                case 5:
                    // Condition is a substring to find in Kind_Name. The rows come from
                    // T_baseTrans_VehicleKind but are stored under the name T_transVehicle_Kind.
                    SelectStr = "select * from T_baseTrans_VehicleKind where ";
                    SelectStr += "Kind_Name like '%' + @Condition + '%' ";
                    cmd = new SqlCommand(SelectStr);
                    cmd.Parameters.AddWithValue("@Condition", Condition ?? "");
                    mDataSet.Merge(db.SelectDataSet(cmd, new string[1] { "T_transVehicle_Kind" }));
                    break;
               case 6:
                    // Only rows with SystemState 'Y' are read. There is no space after the closing
                    // quote, so the appended condition must begin with one.
                    SelectStr = "select * from T_transVehicle_Info where 1=1 and SystemState='Y'";
                    SelectStr += Condition;
                    cmd = new SqlCommand(SelectStr);
                    mDataSet.Merge(db.SelectDataSet(cmd, new string[1] { "T_transVehicle_Info" }));
                    break;
            }

            // Whatever table was read is merged into DataSetBaseAttem_Area, so the mode decides
            // which table in the returned set holds rows.
            return mDataSet;
        }
    }
}
