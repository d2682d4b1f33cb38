-- Schema of the tradingRef database (T-SQL), the tables that the library maps or reads.

CREATE TABLE [dbo].[tradingReferenceCommodity] (
    [commodity] VarChar(50) NOT NULL,
    [extension] VarChar(50) NOT NULL,
    [instrument] VarChar(50) NOT NULL,
    [name] VarChar(100) NULL,
    [exhange] VarChar(50) NULL,
    [ric] VarChar(50) NULL,
    [orderNo] Int NULL,
    [glFactor] Decimal(18,6) NULL,
    [local_open_time] AS (ISNULL([override_local_open_time], [regular_local_open_time])),
    [regular_local_open_time] VarChar(50) NULL,
    [override_local_open_time] VarChar(50) NULL,
    [local_close_time] AS (ISNULL([override_local_close_time], [regular_local_close_time])),
    [regular_local_close_time] VarChar(50) NULL,
    [override_local_close_time] VarChar(50) NULL,
    [electronic_open_time] AS (ISNULL([override_electronic_open_time], [regular_electronic_open_time])),
    [regular_electronic_open_time] VarChar(50) NULL,
    [override_electronic_open_time] VarChar(50) NULL,
    [electronic_close_time] AS (ISNULL([override_electronic_close_time], [regular_electronic_close_time])),
    [regular_electronic_close_time] VarChar(50) NULL,
    [override_electronic_close_time] VarChar(50) NULL,
    [first_session_close_time] VarChar(50) NULL,
    [second_session_open_time] VarChar(50) NULL,
    [secondSessionNewID] Bit NULL,
    [mondayOpenOffset] VarChar(50) NULL,
    [fixing_time] VarChar(250) NULL,
    [tickSize] VarChar(50) NULL,
    [ValueOf1Point] VarChar(50) NULL,
    [fim] VarChar(50) NULL,
    [fidessa_price_factor] Decimal(18,6) NULL,
    CONSTRAINT [PK_tradingReferenceCommodity] PRIMARY KEY ([commodity], [extension], [instrument])
);
GO

CREATE TABLE [dbo].[tradingReferenceAccount] (
    [commodity] VarChar(50) NOT NULL,
    [extension] VarChar(50) NOT NULL,
    [instrument] VarChar(50) NOT NULL,
    [account] VarChar(50) NOT NULL,
    [maxLongPerDay] Int NULL,
    [maxShortPerDay] Int NULL,
    [maxPerOrder] Int NULL,
    [maxGunSize] Int NULL,
    CONSTRAINT [PK_tradingReferenceAccount] PRIMARY KEY ([commodity], [extension], [instrument], [account])
);
GO

CREATE TABLE [dbo].[tradingReferenceExchange] (
    [code] VarChar(50) NOT NULL,
    [name] VarChar(100) NULL,
    [Timezone] VarChar(50) NULL,
    [Timezone_R] VarChar(50) NULL,
    [fidessa_exchange] VarChar(50) NULL,
    CONSTRAINT [PK_tradingReferenceExchange] PRIMARY KEY ([code])
);
GO

CREATE TABLE [dbo].[FidessaSubAccount] (
    [Exchange] VarChar(50) NOT NULL,
    [Account] VarChar(50) NOT NULL,
    [SubAccountCode] VarChar(50) NULL,
    [CounterPartyCode] VarChar(50) NULL,
    CONSTRAINT [PK_FidessaSubAccount] PRIMARY KEY ([Exchange], [Account])
);
GO
CREATE TABLE [dbo].[CommodityMapping] (
    [researchTicker] VarChar(50) NULL,
    [strategy] VarChar(250) NULL,
    [persistantStrategies] VarChar(250) NULL,
    [components] VarChar(1000) NULL,
    [extension] VarChar(50) NULL,
    [position] Int NULL
);
GO

CREATE TABLE [dbo].[CommodityMappingCommodities] (
    [pillarName] VarChar(50) NOT NULL,
    [extension] VarChar(50) NULL,
    CONSTRAINT [PK_CommodityMappingCommodities] PRIMARY KEY ([pillarName])
);
GO
