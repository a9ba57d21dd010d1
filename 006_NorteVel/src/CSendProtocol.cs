/*
 * Builds request messages for the peer reached through Global.g_Socket, one method per command,
 * sends each one and turns the reply into a bool, an out value or a message box. Every method
 * follows the same path: clear the shared Global.g_Protocols request, set the request code
 * (SND_ProcessMsg), the head string (SND_HeadMsg) and the body values, check the link, send
 * SendBufData() through SendMessage, and then read the RCV_ and MCS_RCV_ fields on that same
 * g_Protocols object. Each reply code that is checked is the request code with its last digit
 * raised by one, for example P2040 answered by P2041. Because every method rewrites the same
 * g_Protocols fields, a reply has to be read before the next request is built.
 */
using System;
using System.Threading;

namespace NorteVel
{
    /// <summary>
    /// Holds no fields of its own. All state it reads or writes lives in Global and Define, so any
    /// number of instances act on the same connection and flags.
    /// </summary>
    class CSendProtocol
    {
        /// <summary>
        /// Asks for the system state with P2040 and an empty body. Every failure returns false
        /// without a message box, so callers can poll it quietly.
        /// </summary>
        public bool GetSystemState()
        {
            string RET_Message = string.Empty;
            // The request is built before the link check, so a false return still leaves
            // g_Protocols filled with P2040.
            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "P2040";

            // Both flags must be true. Either one being false skips the send completely.
            if (Define.SocketClientState == false ||
                Define.NetWorkState == false)
            {
                return false;
            }


            if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref RET_Message) == true)
            {
                // Only the reply code is checked. Head and body values of the P2041 reply are
                // ignored.
                if (Global.g_Protocols.RCV_ProcessMsg != "P2041")
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends command A3610 with a single Int32 0. The head "I1" matches that one integer.
        /// </summary>
        public bool SendTBox()
        {
            string message = string.Empty;

            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "A3610";
            Global.g_Protocols.SND_HeadMsg = "I1";

            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)0);
            // Uses Global.CheckConnection instead of the two Define flags that most other methods
            // test. A failed check returns false with no message.
            if (Global.CheckConnection() == false)
            {
                return false;
            }

