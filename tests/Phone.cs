using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using SenseControl;

/// <summary>
/// The stand-in phone that stubs/setup-phone.sh lays out: what the tests feed it and what reached it.
/// </summary>
static class Phone
{
    public const string LockKey = @"HKEY_LOCAL_MACHINE\System\State";
    public static readonly string ConfigFile = typeof(FrmMain).Assembly.Location + ".config";
    const string Log = "phone.log";

    [DllImport("libc")]
    static extern int open(string path, int flags, int mode);

    [DllImport("libc")]
    static extern int dup2(int oldFd, int newFd);

    static Phone()
    {
        // The stand-ins report on standard error; O_WRONLY | O_CREAT | O_APPEND keeps it readable here.
        dup2(open(Path.GetFullPath(Log), 0x441, 420), 2);
    }

    public static string Reports
    {
        get { return File.ReadAllText(Log); }
    }

    /// <summary>Waits a little for the phone's programs, which report from their own processes.</summary>
    public static bool Reported(string text)
    {
        for (int i = 0; i < 50 && !Reports.Contains(text); i++)
        { Thread.Sleep(100); }
        return Reports.Contains(text);
    }

    public static void Clear()
    {
        File.WriteAllText(Log, "");
        File.WriteAllText("/Windows/gsensor.txt", "");
    }

    /// <summary>Moves the phone: tiltX tiltY tiltZ angleX angleY.</summary>
    public static void Sense(string reading)
    {
        File.AppendAllText("/Windows/gsensor.txt", reading + "\n");
    }

    public static void DefaultSettings()
    {
        File.Copy("defaults.config", ConfigFile, true);
    }
}

/// <summary>
/// FrmMain as Program.Main starts it, its dialogs answered; every start reads the settings file afresh.
/// </summary>
class App : IDisposable
{
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
    public readonly FrmMain Form = new FrmMain();
    public readonly List<string> Dialogs;

    public App(bool defaults = true)
    {
        if (defaults)
        { Phone.DefaultSettings(); }
        Type settings = typeof(FrmMain).Assembly.GetType("SenseControl.ConfigurationManager");
        settings.GetField("AppSettings").SetValue(null, settings.GetMethod("Load", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
        Phone.Clear();
        Dialogs = Answer(DialogResult.OK, () => { Form.Show(); Application.DoEvents(); });
    }

    /// <summary>Started, with gesture control switched on from the loaded settings.</summary>
    public static App Polling(bool defaults = true)
    {
        App app = new App(defaults);
        app.Click("btnStartTimer");
        return app;
    }

    public T Get<T>(string field)
    {
        return (T)typeof(FrmMain).GetField(field, Private).GetValue(Form);
    }

    public void Set(string field, object value)
    {
        typeof(FrmMain).GetField(field, Private).SetValue(Form, value);
    }

    public string Text(string control)
    {
        return Get<Control>(control).Text;
    }

    /// <summary>The Config tab's boxes: left min and max, right min and max.</summary>
    public string[] TiltWindows()
    {
        return new[] { Text("txtLXMin"), Text("txtLXMax"), Text("txtRXMin"), Text("txtRXMax") };
    }

    /// <summary>Clicks a button (on its tab, as a user would) or a menu item; returns the dialogs' captions.</summary>
    public List<string> Click(string name, DialogResult answer = DialogResult.OK)
    {
        return Answer(answer, () =>
        {
            Button button = Get<object>(name) as Button;
            if (button == null)
            { Get<MenuItem>(name).PerformClick(); return; }
            for (Control parent = button.Parent; parent != null; parent = parent.Parent)
            {
                if (parent is TabPage)
                { Get<TabControl>("tbcMain").SelectedTab = (TabPage)parent; }
            }
            button.PerformClick();
        });
    }

    public void Tick(string timer)
    {
        typeof(System.Windows.Forms.Timer).GetMethod("OnTick", Private).Invoke(Get<System.Windows.Forms.Timer>(timer), new object[] { EventArgs.Empty });
    }

    /// <summary>Runs the action, answering each dialog it opens; returns their captions.</summary>
    public static List<string> Answer(DialogResult answer, Action action)
    {
        List<string> captions = new List<string>();
        using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 20 })
        {
            closer.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => !(f is FrmMain) && f.DialogResult == DialogResult.None).ToList())
                {
                    captions.Add(dialog.Text);
                    dialog.DialogResult = answer;
                }
            };
            closer.Start();
            action();
        }
        return captions;
    }

    public void Dispose()
    {
        // The form's timers belong to no container, so they are stopped here.
        foreach (FieldInfo timer in typeof(FrmMain).GetFields(Private).Where(f => f.FieldType == typeof(System.Windows.Forms.Timer)))
        { ((System.Windows.Forms.Timer)timer.GetValue(Form)).Enabled = false; }
        Form.Dispose();
    }
}
