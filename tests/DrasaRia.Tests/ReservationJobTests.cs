/*
 * Tests the reservation screens against a cloud server started in-process on a free loopback port,
 * with a temporary database file. The first test logs in to that server, creates a reservation on
 * the add form by setting its controls and clicking its buttons, then reads the reservation back
 * from the cloud list. The second test triggers the list form's OK handler and catches the add
 * screen it opens with a timer. Both tests rely on the SysConfig and APICommonData singletons,
 * which the constructor and the finally block set and clear.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.MainMenu;
using DrasaRia.SysManage.BLL;
using DrasaRia.TData;
using Xunit;

namespace DrasaRia.Tests
{
    /// <summary>
    /// A reservation (预约) of a cloud store: made on the add screen (FrmAppointmentAdd) as the reservation
    /// and advance-order lists open it, kept on the cloud, listed, and deleted as the advance-order list
    /// deletes it.
    /// </summary>
    [Collection("Pos")]
    public class ReservationJobTests
    {
        /// <summary>
        /// Sets the store, the logged-in staff and a colour string on SysConfig before any form in
        /// these tests is created.
        /// </summary>
        public ReservationJobTests(PosFixture pos)
        {
            var cfg = SysConfig.GetInstance();
            cfg.G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
            cfg.G_LoginStaff = StaffBLL.GetInstance().GetModelByStaffCode("1001");
            cfg.ColorStr = "86,152,87";
        }

        [Fact]
        public void AReservationMadeOnTheAddScreenIsKeptOnTheCloud()
        {
            // Binding to port 0 lets the operating system choose a free port; the probe is stopped
            // at once so that CloudServer can bind that port number.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // A new database file for each run means no reservations from earlier runs exist,
            // which the single-record assertion below relies on; the finally block deletes the
            // file.
            string data = Path.Combine(Path.GetTempPath(), "cloud-" + Guid.NewGuid().ToString("N") + ".db");
            var cloud = new DrasaRia.CloudServer.CloudServer(port, data);
            cloud.Start();
            try
            {
                // Points the HTTP layer at the local server and sets the store code and
                // credentials. The auto-login is expected to return "0", and the cloud calls after
                // it use the token this login obtains.
                APICommonData.HttpRegURL = cloud.BaseUrl;
                APICommonData.GetInstance().StoreSysCode = "S0001";
                APICommonData.GetInstance().userId = "13800000001";
                APICommonData.GetInstance().userPassword = "123456";
                Assert.Equal("0", HttpPostBLL.GetTokenByAutoLogin());
                // Item 88001 is written straight into the local item table so the add screen can
                // find it by its code. INSERT OR REPLACE lets a rerun reuse the id resv1, which
                // the finally block removes.
                SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery("INSERT OR REPLACE INTO POS_Item(id,StoreId,ItemCode,ItemName,RetailPrice,IsDelete,Status) VALUES('resv1','1','88001','洗剪吹',30,0,'0')", null);

                using (var add = new FrmAppointmentAdd("add"))
                {
                    // The form is shown so that its controls exist. Controls.Find with true also
                    // searches nested controls, and [0] throws if a name is missing.
                    add.Show();
                    DateTime day = DateTime.Today.AddDays(1);
                    ((DateTimePicker)add.Controls.Find("dtpAppointDate", true)[0]).Value = day;
                    ((DateTimePicker)add.Controls.Find("dtpStartTime", true)[0]).Value = day.AddHours(10);
                    ((DateTimePicker)add.Controls.Find("dtpEndTime", true)[0]).Value = day.AddHours(11);
                    add.Controls.Find("txtCustPhone", true)[0].Text = "13900000009";
                    add.Controls.Find("txtCustName", true)[0].Text = "王女士";
                    add.Controls.Find("txtItemCode", true)[0].Text = "88001";
                    ((Button)add.Controls.Find("btnAddItem", true)[0]).PerformClick();
                    ((Button)add.Controls.Find("btnOK", true)[0]).PerformClick();
                    // btnAddItem adds the typed item code as a detail before btnOK saves the
                    // reservation; a DialogResult of OK marks the save as done.
                    Assert.Equal(DialogResult.OK, add.DialogResult);
                }

                // The reservation list as FrmAppointment asks for it (the next seven days).
                ReturnSalesAdvanceOrderHMaster list = ItemBLL.GetSalesAdvanceOrderHList("1", 1, 18, Utils.ConvertDataTimeToLong(DateTime.Today), Utils.ConvertDataTimeToLong(DateTime.Today.AddDays(7)), "", "").Data;
                // Exactly one record is required, which holds because the cloud database is new.
                // Its total of 30 matches the retail price of the one item inserted above.
                recordAdvanceOrderH order = Assert.Single(list.records);
                Assert.Equal("13900000009", order.custPhone);
                Assert.Equal(30m, order.totalAmt);
                Assert.Equal("88001", Assert.Single(order.details).itemCode);
            }
            finally
            {
                // The server is stopped before its file is deleted. The store code, credentials
                // and token on the shared APICommonData instance are reset so later tests do not
                // reuse this login.
                cloud.Stop();
                SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery("DELETE FROM POS_Item WHERE id='resv1'", null);
                APICommonData.GetInstance().StoreSysCode = null;
                APICommonData.GetInstance().userId = null;
                APICommonData.GetInstance().loginToken = new TokenMaster();
                File.Delete(data);
            }
        }

        [Fact]
        public void TheReservationListOfABeautyStoreOpensItsAddScreen()
        {
            // 预约管理 of a 美业 store (FrmOtherFunNew) opens the list without a main screen, as DcCashI; 新增 opens the add screen.
            FrmAppointmentAdd opened = null;
            // The list form is never shown, and btnOK_Click is private, so it is invoked through
            // reflection with the DcCashI cash type already set.
            using (var list = new FrmAppointment { CashTypes = CashType.DcCashI })
            using (var timer = new Timer { Interval = 100 })
            {
                // Each tick, every 100 ms on the UI thread while messages are pumped during the
                // click, looks for an open FrmAppointmentAdd, keeps it in opened and closes it so
                // that the invoked handler can return.
                timer.Tick += (s, e) =>
                {
                    opened = Application.OpenForms.OfType<FrmAppointmentAdd>().FirstOrDefault();
                    if (opened != null) opened.Close();
                };
                timer.Start();
                typeof(FrmAppointment).GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { null, EventArgs.Empty });
            }
            // opened stays null if no tick ever found an add screen open.
            Assert.NotNull(opened);
        }
    }
}
