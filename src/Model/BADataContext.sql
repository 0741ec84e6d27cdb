-- 备案库（BA）中本服务用到的 dbo 表，列与实体类的 ColumnAttribute 一致。

CREATE TABLE [dbo].[T_Record_Info] (
    [ID] Int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Beian_No] VarChar(50),
    [Beian_type] Int,
    [Unit_Name] VarChar(100),
    [Contact_Person] VarChar(50),
    [Contact_Tel] VarChar(20),
    [Project_name] VarChar(200) NOT NULL,
    [province] VarChar(50),
    [city] VarChar(50),
    [country] VarChar(50),
    [Project_Addr] VarChar(500) NOT NULL,
    [ShiGongXuke_No] VarChar(50),
    [UseProperty] VarChar(200),
    [ShiGongXuKe_Time] DateTime,
    [Design_no] VarChar(100),
    [Finish_time] DateTime,
    [monitorOrg] NVarChar(200),
    [Project_Desc] VarChar(800),
    [ConstractUnit_Suggestions] VarChar(500),
    [DesignUnit_Suggestions] VarChar(500),
    [ContractorUnit_Suggestion] VarChar(500),
    [EstablishmentUnit_Suggestion] VarChar(500),
    [PrjectMonitorUnit_Suggestion] VarChar(500),
    [EstablishmentCheckUnit_Suggestion] VarChar(800),
    [Check_Flag] VarChar(10) NOT NULL,
    [Beian_DateTime] DateTime,
    [Check_date] DateTime,
    [validate_code] VarChar(10),
    [group_ID] Int,
    [group_code] VarChar(20),
    [delete_flag] Int,
    [prep_field1] VarChar(200),
    [prep_field2] VarChar(200),
    [prep_field3] VarChar(200),
    [prep_field4] VarChar(200),
    [prep_field5] VarChar(200)
);

CREATE TABLE [dbo].[T_About_Units] (
    [ID] Int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [beiAn_No] VarChar(50),
    [unit_type] VarChar(50),
    [unit_name] VarChar(200),
    [unit_level] VarChar(50),
    [unit_principal] VarChar(50),
    [unit_linkMan] VarChar(50),
    [unit_Tel] VarChar(50),
    [unit_prep_Field1] VarChar(200),
    [unit_prep_Field2] VarChar(200),
    [unit_prep_Field3] VarChar(200),
    [unit_prep_Field4] VarChar(200),
    [unit_prep_Field5] VarChar(200)
);

CREATE TABLE [dbo].[T_Project_Info] (
    [ID] Int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Beian_No] VarChar(50),
    [Beian_Type] Int,
    [Builder_Name] VarChar(100),
    [Frame_Name] Int,
    [Naihuo_Level] Int,
    [Height] Decimal(18,2),
    [Layer_Num] VarChar(50),
    [Contruct_Area] Decimal(18,2),
    [Danger_Type] Int,
    [AreaOrReserves] Int,
    [prep_field1] VarChar(200),
    [prep_field2] VarChar(200),
    [prep_field3] VarChar(200),
    [prep_field4] VarChar(200),
    [prep_field5] VarChar(200)
);

CREATE TABLE [dbo].[T_Field_Info] (
    [ID] Int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Beian_no] NVarChar(50),
    [Field_Material_Name] VarChar(200) NOT NULL,
    [Field_Material_Quantity] Decimal(18,2),
    [prep_field1] VarChar(200),
    [prep_field2] VarChar(200),
    [prep_field3] VarChar(200),
    [prep_field4] VarChar(200),
    [prep_field5] VarChar(200)
);

CREATE TABLE [dbo].[T_Pot_Info] (
    [ID] Int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Beian_No] VarChar(50),
    [Position] VarChar(200),
    [Material_Name] VarChar(200),
    [Type_InnerTop] SmallInt,
    [Type_Water] SmallInt,
    [Type_Top] SmallInt,
    [Type_Ball] SmallInt,
    [Type_Vaulted] SmallInt,
    [Type_Horizontal] SmallInt,
    [Type_Others] SmallInt,
    [Sort_KeRan_Liquid] SmallInt,
    [Sort_YiRan_Liquid] SmallInt,
    [Sort_KeRan_Gas] SmallInt,
    [Sort_ZhuRan_Gas] SmallInt,
    [Sort_BuRan_Gas] SmallInt,
    [Sort_Other] SmallInt,
    [Danger_Type] VarChar(200),
    [Material_Steel] SmallInt,
    [Material_Quan] SmallInt,
    [Material_Silicon] SmallInt,
    [Material_Other] SmallInt,
    [Temperature_low] SmallInt,
    [Temperature_common] SmallInt,
    [Form_Overground] SmallInt,
    [Form_MidUnderground] SmallInt,
    [Form_Underground] SmallInt,
    [Press_High] SmallInt,
    [Press_Middle] SmallInt,
    [Press_Low] SmallInt,
    [prep_field1] VarChar(200),
    [prep_field2] VarChar(200),
    [prep_field3] VarChar(200),
    [prep_field4] VarChar(200),
    [prep_field5] VarChar(200)
);

CREATE TABLE [dbo].[T_Project_Main_Content_Info] (
    [ID] Int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [beiAn_No] VarChar(50),
    [summary_type_name] VarChar(50),
    [summary_type_value] Int,
    [item_type_name] VarChar(50),
    [item_type_value] Int,
    [item_position] VarChar(200),
    [item_material] VarChar(200),
    [item_fireLevel] VarChar(50),
    [item_array_order] Int,
    [item_array_mode] Int,
    [prep_field5] VarChar(200),
    [prep_field1] VarChar(200),
    [prep_field2] VarChar(200),
    [prep_field3] VarChar(200),
    [prep_field4] VarChar(200)
);

CREATE TABLE [dbo].[sys_Group] (
    [GroupID] Int NOT NULL PRIMARY KEY,
    [G_CName] VarChar(100)
);

CREATE TABLE [dbo].[Sys_Log] (
    [ID] Char(32) NOT NULL PRIMARY KEY,
    [Logdate] DateTime,
    [IsFTP] Char(1),
    [FTPFailedNum] Int,
    [IsWebService] Char(1),
    [ServiceFailedNum] Int,
    [Logtype] Char(1),
    [ISFQ] Char(1),
    [SJQSSJ] DateTime,
    [SJJSSJ] DateTime,
    [ChgTime] DateTime,
    [FileName] VarChar(200),
    [Message] VarChar(2000),
    [Exception] VarChar(4000),
    [Remark] VarChar(1000),
    [Acc] VarChar(50),
    [AccName] VarChar(100),
    [Deleted] Char(1),
    [AuditNum] Int,
    [FileFolder] VarChar(100),
    [FileValidate] VarChar(200)
);

CREATE TABLE [dbo].[T_Notice_Info] (
    [ID] Int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ProjectName] VarChar(200) NOT NULL,
    [DeclareUnit] VarChar(200) NOT NULL,
    [Declarer] VarChar(50) NOT NULL,
    [DeclareDate] DateTime NOT NULL,
    [CheckState] VarChar(8) NOT NULL,
    [LicenceType] Int NOT NULL,
    [CitySerialNumber] VarChar(12) NOT NULL,
    [GroupID] Int NOT NULL
);
