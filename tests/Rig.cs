using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using priroza;

/// <summary>
/// The main form with its serial port on one end of a socat pty pair and the controller stand-in
/// on the other, answering the given unit addresses, in a folder of its own (the program opens
/// "COM1" and "Priroza\Machine_info.ini" relative to the working folder).
/// </summary>
public sealed class Rig : IDisposable
{
    public readonly Priroza Form;
    public readonly string Dir;
    readonly Process socat;
    readonly Process controller;

    public Rig(params int[] units)
    {
        string bin = AppDomain.CurrentDomain.BaseDirectory;
        Dir = Path.Combine(Path.GetTempPath(), "priroza-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(Dir, "Priroza"));
        File.Copy(Path.Combine(bin, "Priroza", "Machine_info.ini"), Path.Combine(Dir, "Priroza", "Machine_info.ini"));
        socat = Start("socat", "pty,raw,echo=0,link=COM1 pty,raw,echo=0,link=SIM1");
        for (int i = 0; i < 50 && !(File.Exists(Path.Combine(Dir, "COM1")) && File.Exists(Path.Combine(Dir, "SIM1"))); i++)
        {
            Thread.Sleep(100);
        }
        controller = Start("mono", "\"" + Path.Combine(bin, "controller.exe") + "\" SIM1 " + string.Join(" ", units));
        Thread.Sleep(500);
        Directory.SetCurrentDirectory(Dir);
        Form = new Priroza();
        if (!Form.Open_Port())
        {
            throw new InvalidOperationException("COM1 does not open (is the serial shim preloaded?)");
        }
    }

    Process Start(string file, string args)
    {
        ProcessStartInfo psi = new ProcessStartInfo(file, args);
        psi.WorkingDirectory = Dir;
        psi.UseShellExecute = false;
        psi.RedirectStandardOutput = true;
        Process p = Process.Start(psi);
        p.OutputDataReceived += delegate { };
        p.BeginOutputReadLine();
        return p;
    }

    /// <summary>
    /// Registers a controller as IniTypeRead does and selects it.
    /// </summary>
    public void Select(string type, short unit, uint op = 0, short sub = 1)
    {
        m_infomation info = new m_infomation
        {
            m_type_name = type, m_disp_name = type, m_no = unit, m_sub = sub, m_op_flg = op,
            m_disp_unit = 1, m_disp_dp = 1, m_disp_sch = 1000, m_graph_top = 100,
            m_alt_ms1 = "", m_alt_ms2 = "", m_alt_ms3 = "", m_alt_ms4 = "",
            m_monitor_com = new m_monitor_data[8], m_status_com = new m_status[Priroza.CSV_10MIN],
            m_graph_time = new string[241], m_graph_pv = new short[241], m_graph_sv = new short[241],
            m_graph_out1 = new short[241], m_graph_out2 = new short[241], m_graph_ptn = new short[241],
            m_graph_step = new short[241]
        };
        Form.m_machine_type.Add(info);
        Form.m_sel_index = Form.m_machine_type.Count - 1;
    }

    /// <summary>
    /// A register of the stand-in's memory, as it last wrote it out.
    /// </summary>
    public short Reg(int adr, int unit = 1, int sub = 1)
    {
        string key = unit + " " + sub + " " + adr.ToString("X4") + " = ";
        foreach (string line in File.ReadAllLines(Path.Combine(Dir, "controller-memory.txt")))
        {
            if (line.StartsWith(key))
            {
                return (short)Convert.ToUInt16(line.Substring(key.Length, 4), 16);
            }
        }
        return 0;
    }

    /// <summary>
    /// A private field of a page or of the main form.
    /// </summary>
    public static object Field(object o, string name)
    {
        return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    /// <summary>
    /// A resource text by its name; a name that is no resource is the text itself.
    /// </summary>
    public static string Caption(string name)
    {
        PropertyInfo p = typeof(priroza.Properties.Resources).GetProperty(name, BindingFlags.NonPublic | BindingFlags.Static);
        return (p == null) ? name : (string)p.GetValue(null);
    }

    public static void SetField(object o, string name, object value)
    {
        o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
    }

    /// <summary>
    /// The captions of the model buttons that footer_Disp shows for the selected controller.
    /// </summary>
    public string Buttons()
    {
        Form.footer_Disp(Form.m_sel_index);
        System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
        foreach (System.Windows.Forms.Control c in Form.splitContainer2.Panel2.Controls)
        {
            if (c is System.Windows.Forms.Button && c.Location.Y > 5)
            {
                names.Add(c.Text);
            }
        }
        return string.Join("|", names);
    }

    /// <summary>
    /// Runs act, answering with OK each modal dialog that it opens (a search, a message box).
    /// </summary>
    public static void AnswerOk(Action act)
    {
        using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 })
        {
            timer.Tick += delegate
            {
                foreach (System.Windows.Forms.Form f in new System.Collections.ArrayList(System.Windows.Forms.Application.OpenForms))
                {
                    if (f.Modal) f.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            };
            timer.Start();
            act();
        }
    }

    public void Dispose()
    {
        // Ends a polling thread that start_communication may have started.
        typeof(Priroza).GetField("tread_endflg", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, true);
        Thread.Sleep(300);
        Form.PortClose();
        Form.Dispose();
        foreach (Process p in new[] { controller, socat })
        {
            try { p.Kill(); p.WaitForExit(2000); } catch (InvalidOperationException) { }
        }
        Directory.SetCurrentDirectory(Path.GetTempPath());
        try { Directory.Delete(Dir, true); } catch (IOException) { }
    }
}
