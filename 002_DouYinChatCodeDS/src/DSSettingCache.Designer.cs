namespace DouYinChat.Code.DS {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DSSettingCache")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DSSettingCache : global::System.Data.DataSet {
        
        private DUserDataTable tableDUser;
        
        public DSSettingCache() {
            this.DataSetName = "DSSettingCache";
            this.tableDUser = new DUserDataTable();
            base.Tables.Add(this.tableDUser);
        }
        
        public DUserDataTable DUser {
            get {
                return this.tableDUser;
            }
        }
        
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            return TypedSchema.AnyContent();
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class DUserDataTable : global::System.Data.TypedTableBase<DUserRow> {
            internal global::System.Data.DataColumn LastGetTimeColumn;
            internal global::System.Data.DataColumn table0Column;
            internal global::System.Data.DataColumn table1Column;
            internal global::System.Data.DataColumn table2Column;
            internal global::System.Data.DataColumn table3Column;
            internal global::System.Data.DataColumn table4Column;
            internal global::System.Data.DataColumn apikeyColumn;
            internal global::System.Data.DataColumn api_secretColumn;
            internal global::System.Data.DataColumn access_tokenColumn;
            internal global::System.Data.DataColumn refresh_tokenColumn;
            internal global::System.Data.DataColumn expires_timeColumn;
            internal global::System.Data.DataColumn refresh_expires_timeColumn;
            internal global::System.Data.DataColumn authoridColumn;
            internal global::System.Data.DataColumn authopridColumn;
            internal global::System.Data.DataColumn openidColumn;
            internal global::System.Data.DataColumn operatoridColumn;
            internal global::System.Data.DataColumn groupidColumn;
            internal global::System.Data.DataColumn stateColumn;
            internal global::System.Data.DataColumn descColumn;
            
            public DUserDataTable() {
                this.TableName = "DUser";
                this.LastGetTimeColumn = this.AddColumn("LastGetTime", typeof(global::System.DateTime));
                this.table0Column = this.AddColumn("table0", typeof(string));
                this.table1Column = this.AddColumn("table1", typeof(string));
                this.table2Column = this.AddColumn("table2", typeof(string));
                this.table3Column = this.AddColumn("table3", typeof(string));
                this.table4Column = this.AddColumn("table4", typeof(string));
                this.apikeyColumn = this.AddColumn("apikey", typeof(string));
                this.api_secretColumn = this.AddColumn("api_secret", typeof(string));
                this.access_tokenColumn = this.AddColumn("access_token", typeof(string));
                this.refresh_tokenColumn = this.AddColumn("refresh_token", typeof(string));
                this.expires_timeColumn = this.AddColumn("expires_time", typeof(global::System.DateTime));
                this.refresh_expires_timeColumn = this.AddColumn("refresh_expires_time", typeof(global::System.DateTime));
                this.authoridColumn = this.AddColumn("authorid", typeof(string));
                this.authopridColumn = this.AddColumn("authoprid", typeof(string));
                this.openidColumn = this.AddColumn("openid", typeof(string));
                this.operatoridColumn = this.AddColumn("operatorid", typeof(string));
                this.groupidColumn = this.AddColumn("groupid", typeof(string));
                this.stateColumn = this.AddColumn("state", typeof(int));
                this.descColumn = this.AddColumn("desc", typeof(string));
            }
            
            private global::System.Data.DataColumn AddColumn(string name, global::System.Type type) {
                global::System.Data.DataColumn column = new global::System.Data.DataColumn(name, type, null, global::System.Data.MappingType.Element);
                base.Columns.Add(column);
                return column;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DUserRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(DUserRow);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        public partial class DUserRow : global::System.Data.DataRow {
            
            private DUserDataTable tableDUser;
            
            internal DUserRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDUser = ((DUserDataTable)(this.Table));
            }
            
            internal static object GetRefreshTokenColumn(object table) {
                return ((DSSettingCache.DUserDataTable)table).refresh_tokenColumn;
            }
            
            internal static object GetRefreshExpiresTimeColumn(object table) {
                return ((DSSettingCache.DUserDataTable)table).refresh_expires_timeColumn;
            }
            
            internal static object GetAuthopridColumn(object table) {
                return ((DSSettingCache.DUserDataTable)table).authopridColumn;
            }
            
            internal static object GetOperatoridColumn(object table) {
                return ((DSSettingCache.DUserDataTable)table).operatoridColumn;
            }
            
            internal static object GetGroupidColumn(object table) {
                return ((DSSettingCache.DUserDataTable)table).groupidColumn;
            }
            
            internal static object GetStateColumn(object table) {
                return ((DSSettingCache.DUserDataTable)table).stateColumn;
            }
            
            internal static bool IsColumnNull(object row, object column) {
                return ((global::System.Data.DataRow)row).IsNull((global::System.Data.DataColumn)column);
            }
            
            public bool IsLastGetTimeNull() {
                return this.IsNull(this.tableDUser.LastGetTimeColumn);
            }
            
            public bool Istable0Null() {
                return this.IsNull(this.tableDUser.table0Column);
            }
            
            public bool Istable1Null() {
                return this.IsNull(this.tableDUser.table1Column);
            }
            
            public bool Istable2Null() {
                return this.IsNull(this.tableDUser.table2Column);
            }
            
            public bool Istable3Null() {
                return this.IsNull(this.tableDUser.table3Column);
            }
            
            public bool Istable4Null() {
                return this.IsNull(this.tableDUser.table4Column);
            }
            
            public bool IsapikeyNull() {
                return this.IsNull(this.tableDUser.apikeyColumn);
            }
            
            public bool Isapi_secretNull() {
                return this.IsNull(this.tableDUser.api_secretColumn);
            }
            
            public bool Isaccess_tokenNull() {
                return this.IsNull(this.tableDUser.access_tokenColumn);
            }
            
            public bool Isrefresh_tokenNull() {
                return this.IsNull(this.tableDUser.refresh_tokenColumn);
            }
            
            public bool Isexpires_timeNull() {
                return this.IsNull(this.tableDUser.expires_timeColumn);
            }
            
            public bool Isrefresh_expires_timeNull() {
                return this.IsNull(this.tableDUser.refresh_expires_timeColumn);
            }
            
            public bool IsauthoridNull() {
                return this.IsNull(this.tableDUser.authoridColumn);
            }
            
            public bool IsauthopridNull() {
                return this.IsNull(this.tableDUser.authopridColumn);
            }
            
            public bool IsopenidNull() {
                return this.IsNull(this.tableDUser.openidColumn);
            }
            
            public bool IsoperatoridNull() {
                return this.IsNull(this.tableDUser.operatoridColumn);
            }
            
            public bool IsgroupidNull() {
                return this.IsNull(this.tableDUser.groupidColumn);
            }
            
            public bool IsstateNull() {
                return this.IsNull(this.tableDUser.stateColumn);
            }
            
            public bool IsdescNull() {
                return this.IsNull(this.tableDUser.descColumn);
            }
        }
    }
}
#pragma warning restore 1591
