-- Schema of the reference database (T-SQL), the tables that the library maps or reads.

CREATE TABLE [dbo].[MonthsLetters] (
    [Nbr] Int NOT NULL,
    [Letter] Char(1) NOT NULL,
    [Label] VarChar(15) NULL,
    CONSTRAINT [PK_MonthsLetters] PRIMARY KEY ([Nbr])
);
GO

CREATE TABLE [dbo].[commodityRef] (
    [commodity] VarChar(50) NOT NULL,
    [sector] VarChar(50) NULL,
    [name] VarChar(50) NULL,
    [exchange] VarChar(50) NULL,
    [ric] VarChar(50) NULL,
    [ccy] VarChar(50) NULL,
    [uk_close_time] VarChar(50) NULL,
    [local_close_time] AS (ISNULL([override_local_close_time], [regular_local_close_time])),
    [orderNo] Int NOT NULL,
    [newedge_factor] Decimal(18,6) NULL,
    [gl_factor] Decimal(18,6) NULL,
    [isRounded] Bit NULL,
    [local_open_time] AS (ISNULL([override_local_open_time], [regular_local_open_time])),
    [electronic_open_time] AS (ISNULL([override_electronic_open_time], [regular_electronic_open_time])),
    [electronic_close_time] AS (ISNULL([override_electronic_close_time], [regular_electronic_close_time])),
    [first_session_close_time] VarChar(50) NULL,
    [second_session_open_time] VarChar(50) NULL,
    [bbgTicker] VarChar(50) NULL,
    [mondayOpenOffset] VarChar(50) NULL,
    [secondSessionNewTD] Bit NULL,
    [override_electronic_close_time] VarChar(50) NULL,
    [regular_electronic_close_time] VarChar(50) NULL,
    [override_local_close_time] VarChar(50) NULL,
    [regular_local_close_time] VarChar(50) NULL,
    [override_local_open_time] VarChar(50) NULL,
    [regular_local_open_time] VarChar(50) NULL,
    [override_electronic_open_time] VarChar(50) NULL,
    [regular_electronic_open_time] VarChar(50) NULL,
    [isTradable] Bit NULL,
    [fixing_time] VarChar(250) NULL,
    [max_gun_size] Decimal(18,4) NULL,
    [accounts] VarChar(250) NULL,
    CONSTRAINT [PK_commodityRef] PRIMARY KEY ([commodity])
);
GO

CREATE TABLE [dbo].[exchanges] (
    [Code] VarChar(50) NOT NULL,
    [Name] VarChar(100) NULL,
    [Prefix] VarChar(5) NULL,
    [TimeZone] VarChar(50) NOT NULL,
    [TimeZone_R] VarChar(50) NULL,
    CONSTRAINT [PK_exchanges] PRIMARY KEY ([Code])
);
GO

CREATE TABLE [dbo].[exchangeOfcommodities] (
    [Commodity] VarChar(50) NOT NULL,
    [Code] VarChar(50) NOT NULL,
    [RICExchange] VarChar(50) NULL,
    CONSTRAINT [PK_exchangeOfcommodities] PRIMARY KEY ([Commodity], [Code])
);
GO

CREATE TABLE [dbo].[FidessaMapping] (
    [commodity] VarChar(50) NULL,
    [fim] VarChar(50) NULL,
    [price_factor] Decimal(18,6) NULL
);
GO

CREATE TABLE [dbo].[FidessaIrregularTickers] (
    [contract] VarChar(50) NOT NULL,
    [value] VarChar(50) NULL,
    CONSTRAINT [PK_FidessaIrregularTickers] PRIMARY KEY ([contract])
);
GO

CREATE TABLE [dbo].[GLMappings] (
    [Commodity] VarChar(50) NOT NULL,
    [GLTicker] VarChar(50) NULL,
    [Irregular] Bit NOT NULL,
    [Inverted] Bit NOT NULL,
    CONSTRAINT [PK_GLMappings] PRIMARY KEY ([Commodity])
);
GO

CREATE TABLE [dbo].[IrregularTickers] (
    [Commodity] VarChar(50) NOT NULL,
    [Maturity] VarChar(50) NOT NULL,
    [GLTicker] VarChar(50) NULL,
    CONSTRAINT [PK_IrregularTickers] PRIMARY KEY ([Commodity], [Maturity])
);
GO

