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
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        public partial class DUserRow : global::System.Data.DataRow {
            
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
