namespace shujuc {
    using model;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class PollDB {
        static PollDB() {
            a.i();
        }

        public int AddPoll(string title, string items, string vote, bool multiple, bool inIndex) {
            SqlConnection connection = new SqlConnection(ConnectionString.GetConnectionString());
            ConfigDB.RENSALIO_CheckSql();
            connection.Open();
            int num = -1;
            try {
                SqlCommand command = new SqlCommand(a.h("UwBFAEwARQBDAFQAIABNAGEAeAAoAFAAbwBsAGwASQBEACkAIAArACAAMQAgAEYAUgBPAE0AIABQAG8AbABsAA=="), connection);
                string str = command.ExecuteScalar().ToString();
                num = int.Parse((str == "") ? a.h("MQA=") : str.ToString());
                SqlCommand command2 = new SqlCommand(a.h("SQBOAFMARQBSAFQAIABJAE4AVABPACAAUABvAGwAbAAgACgAUABvAGwAbABJAEQALABUAGkAdABsAGUALABJAHQAZQBtAHMALABWAG8AdABlACwATQB1AGwAdABpAHAAbABlACwAaQBuAEkAbgBkAGUAeAApACAAVgBBAEwAVQBFAFMAIAAoAA==") + num + a.h("LAAnAA==") + title.Replace(a.h("JwA="), a.h("JwAnAA==")) + a.h("")+ a.h("JwA=") + items.Replace(a.h("JwA="), a.h("JwAnAA==")) + a.h("")+ a.h("JwA=") + vote.Replace(a.h("JwA="), a.h("JwAnAA==")) + a.h("JwAsAA==") + (multiple ? a.h("MQA=") : a.h("MAA=")) + a.h("LAA=") + (inIndex ? a.h("MQA=") : a.h("MAA=")) + a.h("KQA="), connection);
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
        public int SjAddPoll(string title, string items, string vote, bool multiple, bool inIndex, int sid) {
            SqlConnection connection = new SqlConnection(ConnectionString.GetConnectionString());
            ConfigDB.RENSALIO_CheckSql();
            connection.Open();
            int num = -1;
            try {
                SqlCommand command = new SqlCommand(a.h("UwBFAEwARQBDAFQAIABNAGEAeAAoAFAAbwBsAGwASQBEACkAIAArACAAMQAgAEYAUgBPAE0AIABQAG8AbABsAA=="), connection);
                string str = command.ExecuteScalar().ToString();
                num = int.Parse((str == "") ? a.h("MQA=") : str.ToString());
                SqlCommand command2 = new SqlCommand(a.h("SQBOAFMARQBSAFQAIABJAE4AVABPACAAUABvAGwAbAAgACgAUABvAGwAbABJAEQALABUAGkAdABsAGUALABJAHQAZQBtAHMALABWAG8AdABlACwATQB1AGwAdABpAHAAbABlACwAaQBuAEkAbgBkAGUAeAAsAHMAagBpAGQAKQAgAFYAQQBMAFUARQBTACAAKAA=") + num + a.h("LAAnAA==") + title.Replace(a.h("JwA="), a.h("JwAnAA==")) + a.h("")+ a.h("JwA=") + items.Replace(a.h("JwA="), a.h("JwAnAA==")) + a.h("")+ a.h("JwA=") + vote.Replace(a.h("JwA="), a.h("JwAnAA==")) + a.h("JwAsAA==") + (multiple ? a.h("MQA=") : a.h("MAA=")) + a.h("LAA=") + (inIndex ? a.h("MQA=") : a.h("MAA=")) + a.h("LAA=") + sid + a.h("KQA="), connection);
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
        public int DeletePoll(int pollID) {
            SqlConnection connection = new SqlConnection(ConnectionString.GetConnectionString());
            ConfigDB.RENSALIO_CheckSql();
            SqlCommand command = new SqlCommand(a.h("RABFAEwARQBUAEUAIABGAFIATwBNACAAUABvAGwAbAAgAFcASABFAFIARQAgAFAAbwBsAGwASQBEACAAPQAgAA==") + pollID, connection);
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

        public PollDetails GetPollDetails(int pollID) {
            SqlConnection connection = new SqlConnection(ConnectionString.GetConnectionString());
            ConfigDB.RENSALIO_CheckSql();
            SqlCommand command = new SqlCommand(a.h("UwBFAEwARQBDAFQAIABQAG8AbABsAEkARAAsAFQAaQB0AGwAZQAsAEkAdABlAG0AcwAsAFYAbwB0AGUALABNAHUAbAB0AGkAcABsAGUALABpAG4ASQBuAGQAZQB4ACwAcwBqAGkAZAAgAEYAUgBPAE0AIABQAG8AbABsACAAVwBIAEUAUgBFAAkAUABvAGwAbABJAEQAIAA9ACAA") + pollID, connection);
            PollDetails details = new PollDetails();
            connection.Open();
            try {
                SqlDataReader reader = command.ExecuteReader();
                if (reader.HasRows) {
                    reader.Read();
                    details.PollID = pollID;
                    details.Title = reader.GetString(1);
                    details.Items = reader.GetString(2);
                    details.Vote = reader.GetString(3);
                    details.Multiple = reader.GetValue(4).ToString() == a.h("MQA=");
                    details.inIndex = reader.GetValue(5).ToString() == a.h("MQA=");
                    details.Sjid = reader.GetInt32(6);
                }
            }
            finally {
                connection.Close();
            }
            return details;
        }

        public System.Data.SqlClient.SqlDataReader GetPolls() {
            SqlConnection connection = new SqlConnection(ConnectionString.GetConnectionString());
            ConfigDB.RENSALIO_CheckSql();
            SqlCommand command = new SqlCommand(a.h("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAFAAbwBsAGwAIAB3AGgAZQByAGUAIABzAGoAaQBkAD0AMAAgAE8AUgBEAEUAUgAgAEIAWQAgAFAAbwBsAGwASQBEAA=="), connection);
            connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }
        public System.Data.SqlClient.SqlDataReader SjGetPolls(int sid) {
            SqlConnection connection = new SqlConnection(ConnectionString.GetConnectionString());
            ConfigDB.RENSALIO_CheckSql();
            SqlCommand command = new SqlCommand(a.h("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAFAAbwBsAGwAIAB3AGgAZQByAGUAIABzAGoAaQBkAD0A") + sid + a.h("IABPAFIARABFAFIAIABCAFkAIABQAG8AbABsAEkARAA="), connection);
            connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public System.Data.SqlClient.SqlDataReader GetPolls(int inIndex) {
            SqlConnection connection = new SqlConnection(ConnectionString.GetConnectionString());
            ConfigDB.RENSALIO_CheckSql();
            SqlCommand command = new SqlCommand(a.h("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAFAAbwBsAGwAIAB3AGgAZQByAGUAIABzAGoAaQBkAD0AMAAgAGEAbgBkACAAaQBuAEkAbgBkAGUAeAA9AA==") + inIndex + a.h("IABPAFIARABFAFIAIABCAFkAIABQAG8AbABsAEkARAAgAGQAZQBzAGMA"), connection);
            connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }
        public System.Data.SqlClient.SqlDataReader SjGetPolls(int inIndex, int sid) {
            SqlConnection connection = new SqlConnection(ConnectionString.GetConnectionString());
            ConfigDB.RENSALIO_CheckSql();
            SqlCommand command = new SqlCommand(a.h("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAFAAbwBsAGwAIAB3AGgAZQByAGUAIABzAGoAaQBkAD0A") + sid + a.h("IABhAG4AZAAgAGkAbgBJAG4AZABlAHgAPQA=") + inIndex + a.h("IABPAFIARABFAFIAIABCAFkAIABQAG8AbABsAEkARAAgAGQAZQBzAGMA"), connection);
            connection.Open();
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public System.Data.DataSet GetPollsByDataSet() {
            SqlConnection selectConnection = new SqlConnection(ConnectionString.GetConnectionString());
            SqlDataAdapter adapter = new SqlDataAdapter(a.h("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAFAAbwBsAGwAIAB3AGgAZQByAGUAIABzAGoAaQBkAD0AMAAgAE8AUgBEAEUAUgAgAEIAWQAgAFAAbwBsAGwASQBEAA=="), selectConnection);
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
        public System.Data.DataSet SjGetPollsByDataSet(int sid) {
            SqlConnection selectConnection = new SqlConnection(ConnectionString.GetConnectionString());
            SqlDataAdapter adapter = new SqlDataAdapter(a.h("UwBFAEwARQBDAFQAIAAqACAARgBSAE8ATQAgAFAAbwBsAGwAIAB3AGgAZQByAGUAIABzAGoAaQBkAD0A") + sid + a.h("IABPAFIARABFAFIAIABCAFkAIABQAG8AbABsAEkARAA="), selectConnection);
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

        public int UpdatePoll(int pollID, string title, string items, string vote, bool multiple, bool inIndex) {
            SqlConnection connection = new SqlConnection(ConnectionString.GetConnectionString());
            ConfigDB.RENSALIO_CheckSql();
            SqlCommand command = new SqlCommand(a.h("VQBQAEQAQQBUAEUAIABQAG8AbABsACAAUwBFAFQACQBUAGkAdABsAGUAIAA9ACAAJwA=") + title.Replace(a.h("JwA="), a.h("JwAnAA==")) + a.h("JwAsAEkAdABlAG0AcwAgAD0AIAAnAA==") + items.Replace(a.h("JwA="), a.h("JwAnAA==")) + a.h("JwAsAFYAbwB0AGUAIAA9ACAAJwA=") + vote.Replace(a.h("JwA="), a.h("JwAnAA==")) + a.h("") + (multiple ? a.h("MQA=") : a.h("MAA=")) + a.h("LABpAG4ASQBuAGQAZQB4ACAAPQAgAA==") + (inIndex ? a.h("MQA=") : a.h("MAA=")) + a.h("IABXAEgARQBSAEUAIABQAG8AbABsAEkARAAgAD0AIAA=") + pollID, connection);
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
        public int UpdatePollinIndex(int pollID, int inIndex) {
            SqlConnection connection = new SqlConnection(ConnectionString.GetConnectionString());
            ConfigDB.RENSALIO_CheckSql();
            SqlCommand command = new SqlCommand(a.h("VQBQAEQAQQBUAEUAIABQAG8AbABsACAAUwBFAFQAIABpAG4ASQBuAGQAZQB4ACAAPQAgAA==") + inIndex + a.h("IABXAEgARQBSAEUAIABQAG8AbABsAEkARAAgAD0AIAA=") + pollID, connection);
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
        public int UpdatePollMultiple(int pollID, int multiple) {
            SqlConnection connection = new SqlConnection(ConnectionString.GetConnectionString());
            ConfigDB.RENSALIO_CheckSql();
            SqlCommand command = new SqlCommand(a.h("VQBQAEQAQQBUAEUAIABQAG8AbABsACAAUwBFAFQAIABNAHUAbAB0AGkAcABsAGUAIAA9ACAA") + multiple + a.h("IABXAEgARQBSAEUAIABQAG8AbABsAEkARAAgAD0AIAA=") + pollID, connection);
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
