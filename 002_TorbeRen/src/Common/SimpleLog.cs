using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace TorbeRen.Common {
	/// <summary>
	/// Log클래스는 시스템 혹은 프로그램 실행 시 발생하는 각종 에러 및 정보들을 하나의 
	/// 체계적인 파일에 기록하기 위한 클래스이다.
	/// </summary>
	public class SimpleLog
	{
		/// <summary>
		/// 로그기록 기준방향 (ex> C:\LOGS)
		/// </summary>
		string m_strBaseDir;

		/// <summary>
		/// 로그기록 파일 접미사(ex> NetRobotController)
		/// </summary>
		string m_strSuffix;

		/// <summary>
		/// 쓰레드 동기화를 위한 객체
		/// </summary>
		private Object m_WriteLineLock = new Object();

		/// <summary>
		/// 로그파일 생성을 위한 시퀀스 번호이다.
		/// </summary>
		/// <remarks>
		/// 보통 13안에 13_1, 13_2가 생성되는 식으로 여러 개의 13 파일들이 계속 생성되는 원리이다.
		/// </remarks>
		private int m_nLogFileAppender = 0;
		
		/// <summary>
		///  로그파일 분할할 용량기준, 즉 최대 용량기준이다. (10MB)
		/// </summary>
		private int LogFileSplitUnit = 10485760;		
		

		/// <summary>
		/// Nothing is set up here; InitializeLogSystem must be called first, or every write returns
		/// at once.
		/// </summary>
		public SimpleLog()
		{
		}


		/// <summary>
		/// 이 함수를 먼저 호출해서 로그기록을 준비한다.( ex> InitializeLogSystem("D:\\Robot6L_Log\\", "robot6l-for-stepper-ver00", 10) )
		/// </summary>
		/// <param name="strBaseDirectory">로그파일이 쌓일 기준디렉토리(ex> C:\NetRbt)</param>
		/// <param name="suffix">로그파일에 붙을 앞부분 문자열</param>
		/// <param name="nLimitMega">한 로그파일당 허용범위(MB단위)(ex> 10)</param>
		public void InitializeLogSystem(string strBaseDirectory, string suffix, int nLimitMega)
		{
			// The limit is given in megabytes: 10 becomes 10,485,760 bytes. Values above 2047
			// overflow int.
			LogFileSplitUnit = nLimitMega * 1048576;

			m_strBaseDir = strBaseDirectory;
			m_strSuffix = suffix;

			// The base directory is created if missing, so the folder scan that follows does not
			// throw.
			if(!System.IO.Directory.Exists(m_strBaseDir))
			{
				System.IO.DirectoryInfo di_ = new System.IO.DirectoryInfo(m_strBaseDir);
				di_.Create();
			}

			// Must come after m_strSuffix is set, because the scan strips the suffix from each
			// file name.
			InitializeMaxAppenderNumber();
		}

		/// <summary>
		/// 로그를 기록할 경로+파일이름을 결정하는데 사용할 시퀀스 번호를 구한다.
		/// </summary>
		public void InitializeMaxAppenderNumber()
		{
			int nMaxSequenceNumber = 0;
			string strLogDirPath =
				string.Format("{0}\\", m_strBaseDir);
	
			Regex rex = new Regex(@"^\d+$");
			string[] files = Directory.GetFiles(strLogDirPath);
			foreach(string strFileName in files)
			{
				string strFileNameWithoutExt = Path.GetFileNameWithoutExtension(strFileName);

				//파일이름에서 날짜, 시퀀스번호구하기
				int nIdx_ = strFileNameWithoutExt.LastIndexOf("_");
				if(nIdx_ == -1) continue;

				string strDate = strFileNameWithoutExt.Substring(0, nIdx_);
				// Names no longer than the suffix are skipped, so the Remove below stays within
				// range.
				if(strDate.Length <= m_strSuffix.Length) continue;
				// Drops the suffix and its separating underscore, leaving the date.
				// "app_2024-01-02_3" gives "2024-01-02".
				strDate = strDate.Remove(0, m_strSuffix.Length + 1);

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
				if(mat_.Success == true)
				{
					int nTemp = Convert.ToInt32(strSequenceNumber);
					if(nTemp > nMaxSequenceNumber)
					{
						nMaxSequenceNumber = nTemp;
					}
				}
			}

			// Unlike Log, this resumes on the highest existing number rather than one past it, so
			// writing continues in today's latest file.
			m_nLogFileAppender = nMaxSequenceNumber;

		}

		/// <summary>
		/// 로그파일에 문자열을 추가하기 위한 함수.
		/// </summary>
		/// <param name="strFormat">추가할 문자열의 형식(ex> "nErrorCode=0x{0:X}, nTimeOut = {1}")</param>
		/// <param name="args">추가할 문자열의 인자들</param>
		/// <remarks>
		/// <para>추가할 문자열은 instance.WriteLine("value is {0}", "test") 형태로 추가될 수 있다.</para>
		/// <para>그리고 궁극적으로 "value is test" 같은 형태가 만들어진다.</para>
		/// </remarks>
		public void WriteLine(string strFormat, params object[] args)
		{
			string path;
			string strMsg = "";

			// Null until InitializeLogSystem runs, so early calls are silently dropped.
			if(m_strBaseDir == null) return;

			lock(m_WriteLineLock) 
			{
				try
				{
					// File names are "suffix_yyyy-MM-dd_N.txt", which is the shape
					// InitializeMaxAppenderNumber parses.
					path = string.Format("{0}\\{1}_{2:yyyy-MM-dd}_{3}.txt", 
										m_strBaseDir, m_strSuffix, DateTime.Now, m_nLogFileAppender);

					if(System.IO.File.Exists(path))
					{
						System.IO.FileInfo info = new System.IO.FileInfo(path);
						if(info.Length > LogFileSplitUnit)
						{
									
							//로그파일 분할함						
							path = string.Format("{0}\\{1}_{2:yyyy-MM-dd}_{3}.txt", 
								m_strBaseDir, m_strSuffix, DateTime.Now, ++m_nLogFileAppender);
						}						
					}						

					
					
					System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.OpenOrCreate,    
						System.IO.FileAccess.ReadWrite);

					using(stream)
					{
					StreamWriter sw = new System.IO.StreamWriter(stream);
					// OpenOrCreate keeps the existing contents; seeking to the end makes this an
					// append.
					sw.BaseStream.Seek(0, System.IO.SeekOrigin.End);

					
                    string strPrefix = string.Format("<{0:HH:mm:ss:fff}> ", DateTime.Now);					
					// Without arguments the text is written as is, so literal braces are safe in
					// that case.
					if(args.GetLength(0) >= 1)
					{
						strMsg = string.Format(strFormat, args);
					}
					else
					{
						strMsg = strFormat;
					}

					sw.Write(strPrefix + strMsg + "\r\n");
					sw.Flush();
					sw.Close();
					stream.Close();
					}
				}
				catch(Exception ex)
				{
					// Every failure is swallowed and the message is lost without notice.
					string.Format("WriteLine() exception occured. Message is <{0}>", ex.Message);
				}
			}
		}	
		
		
		/// <summary>
		/// 로그파일에 문자열을 추가하기 위한 함수.
		/// </summary>
		/// <param name="strFormat">추가할 문자열의 형식</param>
		/// <remarks>
		/// <para>추가할 문자열은 instance.WriteLine("value is {0}", "test") 형태로 추가될 수 있다.</para>
		/// <para>그리고 궁극적으로 "value is test" 같은 형태가 만들어진다.</para>
		/// </remarks>
		public void WriteDebugLine(string strFormat, params object[] args)
		{
			string path;
			string strMsg = "";

			if(m_strBaseDir == null) return;

			lock(m_WriteLineLock) 
			{
				try
				{
					
					// This name leaves out the suffix, so the startup scan skips these files, and
					// they share the appender counter with WriteLine.
					path = string.Format("{0}\\{1:yyyy-MM-dd}_{2}.txt", 
										m_strBaseDir, DateTime.Now, m_nLogFileAppender);
										
					if(System.IO.File.Exists(path))
					{
						System.IO.FileInfo info = new System.IO.FileInfo(path);
						if(info.Length > LogFileSplitUnit)
						{
												
							//로그파일 분할함						
							path = string.Format("{0}\\{1:yyyy-MM-dd}_{2}.txt",
								m_strBaseDir, DateTime.Now, ++m_nLogFileAppender);
						}						
					}						

					
					
					System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.OpenOrCreate,    
						System.IO.FileAccess.ReadWrite);

					StreamWriter sw = new System.IO.StreamWriter(stream);
					sw.BaseStream.Seek(0, System.IO.SeekOrigin.End);

					
                    string strPrefix = string.Format("[{0:HH:mm:ss:fff}] ", DateTime.Now);					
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

					
					// Caller details go on a second line of their own, unlike in Log.
					sw.Write(strPrefix + strMsg + "\r\n" + strCallerInfo + "\r\n");
					sw.Flush();
					sw.Close();
					stream.Close();
				}
				catch(Exception ex)
				{
					string.Format("WriteLine() exception occured. Message is <{0}>", ex.Message);
				}
			}
		}		
	}
}
