-- Schema of the bbsync database (T-SQL), the tables that the library maps or reads.

CREATE TABLE [dbo].[scheduler_logs] (
    [id] int IDENTITY(1,1) NOT NULL,
    [start_time] DateTime NULL,
    [end_time] DateTime NULL,
    [timezone] VarChar(250) NULL,
    [scheduler_id] Int NOT NULL,
    [status] VarChar(50) NULL,
    [messages] Text NULL
);
GO

CREATE TABLE [dbo].[scheduler] (
    [id] int IDENTITY(1,1) NOT NULL,
    [name] VarChar(250) NULL,
    [exp_second] VarChar(50) NULL,
    [exp_minute] VarChar(50) NULL,
    [exp_hour] VarChar(50) NULL,
    [exp_day] VarChar(50) NULL,
    [exp_month] VarChar(50) NULL,
    [exp_week] VarChar(50) NULL,
    [taskuid] VarChar(250) NULL,
    [timezone] VarChar(250) NULL,
    [folder_id] Int NULL,
    [active] Int NULL
);
GO

CREATE TABLE [dbo].[contract_info] (
    [id] int IDENTITY(1,1) NOT NULL,
    [name] VarChar(50) NOT NULL,
    [first_notice_date] DateTime NULL,
    [last_trade_date] DateTime NULL,
    [ref_synchronized] TinyInt NULL,
    [last_data_sync_date] DateTime NULL,
    [commodity_specify] VarChar(50) NULL
);
GO

CREATE TABLE [dbo].[flexi_field] (
    [id] int IDENTITY(1,1) NOT NULL,
    [fieldlabel] VarChar(250) NULL,
    [fieldtype] VarChar(50) NULL,
    [fieldoptions] Text NULL,
    [tablename] VarChar(250) NULL,
    [displayorder] SmallInt NULL
);
GO

CREATE TABLE [dbo].[strategy_c_cont_flexi_data] (
    [id] Int NULL,
    [flexi_field_id] Int NULL,
    [val] Text NULL,
    [ticker] VarChar(250) NULL
);
GO
