using System;
using System.Data;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;
using Bralerio.AppServices.MediatorBridge.VMGold.MF;

namespace Bralerio.AppServices.Example
{
    /// <summary>
    /// Registers a user, signs in with its credentials, asks for the advisor's licence and lists
    /// the states, adding those named on the command line first.
    /// Usage: Example loginid password name [state ...]
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: Example loginid password name [state ...]");
                return 2;
            }
            DataTable user = new DataTable();
            user.Columns.Add("loginid");
            user.Columns.Add("password");
            user.Columns.Add("ifaname");
            DataRow masterRow = user.Rows.Add(args[0], args[1], args[2]);
            Console.WriteLine("registered: " + new UserRegisterBridge().SaveMasterDetail(masterRow, new DataSet()));

            IchecklicenseBridge licence = new IchecklicenseBridge();
            string ifaid = licence.GetIFAID(args[0], args[1]);
            Console.WriteLine("IFAID: " + ifaid);
            Console.WriteLine("licence: " + (licence.GetCheckLicense(int.Parse(ifaid)) == 1 ? "valid" : "refused"));

            new DBHelper().ExecuteNonQuery(
                "INSERT INTO statemast (statename) SELECT s FROM unnest(@names) AS s WHERE s NOT IN (SELECT statename FROM statemast)",
                "@names", args[3..]);
            foreach (DataRow state in new LookUpBridge().GetState().Rows)
            {
                Console.WriteLine("state: " + state["statename"]);
            }
            return 0;
        }
    }
}
