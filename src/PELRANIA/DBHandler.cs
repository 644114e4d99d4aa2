/*
 * Reads exam data through stored procedures on the connection that DB.Get builds from the
 * encrypted configuration string, and maps the rows into Paper and CandidateDetail objects or a
 * DataTable. Each method opens its own connection and closes it through using blocks, so no state
 * is shared between calls. Database errors are not swallowed; they reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
namespace PELRANIA


{
    /// <summary>
    /// Holds one candidate row as strings; GetCandidateDetail sets ThumbMatched to an empty string
    /// and takes Centre from its argument, not from the row.
    /// </summary>
    public class CandidateDetail
    {
        public string FormNo { get; set; }
        public string RollNo { get; set; }
        public string ThumbMatched { get; set; }
        public string Name { get; set; }
        public string FName { get; set; }
        public string Paper { get; set; }
        public string PaperShift { get; set; }
        public string PaperTime { get; set; }
        public string PaperDate { get; set; }
        public string Centre { get; set; }
    }

}

namespace PELRANIA
{
    public class Paper
    {
        public string PaperCode { get; set; }
        public string PaperName { get; set; }
        public string PaperDate { get; set; }
        public string PaperTime { get; set; }

        /// <summary>
        /// Only code in this assembly can assign it; GetTodaysPaper sets it from the DETAILEDCODE
        /// column.
        /// </summary>
        public string DetailedCode { get; internal set; }
    }

    internal class DBHandler
    {
        public DBHandler()
        {
        }

        /// <summary>
        /// Errors reach the caller, so an empty list means no papers today.
        /// </summary>
        public List<Paper> GetTodaysPaper()
        {
            var list = new List<Paper>();
            string storedProcName = "GetDateSheet";
            try
            {
                using (var conn = EnterpriseBiometricApp.DB.Get())
                {
                    conn.Open();
                    // CommandType stays at its default of Text, so the procedure name is sent as a
                    // batch on its own.
                    using (var cmd = new SqlCommand(storedProcName, conn))
                    {
                        // After thirty seconds the command times out and throws.
                        cmd.CommandTimeout = 30;
                        try
                        {
                            using (var reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    var p = new Paper();
                                    p.PaperCode = reader["PaperCode"]?.ToString();
                                    // This overwrites the line above, so PaperCode comes from the
                                    // Paper column. Both columns must still exist, or the indexer
                                    // throws and the error reaches the caller.
                                    p.PaperCode = reader["Paper"]?.ToString();
                                    p.DetailedCode = reader["DETAILEDCODE"]?.ToString();
                                    p.PaperName = reader["DETAILEDCODEDESCR"]?.ToString();
                                    // The indexer returns DBNull for a null column, and DBNull's
                                    // ToString gives an empty string, so the null-conditional
                                    // operator never applies here and null columns become empty
                                    // strings.
                                    p.PaperDate = reader["PaperDate"]?.ToString();
                                    p.PaperTime = reader["PaperTime"]?.ToString();
                                    // Overwrites the value just read; both lookups must find a
                                    // column or the indexer throws, and the second result is the
                                    // one kept.
                                    p.PaperTime = reader["PAPERTIME"]?.ToString();
                                    list.Add(p);
                                }
                            }
                        }
                        catch (SqlException)
                        {
                            throw;
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return list;
        }

        public CandidateDetail GetCandidateDetail(string centerCode, string rollNo)
        {
            // Stays null when the procedure returns no rows, so callers must check for null.
            CandidateDetail detail = null;

            using (SqlConnection conn = EnterpriseBiometricApp.DB.Get())
            {
                conn.Open();

                using (SqlCommand cmd = new SqlCommand("GetCandidateInfo", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@CentreCode", centerCode);
                    cmd.Parameters.AddWithValue("@RollNo", rollNo);

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        // Only the first row is read; any further rows are ignored.
                        if (reader.Read())
                        {
                            // Convert.ToDateTime throws if PAPERDATE is null, while the other
                            // columns become empty strings; the date is written as a four-digit
                            // year, two-digit month and two-digit day joined by hyphens.
                            detail = new CandidateDetail
                            {
                                FormNo = reader["FormNo"].ToString(),
                                RollNo = reader["RollNo"].ToString(),
                                 ThumbMatched = "",
                                Name = reader["NAME"].ToString(),
                                FName = reader["FNAME"].ToString(),
                                Paper = reader["PAPER"].ToString(),
                                PaperShift = reader["PAPERSHIFT"].ToString(),
                                PaperTime = reader["PaperTime"].ToString(),
                                PaperDate = Convert.ToDateTime(reader["PAPERDATE"]).ToString("yyyy-MM-dd"),
                                Centre = centerCode
                            };
                        }
                    }
                }
            }

            return detail;
        }

        internal static DataTable GetPapers(string username, string shift)
        {
            DataTable dt = new DataTable();

            using (SqlConnection conn = EnterpriseBiometricApp.DB.Get())
            {
                conn.Open();

                using (SqlCommand cmd = new SqlCommand("GetPapers", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@CentreCode", username);
                    cmd.Parameters.AddWithValue("@shift", shift);

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        // Load reads the whole result set; with no rows it yields a table with the
                        // result's columns and zero rows.
                        dt.Load(reader);
                    }
                }
            }

            return dt;
        }



    }
}
