namespace ValdaLor.Classes.Resources
{
    /// <summary>
    /// Table, column and SQL texts of ValdaLor.Classes.User: the program's users are the rows of
    /// SystemUser (the table the login reads) and their menu access the rows of AccessLevel (the
    /// table the main window reads). {n} marks are filled by String.Format.
    /// </summary>
    public static class Localisation
    {
        public const string User_TableName = "SystemUser";
        public const string User_FieldID = "IDSystemUser";
        public const string User_FieldName = "UserName";
        public const string User_FieldPass = "Password";
        public const string User_FieldFName = "FirstName";
        public const string User_FieldLName = "LastName";
        public const string User_FieldDefault = "IsDefault";
        public const string User_FieldSaveName = "IsUserName";
        public const string User_FieldSavePass = "IsPassword";
        public const string User_FieldRegTime = "RegTime";

        public const string User_Commands_Select = "SELECT * FROM [SystemUser] ORDER BY [IDSystemUser]";
        /// <summary>{0} table, {1} id column, {2} id.</summary>
        public const string User_Commands_Select_ID = "SELECT * FROM [{0}] WHERE [{1}]={2}";
        public const string User_Commands_ClearDefault = "UPDATE [SystemUser] SET [IsDefault]=0";
        /// <summary>The caller appends the user's id.</summary>
        public const string User_Commands_SetDefault = "UPDATE [SystemUser] SET [IsDefault]=1 WHERE [IDSystemUser]=";
        /// <summary>{0} user id.</summary>
        public const string User_Commands_Access = "SELECT [MenuItemId] FROM [AccessLevel] WHERE [GroupId]={0}";
        public const string User_Commands_Access_Name = "MenuItemId";
        public const string User_Commands_AccessNewID = "SELECT MAX([ID]) FROM [AccessLevel]";
        public const string User_Commands_InsertAccess = "INSERT INTO [AccessLevel] ([ID], [GroupId], [MenuItemId]) VALUES (@AcID, @UserID, @Name)";
        /// <summary>{0} user id.</summary>
        public const string User_Commands_DeleteAccess = "DELETE FROM [AccessLevel] WHERE [GroupId]={0}";
        /// <summary>{0} user id.</summary>
        public const string User_Commands_DeleteAccessList = "DELETE FROM [AccessLevel] WHERE [GroupId]={0}";
        /// <summary>{0} table, {1} id column, {2} id.</summary>
        public const string User_Commands_Delete = "DELETE FROM [{0}] WHERE [{1}]={2}";

        public const string Message_SuperuserDelete = "مدیر سیستم قابل حذف نیست.";
        /// <summary>{0} table, {1} user id: how many of its rows the user made.</summary>
        public const string Message_Table_DeleteCheck = "SELECT COUNT(*) FROM [{0}] WHERE [UserID]={1}";
        /// <summary>{0} the table's title.</summary>
        public const string Message_Relation_Table = "این کاربر در {0} استفاده شده و قابل حذف نیست.";
    }
}