CREATE TABLE [dbo].[CommodityExtensions] (
    [commodity] VarChar(50) NOT NULL,
    [Extension] VarChar(50) NULL,
    CONSTRAINT [PK_CommodityExtensions] PRIMARY KEY ([commodity])
);
GO

CREATE TABLE [dbo].[GLLimits] (
    [Commodity] VarChar(50) NOT NULL,
    CONSTRAINT [PK_GLLimits] PRIMARY KEY ([Commodity])
);
GO

CREATE TABLE [dbo].[CommodityTicks] (
    [Commodity] VarChar(50) NOT NULL,
    CONSTRAINT [PK_CommodityTicks] PRIMARY KEY ([Commodity])
);
GO

CREATE TABLE [dbo].[marketTimes] (
    [Commodity] VarChar(50) NOT NULL,
    [OpenTime] Time NOT NULL,
    [CloseTime] Time NOT NULL,
    [Type] VarChar(15) NOT NULL,
    CONSTRAINT [PK_marketTimes] PRIMARY KEY ([Commodity], [Type])
);
GO

CREATE TABLE [dbo].[NextMonthsOfCommodities] (
    [Commodity] VarChar(50) NOT NULL,
    [CurrentMonth] Int NOT NULL,
    [FirstMonth] Char(1) NULL,
    [SecondMonth] Char(1) NULL,
    [ThirdMonth] Char(1) NULL,
    [LastNextYear] Bit NOT NULL,
    CONSTRAINT [PK_NextMonthsOfCommodities] PRIMARY KEY ([Commodity], [CurrentMonth])
);
GO

CREATE TABLE [dbo].[LMEMappings] (
    [Commodity] VarChar(50) NOT NULL,
    [GenericBB] VarChar(50) NOT NULL,
    CONSTRAINT [PK_LMEMappings] PRIMARY KEY ([Commodity])
);
GO

CREATE TABLE [dbo].[GLClearingKey] (
    [Exchange] VarChar(50) NOT NULL,
    [CKey] VarChar(50) NOT NULL,
    [Account] VarChar(50) NOT NULL,
    CONSTRAINT [PK_GLClearingKey] PRIMARY KEY ([Exchange])
);
GO

CREATE TABLE [dbo].[tblTimingAlarms] (
    [Name] VarChar(50) NOT NULL,
    [Enabled] Bit NOT NULL,
    CONSTRAINT [PK_tblTimingAlarms] PRIMARY KEY ([Name])
);
GO

CREATE TABLE [dbo].[tblStrategyAccountMapping] (
    [strategy] VarChar(100) NULL,
    [account] VarChar(100) NOT NULL,
    [brokeraccount] VarChar(100) NULL,
    CONSTRAINT [PK_tblStrategyAccountMapping] PRIMARY KEY ([account])
);
GO

CREATE TABLE [dbo].[tblSchedulerAlerts] (
    [schedulerAlertID] UniqueIdentifier NOT NULL,
    [scriptname] VarChar(255) NOT NULL,
    [scriptID] Int NOT NULL,
    [emailaddress] VarChar(255) NULL,
    [phonealert] VarChar(50) NULL,
    [enabled] Bit NULL,
    CONSTRAINT [PK_tblSchedulerAlerts] PRIMARY KEY ([schedulerAlertID])
);
GO

CREATE TABLE [dbo].[tblDynaBirth] (
    [contract] VarChar(50) NOT NULL,
    [strategyBuy] VarChar(50) NOT NULL,
    [strategySell] VarChar(50) NOT NULL,
    [active] Bit NULL,
    [account] VarChar(50) NOT NULL,
    CONSTRAINT [PK_tblDynaBirth] PRIMARY KEY ([contract], [strategyBuy], [strategySell], [account])
);
GO
CREATE TABLE [dbo].[ContractReference] (
    [contract_name] VarChar(50) NOT NULL,
    [FUT_VAL_PT] Float NULL,
    [FUT_NOTICE_FIRST] Date NULL,
    [LAST_TRADEABLE_DT] Date NULL,
    [FUT_TICK_SIZE] Float NULL,
    [FUT_TICK_VAL] Float NULL,
    [FUT_EXCH_NAME_LONG] VarChar(100) NULL,
    [NAME] VarChar(100) NULL,
    [FAIR_VALUE] Float NULL,
    [CRNCY] VarChar(10) NULL,
    [FUT_CONT_SIZE] Float NULL,
    CONSTRAINT [PK_ContractReference] PRIMARY KEY ([contract_name])
);
GO