            if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref message) == true)
            {
                // A send that worked but came back with a code other than A3611 is reported the
                // same way as a failed send.
                if (Global.g_Protocols.RCV_ProcessMsg != "A3611")
                {
                    Global.MessageOpen("Communication Error(TBox)", Define.M_ERROR);
                    return false;
                }
            }
            else
            {
                Global.MessageOpen("Communication Error(TBox)", Define.M_ERROR);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the job file path as P2000. When this station is not ID 1 and the network is up,
        /// the file is first copied to the peer's Shared folder and the path sent is the loopback
        /// form of that share. A copy failure shows the exception text and returns before anything
        /// is sent.
        /// </summary>
        public bool SendJobFile()
        {
            string RET_Message = string.Empty;
            string Head_Char = string.Empty;
            // RunMode is fixed at 1 here, so Head_Char is always "S1".
            int RunMode = 1;
            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "P2000";

            Head_Char = "S" + RunMode;

            string sJobfile = string.Empty;

            if (Define.myID != 1 && Define.NetWorkState == true)
            {
                try
                {
                    sJobfile = Define.JobFileName;

                    //외부 메신보드에서 Job File Copy//
                    //사이트에서 연결된 PC의 Shared경로의 공유를 막았을 경우 File.Copy 예외 발생.
                    sJobfile = "\\\\127.0.0.1\\Shared\\" + System.IO.Path.GetFileName(Define.JobFileName);
                    System.IO.File.Copy(Define.JobFileName, "\\\\" + Define.socketIP + "\\Shared\\" + System.IO.Path.GetFileName(Define.JobFileName), true);

                }
                catch (Exception ex)
                {
                    Global.MessageOpen(ex.Message, Define.M_ERROR);
                    return false;
                }
                //Job File경로에 파일 이름까지 넣어서 전달//
            }
            else
            {
                // On station 1, or with the network down, the local path is sent unchanged and no
                // copy is made.
                sJobfile = Define.JobFileName;
            }

            sJobfile = sJobfile.Replace(" ", "$@");
            Global.g_Protocols.SND_HeadMsg = Head_Char;
            Global.g_Protocols.SND_BODY_ARRAY.Add(sJobfile);

            // This link check comes after the file copy, so with SocketClientState false the file
            // can already be on the share when false is returned.
            if (Define.SocketClientState == false ||
                (Define.NetWorkState == false))
            {
                return false;
            }



            if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref RET_Message) == true)
            {
                // Failure is decided by the first reply integer. With code P2001 and a nonzero
                // value, the localized message is shown only for heads I2 and I4, and any other
                // head returns false silently.
                if (Global.g_Protocols.RCV_ProcessMsg == "P2001" && Global.g_Protocols.MCS_RCV_INT[0] != 0)
                {
                    if (Global.g_Protocols.RCV_HeadMsg == "I2")
                    {
                        Global.MessageOpen(GlobalLocalization.GetString("JobFile.SendError"), Define.M_ERROR);
                    }
                    else if (Global.g_Protocols.RCV_HeadMsg == "I4")
                    {
                        Global.MessageOpen(GlobalLocalization.GetString("JobFile.SendError"), Define.M_ERROR);
                    }

                    return false;
                }
                else if (Global.g_Protocols.RCV_ProcessMsg != "P2001" && Global.g_Protocols.MCS_RCV_INT[0] != 0)
                {
                    Global.MessageOpen(GlobalLocalization.GetString("JobFile.SendError"), Define.M_ERROR);
                    return false;
                }
            }
            else
            {
                Global.MessageOpen(GlobalLocalization.GetString("JobFile.SendError"), Define.M_ERROR);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends the run options as P2010 from the current production settings and counters. A
        /// P2011 reply whose head is I1, I2 or I3 and whose first integer is 8000 or 8180 is
        /// refused with a message. Any other P2011 reply counts as success.
        /// </summary>
        public bool SendRunOption()
        {
            string RET_Message = string.Empty;

            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "P2010";
            // "I5F2I13" matches the body order that follows: 5 Int32 values, 2 doubles, then 13
            // Int32 values. Adding, removing or retyping a value means changing this string as
            // well.
            Global.g_Protocols.SND_HeadMsg = "I5F2I13";

            // Values in order: planned count, first output counter, 1, 1, the start option. Only
            // entries taken from Global and Define change between runs. The rest are fixed.
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)Global.prodset.PlannedCount);
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)Global.prodstate.CurrentOutputCount[0]);
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)1);
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)1);
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)Define.StartOption);
            Global.g_Protocols.SND_BODY_ARRAY.Add((double)0);
            Global.g_Protocols.SND_BODY_ARRAY.Add((double)0);
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)0);
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)1);
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)1);
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)1);
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)1);
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)0);
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)0);
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)0);
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)0);
            // The last four Int32 values are the two ProducedBlock entries, then the two
            // BadBlockCountSum entries, both indexed 0 and 1.
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)Global.prodstate.ProducedBlock[0]);
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)Global.prodstate.ProducedBlock[1]);
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)Global.prodstate.BadBlockCountSum[0]);
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)Global.prodstate.BadBlockCountSum[1]);


            if (Define.SocketClientState == false ||
                (Define.NetWorkState == false))
            {
                return false;
            }

            if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref RET_Message) == true)
            {
                if (Global.g_Protocols.RCV_ProcessMsg != "P2011")
                {
                    Global.MessageOpen("Communication Error(Run Option)", Define.M_ERROR);
                    return false;
                }
                else
                {
                    if (Global.g_Protocols.RCV_HeadMsg == "I1" ||
                        Global.g_Protocols.RCV_HeadMsg == "I2" ||
                        Global.g_Protocols.RCV_HeadMsg == "I3")
                    {
                        string sMessage = "";
                        string sMessage2 = "";
                        string sMessage3 = "";

                        // Only codes 8000 and 8180 are refusals. Any other first integer,
                        // including error-like values, falls through to return true.
                        if (Global.g_Protocols.MCS_RCV_INT[0] == 8000 ||
                            Global.g_Protocols.MCS_RCV_INT[0] == 8180)
                        {
                            sMessage = "There are not same input complete quantity with save complete quantity!.";
                            // The saved quantity comes from the second reply integer,
                            // MCS_RCV_INT[1]. sMessage3 reuses that same value as the front
                            // quantity, and the third integer goes into sMessage4.
                            sMessage2 = "Input complete quantity : " + (Global.prodstate.CurrentOutputCount[0] + Global.prodstate.CurrentOutputCount[1]) + " Saved complete quantity : " + Global.g_Protocols.MCS_RCV_INT[1];
                            sMessage3 = "Input complete quantity(Front) : " + Global.g_Protocols.MCS_RCV_INT[1];
                            string sMessage4 = "Input complete quantity(Rear) : " + Global.g_Protocols.MCS_RCV_INT[2];
                            //Existing Run//
                            if (Global.g_Protocols.RCV_HeadMsg == "I1" ||
                                Global.g_Protocols.MCS_RCV_INT[0] == 8000)
                            {
                                Global.MessageOpen(GlobalLocalization.GetString("Run.Already"), Define.M_ERROR);
                            }
                            else if (Global.g_Protocols.RCV_HeadMsg == "I2")
                            {
                                Global.MessageOpen(sMessage + "\r\n" + sMessage2, Define.M_ERROR);
                            }
                            else if (Global.g_Protocols.RCV_HeadMsg == "I3")
                            {
                                Global.MessageOpen(sMessage + "\r\n" + sMessage2 + "\r\n" + sMessage3, Define.M_ERROR);
                            }
                            // Returns false for both refusal codes, even when no text matched.
                            return false;
                        }
                    }
                }
            }
            else
            {
                Global.MessageOpen("Communication Error(Run Option)", Define.M_ERROR);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Asks the peer for connection permission with M1000 carrying type. The answer goes into
        /// nRet and Define.NetWorkInfomation. The method waits up to 10 seconds for
        /// SocketCheckInState, then makes one send attempt.
        /// </summary>
        public bool MMIConnectPermission(int type, ref int nRet)
        {
            bool finished = true;
            bool boolret = false;
            string RET_Message = string.Empty;

            // Reset first, so every path that does not reach a 0 or 1 answer leaves
            // NetWorkInfomation at 0.
            Define.NetWorkInfomation = 0;
            // Despite its name, ellapsed is the deadline: now plus 10 seconds.
            var ellapsed = DateTime.Now.AddSeconds(10);            

            try
            {
                while (true)
                {
                    // The request is cleared and rebuilt on every pass, including passes that only
                    // wait, so the body never collects more than one type value.
                    Global.g_Protocols.SendClearData();

                    Global.g_Protocols.SND_ProcessMsg = "M1000";
                    Global.g_Protocols.SND_HeadMsg = "I1";
                    Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)type);

                    // The deadline is tested before the state check. Running out of time returns
                    // false with nRet unchanged.
                    if (ellapsed <= DateTime.Now) break;

                    // Together these branches continue while SocketCheckInState reads false and
                    // fall through once it reads true. The waiting passes have no sleep, so the
                    // loop spins until the flag changes or the deadline passes.
                    if (Define.SocketCheckInState)
                    {
                        if (Define.SocketClientState == false)
                        {
                            if (Define.SocketCheckInState == false)
                                continue;
                        }
                        if (Define.SocketClientState == true)
                        {
                            if (Define.SocketCheckInState == false)
                                continue;
                        }
                    }
                    else
                        continue;

                    // Once this point is reached, finished is false and the break at the end of
                    // the pass runs. Exactly one send is made, whatever its result.
                    finished = false; 
                    // Waits 100 ms before each send.
                    Thread.Sleep(100);
                    if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref RET_Message) == true)
                    {
                        if (Global.g_Protocols.RCV_ProcessMsg == "M1001")
                        {
                            if (Global.g_Protocols.RCV_HeadMsg == "I1")
                            {
                                // Reply mapping: 0 gives nRet 0 and NetWorkInfomation 1, with
                                // true; 1 gives nRet 1 and NetWorkInfomation 2, with true; 2 gives
                                // nRet 2 and NetWorkInfomation 0, with false. Any other value
                                // leaves nRet unchanged and returns false with no message.
                                if (Global.g_Protocols.MCS_RCV_INT[0] == 0)
                                {
                                    nRet = 0;
                                    Define.NetWorkInfomation = 1;
                                    boolret = true;
                                }
                                else if (Global.g_Protocols.MCS_RCV_INT[0] == 1)
                                {
                                    nRet = 1;
                                    Define.NetWorkInfomation = 2;
                                    boolret = true;
                                }
                                else if (Global.g_Protocols.MCS_RCV_INT[0] == 2)
                                {
                                    nRet = 2;
                                    Define.NetWorkInfomation = 0;
                                    boolret = false;
                                }
                            }
                            else
                            {
                                Global.MessageOpen("Communication Error(MMI Connection)", Define.M_ERROR);
                                Define.NetWorkInfomation = 0;
                                boolret = false;
                            }
                        }
                        else
                        {
                            Global.MessageOpen("Communication Error(MMI Connection)", Define.M_ERROR);
                            Define.NetWorkInfomation = 0;
                            boolret = false;
                        }
                    }
                    else
                    {
                        Global.MessageOpen("Communication Error(MMI Connection)", Define.M_ERROR);
                        Define.NetWorkInfomation = 0;
                        boolret = false;
                    }


                    // Only passes that got past the wait set finished to false. Passes that hit
                    // continue loop back to the deadline check.
                    if (finished == false) break;
                }
            }
            catch
            {
            }

            // Any exception inside the loop is swallowed, and the boolret value at that moment is
            // returned, which is false unless a 0 or 1 reply was already handled.
            return boolret;
        }



        /// <summary>
        /// Sends P2012 with six fixed integers. The head "I6" matches the count: 65535 followed by
        /// five values of 65536. Only the reply code P2013 is checked.
        /// </summary>
        public bool SendParameter()
        {
            string RET_Message = string.Empty;
            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "P2012";
            Global.g_Protocols.SND_HeadMsg = "I6";
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)65535);
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)65536);
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)65536);
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)65536);
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)65536);
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)65536);

            if (Define.SocketClientState == false ||
                (Define.NetWorkState == false))
            {
                return false;
            }



            if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref RET_Message) == true)
            {
                if (Global.g_Protocols.RCV_ProcessMsg != "P2013")
                {
                    Global.MessageOpen("Communication Error(parameter)", Define.M_ERROR); 
                    return false;
                }
            }
            else
            {
                Global.MessageOpen("Communication Error(parameter)", Define.M_ERROR);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Starts the run with P2020. The first body integer is 0 when Define.RunMode is 0 and 1
        /// for any other mode. A fixed 1 follows, which matches head I2.
        /// </summary>
        public bool SendSysteRun()
        {
            string RET_Message = string.Empty;

            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "P2020";
            Global.g_Protocols.SND_HeadMsg = "I2";
            if (Define.RunMode == 0)
            {
                Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)0);
            }
            else
            {
                Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)1);
            }

            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)1);

            if (Define.SocketClientState == false ||
                (Define.NetWorkState == false))
            {
                return false;
            }



            if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref RET_Message) == true)
            {
                // Success needs both reply code P2021 and a first integer of 0. Failing either
                // part shows one of three messages and returns false.
                if (Global.g_Protocols.RCV_ProcessMsg != "P2021" || Global.g_Protocols.MCS_RCV_INT[0] != 0)
                {
                    // Code 8158 is checked first and gets the localized dry-run message even when
                    // the reply code is not P2021.
                    if (Global.g_Protocols.MCS_RCV_INT[0] == 8158)
                    {
                        Global.MessageOpen(GlobalLocalization.GetString("DryRun.Fail"), Define.M_ERROR);
                    }
                    else if (Global.g_Protocols.RCV_ProcessMsg == "P2021" &&
                              Global.g_Protocols.RCV_HeadMsg == "I1" &&
                              Global.g_Protocols.MCS_RCV_INT[0] != 0)
                    {
                        // For a P2021 reply with head I1, the first integer is passed to
                        // CFileHandler.ReadMessage to look up the text to show.
                        Global.MessageOpen(CFileHandler.ReadMessage(Global.g_Protocols.MCS_RCV_INT[0]), Define.M_ERROR);
                    }
                    else
                    {
                        Global.MessageOpen("Communication Error(Run)", Define.M_ERROR);
                    }

                    return false;
                }
            }
            else
            {
                Global.MessageOpen("Communication Error(Run Option)", Define.M_ERROR);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends the stop request P2022 with a single 1. Unlike the other senders, it retries a
        /// failed send.
        /// </summary>
        public bool SendStop()
        {
            string RET_Message = string.Empty;

            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "P2022";
            Global.g_Protocols.SND_HeadMsg = "I1";
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)1);

            if (Define.SocketClientState == false ||
                (Define.NetWorkState == false))
            {
                return false;
            }

            // The loop repeats while SendMessage fails, retrying every 10 ms while the link
            // stands. A reply other than P2023 is a refused stop.
            while (true)
            {
                // The SND_ fields are set once before the loop. Each retry sends SendBufData()
                // again from the same fields.
                if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref RET_Message) == true)
                {
                    if (Global.g_Protocols.RCV_ProcessMsg != "P2023")
                    {
                        return false;
                    }
                    else
                    break;
                }
                // The link flags are checked again on every failed try. This check is the only
                // exit other than a reply, because the loop has no time limit.
                if (Define.SocketClientState == false ||
                    (Define.NetWorkState == false))
                {
                    return false;
                }
                Thread.Sleep(10);
            }
            

            return true;
        }

        #region TBox Move
        /// <summary>
        /// Sends jog state A3510 with X, Y and Z fixed at 1, then jogMode and Speed, five integers
        /// in all, which matches head I5. After a reply that is not refused, it also requests the
        /// current position.
        /// </summary>
        public bool SendTBoxState(int jogMode, int Speed)
        {
            string RET_Message = string.Empty;

            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "A3510";
            Global.g_Protocols.SND_HeadMsg = "I5";
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)1); // X
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)1); // Y
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)1); // Z
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)jogMode); //jogMode
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)Speed);

            if (Define.SocketClientState == false ||
                (Define.NetWorkState == false))
            {
                return false;
            }

            if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref RET_Message) == true)
            {
                // Only an A3511 reply is inspected. Any other reply code counts as success and
                // carries on to the position read.
                if (Global.g_Protocols.RCV_ProcessMsg == "A3511")
                {
                    if (Global.g_Protocols.RCV_HeadMsg == "I1")
                    {
                        // With head I1, any nonzero first integer refuses the jog. Only 8000 shows
                        // the running message, and other codes return false silently.
                        if (Global.g_Protocols.MCS_RCV_INT[0] != 0)
                        {
                            if (Global.g_Protocols.MCS_RCV_INT[0] == 8000)
                            {
                                Global.MessageOpen("Machine is Running", Define.M_ERROR);
                                return false;
                            }
                            return false;
                        }
                    }
                    else
                    {
                        Global.MessageOpen("Communication Error", Define.M_ERROR); 
                        return false;
                    }
                }

            }
            else
            {
                Global.MessageOpen("Communication Error", Define.M_ERROR);
                return false;
            }

            // Its bool result is ignored. The call rebuilds the shared g_Protocols request, so any
            // value from the A3511 reply has to be read before this line.
            SendReadCurrentPosition();
            return true;
        }

        /// <summary>
        /// Requests position A3010 and, for an A3011 reply with head F15, writes the reply floats
        /// to the console. Index 0 is printed as X, 1 as Y, 10 as R and 2 as Z.
        /// </summary>
        private bool SendReadCurrentPosition()
        {
            string RET_Message = string.Empty;

            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "A3010";
            Global.g_Protocols.SND_HeadMsg = "I1";
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)1);

            if (Define.SocketClientState == false ||
                (Define.NetWorkState == false))
            {
                return false;
            }

            if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref RET_Message) == true)
            {
                if (Global.g_Protocols.RCV_ProcessMsg == "A3011")
                {
                    // An A3011 reply with any other head still returns true, but prints nothing.
                    if (Global.g_Protocols.RCV_HeadMsg == "F15")
                    {
                        System.Console.WriteLine("X : " + Global.g_Protocols.MCS_RCV_FLOAT[0] +
                            " , Y : " + Global.g_Protocols.MCS_RCV_FLOAT[1] +
                            " , R : " + Global.g_Protocols.MCS_RCV_FLOAT[10] +
                            " , Z : " + Global.g_Protocols.MCS_RCV_FLOAT[2]);
                    }
                }
                else
                {
                    Global.MessageOpen("Communication Error", Define.M_ERROR); 
                    return false;
                }
            }
            else
            {
                Global.MessageOpen("Communication Error", Define.M_ERROR);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Sends axis and direction as A3600 and does not wait for a reply. The SendMessage result
        /// is ignored and the method returns nothing, so a failed send cannot be seen by the
        /// caller.
        /// </summary>
        public void SendKeyMove(int axis, int dir)
        {
            string RET_Message = string.Empty;

            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "A3600";
            Global.g_Protocols.SND_HeadMsg = "I2";
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)axis);
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)dir);

            if (Define.SocketClientState == false ||
                (Define.NetWorkState == false))
            {
                return;
            }

            Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref RET_Message);
        }

        /// <summary>
        /// Stops the jog on one axis with A3602. Like SendKeyMove, it ignores the send result and
        /// any reply.
        /// </summary>
        public void SendKeyStop(int axis)
        {
            string RET_Message = string.Empty;

            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "A3602";
            Global.g_Protocols.SND_HeadMsg = "I1";
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)axis);

            if (Define.SocketClientState == false ||
                (Define.NetWorkState == false))
            {
                return;
            }

            Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref RET_Message);
        }

        /// <summary>
        /// Sends the feeder number and reel type as I5300. It returns nothing, so a failure shows
        /// up only as a message box.
        /// </summary>
        public void SendFeeding(int FeederNo, int ReelType)
        {
            string RET_Message = string.Empty;

            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "I5300";
            Global.g_Protocols.SND_HeadMsg = "I2";
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)FeederNo);
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)ReelType);

            if (Define.SocketClientState == false ||
                (Define.NetWorkState == false))
            {
                return;
            }

            if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref RET_Message) == true)
            {
                if (Global.g_Protocols.RCV_ProcessMsg == "I5301")
                {
                    // An I5301 reply counts as success only with head I1. Its body is not read.
                    if (Global.g_Protocols.RCV_HeadMsg != "I1")
                    {
                        Global.MessageOpen("Communication Error", Define.M_ERROR); 
                        return;
                    }
                }
                else
                {
                    Global.MessageOpen("Communication Error", Define.M_ERROR);
                    return;
                }
            }
            else
            {
                Global.MessageOpen("Communication Error", Define.M_ERROR);
                return;
            }
        }
        #endregion

        /// <summary>
        /// Reads a taught point. With type 0, it sends P2610 with point and updata (head I2) and
        /// expects P2611. With type 1, it sends P2210 with only updata (head I1) and expects P2211.
        /// Every failure returns false without a message box.
        /// </summary>
        public bool PointTeaching_PIC(int type, int point, ref TeachingPosition pos, int updata)
        {
            string TrueName = string.Empty;
            string RET_Message = string.Empty;

            Global.g_Protocols.SendClearData();
            if (type == 0)
            {
                TrueName = "P2611";
                Global.g_Protocols.SND_ProcessMsg = "P2610";
                Global.g_Protocols.SND_HeadMsg = "I2";
                Global.g_Protocols.SND_BODY_ARRAY.Add(point);
                Global.g_Protocols.SND_BODY_ARRAY.Add(updata);
            }
            else if (type == 1)
            {
                TrueName = "P2211";
                Global.g_Protocols.SND_ProcessMsg = "P2210";
                Global.g_Protocols.SND_HeadMsg = "I1";
                Global.g_Protocols.SND_BODY_ARRAY.Add(updata);
            }

            // CheckConnection runs after the body is built, so a false return leaves the request
            // in g_Protocols.
            if (Global.CheckConnection() == false)
            {
                return false;
            }

            if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref RET_Message) == true)
            {
                // A reply whose code does not match TrueName is a failure.
                if (Global.g_Protocols.RCV_ProcessMsg == TrueName)
                {
                    // The reply must have head I1F2. Only then is pos written, so pos is left
                    // untouched on any false return.
                    if (Global.g_Protocols.RCV_HeadMsg != "I1F2")
                    {
                        return false;
                    }
                    else
                    {
                        // X and Y come from the first two reply floats. R and Z are always set to
                        // 0.
                        pos.X = Global.g_Protocols.MCS_RCV_FLOAT[0];
                        pos.Y = Global.g_Protocols.MCS_RCV_FLOAT[1];
                        pos.R = 0.0f;
                        pos.Z = 0.0f;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        #region PCB 고정위치 확인
        /// <summary>
        /// Reads the PCB fix position with P2700 and stores it in Define.PCBFixPosX and
        /// Define.PCBFixPosY. Failures and unexpected replies are ignored silently, and neither
        /// value is changed in those cases.
        /// </summary>
        public void SendPCBFixPosition()
        {
            string RET_Message = string.Empty;
            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "P2700";
            Global.g_Protocols.SND_HeadMsg = "I1";
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)0);

            if (Define.SocketClientState == false ||
                (Define.NetWorkState == false))
            {
                return;
            }

            if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref RET_Message) == true)
            {
                if (Global.g_Protocols.RCV_ProcessMsg == "P2701")
                {
                    if (Global.g_Protocols.RCV_HeadMsg == "F2")
                    {
                        // Both values are stored before the check, so a zero result still replaces
                        // the previous position.
                        Define.PCBFixPosX = Global.g_Protocols.MCS_RCV_FLOAT[0];
                        Define.PCBFixPosY = Global.g_Protocols.MCS_RCV_FLOAT[1];

                        // A value of exactly 0 on either axis counts as invalid. The Korean prompt
                        // shows both values to three decimals and asks whether to try again.
                        if (Define.PCBFixPosX == 0f || Define.PCBFixPosY == 0f)
                        {
                            if (Global.MessageOpen(string.Format("(PCB FixPos X = {0:F3}, PCB FixPos Y = {1:F3}) 잘못 된 값이 입력 되었습니다.. 다시 시도 하시겠습니까?.",
                                Define.PCBFixPosX, Define.PCBFixPosY), Define.M_YESNO))
                            {
                                // A yes answer calls this method again recursively. Each further
                                // yes adds another level, with no limit.
                                SendPCBFixPosition();
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Asks for a feeder's center with A3040, sending feederNo and feederType. X and Y are set
        /// only from an A3041 reply with head F2, taken from the first two reply floats.
        /// </summary>
        public bool CenterTeaching(int feederNo, int feederType, ref float X, ref float Y)
        {
            string RET_Message = string.Empty;
            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "A3040";
            Global.g_Protocols.SND_HeadMsg = "I2";
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)feederNo);
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)feederType);

            if (Define.SocketClientState == false ||
                (Define.NetWorkState == false))
            {
                return false;
            }

            if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref RET_Message) == true)
            {
                if (Global.g_Protocols.RCV_ProcessMsg == "A3041")
                {
                    if (Global.g_Protocols.RCV_HeadMsg == "F2")
                    {
                        X = Global.g_Protocols.MCS_RCV_FLOAT[0];
                        Y = Global.g_Protocols.MCS_RCV_FLOAT[1];
                    }
                    else
                    {
                        Global.MessageOpen("Communication Error", Define.M_ERROR);
                        return false;
                    }
                }
                else
                {
                    Global.MessageOpen("Communication Error", Define.M_ERROR);
                    return false;
                }
            }
            else
            {
                Global.MessageOpen("Communication Error", Define.M_ERROR);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends the same A3010 request as SendReadCurrentPosition but returns the position through
        /// X and Y. Unlike that method, an A3011 reply with a head other than F15 is treated as a
        /// failure here.
        /// </summary>
        public bool ReadPosition(ref float X, ref float Y)
        {
            string RET_Message = string.Empty;

            Global.g_Protocols.SendClearData();
            Global.g_Protocols.SND_ProcessMsg = "A3010";
            Global.g_Protocols.SND_HeadMsg = "I1";
            Global.g_Protocols.SND_BODY_ARRAY.Add((Int32)1);

            if (Define.SocketClientState == false ||
                (Define.NetWorkState == false))
            {
                return false;
            }

            if (Global.g_Socket.SendMessage(Global.g_Protocols.SendBufData(), ref RET_Message) == true)
            {
                if (Global.g_Protocols.RCV_ProcessMsg == "A3011")
                {
                    if (Global.g_Protocols.RCV_HeadMsg == "F15")
                    {
                        // Only floats 0 and 1 of the F15 reply are used. X and Y are left
                        // unchanged on every false return.
                        X = Global.g_Protocols.MCS_RCV_FLOAT[0];
                        Y = Global.g_Protocols.MCS_RCV_FLOAT[1];
                    }
                    else
                    {
                        Global.MessageOpen("Communication Error", Define.M_ERROR); ;
                        return false;
                    }
                }
                else
                {
                    Global.MessageOpen("Communication Error", Define.M_ERROR);
                    return false;
                }
            }
            else
            {
                Global.MessageOpen("Communication Error", Define.M_ERROR);
                return false;
            }

            return true;
        }
    }
}
