/*
 * Refreshes the stored coin table from an online price feed on a background thread, showing
 * progress and letting the user stop partway. The constructor's mode picks the coin source: 0
 * pulls every page of the feed through GetCoins, and 1 first reads coin IDs from active users and
 * asks Coin.GetCoins for just those. The worker then inserts unknown coins, updates known ones,
 * and finally writes USDT's price as the reciprocal of the fetched USDT price. The worker and the
 * stop button share the _Stoped flag, and the Access connection is opened and closed again in each
 * phase.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

using Newtonsoft.Json;
using ValdaLor.Controls;
using ValdaLor.Classes;
using Common;
using XXeDvm30cSyS2HoDFQ;
using static ValdaLor.Code.Utils;

namespace DalroTor.Products
{
    /// <summary>
    /// Dialog with a progress bar and a stop button; all of its work starts from the Load event
    /// wired in InitializeComponent.
    /// </summary>
    public class ProductECUpdatingForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// Set by btnStop_Click and read by the worker once per coin, so a stop takes effect before
        /// the next coin is written.
        /// </summary>
        bool _Stoped = false;
        /// <summary>
        /// Selects the coin source: 0 for the full paged feed, 1 for the IDs held by active users;
        /// any other value leaves the coin list empty and ends on the error path.
        /// </summary>
        int _UpdateState = 0;
        IContainer components = null;
        ProgressBar ptStuts;
        public Button btnStop;
        Label label1;

        /// <summary>
        /// The mode must be stored before the form loads, because Load reads it right away.
        /// </summary>
        public ProductECUpdatingForm(int m)
        {
            InitializeComponent();
            _UpdateState = m;
        }

        private void FrmProductDalroTorUpdating_Load(object sender, EventArgs e)
        {
            double priceUsdt = 0;

            List<string> data = new List<string>();

            // In user mode the IDs are gathered on the UI thread, so the form can close before any
            // thread starts when there is nothing to fetch.
            if (_UpdateState == 1)
            {
                bool findAny = false;
                OpenConnection();
                string command = "select EC_ID from TBL_Users where IsActive=1";
                System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(command, AccessDatabase.Connection);
                System.Data.OleDb.OleDbDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    if (dr["EC_ID"].ToString() != "")
                    {
                        data.Add(dr["EC_ID"].ToString());
                    }
                    // Set for every row, including rows with an empty ID, so the two messages
                    // below can tell "rows exist but none has an ID" apart from "no rows at all".
                    findAny = true;
                }
                dr.Close();
                AccessDatabase.Connection.Close();

                if (data.Count == 0)
                {
                    if (findAny)
                    {
                        MessageBoxFa.Show("رمز ارزهای در خواستی پشتیبانی نمی شوند.", "اخطار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    }
                    else
                    {
                        MessageBoxFa.Show("سایت منبع مشکلی در ارسال داده داشته است.\nلطفا بعدا دوباره تلاش نمایید.", "اخطار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    }

                    UiHelper.CloseForm(this);
                    return;
                }
            }

            ptStuts.Value = 0;
            // 130 matches the number of feed pages GetCoins requests; the maximum is reset to the
            // coin count once the coins arrive.
            ptStuts.Maximum = 130;
            // The fetch and the database writes run off the UI thread, so controls are changed
            // only through UiHelper.
            Thread thrdUpdate = new Thread(() =>
            {
                UiHelper.SetControlEnabled(btnStop, true);

                List<Coin> cns = new List<Coin>();

                try
                {
                    // A failure here, or in either fetch, drops into the catch below, which checks
                    // connectivity to choose between two messages and then closes the form.
                    priceUsdt = Coin.GetUsdtPrice();

                    if (_UpdateState == 0)
                    {
                        cns = GetCoins();
                    }
                    else if (_UpdateState == 1)
                    {
                        cns = Coin.GetCoins(data);
                    }
                }
                catch (Exception)
                {
                    bool Connected = ValdaLor.Code.Utils.IsConnectedtoInternet();
                    if (Connected)
                    {
                        string msg = "خطای شماره 2/4\n";
                        MessageBoxFa.Show(msg, "اخطار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    }
                    else
                    {
                        MessageBoxFa.Show("لطفا اتصال اینترنت و یا روی تر خود را بررسی نمایید.", "اخطار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    }

                    UiHelper.CloseForm(this);
                    return;
                }

                // An empty list gets the same connectivity-based message as a thrown fetch.
                if (cns.Count == 0)
                {
                    bool Connected = ValdaLor.Code.Utils.IsConnectedtoInternet();
                    if (Connected)
                    {
                        string msg = "خطای شماره 2/4\n";
                        MessageBoxFa.Show(msg, "اخطار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    }
                    else
                    {
                        MessageBoxFa.Show("لطفا اتصال اینترنت و یا روی تر خود را بررسی نمایید.", "اخطار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                    }

                    UiHelper.CloseForm(this);
                }
                else
                {
                    //صفر کردن پروگرس بار
                    UiHelper.SetProgressValue(ptStuts, 0);
                    //افزایش ماکسیمم پروگرس بار به تعداد عملیاتی که میتوان مشخص کرد
                    UiHelper.SetProgressMaximum(ptStuts, cns.Count);

                    // Any database error in this block closes the connection, shows the exception
                    // text and closes the form.
                    try
                    {
                    OpenConnection();

                    string command = "select max(ID) from TBL_Coins";
                    System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(command, AccessDatabase.Connection);
                    int recCount = 0;
                    try
                    {
                        // If the highest ID cannot be read, recCount stays 0, so inserted IDs start
                        // from 1.
                        recCount = (int)cmd.ExecuteScalar();
                    }
                    catch { }
                    // The list is cleared and reused to collect the codes of newly inserted coins.
                    data.Clear();
                    //ابتدا اطلاعات رمز ارزها را برروز رسانی میکنیم
                    foreach (var item in cns)
                    {
                        //اگر قبل از اتمام عملیات دکمه توقف کلیک شود
                        //عملیات متوقف میشود
                        if (_Stoped)
                        {
                            // Rows written before the stop remain in the table; nothing is rolled
                            // back.
                            AccessDatabase.Connection.Close();
                            UiHelper.CloseForm(this);
                            return;
                        }
                        //هر بار عملیات ثبت برای هر یک از رمز ارزها به پایان برسد پروگرس بار یکی افزایش میابد
                        UiHelper.IncrementProgress(ptStuts);

                        // Missing values are stored as 0 so the parameters below never carry null.
                        if (item.Price == null)
                        {
                            item.Price = 0;
                        }

                        if (item.TF1d == null)
                        {
                            item.TF1d = 0;
                        }

                        //بررسی میکنیم که آیا رمز ارز مورد نظر در بانک اطلاعاتی برنامه ثبت شده است یا خیر
                        command = "select count(ID) from TBL_Coins where Code=?";
                        cmd = new System.Data.OleDb.OleDbCommand(command, AccessDatabase.Connection);
                        // Codes are uppercased both here and when written, so the lookup ignores
                        // case in the feed's data.
                        cmd.Parameters.AddWithValue("Code", item.Code.ToUpper());
                        int ret = (int)cmd.ExecuteScalar();
                        if (ret == 0)
                        {
                            // New rows take the next number after the current highest ID. For
                            // example, with highest ID 40 the next insert gets ID 41 and the one after
                            // gets 42.
                            recCount++;
                            //ثبت عملیات در بانک اطلاعاتی
                            command = "Insert Into TBL_Coins (ID, Code, Name, Price, User, GeckoID) Values (?, ?, ?, ?, ?, ?)";
                            cmd = new System.Data.OleDb.OleDbCommand(command, AccessDatabase.Connection);
                            // OleDb binds the ? placeholders by position, so the order of these
                            // AddWithValue calls must follow the column list; the parameter names
                            // are not used for matching.
                            cmd.Parameters.AddWithValue("ID", recCount);
                            cmd.Parameters.AddWithValue("Code", item.Code.ToUpper());
                            cmd.Parameters.AddWithValue("Name", item.Name);
                            cmd.Parameters.AddWithValue("Price", item.Price);
                            cmd.Parameters.AddWithValue("User", User.CurrentUser.ID);
                            cmd.Parameters.AddWithValue("GeckoID", item.GeckoID);
                            cmd.ExecuteNonQuery();
                            data.Add(item.Code);
                        }
                        else
                        {
                            // An existing USDT row is left out of the loop because its price is
                            // set on its own after the loop.
                            if (item.Code.ToUpper() == "USDT")
                            {
                                continue;
                            }

                            // Unlike the insert, the update also writes TF1D; rows inserted above
                            // keep whatever default the table gives that column.
                            command = "Update TBL_Coins Set Price=?, TF1D=?, User=?, GeckoID = ?   Where Code=?";
                            cmd = new System.Data.OleDb.OleDbCommand(command, AccessDatabase.Connection);
                            cmd.Parameters.AddWithValue("Price", item.Price);
                            cmd.Parameters.AddWithValue("TF1D", item.TF1d);
                            cmd.Parameters.AddWithValue("User", User.CurrentUser.ID);
                            cmd.Parameters.AddWithValue("GeckoID", item.GeckoID);
                            cmd.Parameters.AddWithValue("Code", item.Code.ToUpper());
                            cmd.ExecuteNonQuery();
                        }
                    }
                    //سپس قیمت دلار را ثبت میکنیم
                    if (priceUsdt > 0)
                    {
                        command = "Update TBL_Coins Set Price=?, User=?   Where Code='USDT'";
                        cmd = new System.Data.OleDb.OleDbCommand(command, AccessDatabase.Connection);
                        // Stored as the reciprocal: for example, a fetched price of 50000 stores
                        // 0.00002. A price of 0 or less skips this update, which also avoids
                        // dividing by zero.
                        cmd.Parameters.AddWithValue("Price", 1 / priceUsdt);
                        cmd.Parameters.AddWithValue("User", User.CurrentUser.ID);
                        cmd.ExecuteNonQuery();
                    }

                    AccessDatabase.Connection.Close();
                    MessageBoxFa.Show("بروز رسانی با موفقیت انجام گرفت.", "اخطار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    UiHelper.CloseForm(this);
                    }
                    catch (Exception ex)
                    {
                        // Closing here also covers a failure that happened partway through the
                        // loop, after some coins were already written.
                        AccessDatabase.Connection.Close();
                        MessageBoxFa.Show(ex.Message, "اخطار", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                        UiHelper.CloseForm(this);
                    }
                }
            });
            thrdUpdate.Start();
        }

        /// <summary>
        /// Only raises the flag; the worker checks it at the start of each coin, so the stop lands
        /// between coins.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            _Stoped = true;
        }

        /// <summary>
        /// Requests feed pages 1 to 130 by appending the page number to the configured URL, and
        /// joins the coins from every page into one list.
        /// </summary>
        private List<Coin> GetCoins()
        {
            string url = Properties.Settings.Default.PriceFeedUrl;
            string result = "";
            List<Coin> cns = new List<Coin>();

            for (int i = 1; i <= 130; i++)
            {
                try
                {
                    // Progress advances before the request, so a failed page still moves the bar.
                    UiHelper.IncrementProgress(ptStuts);

                    //دریافت و تبدیل جیسون به رمز ارز
                    result = ValdaLor.Code.Utils.GetUrlData(url + i.ToString());

                    // A page that fails to download or parse, including one that yields null, is
                    // skipped by the empty catch. The sleeps below are then skipped as well.
                    cns.AddRange(JsonConvert.DeserializeObject<List<Coin>>(result));

                    Thread.Sleep(1000);

                    // After every 20th page (20, 40, … 120) a further 65-second pause follows.
                    // With every page succeeding, a full run waits at least 130 × 1 s + 6 × 65 s =
                    // 520 s.
                    if (i % 20 == 0)
                    {
                        Thread.Sleep(65 * 1000);
                    }
                }
                catch { }
            }

            return cns;
        }

        /// <summary>
        /// Frees the designer container only on an explicit dispose, then lets the base form
        /// release itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The stop button starts disabled until the worker enables it. It is also the form's
        /// CancelButton, so Escape triggers it, and the hidden control box leaves it as the only
        /// visible way to end a run.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductECUpdatingForm));
            this.btnStop = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.ptStuts = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            this.btnStop.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.btnStop.DialogResult = DialogResult.Cancel;
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(289, 86);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(120, 29);
            this.btnStop.TabIndex = 4;
            this.btnStop.Text = "&2. توقف";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "توقف عملیات بروزرسانی";

            this.ptStuts.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.ptStuts.Location = new System.Drawing.Point(12, 47);
            this.ptStuts.Name = "ptStuts";
            this.ptStuts.Size = new System.Drawing.Size(397, 19);
            this.ptStuts.Step = 1;
            this.ptStuts.TabIndex = 2;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = ((AutoScaleMode)(AutoScaleMode.Font));
            this.CancelButton = this.btnStop;
            this.ClientSize = new System.Drawing.Size(421, 127);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.ptStuts);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmProductDalroTorUpdating";
            this.Text = "حساب نوسان قیمت رمز ارز ها";
            this.Load += new System.EventHandler(this.FrmProductDalroTorUpdating_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
