namespace DouYinChat.Code.DS {
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DSOperatorCache")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DSOperatorCache : global::System.Data.DataSet {
        
        private OperatorRolesDataTable tableOperatorRoles;
        
        public DSOperatorCache() {
            this.DataSetName = "DSOperatorCache";
            this.tableOperatorRoles = new OperatorRolesDataTable();
            base.Tables.Add(this.tableOperatorRoles);
        }
        
        public OperatorRolesDataTable OperatorRoles {
            get {
                return this.tableOperatorRoles;
            }
        }
        
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            return TypedSchema.AnyContent();
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class OperatorRolesDataTable : global::System.Data.TypedTableBase<OperatorRolesRow> {
            internal global::System.Data.DataColumn seqColumn;
            
            public OperatorRolesDataTable() {
                this.TableName = "OperatorRoles";
                this.seqColumn = new global::System.Data.DataColumn("seq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.seqColumn);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OperatorRolesRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(OperatorRolesRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class OperatorRolesRow : global::System.Data.DataRow {
            internal OperatorRolesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
            
            public bool IsseqNull() {
                return IsColumnNull(this, GetSeqColumn(this.Table));
            }
            
            internal static object GetSeqColumn(object table) {
                return ((DSOperatorCache.OperatorRolesDataTable)table).seqColumn;
            }
            
            internal static bool IsColumnNull(object row, object column) {
                return ((global::System.Data.DataRow)row).IsNull((global::System.Data.DataColumn)column);
            }
        }
    }
}

#pragma warning restore 1591
