-- The online MySQL/MariaDB database that the sync program writes through its SSH tunnel: one
-- table for each Online* method of Form1, with the columns of its INSERT, keyed as its UPDATE
-- finds a row (or by the first column). Every value arrives as text, "" for an empty cell.

CREATE TABLE products_TB (
    productId VARCHAR(50) NOT NULL,
    productBarCode TEXT NULL,
    productName TEXT NULL,
    productNameEn TEXT NULL,
    productGroupId TEXT NULL,
    productPrice1 TEXT NULL,
    productPrice2 TEXT NULL,
    productPrice3 TEXT NULL,
    productQun TEXT NULL,
    productNote TEXT NULL,
    addedProductDateTime TEXT NULL,
    addedProductByUserId TEXT NULL,
    deletedProductDateTime TEXT NULL,
    deletedProductByUserId TEXT NULL,
    productIsService TEXT NULL,
    productIsRun TEXT NULL,
    lastCost TEXT NULL,
    manufacturingCost TEXT NULL,
    alternativeBarcode TEXT NULL,
    productDescription TEXT NULL,
    productDescriptionEn TEXT NULL,
    appearSequence TEXT NULL,
    preparationPrinter TEXT NULL,
    enableEcommerce TEXT NULL,
    PRIMARY KEY (productId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE SoldBillLog_TB (
    logID VARCHAR(50) NOT NULL,
    SoldBill_ID TEXT NULL,
    SoldBill_Note TEXT NULL,
    SoldBillCustomerId TEXT NULL,
    SoldBillPayStatus TEXT NULL,
    SoldBillTotalDiscount TEXT NULL,
    SoldBillTotalAmount TEXT NULL,
    createdSoldBillDateTime TEXT NULL,
    updatedSoldBillDateTime TEXT NULL,
    updatedSoldBillByUserId TEXT NULL,
    accountantSoldBillBoxId TEXT NULL,
    SoldBillCustomerName TEXT NULL,
    SoldBillCustomerPhone TEXT NULL,
    ResHallBillTableID TEXT NULL,
    ResBillAmountGetDateTime TEXT NULL,
    ResBillAmountGetByUserId TEXT NULL,
    ResDeliveryManId TEXT NULL,
    DailyCounter TEXT NULL,
    PRIMARY KEY (logID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE SoldBillDetails_TB (
    SoldBillDetailsRowID VARCHAR(50) NOT NULL,
    SoldBillID TEXT NULL,
    SoldBillDetailsProductID TEXT NULL,
    SoldBillDetailsProductThatQuantity TEXT NULL,
    SoldBillDetailsProductThatPrice TEXT NULL,
    SoldBillDetailsDateTime TEXT NULL,
    SoldBillDetailsProductsCost TEXT NULL,
    SoldBillNoteId TEXT NULL,
    PRIMARY KEY (SoldBillDetailsRowID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE SoldBillCameraLog_TB (
    logID VARCHAR(50) NOT NULL,
    SoldBillCamera_ID TEXT NULL,
    SoldBillCamera_Note TEXT NULL,
    SoldBillCameraCustomerId TEXT NULL,
    SoldBillCameraPayStatus TEXT NULL,
    SoldBillCameraTotalDiscount TEXT NULL,
    SoldBillCameraTotalAmount TEXT NULL,
    createdSoldBillCameraDateTime TEXT NULL,
    updatedSoldBillCameraDateTime TEXT NULL,
    updatedSoldBillCameraByUserId TEXT NULL,
    transportCost TEXT NULL,
    accountantSoldBillCameraBoxId TEXT NULL,
    PRIMARY KEY (logID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE accountantBoxesTransfer_TB (
    AccountantBoxTransferId VARCHAR(50) NOT NULL,
    fromAccountantBoxId TEXT NULL,
    toAccountantBoxId TEXT NULL,
    accountantBoxTransferValue TEXT NULL,
    accountantBoxTransferNote TEXT NULL,
    createdAccountantBoxTransferDateTime TEXT NULL,
    createdAccountantBoxTransferUserId TEXT NULL,
    updatedAccountantBoxTransferDateTime TEXT NULL,
    updatedAccountantBoxTransferByUserId TEXT NULL,
    deletedAccountantBoxTransferDateTime TEXT NULL,
    deletedAccountantBoxTransferByUserId TEXT NULL,
    realCreatedAccountantBoxTransferDateTime TEXT NULL,
    PRIMARY KEY (AccountantBoxTransferId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE BuyBill_TB (
    BuyBill_ID VARCHAR(50) NOT NULL,
    instrumentId TEXT NULL,
    BuyBill_Note TEXT NULL,
    BuyBillCustomerId TEXT NULL,
    BuyBillPayStatus TEXT NULL,
    BuyBillTotalDiscount TEXT NULL,
    BuyBillTotalAmount TEXT NULL,
    createdBuyBillDateTime TEXT NULL,
    createdBuyBillByUserId TEXT NULL,
    updatedBuyBillDateTime TEXT NULL,
    updatedBuyBillByUserId TEXT NULL,
    deletedBuyBillDateTime TEXT NULL,
    deletedBuyBillByUserId TEXT NULL,
    realCreatedBuyBillDateTime TEXT NULL,
    accountantBuyBillBoxId TEXT NULL,
    PRIMARY KEY (BuyBill_ID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE BuyBillDetails_TB (
    BuyBillDetailsRowID VARCHAR(50) NOT NULL,
    BuyBillID TEXT NULL,
    BuyBillDetailsProductID TEXT NULL,
    BuyBillDetailsProductThatQuantity TEXT NULL,
    BuyBillDetailsProductThatPrice TEXT NULL,
    AddUpdateBuyBillDateTime TEXT NULL,
    PRIMARY KEY (BuyBillDetailsRowID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE BuyBillLog_TB (
    logID VARCHAR(50) NOT NULL,
    BuyBill_ID TEXT NULL,
    instrumentId TEXT NULL,
    BuyBill_Note TEXT NULL,
    BuyBillCustomerId TEXT NULL,
    BuyBillPayStatus TEXT NULL,
    BuyBillTotalDiscount TEXT NULL,
    BuyBillTotalAmount TEXT NULL,
    createdBuyBillDateTime TEXT NULL,
    updatedBuyBillDateTime TEXT NULL,
    updatedBuyBillByUserId TEXT NULL,
    accountantBuyBillBoxId TEXT NULL,
    PRIMARY KEY (logID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE camManNot_TB (
    rowId VARCHAR(50) NOT NULL,
    billType TEXT NULL,
    billId TEXT NULL,
    createdDateTime TEXT NULL,
    userId TEXT NULL,
    isComplated TEXT NULL,
    deletedDateTime TEXT NULL,
    camManCost TEXT NULL,
    PRIMARY KEY (rowId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE customers_TB (
    id VARCHAR(50) NOT NULL,
    customerName TEXT NULL,
    secondCustomerName TEXT NULL,
    customerPhone TEXT NULL,
    secondcustomerPhone TEXT NULL,
    customerAddress TEXT NULL,
    customerNote TEXT NULL,
    deletedDateTime TEXT NULL,
    customerType TEXT NULL,
    PRIMARY KEY (id)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE payVoucher_TB (
    payVoucherId VARCHAR(50) NOT NULL,
    customerId TEXT NULL,
    billRelationType TEXT NULL,
    billRelationId TEXT NULL,
    payVoucherNote TEXT NULL,
    payVoucherPrice TEXT NULL,
    createdpayVoucherDateTime TEXT NULL,
    createdpayVoucherByUserId TEXT NULL,
    updatedpayVoucherDateTime TEXT NULL,
    updatedpayVoucherByUserId TEXT NULL,
    deletedpayVoucherDateTime TEXT NULL,
    deletedpayVoucherByUserId TEXT NULL,
    realCreatedPayVoucherDateTime TEXT NULL,
    accountantPayVoucherBoxId TEXT NULL,
    PRIMARY KEY (payVoucherId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE places_TB (
    placeId VARCHAR(50) NOT NULL,
    placeName TEXT NULL,
    deletedDateTime TEXT NULL,
    deletedByUserId TEXT NULL,
    PRIMARY KEY (placeId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE productsPacking_TB (
    id VARCHAR(50) NOT NULL,
    groupId TEXT NULL,
    productId TEXT NULL,
    quantity TEXT NULL,
    deletedDateTime TEXT NULL,
    PRIMARY KEY (id)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE productsRawMaterials_TB (
    id VARCHAR(50) NOT NULL,
    rawName TEXT NULL,
    rawCartonPrice TEXT NULL,
    rawSinglePrice TEXT NULL,
    rawFactoryPrice TEXT NULL,
    rawPriceType TEXT NULL,
    deletedDateTime TEXT NULL,
    deletedByUserId TEXT NULL,
    PRIMARY KEY (id)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE productsRawMaterialsDetails_TB (
    id VARCHAR(50) NOT NULL,
    productId TEXT NULL,
    rawMaterialId TEXT NULL,
    rawMaterialCount TEXT NULL,
    deletedDateTime TEXT NULL,
    PRIMARY KEY (id)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE receiptVoucher_TB (
    receiptVoucherId VARCHAR(50) NOT NULL,
    customerId TEXT NULL,
    billRelationType TEXT NULL,
    billRelationId TEXT NULL,
    receiptVoucherNote TEXT NULL,
    receiptVoucherPrice TEXT NULL,
    createdReceiptVoucherDateTime TEXT NULL,
    createdReceiptVoucherByUserId TEXT NULL,
    updatedReceiptVoucherDateTime TEXT NULL,
    updatedReceiptVoucherByUserId TEXT NULL,
    deletedReceiptVoucherDateTime TEXT NULL,
    deletedReceiptVoucherByUserId TEXT NULL,
    realCreatedReceiptVoucherDateTime TEXT NULL,
    accountantReceiptVoucherBoxId TEXT NULL,
    PRIMARY KEY (receiptVoucherId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE Settings_TB (
    id VARCHAR(50) NOT NULL,
    buyBillDefaultBoxId TEXT NULL,
    soldBillDefaultBoxId TEXT NULL,
    POSBillDefaultBoxId TEXT NULL,
    receiptVoucherDefaultBoxId TEXT NULL,
    payVoucherDefaultBoxId TEXT NULL,
    soldBillCameraDefaultBoxId TEXT NULL,
    syncSshHost TEXT NULL,
    syncSshUsername TEXT NULL,
    syncSshPassword TEXT NULL,
    syncSshPort TEXT NULL,
    syncLocaldbHost TEXT NULL,
    syncLocalPort TEXT NULL,
    syncRemoteHost TEXT NULL,
    syncRemotePort TEXT NULL,
    syncDbUser TEXT NULL,
    syncDbPassword TEXT NULL,
    syncDbName TEXT NULL,
    domain TEXT NULL,
    whatsAppSesionName TEXT NULL,
    WhatsAppMessageHeader TEXT NULL,
    WhatsAppMessageFotter TEXT NULL,
    WhatsAppSendBuyBill TEXT NULL,
    WhatAppSendSaleBill TEXT NULL,
    WhatsAppSentPosBill TEXT NULL,
    WhatsAppSendPayVoucher TEXT NULL,
    WhatsAppSendReceiptVoucher TEXT NULL,
    WhatsAppSendCameralBill TEXT NULL,
    PRIMARY KEY (id)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE delivaryMan_TB (
    id VARCHAR(50) NOT NULL,
    delivaryName TEXT NULL,
    delivaryCostPercentage TEXT NULL,
    delivaryCostValue TEXT NULL,
    PRIMARY KEY (id)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE productsNotes_TB (
    id VARCHAR(50) NOT NULL,
    note TEXT NULL,
    PRIMARY KEY (id)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE tables_TB (
    tableId VARCHAR(50) NOT NULL,
    tableName TEXT NULL,
    tablePlace TEXT NULL,
    tableStatus TEXT NULL,
    PRIMARY KEY (tableId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE opinionQuestions_TB (
    id VARCHAR(50) NOT NULL,
    question TEXT NULL,
    question_type TEXT NULL,
    answer1 TEXT NULL,
    answer2 TEXT NULL,
    answer3 TEXT NULL,
    answer4 TEXT NULL,
    addedQuestionDateTime TEXT NULL,
    addedQuestionByUserId TEXT NULL,
    deletedQuestionDateTime TEXT NULL,
    deletedQuestionByUserId TEXT NULL,
    appearSequence TEXT NULL,
    enableOnline TEXT NULL,
    PRIMARY KEY (id)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE SoldBillDelivaryDetails_TB (
    id VARCHAR(50) NOT NULL,
    SoldBill_ID TEXT NULL,
    delivaryAddress TEXT NULL,
    delivaryNote TEXT NULL,
    delivaryManId TEXT NULL,
    SoldBillDetailsDateTime TEXT NULL,
    PRIMARY KEY (id)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE SoldBill_TB (
    SoldBill_ID VARCHAR(50) NOT NULL,
    SoldBill_Note TEXT NULL,
    SoldBillCustomerId TEXT NULL,
    SoldBillPayStatus TEXT NULL,
    SoldBillTotalDiscount TEXT NULL,
    SoldBillTotalAmount TEXT NULL,
    createdSoldBillDateTime TEXT NULL,
    createdSoldBillByUserId TEXT NULL,
    updatedSoldBillDateTime TEXT NULL,
    updatedSoldBillByUserId TEXT NULL,
    deletedSoldBillDateTime TEXT NULL,
    deletedSoldBillByUserId TEXT NULL,
    realCreatedSoldBillDateTime TEXT NULL,
    accountantSoldBillBoxId TEXT NULL,
    SoldBill_Type TEXT NULL,
    SoldBillCustomerName TEXT NULL,
    SoldBillCustomerPhone TEXT NULL,
    ResHallBillTableID TEXT NULL,
    ResBillAmountGetDateTime TEXT NULL,
    ResBillAmountGetByUserId TEXT NULL,
    ResDeliveryManId TEXT NULL,
    DailyCounter TEXT NULL,
    PRIMARY KEY (SoldBill_ID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE SoldBillCamera_TB (
    SoldBillCamera_ID VARCHAR(50) NOT NULL,
    SoldBillCamera_Note TEXT NULL,
    SoldBillCameraCustomerId TEXT NULL,
    SoldBillCameraPayStatus TEXT NULL,
    SoldBillCameraTotalDiscount TEXT NULL,
    SoldBillCameraTotalAmount TEXT NULL,
    createdSoldBillCameraDateTime TEXT NULL,
    createdSoldBillCameraByUserId TEXT NULL,
    updatedSoldBillCameraDateTime TEXT NULL,
    updatedSoldBillCameraByUserId TEXT NULL,
    deletedSoldBillCameraDateTime TEXT NULL,
    deletedSoldBillCameraByUserId TEXT NULL,
    emptyingRamBy TEXT NULL,
    emptyingRamByDateTime TEXT NULL,
    deliveryPhotosBy TEXT NULL,
    deliveryPhotosDateTime TEXT NULL,
    deliveryVideoBy TEXT NULL,
    deliveryVideoDateTime TEXT NULL,
    editPhotosBy TEXT NULL,
    editPhotosDateTime TEXT NULL,
    editVideoBy TEXT NULL,
    editVideoDateTime TEXT NULL,
    completedPrintingBy TEXT NULL,
    completedPrintingDateTime TEXT NULL,
    creatAlbumBy TEXT NULL,
    creatAlbumByDateTime TEXT NULL,
    deliveryPrintedPhotosBy TEXT NULL,
    deliveryPrintedPhotosDateTime TEXT NULL,
    transportCost TEXT NULL,
    realCreatedSoldBillCameraDateTime TEXT NULL,
    accountantSoldBillCameraBoxId TEXT NULL,
    PRIMARY KEY (SoldBillCamera_ID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE userLoginData_TB (
    userId VARCHAR(50) NOT NULL,
    userFullName TEXT NULL,
    userLogInName TEXT NULL,
    userLogInPass TEXT NULL,
    userPermissionGroup TEXT NULL,
    camMan TEXT NULL,
    salary TEXT NULL,
    isActive TEXT NULL,
    captainMan TEXT NULL,
    PRIMARY KEY (userId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE userPayRoll_TB (
    id VARCHAR(50) NOT NULL,
    userId TEXT NULL,
    salaryAmount TEXT NULL,
    oldMustPay TEXT NULL,
    activitiesDebtAmount TEXT NULL,
    activitiesAddAmount TEXT NULL,
    activitiesMinAmount TEXT NULL,
    camManAmount TEXT NULL,
    thisMonthAmount TEXT NULL,
    finalPayRollAmount TEXT NULL,
    createdpayRollDateTime TEXT NULL,
    createdpayyRollByUserId TEXT NULL,
    updatedpayyRollDateTime TEXT NULL,
    updatedpayyRollByUserId TEXT NULL,
    deletedpayyRollDateTime TEXT NULL,
    deletedpayyRollByUserId TEXT NULL,
    realCreatedpayyRollDateTime TEXT NULL,
    accountantpayyRollBoxId TEXT NULL,
    PRIMARY KEY (id)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE userPayRollActivities_TB (
    id VARCHAR(50) NOT NULL,
    userId TEXT NULL,
    amount TEXT NULL,
    activityType TEXT NULL,
    note TEXT NULL,
    createdpayRollActivityDateTime TEXT NULL,
    createdpayyRollActivityByUserId TEXT NULL,
    updatedpayyRollActivityDateTime TEXT NULL,
    updatedpayyRollActivityByUserId TEXT NULL,
    deletedpayyRollActivityDateTime TEXT NULL,
    deletedpayyRollActivityByUserId TEXT NULL,
    realCreatedpayyRollActivityDateTime TEXT NULL,
    accountantpayyRollActivityBoxId TEXT NULL,
    PRIMARY KEY (id)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE messagesSent_TB (
    id VARCHAR(50) NOT NULL,
    customerPhone TEXT NULL,
    messageId TEXT NULL,
    PRIMARY KEY (id)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE messagesTemplates_TB (
    id VARCHAR(50) NOT NULL,
    templateName TEXT NULL,
    addCustomerName TEXT NULL,
    message TEXT NULL,
    createdTemplateDateTime TEXT NULL,
    createdTemplateUserId TEXT NULL,
    updatedTemplateDateTime TEXT NULL,
    updatedTemplateByUserId TEXT NULL,
    deletedTemplateDateTime TEXT NULL,
    deletedTemplateByUserId TEXT NULL,
    PRIMARY KEY (id)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE payVoucherLog_TB (
    logId VARCHAR(50) NOT NULL,
    payVoucherId TEXT NULL,
    customerId TEXT NULL,
    billRelationType TEXT NULL,
    billRelationId TEXT NULL,
    payVoucherNote TEXT NULL,
    payVoucherPrice TEXT NULL,
    createdpayVoucherDateTime TEXT NULL,
    updatedpayVoucherDateTime TEXT NULL,
    updatedpayVoucherByUserId TEXT NULL,
    accountantPayVoucherBoxId TEXT NULL,
    PRIMARY KEY (logId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE receiptVoucherLog_TB (
    logID VARCHAR(50) NOT NULL,
    receiptVoucherId TEXT NULL,
    customerId TEXT NULL,
    billRelationType TEXT NULL,
    billRelationId TEXT NULL,
    receiptVoucherNote TEXT NULL,
    receiptVoucherPrice TEXT NULL,
    createdReceiptVoucherDateTime TEXT NULL,
    updatedReceiptVoucherDateTime TEXT NULL,
    updatedReceiptVoucherByUserId TEXT NULL,
    accountantReceiptVoucherBoxId TEXT NULL,
    PRIMARY KEY (logID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE SoldBillCameraDetails_TB (
    SoldBillCameraDetailsRowID VARCHAR(50) NOT NULL,
    SoldBillCameraID TEXT NULL,
    SoldBillCameraDetailsPackingId TEXT NULL,
    SoldBillCameraDetailsPackingThatPrice TEXT NULL,
    SoldBillCameraPlaceId TEXT NULL,
    SoldBillCameraDateTimeWork TEXT NULL,
    SoldBillCameraDetailsDateTime TEXT NULL,
    PRIMARY KEY (SoldBillCameraDetailsRowID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE SoldBillCameraDetailsProducts_TB (
    SoldBillCameraDetailsProductsRowID VARCHAR(50) NOT NULL,
    SoldBillCameraID TEXT NULL,
    SoldBillCameraDetailsProductsPackingId TEXT NULL,
    SoldBillCameraDetailsProductsProductId TEXT NULL,
    SoldBillCameraDetailsProductsQuantity TEXT NULL,
    SoldBillCameraDetailsProductsDateTime TEXT NULL,
    SoldBillCameraDetailsProductsManufacturingCost TEXT NULL,
    PRIMARY KEY (SoldBillCameraDetailsProductsRowID)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE productsGroup_TB (
    groupId VARCHAR(50) NOT NULL,
    groupName TEXT NULL,
    addedGroupDateTime TEXT NULL,
    addedGroupByUserId TEXT NULL,
    deletedGroupDateTime TEXT NULL,
    deletedGroupByUserId TEXT NULL,
    groupImg TEXT NULL,
    IsPacking TEXT NULL,
    packingPrice TEXT NULL,
    appearSequence TEXT NULL,
    enableEcommerce TEXT NULL,
    PRIMARY KEY (groupId)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE accountantBoxes_TB (
    id VARCHAR(50) NOT NULL,
    accountantName TEXT NULL,
    accountantBoxValue TEXT NULL,
    accountantBoxOpenningValue TEXT NULL,
    PRIMARY KEY (id)
) DEFAULT CHARSET=utf8mb4;

-- Survey answers given online; the sync program copies the rows with synced = 0 to the local
-- database and then sets synced = 1.
CREATE TABLE opinionAnswers_TB (
    online_id INT NOT NULL AUTO_INCREMENT,
    source_url VARCHAR(2048) NULL,
    question_id VARCHAR(50) NULL,
    selected_answer VARCHAR(250) NULL,
    synced TINYINT NOT NULL DEFAULT 0,
    PRIMARY KEY (online_id)
) DEFAULT CHARSET=utf8mb4;
