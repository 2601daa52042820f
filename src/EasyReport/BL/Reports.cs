namespace EasyReport.BL
{
    /// <summary>
    /// The SQL of the product card report (DalroTor.Report.ProductECKardeksReportForm) over
    /// Articles (groups), Reagents (the groups' details), Product and ProductCard (each product's
    /// movements, by the product's ID). The report is SqlProductECReport, then SqlProductECFromDate when there is a
    /// from-date, SqlProductECToDate or SqlProductECNoToDate, SqlProductECFilter, one of the
    /// *Filter texts with its id appended, and the ORDER BY; the dates are parameters (a card's
    /// CardDate is its day).
    /// </summary>
    public static class Reports
    {
        public const string SqlArticles = "SELECT [ArticleID], [Name] FROM [Articles] ORDER BY [Name]";

        public const string SqlProducts = "SELECT [ID] AS ProductID, [Name], [Bar_Code] FROM [Product] ORDER BY [Name]";

        /// <summary>The group's id is appended.</summary>
        public const string SqlGetTafsil = "SELECT [ReagentID], [Name] FROM [Reagents] WHERE [ArticleID]=";

        /// <summary>
        /// Each movement with its product's barcode and group, its withdrawal (Bede), deposit
        /// (Bestankar), the product's balance after it (Mande) and its own net (Not).
        /// </summary>
        public const string SqlProductECReport =
            "SELECT c.[CardDate], c.[TarikhPersian], c.[Number], a.[Name] AS Category, c.[Shoper], p.[Bar_Code], " +
            "c.[Bede] AS BedeAmerican, c.[Bestankar] AS BestanamkarAmerican, " +
            "(SELECT SUM(b.[Bestankar] - b.[Bede]) FROM [ProductCard] b WHERE b.[ProductID] = c.[ProductID] AND (b.[CardDate] < c.[CardDate] OR (b.[CardDate] = c.[CardDate] AND b.[ID] <= c.[ID]))) AS MandeAmerican, " +
            "c.[Bestankar] - c.[Bede] AS NotAmerican " +
            "FROM ([ProductCard] c INNER JOIN [Product] p ON c.[ProductID] = p.[ID]) LEFT JOIN [Articles] a ON p.[ArticleID] = a.[ArticleID] " +
            "WHERE 1=1";

        public const string SqlProductECFromDate = " AND c.[CardDate] >= @FromDate";

        public const string SqlProductECToDate = " AND c.[CardDate] <= @ToDate";

        /// <summary>No upper bound.</summary>
        public const string SqlProductECNoToDate = "";

        /// <summary>Where the group, detail or product filter goes.</summary>
        public const string SqlProductECFilter = " ";

        public const string SqlArticleFilter = " AND p.[ArticleID]=";

        public const string SqlTafsilFilter = " AND p.[ReagentID]=";

        public const string SqlProductFilter = " AND p.[ID]=";
    }
}
