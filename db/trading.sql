-- Schema of the trading database (T-SQL), the tables that the library maps or reads.

CREATE TABLE [dbo].[tblOutputs] (
    [OutputID] UniqueIdentifier NOT NULL,
    [tradeID] UniqueIdentifier NULL,
    [Quantity] Int NOT NULL,
    [Price] Real NOT NULL,
    [Timestamp] DateTime NOT NULL,
    CONSTRAINT [PK_tblOutputs] PRIMARY KEY ([OutputID])
);
GO

CREATE TABLE [dbo].[tblAllOrders] (
    [orderID] UniqueIdentifier NOT NULL,
    [tradesID] UniqueIdentifier NULL,
    [orderRef] VarChar(50) NULL,
    [name] VarChar(50) NULL,
    [ric] VarChar(50) NULL,
    [expiry] VarChar(50) NULL,
    [bbgTicker] VarChar(50) NULL,
    [exchange] VarChar(50) NULL,
    [ccy] VarChar(50) NULL,
    [uk_close_time] VarChar(50) NULL,
    [order1] VarChar(50) NULL,
    [order2] VarChar(50) NULL,
    [order3] VarChar(50) NULL,
    [sector] VarChar(50) NULL,
    [forGL] Bit NULL,
    [forNW] Bit NULL,
    CONSTRAINT [PK_tblAllOrders] PRIMARY KEY ([orderID])
);
GO

CREATE TABLE [dbo].[tblSpreads] (
    [spreadID] UniqueIdentifier NOT NULL,
    [spreadName] VarChar(50) NOT NULL,
    [sdate] DateTime NOT NULL,
    [contract1] VarChar(50) NOT NULL,
    [qty1] Decimal(18,0) NOT NULL,
    [contract2] VarChar(50) NOT NULL,
    [qty2] Decimal(18,0) NOT NULL,
    [price] Decimal(20,4) NOT NULL,
    [account] VarChar(50) NOT NULL,
    [sdateonly] AS (CONVERT(date, [sdate])),
    CONSTRAINT [PK_tblSpreads] PRIMARY KEY ([spreadID])
);
GO

CREATE TABLE [dbo].[tblStrategies] (
    [ID] UniqueIdentifier NOT NULL,
    [Name] VarChar(50) NOT NULL,
    [Definition] Text NULL,
    CONSTRAINT [PK_tblStrategies] PRIMARY KEY ([ID])
);
GO

CREATE TABLE [dbo].[tblEES_ContractAllocation] (
    [contractAllocID] UniqueIdentifier NOT NULL,
    [commodity] VarChar(50) NOT NULL,
    [maturity] VarChar(50) NOT NULL,
    [allocation] Decimal(20,4) NULL,
    [isEEF] Bit NULL,
    [isExtra] Bit NULL,
    [month] AS (SUBSTRING([maturity], 3, 1)),
    [year] AS (SUBSTRING([maturity], 4, 1)),
    CONSTRAINT [PK_tblEES_ContractAllocation] PRIMARY KEY ([contractAllocID])
);
GO

CREATE TABLE [dbo].[tblOrdersOutbox] (
    [mailID] UniqueIdentifier NOT NULL,
    [mailTo] VarChar(200) NOT NULL,
    [mailSubject] VarChar(100) NOT NULL,
    [mailBody] Text NOT NULL,
    [attachmentPath] VarChar(100) NULL,
    [createdOn] DateTime NULL,
    [sentOn] DateTime NULL,
    [isSent] Bit NULL,
    CONSTRAINT [PK_tblOrdersOutbox] PRIMARY KEY ([mailID])
);
GO

CREATE TABLE [dbo].[tblRVLeverage] (
    [spreadID] UniqueIdentifier NOT NULL,
    [name] VarChar(50) NOT NULL,
    [spread] VarChar(50) NOT NULL,
    [leverage] Decimal(18,4) NOT NULL,
    [contractBUY] AS (SUBSTRING([spread], 1, CHARINDEX('-', [spread]) - 1)),
    [contractSELL] AS (SUBSTRING([spread], CHARINDEX('-', [spread]) + 1, 50)),
    [orderNumber] Int NULL,
    CONSTRAINT [PK_tblRVLeverage] PRIMARY KEY ([spreadID])
);
GO

CREATE TABLE [dbo].[tblContractAllocation] (
    [allocID] UniqueIdentifier NOT NULL,
    [date] DateTime NOT NULL,
    [contract] VarChar(50) NOT NULL,
    [val] Decimal(18,6) NOT NULL,
    [commodity] AS (SUBSTRING([contract], 1, 2)),
    [month] AS (SUBSTRING([contract], 3, 1)),
    [year] AS (SUBSTRING([contract], 4, 1)),
    [rvAlloc] Decimal(18,6) NULL,
    [idAlloc] Decimal(18,6) NULL,
    [targetAlloc] Decimal(18,6) NULL,
    [pillarNumber] Int NULL,
    CONSTRAINT [PK_tblContractAllocation] PRIMARY KEY ([allocID])
);
GO

