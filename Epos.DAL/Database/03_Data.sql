-- Epos database: the rows a new shop starts with (SQL Server, T-SQL).
-- Run after 01_Tables.sql and 02_Procedures.sql. The menu, printers and the shop's own details
-- come later from the back office.

-- Settings (LoginDao.GetGlobalConfig, read through LocalBean.Gc(id, column)).
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (7, 0, NULL, NULL)        -- update flag (LoginDao.IsNeedUpdate)
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (10, 0, 0, NULL)          -- base delivery charge
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (11, 0, 0, NULL)          -- 0: the customer pays the delivery charge; delivery charge by distance
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (12, 0, NULL, NULL)       -- delivery charge by distance: charge per distance
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (13, 0, 0.1, NULL)        -- delivery charge adjust step
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (15, 2, NULL, NULL)       -- pizza split parts
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (17, 0, NULL, NULL)       -- driver station: 0 drivers check in themselves
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (19, 10, 0, NULL)         -- driver: orders at most / pay per order
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (21, 0, NULL, NULL)       -- account number shown on the start screen
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (22, 1, 0, NULL)          -- shop id at the back office / free delivery from
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (23, 10, 0, NULL)         -- toppings at most / minimum charge by distance
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (25, 1, NULL, NULL)       -- shop payment status (0 run, 1 pause: not paid, 2 stop), written by the back office
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (26, NULL, NULL, NULL)    -- map position
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (42, 1, NULL, NULL)       -- driver station refresh, minutes
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (44, NULL, NULL, NULL)    -- shift report: hours of the first delivery charge
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (45, NULL, NULL, NULL)    -- business report: hours of the first delivery charge
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (46, 30, NULL, NULL)      -- driver station: minutes before an order is late
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (47, 45, NULL, NULL)      -- driver station: minutes before an order is very late
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (48, 0, 0, NULL)          -- driver pay per delivery in the first hours
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (49, 0, 0, NULL)          -- driver pay per delivery in the other hours
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (50, 0, 0, NULL)          -- driver pay counts cancelled orders too
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (51, 0, NULL, NULL)       -- driver paid for cancelled orders
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (68, 0, NULL, 'AD101Device')       -- caller id device: type, port, name
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (70, 0, 0, NULL)          -- delivery distance unit (0 km, 1 mile) / free distance
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (71, 0, 0, NULL)          -- delivery charge per distance / longest distance
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (77, 0, NULL, NULL)       -- pizza: a cheaper base lowers the price
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (78, 0, NULL, NULL)       -- pizza: a cheaper sauce or cheese lowers the price
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (79, 0, 0, NULL)          -- free delivery from an order cost / default delivery charge
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (83, 0, 0, '0')           -- table service charge (0 none)
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (87, 1, NULL, 'http://127.0.0.1:8086/') -- dish names shown (1 first language) / back-office URL
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (92, 0, NULL, NULL)       -- dish search
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (93, 0, NULL, NULL)       -- kitchen order list
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (96, 1, NULL, NULL)       -- print type (0/1 webkit, 2 word, 3 web browser, 4 Java print service)
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (97, 0, 0, NULL)          -- shop payment: days added, debt amount, debt date, written by the back office
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (100, 0, 0, NULL)         -- minimum order by distance
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (101, 0, NULL, NULL)      -- order QR code / phone load
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (104, 0, NULL, NULL)      -- coupon by phone
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (106, NULL, NULL, 'http://127.0.0.1:8086/reportwebservice.asmx') -- report web service URL
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (108, 0, NULL, NULL)      -- registration status (0 not registered) and first use date
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (109, NULL, NULL, NULL)   -- registration holder name
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (110, 4, NULL, NULL)      -- set limit
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (111, 0, NULL, NULL)      -- order numbers counted per order type
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (113, 0, NULL, NULL)      -- recharge card / delivery charge rounding
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (116, 0, 0, NULL)         -- menu price rise rate for other order sources
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (118, 1, NULL, NULL)      -- connected through the vendor's server: the POS lock is asked for
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (124, NULL, NULL, NULL)   -- receipt QR code size and logo
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (125, 0, NULL, NULL)      -- hide the no-kitchen button
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (127, 0, NULL, NULL)      -- Just Eat orders go to the kitchen
INSERT INTO GlobalConfig (ID, IntFlag, FloatFlag, TextFlag) VALUES (130, NULL, NULL, NULL)   -- Java print service download / web order cancel window
GO

