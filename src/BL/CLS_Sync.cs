/*
 * Gives the business layer one call per stored procedure in a table-by-table sync scheme, where
 * the procedures themselves do all selecting and updating. Most tables have a pair of methods. A
 * reader sends two bit flags, @synced and @resync, and returns the DataTable that SelectDtata
 * yields. A writer sends one row key of up to 50 characters with the same two flags and returns
 * nothing. One more method runs SP_SyncReSyncAllTabels with no arguments, and a last one stores a
 * downloaded survey answer from four strings. No state is held between calls: each method makes,
 * opens and closes its own DataAccessLayer, and no code here makes a writer depend on its reader.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using MibeRio.DAL;

namespace MibeRio.BL
{
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly. With no fields and no constructor
    /// logic, one instance can serve any number of calls and a new instance behaves the same.
    /// </summary>
    class CLS_Sync
    {
        /// <summary>
        /// Sends no values and reads nothing back, so anything it changes happens inside
        /// SP_SyncReSyncAllTabels alone.
        /// </summary>
        public void SyncReSyncAllTabels()
        {
            // This is the only method here that hands ExecuteCommand null where the others pass a
            // SqlParameter array; the procedure has to run without arguments for this call to
            // work.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            accessLayer.ExecuteCommand("SP_SyncReSyncAllTabels", null);
            accessLayer.Close();
        }

        //sp_Products_Group sync

        public DataTable SyncGetProductsGroup(Boolean synced, Boolean resync)
        {
            // Reads product groups. It builds a DataAccessLayer for this one call and closes it
            // after the read, so the caller keeps only the returned DataTable and no open
            // connection.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            // Both flags are sent as SQL bit, where true becomes 1 and false 0. For example,
            // SyncGetProductsGroup(false, true) sends @synced = 0 and @resync = 1, and which rows
            // match those values is decided inside SP_SyncGetProductsGroup.
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // Values are set by array index, so the indexes must follow the order of the
            // initializer above: 0 is @synced and 1 is @resync. Swapping the two indexes would
            // send each flag under the other's name.
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            // The empty table made on the line before is replaced, so the caller receives exactly
            // the object SelectDtata returns.
            dt = accessLayer.SelectDtata("SP_SyncGetProductsGroup", parmters);
            accessLayer.Close();
            return dt;
        }

        /// <summary>
        /// Writes the two flags for one product group, found by groupId. It returns nothing, so the
        /// caller is not told whether a row with that key existed or how many rows the procedure
        /// touched.
        /// </summary>
        public void SyncUpdateStatePoductsGroup_TB(string groupId, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            // The key is typed NVarChar of size 50, the width that every keyed writer in this
            // class uses. The two flags follow it as bits, giving three parameters in a fixed
            // order.
            SqlParameter[] parmters = {
                   new SqlParameter("@groupId", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // A null groupId leaves Value as a .NET null, which SqlClient does not send as SQL
            // NULL; only DBNull.Value is sent as NULL.
            parmters[0].Value = groupId;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            // This string is what reaches the data access layer, and it is separate from the C#
            // method name. Renaming either one must keep this text equal to the procedure's name
            // in the database.
            accessLayer.ExecuteCommand("SP_SyncUpdateStatePoductsGroup_TB", parmters);
            accessLayer.Close();
        }

        //sp_Products sync
        public DataTable SyncGetProducts(Boolean synced, Boolean resync)
        {
            // Reads products through SP_SyncGetProducts. Like every reader here it has no
            // overload, so each caller has to choose both flags.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            // Only the procedure name differs from the product group reader. The parameter array,
            // the Open and Close around the call and the returned table follow the same pattern.
            dt = accessLayer.SelectDtata("SP_SyncGetProducts", parmters);
            accessLayer.Close();
            return dt;
        }

        /// <summary>
        /// Sets the flags for one product. Repeating a call with the same productId simply runs
        /// SP_SyncUpdateStatePoducts_TB again with the values given; this method neither merges
        /// calls nor ignores repeats.
        /// </summary>
        public void SyncUpdateStatePoducts_TB(string productId, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@productId", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // For productId "P-1", synced true and resync false, the procedure receives @productId
            // = 'P-1', @synced = 1 and @resync = 0.
            parmters[0].Value = productId;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStatePoducts_TB", parmters);
            accessLayer.Close();
        }


        //sp_AccountantBoxes sync
        public DataTable SyncGetAccountantBoxes(Boolean synced, Boolean resync)
        {
            // Reads accountant boxes. It calls SP_SyncGetAccountantBoxes with the same two bit
            // parameters, built fresh for this call and not shared with the writer below.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetAccountantBoxes", parmters);
            accessLayer.Close();
            return dt;
        }

        /// <summary>
        /// Unlike its neighbours, this writer's C# name starts with SP_. Callers use that method
        /// name, while the database sees only the SP_SyncUpdateStateAccountantBoxes_TB string
        /// passed below.
        /// </summary>
        public void SP_SyncUpdateStateAccountantBoxes_TB(string id, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@id", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // The key is sent under the plain name @id, not a table-specific name like @groupId.
            // Changing the name here without changing the procedure would break the match between
            // them.
            parmters[0].Value = id;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStateAccountantBoxes_TB", parmters);
            accessLayer.Close();
        }

        //sp_AccountantBoxesTransfer sync
        public DataTable SyncGetAccountantBoxesTransfer(Boolean synced, Boolean resync)
        {
            // Reads accountant box transfers through SP_SyncGetAccountantBoxesTransfer. The
            // returned table's columns come from that procedure; nothing here shapes or checks
            // them.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetAccountantBoxesTransfer", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateAccountantBoxesTransfer_TB(string AccountantBoxTransferId, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@AccountantBoxTransferId", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // Index 0 takes the key, while the two flags shift to indexes 1 and 2. This is why the
            // writers set three values where the readers set two.
            parmters[0].Value = AccountantBoxTransferId;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStateAccountantBoxesTransfer_TB", parmters);
            accessLayer.Close();
        }

        //sp_BuyBill sync
        public DataTable SyncGetBuyBill(Boolean synced, Boolean resync)
        {
            // Reads purchase bills through SP_SyncGetBuyBill. This name has no _TB suffix, unlike
            // most readers further down, so the string cannot be built from a shared pattern.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetBuyBill", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateBuyBill_TB(string BuyBill_ID, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@BuyBill_ID", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // BuyBill_ID is passed through as a string and is neither parsed nor checked. A
            // numeric key from a caller has to be turned into text before this call.
            parmters[0].Value = BuyBill_ID;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStateBuyBill_TB", parmters);
            accessLayer.Close();
        }

        //sp_BuyBillDetails sync
        public DataTable SyncGetBuyBillDetails(Boolean synced, Boolean resync)
        {
            // Reads buy bill detail rows through SP_SyncGetBuyBillDetails, the last reader here
            // whose procedure name has no _TB suffix.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetBuyBillDetails", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateBuyBillDetails_TB(string BuyBillDetailsRowID, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@BuyBillDetailsRowID", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // An empty string is a valid value here and is sent as a zero-length NVarChar. It is
            // not the same as a null key, which goes out as no value.
            parmters[0].Value = BuyBillDetailsRowID;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStateBuyBillDetails_TB", parmters);
            accessLayer.Close();
        }

        //sp_BuyBillLog sync

        public DataTable SyncGetBuyBillLog_TB(Boolean synced, Boolean resync)
        {
            // Reads the buy bill log. From here on both the C# method and the procedure carry the
            // _TB suffix, and each must match its procedure string exactly.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            // The result is returned as soon as Close has run; the method does not read or change
            // it before returning.
            dt = accessLayer.SelectDtata("SP_SyncGetBuyBillLog_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateBuyBillLog_TB(string logID, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            // The log key is limited to 50 characters like the other keys, even though it names a
            // log entry and not a bill.
            SqlParameter[] parmters = {
                   new SqlParameter("@logID", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = logID;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStateBuyBillLog_TB", parmters);
            accessLayer.Close();
        }

        //sp_CamManNot sync
        public DataTable SyncGetCamManNot_TB(Boolean synced, Boolean resync)
        {
            // Reads rows through SP_SyncGetCamManNot_TB. Its name is used as it stands, and its
            // columns come wholly from the procedure.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetCamManNot_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateCamManNot_TB(string rowId, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@rowId", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // The key, the first flag and the second flag fill indexes 0, 1 and 2 in that order,
            // which matches the initializer two lines above.
            parmters[0].Value = rowId;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStateCamManNot_TB", parmters);
            accessLayer.Close();
        }


        //sp_Customers sync
        public DataTable SyncGetCustomers_TB(Boolean synced, Boolean resync)
        {
            // Reads customers through SP_SyncGetCustomers_TB. Each call opens its own access
            // layer, so two readers called one after another do not share a connection or a
            // transaction through this class.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetCustomers_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateCustomers_TB(string id, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@id", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // The customer key is a string here even if the table stores a number. Any conversion
            // is left to the procedure.
            parmters[0].Value = id;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStateCustomers_TB", parmters);
            accessLayer.Close();
        }

        //sp_MessagesSent sync


        public DataTable SyncGetMessagesSent_TB(Boolean synced, Boolean resync)
        {
            // Reads sent messages through SP_SyncGetMessagesSent_TB, returning that procedure's
            // rows unchanged.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetMessagesSent_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateMessagesSent_TB(string id, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@id", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = id;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            // Procedure names here pair Get with UpdateState for the same table suffix,
            // MessagesSent_TB in this case. A new table added to the class would follow the same
            // pairing.
            accessLayer.ExecuteCommand("SP_SyncUpdateStateMessagesSent_TB", parmters);
            accessLayer.Close();
        }

        //sp_MessagesTemplates sync


        public DataTable SyncGetMessagesTemplates_TB(Boolean synced, Boolean resync)
        {
            // Reads message templates. Both arguments take part in every call, so a caller wanting
            // a second set of rows has to call again with other flag values.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetMessagesTemplates_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateMessagesTemplates_TB(string id, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@id", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // Only the key changes from one call to the next; the flag values are whatever the
            // caller passes, and nothing here sets them from the row's current state.
            parmters[0].Value = id;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStateMessagesTemplates_TB", parmters);
            accessLayer.Close();
        }

        //sp_PayVoucher sync
        public DataTable SyncGetPayVoucher_TB(Boolean synced, Boolean resync)
        {
            // Reads pay vouchers through SP_SyncGetPayVoucher_TB, returning the table as received.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetPayVoucher_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStatePayVoucher_TB(string payVoucherId, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@payVoucherId", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // payVoucherId travels as NVarChar(50), so a key longer than fifty characters does not
            // reach the procedure whole.
            parmters[0].Value = payVoucherId;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStatePayVoucher_TB", parmters);
            accessLayer.Close();
        }




        //sp_payVoucherLog sync


        public DataTable SyncGetPayVoucherLog_TB(Boolean synced, Boolean resync)
        {
            // Reads the pay voucher log through SP_SyncGetPayVoucherLog_TB. The C# name uses
            // PayVoucherLog with a capital P.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetPayVoucherLog_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        /// <summary>
        /// This writer's name, and the procedure string below, both spell payVoucherLog with a
        /// lower-case p, unlike the reader above. The string must stay as written for the call to
        /// reach that procedure.
        /// </summary>
        public void SyncUpdateStatepayVoucherLog_TB(string logId, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            // The key is @logId, ending in a lower-case d, unlike the @logID used by the other log
            // writers. Copying one writer to make another means checking this name against the
            // target procedure.
            SqlParameter[] parmters = {
                   new SqlParameter("@logId", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = logId;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStatepayVoucherLog_TB", parmters);
            accessLayer.Close();
        }


        //sp_Places sync

        public DataTable SyncGetPlaces_TB(Boolean synced, Boolean resync)
        {
            // Reads places through SP_SyncGetPlaces_TB. Like every reader, it sends no key and
            // leaves the choice of rows to the procedure's flags.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetPlaces_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStatePlaces_TB(string placeId, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@placeId", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // For placeId "7", synced true and resync true, the procedure receives @placeId = '7',
            // @synced = 1 and @resync = 1. The key is sent as text, not as the number 7.
            parmters[0].Value = placeId;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStatePlaces_TB", parmters);
            accessLayer.Close();
        }

        //sp_Products_Packing sync
        public DataTable SyncGetProductsPacking_TB(Boolean synced, Boolean resync)
        {
            // Reads product packing rows. Its procedure name joins Products and Packing with no
            // underscore between them.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetProductsPacking_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateProductsPacking_TB(string id, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@id", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = id;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            // The ExecuteCommand result, if any, is not kept, so the writer has no return value to
            // report how many rows were updated.
            accessLayer.ExecuteCommand("SP_SyncUpdateStateProductsPacking_TB", parmters);
            accessLayer.Close();
        }


        //sp_Products_RawMaterials sync

        public DataTable SyncGetProductsRawMaterials_TB(Boolean synced, Boolean resync)
        {
            // Reads product raw materials through SP_SyncGetProductsRawMaterials_TB.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetProductsRawMaterials_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateProductsRawMaterials_TB(string id, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@id", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // The same @id name is used by many writers here, so a value meant for one table's
            // procedure can be passed to another's without any type error; only the procedure
            // string tells them apart.
            parmters[0].Value = id;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStateProductsRawMaterials_TB", parmters);
            accessLayer.Close();
        }


        //sp_Products_RawMaterialsDetails sync


        public DataTable SyncGetProductsRawMaterialsDetails_TB(Boolean synced, Boolean resync)
        {
            // Reads raw material detail rows through SP_SyncGetProductsRawMaterialsDetails_TB, the
            // longest procedure name in the class.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetProductsRawMaterialsDetails_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateProductsRawMaterialsDetails_TB(string id, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@id", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = id;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            // The procedure name ends in Details_TB here, which is what separates this call from
            // the raw materials writer above; the parameters of the two calls are the same.
            accessLayer.ExecuteCommand("SP_SyncUpdateStateProductsRawMaterialsDetails_TB", parmters);
            accessLayer.Close();
        }

        //sp_ReceiptVoucher sync


        public DataTable SyncGetReceiptVoucher_TB(Boolean synced, Boolean resync)
        {
            // Reads receipt vouchers through SP_SyncGetReceiptVoucher_TB.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetReceiptVoucher_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateReceiptVoucher_TB(string receiptVoucherId, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@receiptVoucherId", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // Setting Value stores the caller's string in this parameter, and it is sent when
            // ExecuteCommand runs on the next lines.
            parmters[0].Value = receiptVoucherId;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStateReceiptVoucher_TB", parmters);
            accessLayer.Close();
        }

        //sp_ReceiptVoucherLog sync

        public DataTable SyncGetReceiptVoucherLog_TB(Boolean synced, Boolean resync)
        {
            // Reads the receipt voucher log through SP_SyncGetReceiptVoucherLog_TB.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetReceiptVoucherLog_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateReceiptVoucherLog_TB(string logID, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@logID", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // Once the values are set, the array is used only by ExecuteCommand below and is
            // dropped when the method returns; no parameter object is reused across calls.
            parmters[0].Value = logID;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStateReceiptVoucherLog_TB", parmters);
            accessLayer.Close();
        }


        //sp_settings sync
        public DataTable SyncGetSettings_TB(Boolean synced, Boolean resync)
        {
            // Reads settings rows through SP_SyncGetSettings_TB. The settings are handled through
            // the same flag pair as every other table here.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetSettings_TB", parmters);
            accessLayer.Close();
            return dt;
        }
        public void SyncUpdateStateSettings_TB(string id, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@id", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // A settings key passes through with the same NVarChar(50) type as record keys;
            // nothing here gives settings a different width or kind.
            parmters[0].Value = id;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStateSettings_TB", parmters);
            accessLayer.Close();
        }


        //sp_SoldBill sync

        public DataTable SyncGetSoldBill_TB(Boolean synced, Boolean resync)
        {
            // Reads sale bills through SP_SyncGetSoldBill_TB.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetSoldBill_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateSoldBill_TB(string SoldBill_ID, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@SoldBill_ID", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // The sold bill key is sent as given. Leading or trailing spaces are not trimmed, so
            // "12 " and "12" reach the procedure as different strings.
            parmters[0].Value = SoldBill_ID;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStateSoldBill_TB", parmters);
            accessLayer.Close();
        }

        //sp_SoldBillCamera sync
        public DataTable SyncGetSoldBillCamera_TB(Boolean synced, Boolean resync)
        {
            // Reads sold bill camera rows through SP_SyncGetSoldBillCamera_TB. It is the first of
            // four related tables whose names start with SoldBillCamera.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetSoldBillCamera_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateSoldBillCamera_TB(string SoldBillCamera_ID, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@SoldBillCamera_ID", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // Key first, flags after, as in every writer. Only the key's name changes from one
            // writer to the next.
            parmters[0].Value = SoldBillCamera_ID;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStateSoldBillCamera_TB", parmters);
            accessLayer.Close();
        }

        //sp_SoldBillCameraDetails

        public DataTable SyncGetSoldBillCameraDetails_TB(Boolean synced, Boolean resync)
        {
            // Reads the detail rows under sold bill camera records through
            // SP_SyncGetSoldBillCameraDetails_TB.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetSoldBillCameraDetails_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateSoldBillCameraDetails_TB(string SoldBillCameraDetailsRowID, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@SoldBillCameraDetailsRowID", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // The key parameter is NVarChar(50), so the length of the key value, not of the
            // parameter name, is what has to stay within fifty characters.
            parmters[0].Value = SoldBillCameraDetailsRowID;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStateSoldBillCameraDetails_TB", parmters);
            accessLayer.Close();
        }

        //sp_SoldBillCameraDetailsProducts

        public DataTable SyncGetSoldBillCameraDetailsProducts_TB(Boolean synced, Boolean resync)
        {
            // Reads the product lines attached to those details through
            // SP_SyncGetSoldBillCameraDetailsProducts_TB.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetSoldBillCameraDetailsProducts_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateSoldBillCameraDetailsProducts_TB(string SoldBillCameraDetailsProductsRowID, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@SoldBillCameraDetailsProductsRowID", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // The long key name changes nothing in how the value is sent: it is still a string of
            // at most fifty characters under index 0.
            parmters[0].Value = SoldBillCameraDetailsProductsRowID;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStateSoldBillCameraDetailsProducts_TB", parmters);
            accessLayer.Close();
        }

        //sp_SoldBillCameraLog sync
        public DataTable SyncGetSoldBillCameraLog_TB(Boolean synced, Boolean resync)
        {
            // Reads the sold bill camera log through SP_SyncGetSoldBillCameraLog_TB.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetSoldBillCameraLog_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateSoldBillCameraLog_TB(string logID, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@logID", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // The log key, synced and resync fill indexes 0, 1 and 2, in the same layout as the
            // buy bill log writer.
            parmters[0].Value = logID;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStateSoldBillCameraLog_TB", parmters);
            accessLayer.Close();
        }


        //sp_SoldBillDetails sync

        public DataTable SyncGetSoldBillDetails_TB(Boolean synced, Boolean resync)
        {
            // Reads sold bill detail rows through SP_SyncGetSoldBillDetails_TB.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetSoldBillDetails_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateSoldBillDetails_TB(string SoldBillDetailsRowID, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@SoldBillDetailsRowID", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // The row key is passed as given, so updating every line of one bill means one call
            // per line and one connection per call.
            parmters[0].Value = SoldBillDetailsRowID;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStateSoldBillDetails_TB", parmters);
            accessLayer.Close();
        }


        //sp_SoldBillLog sync

        public DataTable SyncGetSoldBillLog_TB(Boolean synced, Boolean resync)
        {
            // Reads the sold bill log through SP_SyncGetSoldBillLog_TB.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetSoldBillLog_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateSoldBillLog_TB(string logID, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@logID", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = logID;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            // Each log writer has its own procedure even though their parameter lists match, so a
            // maintainer cannot send one log's keys through another's method.
            accessLayer.ExecuteCommand("SP_SyncUpdateStateSoldBillLog_TB", parmters);
            accessLayer.Close();
        }



        //sp_UserLoginData sync
        public DataTable SyncGetUserLoginData_TB(Boolean synced, Boolean resync)
        {
            // Reads user login data through SP_SyncGetUserLoginData_TB, returning the procedure's
            // rows as they come.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetUserLoginData_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateUserLoginData_TB(string userId, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@userId", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // The user key is sent as NVarChar(50); a numeric user id from a caller has to be
            // converted to text before this call.
            parmters[0].Value = userId;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStateUserLoginData_TB", parmters);
            accessLayer.Close();
        }


        //sp_UserPayRoll sync

        public DataTable SyncGetUserPayRoll_TB(Boolean synced, Boolean resync)
        {
            // Reads payroll rows through SP_SyncGetUserPayRoll_TB.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetUserPayRoll_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateUserPayRoll_TB(string id, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@id", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = id;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            // Payroll rows and payroll activity rows have separate procedures. Updating one does
            // not touch the other unless the procedure does so itself.
            accessLayer.ExecuteCommand("SP_SyncUpdateStateUserPayRoll_TB", parmters);
            accessLayer.Close();
        }


        //sp_UserPayRollActivities sync

        public DataTable SyncGetUserPayRollActivities_TB(Boolean synced, Boolean resync)
        {
            // Reads payroll activity rows through SP_SyncGetUserPayRollActivities_TB.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetUserPayRollActivities_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateUserPayRollActivities_TB(string id, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@id", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // Each call sends the flags as given for this single row; the method has no form that
            // sets flags for several rows at once.
            parmters[0].Value = id;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStateUserPayRollActivities_TB", parmters);
            accessLayer.Close();
        }

        //sp_DelivaryMan sync

        public DataTable SyncGetDelivaryMan_TB(Boolean synced, Boolean resync)
        {
            // Reads delivery staff rows through SP_SyncGetDelivaryMan_TB, a name kept as spelled
            // to match the procedure.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetDelivaryMan_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateDelivaryMan_TB(string id, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@id", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = id;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            // The Delivary spelling in this string has to stay, because the procedure is called by
            // this exact text.
            accessLayer.ExecuteCommand("SP_SyncUpdateStateDelivaryMan_TB", parmters);
            accessLayer.Close();
        }


        //sp_ProductsNotes sync

        public DataTable SyncGetProductsNotes_TB(Boolean synced, Boolean resync)
        {
            // Reads product notes through SP_SyncGetProductsNotes_TB.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetProductsNotes_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateProductsNotes_TB(string id, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@id", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // Setting these three values is the whole of this writer's own work; after it come
            // only the ExecuteCommand call and Close.
            parmters[0].Value = id;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStateProductsNotes_TB", parmters);
            accessLayer.Close();
        }

        //sp_Table sync
        public DataTable SyncGetTables_TB(Boolean synced, Boolean resync)
        {
            // Reads the tables rows through SP_SyncGetTables_TB. Here the name refers to a data
            // table of that name, not to DataTable.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetTables_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateTables_TB(string tableId, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@tableId", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // For tableId "A3", synced false and resync false, the procedure receives @tableId =
            // 'A3', @synced = 0 and @resync = 0.
            parmters[0].Value = tableId;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStateTables_TB", parmters);
            accessLayer.Close();
        }

        //sp_OpinionQuestions sync

        public DataTable SyncGetOpinionQuestions_TB(Boolean synced, Boolean resync)
        {
            // Reads opinion questions through SP_SyncGetOpinionQuestions_TB. The matching answers
            // are stored by the download method at the end of the class, not by a flag writer.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetOpinionQuestions_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateOpinionQuestions_TB(string id, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@id", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = id;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            // The question writer sends only flags. The question's text or options are not passed
            // here and are left as they are unless the procedure changes them.
            accessLayer.ExecuteCommand("SP_SyncUpdateStateOpinionQuestions_TB", parmters);
            accessLayer.Close();
        }


        //sp_SoldBillDelivaryDetails sync
        public DataTable SyncGetSoldBillDelivaryDetails_TB(Boolean synced, Boolean resync)
        {
            // Reads delivery detail rows of sold bills through
            // SP_SyncGetSoldBillDelivaryDetails_TB.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            parmters[0].Value = synced;
            parmters[1].Value = resync;
            DataTable dt = new DataTable();
            dt = accessLayer.SelectDtata("SP_SyncGetSoldBillDelivaryDetails_TB", parmters);
            accessLayer.Close();
            return dt;
        }

        public void SyncUpdateStateSoldBillDelivaryDetails_TB(string id, Boolean synced, Boolean resync)
        {
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            SqlParameter[] parmters = {
                   new SqlParameter("@id", SqlDbType.NVarChar,50),
                    new SqlParameter("@synced", SqlDbType.Bit),
                     new SqlParameter("@resync", SqlDbType.Bit)};
            // The key goes in at index 0 and the two flags follow, in the same layout as the other
            // writers.
            parmters[0].Value =id;
            parmters[1].Value = synced;
            parmters[2].Value = resync;
            accessLayer.ExecuteCommand("SP_SyncUpdateStateSoldBillDelivaryDetails_TB", parmters);
            accessLayer.Close();
        }

        //sp_OpinionAnswers sync

        public void SyncDownloadOpinionAnswers(string online_id, string source_url, string question_id, string selected_answer)
        {
            // Like the writers, it opens a layer of its own for one ExecuteCommand call and
            // returns nothing. No reader or flag writer in the class pairs with it.
            DataAccessLayer accessLayer = new DataAccessLayer();
            accessLayer.Open();
            // Stores one downloaded survey answer. Unlike the other writers it takes no flags,
            // only four strings, and every value goes straight to SP_SyncDownloadOpinionAnswers.
            // online_id and question_id are each capped at 50 characters, source_url, a whole
            // address, at 2048. SqlParameter.Size limits how much of a string is sent, so a longer
            // value reaches the procedure cut to its first characters.
            SqlParameter[] parmters = {
                   new SqlParameter("@online_id", SqlDbType.NVarChar,50),
                    new SqlParameter("@source_url", SqlDbType.NVarChar,2048),
                     new SqlParameter("@question_id", SqlDbType.NVarChar,50),
                     new SqlParameter("@selected_answer", SqlDbType.NVarChar,250)};
            // Each string is set at the index of its parameter in the initializer above. Keeping
            // these four lines in step with that order is what stops, for example, the question id
            // from being sent as the URL.
            parmters[0].Value = online_id;
            parmters[1].Value = source_url;
            parmters[2].Value = question_id;
            parmters[3].Value = selected_answer;
            // The stored procedure decides whether a repeated answer is inserted again or matched
            // to an earlier one; this method sends the four values on every call.
            accessLayer.ExecuteCommand("SP_SyncDownloadOpinionAnswers", parmters);
            accessLayer.Close();
        }

    }
}
