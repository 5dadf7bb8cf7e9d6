CREATE TABLE dbo.WBS (Code nvarchar(50), WBS_ID nvarchar(50) PRIMARY KEY, WBS_Level int,
    Description nvarchar(255), Cost_Code nvarchar(50), Parent_ID nvarchar(50));
CREATE TABLE dbo.Progress (Code nvarchar(50) PRIMARY KEY, TDate nvarchar(50),
    PhysSch float, PhysAct float, FinSch float, FinAct float);
GO
CREATE PROCEDURE dbo.sp_Progress_AddUpdate
    @Code nvarchar(50), @TDate nvarchar(50), @PhysSch float, @PhysAct float, @FinSch float, @FinAct float,
    @Int1 int, @Int2 int, @Str1 nvarchar(50), @Str2 nvarchar(50)
AS
DELETE FROM dbo.Progress WHERE Code = @Code;
INSERT INTO dbo.Progress VALUES (@Code, @TDate, @PhysSch, @PhysAct, @FinSch, @FinAct);
GO
