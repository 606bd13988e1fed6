/*
 * Test plumbing. Ui queues each test body onto one background STA thread and blocks until it ends,
 * so every form is created and used on that thread. Pump runs that thread's message loop while a
 * test waits for a condition. Get, Set and Call reach private members by reflection. TestRunFolder
 * copies data/ into a new temp folder, builds suhang.mdb from SQL and makes the folder the current
 * directory; tests call Create before Start, which shows Form1 and waits for its month to load.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;
using dravalio.schoolmaster.month_gongmun;

// Every WinForms test runs in this one collection, one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs test code on the one thread that owns every form of the test run.</summary>
public static class Ui
{
    /// <summary>
    /// Test bodies wait here; the single thread from the static constructor takes them in order, so
    /// no two bodies overlap.
    /// </summary>
    static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

    static Ui()
    {
        // The loop never ends. IsBackground keeps it from holding the process open, and STA is
        // needed by WinForms dialogs and drag and drop.
        Thread t = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
        t.IsBackground = true;
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
    }

    public static void Run(Action body)
    {
        Exception error = null;
        using (ManualResetEventSlim done = new ManualResetEventSlim())
        {
            // The exception is caught on the UI thread and thrown again on the caller's, wrapped
            // with the same message. done is set in finally, so a failing body still releases
            // Wait, but a body that never returns blocks it for good.
            work.Add(() => { try { body(); } catch (Exception e) { error = e; } finally { done.Set(); } });
            done.Wait();
        }
        if (error != null) throw new Exception(error.Message, error);
    }

    /// <summary>Pumps messages until the condition holds or the time runs out.</summary>
    public static bool Pump(Func<bool> until, int ms = 30000)
    {
        // The condition is checked before any pumping, so a condition that already holds returns
        // true at once. Otherwise DoEvents lets timers, BeginInvoke calls and loads advance until
        // ms runs out (30000 by default), and then it returns false.
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (!until())
        {
            if (DateTime.Now > end) return false;
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return true;
    }

    public static object Get(object o, string name)
    {
        const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        FieldInfo f = o.GetType().GetField(name, all);
        // A field is tried first, then a property. If neither exists, GetProperty returns null and
        // the call throws NullReferenceException.
        return f != null ? f.GetValue(o) : o.GetType().GetProperty(name, all).GetValue(o);
    }

    public static void Set(object o, string name, object value)
    {
        o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(o, value);
    }

    public static object Call(object o, string name, params object[] args)
    {
        // A method matches by name and parameter count only, and the first match in GetMethods
        // order is used. TargetInvocationException is unwrapped, so tests see the handler's own
        // exception.
        foreach (MethodInfo m in o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        {
            if (m.Name == name && m.GetParameters().Length == args.Length)
            {
                try { return m.Invoke(m.IsStatic ? null : o, args); }
                catch (TargetInvocationException e) { throw e.InnerException; }
            }
        }
        throw new MissingMethodException(o.GetType().Name, name);
    }
}

/// <summary>A run folder laid out from data/ as the start script lays it out, made the current directory.</summary>
public class TestRunFolder
{
    public string Path { get; private set; }

    public static string Repo
    {
        get
        {
            // Walks up from the test binaries' folder to the first folder that holds data/. At the
            // drive root, GetParent returns null and the loop throws.
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(System.IO.Path.Combine(d, "data"))) d = Directory.GetParent(d).FullName;
            return d;
        }
    }

    public static TestRunFolder Create()
    {
        string data = System.IO.Path.Combine(Repo, "data");
        // The GUID in "N" form makes every run folder new, so no test sees another test's files.
        string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "mg_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        foreach (string f in new[] { "smm.ini", "usd.ini" })
            File.Copy(System.IO.Path.Combine(data, f), System.IO.Path.Combine(dir, f));
        Directory.CreateDirectory(System.IO.Path.Combine(dir, "imag"));
        foreach (string f in Directory.GetFiles(System.IO.Path.Combine(data, "imag")))
            File.Copy(f, System.IO.Path.Combine(dir, "imag", System.IO.Path.GetFileName(f)));
        Directory.CreateDirectory(System.IO.Path.Combine(dir, "server"));
        Directory.CreateDirectory(System.IO.Path.Combine(dir, "cloud"));
        File.Copy(System.IO.Path.Combine(data, "sm_md.sql"), System.IO.Path.Combine(dir, "cloud", "sm_md.sql"));
        // suhang.mdb is a SQLite file built by running data/suhang.sql, while sm_md.sql is copied
        // into cloud/ unchanged.
        Load(System.IO.Path.Combine(dir, "suhang.mdb"), System.IO.Path.Combine(data, "suhang.sql"));
        // The current directory is process-wide, which is one reason the assembly disables test
        // parallelization.
        Environment.CurrentDirectory = dir;
        return new TestRunFolder { Path = dir };
    }

    static void Load(string db, string sql)
    {
        using (SqliteConnection c = new SqliteConnection("Data Source=" + db))
        {
            c.Open();
            using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(sql), c)) cmd.ExecuteNonQuery();
        }
    }

    /// <summary>The server folder's file for a name, e.g. a week number.</summary>
    public string Server(string name)
    {
        // Server("12월") gives <run>/server/12월.txt, and "udp/ports" gives server/udp/ports.txt.
        return System.IO.Path.Combine(Path, "server", name + ".txt");
    }

    /// <summary>Right-clicks a day cell on one of its rows (-1: none) as a user does: the row is hovered first.</summary>
    public static void RightClick(Form1 f, DataGridView d, int row)
    {
        // The selection is cleared first, and hovering the row sets the row the MouseUp handler
        // acts on. The context menu is then closed, so tests can call menu item handlers directly.
        d.ClearSelection();
        if (row >= 0) Ui.Call(f, "dataGridView_11_CellMouseEnter", d, new DataGridViewCellEventArgs(0, row));
        Ui.Call(f, "dataGridView_11_MouseUp", d, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
        ((ContextMenuStrip)Ui.Get(f, "contextMenuStrip3")).Close();
    }

    /// <summary>Starts Form1 in a mode as Program does and waits until the month has loaded.</summary>
    public static Form1 Start(string mode)
    {
        // Waits for stok to be true and for the title to lose 로딩. After the 30-second default, the
        // assertion fails and shows the title.
        Form1 f = new Form1(new[] { mode });
        f.Show();
        Assert.True(Ui.Pump(() => (bool)Ui.Get(f, "stok") && !f.Text.Contains("로딩")), "month did not load: " + f.Text);
        return f;
    }
}