-- Receipt texts (PrintContent), by the names the print templates use (PrintOrder: $$Comment$$ takes BodyText, and in
-- BodyText $V$ takes the order's value): shop name lines 1-2, logo 3 (Name3), address 4, telephone 8, print width 38,
-- left margin 43; then the customer, comment and dish line values.
INSERT INTO PrintContent (ID, Comment, BodyText, HasAlign, HasBlank) VALUES (1, 'Name1', 'Restaurant', 0, 0)
INSERT INTO PrintContent (ID, Comment, BodyText, HasAlign, HasBlank) VALUES (2, 'Name2', '', 0, 0)
INSERT INTO PrintContent (ID, Comment, BodyText, HasAlign, HasBlank) VALUES (3, 'Name3', '', 0, 0)
INSERT INTO PrintContent (ID, Comment, BodyText, HasAlign, HasBlank) VALUES (4, 'Address', '', 0, 0)
INSERT INTO PrintContent (ID, Comment, BodyText, HasAlign, HasBlank) VALUES (8, 'Tel', '', 0, 0)
INSERT INTO PrintContent (ID, Comment, BodyText, HasAlign, HasBlank) VALUES (38, 'PrintWidth', '270', 0, 0)
INSERT INTO PrintContent (ID, Comment, BodyText, HasAlign, HasBlank) VALUES (43, 'MarginLeft', '15', 0, 0)
INSERT INTO PrintContent (ID, Comment, BodyText, HasAlign, HasBlank) VALUES (44, 'CustomerName', '$V$', 0, 0)
INSERT INTO PrintContent (ID, Comment, BodyText, HasAlign, HasBlank) VALUES (45, 'CustomerPhone', '$V$', 0, 0)
INSERT INTO PrintContent (ID, Comment, BodyText, HasAlign, HasBlank) VALUES (46, 'CustomerAddress', '$V$', 0, 0)
INSERT INTO PrintContent (ID, Comment, BodyText, HasAlign, HasBlank) VALUES (47, 'OrderComment', '$V$', 0, 0)
INSERT INTO PrintContent (ID, Comment, BodyText, HasAlign, HasBlank) VALUES (48, 'DI_Quantity', '$V$', 0, 0)
INSERT INTO PrintContent (ID, Comment, BodyText, HasAlign, HasBlank) VALUES (49, 'MultiplySymbol', 'x', 0, 0)
INSERT INTO PrintContent (ID, Comment, BodyText, HasAlign, HasBlank) VALUES (50, 'DI_Language1', '$V$', 0, 0)
INSERT INTO PrintContent (ID, Comment, BodyText, HasAlign, HasBlank) VALUES (51, 'DI_Language2', ' $V$', 0, 0)
INSERT INTO PrintContent (ID, Comment, BodyText, HasAlign, HasBlank) VALUES (52, 'DI_Abbreviation', ' $V$', 0, 0)
INSERT INTO PrintContent (ID, Comment, BodyText, HasAlign, HasBlank) VALUES (53, 'DI_Price', '$V$', 0, 0)
INSERT INTO PrintContent (ID, Comment, BodyText, HasAlign, HasBlank) VALUES (54, 'DC_Language1', '$V$', 0, 0)
INSERT INTO PrintContent (ID, Comment, BodyText, HasAlign, HasBlank) VALUES (55, 'DC_Language2', ' $V$', 0, 0)
INSERT INTO PrintContent (ID, Comment, BodyText, HasAlign, HasBlank) VALUES (56, 'S_Language1', '$V$', 0, 0)
INSERT INTO PrintContent (ID, Comment, BodyText, HasAlign, HasBlank) VALUES (57, 'S_Language2', ' $V$', 0, 0)
GO

-- Log types (Common.SaveLogicText writes to LogDetails when IsUse): 1 errors, 2 cash drawer, 3 messages (TCP),
-- 6 loader updates, 7 web orders, 10 print jobs. A new shop logs its errors and failed updates.
INSERT INTO LogType (ID, IsUse) VALUES (1, 1)
INSERT INTO LogType (ID, IsUse) VALUES (2, 0)
INSERT INTO LogType (ID, IsUse) VALUES (3, 0)
INSERT INTO LogType (ID, IsUse) VALUES (6, 1)
INSERT INTO LogType (ID, IsUse) VALUES (7, 0)
INSERT INTO LogType (ID, IsUse) VALUES (10, 0)
GO

-- Order types (OrdersBean.OrderType).
INSERT INTO OrderType (ID, TypeName, IsAutoPrint, AutoDelayTime) VALUES (1, 'Take Away', 0, 0)
INSERT INTO OrderType (ID, TypeName, IsAutoPrint, AutoDelayTime) VALUES (2, 'Delivery', 0, 0)
INSERT INTO OrderType (ID, TypeName, IsAutoPrint, AutoDelayTime) VALUES (3, 'Collection', 0, 0)
INSERT INTO OrderType (ID, TypeName, IsAutoPrint, AutoDelayTime) VALUES (4, 'Quick Food', 0, 0)
INSERT INTO OrderType (ID, TypeName, IsAutoPrint, AutoDelayTime) VALUES (5, 'Eat In', 0, 0)
GO

-- Comment actions: the five buttons of the dish comment form (CommentForm.InitCommandAction).
INSERT INTO CommentAction (NameLanguage1, NameLanguage2, PriceChange) VALUES ('No', N'不要', 0)
INSERT INTO CommentAction (NameLanguage1, NameLanguage2, PriceChange) VALUES ('Extra', N'加多', 0)
INSERT INTO CommentAction (NameLanguage1, NameLanguage2, PriceChange) VALUES ('Less', N'少', 0)
INSERT INTO CommentAction (NameLanguage1, NameLanguage2, PriceChange) VALUES ('Add', N'加', 0)
INSERT INTO CommentAction (NameLanguage1, NameLanguage2, PriceChange) VALUES ('On Side', N'分开放', 0)

-- The receipt printer (logic printer 1, also the shift report printer) and what it prints for each order type:
-- one copy (PT_OT_Contribute) with every receipt text (PT_OT_PrintContent) in Arial 12. The POS maps it to a Windows printer.
INSERT INTO PT_LogicPrinter (LogicPrinterName, DefaultShiftPrinter) VALUES ('Receipt', 1)
INSERT INTO PT_OT_Contribute (OrderTypeID, PT_LogicPrinterID, Copy, CustomerSimpleReceiptCopy, Gap1, Gap2, IsTwoLineMode, IsOrderTypeImage)
    SELECT ID, 1, 1, 0, 0, 0, 0, 0 FROM OrderType
INSERT INTO Fonts (ID, FontFamily, FontSize, FontStyle, FontColor) VALUES (1, 'Arial', 12, 'normal', '#000000')
INSERT INTO PT_OT_PrintContent (OrderTypeID, PT_LogicPrinterID, PrintContentID, FontsID)
    SELECT OrderType.ID, 1, PrintContent.ID, 1 FROM OrderType CROSS JOIN PrintContent
GO

-- Pay types (OrderTransaction.PaidType).
INSERT INTO TransionName (ID, Name) VALUES (1, 'Cash')
INSERT INTO TransionName (ID, Name) VALUES (2, 'Just Eat')
INSERT INTO TransionName (ID, Name) VALUES (3, 'Voucher')
INSERT INTO TransionName (ID, Name) VALUES (4, 'Credit')
INSERT INTO TransionName (ID, Name) VALUES (5, 'Credit Card')
INSERT INTO TransionName (ID, Name) VALUES (7, 'Recharge Card')
GO

-- One role with every access right the program checks, and its staff login admin / 1234.
INSERT INTO Role (Name) VALUES ('Administrator')
INSERT INTO RoleAccessControl (RoleID, AccessControlID) VALUES (1, 1)
INSERT INTO RoleAccessControl (RoleID, AccessControlID) VALUES (1, 2)
INSERT INTO RoleAccessControl (RoleID, AccessControlID) VALUES (1, 3)
INSERT INTO RoleAccessControl (RoleID, AccessControlID) VALUES (1, 4)
INSERT INTO RoleAccessControl (RoleID, AccessControlID) VALUES (1, 5)
INSERT INTO RoleAccessControl (RoleID, AccessControlID) VALUES (1, 6)
INSERT INTO RoleAccessControl (RoleID, AccessControlID) VALUES (1, 7)
INSERT INTO RoleAccessControl (RoleID, AccessControlID) VALUES (1, 8)
INSERT INTO RoleAccessControl (RoleID, AccessControlID) VALUES (1, 9)
INSERT INTO RoleAccessControl (RoleID, AccessControlID) VALUES (1, 10)
INSERT INTO RoleAccessControl (RoleID, AccessControlID) VALUES (1, 11)
INSERT INTO RoleAccessControl (RoleID, AccessControlID) VALUES (1, 12)
INSERT INTO RoleAccessControl (RoleID, AccessControlID) VALUES (1, 13)
INSERT INTO RoleAccessControl (RoleID, AccessControlID) VALUES (1, 14)
INSERT INTO Staff (Name, Password, TrueName, StaffNo, RoleID, IsDeleted, IsUsepwd) VALUES ('admin', '1234', 'Admin', '1', 1, 0, 1)
GO

-- The first POS. At login LoginDao.CheckEposId finds the POS by its MAC or serial number and adds it when unknown.
INSERT INTO Pos (PosName, IPInfor, CloseDisplay, IsWaiterPrinter) VALUES ('POS1', '127.0.0.1', 0, 0)
GO
