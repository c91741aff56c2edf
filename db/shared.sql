-- Shared services: base-data lookups, operation logs, paging
-- and express tracking.

-- CommonClass.Selectcity reads the area's name and code from @rst / @rstcode,
-- Selectcity2 (which sends only @Area_Name) from the result set.
CREATE PROCEDURE P_baseAttem_Area_SlectCityNameandCode
    @Area_Name nvarchar(100),
    @rst varchar(100) = NULL OUTPUT,
    @rstcode varchar(100) = NULL OUTPUT
AS
SELECT TOP 1 @rst = Area_Name, @rstcode = Area_Code FROM T_baseAttem_Area WHERE Area_Name = @Area_Name ORDER BY RowID
SELECT TOP 1 Area_Name, Area_Code FROM T_baseAttem_Area WHERE Area_Name = @Area_Name ORDER BY RowID
GO

-- Operation log row, written by DBUtility.LogWriter and SalesPriceMainDAL.InsertsysOperateLog_ADD.
CREATE PROCEDURE P_sysOperateLog_ADD
    @Log_Content nvarchar(4000),
    @Operate_User nvarchar(50),
    @Operate_Date datetime,
    @Sys_Company_Code nvarchar(50),
    @Operation_Company_Code nvarchar(50)
AS
INSERT INTO T_sysOperateLog (Log_Content, Operate_User, Operate_Date, Sys_Company_Code, Operation_Company_Code)
VALUES (@Log_Content, @Operate_User, @Operate_Date, @Sys_Company_Code, @Operation_Company_Code)
GO

-- Page @PageNo (from 1) of @pageSize rows of table or view @TableName, filtered by
-- @sqlwhere (" and ..." as the project's conditions are written), ordered by @OrderColumns;
-- @totalnum is the number of rows the filter keeps, @pagenum the number of pages.
CREATE PROCEDURE p_pagee
    @pagenum int OUTPUT,
    @totalnum int OUTPUT,
    @PageNo int,
    @pageSize int,
    @TableName nvarchar(500),
    @OrderColumns nvarchar(500),
    @sqlwhere nvarchar(4000) = ''
AS
DECLARE @sql nvarchar(4000)
DECLARE @skip int = (@PageNo - 1) * @pageSize
SET @sql = N'SELECT @total = COUNT(*) FROM ' + @TableName + N' WHERE 1=1 ' + ISNULL(@sqlwhere, N'')
EXEC sp_executesql @sql, N'@total int OUTPUT', @total = @totalnum OUTPUT
SET @pagenum = (@totalnum + @pageSize - 1) / @pageSize
SET @sql = N'SELECT * FROM ' + @TableName + N' WHERE 1=1 ' + ISNULL(@sqlwhere, N'') + N' ORDER BY ' + @OrderColumns
    + N' OFFSET @skip ROWS FETCH NEXT @size ROWS ONLY'
EXEC sp_executesql @sql, N'@skip int, @size int', @skip = @skip, @size = @pageSize
GO

-- The tracking nodes of one express business code.
CREATE FUNCTION GetExpressGoodsTrackInfo(@businessCode nvarchar(50))
RETURNS TABLE
AS
RETURN (SELECT TrackNodeDate, TrackNode FROM T_ExpressGoodsTrackInfo WHERE BusinessCode = @businessCode)
GO
