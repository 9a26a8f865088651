/*
 * Keeps chat session records in memory as a typed DataSet that holds one table, ChatSession, with
 * one row per session and a long Id as its key. Building DSSessionCache creates that table. The
 * table's constructor defines all columns and the primary key, and then the table is added to the
 * DataSet's Tables collection. Callers reach that same table instance through the ChatSession
 * property, create rows as ChatSessionRow through the table's row-builder override, and look rows
 * up by key with FindById. Warning 1591 (missing XML comment on a public member) is switched off
 * for the file and restored after the namespace.
 */
#pragma warning disable 1591

namespace DouYinChat.Code.DS {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DSSessionCache")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DSSessionCache : global::System.Data.DataSet {
        
        /// <summary>
        /// The only table in the set. It is assigned once in the constructor and never replaced
        /// here, so ChatSession always returns the instance that sits in base.Tables.
        /// </summary>
        private ChatSessionDataTable tableChatSession;
        
        /// <summary>
        /// The table must be built before it is added. A DataTable can belong to only one DataSet,
        /// so the table is created here rather than shared with other instances.
        /// </summary>
        public DSSessionCache() {
            // DataSetName becomes the root element name when the set is written as XML, and it
            // matches the XmlRoot attribute on the class.
            this.DataSetName = "DSSessionCache";
            this.tableChatSession = new ChatSessionDataTable();
            // Adding the table makes the set its owner. Because this is the only table, the name
            // "ChatSession" cannot clash, and the Add call does not throw a duplicate-name error.
            base.Tables.Add(this.tableChatSession);
        }
        
        /// <summary>
        /// Returns the field without a null check. The constructor always sets it before any caller
        /// can read it.
        /// </summary>
        public ChatSessionDataTable ChatSession {
            get {
                return this.tableChatSession;
            }
        }
        
        /// <summary>
        /// XmlSerializer finds this method by the name given in the XmlSchemaProvider attribute on
        /// the class, and calls it to get the type's schema. The xs set passed in is not used. The
        /// result comes straight from TypedSchema.AnyContent.
        /// </summary>
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            return TypedSchema.AnyContent();
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class ChatSessionDataTable : global::System.Data.TypedTableBase<ChatSessionRow> {
            /// <summary>
            /// Each column field is assigned once in InitClass and then added to Columns. The
            /// fields give direct access to a DataColumn without looking it up by name. The order
            /// of the assignments sets each column's position in Columns.
            /// </summary>
            private global::System.Data.DataColumn columnIntValue1;
            private global::System.Data.DataColumn columnNickname;
            private global::System.Data.DataColumn columnSocialId;
            private global::System.Data.DataColumn columnHasMessage;
            private global::System.Data.DataColumn columnIntValue2;
            private global::System.Data.DataColumn columnText;
            private global::System.Data.DataColumn columnUrlAvatarThumb;
            private global::System.Data.DataColumn columnGlobalId;
            private global::System.Data.DataColumn columnHasUser;
            private global::System.Data.DataColumn columnHasGroup;
            private global::System.Data.DataColumn columnTimestampRaw;
            private global::System.Data.DataColumn columnIntValue3;
            private global::System.Data.DataColumn columnIntValue4;
            private global::System.Data.DataColumn columnIntValue5;
            private global::System.Data.DataColumn columnModuleId;
            private global::System.Data.DataColumn columnBaseType;
            private global::System.Data.DataColumn columnSocialStatus;
            private global::System.Data.DataColumn columnNoticeStatus;
            private global::System.Data.DataColumn columnUrlMessageImage;
            private global::System.Data.DataColumn columnScore;
            private global::System.Data.DataColumn columnId;
            private global::System.Data.DataColumn columnServerSort;
            private global::System.Data.DataColumn columnRetentionLevel;
            private global::System.Data.DataColumn columnSocialTimestampRaw;
            private global::System.Data.DataColumn columnSocialMinIndex;
            private global::System.Data.DataColumn columnSocialMsgId;
            private global::System.Data.DataColumn columnSocialMsgIndex;
            private global::System.Data.DataColumn columnSendTimeDelay;
            private global::System.Data.DataColumn columnExtJson;
            private global::System.Data.DataColumn columnReadIndex;
            private global::System.Data.DataColumn columnSocialReadIndex;
            private global::System.Data.DataColumn columnConversationReadCursor;
            private global::System.Data.DataColumn columnIntValue6;
            private global::System.Data.DataColumn columnConversationOrderCursor;
            private global::System.Data.DataColumn columnMsgIds;
            private global::System.Data.DataColumn columnProfileJson;
            private global::System.Data.DataColumn columnLongValue1;
            private global::System.Data.DataColumn columnLongValue2;
            private global::System.Data.DataColumn columnReplyActionJson;
            private global::System.Data.DataColumn columnBaseInfoJson;
            private global::System.Data.DataColumn columnLongValue3;
            private global::System.Data.DataColumn columnIntValue7;
            private global::System.Data.DataColumn columnUpdated;
            private global::System.Data.DataColumn columnTimestampClientNotSurely;
            private global::System.Data.DataColumn columnIsModify;
            private global::System.Data.DataColumn columnIntValue8;
            private global::System.Data.DataColumn columnLongValue4;
            private global::System.Data.DataColumn columnSendSucc;
            private global::System.Data.DataColumn columnLongValue5;
            private global::System.Data.DataColumn columnIntValue9;
            private global::System.Data.DataColumn columnIsPrivate;
            private global::System.Data.DataColumn columnBotRead;
            private global::System.Data.DataColumn columnIsOneWay;
            private global::System.Data.DataColumn columnIntValue10;
            
            /// <summary>
            /// TableName is set before InitClass runs, and the columns must exist before any row is
            /// created or loaded. Rows built earlier would lack the columns that the row indexer
            /// and FindById depend on.
            /// </summary>
            public ChatSessionDataTable() {
                // The table name is the key for DataSet.Tables, so ds.Tables["ChatSession"]
                // returns this table. It is also the element name for each row when the set is
                // written as XML.
                this.TableName = "ChatSession";
                this.InitClass();
            }
            
            /// <summary>
            /// Rows.Find searches the primary key set in InitClass, which is the single column Id,
            /// so the array holds exactly one value. If no row has that Id, Find returns null, and
            /// casting null leaves null. For example, FindById(42) returns the row whose Id is 42,
            /// or null if there is none. The cast succeeds because every row comes from
            /// NewRowFromBuilder.
            /// </summary>
            public ChatSessionRow FindById(long Id) {
                return ((ChatSessionRow)(this.Rows.Find(new object[] {
                            Id})));
            }
            
            /// <summary>
            /// DataTable calls this override whenever it creates a row, whether through NewRow or
            /// while loading data. As a result, every row in the table is a ChatSessionRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ChatSessionRow(builder);
            }
            
