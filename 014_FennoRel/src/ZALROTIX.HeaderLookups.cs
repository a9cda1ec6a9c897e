/*
 * Reads one status value for an order number and tests whether a transaction number exists,
 * working through state shared across the partial class. SOHEADER_FIND rebuilds the shared query
 * text, runs it on the shared DbCommand inside any open transaction, and leaves its result in
 * class fields. ARHISHEA_Exists just counts matches through dataClass.
 */
using System;
using System.Data;
using Brarara;

namespace FennoRel
{
    public partial class ZALROTIX
    {
        internal bool
        SOHEADER_FIND(string ORDER_NO)
        {
            dataClass.logTrace.WriteInformation("FennoRel.ZALROTIX.SOHEADER_FIND - LogPoint: 50000");

            // Empties the shared builder so earlier query text is not carried into this one.
            sSQLSelect.Length = 0;

            sSQLSelect.Append("SELECT [STATUS] FROM SOHEADER ");
            sSQLSelect.Append("WHERE [ORDER_NO] = @ORDER_NO");

            DbCommand.Parameters.Clear();
            // Trailing spaces are trimmed before matching.
            DbCommand.Parameters.AddWithValue("@ORDER_NO", ORDER_NO.TrimEnd());
            DbCommand.CommandType = CommandType.Text;
            DbCommand.CommandText = sSQLSelect.ToString();
            DbCommand.Connection = dataClass.sqlInterface.dbConnection;

            // SqlClient rejects a command on a connection with an open transaction unless the
            // command carries it.
            if (dataClass.sqlInterface.inSqlTransaction)
                DbCommand.Transaction = dataClass.sqlInterface.dbSqlTran;
            else
                DbCommand.Transaction = null;

            System.Data.SqlClient.SqlDataReader dr = null;

            // Clearing first means a miss or failure leaves no values from an earlier lookup.
            Clear_SOHEADER_Fields();

            try
            {
                dr = DbCommand.ExecuteReader(CommandBehavior.Default);
                SOHEADER_Found = dr.Read();

                if (SOHEADER_Found)
                {
                    soheader_STATUS = (System.Convert.ToDecimal(dr["STATUS"]));
                }

                dr.Close();
                dr.Dispose();
            }
            catch (Exception err)
            {
                // The reader is null when ExecuteReader itself threw.
                if (dr != null)
                {
                    dr.Close();
                    dr.Dispose();
                }
                dataClass.logTrace.WriteException(err);
                throw new Exception("ZALROTIX.SOHEADER_FIND - Ex:" + err.Message.ToString() + ", Query: " + sSQLSelect.ToString());
            }

            // Stored untrimmed, whether or not a row was found.
            soheader_ORDER_NO = ORDER_NO;

            dataClass.logTrace.WriteInformation("FennoRel.ZALROTIX.SOHEADER_FIND - LogPoint: 59999");
 
            return SOHEADER_Found;
        }


        internal bool
        ARHISHEA_Exists(string TRAN_NO)
        {
            dataClass.logTrace.WriteInformation("FennoRel.ZALROTIX.ARHISHEA_Exists - LogPoint: 50000");
            
            // COUNT(*) returns an int, so the cast holds.
            return (int)dataClass.ExecuteScalar("SELECT COUNT(*) FROM ARHISHEA WHERE [TRAN_NO] = @Param", TRAN_NO.TrimEnd()) > 0;
        }
    }
}
