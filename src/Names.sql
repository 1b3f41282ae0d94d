create table Names (FullName nvarchar(100));
