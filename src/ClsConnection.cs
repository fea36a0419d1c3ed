/*
 * Holds one process-wide SqlConnection and the database operations for quantity discount records.
 * GetConnection and CloseConnection manage the shared connection, while Delete, LoadData and Save
 * each open their own connection inside a using block. Save runs a duplicate-description check
 * inside a transaction. AssignQuantityDetails then fills the static hsDiscount table, which goes
 * to an update and, when that returns 0, to an insert. checkValidation tests a discount's fields
 * by its Type and reports the first failure through GlobalRMS.HandleError instead of throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using MELDADEX.RMSPOP.DB;
using MELDADEX.RMSPOP.Forms;
using MELDADEX.RMSPOP.Common;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    public static class ClsConnection
    {
        /// <summary>
        /// Every GetConnection caller gets this same instance, so closing or reopening it affects
        /// any reader or command another caller still holds on it.
        /// </summary>
        public static SqlConnection objSqlConnection = new SqlConnection();

        /// <summary>
        /// Filled by AssignQuantityDetails and read by Save. Each fill replaces the whole table, so
        /// it holds only the most recently assigned discount's values.
        /// </summary>
        public static Hashtable hsDiscount;

        /// <summary>
        /// Returns the shared connection in the Open state. If it was already open, it is closed
        /// and opened again, which ends any reader still using it.
        /// </summary>
        public static SqlConnection GetConnection()
        {
            // A connection string can only be set while the connection is closed, so it is
            // refreshed from the session only then. A string changed in the session takes effect
            // at the next open from the closed state.
            if (objSqlConnection.State == ConnectionState.Closed)
                objSqlConnection.ConnectionString = ((SessionRMS)Global.BRule.Session).ConnectionString;

            if (objSqlConnection.State == ConnectionState.Open)
            {
                objSqlConnection.Close();
                objSqlConnection.Open();
            }
            else
            {
                objSqlConnection.Open();
            }
            return objSqlConnection;
        }

        /// <summary>
        /// Does nothing unless the shared connection is currently open.
        /// </summary>
        public static void CloseConnection()
        {
            if (objSqlConnection.State == ConnectionState.Open)
            {
                objSqlConnection.Close();
            }
        }

        /// <summary>
        /// Deletes one discount in its own transaction and reports success as a bool. Any exception
        /// after the connection opens is caught, the transaction is rolled back if it began, and
        /// false is returned. The connection string comes from GlobalRMS.DbRms.Session here, while
        /// LoadData and Save read it from Global.BRule.Session.
        /// </summary>
        public static bool Delete(int ID)
        {
            bool result = false;
            SqlTransaction objTrans = null;
            using (SqlConnection objCon = new SqlConnection(GlobalRMS.DbRms.Session.ConnectionString))
            {
                // Open sits outside the try, so a failure to connect propagates to the caller
                // instead of yielding false.
                objCon.Open();
                try
                {
                    objTrans = objCon.BeginTransaction();
                    GlobalRMS.DbRms.DO.CommandQuantityDiscount.DeleteQuantityDiscount(objTrans, ID);
                    objTrans.Commit();
                    objCon.Close();
                    result = true;
                }
                catch (Exception)
                {
                    // objTrans stays null when BeginTransaction itself threw, leaving nothing to
                    // roll back.
                    if (objTrans != null)
                    {
                        objTrans.Rollback();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the first table of the selected discount data and never returns null. If Open
        /// throws, ds stays null. If the select throws, ds is still the empty DataSet from the step
        /// before. Both cases give a new empty DataTable after the message reaches
        /// GlobalRMS.HandleError.
        /// </summary>
        public static DataTable LoadData(int mQuantityDiscountID)
        {
            DataSet ds = null;

            using (SqlConnection objCon = new SqlConnection(((SessionRMS)Global.BRule.Session).ConnectionString))
            {
                try
                {
                    objCon.Open();

                    ds = new DataSet();

                    ds = GlobalRMS.DbRms.DO.CommandQuantityDiscount.SelectQuantityDiscount(objCon, mQuantityDiscountID);

                    objCon.Close();
                }
                catch (Exception ex)
                {
                    GlobalRMS.HandleError(ex.Message);
                }
            }
            return (ds != null && ds.Tables.Count > 0) ? ds.Tables[0] : new DataTable();
        }

        /// <summary>
        /// Writes a discount in one transaction and either returns true or throws, since the catch
        /// rolls back and rethrows. When UpdateQuantityDiscount returns 0, the insert's return
        /// value, for example 15, becomes intNewID and objDiscount.ID. When it returns nonzero for
        /// an ID of 7, no insert runs and objDiscount.ID is 7. Open is outside the try, so a
        /// connect failure propagates without rollback.
        /// </summary>
        public static bool Save(clsDiscount objDiscount, int mQuantityDiscountID)
        {
            bool result = false;
            int intNewID = 0;

            using (SqlConnection objCon = new SqlConnection(((SessionRMS)Global.BRule.Session).ConnectionString))
            {
                SqlTransaction objTrans = null;

                objCon.Open();
                try
                {
                    objTrans = objCon.BeginTransaction();

                    // The duplicate check runs inside the transaction before hsDiscount is
                    // rebuilt. A duplicate description therefore throws with nothing written and
                    // the previous table contents left in place.
                    Int32 intCheck = GlobalRMS.DbRms.CheckTableCode("QuantityDiscount", "Description", objDiscount.Description, objCon, objTrans, mQuantityDiscountID);

                    if (intCheck != 0)
                        throw new ValidationException(GlobalRMS.DbRms.Session.TextRms["MSG_VAL_DUPLICATE"], null);

                    AssignQuantityDetails(objDiscount,mQuantityDiscountID);

                    if (GlobalRMS.DbRms.DO.CommandQuantityDiscount.UpdateQuantityDiscount(objTrans, ClsConnection.hsDiscount) == 0)
                    {
                        intNewID = GlobalRMS.DbRms.DO.CommandQuantityDiscount.InsertQuantityDiscount(objTrans, ClsConnection.hsDiscount);
                        // Only the local parameter changes here; the caller sees the new ID
                        // through objDiscount.ID.
                        mQuantityDiscountID = intNewID;
                    }
                    else
                        intNewID = mQuantityDiscountID;

                    objTrans.Commit();
                    objCon.Close();

                    GlobalRMS.DbRms.DO.CommandQuantityDiscount.SelectQuantityDiscount(objCon, intNewID);
                    objDiscount.ID = intNewID;
                    result = true;
                }
                catch (Exception ex)
                {
                    if (objTrans != null) objTrans.Rollback();
                    objCon.Close();
                    throw ex;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true only when every rule for the discount's Type passes. The first failing rule
        /// throws a ValidationException that is caught right here, shown through
        /// GlobalRMS.HandleError and turned into false, so callers never see the exception. The
        /// description rule applies to every Type, while Types outside 1 to 4 get no further
        /// checks.
        /// </summary>
        public static bool checkValidation(clsDiscount objDiscount)
        {
            bool result = false;
            try
            {
                if (String.IsNullOrEmpty(objDiscount.Description))
                    throw new ValidationException(AppResource.MSG_POLE_BLANKMESSAGE);
                // Types 2 and 4 require only the first two quantities to be positive; Quantity3
                // and Quantity4 are not checked for them.
                if (objDiscount.Type == 2 || objDiscount.Type == 4)
                {
                    if (objDiscount.Quantity1 <= 0 || objDiscount.Quantity2 <= 0)
                        throw new ValidationException(AppResource.MSG_DISCOUNT_QTYGRETERTHANZERO);
                }
                // For Type 1 the four quantities are put in a list as doubles and checked slot by
                // slot. A positive quantity may appear only once, and a zero quantity must have a
                // zero base price in its slot. Quantities 2, 5, 2, 0 fail at the first slot
                // because 2 occurs twice. Quantities 3, 0, 0, 0 with Price2 of 1.5 fail at the
                // second slot. Repeated zeros or negatives pass the duplicate test, and the A, B
                // and C prices are not checked.
                if (objDiscount.Type == 1)
                {
                    List<double> listQty = new List<double>();
                    listQty.Add((double)objDiscount.Quantity1);
                    listQty.Add((double)objDiscount.Quantity2);
                    listQty.Add((double)objDiscount.Quantity3);
                    listQty.Add((double)objDiscount.Quantity4);
                    for (int i = 0; i < listQty.Count; i++)
                    {
                        int selected;
                        double qu = listQty[i];
                        if (qu > 0)
                        {
                            selected = listQty.Where(x => x == qu).Count();
                            if (selected > 1)
                                throw new ValidationException(AppResource.MSG_DUPLICATENOTZEROQUANTITY_NOTALLOW);
                        }
                        if (i == 0)
                            if (qu == 0 && objDiscount.Price1 != 0)
                                throw new ValidationException(AppResource.MSG_QUANTITYPRICE_NONZERO);
                        if (i == 1)
                            if (qu == 0 && objDiscount.Price2 != 0)
                                throw new ValidationException(AppResource.MSG_QUANTITYPRICE_NONZERO);
                        if (i == 2)
                            if (qu == 0 && objDiscount.Price3 != 0)
                                throw new ValidationException(AppResource.MSG_QUANTITYPRICE_NONZERO);
                        if (i == 3)
                            if (qu == 0 && objDiscount.Price4 != 0)
                                throw new ValidationException(AppResource.MSG_QUANTITYPRICE_NONZERO);
                    }
                }
                // Type 3 applies the same zero-quantity rule to PercentOffPrice1 through
                // PercentOffPrice4 instead of the prices, with no duplicate check.
                if (objDiscount.Type == 3)
                {
                    if (objDiscount.Quantity1 == 0 && objDiscount.PercentOffPrice1 != 0)
                        throw new ValidationException(AppResource.MSG_QUANTITYPRICE_NONZERO);
                    if (objDiscount.Quantity2 == 0 && objDiscount.PercentOffPrice2 != 0)
                        throw new ValidationException(AppResource.MSG_QUANTITYPRICE_NONZERO);
                    if (objDiscount.Quantity3 == 0 && objDiscount.PercentOffPrice3 != 0)
                        throw new ValidationException(AppResource.MSG_QUANTITYPRICE_NONZERO);
                    if (objDiscount.Quantity4 == 0 && objDiscount.PercentOffPrice4 != 0)
                        throw new ValidationException(AppResource.MSG_QUANTITYPRICE_NONZERO);
                }

                result = true;
            }
            catch (Exception ex)
            {
                GlobalRMS.HandleError(ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Builds a new Hashtable of 40 entries on each call, so Add never meets a key left from an
        /// earlier call. The ID entry comes from the mQuantityDiscountID argument, not from
        /// objDiscount.ID. Renaming a key changes the name under which UpdateQuantityDiscount and
        /// InsertQuantityDiscount receive that value.
        /// </summary>
        public static void AssignQuantityDetails(clsDiscount objDiscount, int mQuantityDiscountID)
        {
            hsDiscount = new Hashtable();
            hsDiscount.Add("ID", mQuantityDiscountID);
            hsDiscount.Add("Description", objDiscount.Description);
            hsDiscount.Add("DiscountOddItems", objDiscount.DiscountOddItems);
            hsDiscount.Add("Quantity1", objDiscount.Quantity1);
            hsDiscount.Add("Price1", objDiscount.Price1);
            hsDiscount.Add("Price1A", objDiscount.Price1A);
            hsDiscount.Add("Price1B", objDiscount.Price1B);
            hsDiscount.Add("Price1C", objDiscount.Price1C);
            hsDiscount.Add("Quantity2", objDiscount.Quantity2);
            hsDiscount.Add("Price2", objDiscount.Price2);
            hsDiscount.Add("Price2A", objDiscount.Price2A);
            hsDiscount.Add("Price2B", objDiscount.Price2B);
            hsDiscount.Add("Price2C", objDiscount.Price2C);
            hsDiscount.Add("Quantity3", objDiscount.Quantity3);
            hsDiscount.Add("Price3", objDiscount.Price3);
            hsDiscount.Add("Price3A", objDiscount.Price3A);
            hsDiscount.Add("Price3B", objDiscount.Price3B);
            hsDiscount.Add("Price3C", objDiscount.Price3C);
            hsDiscount.Add("Quantity4", objDiscount.Quantity4);
            hsDiscount.Add("Price4", objDiscount.Price4);
            hsDiscount.Add("Price4A", objDiscount.Price4A);
            hsDiscount.Add("Price4B", objDiscount.Price4B);
            hsDiscount.Add("Price4C", objDiscount.Price4C);
            hsDiscount.Add("Type", objDiscount.Type);
            hsDiscount.Add("PercentOffPrice1", objDiscount.PercentOffPrice1);
            hsDiscount.Add("PercentOffPrice1A", objDiscount.PercentOffPrice1A);
            hsDiscount.Add("PercentOffPrice1B", objDiscount.PercentOffPrice1B);
            hsDiscount.Add("PercentOffPrice1C", objDiscount.PercentOffPrice1C);
            hsDiscount.Add("PercentOffPrice2", objDiscount.PercentOffPrice2);
            hsDiscount.Add("PercentOffPrice2A", objDiscount.PercentOffPrice2A);
            hsDiscount.Add("PercentOffPrice2B", objDiscount.PercentOffPrice2B);
            hsDiscount.Add("PercentOffPrice2C", objDiscount.PercentOffPrice2C);
            hsDiscount.Add("PercentOffPrice3", objDiscount.PercentOffPrice3);
            hsDiscount.Add("PercentOffPrice3A", objDiscount.PercentOffPrice3A);
            hsDiscount.Add("PercentOffPrice3B", objDiscount.PercentOffPrice3B);
            hsDiscount.Add("PercentOffPrice3C", objDiscount.PercentOffPrice3C);
            hsDiscount.Add("PercentOffPrice4", objDiscount.PercentOffPrice4);
            hsDiscount.Add("PercentOffPrice4A", objDiscount.PercentOffPrice4A);
            hsDiscount.Add("PercentOffPrice4B", objDiscount.PercentOffPrice4B);
            hsDiscount.Add("PercentOffPrice4C", objDiscount.PercentOffPrice4C);
        }
    }
}
