-- The shop's local database (SQL Server): the tables that the sales program writes and this
-- program syncs, the survey answers it downloads, and the stored procedures that
-- BL/CLS_Sync.cs and BL/CLS_Settings.cs call. Run it in an empty database with sqlcmd.
-- Each synced table holds its online table's columns, as text, plus two flags: synced (the
-- row reached the online table) and resync (the row changed and must be sent again).

CREATE TABLE productsGroup_TB (
    groupId NVARCHAR(50) NOT NULL PRIMARY KEY,
    groupName NVARCHAR(4000) NULL,
    addedGroupDateTime NVARCHAR(4000) NULL,
    addedGroupByUserId NVARCHAR(4000) NULL,
    deletedGroupDateTime NVARCHAR(4000) NULL,
    deletedGroupByUserId NVARCHAR(4000) NULL,
    groupImg NVARCHAR(4000) NULL,
    IsPacking NVARCHAR(4000) NULL,
    packingPrice NVARCHAR(4000) NULL,
    appearSequence NVARCHAR(4000) NULL,
    enableEcommerce NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetProductsGroup
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT groupId, groupName, addedGroupDateTime, addedGroupByUserId, deletedGroupDateTime, deletedGroupByUserId, groupImg, IsPacking, packingPrice, appearSequence, enableEcommerce
    FROM productsGroup_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStatePoductsGroup_TB
    @groupId NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE productsGroup_TB SET synced = @synced, resync = @resync WHERE groupId = @groupId;
END
GO

CREATE TABLE products_TB (
    productId NVARCHAR(50) NOT NULL PRIMARY KEY,
    productBarCode NVARCHAR(4000) NULL,
    productName NVARCHAR(4000) NULL,
    productNameEn NVARCHAR(4000) NULL,
    productGroupId NVARCHAR(4000) NULL,
    productPrice1 NVARCHAR(4000) NULL,
    productPrice2 NVARCHAR(4000) NULL,
    productPrice3 NVARCHAR(4000) NULL,
    productQun NVARCHAR(4000) NULL,
    productNote NVARCHAR(4000) NULL,
    addedProductDateTime NVARCHAR(4000) NULL,
    addedProductByUserId NVARCHAR(4000) NULL,
    deletedProductDateTime NVARCHAR(4000) NULL,
    deletedProductByUserId NVARCHAR(4000) NULL,
    productIsService NVARCHAR(4000) NULL,
    productIsRun NVARCHAR(4000) NULL,
    lastCost NVARCHAR(4000) NULL,
    manufacturingCost NVARCHAR(4000) NULL,
    alternativeBarcode NVARCHAR(4000) NULL,
    productDescription NVARCHAR(4000) NULL,
    productDescriptionEn NVARCHAR(4000) NULL,
    appearSequence NVARCHAR(4000) NULL,
    preparationPrinter NVARCHAR(4000) NULL,
    enableEcommerce NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetProducts
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT productId, productBarCode, productName, productNameEn, productGroupId, productPrice1, productPrice2, productPrice3, productQun, productNote, addedProductDateTime, addedProductByUserId, deletedProductDateTime, deletedProductByUserId, productIsService, productIsRun, lastCost, manufacturingCost, alternativeBarcode, productDescription, productDescriptionEn, appearSequence, preparationPrinter, enableEcommerce
    FROM products_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStatePoducts_TB
    @productId NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE products_TB SET synced = @synced, resync = @resync WHERE productId = @productId;
END
GO

CREATE TABLE accountantBoxes_TB (
    id NVARCHAR(50) NOT NULL PRIMARY KEY,
    accountantName NVARCHAR(4000) NULL,
    accountantBoxValue NVARCHAR(4000) NULL,
    accountantBoxOpenningValue NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetAccountantBoxes
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT id, accountantName, accountantBoxValue, accountantBoxOpenningValue
    FROM accountantBoxes_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateAccountantBoxes_TB
    @id NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE accountantBoxes_TB SET synced = @synced, resync = @resync WHERE id = @id;
END
GO

CREATE TABLE accountantBoxesTransfer_TB (
    AccountantBoxTransferId NVARCHAR(50) NOT NULL PRIMARY KEY,
    fromAccountantBoxId NVARCHAR(4000) NULL,
    toAccountantBoxId NVARCHAR(4000) NULL,
    accountantBoxTransferValue NVARCHAR(4000) NULL,
    accountantBoxTransferNote NVARCHAR(4000) NULL,
    createdAccountantBoxTransferDateTime NVARCHAR(4000) NULL,
    createdAccountantBoxTransferUserId NVARCHAR(4000) NULL,
    updatedAccountantBoxTransferDateTime NVARCHAR(4000) NULL,
    updatedAccountantBoxTransferByUserId NVARCHAR(4000) NULL,
    deletedAccountantBoxTransferDateTime NVARCHAR(4000) NULL,
    deletedAccountantBoxTransferByUserId NVARCHAR(4000) NULL,
    realCreatedAccountantBoxTransferDateTime NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetAccountantBoxesTransfer
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT AccountantBoxTransferId, fromAccountantBoxId, toAccountantBoxId, accountantBoxTransferValue, accountantBoxTransferNote, createdAccountantBoxTransferDateTime, createdAccountantBoxTransferUserId, updatedAccountantBoxTransferDateTime, updatedAccountantBoxTransferByUserId, deletedAccountantBoxTransferDateTime, deletedAccountantBoxTransferByUserId, realCreatedAccountantBoxTransferDateTime
    FROM accountantBoxesTransfer_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateAccountantBoxesTransfer_TB
    @AccountantBoxTransferId NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE accountantBoxesTransfer_TB SET synced = @synced, resync = @resync WHERE AccountantBoxTransferId = @AccountantBoxTransferId;
END
GO

CREATE TABLE BuyBill_TB (
    BuyBill_ID NVARCHAR(50) NOT NULL PRIMARY KEY,
    instrumentId NVARCHAR(4000) NULL,
    BuyBill_Note NVARCHAR(4000) NULL,
    BuyBillCustomerId NVARCHAR(4000) NULL,
    BuyBillPayStatus NVARCHAR(4000) NULL,
    BuyBillTotalDiscount NVARCHAR(4000) NULL,
    BuyBillTotalAmount NVARCHAR(4000) NULL,
    createdBuyBillDateTime NVARCHAR(4000) NULL,
    createdBuyBillByUserId NVARCHAR(4000) NULL,
    updatedBuyBillDateTime NVARCHAR(4000) NULL,
    updatedBuyBillByUserId NVARCHAR(4000) NULL,
    deletedBuyBillDateTime NVARCHAR(4000) NULL,
    deletedBuyBillByUserId NVARCHAR(4000) NULL,
    realCreatedBuyBillDateTime NVARCHAR(4000) NULL,
    accountantBuyBillBoxId NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetBuyBill
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT BuyBill_ID, instrumentId, BuyBill_Note, BuyBillCustomerId, BuyBillPayStatus, BuyBillTotalDiscount, BuyBillTotalAmount, createdBuyBillDateTime, createdBuyBillByUserId, updatedBuyBillDateTime, updatedBuyBillByUserId, deletedBuyBillDateTime, deletedBuyBillByUserId, realCreatedBuyBillDateTime, accountantBuyBillBoxId
    FROM BuyBill_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateBuyBill_TB
    @BuyBill_ID NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE BuyBill_TB SET synced = @synced, resync = @resync WHERE BuyBill_ID = @BuyBill_ID;
END
GO

CREATE TABLE BuyBillDetails_TB (
    BuyBillDetailsRowID NVARCHAR(50) NOT NULL PRIMARY KEY,
    BuyBillID NVARCHAR(4000) NULL,
    BuyBillDetailsProductID NVARCHAR(4000) NULL,
    BuyBillDetailsProductThatQuantity NVARCHAR(4000) NULL,
    BuyBillDetailsProductThatPrice NVARCHAR(4000) NULL,
    AddUpdateBuyBillDateTime NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetBuyBillDetails
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT BuyBillDetailsRowID, BuyBillID, BuyBillDetailsProductID, BuyBillDetailsProductThatQuantity, BuyBillDetailsProductThatPrice, AddUpdateBuyBillDateTime
    FROM BuyBillDetails_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateBuyBillDetails_TB
    @BuyBillDetailsRowID NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE BuyBillDetails_TB SET synced = @synced, resync = @resync WHERE BuyBillDetailsRowID = @BuyBillDetailsRowID;
END
GO

CREATE TABLE BuyBillLog_TB (
    logID NVARCHAR(50) NOT NULL PRIMARY KEY,
    BuyBill_ID NVARCHAR(4000) NULL,
    instrumentId NVARCHAR(4000) NULL,
    BuyBill_Note NVARCHAR(4000) NULL,
    BuyBillCustomerId NVARCHAR(4000) NULL,
    BuyBillPayStatus NVARCHAR(4000) NULL,
    BuyBillTotalDiscount NVARCHAR(4000) NULL,
    BuyBillTotalAmount NVARCHAR(4000) NULL,
    createdBuyBillDateTime NVARCHAR(4000) NULL,
    updatedBuyBillDateTime NVARCHAR(4000) NULL,
    updatedBuyBillByUserId NVARCHAR(4000) NULL,
    accountantBuyBillBoxId NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetBuyBillLog_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT logID, BuyBill_ID, instrumentId, BuyBill_Note, BuyBillCustomerId, BuyBillPayStatus, BuyBillTotalDiscount, BuyBillTotalAmount, createdBuyBillDateTime, updatedBuyBillDateTime, updatedBuyBillByUserId, accountantBuyBillBoxId
    FROM BuyBillLog_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateBuyBillLog_TB
    @logID NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE BuyBillLog_TB SET synced = @synced, resync = @resync WHERE logID = @logID;
END
GO

CREATE TABLE camManNot_TB (
    rowId NVARCHAR(50) NOT NULL PRIMARY KEY,
    billType NVARCHAR(4000) NULL,
    billId NVARCHAR(4000) NULL,
    createdDateTime NVARCHAR(4000) NULL,
    userId NVARCHAR(4000) NULL,
    isComplated NVARCHAR(4000) NULL,
    deletedDateTime NVARCHAR(4000) NULL,
    camManCost NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetCamManNot_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT rowId, billType, billId, createdDateTime, userId, isComplated, deletedDateTime, camManCost
    FROM camManNot_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateCamManNot_TB
    @rowId NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE camManNot_TB SET synced = @synced, resync = @resync WHERE rowId = @rowId;
END
GO

CREATE TABLE customers_TB (
    id NVARCHAR(50) NOT NULL PRIMARY KEY,
    customerName NVARCHAR(4000) NULL,
    secondCustomerName NVARCHAR(4000) NULL,
    customerPhone NVARCHAR(4000) NULL,
    secondcustomerPhone NVARCHAR(4000) NULL,
    customerAddress NVARCHAR(4000) NULL,
    customerNote NVARCHAR(4000) NULL,
    deletedDateTime NVARCHAR(4000) NULL,
    customerType NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetCustomers_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT id, customerName, secondCustomerName, customerPhone, secondcustomerPhone, customerAddress, customerNote, deletedDateTime, customerType
    FROM customers_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateCustomers_TB
    @id NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE customers_TB SET synced = @synced, resync = @resync WHERE id = @id;
END
GO

CREATE TABLE messagesSent_TB (
    id NVARCHAR(50) NOT NULL PRIMARY KEY,
    customerPhone NVARCHAR(4000) NULL,
    messageId NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetMessagesSent_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT id, customerPhone, messageId
    FROM messagesSent_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateMessagesSent_TB
    @id NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE messagesSent_TB SET synced = @synced, resync = @resync WHERE id = @id;
END
GO

CREATE TABLE messagesTemplates_TB (
    id NVARCHAR(50) NOT NULL PRIMARY KEY,
    templateName NVARCHAR(4000) NULL,
    addCustomerName NVARCHAR(4000) NULL,
    message NVARCHAR(4000) NULL,
    createdTemplateDateTime NVARCHAR(4000) NULL,
    createdTemplateUserId NVARCHAR(4000) NULL,
    updatedTemplateDateTime NVARCHAR(4000) NULL,
    updatedTemplateByUserId NVARCHAR(4000) NULL,
    deletedTemplateDateTime NVARCHAR(4000) NULL,
    deletedTemplateByUserId NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetMessagesTemplates_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT id, templateName, addCustomerName, message, createdTemplateDateTime, createdTemplateUserId, updatedTemplateDateTime, updatedTemplateByUserId, deletedTemplateDateTime, deletedTemplateByUserId
    FROM messagesTemplates_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateMessagesTemplates_TB
    @id NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE messagesTemplates_TB SET synced = @synced, resync = @resync WHERE id = @id;
END
GO

CREATE TABLE payVoucher_TB (
    payVoucherId NVARCHAR(50) NOT NULL PRIMARY KEY,
    customerId NVARCHAR(4000) NULL,
    billRelationType NVARCHAR(4000) NULL,
    billRelationId NVARCHAR(4000) NULL,
    payVoucherNote NVARCHAR(4000) NULL,
    payVoucherPrice NVARCHAR(4000) NULL,
    createdpayVoucherDateTime NVARCHAR(4000) NULL,
    createdpayVoucherByUserId NVARCHAR(4000) NULL,
    updatedpayVoucherDateTime NVARCHAR(4000) NULL,
    updatedpayVoucherByUserId NVARCHAR(4000) NULL,
    deletedpayVoucherDateTime NVARCHAR(4000) NULL,
    deletedpayVoucherByUserId NVARCHAR(4000) NULL,
    realCreatedPayVoucherDateTime NVARCHAR(4000) NULL,
    accountantPayVoucherBoxId NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetPayVoucher_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT payVoucherId, customerId, billRelationType, billRelationId, payVoucherNote, payVoucherPrice, createdpayVoucherDateTime, createdpayVoucherByUserId, updatedpayVoucherDateTime, updatedpayVoucherByUserId, deletedpayVoucherDateTime, deletedpayVoucherByUserId, realCreatedPayVoucherDateTime, accountantPayVoucherBoxId
    FROM payVoucher_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStatePayVoucher_TB
    @payVoucherId NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE payVoucher_TB SET synced = @synced, resync = @resync WHERE payVoucherId = @payVoucherId;
END
GO

CREATE TABLE payVoucherLog_TB (
    logId NVARCHAR(50) NOT NULL PRIMARY KEY,
    payVoucherId NVARCHAR(4000) NULL,
    customerId NVARCHAR(4000) NULL,
    billRelationType NVARCHAR(4000) NULL,
    billRelationId NVARCHAR(4000) NULL,
    payVoucherNote NVARCHAR(4000) NULL,
    payVoucherPrice NVARCHAR(4000) NULL,
    createdpayVoucherDateTime NVARCHAR(4000) NULL,
    updatedpayVoucherDateTime NVARCHAR(4000) NULL,
    updatedpayVoucherByUserId NVARCHAR(4000) NULL,
    accountantPayVoucherBoxId NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetPayVoucherLog_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT logId, payVoucherId, customerId, billRelationType, billRelationId, payVoucherNote, payVoucherPrice, createdpayVoucherDateTime, updatedpayVoucherDateTime, updatedpayVoucherByUserId, accountantPayVoucherBoxId
    FROM payVoucherLog_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStatepayVoucherLog_TB
    @logId NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE payVoucherLog_TB SET synced = @synced, resync = @resync WHERE logId = @logId;
END
GO

CREATE TABLE places_TB (
    placeId NVARCHAR(50) NOT NULL PRIMARY KEY,
    placeName NVARCHAR(4000) NULL,
    deletedDateTime NVARCHAR(4000) NULL,
    deletedByUserId NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetPlaces_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT placeId, placeName, deletedDateTime, deletedByUserId
    FROM places_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStatePlaces_TB
    @placeId NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE places_TB SET synced = @synced, resync = @resync WHERE placeId = @placeId;
END
GO

CREATE TABLE productsPacking_TB (
    id NVARCHAR(50) NOT NULL PRIMARY KEY,
    groupId NVARCHAR(4000) NULL,
    productId NVARCHAR(4000) NULL,
    quantity NVARCHAR(4000) NULL,
    deletedDateTime NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetProductsPacking_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT id, groupId, productId, quantity, deletedDateTime
    FROM productsPacking_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateProductsPacking_TB
    @id NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE productsPacking_TB SET synced = @synced, resync = @resync WHERE id = @id;
END
GO

CREATE TABLE productsRawMaterials_TB (
    id NVARCHAR(50) NOT NULL PRIMARY KEY,
    rawName NVARCHAR(4000) NULL,
    rawCartonPrice NVARCHAR(4000) NULL,
    rawSinglePrice NVARCHAR(4000) NULL,
    rawFactoryPrice NVARCHAR(4000) NULL,
    rawPriceType NVARCHAR(4000) NULL,
    deletedDateTime NVARCHAR(4000) NULL,
    deletedByUserId NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetProductsRawMaterials_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT id, rawName, rawCartonPrice, rawSinglePrice, rawFactoryPrice, rawPriceType, deletedDateTime, deletedByUserId
    FROM productsRawMaterials_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateProductsRawMaterials_TB
    @id NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE productsRawMaterials_TB SET synced = @synced, resync = @resync WHERE id = @id;
END
GO

CREATE TABLE productsRawMaterialsDetails_TB (
    id NVARCHAR(50) NOT NULL PRIMARY KEY,
    productId NVARCHAR(4000) NULL,
    rawMaterialId NVARCHAR(4000) NULL,
    rawMaterialCount NVARCHAR(4000) NULL,
    deletedDateTime NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetProductsRawMaterialsDetails_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT id, productId, rawMaterialId, rawMaterialCount, deletedDateTime
    FROM productsRawMaterialsDetails_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateProductsRawMaterialsDetails_TB
    @id NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE productsRawMaterialsDetails_TB SET synced = @synced, resync = @resync WHERE id = @id;
END
GO

CREATE TABLE receiptVoucher_TB (
    receiptVoucherId NVARCHAR(50) NOT NULL PRIMARY KEY,
    customerId NVARCHAR(4000) NULL,
    billRelationType NVARCHAR(4000) NULL,
    billRelationId NVARCHAR(4000) NULL,
    receiptVoucherNote NVARCHAR(4000) NULL,
    receiptVoucherPrice NVARCHAR(4000) NULL,
    createdReceiptVoucherDateTime NVARCHAR(4000) NULL,
    createdReceiptVoucherByUserId NVARCHAR(4000) NULL,
    updatedReceiptVoucherDateTime NVARCHAR(4000) NULL,
    updatedReceiptVoucherByUserId NVARCHAR(4000) NULL,
    deletedReceiptVoucherDateTime NVARCHAR(4000) NULL,
    deletedReceiptVoucherByUserId NVARCHAR(4000) NULL,
    realCreatedReceiptVoucherDateTime NVARCHAR(4000) NULL,
    accountantReceiptVoucherBoxId NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetReceiptVoucher_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT receiptVoucherId, customerId, billRelationType, billRelationId, receiptVoucherNote, receiptVoucherPrice, createdReceiptVoucherDateTime, createdReceiptVoucherByUserId, updatedReceiptVoucherDateTime, updatedReceiptVoucherByUserId, deletedReceiptVoucherDateTime, deletedReceiptVoucherByUserId, realCreatedReceiptVoucherDateTime, accountantReceiptVoucherBoxId
    FROM receiptVoucher_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateReceiptVoucher_TB
    @receiptVoucherId NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE receiptVoucher_TB SET synced = @synced, resync = @resync WHERE receiptVoucherId = @receiptVoucherId;
END
GO

CREATE TABLE receiptVoucherLog_TB (
    logID NVARCHAR(50) NOT NULL PRIMARY KEY,
    receiptVoucherId NVARCHAR(4000) NULL,
    customerId NVARCHAR(4000) NULL,
    billRelationType NVARCHAR(4000) NULL,
    billRelationId NVARCHAR(4000) NULL,
    receiptVoucherNote NVARCHAR(4000) NULL,
    receiptVoucherPrice NVARCHAR(4000) NULL,
    createdReceiptVoucherDateTime NVARCHAR(4000) NULL,
    updatedReceiptVoucherDateTime NVARCHAR(4000) NULL,
    updatedReceiptVoucherByUserId NVARCHAR(4000) NULL,
    accountantReceiptVoucherBoxId NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetReceiptVoucherLog_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT logID, receiptVoucherId, customerId, billRelationType, billRelationId, receiptVoucherNote, receiptVoucherPrice, createdReceiptVoucherDateTime, updatedReceiptVoucherDateTime, updatedReceiptVoucherByUserId, accountantReceiptVoucherBoxId
    FROM receiptVoucherLog_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateReceiptVoucherLog_TB
    @logID NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE receiptVoucherLog_TB SET synced = @synced, resync = @resync WHERE logID = @logID;
END
GO

CREATE TABLE Settings_TB (
    id NVARCHAR(50) NOT NULL PRIMARY KEY,
    buyBillDefaultBoxId NVARCHAR(4000) NULL,
    soldBillDefaultBoxId NVARCHAR(4000) NULL,
    POSBillDefaultBoxId NVARCHAR(4000) NULL,
    receiptVoucherDefaultBoxId NVARCHAR(4000) NULL,
    payVoucherDefaultBoxId NVARCHAR(4000) NULL,
    soldBillCameraDefaultBoxId NVARCHAR(4000) NULL,
    syncSshHost NVARCHAR(4000) NULL,
    syncSshUsername NVARCHAR(4000) NULL,
    syncSshPassword NVARCHAR(4000) NULL,
    syncSshPort NVARCHAR(4000) NULL,
    syncLocaldbHost NVARCHAR(4000) NULL,
    syncLocalPort NVARCHAR(4000) NULL,
    syncRemoteHost NVARCHAR(4000) NULL,
    syncRemotePort NVARCHAR(4000) NULL,
    syncDbUser NVARCHAR(4000) NULL,
    syncDbPassword NVARCHAR(4000) NULL,
    syncDbName NVARCHAR(4000) NULL,
    domain NVARCHAR(4000) NULL,
    whatsAppSesionName NVARCHAR(4000) NULL,
    WhatsAppMessageHeader NVARCHAR(4000) NULL,
    WhatsAppMessageFotter NVARCHAR(4000) NULL,
    WhatsAppSendBuyBill NVARCHAR(4000) NULL,
    WhatAppSendSaleBill NVARCHAR(4000) NULL,
    WhatsAppSentPosBill NVARCHAR(4000) NULL,
    WhatsAppSendPayVoucher NVARCHAR(4000) NULL,
    WhatsAppSendReceiptVoucher NVARCHAR(4000) NULL,
    WhatsAppSendCameralBill NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetSettings_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT id, buyBillDefaultBoxId, soldBillDefaultBoxId, POSBillDefaultBoxId, receiptVoucherDefaultBoxId, payVoucherDefaultBoxId, soldBillCameraDefaultBoxId, syncSshHost, syncSshUsername, syncSshPassword, syncSshPort, syncLocaldbHost, syncLocalPort, syncRemoteHost, syncRemotePort, syncDbUser, syncDbPassword, syncDbName, domain, whatsAppSesionName, WhatsAppMessageHeader, WhatsAppMessageFotter, WhatsAppSendBuyBill, WhatAppSendSaleBill, WhatsAppSentPosBill, WhatsAppSendPayVoucher, WhatsAppSendReceiptVoucher, WhatsAppSendCameralBill
    FROM Settings_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateSettings_TB
    @id NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE Settings_TB SET synced = @synced, resync = @resync WHERE id = @id;
END
GO

CREATE TABLE SoldBill_TB (
    SoldBill_ID NVARCHAR(50) NOT NULL PRIMARY KEY,
    SoldBill_Note NVARCHAR(4000) NULL,
    SoldBillCustomerId NVARCHAR(4000) NULL,
    SoldBillPayStatus NVARCHAR(4000) NULL,
    SoldBillTotalDiscount NVARCHAR(4000) NULL,
    SoldBillTotalAmount NVARCHAR(4000) NULL,
    createdSoldBillDateTime NVARCHAR(4000) NULL,
    createdSoldBillByUserId NVARCHAR(4000) NULL,
    updatedSoldBillDateTime NVARCHAR(4000) NULL,
    updatedSoldBillByUserId NVARCHAR(4000) NULL,
    deletedSoldBillDateTime NVARCHAR(4000) NULL,
    deletedSoldBillByUserId NVARCHAR(4000) NULL,
    realCreatedSoldBillDateTime NVARCHAR(4000) NULL,
    accountantSoldBillBoxId NVARCHAR(4000) NULL,
    SoldBill_Type NVARCHAR(4000) NULL,
    SoldBillCustomerName NVARCHAR(4000) NULL,
    SoldBillCustomerPhone NVARCHAR(4000) NULL,
    ResHallBillTableID NVARCHAR(4000) NULL,
    ResBillAmountGetDateTime NVARCHAR(4000) NULL,
    ResBillAmountGetByUserId NVARCHAR(4000) NULL,
    ResDeliveryManId NVARCHAR(4000) NULL,
    DailyCounter NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetSoldBill_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT SoldBill_ID, SoldBill_Note, SoldBillCustomerId, SoldBillPayStatus, SoldBillTotalDiscount, SoldBillTotalAmount, createdSoldBillDateTime, createdSoldBillByUserId, updatedSoldBillDateTime, updatedSoldBillByUserId, deletedSoldBillDateTime, deletedSoldBillByUserId, realCreatedSoldBillDateTime, accountantSoldBillBoxId, SoldBill_Type, SoldBillCustomerName, SoldBillCustomerPhone, ResHallBillTableID, ResBillAmountGetDateTime, ResBillAmountGetByUserId, ResDeliveryManId, DailyCounter
    FROM SoldBill_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateSoldBill_TB
    @SoldBill_ID NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE SoldBill_TB SET synced = @synced, resync = @resync WHERE SoldBill_ID = @SoldBill_ID;
END
GO

CREATE TABLE SoldBillCamera_TB (
    SoldBillCamera_ID NVARCHAR(50) NOT NULL PRIMARY KEY,
    SoldBillCamera_Note NVARCHAR(4000) NULL,
    SoldBillCameraCustomerId NVARCHAR(4000) NULL,
    SoldBillCameraPayStatus NVARCHAR(4000) NULL,
    SoldBillCameraTotalDiscount NVARCHAR(4000) NULL,
    SoldBillCameraTotalAmount NVARCHAR(4000) NULL,
    createdSoldBillCameraDateTime NVARCHAR(4000) NULL,
    createdSoldBillCameraByUserId NVARCHAR(4000) NULL,
    updatedSoldBillCameraDateTime NVARCHAR(4000) NULL,
    updatedSoldBillCameraByUserId NVARCHAR(4000) NULL,
    deletedSoldBillCameraDateTime NVARCHAR(4000) NULL,
    deletedSoldBillCameraByUserId NVARCHAR(4000) NULL,
    emptyingRamBy NVARCHAR(4000) NULL,
    emptyingRamByDateTime NVARCHAR(4000) NULL,
    deliveryPhotosBy NVARCHAR(4000) NULL,
    deliveryPhotosDateTime NVARCHAR(4000) NULL,
    deliveryVideoBy NVARCHAR(4000) NULL,
    deliveryVideoDateTime NVARCHAR(4000) NULL,
    editPhotosBy NVARCHAR(4000) NULL,
    editPhotosDateTime NVARCHAR(4000) NULL,
    editVideoBy NVARCHAR(4000) NULL,
    editVideoDateTime NVARCHAR(4000) NULL,
    completedPrintingBy NVARCHAR(4000) NULL,
    completedPrintingDateTime NVARCHAR(4000) NULL,
    creatAlbumBy NVARCHAR(4000) NULL,
    creatAlbumByDateTime NVARCHAR(4000) NULL,
    deliveryPrintedPhotosBy NVARCHAR(4000) NULL,
    deliveryPrintedPhotosDateTime NVARCHAR(4000) NULL,
    transportCost NVARCHAR(4000) NULL,
    realCreatedSoldBillCameraDateTime NVARCHAR(4000) NULL,
    accountantSoldBillCameraBoxId NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetSoldBillCamera_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT SoldBillCamera_ID, SoldBillCamera_Note, SoldBillCameraCustomerId, SoldBillCameraPayStatus, SoldBillCameraTotalDiscount, SoldBillCameraTotalAmount, createdSoldBillCameraDateTime, createdSoldBillCameraByUserId, updatedSoldBillCameraDateTime, updatedSoldBillCameraByUserId, deletedSoldBillCameraDateTime, deletedSoldBillCameraByUserId, emptyingRamBy, emptyingRamByDateTime, deliveryPhotosBy, deliveryPhotosDateTime, deliveryVideoBy, deliveryVideoDateTime, editPhotosBy, editPhotosDateTime, editVideoBy, editVideoDateTime, completedPrintingBy, completedPrintingDateTime, creatAlbumBy, creatAlbumByDateTime, deliveryPrintedPhotosBy, deliveryPrintedPhotosDateTime, transportCost, realCreatedSoldBillCameraDateTime, accountantSoldBillCameraBoxId
    FROM SoldBillCamera_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateSoldBillCamera_TB
    @SoldBillCamera_ID NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE SoldBillCamera_TB SET synced = @synced, resync = @resync WHERE SoldBillCamera_ID = @SoldBillCamera_ID;
END
GO

CREATE TABLE SoldBillCameraDetails_TB (
    SoldBillCameraDetailsRowID NVARCHAR(50) NOT NULL PRIMARY KEY,
    SoldBillCameraID NVARCHAR(4000) NULL,
    SoldBillCameraDetailsPackingId NVARCHAR(4000) NULL,
    SoldBillCameraDetailsPackingThatPrice NVARCHAR(4000) NULL,
    SoldBillCameraPlaceId NVARCHAR(4000) NULL,
    SoldBillCameraDateTimeWork NVARCHAR(4000) NULL,
    SoldBillCameraDetailsDateTime NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetSoldBillCameraDetails_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT SoldBillCameraDetailsRowID, SoldBillCameraID, SoldBillCameraDetailsPackingId, SoldBillCameraDetailsPackingThatPrice, SoldBillCameraPlaceId, SoldBillCameraDateTimeWork, SoldBillCameraDetailsDateTime
    FROM SoldBillCameraDetails_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateSoldBillCameraDetails_TB
    @SoldBillCameraDetailsRowID NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE SoldBillCameraDetails_TB SET synced = @synced, resync = @resync WHERE SoldBillCameraDetailsRowID = @SoldBillCameraDetailsRowID;
END
GO

CREATE TABLE SoldBillCameraDetailsProducts_TB (
    SoldBillCameraDetailsProductsRowID NVARCHAR(50) NOT NULL PRIMARY KEY,
    SoldBillCameraID NVARCHAR(4000) NULL,
    SoldBillCameraDetailsProductsPackingId NVARCHAR(4000) NULL,
    SoldBillCameraDetailsProductsProductId NVARCHAR(4000) NULL,
    SoldBillCameraDetailsProductsQuantity NVARCHAR(4000) NULL,
    SoldBillCameraDetailsProductsDateTime NVARCHAR(4000) NULL,
    SoldBillCameraDetailsProductsManufacturingCost NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetSoldBillCameraDetailsProducts_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT SoldBillCameraDetailsProductsRowID, SoldBillCameraID, SoldBillCameraDetailsProductsPackingId, SoldBillCameraDetailsProductsProductId, SoldBillCameraDetailsProductsQuantity, SoldBillCameraDetailsProductsDateTime, SoldBillCameraDetailsProductsManufacturingCost
    FROM SoldBillCameraDetailsProducts_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateSoldBillCameraDetailsProducts_TB
    @SoldBillCameraDetailsProductsRowID NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE SoldBillCameraDetailsProducts_TB SET synced = @synced, resync = @resync WHERE SoldBillCameraDetailsProductsRowID = @SoldBillCameraDetailsProductsRowID;
END
GO

CREATE TABLE SoldBillCameraLog_TB (
    logID NVARCHAR(50) NOT NULL PRIMARY KEY,
    SoldBillCamera_ID NVARCHAR(4000) NULL,
    SoldBillCamera_Note NVARCHAR(4000) NULL,
    SoldBillCameraCustomerId NVARCHAR(4000) NULL,
    SoldBillCameraPayStatus NVARCHAR(4000) NULL,
    SoldBillCameraTotalDiscount NVARCHAR(4000) NULL,
    SoldBillCameraTotalAmount NVARCHAR(4000) NULL,
    createdSoldBillCameraDateTime NVARCHAR(4000) NULL,
    updatedSoldBillCameraDateTime NVARCHAR(4000) NULL,
    updatedSoldBillCameraByUserId NVARCHAR(4000) NULL,
    transportCost NVARCHAR(4000) NULL,
    accountantSoldBillCameraBoxId NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetSoldBillCameraLog_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT logID, SoldBillCamera_ID, SoldBillCamera_Note, SoldBillCameraCustomerId, SoldBillCameraPayStatus, SoldBillCameraTotalDiscount, SoldBillCameraTotalAmount, createdSoldBillCameraDateTime, updatedSoldBillCameraDateTime, updatedSoldBillCameraByUserId, transportCost, accountantSoldBillCameraBoxId
    FROM SoldBillCameraLog_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateSoldBillCameraLog_TB
    @logID NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE SoldBillCameraLog_TB SET synced = @synced, resync = @resync WHERE logID = @logID;
END
GO

CREATE TABLE SoldBillDetails_TB (
    SoldBillDetailsRowID NVARCHAR(50) NOT NULL PRIMARY KEY,
    SoldBillID NVARCHAR(4000) NULL,
    SoldBillDetailsProductID NVARCHAR(4000) NULL,
    SoldBillDetailsProductThatQuantity NVARCHAR(4000) NULL,
    SoldBillDetailsProductThatPrice NVARCHAR(4000) NULL,
    SoldBillDetailsDateTime NVARCHAR(4000) NULL,
    SoldBillDetailsProductsCost NVARCHAR(4000) NULL,
    SoldBillNoteId NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetSoldBillDetails_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT SoldBillDetailsRowID, SoldBillID, SoldBillDetailsProductID, SoldBillDetailsProductThatQuantity, SoldBillDetailsProductThatPrice, SoldBillDetailsDateTime, SoldBillDetailsProductsCost, SoldBillNoteId
    FROM SoldBillDetails_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateSoldBillDetails_TB
    @SoldBillDetailsRowID NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE SoldBillDetails_TB SET synced = @synced, resync = @resync WHERE SoldBillDetailsRowID = @SoldBillDetailsRowID;
END
GO

CREATE TABLE SoldBillLog_TB (
    logID NVARCHAR(50) NOT NULL PRIMARY KEY,
    SoldBill_ID NVARCHAR(4000) NULL,
    SoldBill_Note NVARCHAR(4000) NULL,
    SoldBillCustomerId NVARCHAR(4000) NULL,
    SoldBillPayStatus NVARCHAR(4000) NULL,
    SoldBillTotalDiscount NVARCHAR(4000) NULL,
    SoldBillTotalAmount NVARCHAR(4000) NULL,
    createdSoldBillDateTime NVARCHAR(4000) NULL,
    updatedSoldBillDateTime NVARCHAR(4000) NULL,
    updatedSoldBillByUserId NVARCHAR(4000) NULL,
    accountantSoldBillBoxId NVARCHAR(4000) NULL,
    SoldBillCustomerName NVARCHAR(4000) NULL,
    SoldBillCustomerPhone NVARCHAR(4000) NULL,
    ResHallBillTableID NVARCHAR(4000) NULL,
    ResBillAmountGetDateTime NVARCHAR(4000) NULL,
    ResBillAmountGetByUserId NVARCHAR(4000) NULL,
    ResDeliveryManId NVARCHAR(4000) NULL,
    DailyCounter NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetSoldBillLog_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT logID, SoldBill_ID, SoldBill_Note, SoldBillCustomerId, SoldBillPayStatus, SoldBillTotalDiscount, SoldBillTotalAmount, createdSoldBillDateTime, updatedSoldBillDateTime, updatedSoldBillByUserId, accountantSoldBillBoxId, SoldBillCustomerName, SoldBillCustomerPhone, ResHallBillTableID, ResBillAmountGetDateTime, ResBillAmountGetByUserId, ResDeliveryManId, DailyCounter
    FROM SoldBillLog_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateSoldBillLog_TB
    @logID NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE SoldBillLog_TB SET synced = @synced, resync = @resync WHERE logID = @logID;
END
GO

CREATE TABLE userLoginData_TB (
    userId NVARCHAR(50) NOT NULL PRIMARY KEY,
    userFullName NVARCHAR(4000) NULL,
    userLogInName NVARCHAR(4000) NULL,
    userLogInPass NVARCHAR(4000) NULL,
    userPermissionGroup NVARCHAR(4000) NULL,
    camMan NVARCHAR(4000) NULL,
    salary NVARCHAR(4000) NULL,
    isActive NVARCHAR(4000) NULL,
    captainMan NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetUserLoginData_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT userId, userFullName, userLogInName, userLogInPass, userPermissionGroup, camMan, salary, isActive, captainMan
    FROM userLoginData_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateUserLoginData_TB
    @userId NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE userLoginData_TB SET synced = @synced, resync = @resync WHERE userId = @userId;
END
GO

CREATE TABLE userPayRoll_TB (
    id NVARCHAR(50) NOT NULL PRIMARY KEY,
    userId NVARCHAR(4000) NULL,
    salaryAmount NVARCHAR(4000) NULL,
    oldMustPay NVARCHAR(4000) NULL,
    activitiesDebtAmount NVARCHAR(4000) NULL,
    activitiesAddAmount NVARCHAR(4000) NULL,
    activitiesMinAmount NVARCHAR(4000) NULL,
    camManAmount NVARCHAR(4000) NULL,
    thisMonthAmount NVARCHAR(4000) NULL,
    finalPayRollAmount NVARCHAR(4000) NULL,
    createdpayRollDateTime NVARCHAR(4000) NULL,
    createdpayyRollByUserId NVARCHAR(4000) NULL,
    updatedpayyRollDateTime NVARCHAR(4000) NULL,
    updatedpayyRollByUserId NVARCHAR(4000) NULL,
    deletedpayyRollDateTime NVARCHAR(4000) NULL,
    deletedpayyRollByUserId NVARCHAR(4000) NULL,
    realCreatedpayyRollDateTime NVARCHAR(4000) NULL,
    accountantpayyRollBoxId NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetUserPayRoll_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT id, userId, salaryAmount, oldMustPay, activitiesDebtAmount, activitiesAddAmount, activitiesMinAmount, camManAmount, thisMonthAmount, finalPayRollAmount, createdpayRollDateTime, createdpayyRollByUserId, updatedpayyRollDateTime, updatedpayyRollByUserId, deletedpayyRollDateTime, deletedpayyRollByUserId, realCreatedpayyRollDateTime, accountantpayyRollBoxId
    FROM userPayRoll_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateUserPayRoll_TB
    @id NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE userPayRoll_TB SET synced = @synced, resync = @resync WHERE id = @id;
END
GO

CREATE TABLE userPayRollActivities_TB (
    id NVARCHAR(50) NOT NULL PRIMARY KEY,
    userId NVARCHAR(4000) NULL,
    amount NVARCHAR(4000) NULL,
    activityType NVARCHAR(4000) NULL,
    note NVARCHAR(4000) NULL,
    createdpayRollActivityDateTime NVARCHAR(4000) NULL,
    createdpayyRollActivityByUserId NVARCHAR(4000) NULL,
    updatedpayyRollActivityDateTime NVARCHAR(4000) NULL,
    updatedpayyRollActivityByUserId NVARCHAR(4000) NULL,
    deletedpayyRollActivityDateTime NVARCHAR(4000) NULL,
    deletedpayyRollActivityByUserId NVARCHAR(4000) NULL,
    realCreatedpayyRollActivityDateTime NVARCHAR(4000) NULL,
    accountantpayyRollActivityBoxId NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetUserPayRollActivities_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT id, userId, amount, activityType, note, createdpayRollActivityDateTime, createdpayyRollActivityByUserId, updatedpayyRollActivityDateTime, updatedpayyRollActivityByUserId, deletedpayyRollActivityDateTime, deletedpayyRollActivityByUserId, realCreatedpayyRollActivityDateTime, accountantpayyRollActivityBoxId
    FROM userPayRollActivities_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateUserPayRollActivities_TB
    @id NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE userPayRollActivities_TB SET synced = @synced, resync = @resync WHERE id = @id;
END
GO

CREATE TABLE delivaryMan_TB (
    id NVARCHAR(50) NOT NULL PRIMARY KEY,
    delivaryName NVARCHAR(4000) NULL,
    delivaryCostPercentage NVARCHAR(4000) NULL,
    delivaryCostValue NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetDelivaryMan_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT id, delivaryName, delivaryCostPercentage, delivaryCostValue
    FROM delivaryMan_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateDelivaryMan_TB
    @id NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE delivaryMan_TB SET synced = @synced, resync = @resync WHERE id = @id;
END
GO

CREATE TABLE productsNotes_TB (
    id NVARCHAR(50) NOT NULL PRIMARY KEY,
    note NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetProductsNotes_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT id, note
    FROM productsNotes_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateProductsNotes_TB
    @id NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE productsNotes_TB SET synced = @synced, resync = @resync WHERE id = @id;
END
GO

CREATE TABLE tables_TB (
    tableId NVARCHAR(50) NOT NULL PRIMARY KEY,
    tableName NVARCHAR(4000) NULL,
    tablePlace NVARCHAR(4000) NULL,
    tableStatus NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetTables_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT tableId, tableName, tablePlace, tableStatus
    FROM tables_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateTables_TB
    @tableId NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE tables_TB SET synced = @synced, resync = @resync WHERE tableId = @tableId;
END
GO

CREATE TABLE opinionQuestions_TB (
    id NVARCHAR(50) NOT NULL PRIMARY KEY,
    question NVARCHAR(4000) NULL,
    question_type NVARCHAR(4000) NULL,
    answer1 NVARCHAR(4000) NULL,
    answer2 NVARCHAR(4000) NULL,
    answer3 NVARCHAR(4000) NULL,
    answer4 NVARCHAR(4000) NULL,
    addedQuestionDateTime NVARCHAR(4000) NULL,
    addedQuestionByUserId NVARCHAR(4000) NULL,
    deletedQuestionDateTime NVARCHAR(4000) NULL,
    deletedQuestionByUserId NVARCHAR(4000) NULL,
    appearSequence NVARCHAR(4000) NULL,
    enableOnline NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetOpinionQuestions_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT id, question, question_type, answer1, answer2, answer3, answer4, addedQuestionDateTime, addedQuestionByUserId, deletedQuestionDateTime, deletedQuestionByUserId, appearSequence, enableOnline
    FROM opinionQuestions_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateOpinionQuestions_TB
    @id NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE opinionQuestions_TB SET synced = @synced, resync = @resync WHERE id = @id;
END
GO

CREATE TABLE SoldBillDelivaryDetails_TB (
    id NVARCHAR(50) NOT NULL PRIMARY KEY,
    SoldBill_ID NVARCHAR(4000) NULL,
    delivaryAddress NVARCHAR(4000) NULL,
    delivaryNote NVARCHAR(4000) NULL,
    delivaryManId NVARCHAR(4000) NULL,
    SoldBillDetailsDateTime NVARCHAR(4000) NULL,
    synced BIT NOT NULL DEFAULT 0,
    resync BIT NOT NULL DEFAULT 0
);
GO
CREATE PROCEDURE SP_SyncGetSoldBillDelivaryDetails_TB
    @synced BIT,
    @resync BIT
AS
BEGIN
    SELECT id, SoldBill_ID, delivaryAddress, delivaryNote, delivaryManId, SoldBillDetailsDateTime
    FROM SoldBillDelivaryDetails_TB WHERE synced = @synced AND resync = @resync;
END
GO
CREATE PROCEDURE SP_SyncUpdateStateSoldBillDelivaryDetails_TB
    @id NVARCHAR(50),
    @synced BIT,
    @resync BIT
AS
BEGIN
    UPDATE SoldBillDelivaryDetails_TB SET synced = @synced, resync = @resync WHERE id = @id;
END
GO

CREATE PROCEDURE SP_SyncReSyncAllTabels
AS
BEGIN
    UPDATE productsGroup_TB SET synced = 0, resync = 0;
    UPDATE products_TB SET synced = 0, resync = 0;
    UPDATE accountantBoxes_TB SET synced = 0, resync = 0;
    UPDATE accountantBoxesTransfer_TB SET synced = 0, resync = 0;
    UPDATE BuyBill_TB SET synced = 0, resync = 0;
    UPDATE BuyBillDetails_TB SET synced = 0, resync = 0;
    UPDATE BuyBillLog_TB SET synced = 0, resync = 0;
    UPDATE camManNot_TB SET synced = 0, resync = 0;
    UPDATE customers_TB SET synced = 0, resync = 0;
    UPDATE messagesSent_TB SET synced = 0, resync = 0;
    UPDATE messagesTemplates_TB SET synced = 0, resync = 0;
    UPDATE payVoucher_TB SET synced = 0, resync = 0;
    UPDATE payVoucherLog_TB SET synced = 0, resync = 0;
    UPDATE places_TB SET synced = 0, resync = 0;
    UPDATE productsPacking_TB SET synced = 0, resync = 0;
    UPDATE productsRawMaterials_TB SET synced = 0, resync = 0;
    UPDATE productsRawMaterialsDetails_TB SET synced = 0, resync = 0;
    UPDATE receiptVoucher_TB SET synced = 0, resync = 0;
    UPDATE receiptVoucherLog_TB SET synced = 0, resync = 0;
    UPDATE Settings_TB SET synced = 0, resync = 0;
    UPDATE SoldBill_TB SET synced = 0, resync = 0;
    UPDATE SoldBillCamera_TB SET synced = 0, resync = 0;
    UPDATE SoldBillCameraDetails_TB SET synced = 0, resync = 0;
    UPDATE SoldBillCameraDetailsProducts_TB SET synced = 0, resync = 0;
    UPDATE SoldBillCameraLog_TB SET synced = 0, resync = 0;
    UPDATE SoldBillDetails_TB SET synced = 0, resync = 0;
    UPDATE SoldBillLog_TB SET synced = 0, resync = 0;
    UPDATE userLoginData_TB SET synced = 0, resync = 0;
    UPDATE userPayRoll_TB SET synced = 0, resync = 0;
    UPDATE userPayRollActivities_TB SET synced = 0, resync = 0;
    UPDATE delivaryMan_TB SET synced = 0, resync = 0;
    UPDATE productsNotes_TB SET synced = 0, resync = 0;
    UPDATE tables_TB SET synced = 0, resync = 0;
    UPDATE opinionQuestions_TB SET synced = 0, resync = 0;
    UPDATE SoldBillDelivaryDetails_TB SET synced = 0, resync = 0;
END
GO

-- Survey answers downloaded from the online opinionAnswers_TB.
CREATE TABLE opinionAnswers_TB (
    online_id NVARCHAR(50) NULL,
    source_url NVARCHAR(2048) NULL,
    question_id NVARCHAR(50) NULL,
    selected_answer NVARCHAR(250) NULL
);
GO
CREATE PROCEDURE SP_SyncDownloadOpinionAnswers
    @online_id NVARCHAR(50),
    @source_url NVARCHAR(2048),
    @question_id NVARCHAR(50),
    @selected_answer NVARCHAR(250)
AS
BEGIN
    INSERT INTO opinionAnswers_TB (online_id, source_url, question_id, selected_answer)
    VALUES (@online_id, @source_url, @question_id, @selected_answer);
END
GO

-- The twelve sync settings that Form1 shows, read and written by BL/CLS_Settings.cs.
CREATE PROCEDURE SP_GetSyncSettings
AS
BEGIN
    SELECT syncSshHost, syncSshUsername, syncSshPassword, syncSshPort, syncLocaldbHost, syncLocalPort, syncRemoteHost, syncRemotePort, syncDbUser, syncDbPassword, syncDbName, domain
    FROM Settings_TB WHERE id = '1';
END
GO
CREATE PROCEDURE SP_UpdateSyncSettings
    @syncSshHost NVARCHAR(250),
    @syncSshUsername NVARCHAR(250),
    @syncSshPassword NVARCHAR(250),
    @syncSshPort NVARCHAR(250),
    @syncLocaldbHost NVARCHAR(250),
    @syncLocalPort NVARCHAR(250),
    @syncRemoteHost NVARCHAR(250),
    @syncRemotePort NVARCHAR(250),
    @syncDbUser NVARCHAR(250),
    @syncDbPassword NVARCHAR(250),
    @syncDbName NVARCHAR(250),
    @domain NVARCHAR(250)
AS
BEGIN
    UPDATE Settings_TB SET
        syncSshHost = @syncSshHost,
        syncSshUsername = @syncSshUsername,
        syncSshPassword = @syncSshPassword,
        syncSshPort = @syncSshPort,
        syncLocaldbHost = @syncLocaldbHost,
        syncLocalPort = @syncLocalPort,
        syncRemoteHost = @syncRemoteHost,
        syncRemotePort = @syncRemotePort,
        syncDbUser = @syncDbUser,
        syncDbPassword = @syncDbPassword,
        syncDbName = @syncDbName,
        domain = @domain
    WHERE id = '1';
END
GO

-- The settings row, with the sync defaults that Form1's designer shows.
INSERT INTO Settings_TB (id, syncSshHost, syncSshUsername, syncSshPassword, syncSshPort, syncLocaldbHost, syncLocalPort, syncRemoteHost, syncRemotePort, syncDbUser, syncDbPassword, syncDbName, domain)
VALUES ('1', 'ssh.sync-host.example', 'syncuser01', 'YOUR_SSH_PASSWORD', '7822', '127.0.0.1', '3307', '', '', '', '', '', '');
GO
