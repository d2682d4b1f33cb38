
-- Reference rows that the example reads: month letters, and the crude oil contract on CME with its GL mapping.
INSERT INTO [dbo].[MonthsLetters] ([Nbr], [Letter], [Label]) VALUES (1, 'F', 'January'), (2, 'G', 'February'), (3, 'H', 'March'), (4, 'J', 'April'), (5, 'K', 'May'), (6, 'M', 'June'), (7, 'N', 'July'), (8, 'Q', 'August'), (9, 'U', 'September'), (10, 'V', 'October'), (11, 'X', 'November'), (12, 'Z', 'December');
INSERT INTO [dbo].[exchanges] ([Code], [Name], [Prefix], [TimeZone]) VALUES ('CME', 'Chicago Mercantile Exchange', 'C', 'America/Chicago');
INSERT INTO [dbo].[commodityRef] ([commodity], [sector], [name], [exchange], [orderNo]) VALUES ('CL', 'Energy', 'Crude Oil', 'NYMEX', 1);
INSERT INTO [dbo].[exchangeOfcommodities] ([Commodity], [Code], [RICExchange]) VALUES ('CL', 'CME', 'NYM');
INSERT INTO [dbo].[GLMappings] ([Commodity], [GLTicker], [Irregular], [Inverted]) VALUES ('CL', 'CL', 0, 0);