            /// <summary>
            /// The base class asks for this type when it needs the row type, for example when it
            /// builds row arrays. It must name the same type that NewRowFromBuilder creates, or
            /// typed row arrays would not match the rows they hold.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(ChatSessionRow);
            }
            
            /// <summary>
            /// Reached by name through the XmlSchemaProvider attribute on the table class, just as
            /// the set-level method is. The xs argument is not used here either, and the schema
            /// comes from TypedSchema.AnyContent.
            /// </summary>
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return TypedSchema.AnyContent();
            }
            
            /// <summary>
            /// Defines the table's shape: 54 columns of type int, long, bool or string, then a
            /// primary key on Id. Every column except Id accepts DBNull. None sets a DefaultValue,
            /// so a new row starts with DBNull in each column until a value is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                // The null expression argument means the column stores its values instead of
                // computing them. MappingType.Element writes each value as a child element of the
                // row when the table is written as XML.
                this.columnIntValue1 = new global::System.Data.DataColumn("IntValue1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntValue1);
                this.columnNickname = new global::System.Data.DataColumn("Nickname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNickname);
                this.columnSocialId = new global::System.Data.DataColumn("SocialId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSocialId);
                this.columnHasMessage = new global::System.Data.DataColumn("HasMessage", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHasMessage);
                this.columnIntValue2 = new global::System.Data.DataColumn("IntValue2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntValue2);
                this.columnText = new global::System.Data.DataColumn("Text", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnText);
                this.columnUrlAvatarThumb = new global::System.Data.DataColumn("UrlAvatarThumb", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUrlAvatarThumb);
                this.columnGlobalId = new global::System.Data.DataColumn("GlobalId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGlobalId);
                this.columnHasUser = new global::System.Data.DataColumn("HasUser", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHasUser);
                this.columnHasGroup = new global::System.Data.DataColumn("HasGroup", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHasGroup);
                this.columnTimestampRaw = new global::System.Data.DataColumn("TimestampRaw", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimestampRaw);
                this.columnIntValue3 = new global::System.Data.DataColumn("IntValue3", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntValue3);
                this.columnIntValue4 = new global::System.Data.DataColumn("IntValue4", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntValue4);
                this.columnIntValue5 = new global::System.Data.DataColumn("IntValue5", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntValue5);
                this.columnModuleId = new global::System.Data.DataColumn("ModuleId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModuleId);
                this.columnBaseType = new global::System.Data.DataColumn("BaseType", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseType);
                this.columnSocialStatus = new global::System.Data.DataColumn("SocialStatus", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSocialStatus);
                this.columnNoticeStatus = new global::System.Data.DataColumn("NoticeStatus", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoticeStatus);
                this.columnUrlMessageImage = new global::System.Data.DataColumn("UrlMessageImage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUrlMessageImage);
                this.columnScore = new global::System.Data.DataColumn("Score", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScore);
                // Id is added as an ordinary column first. The key constraint and the null and
                // uniqueness rules are applied at the end of InitClass, once all columns exist.
                this.columnId = new global::System.Data.DataColumn("Id", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnServerSort = new global::System.Data.DataColumn("ServerSort", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerSort);
                this.columnRetentionLevel = new global::System.Data.DataColumn("RetentionLevel", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRetentionLevel);
                this.columnSocialTimestampRaw = new global::System.Data.DataColumn("SocialTimestampRaw", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSocialTimestampRaw);
                this.columnSocialMinIndex = new global::System.Data.DataColumn("SocialMinIndex", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSocialMinIndex);
                this.columnSocialMsgId = new global::System.Data.DataColumn("SocialMsgId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSocialMsgId);
                this.columnSocialMsgIndex = new global::System.Data.DataColumn("SocialMsgIndex", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSocialMsgIndex);
                this.columnSendTimeDelay = new global::System.Data.DataColumn("SendTimeDelay", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSendTimeDelay);
                this.columnExtJson = new global::System.Data.DataColumn("ExtJson", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExtJson);
                this.columnReadIndex = new global::System.Data.DataColumn("ReadIndex", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReadIndex);
                this.columnSocialReadIndex = new global::System.Data.DataColumn("SocialReadIndex", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSocialReadIndex);
                this.columnConversationReadCursor = new global::System.Data.DataColumn("ConversationReadCursor", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConversationReadCursor);
                this.columnIntValue6 = new global::System.Data.DataColumn("IntValue6", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntValue6);
                this.columnConversationOrderCursor = new global::System.Data.DataColumn("ConversationOrderCursor", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConversationOrderCursor);
                this.columnMsgIds = new global::System.Data.DataColumn("MsgIds", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMsgIds);
                this.columnProfileJson = new global::System.Data.DataColumn("ProfileJson", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProfileJson);
                this.columnLongValue1 = new global::System.Data.DataColumn("LongValue1", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongValue1);
                this.columnLongValue2 = new global::System.Data.DataColumn("LongValue2", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongValue2);
                this.columnReplyActionJson = new global::System.Data.DataColumn("ReplyActionJson", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReplyActionJson);
                this.columnBaseInfoJson = new global::System.Data.DataColumn("BaseInfoJson", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseInfoJson);
                this.columnLongValue3 = new global::System.Data.DataColumn("LongValue3", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongValue3);
                this.columnIntValue7 = new global::System.Data.DataColumn("IntValue7", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntValue7);
                this.columnUpdated = new global::System.Data.DataColumn("Updated", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUpdated);
                this.columnTimestampClientNotSurely = new global::System.Data.DataColumn("TimestampClientNotSurely", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimestampClientNotSurely);
                // IsModify is a string column, as are IsPrivate and IsOneWay further down. These
                // hold text rather than bool values, so code that reads them must treat them as
                // strings and not cast them to bool.
                this.columnIsModify = new global::System.Data.DataColumn("IsModify", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsModify);
                this.columnIntValue8 = new global::System.Data.DataColumn("IntValue8", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntValue8);
                this.columnLongValue4 = new global::System.Data.DataColumn("LongValue4", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongValue4);
                this.columnSendSucc = new global::System.Data.DataColumn("SendSucc", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSendSucc);
                this.columnLongValue5 = new global::System.Data.DataColumn("LongValue5", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongValue5);
                this.columnIntValue9 = new global::System.Data.DataColumn("IntValue9", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntValue9);
                this.columnIsPrivate = new global::System.Data.DataColumn("IsPrivate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsPrivate);
                this.columnBotRead = new global::System.Data.DataColumn("BotRead", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBotRead);
                this.columnIsOneWay = new global::System.Data.DataColumn("IsOneWay", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsOneWay);
                this.columnIntValue10 = new global::System.Data.DataColumn("IntValue10", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntValue10);
                // The true argument makes this constraint the table's PrimaryKey, and Rows.Find in
                // FindById relies on it. While constraints are enforced, adding a second row with
                // an Id already present throws ConstraintException. For example, if a row with Id
                // 7 exists, adding another row with Id 7 fails.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Key1", new global::System.Data.DataColumn[] {
                                this.columnId}, true));
                // Making Id the primary key already makes the column non-null and unique, and
                // these two lines set the same values explicitly. A new row's Id is DBNull until
                // assigned, so it must be set before the row is added to Rows, or the add fails.
                this.columnId.AllowDBNull = false;
                this.columnId.Unique = true;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ChatSessionRow : global::System.Data.DataRow {
            /// <summary>
            /// The constructor is internal, so rows are created only from inside the assembly. In
            /// this code that path is the table's NewRowFromBuilder. Column values are read and
            /// written through the DataRow indexer, for example row["Nickname"], and the type each
            /// column expects is the one declared in InitClass.
            /// </summary>
            internal ChatSessionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
    }
}

#pragma warning restore 1591