CREATE TABLE [dbo].[tblTrading] (
    [tradeID] UniqueIdentifier NOT NULL,
    [validity] VarChar(50) NULL,
    [cdate] DateTime NOT NULL,
    [qty] Decimal(18,0) NOT NULL,
    [contract] VarChar(50) NOT NULL,
    [price] Decimal(20,8) NOT NULL,
    [account] VarChar(50) NOT NULL,
    [source] VarChar(50) NOT NULL,
    [comment] NText NULL,
    [commodity] AS (SUBSTRING([contract], 1, 2)),
    [sendToBO] Bit NULL,
    [cdateonly] AS (CONVERT(date, [cdate])),
    [traderName] VarChar(30) NULL,
    [percent2] Decimal(4,4) NULL,
    [percent] Decimal(18,4) NULL,
    [last_price] Decimal(20,4) NULL,
    [nwUID] VarChar(50) NULL,
    [high_low_price] VarChar(50) NULL,
    [status] VarChar(50) NULL,
    [via] VarChar(10) NULL,
    [alertLow] Decimal(20,4) NULL,
    [alertHigh] Decimal(20,4) NULL,
    [expiry] DateTime NULL,
    [birth] DateTime NULL,
    [freetext] VarChar(150) NULL,
    [parentOrder] UniqueIdentifier NULL,
    [automateTag] int NULL,
    CONSTRAINT [PK_tblTrading] PRIMARY KEY ([tradeID])
);
GO

CREATE TABLE [dbo].[tblTradingUniverse] (
    [contract_onedigit] VarChar(50) NOT NULL,
    [contract_twodigit] VarChar(50) NULL,
    [commodity] VarChar(50) NULL,
    [extension] VarChar(50) NULL,
    CONSTRAINT [PK_tblTradingUniverse] PRIMARY KEY ([contract_onedigit])
);
GO

CREATE TABLE [dbo].[tblBasketConfig] (
    [basket_id] UniqueIdentifier NOT NULL,
    [name] VarChar(50) NOT NULL,
    [enabled] Bit NOT NULL,
    [heartbeat] DateTime NULL,
    [machine_name] VarChar(50) NULL,
    [color] VarChar(50) NULL,
    [commo_constraint] VarChar(500) NULL,
    [exchange_constraint] VarChar(500) NULL,
    [account_constraint] VarChar(500) NULL,
    [strategy_constraint] VarChar(500) NULL,
    CONSTRAINT [PK_tblBasketConfig] PRIMARY KEY ([basket_id])
);
GO

CREATE TABLE [dbo].[tblBasketTradeMap] (
    [basket_id] UniqueIdentifier NOT NULL,
    [trade_id] UniqueIdentifier NOT NULL,
    [trade_date] Date NOT NULL,
    CONSTRAINT [PK_tblBasketTradeMap] PRIMARY KEY ([trade_id])
);
GO

CREATE TABLE [dbo].[tblTradingParameters] (
    [tradeID] UniqueIdentifier NOT NULL,
    [key] VarChar(50) NOT NULL,
    [value] VarChar(500) NULL,
    [type] VarChar(50) NULL,
    CONSTRAINT [PK_tblTradingParameters] PRIMARY KEY ([tradeID], [key])
);
GO

CREATE TABLE [dbo].[tblTradingParametersBasket] (
    [basket_id] UniqueIdentifier NOT NULL,
    [key] VarChar(50) NOT NULL,
    [value] VarChar(500) NULL,
    [type] VarChar(50) NULL,
    CONSTRAINT [PK_tblTradingParametersBasket] PRIMARY KEY ([basket_id], [key])
);
GO

CREATE TABLE [dbo].[tblBasketPriority] (
    [name] VarChar(100) NOT NULL,
    [priority] Int NOT NULL,
    CONSTRAINT [PK_tblBasketPriority] PRIMARY KEY ([name])
);
GO

CREATE TABLE [dbo].[tblBasketAutoAssign] (
    [date] DateTime NOT NULL,
    [code] Text NULL,
    CONSTRAINT [PK_tblBasketAutoAssign] PRIMARY KEY ([date])
);
GO

CREATE TABLE [dbo].[tblBasketSyncLog] (
    [basket_name] VarChar(100) NOT NULL,
    [sync_time] DateTime NOT NULL,
    [tdate] AS (CONVERT(date, [sync_time])),
    CONSTRAINT [PK_tblBasketSyncLog] PRIMARY KEY ([basket_name], [sync_time])
);
GO
