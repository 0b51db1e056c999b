using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace RALDETRO.Tests
{
    /// <summary>
    /// Each test starts in a folder of its own with a new config.db, as on a first start.
    /// </summary>
    public abstract class DbTest
    {
        protected DbTest()
        {
            string dir = Path.Combine(Path.GetTempPath(), "raldetro-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            if (sqliteClass.cnn != null) {
                sqliteClass.cnn.Close();
            }
            sqliteClass.dbConnect();
        }

        protected static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        protected static void Click(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }
    }
}
