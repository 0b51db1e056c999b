using System;
using System.Windows.Forms;

namespace RALDETRO
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Opens config.db in the working directory, making it and its tables on first start.
            sqliteClass.dbConnect();
            Application.Run(new loginForm());
        }
    }
}
