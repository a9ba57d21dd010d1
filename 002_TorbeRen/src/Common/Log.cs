/*
 * Appends timestamped text lines to per-day log files under StartupPath\HISTORY\DBG, named by date
 * and a sequence number (yyyy-MM-dd_N.txt). InitializeMaxAppenderNumber scans that directory to
 * pick the starting sequence number, and the three write methods share that number. Each write
 * checks the current file's size and moves to the next number once the file grows past the split
 * limit. One static lock guards the writes and the counter. WriteLineEx and WriteLineExNci write
 * only when the level passes LibGlobal.DebugLogLevel, and the Nci variant leaves out the caller
 * details.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace TorbeRen.Common {
	/// <summary>
	/// Log클래스는 시스템 혹은 프로그램 실행 시 발생하는 각종 에러 및 정보들을 하나의 체계적인 파일에 기록하기 위한 클래스이다.
	/// </summary>
	public class Log
	{
		/// <summary>
		/// All three write methods lock on this object, so concurrent calls do not interleave lines
		/// in a file or race on m_nLogFileAppender.
		/// </summary>
		private static Object m_WriteLineLock = new Object();

		/// <summary>
		/// 로그파일 생성을 위한 시퀀스 번호이다.
		/// </summary>
		/// <remarks>
		/// 보통 13안에 13_1, 13_2가 생성되는 식으로 여러 개의 13 파일들이 계속 생성되는 원리이다.
		/// </remarks>
		private static int m_nLogFileAppender = 0;
		
		/// <summary>
		///  로그파일 분할할 용량기준, 즉 최대 용량기준이다. (10MB)
		/// </summary>
		private static int LogFileSplitUnit = 10485760;		
		
		
		/// <summary>
		/// Sets the sequence number to one above the highest numeric suffix among today's files, so
		/// writing after a restart begins in a new file. Example: if today's files end in _0 and
		/// _2, the counter becomes 3; with no matching file it becomes 1. The DBG directory must
		/// already exist, because Directory.GetFiles throws otherwise and nothing here catches it.
		/// </summary>
		public static void InitializeMaxAppenderNumber()
		{
			int nMaxSequenceNumber = 0;
			string strLogDirPath =
				string.Format("{0}\\HISTORY\\DBG\\", LibGlobal.StartupPath);
	
			Regex rex = new Regex(@"^\d+$");
			string[] files = Directory.GetFiles(strLogDirPath);
			foreach(string strFileName in files)
			{
				string strFileNameWithoutExt = Path.GetFileNameWithoutExtension(strFileName);

				//파일이름에서 날짜, 시퀀스번호구하기
				int nIdx_ = strFileNameWithoutExt.LastIndexOf("_");
				// A name without an underscore has no sequence number, so the file is skipped.
				if(nIdx_ == -1) continue;

				// The text before the last underscore must match today's date text exactly, so
				// files from other days do not affect the counter.
				string strDate = strFileNameWithoutExt.Substring(0, nIdx_);
				string strCurrentDate = 
					string.Format("{0:yyyy-MM-dd}", DateTime.Now); 
;
				//날짜 비교하기
				if(strDate != strCurrentDate) continue;
				

				string strSequenceNumber 
					= strFileNameWithoutExt.Remove(0, nIdx_ + 1);
				if(strSequenceNumber == "") continue;
				
				//숫자만 있는지 검사
				Match mat_  = rex.Match(strSequenceNumber);
				// The regex lets only all-digit suffixes through, so a name ending in something
				// like "3a" is ignored instead of reaching Convert.ToInt32.
				if(mat_.Success == true)
				{
					int nTemp = Convert.ToInt32(strSequenceNumber);
					if(nTemp > nMaxSequenceNumber)
					{
						nMaxSequenceNumber = nTemp;
					}
				}
			}

			m_nLogFileAppender = nMaxSequenceNumber + 1;

		}

		/// <summary>
		/// 로그파일에 문자열을 추가하기 위한 함수.
		/// </summary>
		/// <param name="strFormat">추가할 문자열의 형식</param>
		/// <remarks>
		/// <para>추가할 문자열은 instance.WriteLine("value is {0}", "test") 형태로 추가될 수 있다.</para>
		/// <para>그리고 궁극적으로 "value is test" 같은 형태가 만들어진다.</para>
		/// </remarks>
		public static void WriteLine(string strFormat, params object[] args)
		{
			string path;
			string strMsg = "";

			// Nothing is written until the startup path has been set.
			if (LibGlobal.StartupPath == "") return;

			lock(m_WriteLineLock) 
			{
				try
				{
					string strLogDirPath = 
						string.Format("{0}\\HISTORY\\DBG", LibGlobal.StartupPath);
						
					// The date comes from the clock on every call, so after midnight lines go to a
					// new date-named file that keeps the same counter value.
					path = string.Format("{0}\\{1:yyyy-MM-dd}_{2}.txt", 
										strLogDirPath, DateTime.Now, m_nLogFileAppender);
										
					if(System.IO.File.Exists(path))
					{
						System.IO.FileInfo info = new System.IO.FileInfo(path);
						// A file larger than 10485760 bytes (10 x 1048576) moves the counter up by
						// one for this call and for all later calls.
						if(info.Length > LogFileSplitUnit)
						{
												
							//로그파일 분할함						
							path = string.Format("{0}\\{1:yyyy-MM-dd}_{2}.txt",
								strLogDirPath, DateTime.Now, ++m_nLogFileAppender);
						}						
					}						

					
					
					// OpenOrCreate together with the seek to the end below makes each call either
					// append to the existing file or start a new one.
					using (System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.OpenOrCreate,    
						System.IO.FileAccess.ReadWrite))
					using (StreamWriter sw = new System.IO.StreamWriter(stream))
					{
					sw.BaseStream.Seek(0, System.IO.SeekOrigin.End);

					
                    string strPrefix = string.Format("{0:HH:mm:ss:fff} - ", DateTime.Now);					
					// With no arguments the text is written as it is, so braces in a plain message
					// cannot cause a FormatException.
					if(args.GetLength(0) >= 1)
					{
						strMsg = string.Format(strFormat, args);
					}
					else
					{
						strMsg = strFormat;
					}

					//Caller정보를 구하기 위한 로직
					StackFrame callerFrame = new StackFrame(1, true);
					string strCallerInfo = string.Format(" Caller Info. = FileName:{0}, Method:{1}, LineNumber:{2}",
						Path.GetFileName(callerFrame.GetFileName()), callerFrame.GetMethod(), callerFrame.GetFileLineNumber());

					
					// Each line is written as the time with milliseconds, " - ", the message, the
					// caller info, and then CRLF.
					sw.Write(strPrefix + strMsg + strCallerInfo + "\r\n");
					sw.Flush();
					sw.Close();
					stream.Close();
					}
				}
				catch(Exception ex)
				{
					// Any I/O or formatting failure inside the try ends up here, so the exception
					// does not reach the caller.
					string.Format("WriteLine() exception occured. Message is <{0}>", ex.Message);
				}
			}
		}	
		
		
		/// <summary>
		/// Uses the same write path as WriteLine, but only when eLogLevel is at or below
		/// LibGlobal.DebugLogLevel by enum value. Other levels return without touching any file.
		/// </summary>
		public static void WriteLineEx(LogLevel eLogLevel, string strFormat, params object[] args)
		{
			string path;
			string strMsg = "";

			if (LibGlobal.StartupPath == "") return;

			lock(m_WriteLineLock) 
			{
				try
				{
					if(eLogLevel <= LibGlobal.DebugLogLevel)
					{						

					string strLogDirPath = 
						string.Format("{0}\\HISTORY\\DBG", LibGlobal.StartupPath);
						
					path = string.Format("{0}\\{1:yyyy-MM-dd}_{2}.txt", 
										strLogDirPath, DateTime.Now, m_nLogFileAppender);
										
					if(System.IO.File.Exists(path))
					{
						System.IO.FileInfo info = new System.IO.FileInfo(path);
						if(info.Length > LogFileSplitUnit)
						{
												
							//로그파일 분할함						
							path = string.Format("{0}\\{1:yyyy-MM-dd}_{2}.txt",
								strLogDirPath, DateTime.Now, ++m_nLogFileAppender);
						}						
					}						

					
					
					System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.OpenOrCreate,    
						System.IO.FileAccess.ReadWrite);

					StreamWriter sw = new System.IO.StreamWriter(stream);
					sw.BaseStream.Seek(0, System.IO.SeekOrigin.End);

					
                    string strPrefix = string.Format("{0:HH:mm:ss:fff} - ", DateTime.Now);					
					if(args.GetLength(0) >= 1)
					{
						strMsg = string.Format(strFormat, args);
					}
					else
					{
						strMsg = strFormat;
					}

					//Caller정보를 구하기 위한 로직
					StackFrame callerFrame = new StackFrame(1, true);
					string strCallerInfo = string.Format(" Caller Info. = FileName:{0}, Method:{1}, LineNumber:{2}",
						Path.GetFileName(callerFrame.GetFileName()), callerFrame.GetMethod(), callerFrame.GetFileLineNumber());

					
					sw.Write(strPrefix + strMsg + strCallerInfo + "\r\n");
					sw.Flush();
					sw.Close();
					stream.Close();
					}
				}
				catch(Exception ex)
				{
					string.Format("WriteLine() exception occured. Message is <{0}>", ex.Message);
				}
			}
		}		
		
		/// <summary>
		/// NCI Network 전용 로그 기능
		/// </summary>
		public static void WriteLineExNci(LogLevel eLogLevel, string strFormat, params object[] args)
		{
			string path;
			string strMsg = "";

			if (LibGlobal.StartupPath == "") return;

			lock(m_WriteLineLock) 
			{
				try
				{
					// Uses the same level filter and file rotation as WriteLineEx. This variant
					// writes no caller information.
					if(eLogLevel <= LibGlobal.DebugLogLevel)
					{						

					string strLogDirPath = 
						string.Format("{0}\\HISTORY\\DBG", LibGlobal.StartupPath);
						
					path = string.Format("{0}\\{1:yyyy-MM-dd}_{2}.txt", 
										strLogDirPath, DateTime.Now, m_nLogFileAppender);
										
					if(System.IO.File.Exists(path))
					{
						System.IO.FileInfo info = new System.IO.FileInfo(path);
						if(info.Length > LogFileSplitUnit)
						{
												
							//로그파일 분할함						
							path = string.Format("{0}\\{1:yyyy-MM-dd}_{2}.txt",
								strLogDirPath, DateTime.Now, ++m_nLogFileAppender);
						}						
					}						

					
					
					System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.OpenOrCreate,    
						System.IO.FileAccess.ReadWrite);

					StreamWriter sw = new System.IO.StreamWriter(stream);
					sw.BaseStream.Seek(0, System.IO.SeekOrigin.End);

					
                    string strPrefix = string.Format("{0:HH:mm:ss:fff} - ", DateTime.Now);					
					if(args.GetLength(0) >= 1)
					{
						strMsg = string.Format(strFormat, args);
					}
					else
					{
						strMsg = strFormat;
					}

					// Each line is written as the time, " - ", the message and CRLF only.
					sw.Write(strPrefix + strMsg  + "\r\n");
					sw.Flush();
					sw.Close();
					stream.Close();
					}
				}				
				catch(Exception ex)
				{
					string.Format("WriteLine() exception occured. Message is <{0}>", ex.Message);
				}
			}
		}		

	}
}
