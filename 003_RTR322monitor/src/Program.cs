/*
 * Lets only one copy of the program run, using a named system mutex, and then shows Form_First
 * until it closes. Before the form starts, unhandled exceptions on the UI thread and in the
 * application domain are both routed to ShowErrorMessage. That method shows the exception's
 * message and stack trace in a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace RTR322monitor
{
    internal static class Program
    {
        /// <summary>
        /// Kept in a static field so the mutex handle stays open for the life of the process, which
        /// keeps the name visible to later launches.
        /// </summary>
        private static System.Threading.Mutex _mutex;

        /// <summary>
        /// Main form entry point
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool blnCreatedNew;
            // blnCreatedNew is false when another process already has a mutex with this name, so a
            // second launch only shows the message and returns.
            _mutex = new System.Threading.Mutex(true, "RTR322monitor", out blnCreatedNew);

            if (!blnCreatedNew)
            {
                MessageBox.Show("Multiple applications cannot be activated at the same time.");
            }
            else
            {
                // Releasing ownership does not close the handle, so the name still exists and the
                // check above still works for later launches.
                _mutex.ReleaseMutex();

                // 未処理例外をトラップして例外発生時も異常終了させない.
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                // 未処理例外をトラップして例外発生時も異常終了させない.
                Thread.GetDomain().UnhandledException += new UnhandledExceptionEventHandler(Application_UnhandledException);

                Application.EnableVisualStyles();
                Application.DoEvents();	// 念の為追加

                // Run blocks here until Form_First closes.
                Application.Run(new Form_First());
                Application.DoEvents();	// 念の為追加
            }
        }


        /// <summary>
        /// ハンドルされない、メインスレッド上で起きた例外をトラップします 
        /// 
        /// 　スタックオーバーフローのようなサーバーが落ちる場合は、ここでのエラー表示は出ません。
        /// 　ここではUI的な最低限のマナーを提供します。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">ハンドルされていない例外情報を提供する</param>
        public static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            //エラー内容を表示する
            ShowErrorMessage(e.Exception, "Exception thrown from Application_ThreadException.");
        }




        /// <summary>
        /// ハンドルされない、スレッド上で起きた例外をトラップします 
        /// 
        /// 　スタックオーバーフローのようなサーバーが落ちる場合は、ここでのエラー表示は出ません。
        /// 　ここではUI的な最低限のマナーを提供します。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">ハンドルされていない例外情報を提供する</param>
        public static void Application_UnhandledException(object sender, System.UnhandledExceptionEventArgs e)
        {
            System.Exception xo_ex = e.ExceptionObject as System.Exception;
            // ExceptionObject is not always an Exception; when it is not, nothing is shown.
            if (null != xo_ex)
            {
                ShowErrorMessage(xo_ex, "Exception thrown from Application_UnhandledException.");
            }
        }



        /// <summary>
        /// エラー内容を表示する
        /// </summary>
        /// <param name="ex">Exception内容を含むクラス</param>
        /// <param name="extraMessage">追加情報</param>
        public static void ShowErrorMessage(Exception ex, string extraMessage)
        {
            // エラーを表示する.
            MessageBox.Show(extraMessage + " \n----------------\n" +
                            "\nAn error has occurred.\n" +
                              "The \"log-EZ for Windows\" may be unstable and needs to be restarted.\n" +
                                  "\n" +
                                 "[Error Details]\n" +
                                 ex.Message + "\n" +
                              "\n" +
                                 "[Stack Trace]\n" +
                                 ex.StackTrace);
        }


  }
}
