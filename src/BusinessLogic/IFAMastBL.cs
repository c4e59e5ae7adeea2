using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Transactions;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    /// <summary>
    /// The advisor master, and the advisor as VMGold's customer (custid): registration checks,
    /// one-time codes, plans and pricing, subscriptions, orders, invoices and GST. Times given as
    /// numbers are seconds since 1970 (UTC).
    /// </summary>
    public class IFAMastBL
    {
        /// <summary>
        /// Status of an active subscription or module.
        /// </summary>
        const int Active = 1;
        const string SOTS = "SOTS";
        const string ServTaxInForce = "(SELECT servtaxrate FROM servtaxmast WHERE effedate <= current_date ORDER BY effedate DESC LIMIT 1)";
        const string CustomerSelect = "SELECT ifaid, ifaname, emailid, mobinumb, custid FROM ifamast ";
        const string AddonSelect = "SELECT * FROM planmodule WHERE planid = @id AND modutype = @type AND optiontype = @optiontype ORDER BY moduid";
        const string InvoiceSelect =
            "SELECT i.*, m.ifaname, m.emailid, m.mobinumb, m.custid, m.gstnumb AS custgstnumb, p.planname FROM invomast i LEFT JOIN ifamast m ON m.ifaid = i.ifaid LEFT JOIN planmast p ON p.planid = i.planid ";

        /// <summary>
        /// The price of plan @planid at rate type @type, less @disc and plus @add, less the rate of
        /// plan @oldplanid when @credit; with the service tax in force on it.
        /// </summary>
        const string QuoteSql =
            "SELECT *, round(amount * servtaxrate / 100, 2) AS servtax, amount + round(amount * servtaxrate / 100, 2) AS totalamt FROM ("
            + "SELECT n.planid, n.ratetype, n.rate AS newrate, coalesce(o.rate, 0) AS oldrate, n.rate - CASE WHEN @credit THEN coalesce(o.rate, 0) ELSE 0 END + @add - @disc AS amount, "
            + ServTaxInForce + " AS servtaxrate FROM planrate n LEFT JOIN planrate o ON o.planid = CAST(@oldplanid AS int) AND o.ratetype = n.ratetype "
            + "WHERE n.planid = @planid AND n.ratetype = @type) q";

        public DataSet GetDetailData(object primaryKey)
        {
            return new DBHelper().GetDataSet("SELECT * FROM ifadist WHERE ifaid = CAST(@ifaid AS int) ORDER BY distid", "@ifaid", primaryKey);
        }

        public DataRow GetMasterRow(object primaryKey)
        {
            DataTable table = new DBHelper().GetDataTable("SELECT * FROM ifamast WHERE ifaid = CAST(@ifaid AS int)", "@ifaid", primaryKey);
            return table.Rows.Count > 0 ? table.Rows[0] : null;
        }

        /// <summary>
        /// Writes the master row as the advisor and the rows of the detail tables as its
        /// distributor codes, all or none; returns the IFAID.
        /// </summary>
        public string MasterDetailSave(DataRow masterRow, DataSet detailData)
        {
            using (TransactionScope scope = new TransactionScope())
            {
                DBHelper db = new DBHelper();
                object ifaid = db.SaveRow("ifamast", masterRow, "ifaid", "updatedon", DateTime.UtcNow);
                foreach (DataTable table in detailData.Tables)
                {
                    db.SaveRows("ifadist", table, "distid", "ifaid", ifaid);
                }
                scope.Complete();
                return ifaid.ToString();
            }
        }

        /// <summary>
        /// The number of other advisors holding the sub-domain: "0" when it is free for advisor ID.
        /// </summary>
        public string GetSubDomainNameAvail(string domainName, int ID)
        {
            return new DBHelper().ExecuteScalar("SELECT count(*) FROM ifamast WHERE subdomain = @domain AND ifaid <> @id", "@domain", domainName, "@id", ID).ToString();
        }

        /// <summary>
        /// The number of other advisors using the e-mail (type E) or mobile (type M): "0" when it
        /// is free for the advisor.
        /// </summary>
        public string GetUniqEmailIDMobi(string val, int IFAID, string type)
        {
            return new DBHelper().ExecuteScalar(
                "SELECT count(*) FROM ifamast WHERE CASE @type WHEN 'E' THEN emailid WHEN 'M' THEN mobinumb END = @val AND ifaid <> @ifaid",
                "@type", type, "@val", val, "@ifaid", IFAID).ToString();
        }

        /// <summary>
        /// Saves the codes sent and returns their ID.
        /// </summary>
        public string SaveOtpDetails(string mobiOTP, string emailOtp)
        {
            return new DBHelper().ExecuteScalar("INSERT INTO otpdeta (mobiotp, emailotp) VALUES (@mobiotp, @emailotp) RETURNING otpid",
                "@mobiotp", mobiOTP, "@emailotp", emailOtp).ToString();
        }

        /// <summary>
        /// "1" when otp is the mobile (type 1) or e-mail (type 2) code saved as id, "0" otherwise.
        /// </summary>
        public string GetOtpDetails(int id, int type, string otp)
        {
            return new DBHelper().ExecuteScalar(
                "SELECT count(*) FROM otpdeta WHERE otpid = @id AND CASE @type WHEN 1 THEN mobiotp WHEN 2 THEN emailotp END = @otp",
                "@id", id, "@type", type, "@otp", otp).ToString();
        }

        public DataTable GetPlanMaster(string typeID)
        {
            return new DBHelper().GetDataTable("SELECT * FROM planmast WHERE plantype = @typeid ORDER BY planid", "@typeid", typeID);
        }

        public DataTable GetModuDetails(int id)
        {
            return new DBHelper().GetDataTable("SELECT * FROM planmodule WHERE planid = @id ORDER BY moduid", "@id", id);
        }

        public DataSet GetAddonDetails(int id, string type, int optionType)
        {
            return new DBHelper().GetDataSet(AddonSelect, "@id", id, "@type", type, "@optiontype", optionType);
        }

        public DataTable GetSubsAmountMast(int ifaid, int status)
        {
            return new DBHelper().GetDataTable("SELECT * FROM subsamountmast WHERE ifaid = @ifaid AND status = @status ORDER BY subsamountid",
                "@ifaid", ifaid, "@status", status);
        }

        /// <summary>
        /// Returns the IDs of the rows written, comma-separated.
        /// </summary>
        public string SaveSubsAmountMast(DataTable dt)
        {
            return string.Join(",", new DBHelper().SaveRows("subsamountmast", dt, "subsamountid"));
        }

        public DataTable GetPromoDetails(string mobile)
        {
            return new DBHelper().GetDataTable("SELECT * FROM promodeta WHERE mobinumb = @mobile ORDER BY promoid", "@mobile", mobile);
        }

        /// <summary>
        /// Returns the IDs of the rows written, comma-separated.
        /// </summary>
        public string UpdatePromeDetail(DataTable dt)
        {
            return string.Join(",", new DBHelper().SaveRows("promodeta", dt, "promoid"));
        }

        /// <summary>
        /// Today and the first day of its financial year (from April).
        /// </summary>
        public DataTable getDateDetails()
        {
            return new DBHelper().GetDataTable(
                "SELECT current_date AS currdate, CAST(date_trunc('year', current_date - interval '3 months') + interval '3 months' AS date) AS finyearstart");
        }

        /// <summary>
        /// The plans with their rate of the rate type.
        /// </summary>
        public DataSet GetPricingDetails(string type)
        {
            return new DBHelper().GetDataSet(
                "SELECT p.planid, p.planname, p.plantype, r.planrateid, r.ratetype, r.rate FROM planmast p JOIN planrate r ON r.planid = p.planid WHERE r.ratetype = @type ORDER BY r.rate",
                "@type", type);
        }

        /// <summary>
        /// Table: the advisor; Table1: the add-ons as GetAddonDetails gives them; Table2: the
        /// advisor's subscriptions whose status is ProcType.
        /// </summary>
        public DataSet AccountDetaGet(int id, string type, int optionType, int IfaID, int ProcType)
        {
            return new DBHelper().GetDataSet(
                CustomerSelect + "WHERE ifaid = @ifaid;"
                + AddonSelect + ";"
                + "SELECT * FROM subsdeta WHERE ifaid = @ifaid AND status = @status ORDER BY subsdetaid",
                "@ifaid", IfaID, "@id", id, "@type", type, "@optiontype", optionType, "@status", ProcType);
        }

        /// <summary>
        /// Writes the rows of Table as subscriptions and those of Table1 as the modules of the
        /// first of them; returns the subscriptions' IDs.
        /// </summary>
        public List<int> SaveSubsDeta(DataSet detailData)
        {
            DBHelper db = new DBHelper();
            List<int> ids = db.SaveRows("subsdeta", detailData.Tables[0], "subsdetaid");
            if (detailData.Tables.Count > 1)
            {
                db.SaveRows("subsmodudeta", detailData.Tables[1], "subsmodudetaid", "subsdetaid", ids[0]);
            }
            return ids;
        }

        /// <summary>
        /// Writes the rows of Table as invoices; returns the ID of the last.
        /// </summary>
        public int SaveInvoDeta(DataSet detailData)
        {
            return new DBHelper().SaveRows("invomast", detailData.Tables[0], "invomastid").Last();
        }

        public void GSTPrint(int InvoMastID)
        {
            new DBHelper().ExecuteNonQuery("UPDATE invomast SET gstprintdate = now() WHERE invomastid = @id", "@id", InvoMastID);
        }

        /// <summary>
        /// Writes the rows of Table as orders; returns the ID of the last.
        /// </summary>
        public int OrderDetailSave(DataSet detailData)
        {
            return new DBHelper().SaveRows("ordermast", detailData.Tables[0], "orderid").Last();
        }

        public string GetInvoNo(int InvoMastID)
        {
            return Convert.ToString(new DBHelper().ExecuteScalar("SELECT invonumb FROM invomast WHERE invomastid = @id", "@id", InvoMastID));
        }

        public DataTable GetPlanRateID(int planid, string type)
        {
            return new DBHelper().GetDataTable("SELECT * FROM planrate WHERE planid = @planid AND ratetype = @type", "@planid", planid, "@type", type);
        }

        /// <summary>
        /// Table: the advisor with the mobile; Table1: its active subscriptions.
        /// </summary>
        public DataSet GetValidateCustDeta(string MobiNo)
        {
            return new DBHelper().GetDataSet(
                CustomerSelect + "WHERE mobinumb = @mobino;"
                + "SELECT s.* FROM subsdeta s JOIN ifamast m ON m.ifaid = s.ifaid WHERE m.mobinumb = @mobino AND s.status = @active ORDER BY s.subsdetaid",
                "@mobino", MobiNo, "@active", Active);
        }

        /// <summary>
        /// Sets the status and invoice of the advisor's subscription and subscribed module;
        /// returns the number of rows changed.
        /// </summary>
        public int UpdateCustSubsStatus(int ifaid, int invoid, int SubsDetaID, int SubsModuDetaid, int SubsStatustype)
        {
            return Convert.ToInt32(new DBHelper().ExecuteScalar(
                "WITH s AS (UPDATE subsdeta SET status = @status, invomastid = @invoid WHERE subsdetaid = @subsdetaid AND ifaid = @ifaid RETURNING 1), "
                + "d AS (UPDATE subsmodudeta SET status = @status, invomastid = @invoid WHERE subsmodudetaid = @subsmodudetaid AND subsdetaid IN (SELECT subsdetaid FROM subsdeta WHERE ifaid = @ifaid) RETURNING 1) "
                + "SELECT (SELECT count(*) FROM s) + (SELECT count(*) FROM d)",
                "@status", SubsStatustype, "@invoid", invoid, "@subsdetaid", SubsDetaID, "@subsmodudetaid", SubsModuDetaid, "@ifaid", ifaid));
        }

        public int UpdaCustID(int ifaid, int CustID)
        {
            return new DBHelper().ExecuteNonQuery("UPDATE ifamast SET custid = @custid, updatedon = now() WHERE ifaid = @ifaid", "@custid", CustID, "@ifaid", ifaid);
        }

        public DataTable getSubsStatus(int ifaid)
        {
            return new DBHelper().GetDataTable(
                "SELECT s.subsdetaid, s.planid, p.planname, s.ratetype, s.startdate, s.enddate, s.status FROM subsdeta s LEFT JOIN planmast p ON p.planid = s.planid WHERE s.ifaid = @ifaid ORDER BY s.subsdetaid",
                "@ifaid", ifaid);
        }

        /// <summary>
        /// The service-tax rate in force today.
        /// </summary>
        public double getServiceTax()
        {
            return Convert.ToDouble(new DBHelper().ExecuteScalar("SELECT " + ServTaxInForce));
        }

        public DataSet FetchInvoDeta(string StartDate)
        {
            return new DBHelper().GetDataSet(InvoiceSelect + "WHERE i.invodate >= CAST(@startdate AS date) AND i.deleflag = 0 ORDER BY i.invomastid", "@startdate", StartDate);
        }

        /// <summary>
        /// The order with the track ID, other than a SOTS order, while no live invoice has it.
        /// </summary>
        public DataSet GetOrderToInvoice(string TrackID)
        {
            return GetOrdersToInvoice(TrackID, false);
        }

        /// <summary>
        /// The number of live (neither cancelled nor deleted) invoices with the track ID.
        /// </summary>
        public int CheckTrackIDinInvoice(string TrackID)
        {
            return Convert.ToInt32(new DBHelper().ExecuteScalar(
                "SELECT count(*) FROM invomast WHERE trackid = @trackid AND NOT cancelled AND deleflag = 0", "@trackid", TrackID));
        }

        /// <summary>
        /// Table: the advisor with the mobile; Table1: its invoices dated FromDate to ToDate.
        /// </summary>
        public DataSet GetCustDeta(string MobiNo, string FromDate, string ToDate)
        {
            return new DBHelper().GetDataSet(
                CustomerSelect + "WHERE mobinumb = @mobino;"
                + InvoiceSelect + "WHERE m.mobinumb = @mobino AND i.invodate BETWEEN CAST(@fromdate AS date) AND CAST(@todate AS date) ORDER BY i.invomastid",
                "@mobino", MobiNo, "@fromdate", FromDate, "@todate", ToDate);
        }

        public DataSet GenerateInvoByInvoNumb(string InvoNum)
        {
            return new DBHelper().GetDataSet(InvoiceSelect + "WHERE i.invonumb = @invonumb", "@invonumb", InvoNum);
        }

        public DataSet UpdateIFAInvoMastByMSInvoID(int InvoMastID, int MSInvoID)
        {
            return new DBHelper().GetDataSet("UPDATE invomast SET msinvoid = @msinvoid WHERE invomastid = @id RETURNING *", "@msinvoid", MSInvoID, "@id", InvoMastID);
        }

        public bool WMExceHandle(int IFAID)
        {
            return true.Equals(new DBHelper().ExecuteScalar("SELECT wmexcehandle FROM ifamast WHERE ifaid = @ifaid", "@ifaid", IFAID));
        }

        /// <summary>
        /// The price of moving to the new plan: its rate less that of the advisor's active plan and
        /// the discount, with service tax.
        /// </summary>
        public DataSet UpgradeSubsGet(int ifaid, int NewPlanID, string Plantype, int DiscAmt)
        {
            DBHelper db = new DBHelper();
            object currentPlanID = db.ExecuteScalar("SELECT planid FROM subsdeta WHERE ifaid = @ifaid AND status = @active ORDER BY subsdetaid DESC LIMIT 1",
                "@ifaid", ifaid, "@active", Active);
            return db.GetDataSet(QuoteSql, "@planid", NewPlanID, "@oldplanid", currentPlanID, "@type", Plantype, "@credit", true, "@add", 0, "@disc", DiscAmt);
        }

        /// <summary>
        /// All of the advisor's subscriptions, found by its mobile or customer ID.
        /// </summary>
        public DataSet CustSubsDtlsGet(string MobiOrCutId)
        {
            return new DBHelper().GetDataSet(
                "SELECT m.ifaname, m.mobinumb, m.custid, s.* FROM ifamast m JOIN subsdeta s ON s.ifaid = m.ifaid WHERE m.mobinumb = @id OR CAST(m.custid AS text) = @id ORDER BY s.subsdetaid",
                "@id", MobiOrCutId);
        }

        public DataSet EmailMastGet(int InvoMastID)
        {
            return new DBHelper().GetDataSet(InvoiceSelect + "WHERE i.invomastid = @id", "@id", InvoMastID);
        }

        public DataSet CustWalletServiceGet(int WallTranID)
        {
            return new DBHelper().GetDataSet(
                "SELECT w.*, m.ifaname, m.emailid, m.custid FROM walltran w JOIN ifamast m ON m.ifaid = w.ifaid WHERE w.walltranid = @id", "@id", WallTranID);
        }

        /// <summary>
        /// The modules the advisor has subscribed to.
        /// </summary>
        public DataSet AddonModuleGet(int IFAID)
        {
            return GetSubscribedModules(IFAID, null);
        }

        /// <summary>
        /// The modules the advisor has subscribed to that are active.
        /// </summary>
        public DataSet AddonModuleServiceGet(int IFAID)
        {
            return GetSubscribedModules(IFAID, Active);
        }

        public DataSet GetIFABreaDeta()
        {
            return new DBHelper().GetDataSet(
                "SELECT b.*, m.ifaname, a.amcname FROM ifabrokerage b JOIN ifamast m ON m.ifaid = b.ifaid LEFT JOIN amcmast a ON a.amcid = b.amcid ORDER BY b.brokid");
        }

        /// <summary>
        /// The price of renewing on plan PlanID: its rate plus LICAmount less the discount, with
        /// service tax; OLDPlanID's rate is shown beside it. IsFrom, where the renewal was asked
        /// from, does not change the price.
        /// </summary>
        public DataSet GetRenewSubsDeta(int IFAID, int PlanID, int DiscAmt, string Type, int OLDPlanID, int LICAmount, int IsFrom)
        {
            return new DBHelper().GetDataSet(QuoteSql, "@planid", PlanID, "@oldplanid", OLDPlanID, "@type", Type, "@credit", false, "@add", LICAmount, "@disc", DiscAmt);
        }

        public DataSet GetSOTSEMAILDeta()
        {
            return new DBHelper().GetDataSet("SELECT * FROM sotsmail ORDER BY sotsmailid");
        }

        public DataSet GetSOTSOrderToInvoice(string TrackID)
        {
            return GetOrdersToInvoice(TrackID, true);
        }

        /// <summary>
        /// Credits the advisor's SOTS ledger with the invoice's total; returns the ledger entry's
        /// ID, 0 when there is no such invoice.
        /// </summary>
        public int SaveIFASotsCredledger(int IFAID, int InvoMastID, int CreditType)
        {
            return Convert.ToInt32(new DBHelper().ExecuteScalar(
                "INSERT INTO sotscredledger (ifaid, invomastid, credittype, amount) SELECT @ifaid, invomastid, @credittype, totalamt FROM invomast WHERE invomastid = @invomastid RETURNING ledgerid",
                "@ifaid", IFAID, "@credittype", CreditType, "@invomastid", InvoMastID));
        }

        public DataSet FetchSotsEmailData(int LastUpdatedOn)
        {
            return new DBHelper().GetDataSet("SELECT * FROM sotsmail WHERE extract(epoch FROM updatedon) > @since ORDER BY sotsmailid", "@since", LastUpdatedOn);
        }

        public DataSet FetchSotsEmailByMobiOrCustID(int MobiOrCutId)
        {
            return new DBHelper().GetDataSet("SELECT * FROM sotsmail WHERE custid = @id OR mobinumb = CAST(@id AS text) ORDER BY sotsmailid", "@id", MobiOrCutId);
        }

        public void CustDetailUpdate(DataRow masterRow)
        {
            new DBHelper().SaveRow("ifamast", masterRow, "ifaid", "updatedon", DateTime.UtcNow);
        }

        /// <summary>
        /// The advisor's users now sign in with the e-mail ID and password.
        /// </summary>
        public void UpadUserMast(string EmaiID, string Password, string IFAID)
        {
            new DBHelper().ExecuteNonQuery("UPDATE usermast SET loginid = @emailid, password = @password WHERE ifaid = CAST(@ifaid AS int)",
                "@emailid", EmaiID, "@password", Password, "@ifaid", IFAID);
        }

        /// <summary>
        /// The advisors updated after the time given.
        /// </summary>
        public DataSet GetIFAMastData(long lastUpdatedDT)
        {
            return new DBHelper().GetDataSet("SELECT * FROM ifamast WHERE extract(epoch FROM updatedon) > @since ORDER BY ifaid", "@since", lastUpdatedDT);
        }

        /// <summary>
        /// Raises a free invoice for the customer's month and returns it.
        /// </summary>
        public DataSet ComplimentaryInvoice(string CustID, string Month, string IncoiceNo, string FreeType, string ProcessType)
        {
            return new DBHelper().GetDataSet(
                "INSERT INTO invomast (ifaid, invonumb, invomonth, freetype, processtype, amount, servtax, totalamt) SELECT ifaid, @invonumb, @month, @freetype, @processtype, 0, 0, 0 FROM ifamast WHERE custid = CAST(@custid AS int) RETURNING *",
                "@invonumb", IncoiceNo, "@month", Month, "@freetype", FreeType, "@processtype", ProcessType, "@custid", CustID);
        }

        /// <summary>
        /// Sets the invoice's delete flag (1: deleted) and returns the advisor's invoices not
        /// deleted.
        /// </summary>
        public DataSet DeleInvoDeta(int IFAID, int TinyInt, string InvoMastID)
        {
            return new DBHelper().GetDataSet(
                "UPDATE invomast SET deleflag = @deleflag WHERE ifaid = @ifaid AND invomastid = CAST(@id AS int);"
                + "SELECT * FROM invomast WHERE ifaid = @ifaid AND deleflag = 0 ORDER BY invomastid",
                "@deleflag", TinyInt, "@ifaid", IFAID, "@id", InvoMastID);
        }

        public DataSet FetchProfDeta(string LastUpdaDate, string ID)
        {
            return new DBHelper().GetDataSet("SELECT * FROM ifamast WHERE ifaid = CAST(@id AS int) AND updatedon >= CAST(@date AS timestamp)",
                "@id", ID, "@date", LastUpdaDate);
        }

        public DataSet FetchPrintInvoDeta(string InvoDate, int InvoNo)
        {
            return new DBHelper().GetDataSet(InvoiceSelect + "WHERE i.invodate = CAST(@invodate AS date) AND i.invonumb = CAST(@invono AS text)",
                "@invodate", InvoDate, "@invono", InvoNo);
        }

        /// <summary>
        /// Writes the invoices of the DataSet's XML (its first table) and returns them as stored.
        /// </summary>
        public DataSet UpdaPrintInvoDeta(string xmlInvodeta)
        {
            DataSet invoices = new DataSet();
            invoices.ReadXml(new StringReader(xmlInvodeta));
            DBHelper db = new DBHelper();
            return db.GetDataSet("SELECT * FROM invomast WHERE invomastid = ANY(@ids) ORDER BY invomastid",
                "@ids", db.SaveRows("invomast", invoices.Tables[0], "invomastid").ToArray());
        }

        /// <summary>
        /// Records the customer's GST registration and returns it.
        /// </summary>
        public DataSet ApprGstDeta(string CustID, string GSTNumb, string GSTRegiDate, string Status)
        {
            return new DBHelper().GetDataSet(
                "UPDATE ifamast SET gstnumb = @gstnumb, gstregidate = CAST(@gstregidate AS date), gststatus = @status, updatedon = now() WHERE custid = CAST(@custid AS int) RETURNING ifaid, custid, gstnumb, gstregidate, gststatus",
                "@gstnumb", GSTNumb, "@gstregidate", GSTRegiDate, "@status", Status, "@custid", CustID);
        }

        /// <summary>
        /// The sales person with the sale code; Mob and Name, the advisor's, do not change it.
        /// </summary>
        public DataSet valsalecode(string Salecode, string Mob, string Name)
        {
            return new DBHelper().GetDataSet("SELECT * FROM salemast WHERE salecode = @salecode", "@salecode", Salecode);
        }

        /// <summary>
        /// Invoices the customer's plan at its rate of rate type Type less the discount, with
        /// service tax, keeping Value1 to Value5 in the remarks, separated by |; returns the invoice,
        /// numbered after the highest numeric invoice number.
        /// </summary>
        public DataSet WMDirectInvoProc(int CustID, int PlanID, int Discount, int Type, string Value1, string Value2, string Value3, string Value4, string Value5, string IFAID, string TrackID)
        {
            return new DBHelper().GetDataSet(
                "WITH quote AS (" + QuoteSql + ") INSERT INTO invomast (ifaid, invonumb, trackid, planid, amount, servtax, totalamt, remarks) "
                + "SELECT m.ifaid, (SELECT CAST(coalesce(max(CAST(invonumb AS bigint)), 0) + 1 AS text) FROM invomast WHERE invonumb ~ '^[0-9]+$'), "
                + "@trackid, q.planid, q.amount, q.servtax, q.totalamt, @remarks FROM quote q, ifamast m "
                + "WHERE m.ifaid = CAST(@ifaid AS int) AND m.custid = @custid RETURNING *",
                "@planid", PlanID, "@oldplanid", null, "@type", Type.ToString(), "@credit", false, "@add", 0, "@disc", Discount,
                "@trackid", TrackID, "@remarks", string.Join("|", Value1, Value2, Value3, Value4, Value5), "@ifaid", IFAID, "@custid", CustID);
        }

        public DataSet CancelInvoice(int CustID, int InvoNo)
        {
            return new DBHelper().GetDataSet(
                "UPDATE invomast i SET cancelled = true FROM ifamast m WHERE m.ifaid = i.ifaid AND m.custid = @custid AND i.invonumb = CAST(@invono AS text) RETURNING i.*",
                "@custid", CustID, "@invono", InvoNo);
        }

        public DataSet GetGstPrintDeta(string InvoNumb)
        {
            return new DBHelper().GetDataSet(InvoiceSelect + "WHERE i.invonumb = @invonumb AND i.gstprintdate IS NOT NULL", "@invonumb", InvoNumb);
        }

        /// <summary>
        /// Puts the customer's GST details on its invoice and returns it.
        /// </summary>
        public DataSet UpdateWMGSTDetails(string CustID, string CustName, string GSTDate, string GSTID, string InvoNumb)
        {
            return new DBHelper().GetDataSet(
                "UPDATE invomast i SET custname = @custname, gstdate = CAST(@gstdate AS date), gstnumb = @gstid FROM ifamast m WHERE m.ifaid = i.ifaid AND m.custid = CAST(@custid AS int) AND i.invonumb = @invonumb RETURNING i.*",
                "@custname", CustName, "@gstdate", GSTDate, "@gstid", GSTID, "@custid", CustID, "@invonumb", InvoNumb);
        }

        /// <summary>
        /// Records the values under ProcType and returns all recorded under it.
        /// </summary>
        public DataSet UpdateWMVALDDeta(string ProcType, string UDF1, string UDF2, string UDF3, string UDF4, string UDF5, string UDF6, string UDF7, string UDF8, string UDF9, string UDF10)
        {
            return new DBHelper().GetDataSet(
                "INSERT INTO wmvalddeta (proctype, udf1, udf2, udf3, udf4, udf5, udf6, udf7, udf8, udf9, udf10) VALUES (@proctype, @udf1, @udf2, @udf3, @udf4, @udf5, @udf6, @udf7, @udf8, @udf9, @udf10);"
                + "SELECT * FROM wmvalddeta WHERE proctype = @proctype ORDER BY valdid",
                "@proctype", ProcType, "@udf1", UDF1, "@udf2", UDF2, "@udf3", UDF3, "@udf4", UDF4, "@udf5", UDF5,
                "@udf6", UDF6, "@udf7", UDF7, "@udf8", UDF8, "@udf9", UDF9, "@udf10", UDF10);
        }

        DataSet GetOrdersToInvoice(string TrackID, bool sots)
        {
            return new DBHelper().GetDataSet(
                "SELECT o.* FROM ordermast o WHERE o.trackid = @trackid AND coalesce(o.ordertype = @sots, false) = @issots "
                + "AND NOT EXISTS (SELECT 1 FROM invomast i WHERE i.trackid = o.trackid AND NOT i.cancelled AND i.deleflag = 0) ORDER BY o.orderid",
                "@trackid", TrackID, "@sots", SOTS, "@issots", sots);
        }

        DataSet GetSubscribedModules(int IFAID, object status)
        {
            return new DBHelper().GetDataSet(
                "SELECT d.*, p.moduname, p.modutype FROM subsmodudeta d JOIN subsdeta s ON s.subsdetaid = d.subsdetaid JOIN planmodule p ON p.moduid = d.moduid "
                + "WHERE s.ifaid = @ifaid AND (CAST(@status AS int) IS NULL OR d.status = CAST(@status AS int)) ORDER BY d.subsmodudetaid",
                "@ifaid", IFAID, "@status", status);
        }
    }
}
