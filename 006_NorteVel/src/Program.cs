/*
 * Reads DirType from ROOT.INI in the working directory, takes a named mutex, then runs the Main
 * form. When DirType is "1" or "2" the form opens even if another instance holds the mutex;
 * otherwise a second instance shows a message and exits. After the form closes, Define.bReStart
 * restarts the process.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace NorteVel
{
    static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool ret = false;

            string type;

            type = CFileHandler.IniReadValue("DIRECTORY", "DirType", ".\\ROOT.INI");
            // ret is true only when this process created the mutex and so owns it.
            Mutex mutex = new Mutex(true, "NorteVel", out ret);
            if (type == "1" || type == "2")
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Main());

                // Releasing without ownership would throw, hence the check in this branch.
                if (ret)
                    mutex.ReleaseMutex();

                if (Define.bReStart)
                    Application.Restart();
            }
            else
            {
                if (ret == true)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new Main());

                    mutex.ReleaseMutex();

                    if (Define.bReStart)
                        Application.Restart();
                }
                else
                {
                    MessageBox.Show("Already running.");
                    Application.Exit();
                }
            }

        }
    }
}
