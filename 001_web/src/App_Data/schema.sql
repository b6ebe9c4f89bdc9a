-- The site's tables: plain T-SQL DDL, with the one settings row that every page reads.
CREATE TABLE Config (
    ConfigID INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SiteName NVARCHAR(200) NOT NULL DEFAULT '',
    SiteTitle NVARCHAR(200) NOT NULL DEFAULT '',
    SiteUrl NVARCHAR(200) NOT NULL DEFAULT '',
    MetaKeywords NVARCHAR(500) NOT NULL DEFAULT '',
    MetaDescription NVARCHAR(500) NOT NULL DEFAULT '',
    ShopStop BIT NOT NULL DEFAULT 0,
    ShopStopWords NVARCHAR(500) NOT NULL DEFAULT '',
    Html NVARCHAR(50) NOT NULL DEFAULT '',
    Settings NVARCHAR(1000) NOT NULL DEFAULT '',
    StatsToolName NVARCHAR(100) NOT NULL DEFAULT '',
    StatsCode NVARCHAR(4000) NOT NULL DEFAULT '',
    StatsLoginUrl NVARCHAR(500) NOT NULL DEFAULT '',
    MarkUnit INT NOT NULL DEFAULT 0,
    Ishyck INT NOT NULL DEFAULT 0
);
INSERT INTO Config (SiteName, SiteTitle, Settings) VALUES ('Shop', 'Shop', '0|0|0|0|0|0|0|0|0|0|0');
