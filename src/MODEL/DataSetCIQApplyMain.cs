/*
 * Builds the apply data set from a header table, which is an instance of the nested
 * T_CIQApplyMain_NewDataTable class, plus goods, order-relation and fee tables added by name, each
 * of which carries a VirtualApplyCode column. Columns are added per type through AddColumns. No
 * key, relation or constraint links the tables, so matching child rows to a header is left to the
 * code that uses them.
 */
using System;
using System.Data;

namespace Services.MODEL
{
    /// <summary>
    /// 类型化数据集：报关申请主表、商品、订单关系、杂费
    /// </summary>
    public class DataSetCIQApplyMain : DataSet
    {
        public DataSetCIQApplyMain()
        {
            DataSetName = "DataSetCIQApplyMain";
            // Adding the nested subclass here is what lets the cast in the T_CIQApplyMain_New
            // property succeed.
            Tables.Add(new T_CIQApplyMain_NewDataTable());
            Tables.Add("T_CIQApplyGoodsInfo");
            Tables.Add("T_CIQOrderRelation");
            Tables.Add("T_CIQApplyFee");
            AddColumns(T_CIQApplyMain_New, typeof(string), "VirtualApplyCode", "ApplyType", "ApplyCode", "ApplyMan", "ApplyTel",
                "ApplyWarehouseType", "CIQApplyType", "CIQInstructionCode", "OperatingAgency", "PickupCode", "PortName", "RecordCode",
                "TranType_Code", "TranTools", "ShipperUnitsName", "SaleMode", "ImposeType", "ExchangeType", "Licence", "Country",
                "Haven", "ChurchyardPlace", "PassMark", "Type", "PactCode", "PackKind", "AlongWithCard", "ContainerCode", "Purpose",
                "MarksAndRemark", "DirectionOfFlow", "CancelafterverificationCode", "DeclareCompany", "Recorder", "Modifier",
                "Operation_Company_Code", "Sys_Company_Code", "ApplyWay", "EbooksNumber", "WarehouseCode", "CIQWarehouseCode",
                "BillNum", "ListNum", "DeclarationPlaceCode", "DeclarationPlaceName", "baoguanHang", "BalanceCust");
            // Dates get their own call; the amounts and weights in the next call are decimal, so
            // Piece is decimal too.
            AddColumns(T_CIQApplyMain_New, typeof(DateTime), "ApplyTime", "PortDate", "RecedeOrderDate", "RecordDate", "ModifyDate");
            AddColumns(T_CIQApplyMain_New, typeof(decimal), "Carriage", "Insurance", "IncidentalExpenses", "Piece", "NetWeight", "GrossWeight");
            AddColumns(T_CIQApplyGoodsInfo, typeof(decimal), "RowID", "GoodsNum", "GoodsNum2", "GoodsNum3", "UnitPrice", "TotalPrice",
                "Carton", "NetWeight", "GrossWeight");
            // OrderDetailRowID is a string column, unlike the decimal RowID columns.
            AddColumns(T_CIQApplyGoodsInfo, typeof(string), "VirtualApplyCode", "ItemID", "GoodsCode", "CIQGoodsNumber", "GoodsName",
                "GoodsType", "GoodsNameAndType", "GoodsUnit", "GoodsUnit2", "GoodsUnit3", "OriginCountry", "Currency_Type_Name",
                "Exemption", "Country", "KeyID", "PackingType", "OrderDetailRowID");
            AddColumns(T_CIQOrderRelation, typeof(decimal), "RowID");
            AddColumns(T_CIQOrderRelation, typeof(string), "VirtualApplyCode", "OrderCode");
            // SubjectCode is decimal while the other code columns are strings, so it holds only
            // numeric values.
            AddColumns(T_CIQApplyFee, typeof(decimal), "RowID", "CIQPrice", "SubjectCode");
            AddColumns(T_CIQApplyFee, typeof(string), "VirtualApplyCode", "CIQFeeName", "Currency_Type_Name", "Remark", "CheckState", "Auditor");
        }

        /// <summary>
        /// 添加同一类型的若干列（保存命令按 SourceColumn 取用的列）
        /// </summary>
        private static void AddColumns(DataTable table, Type type, params string[] names)
        {
            // A name already in the table throws DuplicateNameException.
            foreach (string name in names)
                table.Columns.Add(name, type);
        }

        /// <summary>
        /// The cast throws InvalidCastException if a plain DataTable of that name ever replaces the
        /// subclass instance.
        /// </summary>
        public T_CIQApplyMain_NewDataTable T_CIQApplyMain_New
        {
            get { return (T_CIQApplyMain_NewDataTable)Tables["T_CIQApplyMain_New"]; }
        }

        public DataTable T_CIQApplyGoodsInfo
        {
            get { return Tables["T_CIQApplyGoodsInfo"]; }
        }

        public DataTable T_CIQOrderRelation
        {
            get { return Tables["T_CIQOrderRelation"]; }
        }

        public DataTable T_CIQApplyFee
        {
            get { return Tables["T_CIQApplyFee"]; }
        }

        /// <summary>
        /// 报关申请主表，可按行号取行
        /// </summary>
        public class T_CIQApplyMain_NewDataTable : DataTable
        {
            /// <summary>
            /// Fixes the table name that Tables lookups and Fill mappings match against.
            /// </summary>
            public T_CIQApplyMain_NewDataTable()
                : base("T_CIQApplyMain_New")
            {
            }

            /// <summary>
            /// Shortcut for Rows[index]; an index outside the row range throws
            /// IndexOutOfRangeException.
            /// </summary>
            public DataRow this[int index]
            {
                get { return Rows[index]; }
            }
        }
    }
}
