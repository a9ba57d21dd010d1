/*
 * Mirrors one machine's production counters, state, speed and message into a row of
 * dbo.tbProduction on a remote SQL Server reached through the SQLOLEDB OLE DB provider. Every
 * query goes through ExecuteReader or ExecuteNonQuery, which open a fresh connection, run one
 * command and close it, so no connection is held between successful calls. The row is picked by
 * the Machine column, always bound as a positional "?" parameter. ConnectionTest reads that row
 * and inserts a zeroed one when none exists, giving the UPDATE methods a row to change. Setters
 * gated by Define.bRemoteConn do nothing when it is false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace NorteVel
{
    class CDBRemote
    {
        /// <summary>
        /// These three objects are fields, so each helper call replaces them; the Synchronized
        /// attribute on the helpers locks on the instance so two queries on one CDBRemote don't
        /// interleave.
        /// </summary>
        private OleDbConnection	m_Conn;					// Connection 객체
        private OleDbCommand	m_Command;				// Command 객체	
        private OleDbDataAdapter m_Adapter;

        private void OpenDB()
        {
            // The connection string is rebuilt on every open from Define.remoteIP and the
            // RemoteDbUser and RemoteDbPassword appSettings keys, with the catalog fixed to
            // DalviVik.
            m_Conn	= new OleDbConnection("Provider=SQLOLEDB;Data Source = " + Define.remoteIP + ";Initial Catalog = DalviVik;User ID = " + System.Configuration.ConfigurationManager.AppSettings["RemoteDbUser"] + "; Password = " + System.Configuration.ConfigurationManager.AppSettings["RemoteDbPassword"]);
            m_Conn.Open();
        }

        private void CloseDB()
        {
            m_Conn.Close();
            m_Conn.Dispose();
        }

        private static OleDbParameter MachineParam()
        {
            // A new parameter is built per call because an OleDbParameter can belong to only one
            // parameter collection at a time.
            return new OleDbParameter("Machine", Convert.ToString(Define.remoteMachineID) ?? string.Empty);
        }

        //쿼리 실행(Query select(Reader)문)
        [MethodImpl(MethodImplOptions.Synchronized)]
        private bool ExecuteReader(ref DataTable dt, string m_Query, params OleDbParameter[] parameters)
        {
            // Fill appends the selected rows to the caller's table; any exception shows a message
            // box and returns false, so callers only see the bool.
            try
            {
                OpenDB();

                m_Command	= new OleDbCommand(m_Query, m_Conn);
                // OLE DB binds parameters by position, not by name, so the array order must match
                // the order of "?" marks in the query.
                m_Command.Parameters.AddRange(parameters);
                m_Adapter	= new OleDbDataAdapter(m_Command);

                m_Adapter.Fill(dt);

                m_Command.Dispose();
                m_Adapter.Dispose();

                CloseDB();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("ExecuteNonQuery : " + ex.Message);
                return false;
            }
            return true;
        }

        //쿼리 실행(NonQuery(Insert,Update,Delete)문)
        [MethodImpl(MethodImplOptions.Synchronized)]
        private bool ExecuteNonQuery(string m_Query, params OleDbParameter[] parameters)
        {
            // Same flow as ExecuteReader without an adapter; the setters below ignore the returned
            // bool.
            try
            {
                OpenDB();

                m_Command = new OleDbCommand(m_Query, m_Conn);
                m_Command.Parameters.AddRange(parameters);
                m_Command.ExecuteNonQuery();
                m_Command.Dispose();

                CloseDB();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("ExecuteNonQuery : " + ex.Message);
                return false;
            }
            return true;
        }

        public bool ConnectionTest()
        {
            bool bRtn = true;

            try
            {
                m_Conn		= new OleDbConnection("Provider=SQLOLEDB;Data Source = " + Define.remoteIP + ";Initial Catalog = DalviVik;User ID = " + System.Configuration.ConfigurationManager.AppSettings["RemoteDbUser"] + "; Password = " + System.Configuration.ConfigurationManager.AppSettings["RemoteDbPassword"]);
                // Opening here throws when the server can't be reached, which the catch below
                // turns into a false result.
                m_Conn.Open();

                DataTable dt;
                string sqlStr;

                dt		= new DataTable();
                sqlStr	= "SELECT * FROM dbo.tbProduction WHERE Machine = ?";

                if (false == ExecuteReader(ref dt, sqlStr, MachineParam()))
                {
                    return false;
                }

                // No row for this machine yet: SetInsert creates one with all counters 0, Speed
                // 100 and State 0.
                if (0 == dt.Rows.Count)
                {
                    SetInsert(0, 0, 0, 0, 0);
                }
                dt.Clear();
                dt.Dispose();
            }
            catch
            {
                bRtn = false;
            }
            finally
            {
                m_Conn.Close();
                m_Conn.Dispose();
            }
            return bRtn;
        }

        public void SetPlan(int plancount, int producecount, int blockcount, 
                                int badblockcount, int totalstep)
        {
            if(Define.bRemoteConn == false)
            {
                return;
            }
            // SetUpdate repeats the bRemoteConn check, so calling it directly is gated as well.
            SetUpdate(plancount, producecount, blockcount, badblockcount, totalstep);
        }

        void SetInsert(int plancount, int producecount, int blockcount, int badblockcount, int totalstep)
        {
            string sqlStr;

            sqlStr  = "INSERT INTO dbo.tbProduction(Machine, PlanCount, ProduceCount, BlockCount, BadBlockCount, TotalStep, Speed, State) ";
            sqlStr += " VALUES(";
            sqlStr += "?,";
            // The counts are ints, so concatenation writes their decimal text into the SQL; only
            // Machine is a parameter. For plancount 50 the text reads "VALUES(?,50,".
            sqlStr += plancount + ",";
            sqlStr += producecount + ",";
            sqlStr += blockcount + ",";
            sqlStr += badblockcount + ",";
            sqlStr += totalstep + ", 100, 0";
            sqlStr += ")";

            ExecuteNonQuery(sqlStr, MachineParam());

        }

        void SetUpdate(int plancount, int producecount, int blockcount, int badblockcount, int totalstep)
        {
            if(Define.bRemoteConn == false)
            {
                return;
            }

            string sqlStr;

            // For SetUpdate(100, 40, 8, 1, 12) the query becomes "UPDATE dbo.tbProduction SET
            // PlanCount = 100, ProduceCount = 40, BlockCount = 8,BadBlockCount = 1, TotalStep =12
            // WHERE Machine = ?".
            sqlStr  = "UPDATE dbo.tbProduction SET PlanCount = " + plancount + ", ProduceCount = " + producecount + ", BlockCount = " + blockcount + ",";
            sqlStr += "BadBlockCount = " + badblockcount + ", TotalStep =" + totalstep + " WHERE Machine = ?";

            ExecuteNonQuery(sqlStr, MachineParam());
        }

        public void SetState(int state)
        {
            if(Define.bRemoteConn == false)
            {
                return;
            }

            string sqlStr;

            sqlStr = "UPDATE dbo.tbProduction SET State = " + state + " WHERE Machine = ?";

            ExecuteNonQuery(sqlStr, MachineParam());
        }

        public void SetSpeed(int speed)
        {
            if(Define.bRemoteConn == false)
            {
                return;
            }

            string sqlStr;

            sqlStr = "UPDATE dbo.tbProduction SET Speed = " + speed + " WHERE Machine = ?";

            ExecuteNonQuery(sqlStr, MachineParam());
        }

        public void SetPCBState(int state)
        {
            if(Define.bRemoteConn == false)
            {
                return;
            }

            string sqlStr;

            // This value goes to the MWork column.
            sqlStr  = "UPDATE dbo.tbProduction SET MWork = " + state;
            sqlStr += " WHERE Machine = ?";

            ExecuteNonQuery(sqlStr, MachineParam());
        }

        public void SetMessage(string message)
        {
            if(Define.bRemoteConn == false)
            {
                return;
            }

            string sqlStr;

            sqlStr  = "UPDATE dbo.tbProduction SET Message = ? ";
            sqlStr += "WHERE Machine = ?";

            // Message is passed first and Machine second to match the two "?" marks in order; a
            // null message is stored as an empty string.
            ExecuteNonQuery(sqlStr, new OleDbParameter("Message", message ?? string.Empty), MachineParam());
        }
    }
}
