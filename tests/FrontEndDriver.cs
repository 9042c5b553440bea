using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TPGEMessage;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The touch front end as its Program.Main starts it, in an application domain of its own (its folder as
    /// current directory, its config; its assemblies the tests' own files, as Mono shares an assembly file's types
    /// between the domains that load it), beside a loopback kernel on 127.0.0.1:2050 that keeps every frame the front end sends. Its wake-up
    /// is ended as a user ends it with no database (Cancel, Continue); then the tests, behind the product key
    /// check, open menus with GoToPageName, press soft keys and read the form's state, on the form's thread.
    /// </summary>
    public sealed class FrontEnd : IDisposable
    {
        static readonly string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "023_PelsaDex", "bin", "Debug", "PelsaDex.exe"));
        readonly AppDomain domain;
        readonly FrontEndDomain form;
        readonly NetworkStream kernel;
        readonly List<string> frames = new List<string>();

        public FrontEnd()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 2050);
            for (DateTime end = DateTime.Now.AddSeconds(30); ; Thread.Sleep(500))
            {
                try { listener.Start(); break; }
                catch (SocketException) { if (DateTime.Now > end) throw; }
            }
            domain = AppDomain.CreateDomain("PelsaDex", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = exe + ".config" });
            form = (FrontEndDomain)domain.CreateInstanceFromAndUnwrap(typeof(FrontEndDomain).Assembly.Location, typeof(FrontEndDomain).FullName);
            form.Start(exe);
            var accept = listener.AcceptTcpClientAsync();
            Assert.True(accept.Wait(60000), "the front end did not connect");
            listener.Stop();
            kernel = accept.Result.GetStream();
            new Thread(ReadFrames) { IsBackground = true }.Start();
            Wait(() => (bool)Get("cmdCancelConnection.Visible") && (bool)Get("pbarConnection.Visible"), "no wake-up agenda");
            Thread.Sleep(2000);
            form.Click("cmdCancelConnection");
            Wait(() => (bool)Get("cmdContinue.Enabled"), "Continue not enabled");
            form.Click("cmdContinue");
            Wait(() => (string)Get("txtMenuName.Text") == "Main Menu", "no Main Menu");
        }

        void ReadFrames()
        {
            try
            {
                for (; ; )
                {
                    byte[] head = Read(4);
                    byte[] body = Read((head[2] << 8) | head[3]);
                    lock (frames) frames.Add(BitConverter.ToString(body, 0, body.Length - 1).Replace('-', ' '));
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        byte[] Read(int n)
        {
            byte[] b = new byte[n];
            for (int got = 0, r; got < n; got += r)
                if ((r = kernel.Read(b, got, n - got)) == 0) throw new IOException("closed");
            return b;
        }

        /// <summary>How many frames the front end has sent so far.</summary>
        public int Sent { get { lock (frames) return frames.Count; } }

        /// <summary>The first frame sent since the mark ("ID SUBID packet..." in hex) that starts with the text.</summary>
        public string WaitFrame(int mark, string start, int seconds = 20)
        {
            string found = null;
            Wait(() => { lock (frames) found = frames.Skip(mark).FirstOrDefault(f => f.StartsWith(start)); return found != null; }, "no frame " + start, seconds);
            return found;
        }

        /// <summary>The DSP's acknowledge (its ID and sub-ID) of the first frame sent since the mark that starts with the text.</summary>
        public void Acknowledge(int mark, string start)
        {
            string[] frame = WaitFrame(mark, start).Split(' ');
            Send(0x40, 0x01, new[] { Convert.ToByte(frame[0], 16), Convert.ToByte(frame[1], 16) });
        }

        /// <summary>The DSP's acknowledge of the scenario's start (53 89) sent since the mark, once the front end's wait for it has ended.</summary>
        public void AcknowledgeStart(int mark)
        {
            Acknowledge(mark, "53 89");
            Wait(() => !(bool)Get("backWaitingForDSP.IsBusy"), "the scenario's start not acknowledged");
        }

        /// <summary>A frame from the kernel to the front end (the DSP's source byte 0x06, as the kernel forwards it).</summary>
        public void Send(byte id, byte subid, byte[] packet, byte source = 0x06)
        {
            TMessage m = new TMessage { SyncChr = 0xCC, SourceChr = source, MessageID = id, MessageSubID = subid, Packet = packet, Length = (ushort)(packet.Length + 3) };
            byte[] f = new byte[packet.Length + 7];
            f[0] = 0xCC; f[1] = source; f[2] = (byte)(m.Length >> 8); f[3] = (byte)m.Length; f[4] = id; f[5] = subid;
            Buffer.BlockCopy(packet, 0, f, 6, packet.Length);
            f[f.Length - 1] = m.GetChecksum();
            kernel.Write(f, 0, f.Length);
        }

        /// <summary>A method of frmTMain (private ones too) run on the form's thread.</summary>
        public object Call(string method, params object[] args) { return form.Call(method, args); }

        /// <summary>A value reached from the form by a dotted path of members and list indexes ("panelDisplay.Controls.0");
        /// a string or primitive as it is, any other object as its type's name.</summary>
        public object Get(string path) { return form.Get(path); }

        public void Set(string path, object value) { form.Set(path, value); }

        /// <summary>Presses the current page's soft key of that name (its button), as a touch does.</summary>
        public void Press(string key) { form.Click("panelMenu.Controls.cmd_" + key); }

        /// <summary>Taps the control reached from the form by the path (a screen's field, an input panel's key).</summary>
        public void Tap(string path) { form.Click(path); }

        /// <summary>Opens a menu as the program's own navigation does, then waits for its name in the status bar.</summary>
        public void Open(string menu)
        {
            Call("GoToPageName", menu);
            Wait(() => (string)Get("txtMenuName.Text") == menu, "menu " + menu + " not shown");
        }

        /// <summary>The file viewer a Load or Save key opened over the screen, shown whole in the display (its name box and
        /// keys above the status bar): a name typed in its name box (a name in its folder, or a whole path) and its OK
        /// tapped; the viewer closes, and the file's path is returned.</summary>
        public string FileViewer(string name)
        {
            Assert.Equal("ExplorerStyleViewer", Get("panelDisplay.Controls.0"));
            Assert.True((int)Get("panelDisplay.Controls.0.Bottom") <= (int)Get("panelDisplay.ClientSize.Height"), "the file viewer's keys lie under the status bar");
            Set("panelDisplay.Controls.0.txtName.Text", name);
            Tap("panelDisplay.Controls.0.cmdOk");
            Assert.NotEqual("ExplorerStyleViewer", Get("panelDisplay.Controls.0"));
            return (string)Get("PathFileName");
        }

        /// <summary>The menu's screen is sized to hold its fields: its panel of fields needs no scrolling (a screen given no
        /// size stays at 150 x 150).</summary>
        public void HoldsItsFields(string menu)
        {
            Assert.True((int)Get("panelDisplay.Controls.0.Controls.0.DisplayRectangle.Height") <= (int)Get("panelDisplay.Controls.0.Controls.0.ClientSize.Height"), menu + "'s screen does not hold its fields");
        }

        /// <summary>The menu is shown with its screen, whose data set is the current one and whose size holds its fields.</summary>
        public void Shows(string menu, string screen, string dataSet)
        {
            Assert.Equal(menu, Get("txtMenuName.Text"));
            Assert.Equal(screen, Screen);
            Assert.True(Same("currentDataSet", dataSet), menu + ": " + dataSet);
            HoldsItsFields(menu);
        }

        /// <summary>The type of the screen shown alone in the display.</summary>
        public string Screen { get { return (int)Get("panelDisplay.Controls.Count") == 1 ? (string)Get("panelDisplay.Controls.0") : null; } }

        /// <summary>True when both paths reach the same object (a screen's data set and currentDataSet).</summary>
        public bool Same(string a, string b) { return form.Same(a, b); }

        /// <summary>True when the wait handle reached by the path is set (taken, as a thread waiting on it takes it).</summary>
        public bool Signalled(string path) { return form.Signalled(path); }

        public static void Wait(Func<bool> done, string what, int seconds = 60)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); !done(); Thread.Sleep(200))
                Assert.True(DateTime.Now < end, what);
        }

        public void Dispose()
        {
            kernel.Close();
            form.Exit();
            // a worker the front end left running (a test it started and was not stopped) may hold up its domain's unload,
            // which is then not waited for
            Thread unload = new Thread(() => { try { AppDomain.Unload(domain); } catch (CannotUnloadAppDomainException) { } }) { IsBackground = true };
            unload.Start();
            unload.Join(30000);
        }
    }

    [CollectionDefinition("FrontEnd")]
    public class FrontEndCollection : ICollectionFixture<FrontEnd> { }

    /// <summary>The front end's side, in its own domain: runs Program.Main there and reaches its form.</summary>
    public class FrontEndDomain : MarshalByRefObject
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        Form form;
        Thread main;

        public void Start(string exe)
        {
            Directory.SetCurrentDirectory(Path.GetDirectoryName(exe));
            main = new Thread(() => AppDomain.CurrentDomain.ExecuteAssemblyByName(Path.GetFileNameWithoutExtension(exe))) { IsBackground = true };
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            FrontEnd.Wait(() => Application.OpenForms.Count > 0 && Application.OpenForms[0].IsHandleCreated, "no main window");
            form = Application.OpenForms[0];
        }

        /// <summary>Ends the form's message loop, as closing the front end does, so that its domain unloads and the runner exits.</summary>
        public void Exit()
        {
            form.BeginInvoke(new MethodInvoker(Application.ExitThread));
            main.Join(30000);
        }

        object OnForm(Func<object> f)
        {
            object result = null;
            Exception error = null;
            form.Invoke(new MethodInvoker(() => { try { result = f(); } catch (Exception e) { error = e; } }));
            if (error != null) throw new InvalidOperationException(error.ToString());
            return result;
        }

        static object Member(object o, string name)
        {
            int index;
            if (o is Control.ControlCollection && ((Control.ControlCollection)o).ContainsKey(name))
                return ((Control.ControlCollection)o)[name];
            if (o is ICollection && int.TryParse(name, out index))
                return ((ICollection)o).Cast<object>().ElementAt(index);
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null) return f.GetValue(f.IsStatic ? null : o);
                PropertyInfo p = t.GetProperty(name, Any | BindingFlags.DeclaredOnly);
                if (p != null) return p.GetValue(o, null);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        object Reach(string path)
        {
            object o = form;
            foreach (string name in path.Split('.'))
                o = Member(o, name);
            return o;
        }

        static object Plain(object o)
        {
            return o == null || o is string || o is decimal || o.GetType().IsPrimitive ? o : o.GetType().Name;
        }

        public object Get(string path) { return OnForm(() => Plain(Reach(path))); }

        public void Set(string path, object value)
        {
            OnForm(() =>
            {
                int dot = path.LastIndexOf('.');
                object o = dot < 0 ? form : Reach(path.Substring(0, dot));
                string name = path.Substring(dot + 1);
                for (Type t = o.GetType(); t != null; t = t.BaseType)
                {
                    FieldInfo f = t.GetField(name, Any);
                    if (f != null) { f.SetValue(o, value); return null; }
                    PropertyInfo p = t.GetProperty(name, Any | BindingFlags.DeclaredOnly);
                    if (p != null) { p.SetValue(o, value, null); return null; }
                }
                throw new MissingMemberException(o.GetType().Name, name);
            });
        }

        public object Call(string method, object[] args)
        {
            return OnForm(() => Plain(form.GetType().GetMethod(method, Any).Invoke(form, args)));
        }

        public bool Same(string a, string b) { return (bool)OnForm(() => ReferenceEquals(Reach(a), Reach(b))); }

        public bool Signalled(string path) { return (bool)OnForm(() => ((WaitHandle)Reach(path)).WaitOne(0)); }

        /// <summary>A button pressed, or another control tapped (its Click raised, as a touch raises it).</summary>
        public void Click(string path)
        {
            OnForm(() =>
            {
                object control = Reach(path);
                if (control is Button) ((Button)control).PerformClick();
                else typeof(Control).GetMethod("OnClick", Any).Invoke(control, new object[] { EventArgs.Empty });
                return null;
            });
        }
    }
}
