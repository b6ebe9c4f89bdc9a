/*
 * Stores and reads poll records in SQL Server through ADO.NET. Each public method opens its own
 * SqlConnection from ConnectionString.GetConnectionString() and builds command text by joining
 * Encoding.GetString fragments with the caller's values. Most methods call
 * ConfigDB.RENSALIO_CheckSql() before using the connection. The add, delete and update methods
 * catch exceptions raised inside their try blocks and report -1, while the reader methods return a
 * live SqlDataReader, so callers must close it. Methods with the Sj prefix also place a sid value
 * into their command text.
 */
namespace shujuc {
    using model;
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public class PollDB {
        /// <summary>
        /// The static constructor runs once, before the first PollDB instance is built or any of
        /// its members are used, so Encoding.Initialize() has finished before any
        /// Encoding.GetString call below.
        /// </summary>
        static PollDB() {
            Encoding.Initialize();
        }

        /// <summary>
        /// Returns the identifier given to the new poll, or -1 when a step inside the try fails;
        /// the two commands are separate round trips on one connection.
        /// </summary>
        public int AddPoll(string title, string items, string vote, bool multiple, bool inIndex) {
            SqlConnection connection = new SqlConnection(ConnectionString.GetConnectionString());
            ConfigDB.RENSALIO_CheckSql();
            // Open sits outside the try, so a failed open throws to the caller instead of
            // returning -1, and the finally block never runs for it.
            connection.Open();
            int num = -1;
            try {
                SqlCommand command = new SqlCommand(Encoding.GetString("UwBFAEwARQBDAFQAIABNAGEAeAAoAFAAbwBsAGwASQBEACkAIAArACAAMQAgAEYAUgBPAE0AIABQAG8AbABsAA=="), connection);
                // A DBNull scalar turns into "" through ToString, which selects the fallback on
                // the next line; a null scalar would throw here, and the catch block turns that
                // into -1.
                string tempMax = command.ExecuteScalar().ToString();
                // The scalar result, or the fallback fragment when it is empty, is parsed as the
                // identifier written into the insert; a value that is not an integer throws and
                // ends as -1.
                num = int.Parse((tempMax == "") ? Encoding.GetString("MQA=") : tempMax);
                // String arguments pass through Replace before they are joined in, and each bool
                // is written as one of two fixed fragments, so true and false always produce
                // different text.
                SqlCommand command2 = new SqlCommand(Encoding.GetString("SQBOAFMARQBSAFQAIABJAE4AVABPACAAUABvAGwAbAAgACgAUABvAGwAbABJAEQALABUAGkAdABsAGUALABJAHQAZQBtAHMALABWAG8AdABlACwATQB1AGwAdABpAHAAbABlACwAaQBuAEkAbgBkAGUAeAApACAAVgBBAEwAVQBFAFMAIAAoAA==") + num + Encoding.GetString("LAAnAA==") + title.Replace(Encoding.GetString("JwA="), Encoding.GetString("JwAnAA==")) + Encoding.GetString("")+ Encoding.GetString("JwA=") + items.Replace(Encoding.GetString("JwA="), Encoding.GetString("JwAnAA==")) + Encoding.GetString("")+ Encoding.GetString("JwA=") + vote.Replace(Encoding.GetString("JwA="), Encoding.GetString("JwAnAA==")) + Encoding.GetString("JwAsAA==") + (multiple ? Encoding.GetString("MQA=") : Encoding.GetString("MAA=")) + Encoding.GetString("LAA=") + (inIndex ? Encoding.GetString("MQA=") : Encoding.GetString("MAA=")) + Encoding.GetString("KQA="), connection);
                command2.ExecuteNonQuery();
            }
            catch {
                // Any failure, including one in the second command after num was already set,
                // resets the result so callers never see an identifier for a row that was not
                // written.
                num = -1;
            }
            finally {
                connection.Close();
            }
            return num;
        }
        /// <summary>
        /// Same flow as AddPoll, with sid appended as the last value in the inserted text.
        /// </summary>
        public int SjAddPoll(string title, string items, string vote, bool multiple, bool inIndex, int sid) {
            SqlConnection connection = new SqlConnection(ConnectionString.GetConnectionString());
            ConfigDB.RENSALIO_CheckSql();
            connection.Open();
            int num = -1;
            try {
                SqlCommand command = new SqlCommand(Encoding.GetString("UwBFAEwARQBDAFQAIABNAGEAeAAoAFAAbwBsAGwASQBEACkAIAArACAAMQAgAEYAUgBPAE0AIABQAG8AbABsAA=="), connection);
                string tempMax = command.ExecuteScalar().ToString();
                num = int.Parse((tempMax == "") ? Encoding.GetString("MQA=") : tempMax);
                SqlCommand command2 = new SqlCommand(Encoding.GetString("SQBOAFMARQBSAFQAIABJAE4AVABPACAAUABvAGwAbAAgACgAUABvAGwAbABJAEQALABUAGkAdABsAGUALABJAHQAZQBtAHMALABWAG8AdABlACwATQB1AGwAdABpAHAAbABlACwAaQBuAEkAbgBkAGUAeAAsAHMAagBpAGQAKQAgAFYAQQBMAFUARQBTACAAKAA=") + num + Encoding.GetString("LAAnAA==") + title.Replace(Encoding.GetString("JwA="), Encoding.GetString("JwAnAA==")) + Encoding.GetString("")+ Encoding.GetString("JwA=") + items.Replace(Encoding.GetString("JwA="), Encoding.GetString("JwAnAA==")) + Encoding.GetString("")+ Encoding.GetString("JwA=") + vote.Replace(Encoding.GetString("JwA="), Encoding.GetString("JwAnAA==")) + Encoding.GetString("JwAsAA==") + (multiple ? Encoding.GetString("MQA=") : Encoding.GetString("MAA=")) + Encoding.GetString("LAA=") + (inIndex ? Encoding.GetString("MQA=") : Encoding.GetString("MAA=")) + Encoding.GetString("LAA=") + sid + Encoding.GetString("KQA="), connection);
                command2.ExecuteNonQuery();
            }
            catch {
                num = -1;
            }
            finally {
                connection.Close();
            }
            return num;
        }
        /// <summary>
        /// Returns the row count from ExecuteNonQuery, so 0 means nothing matched the given pollID,
        /// and -1 means an exception occurred; here Open is inside the try, so a failed open also
        /// gives -1.
        /// </summary>
        public int DeletePoll(int pollID) {
            SqlConnection connection = new SqlConnection(ConnectionString.GetConnectionString());
            ConfigDB.RENSALIO_CheckSql();
            SqlCommand command = new SqlCommand(Encoding.GetString("RABFAEwARQBUAEUAIABGAFIATwBNACAAUABvAGwAbAAgAFcASABFAFIARQAgAFAAbwBsAGwASQBEACAAPQAgAA==") + pollID, connection);
            int num = 0;
            try {
                connection.Open();
                num = command.ExecuteNonQuery();
            }
            catch {
                num = -1;
            }
            finally {
                connection.Close();
            }
            return num;
        }

        /// <summary>
        /// Always returns a PollDetails object; when no row matches, it keeps its default field
        /// values, and callers cannot tell this apart from a failed lookup except by those
        /// defaults.
        /// </summary>
        public PollDetails GetPollDetails(int pollID) {
            SqlConnection connection = new SqlConnection(ConnectionString.GetConnectionString());
            ConfigDB.RENSALIO_CheckSql();
            SqlCommand command = new SqlCommand(Encoding.GetString("UwBFAEwARQBDAFQAIABQAG8AbABsAEkARAAsAFQAaQB0AGwAZQAsAEkAdABlAG0AcwAsAFYAbwB0AGUALABNAHUAbAB0AGkAcABsAGUALABpAG4ASQBuAGQAZQB4ACwAcwBqAGkAZAAgAEYAUgBPAE0AIABQAG8AbABsACAAVwBIAEUAUgBFAAkAUABvAGwAbABJAEQAIAA9ACAA") + pollID, connection);
            PollDetails details = new PollDetails();
            connection.Open();
            try {
                // There is no catch block, so an exception from the reader, or from reading a
                // DBNull with GetString or GetInt32, reaches the caller after the finally block
                // closes the connection.
                SqlDataReader reader = command.ExecuteReader();
                if (reader.HasRows) {
                    // Only the first row is read, even if more than one matches.
                    reader.Read();
                    // Ordinal 0 is not read; the identifier comes from the argument, and the other
                    // fields come from ordinals 1 to 6 in that fixed order.
                    details.PollID = pollID;
                    details.Title = reader.GetString(1);
                    details.Items = reader.GetString(2);
                    details.Vote = reader.GetString(3);
                    // Both flags are compared as text against the same fragment, so any other
                    // stored value, including a DBNull that becomes "", reads as false.
                    details.Multiple = reader.GetValue(4).ToString() == Encoding.GetString("MQA=");
                    details.inIndex = reader.GetValue(5).ToString() == Encoding.GetString("MQA=");
                    details.Sjid = reader.GetInt32(6);
                }
            }
            finally {
                connection.Close();
            }
            return details;
        }

        /// <summary>
        /// CommandBehavior.CloseConnection ties the connection's lifetime to the returned reader,
        /// so the caller must close or dispose the reader to release the connection.
        /// </summary>
        public System.Data.SqlClient.SqlDataReader GetPolls() {
            SqlConnection connection = new SqlConnection(ConnectionString.GetConnectionString());
            ConfigDB.RENSALIO_CheckSql();
            SqlCommand command = new SqlCommand(Encoding.GetString("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAFAAbwBsAGwAIAB3AGgAZQByAGUAIABzAGoAaQBkAD0AMAAgAE8AUgBEAEUAUgAgAEIAWQAgAFAAbwBsAGwASQBEAA=="), connection);
            connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }
        public System.Data.SqlClient.SqlDataReader SjGetPolls(int sid) {
            SqlConnection connection = new SqlConnection(ConnectionString.GetConnectionString());
            ConfigDB.RENSALIO_CheckSql();
            SqlCommand command = new SqlCommand(Encoding.GetString("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAFAAbwBsAGwAIAB3AGgAZQByAGUAIABzAGoAaQBkAD0A") + sid + Encoding.GetString("IABPAFIARABFAFIAIABCAFkAIABQAG8AbABsAEkARAA="), connection);
            connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// This overload is chosen by its int argument, which is appended to the command text as
        /// is; the two-argument SjGetPolls does the same with sid first.
        /// </summary>
        public System.Data.SqlClient.SqlDataReader GetPolls(int inIndex) {
            SqlConnection connection = new SqlConnection(ConnectionString.GetConnectionString());
            ConfigDB.RENSALIO_CheckSql();
            SqlCommand command = new SqlCommand(Encoding.GetString("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAFAAbwBsAGwAIAB3AGgAZQByAGUAIABzAGoAaQBkAD0AMAAgAGEAbgBkACAAaQBuAEkAbgBkAGUAeAA9AA==") + inIndex + Encoding.GetString("IABPAFIARABFAFIAIABCAFkAIABQAG8AbABsAEkARAAgAGQAZQBzAGMA"), connection);
            connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }
        public System.Data.SqlClient.SqlDataReader SjGetPolls(int inIndex, int sid) {
            SqlConnection connection = new SqlConnection(ConnectionString.GetConnectionString());
            ConfigDB.RENSALIO_CheckSql();
            SqlCommand command = new SqlCommand(Encoding.GetString("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAFAAbwBsAGwAIAB3AGgAZQByAGUAIABzAGoAaQBkAD0A") + sid + Encoding.GetString("IABhAG4AZAAgAGkAbgBJAG4AZABlAHgAPQA=") + inIndex + Encoding.GetString("IABPAFIARABFAFIAIABCAFkAIABQAG8AbABsAEkARAAgAGQAZQBzAGMA"), connection);
            connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Fill normally opens and closes a closed connection itself; because the connection is
        /// opened first, it stays open after Fill, and the finally block closes it. Exceptions are
        /// not caught and reach the caller.
        /// </summary>
        public System.Data.DataSet GetPollsByDataSet() {
            SqlConnection selectConnection = new SqlConnection(ConnectionString.GetConnectionString());
            SqlDataAdapter adapter = new SqlDataAdapter(Encoding.GetString("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAFAAbwBsAGwAIAB3AGgAZQByAGUAIABzAGoAaQBkAD0AMAAgAE8AUgBEAEUAUgAgAEIAWQAgAFAAbwBsAGwASQBEAA=="), selectConnection);
            selectConnection.Open();
            DataSet dataSet = new DataSet();
            try {
                adapter.Fill(dataSet);
            }
            finally {
                selectConnection.Close();
            }
            return dataSet;
        }
        /// <summary>
        /// Same as GetPollsByDataSet, with sid appended to the query text.
        /// </summary>
        public System.Data.DataSet SjGetPollsByDataSet(int sid) {
            SqlConnection selectConnection = new SqlConnection(ConnectionString.GetConnectionString());
            SqlDataAdapter adapter = new SqlDataAdapter(Encoding.GetString("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAFAAbwBsAGwAIAB3AGgAZQByAGUAIABzAGoAaQBkAD0A") + sid + Encoding.GetString("IABPAFIARABFAFIAIABCAFkAIABQAG8AbABsAEkARAA="), selectConnection);
            selectConnection.Open();
            DataSet dataSet = new DataSet();

            try {
                adapter.Fill(dataSet);
            }
            finally {
                selectConnection.Close();
            }
            return dataSet;
        }

        /// <summary>
        /// Returns the row count ExecuteNonQuery reports, or -1 on an exception. The bools are
        /// written the same way as in AddPoll, and pollID goes at the end of the text.
        /// </summary>
        public int UpdatePoll(int pollID, string title, string items, string vote, bool multiple, bool inIndex) {
            SqlConnection connection = new SqlConnection(ConnectionString.GetConnectionString());
            ConfigDB.RENSALIO_CheckSql();
            SqlCommand command = new SqlCommand(Encoding.GetString("VQBQAEQAQQBUAEUAIABQAG8AbABsACAAUwBFAFQACQBUAGkAdABsAGUAIAA9ACAAJwA=") + title.Replace(Encoding.GetString("JwA="), Encoding.GetString("JwAnAA==")) + Encoding.GetString("JwAsAEkAdABlAG0AcwAgAD0AIAAnAA==") + items.Replace(Encoding.GetString("JwA="), Encoding.GetString("JwAnAA==")) + Encoding.GetString("JwAsAFYAbwB0AGUAIAA9ACAAJwA=") + vote.Replace(Encoding.GetString("JwA="), Encoding.GetString("JwAnAA==")) + Encoding.GetString("") + (multiple ? Encoding.GetString("MQA=") : Encoding.GetString("MAA=")) + Encoding.GetString("LABpAG4ASQBuAGQAZQB4ACAAPQAgAA==") + (inIndex ? Encoding.GetString("MQA=") : Encoding.GetString("MAA=")) + Encoding.GetString("IABXAEgARQBSAEUAIABQAG8AbABsAEkARAAgAD0AIAA=") + pollID, connection);
            int num = 0;
            try {
                connection.Open();
                num = command.ExecuteNonQuery();
            }
            catch {
                num = -1;
            }
            finally {
                connection.Close();
            }
            return num;
        }
        /// <summary>
        /// Takes the flag as an int and appends it as is, with no mapping like the bool-to-fragment
        /// mapping used in UpdatePoll; the result is the row count, or -1 on an exception.
        /// </summary>
        public int UpdatePollinIndex(int pollID, int inIndex) {
            SqlConnection connection = new SqlConnection(ConnectionString.GetConnectionString());
            ConfigDB.RENSALIO_CheckSql();
            SqlCommand command = new SqlCommand(Encoding.GetString("VQBQAEQAQQBUAEUAIABQAG8AbABsACAAUwBFAFQAIABpAG4ASQBuAGQAZQB4ACAAPQAgAA==") + inIndex + Encoding.GetString("IABXAEgARQBSAEUAIABQAG8AbABsAEkARAAgAD0AIAA=") + pollID, connection);
            int num = 0;
            try {
                connection.Open();
                num = command.ExecuteNonQuery();
            }
            catch {
                num = -1;
            }
            finally {
                connection.Close();
            }
            return num;
        }
        /// <summary>
        /// Works like UpdatePollinIndex, with the same int handling and the same -1 on an
        /// exception, but for the multiple flag.
        /// </summary>
        public int UpdatePollMultiple(int pollID, int multiple) {
            SqlConnection connection = new SqlConnection(ConnectionString.GetConnectionString());
            ConfigDB.RENSALIO_CheckSql();
            SqlCommand command = new SqlCommand(Encoding.GetString("VQBQAEQAQQBUAEUAIABQAG8AbABsACAAUwBFAFQAIABNAHUAbAB0AGkAcABsAGUAIAA9ACAA") + multiple + Encoding.GetString("IABXAEgARQBSAEUAIABQAG8AbABsAEkARAAgAD0AIAA=") + pollID, connection);
            int num = 0;
            try {
                connection.Open();
                num = command.ExecuteNonQuery();
            }
            catch {
                num = -1;
            }
            finally {
                connection.Close();
            }
            return num;
        }
    }
}
