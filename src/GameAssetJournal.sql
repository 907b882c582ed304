-- The game asset journal on SQL Server, as MGameAssetJournalClient reads and writes it: one row an
-- entry, read back in the order of EntryId.
CREATE TABLE GameAssetJournal
(
	EntryId INT IDENTITY(1, 1) NOT NULL PRIMARY KEY,
	EntryType NVARCHAR(32) NOT NULL,
	Tag NVARCHAR(1024) NOT NULL,
	AssetFullName NVARCHAR(1024) NOT NULL
);
