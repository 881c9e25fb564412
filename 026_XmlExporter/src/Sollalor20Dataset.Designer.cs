#pragma warning disable 1591

namespace XmlExporter {
    
    
    public partial class Sollalor20Dataset : global::System.Data.DataSet {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["AssignedDefinedFieldPrototype"] != null)) {
                    base.Tables.Add(new AssignedDefinedFieldPrototypeDataTable(ds.Tables["AssignedDefinedFieldPrototype"]));
                }
                if ((ds.Tables["UsersInRoles"] != null)) {
                    base.Tables.Add(new UsersInRolesDataTable(ds.Tables["UsersInRoles"]));
                }
                if ((ds.Tables["DefinedFieldPrototype"] != null)) {
                    base.Tables.Add(new DefinedFieldPrototypeDataTable(ds.Tables["DefinedFieldPrototype"]));
                }
                if ((ds.Tables["Dictionary"] != null)) {
                    base.Tables.Add(new DictionaryDataTable(ds.Tables["Dictionary"]));
                }
                if ((ds.Tables["File"] != null)) {
                    base.Tables.Add(new FileDataTable(ds.Tables["File"]));
                }
                if ((ds.Tables["FileRequest"] != null)) {
                    base.Tables.Add(new FileRequestDataTable(ds.Tables["FileRequest"]));
                }
                if ((ds.Tables["Item"] != null)) {
                    base.Tables.Add(new ItemDataTable(ds.Tables["Item"]));
                }
                if ((ds.Tables["MetaData"] != null)) {
                    base.Tables.Add(new MetaDataDataTable(ds.Tables["MetaData"]));
                }
                if ((ds.Tables["MetaDataInMetaDocument"] != null)) {
                    base.Tables.Add(new MetaDataInMetaDocumentDataTable(ds.Tables["MetaDataInMetaDocument"]));
                }
                if ((ds.Tables["MetaDataItem"] != null)) {
                    base.Tables.Add(new MetaDataItemDataTable(ds.Tables["MetaDataItem"]));
                }
                if ((ds.Tables["MetaDocument"] != null)) {
                    base.Tables.Add(new MetaDocumentDataTable(ds.Tables["MetaDocument"]));
                }
                if ((ds.Tables["RelationEdge"] != null)) {
                    base.Tables.Add(new RelationEdgeDataTable(ds.Tables["RelationEdge"]));
                }
                if ((ds.Tables["RelationEdgePrototype"] != null)) {
                    base.Tables.Add(new RelationEdgePrototypeDataTable(ds.Tables["RelationEdgePrototype"]));
                }
                if ((ds.Tables["RelationPrototype"] != null)) {
                    base.Tables.Add(new RelationPrototypeDataTable(ds.Tables["RelationPrototype"]));
                }
                if ((ds.Tables["Resource"] != null)) {
                    base.Tables.Add(new ResourceDataTable(ds.Tables["Resource"]));
                }
                if ((ds.Tables["ResourcesInRoles"] != null)) {
                    base.Tables.Add(new ResourcesInRolesDataTable(ds.Tables["ResourcesInRoles"]));
                }
                if ((ds.Tables["ResourcesInTasks"] != null)) {
                    base.Tables.Add(new ResourcesInTasksDataTable(ds.Tables["ResourcesInTasks"]));
                }
                if ((ds.Tables["Role"] != null)) {
                    base.Tables.Add(new RoleDataTable(ds.Tables["Role"]));
                }
                if ((ds.Tables["Sequential"] != null)) {
                    base.Tables.Add(new SequentialDataTable(ds.Tables["Sequential"]));
                }
                if ((ds.Tables["Tables"] != null)) {
                    base.Tables.Add(new TablesDataTable(ds.Tables["Tables"]));
                }
                if ((ds.Tables["Task"] != null)) {
                    base.Tables.Add(new TaskDataTable(ds.Tables["Task"]));
                }
                if ((ds.Tables["TasksInRoles"] != null)) {
                    base.Tables.Add(new TasksInRolesDataTable(ds.Tables["TasksInRoles"]));
                }
                if ((ds.Tables["TestTable"] != null)) {
                    base.Tables.Add(new TestTableDataTable(ds.Tables["TestTable"]));
                }
                if ((ds.Tables["Token"] != null)) {
                    base.Tables.Add(new TokenDataTable(ds.Tables["Token"]));
                }
                if ((ds.Tables["User"] != null)) {
                    base.Tables.Add(new UserDataTable(ds.Tables["User"]));
                }
                if ((ds.Tables["NotificationTemplates"] != null)) {
                    base.Tables.Add(new NotificationTemplatesDataTable(ds.Tables["NotificationTemplates"]));
                }
                if ((ds.Tables["StrongPasswordsPolicy"] != null)) {
                    base.Tables.Add(new StrongPasswordsPolicyDataTable(ds.Tables["StrongPasswordsPolicy"]));
                }
                if ((ds.Tables["Version"] != null)) {
                    base.Tables.Add(new VersionDataTable(ds.Tables["Version"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        internal void InitVars(bool initTable) {
            this.tableAssignedDefinedFieldPrototype = ((AssignedDefinedFieldPrototypeDataTable)(base.Tables["AssignedDefinedFieldPrototype"]));
            if ((initTable == true)) {
                if ((this.tableAssignedDefinedFieldPrototype != null)) {
                    this.tableAssignedDefinedFieldPrototype.InitVars();
                }
            }
            this.tableUsersInRoles = ((UsersInRolesDataTable)(base.Tables["UsersInRoles"]));
            if ((initTable == true)) {
                if ((this.tableUsersInRoles != null)) {
                    this.tableUsersInRoles.InitVars();
                }
            }
            this.tableDefinedFieldPrototype = ((DefinedFieldPrototypeDataTable)(base.Tables["DefinedFieldPrototype"]));
            if ((initTable == true)) {
                if ((this.tableDefinedFieldPrototype != null)) {
                    this.tableDefinedFieldPrototype.InitVars();
                }
            }
            this.tableDictionary = ((DictionaryDataTable)(base.Tables["Dictionary"]));
            if ((initTable == true)) {
                if ((this.tableDictionary != null)) {
                    this.tableDictionary.InitVars();
                }
            }
            this.tableFile = ((FileDataTable)(base.Tables["File"]));
            if ((initTable == true)) {
                if ((this.tableFile != null)) {
                    this.tableFile.InitVars();
                }
            }
            this.tableFileRequest = ((FileRequestDataTable)(base.Tables["FileRequest"]));
            if ((initTable == true)) {
                if ((this.tableFileRequest != null)) {
                    this.tableFileRequest.InitVars();
                }
            }
            this.tableItem = ((ItemDataTable)(base.Tables["Item"]));
            if ((initTable == true)) {
                if ((this.tableItem != null)) {
                    this.tableItem.InitVars();
                }
            }
            this.tableMetaData = ((MetaDataDataTable)(base.Tables["MetaData"]));
            if ((initTable == true)) {
                if ((this.tableMetaData != null)) {
                    this.tableMetaData.InitVars();
                }
            }
            this.tableMetaDataInMetaDocument = ((MetaDataInMetaDocumentDataTable)(base.Tables["MetaDataInMetaDocument"]));
            if ((initTable == true)) {
                if ((this.tableMetaDataInMetaDocument != null)) {
                    this.tableMetaDataInMetaDocument.InitVars();
                }
            }
            this.tableMetaDataItem = ((MetaDataItemDataTable)(base.Tables["MetaDataItem"]));
            if ((initTable == true)) {
                if ((this.tableMetaDataItem != null)) {
                    this.tableMetaDataItem.InitVars();
                }
            }
            this.tableMetaDocument = ((MetaDocumentDataTable)(base.Tables["MetaDocument"]));
            if ((initTable == true)) {
                if ((this.tableMetaDocument != null)) {
                    this.tableMetaDocument.InitVars();
                }
            }
            this.tableRelationEdge = ((RelationEdgeDataTable)(base.Tables["RelationEdge"]));
            if ((initTable == true)) {
                if ((this.tableRelationEdge != null)) {
                    this.tableRelationEdge.InitVars();
                }
            }
            this.tableRelationEdgePrototype = ((RelationEdgePrototypeDataTable)(base.Tables["RelationEdgePrototype"]));
            if ((initTable == true)) {
                if ((this.tableRelationEdgePrototype != null)) {
                    this.tableRelationEdgePrototype.InitVars();
                }
            }
            this.tableRelationPrototype = ((RelationPrototypeDataTable)(base.Tables["RelationPrototype"]));
            if ((initTable == true)) {
                if ((this.tableRelationPrototype != null)) {
                    this.tableRelationPrototype.InitVars();
                }
            }
            this.tableResource = ((ResourceDataTable)(base.Tables["Resource"]));
            if ((initTable == true)) {
                if ((this.tableResource != null)) {
                    this.tableResource.InitVars();
                }
            }
            this.tableResourcesInRoles = ((ResourcesInRolesDataTable)(base.Tables["ResourcesInRoles"]));
            if ((initTable == true)) {
                if ((this.tableResourcesInRoles != null)) {
                    this.tableResourcesInRoles.InitVars();
                }
            }
            this.tableResourcesInTasks = ((ResourcesInTasksDataTable)(base.Tables["ResourcesInTasks"]));
            if ((initTable == true)) {
                if ((this.tableResourcesInTasks != null)) {
                    this.tableResourcesInTasks.InitVars();
                }
            }
            this.tableRole = ((RoleDataTable)(base.Tables["Role"]));
            if ((initTable == true)) {
                if ((this.tableRole != null)) {
                    this.tableRole.InitVars();
                }
            }
            this.tableSequential = ((SequentialDataTable)(base.Tables["Sequential"]));
            if ((initTable == true)) {
                if ((this.tableSequential != null)) {
                    this.tableSequential.InitVars();
                }
            }
            this.tableTables = ((TablesDataTable)(base.Tables["Tables"]));
            if ((initTable == true)) {
                if ((this.tableTables != null)) {
                    this.tableTables.InitVars();
                }
            }
            this.tableTask = ((TaskDataTable)(base.Tables["Task"]));
            if ((initTable == true)) {
                if ((this.tableTask != null)) {
                    this.tableTask.InitVars();
                }
            }
            this.tableTasksInRoles = ((TasksInRolesDataTable)(base.Tables["TasksInRoles"]));
            if ((initTable == true)) {
                if ((this.tableTasksInRoles != null)) {
                    this.tableTasksInRoles.InitVars();
                }
            }
            this.tableTestTable = ((TestTableDataTable)(base.Tables["TestTable"]));
            if ((initTable == true)) {
                if ((this.tableTestTable != null)) {
                    this.tableTestTable.InitVars();
                }
            }
            this.tableToken = ((TokenDataTable)(base.Tables["Token"]));
            if ((initTable == true)) {
                if ((this.tableToken != null)) {
                    this.tableToken.InitVars();
                }
            }
            this.tableUser = ((UserDataTable)(base.Tables["User"]));
            if ((initTable == true)) {
                if ((this.tableUser != null)) {
                    this.tableUser.InitVars();
                }
            }
            this.tableNotificationTemplates = ((NotificationTemplatesDataTable)(base.Tables["NotificationTemplates"]));
            if ((initTable == true)) {
                if ((this.tableNotificationTemplates != null)) {
                    this.tableNotificationTemplates.InitVars();
                }
            }
            this.tableStrongPasswordsPolicy = ((StrongPasswordsPolicyDataTable)(base.Tables["StrongPasswordsPolicy"]));
            if ((initTable == true)) {
                if ((this.tableStrongPasswordsPolicy != null)) {
                    this.tableStrongPasswordsPolicy.InitVars();
                }
            }
            this.tableVersion = ((VersionDataTable)(base.Tables["Version"]));
            if ((initTable == true)) {
                if ((this.tableVersion != null)) {
                    this.tableVersion.InitVars();
                }
            }
            this.relationFK_MetadataItemInMetadataPrototype_MetadataPrototype = this.Relations["FK_MetadataItemInMetadataPrototype_MetadataPrototype"];
            this.relationFK_UsersInRoles_Role = this.Relations["FK_UsersInRoles_Role"];
            this.relationFK_FileRequest_File = this.Relations["FK_FileRequest_File"];
            this.relationFK_Item_Dictionary = this.Relations["FK_Item_Dictionary"];
            this.relationFK_Item_Item = this.Relations["FK_Item_Item"];
            this.relationFK_MetadataInDocument_Document = this.Relations["FK_MetadataInDocument_Document"];
            this.relationFK_MetadataInDocument_Metadata = this.Relations["FK_MetadataInDocument_Metadata"];
            this.relationFK_MetadataItem_Metadata = this.Relations["FK_MetadataItem_Metadata"];
            this.relationFK_MetaDocument_MetaDocument = this.Relations["FK_MetaDocument_MetaDocument"];
            this.relationFK_RelationEdge_RelationPrototypeEdge = this.Relations["FK_RelationEdge_RelationPrototypeEdge"];
            this.relationFK_RelationPrototypeEdge_RelationPrototype = this.Relations["FK_RelationPrototypeEdge_RelationPrototype"];
            this.relationFK_ResourcesInRoles_Resource = this.Relations["FK_ResourcesInRoles_Resource"];
            this.relationFK_ResourcesInRoles_Role = this.Relations["FK_ResourcesInRoles_Role"];
            this.relationFK_ResourcesInTasks_Resource = this.Relations["FK_ResourcesInTasks_Resource"];
            this.relationFK_ResourcesInTasks_Task = this.Relations["FK_ResourcesInTasks_Task"];
            this.relationFK_TasksInRoles_Role = this.Relations["FK_TasksInRoles_Role"];
            this.relationFK_TasksInRoles_Task = this.Relations["FK_TasksInRoles_Task"];
            this.relationFK_UsersInRoles_User = this.Relations["FK_UsersInRoles_User"];
            this.relationFK_Login_User = this.Relations["FK_Login_User"];
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private void InitClass() {
            this.DataSetName = "Sollalor20Dataset";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/Sollalor20Dataset.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableAssignedDefinedFieldPrototype = new AssignedDefinedFieldPrototypeDataTable();
            base.Tables.Add(this.tableAssignedDefinedFieldPrototype);
            this.tableUsersInRoles = new UsersInRolesDataTable();
            base.Tables.Add(this.tableUsersInRoles);
            this.tableDefinedFieldPrototype = new DefinedFieldPrototypeDataTable();
            base.Tables.Add(this.tableDefinedFieldPrototype);
            this.tableDictionary = new DictionaryDataTable();
            base.Tables.Add(this.tableDictionary);
            this.tableFile = new FileDataTable();
            base.Tables.Add(this.tableFile);
            this.tableFileRequest = new FileRequestDataTable();
            base.Tables.Add(this.tableFileRequest);
            this.tableItem = new ItemDataTable();
            base.Tables.Add(this.tableItem);
            this.tableMetaData = new MetaDataDataTable();
            base.Tables.Add(this.tableMetaData);
            this.tableMetaDataInMetaDocument = new MetaDataInMetaDocumentDataTable();
            base.Tables.Add(this.tableMetaDataInMetaDocument);
            this.tableMetaDataItem = new MetaDataItemDataTable();
            base.Tables.Add(this.tableMetaDataItem);
            this.tableMetaDocument = new MetaDocumentDataTable();
            base.Tables.Add(this.tableMetaDocument);
            this.tableRelationEdge = new RelationEdgeDataTable();
            base.Tables.Add(this.tableRelationEdge);
            this.tableRelationEdgePrototype = new RelationEdgePrototypeDataTable();
            base.Tables.Add(this.tableRelationEdgePrototype);
            this.tableRelationPrototype = new RelationPrototypeDataTable();
            base.Tables.Add(this.tableRelationPrototype);
            this.tableResource = new ResourceDataTable();
            base.Tables.Add(this.tableResource);
            this.tableResourcesInRoles = new ResourcesInRolesDataTable();
            base.Tables.Add(this.tableResourcesInRoles);
            this.tableResourcesInTasks = new ResourcesInTasksDataTable();
            base.Tables.Add(this.tableResourcesInTasks);
            this.tableRole = new RoleDataTable();
            base.Tables.Add(this.tableRole);
            this.tableSequential = new SequentialDataTable();
            base.Tables.Add(this.tableSequential);
            this.tableTables = new TablesDataTable();
            base.Tables.Add(this.tableTables);
            this.tableTask = new TaskDataTable();
            base.Tables.Add(this.tableTask);
            this.tableTasksInRoles = new TasksInRolesDataTable();
            base.Tables.Add(this.tableTasksInRoles);
            this.tableTestTable = new TestTableDataTable();
            base.Tables.Add(this.tableTestTable);
            this.tableToken = new TokenDataTable();
            base.Tables.Add(this.tableToken);
            this.tableUser = new UserDataTable();
            base.Tables.Add(this.tableUser);
            this.tableNotificationTemplates = new NotificationTemplatesDataTable();
            base.Tables.Add(this.tableNotificationTemplates);
            this.tableStrongPasswordsPolicy = new StrongPasswordsPolicyDataTable();
            base.Tables.Add(this.tableStrongPasswordsPolicy);
            this.tableVersion = new VersionDataTable();
            base.Tables.Add(this.tableVersion);
            this.relationFK_MetadataItemInMetadataPrototype_MetadataPrototype = new global::System.Data.DataRelation("FK_MetadataItemInMetadataPrototype_MetadataPrototype", new global::System.Data.DataColumn[] {
                        this.tableDefinedFieldPrototype.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableAssignedDefinedFieldPrototype.DefinedFieldPrototypeIDColumn}, false);
            this.Relations.Add(this.relationFK_MetadataItemInMetadataPrototype_MetadataPrototype);
            this.relationFK_UsersInRoles_Role = new global::System.Data.DataRelation("FK_UsersInRoles_Role", new global::System.Data.DataColumn[] {
                        this.tableRole.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableUsersInRoles.RoleIDColumn}, false);
            this.Relations.Add(this.relationFK_UsersInRoles_Role);
            this.relationFK_FileRequest_File = new global::System.Data.DataRelation("FK_FileRequest_File", new global::System.Data.DataColumn[] {
                        this.tableFile.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableFileRequest.FileIDColumn}, false);
            this.Relations.Add(this.relationFK_FileRequest_File);
            this.relationFK_Item_Dictionary = new global::System.Data.DataRelation("FK_Item_Dictionary", new global::System.Data.DataColumn[] {
                        this.tableDictionary.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableItem.DictionaryIDColumn}, false);
            this.Relations.Add(this.relationFK_Item_Dictionary);
            this.relationFK_Item_Item = new global::System.Data.DataRelation("FK_Item_Item", new global::System.Data.DataColumn[] {
                        this.tableItem.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableItem.FatherIDColumn}, false);
            this.Relations.Add(this.relationFK_Item_Item);
            this.relationFK_MetadataInDocument_Document = new global::System.Data.DataRelation("FK_MetadataInDocument_Document", new global::System.Data.DataColumn[] {
                        this.tableMetaDocument.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMetaDataInMetaDocument.DocumentIDColumn}, false);
            this.Relations.Add(this.relationFK_MetadataInDocument_Document);
            this.relationFK_MetadataInDocument_Metadata = new global::System.Data.DataRelation("FK_MetadataInDocument_Metadata", new global::System.Data.DataColumn[] {
                        this.tableMetaData.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMetaDataInMetaDocument.MetadataIDColumn}, false);
            this.Relations.Add(this.relationFK_MetadataInDocument_Metadata);
            this.relationFK_MetadataItem_Metadata = new global::System.Data.DataRelation("FK_MetadataItem_Metadata", new global::System.Data.DataColumn[] {
                        this.tableMetaData.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMetaDataItem.MetadataIDColumn}, false);
            this.Relations.Add(this.relationFK_MetadataItem_Metadata);
            this.relationFK_MetaDocument_MetaDocument = new global::System.Data.DataRelation("FK_MetaDocument_MetaDocument", new global::System.Data.DataColumn[] {
                        this.tableMetaDocument.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMetaDocument.RootIDColumn}, false);
            this.Relations.Add(this.relationFK_MetaDocument_MetaDocument);
            this.relationFK_RelationEdge_RelationPrototypeEdge = new global::System.Data.DataRelation("FK_RelationEdge_RelationPrototypeEdge", new global::System.Data.DataColumn[] {
                        this.tableRelationEdgePrototype.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableRelationEdge.RelationEdgePrototypeIDColumn}, false);
            this.Relations.Add(this.relationFK_RelationEdge_RelationPrototypeEdge);
            this.relationFK_RelationPrototypeEdge_RelationPrototype = new global::System.Data.DataRelation("FK_RelationPrototypeEdge_RelationPrototype", new global::System.Data.DataColumn[] {
                        this.tableRelationPrototype.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableRelationEdgePrototype.RelationPrototypeIDColumn}, false);
            this.Relations.Add(this.relationFK_RelationPrototypeEdge_RelationPrototype);
            this.relationFK_ResourcesInRoles_Resource = new global::System.Data.DataRelation("FK_ResourcesInRoles_Resource", new global::System.Data.DataColumn[] {
                        this.tableResource.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableResourcesInRoles.ResourceIDColumn}, false);
            this.Relations.Add(this.relationFK_ResourcesInRoles_Resource);
            this.relationFK_ResourcesInRoles_Role = new global::System.Data.DataRelation("FK_ResourcesInRoles_Role", new global::System.Data.DataColumn[] {
                        this.tableRole.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableResourcesInRoles.RoleIDColumn}, false);
            this.Relations.Add(this.relationFK_ResourcesInRoles_Role);
            this.relationFK_ResourcesInTasks_Resource = new global::System.Data.DataRelation("FK_ResourcesInTasks_Resource", new global::System.Data.DataColumn[] {
                        this.tableResource.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableResourcesInTasks.ResourceIDColumn}, false);
            this.Relations.Add(this.relationFK_ResourcesInTasks_Resource);
            this.relationFK_ResourcesInTasks_Task = new global::System.Data.DataRelation("FK_ResourcesInTasks_Task", new global::System.Data.DataColumn[] {
                        this.tableTask.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableResourcesInTasks.TaskIDColumn}, false);
            this.Relations.Add(this.relationFK_ResourcesInTasks_Task);
            this.relationFK_TasksInRoles_Role = new global::System.Data.DataRelation("FK_TasksInRoles_Role", new global::System.Data.DataColumn[] {
                        this.tableRole.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTasksInRoles.RoleIDColumn}, false);
            this.Relations.Add(this.relationFK_TasksInRoles_Role);
            this.relationFK_TasksInRoles_Task = new global::System.Data.DataRelation("FK_TasksInRoles_Task", new global::System.Data.DataColumn[] {
                        this.tableTask.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTasksInRoles.TaskIDColumn}, false);
            this.Relations.Add(this.relationFK_TasksInRoles_Task);
            this.relationFK_UsersInRoles_User = new global::System.Data.DataRelation("FK_UsersInRoles_User", new global::System.Data.DataColumn[] {
                        this.tableUser.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableUsersInRoles.UserIDColumn}, false);
            this.Relations.Add(this.relationFK_UsersInRoles_User);
            this.relationFK_Login_User = new global::System.Data.DataRelation("FK_Login_User", new global::System.Data.DataColumn[] {
                        this.tableUser.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableToken.UserIDColumn}, false);
            this.Relations.Add(this.relationFK_Login_User);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeAssignedDefinedFieldPrototype() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeUsersInRoles() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeDefinedFieldPrototype() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        private bool ShouldSerializeDictionary() {
            return false;
        }
    }
}

#pragma warning restore 1591
