/*
 * Runs the client as its main entry joins it (data, device link, main window) against a fake
 * device on the loopback address, drives its controls and checks both the shared model in
 * CSysMess.Dm and the decoded lines the device reports. SetUp and TearDown reset the static state
 * every test shares: working folder, language, scale factors, the link and the device. Start must
 * come first in a test, since it loads the tables the screens read and builds the window. Device
 * lines follow Device.Decode's text, so gains and q appear as hundredths turned to two decimals.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevOpt;
using WinCtls;
using NUnit.Framework;

namespace AppClient.Tests
{
    /// <summary>
    /// The program as Program.Main joins it: data, device link and the main window with its
    /// hosted screens, against a fake device on this machine.
    /// </summary>
    [TestFixture]
    public class AppTests
    {
        /// <summary>
        /// Stays null when Start(0) ran without a device; TearDown checks for that.
        /// </summary>
        private FakeDevice _dev;
        private FrmMain _main;
        private string _dir;

        /// <summary>
        /// Read from AppCommon.OpenForm on every use, so after a test disposes the window and
        /// starts again it returns the screen registered by the new window.
        /// </summary>
        private Frm002 F2 { get { return (Frm002)AppCommon.OpenForm["Frm002"]; } }

        /// <summary>
        /// Each test gets its own empty folder, so a lan.xml saved by one test is never read by
        /// another's start.
        /// </summary>
        [SetUp]
        public void SetUp()
        {
            // FrmLanguageSet saves lan.xml into the working folder, and the start reads it there.
            _dir = Path.Combine(Path.GetTempPath(), "appclient-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
            Environment.CurrentDirectory = _dir;
            CSysMess.SysLang = "en";
            // Scale factors are static; the resize test sets NewY to 2, so they go back to 1
            // before each start.
            AppCommon.NewX = AppCommon.NewY = 1;
        }

        /// <summary>
        /// The window goes before the link and the device; the working folder moves out of _dir
        /// before _dir is deleted.
        /// </summary>
        [TearDown]
        public void TearDown()
        {
            if (_main != null) _main.Dispose();
            _main = null;
            DevLink.Close();
            if (_dev != null) _dev.Stop();
            _dev = null;
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Starts the program against a fake device with the given preset (0: no device).
        /// </summary>
        private void Start(byte preset)
        {
            AppCommon.LoadData();
            // With preset 0, port 1 stands for a port with no fake device behind it, and the tests
            // expect the window to end up offline.
            int port = 1;
            if (preset > 0)
            {
                _dev = FakeDevice.Start(preset: preset);
                port = _dev.Port;
            }
            Program.Connect("127.0.0.1", port);
            _main = new FrmMain();
            _main.Show();
            // Pumps the message queue once so work posted while the window shows has run before
            // the test reads controls.
            Application.DoEvents();
        }

        private T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants and takes the first match; a missing name throws rather
            // than returning null, so IsNotNull on a result passes whenever Find returns.
            return (T)parent.Controls.Find(name, true)[0];
        }

        private void Click(string button)
        {
            Find<Button>(_main, button).PerformClick();
        }

        /// <summary>
        /// Answers the next FrmMessBox with its button, from inside its modal loop.
        /// </summary>
        private static Timer Answer(string button)
        {
            // The message box is modal and the click that opens it only returns once it closes, so
            // the answer must come from a WinForms timer, which still ticks inside the modal loop;
            // callers start it before the click.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                FrmMessBox box = Application.OpenForms.OfType<FrmMessBox>().FirstOrDefault();
                if (box == null) return;
                // Stopped on the first box found, so one timer answers exactly one box.
                t.Stop();
                ((Button)box.Controls.Find(button, true)[0]).PerformClick();
            };
            t.Start();
            // Returned so a caller can dispose it when no box may appear, as in the permission
            // test.
            return t;
        }

        private EqControl Band(int i)
        {
            // Child order of an EqControl as these tests use it: [0] frequency box, [2] gain box,
            // [3] fader, [4] bypass.
            return Find<EqControl>(F2, "eqc_" + i);
        }

        [Test]
        public void StartsOnChannelOneWithTheThreeScreens()
        {
            Start(5);
            // The fake device answered the info read, which is what makes the title end in
            // "online".
            Assert.AreEqual("INFO proid=22 preset=5", _dev.WaitLine("INFO", 2000));
            StringAssert.EndsWith("online", _main.Text);
            Assert.AreEqual("Out0", F2.Chn);
            Assert.AreEqual("CH 1", Find<EqualizerList>(F2, "Eq").Text);
            foreach (string name in new[] { "Frm002", "Frm003", "Frm005" })
                Assert.AreSame(_main, AppCommon.OpenForm[name].Parent);
            Assert.AreEqual("20000 Hz", Find<Label>(AppCommon.OpenForm["Frm003"], "lbl_LpFc").Text);

            _main.Dispose();
            Start(0);
            StringAssert.EndsWith("offline", _main.Text);
            // With no device the EQ screen still builds all 31 band controls.
            Assert.AreEqual(31, F2.Controls.Find("pnl_Eqc", true)[0].Controls.Count);
        }

        [Test]
        public void ChannelSelectorShowsTheChannelFromTheModel()
        {
            Start(5);
            // The model is changed before the channel is picked, so the selector must load the
            // screens from the model: -450 hundredths shows as -4.5 dB, and the curve reads about
            // -4.5 dB at 40 Hz because band 3 sits at 40 Hz.
            CSysMess.Dm.EqList["Out2"][3].Gain = -450;
            CSysMess.Dm.HpList["Out2"].Fc = 80;
            Find<ComboBox>(_main, "cbo_Chn").SelectedIndex = 2;
            Assert.AreEqual("CH 3", Find<EqualizerList>(F2, "Eq").Text);
            Assert.AreEqual(-4.5f, Band(3).Gain, 0.001);
            Assert.AreEqual(-4.5f, Find<EqualizerList>(F2, "Eq").ResponseDb(40), 0.1);
            Assert.AreEqual("80 Hz", Find<Label>(AppCommon.OpenForm["Frm003"], "lbl_HpFc").Text);
        }

        [Test]
        public void GainBoxEditFollowsPartnerAndSendsLater()
        {
            Start(5);
            _dev.WaitLine("INFO", 2000);
            UpDownText gain = (UpDownText)Band(3).Controls[2];
            gain.Text = "3.5";
            // Enter applies the typed 3.5, stored as 350 hundredths on Out0 and on its partner
            // Out1, the partner FindOtherChannel gives for Out0.
            DeviceTests.Raise(gain, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.AreEqual(350, CSysMess.Dm.EqList["Out0"][3].Gain);
            Assert.AreEqual(350, CSysMess.Dm.EqList["Out1"][3].Gain, "the linked partner follows");
            // Nothing has reached the device yet because the send is delayed.
            Assert.AreEqual(0, _dev.Lines.Length, "sent only after 200 ms");
            // q=4.32 is the stored 432 divided by 100, and gain +3.50 is 350 divided by 100 with
            // its sign.
            Assert.AreEqual("EQ Out0 band 3 fc=40 gain=+3.50 q=4.32 type=0 bypass=0", _dev.WaitLine("EQ Out0", 2000));
            Assert.IsNotNull(_dev.WaitLine("EQ Out1 band 3 fc=40 gain=+3.50", 1000));

            // Releasing the fader sends at once.
            DeviceTests.Raise(Band(5).Controls[3], "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            // Waiting 100 ms, below the 200 ms delay, only passes if the fader's release sends at
            // once.
            Assert.IsNotNull(_dev.WaitLine("EQ Out0 band 5", 100));
        }

        /// <summary>
        /// Presses at the first point, moves through every point (the first included), then
        /// releases at the last.
        /// </summary>
        private static void Drag(Control c, params System.Drawing.PointF[] path)
        {
            DeviceTests.Raise(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, (int)path[0].X, (int)path[0].Y, 0));
            foreach (System.Drawing.PointF p in path)
                DeviceTests.Raise(c, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, (int)p.X, (int)p.Y, 0));
            System.Drawing.PointF end = path[path.Length - 1];
            DeviceTests.Raise(c, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, (int)end.X, (int)end.Y, 0));
        }

        [Test]
        public void DraggingABandPointMovesItsSliderAndSends()
        {
            Start(5);
            EqualizerList eq = Find<EqualizerList>(F2, "Eq");
            // ToPoint turns frequency and dB into pixels; starting at 125 Hz, 0 dB grabs band 8
            // and drops it near 200 Hz, +6 dB, so the tolerances of 10 Hz and 30 hundredths absorb
            // pixel rounding.
            Drag(eq, eq.ToPoint(125, 0), eq.ToPoint(160, 3), eq.ToPoint(200, 6));
            EqBand band = CSysMess.Dm.EqList["Out0"][8];
            Assert.AreEqual(200, band.Fc, 10);
            Assert.AreEqual(600, band.Gain, 30);
            Assert.AreEqual(band.Gain / 100f, Band(8).Gain, 0.001);
            Assert.AreEqual(band.Fc, Band(8).Fc);
            Assert.IsNotNull(_dev.WaitLine("EQ Out0 band 8 fc=" + band.Fc, 100), "sent on mouse-up");
            // The partner Out1 takes the same gain.
            Assert.AreEqual(band.Gain, CSysMess.Dm.EqList["Out1"][8].Gain);
        }

        [Test]
        public void DraggingTheHighPassHandleStoresShowsAndSends()
        {
            Start(5);
            EqualizerList eq = Find<EqualizerList>(F2, "Eq");
            // Starting on the drawn response at 20 Hz grabs the high-pass handle, which is then
            // dragged to 100 Hz.
            Drag(eq, eq.ToPoint(20, eq.ResponseDb(20)), eq.ToPoint(60, 0), eq.ToPoint(100, 0));
            HpLp hp = CSysMess.Dm.HpList["Out0"];
            Assert.AreEqual(100, hp.Fc, 5);
            Assert.AreEqual(0, hp.Bypass);
            Assert.AreEqual(hp.Fc + " Hz", Find<Label>(AppCommon.OpenForm["Frm003"], "lbl_HpFc").Text);
            // Checked at once, before the 150 ms delay has passed; the next two waits then see
            // Out0 and its partner.
            Assert.AreEqual(0, _dev.Lines.Count(l => l.StartsWith("HP")), "sent only after 150 ms");
            Assert.AreEqual("HP Out0 fc=" + hp.Fc + " type=0 bypass=0", _dev.WaitLine("HP Out0", 1000));
            Assert.AreEqual("HP Out1 fc=" + hp.Fc + " type=0 bypass=0", _dev.WaitLine("HP Out1", 1000));
        }

        [Test]
        public void ChannelButtonTogglesItsOverlay()
        {
            Start(5);
            EqualizerList eq = Find<EqualizerList>(F2, "Eq");
            Button out2 = Find<Button>(F2.Controls.Find("pnl_Btn", true)[0], "Out2");
            CSysMess.Dm.EqList["Out2"][0].Gain = 500;
            out2.PerformClick();
            // Clicking a channel button overlays that channel's bands on the curve: 500 hundredths
            // shows as 5 dB; a second click removes them.
            Assert.AreEqual(5f, eq.PeqList[2][0].Gain, 0.001);
            Assert.IsTrue(eq.HLpList.ContainsKey(2));
            out2.PerformClick();
            Assert.IsFalse(eq.PeqList.ContainsKey(2));
        }

        [Test]
        public void MixChannelButtonsShowGainsAndGreyDisabledInputs()
        {
            Start(5);
            Form f5 = AppCommon.OpenForm["Frm005"];
            CSysMess.Dm.MixList["Out3"]["In1"].Gain = 80;
            Find<Button>(f5, "Out3").PerformClick();
            // Mix gains show as stored, with no division by 100: 80 shows as 80.
            Assert.AreEqual(80f, Find<MixBar>(f5, "In1").Value, 0.001);
            Assert.IsTrue(Find<MixBar>(f5, "In3").Enabled);
            Assert.IsFalse(Find<MixBar>(f5, "In4").Enabled, "source 1 enables In0-In3 only");
            // After the input source changes, RefreshForm must enable the inputs of the new
            // source, In7 among them.
            CSysMess.Dm.InSrc.InSrc2 = 2;
            ((Frm005)f5).RefreshForm();
            Assert.IsTrue(Find<MixBar>(f5, "In7").Enabled);

            // Initialised again: back on Out0, and the Out3 button no longer shows as chosen.
            ((Frm005)f5).InitilFrom();
            Assert.AreEqual("Out0", ((Frm005)f5).Chn);
            Assert.AreEqual(System.Drawing.Color.FromArgb(0, 16, 31), Find<MyBaseButton>(f5, "Out3").BaseColor);

            // A device with as many inputs but ten outputs and another source map.
            DataRow row = AppCommon.DeviceDt.Rows[0];
            row["outnum"] = "10";
            row["eqcount"] = string.Join(",", Enumerable.Repeat("31", 10));
            row["inputs"] = "1:In0,In1|2:In2,In3,In4,In5,In6,In7";
            CSysMess.Dm = new DevModel(row);
            ((Frm005)f5).InitilFrom();
            ((Frm005)f5).RefreshForm();
            Assert.IsNotNull(Find<Button>(f5, "Out9"));
            Assert.IsFalse(Find<MixBar>(f5, "In2").Enabled, "source 1 now enables In0-In1 only");
        }

        [Test]
        public void BandBypassSendsAtOnceAndRecomputesAllBypass()
        {
            Start(5);
            EqualizerList eq = Find<EqualizerList>(F2, "Eq");
            // Every band but 7 is bypassed, so AllByPass stays false until band 7's bypass is
            // clicked; the device then gets band 7 with its table fc of 100 and bypass=1.
            for (int i = 0; i < 31; i++)
            {
                if (i == 7) continue;
                CSysMess.Dm.EqList["Out0"][i].Bypass = 1;
            }
            F2.RefreshForm();
            Assert.IsFalse(eq.AllByPass);
            DeviceTests.Raise(Band(7).Controls[4], "OnClick", EventArgs.Empty);
            Assert.AreEqual(1, CSysMess.Dm.EqList["Out0"][7].Bypass);
            Assert.IsTrue(eq.AllByPass);
            Assert.IsNotNull(_dev.WaitLine("EQ Out0 band 7 fc=100 gain=+0.00 q=4.32 type=0 bypass=1", 100));
        }

        [Test]
        public void ResetConfirmedRestoresTableDefaultsForChannelAndPartner()
        {
            Start(5);
            CSysMess.Dm.EqList["Out0"][2].Fc = 999;
            CSysMess.Dm.EqList["Out0"][2].Gain = 600;
            // The answer timer starts before the click, which blocks in the modal box; No keeps
            // the bands.
            Answer("btnNo");
            Click("btn_Reset");
            Assert.AreEqual(600, CSysMess.Dm.EqList["Out0"][2].Gain, "No keeps the bands");
            // Bypassing band 2 here lets the Yes run below show that a reset also reactivates it.
            DeviceTests.Raise(Band(2).Controls[4], "OnClick", EventArgs.Empty);
            Assert.AreEqual(1, Band(2).Bypass);

            Answer("btnYes");
            Click("btn_Reset");
            // Yes restores the table defaults (fc 31, gain 0 for band 2) on Out0 and its partner,
            // and each channel goes out as one EQMULTI frame.
            Assert.AreEqual(31, CSysMess.Dm.EqList["Out0"][2].Fc);
            Assert.AreEqual(0, CSysMess.Dm.EqList["Out0"][2].Gain);
            Assert.AreEqual(31, CSysMess.Dm.EqList["Out1"][2].Fc);
            Assert.AreEqual(0, Band(2).Bypass, "the bypassed band shows active");
            Assert.IsNotNull(_dev.WaitLine("EQMULTI Out0", 1000));
            Assert.IsNotNull(_dev.WaitLine("EQMULTI Out1", 1000));
        }

        [Test]
        public void BypassButtonTogglesEveryBand()
        {
            Start(5);
            Click("btn_Bypass");
            Assert.IsTrue(CSysMess.Dm.EqList["Out1"].Values.All(b => b.Bypass == 1));
            // An EQBYPASS line carries one digit per band, here 31 ones.
            Assert.AreEqual("EQBYPASS Out0 " + new string('1', 31), _dev.WaitLine("EQBYPASS Out0", 1000));
            Assert.IsNotNull(_dev.WaitLine("EQBYPASS Out1 " + new string('1', 31), 1000), "the partner too");
            Click("btn_Bypass");
            Assert.AreEqual("EQBYPASS Out1 " + new string('0', 31), _dev.WaitLine("EQBYPASS Out1", 1000));
            Assert.IsFalse(Find<EqualizerList>(F2, "Eq").AllByPass);
        }

        [Test]
        public void GeqModeResetsAndLocksFcAndQ()
        {
            Start(5);
            CSysMess.Dm.EqList["Out0"][4].Fc = 77;
            Click("btn_Mode");
            Assert.AreEqual(EqualizerList.OprateType.GEQ, Find<EqualizerList>(F2, "Eq").EqType);
            // GEQ mode resets band 4's fc from 77 to 50, locks the frequency box, keeps gain
            // editable and sends the whole channel.
            Assert.AreEqual(50, CSysMess.Dm.EqList["Out0"][4].Fc);
            Assert.IsTrue(((TextBox)Band(4).Controls[0]).ReadOnly);
            Assert.IsFalse(((TextBox)Band(4).Controls[2]).ReadOnly);
            Assert.IsNotNull(_dev.WaitLine("EQMULTI Out0", 1000));
            Click("btn_Mode");
            Assert.IsFalse(((TextBox)Band(4).Controls[0]).ReadOnly);
        }

        [Test]
        public void PermissionOverlayOnlineOnPresetsOneToFour()
        {
            // Preset 3 shows the permission overlay on both the EQ and mix screens.
            Start(3);
            Assert.IsTrue(Find<Label>(F2, "lbl_Qx").Visible);
            Assert.IsTrue(Find<Label>(AppCommon.OpenForm["Frm005"], "lbl_Qx").Visible);
            Assert.AreEqual("No permission", Find<Label>(AppCommon.OpenForm["Frm005"], "lbl_Qx").Text);
            // The main window's EQ commands change nothing while the overlay is shown.
            _dev.WaitLine("INFO", 2000);
            CSysMess.Dm.EqList["Out0"][2].Gain = 600;
            // Disposing the timer stops it when the overlay keeps every box from opening.
            using (Answer("btnYes"))
            {
                foreach (string button in new[] { "btn_Reset", "btn_Bypass", "btn_Mode" })
                    Click(button);
                // The prefix "EQ" also matches EQMULTI and EQBYPASS lines, so none of the three
                // buttons reached the device.
                Assert.IsNull(_dev.WaitLine("EQ", 300));
            }
            Assert.AreEqual(600, CSysMess.Dm.EqList["Out0"][2].Gain);
            Assert.AreEqual(0, CSysMess.Dm.EqList["Out0"][2].Bypass);
            Assert.AreEqual(EqualizerList.OprateType.PEQ, Find<EqualizerList>(F2, "Eq").EqType);
            _main.Dispose();
            _dev.Stop();
            Start(5);
            Assert.IsFalse(Find<Label>(F2, "lbl_Qx").Visible);
            _main.Dispose();
            _dev.Stop();
            // Cleared so TearDown does not stop the already stopped device again.
            _dev = null;
            Start(0);
            Assert.IsFalse(Find<Label>(AppCommon.OpenForm["Frm005"], "lbl_Qx").Visible);
        }

        [Test]
        public void ResizeRescalesChannelButtonsAndLabels()
        {
            Start(5);
            Control btn = F2.Controls.Find("Out7", true)[0];
            int top = btn.Top, height = btn.Height;
            // The new size doubles 1278 by 1048 and keeps an extra 40 pixels of height, so NewY
            // becomes 2 and buttons and label fonts scale by it.
            _main.ClientSize = new System.Drawing.Size(1278 * 2, 40 + 1048 * 2);
            Assert.AreEqual(2f, AppCommon.NewY, 0.001);
            Assert.AreEqual(top * 2, btn.Top, 1);
            Assert.AreEqual(height * 2, btn.Height, 1);
            Assert.AreEqual(16f, F2.Controls.Find("lbl_Out7", true)[0].Font.Size, 0.1);
        }

        [Test]
        public void TextsInTheConfiguredLanguage()
        {
            // Set before the start, so every text loads in Chinese; the message box translates a
            // known English message and its caption.
            CSysMess.SysLang = "cn";
            Start(5);
            Assert.AreEqual("增益", Find<Label>(F2, "myLable4").Text);
            Assert.AreEqual("复位 EQ", Find<Button>(_main, "btn_Reset").Text);
            Assert.AreEqual("CH1  Front L", Find<Button>(AppCommon.OpenForm["Frm005"], "Out0").Text);
            Assert.AreEqual("话筒 1", ((MixBar)AppCommon.OpenForm["Frm005"].Controls.Find("In0", true)[0]).IText);
            using (FrmMessBox box = new FrmMessBox("Reset the EQ of this channel?", "Tips", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                Assert.AreEqual("提示", box.Text);
                Assert.AreEqual("确定复位本通道的 EQ 吗？", Find<Label>(box, "txt_Message").Text);
            }
            CSysMess.SysLang = "en";
            // Back in English, a missing code comes back as the code itself.
            Assert.AreEqual("Gain", AppCommon.GetText("C0034"));
            Assert.AreEqual("C9999", AppCommon.GetText("C9999"), "a missing code shows itself");
        }

        [Test]
        public void LanguageEditorAddsRowsAndSavesForTheNextStart()
        {
            Start(5);
            using (FrmLanguageSet frm = new FrmLanguageSet(_main))
            {
                frm.Show();
                CheckedListBox chl = Find<CheckedListBox>(frm, "chl");
                Assert.Contains("btn_Mode", chl.Items);
                // Only controls without a text row are offered; adding btn_Mode removes it from
                // the list.
                Assert.IsFalse(chl.Items.Contains("btn_Reset"), "a control with a row is not listed");
                chl.SetItemChecked(chl.Items.IndexOf("btn_Mode"), true);
                Find<Button>(frm, "btn_Add").PerformClick();
                Assert.IsFalse(chl.Items.Contains("btn_Mode"));
                Assert.Greater(Find<DataGridView>(frm, "datagrid").Rows.Count, 0);
                // Save and Delete answer with plain message boxes; the file is written before they show.
                Timer t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Parent == null && !(f is FrmLanguageSet) && f != _main);
                    Button yes = box == null ? null : box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Contains("Yes"));
                    if (yes != null) yes.PerformClick();
                    else if (box != null) box.Close();
                };
                t.Start();
                Find<Button>(frm, "btn_Save").PerformClick();

                // One click on a row's check box ticks it; Delete (Yes) removes that row alone.
                DataGridView grid = Find<DataGridView>(frm, "datagrid");
                // Column 0 is the row's check box; down, up and click at its centre act as one
                // click, so Delete removes only btn_Reset.
                int row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["cname"].Value.ToString() == "btn_Reset").Index;
                System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(0, row, false);
                MouseEventArgs at = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
                foreach (string handler in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                    DeviceTests.Raise(grid, handler, at);
                Find<Button>(frm, "btn_Del").PerformClick();

                // A nameless control (a slider's part) ticked with others is passed over on Add.
                chl.SetItemChecked(chl.Items.IndexOf(""), true);
                chl.SetItemChecked(chl.Items.IndexOf("myLable5"), true);
                Find<Button>(frm, "btn_Add").PerformClick();
                Assert.IsFalse(chl.Items.Contains("myLable5"));

                // Rows ticked here stay out of the Delete of another window's editor.
                Find<CheckBox>(frm, "Select_AllRow").Checked = true;
                int rows = CSysMess.TextDt.Select().Count(r => r["frm"].ToString() == "FrmMain");
                using (FrmLanguageSet other = new FrmLanguageSet(AppCommon.OpenForm["Frm003"]))
                {
                    other.Show();
                    Find<Button>(other, "btn_Del").PerformClick();
                }
                Assert.AreEqual(rows, CSysMess.TextDt.Select().Count(r => r["frm"].ToString() == "FrmMain"));
                t.Dispose();
            }
            Assert.IsTrue(File.Exists(Path.Combine(_dir, "lan.xml")));
            // Loads the lan.xml saved in _dir again: the btn_Mode row added with text GEQ, the
            // btn_Reset row deleted, btn_Bypass kept, and the SelectBox column present.
            AppCommon.LoadData();
            DataRow mode = CSysMess.TextDt.Select().Single(r => r["cname"].ToString() == "btn_Mode");
            Assert.AreEqual("FrmMain", mode["frm"]);
            Assert.AreEqual("GEQ", mode["ctext"]);
            Assert.IsFalse(CSysMess.TextDt.Select().Any(r => r["cname"].ToString() == "btn_Reset"), "the ticked row is deleted");
            Assert.IsTrue(CSysMess.TextDt.Select().Any(r => r["cname"].ToString() == "btn_Bypass"));
            Assert.IsTrue(CSysMess.TextDt.Columns.Contains("SelectBox"));
        }

        [Test]
        public void MessageBoxLayoutLabelsAndEscape()
        {
            // Only data is loaded; the message box needs no window or device.
            AppCommon.LoadData();
            using (FrmMessBox box = new FrmMessBox("x", "y", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning))
            {
                Assert.AreEqual("Cancel", Find<Button>(box, "btnCancel").Text);
                // Yes and No stand 15 pixels apart.
                Assert.AreEqual(Find<Button>(box, "btnYes").Right + 15, Find<Button>(box, "btnNo").Left);
                Assert.IsNotNull(Find<PictureBox>(box, "pbImage").Image);
                Assert.AreEqual("x", Find<Label>(box, "txt_Message").Text, "untranslated text shows as given");
            }
            using (FrmMessBox box = new FrmMessBox("x", "y", MessageBoxButtons.OK, MessageBoxIcon.None))
            {
                Assert.IsFalse(Find<Button>(box, "btnNo").Visible);
                Assert.AreEqual("OK", Find<Button>(box, "btnYes").Text);
                box.Show();
                // Escape closes the box with No.
                DeviceTests.Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                Assert.AreEqual(DialogResult.No, box.DialogResult);
            }
        }

        [Test]
        public void LinkedChannelsAndDelayUnits()
        {
            AppCommon.LoadData();
            Assert.AreEqual("Out1", AppCommon.FindOtherChannel("Out0"));
            Assert.AreEqual("Out0", AppCommon.FindOtherChannel("Out1"));
            // Out0 and Out1 are partners; a channel without one, or a missing OutSetDt table,
            // gives an empty string.
            Assert.AreEqual("", AppCommon.FindOtherChannel("Out2"));
            DataTable outset = AppCommon.OutSetDt;
            AppCommon.OutSetDt = null;
            Assert.AreEqual("", AppCommon.FindOtherChannel("Out0"));
            AppCommon.OutSetDt = outset;

            // 1 ms is 34.3 cm at 343 m/s, and 34.3 / 2.54 gives 13.504 inches; OtherToMs undoes
            // MsToOther.
            Assert.AreEqual(34.3f, AppCommon.MsToOther(1, "cm"), 0.001);
            Assert.AreEqual(13.504f, AppCommon.MsToOther(1, "inch"), 0.001);
            Assert.AreEqual(2.5f, AppCommon.MsToOther(2.5f, "ms"));
            Assert.AreEqual(2f, AppCommon.OtherToMs(AppCommon.MsToOther(2, "inch"), "inch"), 0.001);
            Assert.AreEqual(1f, AppCommon.OtherToMs(34.3f, "cm"), 0.001);
        }
    }
}
