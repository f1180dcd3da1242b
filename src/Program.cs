/*
 * Starts the viewer by running Form2 as the main window; an ApplicationException raised while
 * Form2 is built or running ends the program after its message is shown.
 */
using System;
using System.Windows.Forms;

namespace CDviewer
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Application.Run(new Form2());
            }
            catch (ApplicationException ex)
            {
                // 起動場所やデータフォルダが不正な場合は、理由を表示して終了する。
                MessageBox.Show(ex.Message);
            }
        }
    }
}
