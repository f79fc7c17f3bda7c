/*
 * Builds the back-office main window: a top bar of first-level menu buttons, a left column of
 * second-level buttons and a tab area where each chosen form is embedded. InitMainMenu filters the
 * menu items by staff rights and fills the top bar; a top button fills the left column from those
 * filtered items; a left button creates or reuses a form by class name, through reflection, and
 * shows it in a tab named after the menu code. The static AlreadyShow flag, shared by every
 * instance, decides whether Load builds the tab and menus. The _dictFormList dictionary, keyed by
 * class name, holds the open forms and loses an entry when its tab is closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.Common;
using System.Reflection;
using DrasaRia.SysManage;

namespace DrasaRia.ManageUI
{
    public partial class FrmSys : BaseForm
    {
        //用来缓存当前菜单下都有哪些菜单项
        List<MenuItemMaster> MenuItemList;
        /// <summary>
        /// Shared by all instances: false makes the next Load build the tab, images and menus; Load
        /// sets it to true afterwards.
        /// </summary>
        public static bool AlreadyShow { get; set; }
        string sqStaffCode = "";                            //手动输入的员工编码

        /// <summary>
        /// Key is the menu's class name, the same string stored in each tab page's AccessibleName,
        /// so closing a tab can find and drop its form.
        /// </summary>
        Dictionary<string, Form> _dictFormList = new Dictionary<string, Form>();                //记录被打开的窗口
        /// <summary>
        /// Built in code rather than the designer; InitTab sets it up and docks it in the right
        /// panel of splitContainer1.
        /// </summary>
        DrasaRia.TControl.ABTabControl tab = new TControl.ABTabControl();
        /// <summary>
        /// An empty staffCode means the window belongs to the logged-in staff; a non-empty one is a
        /// manual login whose rights InitMainMenu looks up separately.
        /// </summary>
        public FrmSys(string staffCode)
        {
            InitializeComponent();

            this.FormBorderStyle = FormBorderStyle.None;

            sqStaffCode = staffCode;
            if (!string.IsNullOrEmpty(sqStaffCode))
            {
                // Forces this instance's Load to build the UI even if an earlier window already
                // did.
                FrmSys.AlreadyShow = false;
            }
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void InitForm()
        {
            // Each image is loaded only when Utils.GetFilePath returns a non-empty path; otherwise
            // the control keeps its designer appearance.
            string strMainLogo = Utils.GetFilePath("icon/Backend/backend_bg.png");
            if (!string.IsNullOrEmpty(strMainLogo))
            {
                this.picMainLogo.BackgroundImage = System.Drawing.Image.FromFile(strMainLogo);
                this.picMainLogo.BackgroundImageLayout = ImageLayout.Stretch;
            }

            string strRe = Utils.GetFilePath("icon/Backend/POSreturn.png");
            if (!string.IsNullOrEmpty(strRe))
            {
                this.picExit.Image = Image.FromFile(strRe);
            }

            string strMin = Utils.GetFilePath("icon/SalesPic/main_min.png");
            if (!string.IsNullOrEmpty(strMin))
            {
                this.picMinSize.Image = Image.FromFile(strMin);
            }
        }

        /// <summary>
        /// Loads every menu item, not filtered by staff rights, into MenuItemList and adds one
        /// left-column button per item, all sharing one background image.
        /// </summary>
        private void InitData()
        {
            #region 加载一级菜单

            //默认使用jpg格式的背景图片
            string MenuBackPic = Utils.GetFilePath("icon/SalesPic/main_button.jpg");
            MenuItemList = MenuItemBLL.GetInstance().GetAllModelList();
            if (MenuItemList != null)
            {
                Image bg = null;
                if (!string.IsNullOrEmpty(MenuBackPic))
                {
                    bg = Image.FromFile(MenuBackPic);
                }

                foreach (MenuItemMaster items in MenuItemList)
                {
                    Button btn = new Button();
                    // The button carries everything btnMenu_Click needs: class name in Tag,
                    // assembly name in AccessibleName, menu code in Name.
                    btn.Tag = items.MenuClass;
                    btn.AccessibleName = items.MenuAssembly;
                    btn.Name = items.MenuCode;
                    btn.FlatStyle = FlatStyle.Flat;
                    btn.Text = items.MenuName;
                    btn.Dock = DockStyle.Fill;
                    if (bg != null)
                    {
                        btn.BackgroundImageLayout = ImageLayout.Stretch;
                        btn.FlatAppearance.BorderSize = 0;
                        btn.BackgroundImage = bg;
                    }

                    btn.Click += new EventHandler(btnMenu_Click);
                    tableLeftMenu.Controls.Add(btn);
                }
            }
            #endregion
        }

        /// <summary>
        /// Wraps _dictFormList; btnMenu_Click and tab_MouseDown read and change it through this
        /// property.
        /// </summary>
        Dictionary<string, Form> dictForm
        {
            set { _dictFormList = value; }
            get { return _dictFormList; }
        }
        /// <summary>
        /// Opens the form behind a left-menu button inside a tab, creating the tab the first time
        /// that menu code is used and selecting it afterwards.
        /// </summary>
        private void btnMenu_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            if (btn == null)
            {
                return;
            }
            else
            {
                Object obj = null;

                string assName = string.Empty;
                if (btn.AccessibleName != null)
                {
                    assName = btn.AccessibleName.ToString();
                }

                string className = string.Empty;
                if (btn.Tag != null)
                {
                    className = btn.Tag.ToString();
                }
                // A button without an assembly name opens nothing, even when it has a class name.
                if (string.IsNullOrEmpty(assName))
                {
                    return;
                }

                // All parts build into this one program, so the menu's class is looked up here;
                // MenuAssembly only names the part it was shipped in.
                Assembly ass = Assembly.GetExecutingAssembly();
                if (ass != null)
                {
                    // A form is reused per class name unless it has been disposed; otherwise a new
                    // instance is created from the program's assembly.
                    if (dictForm.ContainsKey(className))
                    {
                        obj = dictForm[className];
                    }

                    // A cached form that has been disposed is replaced by a new instance, and the
                    // dictionary entry is overwritten at the end.
                    Form frm = obj as Form;
                    if (frm == null || frm.IsDisposed)
                    {
                        obj = ass.CreateInstance(className);
                    }

                    // If CreateInstance returns null, for example when no type of that name exists
                    // in this assembly, or the object is not a Form, the click does nothing.
                    if (obj is Form)
                    {
                        (obj as Form).TopLevel = false;

                        // Looks up the tab by the menu code, searching child controls too, so a
                        // second click on the same menu reuses its tab page.
                        Control[] ctt = tab.Controls.Find(btn.Name, true);
                        TabPage tabPage = null;
                        if (ctt == null || ctt.Count() == 0)
                        {
                            //创建页
                            tabPage = new TabPage(btn.Text);
                            tabPage.Name = btn.Name;
                            tabPage.AccessibleName = className;
                            // The tab shows the close icon registered under this key in InitTab;
                            // tab_MouseDown treats the right end of the tab as its close button.
                            tabPage.ImageKey = "closeICO";
                            tab.Controls.Add(tabPage);
                        }
                        else
                        {
                            tabPage = ctt[0] as TabPage;
                        }

                        // The form must be non-top-level, as set above, before it can be parented
                        // to the tab page and docked to fill it.
                        tab.SelectedTab = tabPage; //set active tab
                        (obj as Form).Parent = tabPage;

                        (obj as Form).FormBorderStyle = FormBorderStyle.None;
                        (obj as Form).WindowState = FormWindowState.Maximized;
                        (obj as Form).Dock = DockStyle.Fill;
                        (obj as Form).Activate();
                        (obj as Form).Show();

                        // Reused or new, the form is stored under its class name so the next click
                        // finds it.
                        if (!dictForm.ContainsKey(className))
                        {
                            dictForm.Add(className, obj as Form);
                        }
                        else
                        {
                            dictForm[className] = obj as Form;
                        }
                    }
                }
            }
        }
        private void picExit_Click(object sender, EventArgs e)
        {
            // A manual-login window is closed and AlreadyShow is cleared so the next window builds
            // its tab and menus. The window of the logged-in staff is only hidden, so AlreadyShow
            // stays true.
            if (!string.IsNullOrEmpty(sqStaffCode))
            {
                FrmSys.AlreadyShow = false;
                this.Close();
            }
            else
            {
                this.Hide();
            }
        }

        /// <summary>
        /// Only the window is minimized; its tabs and forms stay as they are.
        /// </summary>
        private void picMinSize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Only the first Load after AlreadyShow was cleared builds the tab, images and menus;
        /// later instances skip this and rely on the flag already being true.
        /// </summary>
        private void FrmSys_Load(object sender, EventArgs e)
        {
            if (!FrmSys.AlreadyShow)
            {
                this.InitTab();

                this.InitForm();

                InitMainMenu();
            }
            FrmSys.AlreadyShow = true;
        }

        /// <summary>
        /// Tabs have a fixed 125 by 25 size; when the close icon file is missing the ImageList is
        /// empty and tabs show no icon.
        /// </summary>
        private void InitTab()
        {
            tab.ItemSize = new Size(125, 25);

            Image st = null;
            string st1 = Utils.GetFilePath("icon/Backend/bgClose.ico");
            if (!string.IsNullOrEmpty(st1))
            {
                st = Image.FromFile(st1);
            }

            ImageList icon = new ImageList();
            if (st != null)
            {
                icon.Images.Add("closeICO", st);
            }
            tab.ImageList = icon;
            tab.SizeMode = TabSizeMode.Fixed;
            tab.Dock = DockStyle.Fill;
            tab.MouseDown += new MouseEventHandler(tab_MouseDown);

            splitContainer1.Panel2.Controls.Add(tab);
        }
        /// <summary>
        /// Closes the selected tab when a left click falls in a strip 25 pixels wide at its right
        /// end. For a tab rect at (0,0) sized 125 by 25, Offset(100, 2) moves it to (100,2) without
        /// changing its size, so a click at (110,10) closes the tab.
        /// </summary>
        private void tab_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && tab.SelectedIndex >= 0)
            {
                int x = e.X;
                int y = e.Y;

                //计算关闭区域   
                int tabIndex = tab.SelectedIndex;
                Rectangle r = tab.GetTabRect(tabIndex);
                r.Offset(r.Width - (25), 2);

                //如果鼠标在区域内就关闭选项卡   
                if (x > r.X && x < r.Right && y > r.Y && y < r.Bottom)
                {
                    //移除指定的窗体从字典中去掉
                    string key = tab.SelectedTab.AccessibleName;
                    // Removing the form entry means the next click on that menu creates a new form
                    // instance.
                    if (dictForm.ContainsKey(key))
                    {
                        dictForm.Remove(key);
                    }

                    tab.TabPages.Remove(tab.SelectedTab);
                    // Selects the tab to the left of the closed one; closing tab 2 of 4 selects
                    // tab 1, and closing tab 0 keeps index 0, which is then the former tab 1.
                    if (tab.TabCount > 0)
                    {
                        if (tabIndex == 0)
                        {
                            tab.SelectedIndex = tabIndex;
                        }
                        else
                        {
                            tab.SelectedIndex = tabIndex - 1;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sets MenuItemList to the items this staff may see, then rebuilds the top bar from its
        /// first-level items (MainMenuCode "0") in SortNo order.
        /// </summary>
        private void InitMainMenu()
        {
            List<MenuItemMaster> listOutsideMenu = null;
            List<MenuItemMaster> listAllMenu = MenuItemBLL.GetInstance().GetAllModelList();
            if (listAllMenu == null)
            {
                return;
            }
            MenuItemList = listAllMenu;
            string _staffCode = "";                       //本次登陆的员工编码
            if (!string.IsNullOrEmpty(sqStaffCode))
            {
                _staffCode = sqStaffCode;
            }
            else
            {
                // With no manual staff code, the logged-in staff from SysConfig decides the menus.
                _staffCode = SysConfig.GetInstance().G_LoginStaff.StaffCode;
            }
            if (_staffCode.Equals("1001"))  //管理员账号可看见所有菜单
            {
                MenuItemList = listAllMenu;
            }
            else if (!string.IsNullOrEmpty(sqStaffCode))   //手动登陆者的权限
            {
                StaffMaster objStaff = StaffBLL.GetInstance().GetModelByStaffCode(sqStaffCode);
                // Granting a menu code grants that item and every item whose MainMenuCode is that
                // code, so listing a first-level code brings in its left-menu children.
                List<MenuItemMaster> listMain = listAllMenu.Where(itemsMain => objStaff.ManageList.Contains(itemsMain.MenuCode)).ToList();
                List<MenuItemMaster> listDetail = listAllMenu.Where(itemsDetail => objStaff.ManageList.Contains(itemsDetail.MainMenuCode)).ToList();

                listMain.AddRange(listDetail);
                MenuItemList = listMain;
            }
            else
            {
                List<MenuItemMaster> listMain = listAllMenu.Where(itemsMain => SysConfig.GetInstance().G_LoginStaff.ManageList.Contains(itemsMain.MenuCode)).ToList();
                List<MenuItemMaster> listDetail = listAllMenu.Where(itemsDetail => SysConfig.GetInstance().G_LoginStaff.ManageList.Contains(itemsDetail.MainMenuCode)).ToList();

                listMain.AddRange(listDetail);
                // For the logged-in staff, item "1805" is removed even when ManageList grants it.
                MenuItemList = listMain.FindAll(p =>
                {
                    return p.MenuCode != "1805";
                });
            }

            listOutsideMenu = MenuItemList.FindAll(p =>
            {
                return p.MainMenuCode == "0";
            }).OrderBy(p =>
            {
                return p.SortNo;
            }).ToList();

            //每次重新加载一级菜单的时候 清空之前的维护数据
            if (this.tabMainMenu.Controls.Count > 0)
            {
                // Clearing first keeps buttons from piling up when the menu is rebuilt.
                this.tabMainMenu.Controls.Clear();
            }

            for (int i = 0; listOutsideMenu != null && i < listOutsideMenu.Count; i++)
            {
                DrasaRia.SysManage.Entity.MenuItemMaster master = listOutsideMenu[i];
                Button btn = new Button();
                btn.FlatStyle = FlatStyle.Flat;
                btn.FlatAppearance.BorderSize = 0;
                //字体设置
                btn.Font = new System.Drawing.Font("Microsoft JhengHei", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
                // Font size follows the primary screen width: 800 or 1024 wide gets 9pt, 1280 or
                // 1366 gets 16pt, and 1920 keeps the 20pt default.
                if (Screen.PrimaryScreen.Bounds.Width <= 800)
                {
                    btn.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
                }
                if (Screen.PrimaryScreen.Bounds.Width <= 1024)
                {
                    btn.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
                }
                else if (Screen.PrimaryScreen.Bounds.Width <= 1366)
                {
                    btn.Font = new System.Drawing.Font("Microsoft JhengHei", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
                }
                btn.BackColor = Color.Transparent;
                btn.FlatAppearance.MouseOverBackColor = Color.Tomato;
                btn.ForeColor = Color.White;

                btn.Name = master.MenuCode;
                btn.Text = master.MenuName;
                btn.Dock = DockStyle.Fill;
                btn.Click += new EventHandler(btnTopMenu_Click);
                // PerformClick is called on the first button so that btnTopMenu_Click, when it
                // runs, highlights it and fills the left menu without a user click.
                if (i == 0)
                {
                    btn.PerformClick();
                }
                this.tabMainMenu.Controls.Add(btn);
            }
        }

        /// <summary>
        /// Highlights the clicked top button and rebuilds the left column with MenuItemList items
        /// whose MainMenuCode matches the button's Name, compared case-insensitively and ordered by
        /// SortNo.
        /// </summary>
        private void btnTopMenu_Click(object sender, EventArgs e)
        {
            //去除之前突出显示的按钮效果
            if (this.tabMainMenu.Controls != null && this.tabMainMenu.Controls.Count > 0)
            {
                // Every top button goes back to transparent, so only the clicked one stays
                // highlighted.
                for (int i = 0; i < this.tabMainMenu.Controls.Count; i++)
                {
                    if (this.tabMainMenu.Controls[i] is Button)            //Button 就是 你要找的控件
                    {
                        Button btn = (Button)this.tabMainMenu.Controls[i];
                        if (btn != null && btn.BackColor != System.Drawing.Color.Transparent)
                        {
                            btn.BackColor = System.Drawing.Color.Transparent;
                        }
                    }
                }
            }
            Button btnTopMenu = (Button)sender;

            //点击后清空左侧菜单
            this.tableLeftMenu.Controls.Clear();
            if (btnTopMenu != null)
            {
                //将其背景色设为蓝色
                btnTopMenu.BackColor = Color.FromArgb(12, 128, 248);
                string strCode = btnTopMenu.Name;
                if (MenuItemList != null)
                {
                    //默认使用jpg格式的背景图片
                    string MenuBackPic = Utils.GetFilePath("icon/SalesPic/main_button.jpg");
                    List<MenuItemMaster> listRightMenu = MenuItemList.FindAll(p =>
                    {
                        return String.Compare(p.MainMenuCode, strCode, true) == 0;
                    }).OrderBy(p =>
                    {
                        return p.SortNo;
                    }).ToList();

                    Image bg = null;
                    if (!string.IsNullOrEmpty(MenuBackPic))
                    {
                        bg = Image.FromFile(MenuBackPic);
                    }

                    for (int i = 0; listRightMenu != null && i < listRightMenu.Count; i++)
                    {
                        MenuItemMaster items = listRightMenu[i];
                        // The FrmCustLabelList item is hidden only when store info exists and
                        // either its StoreSysCode is empty or its version is Beta; every other
                        // item is always added.
                        if (SysConfig.GetInstance().G_StoreInfo == null ||
                            (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode) &&
                            SysConfig.GetInstance().G_StoreInfo.StoreVersion != StoreVersionInfo.Beta) ||
                            items.MenuClass != "DrasaRia.CustManageUI.FrmCustLabelList")
                        {
                            Button btn = new Button();
                            btn.Tag = items.MenuClass;
                            btn.AccessibleName = items.MenuAssembly;
                            btn.Name = items.MenuCode;
                            btn.FlatStyle = FlatStyle.Flat;
                            btn.Text = items.MenuName;
                            btn.Dock = DockStyle.Fill;
                            btn.Click += new EventHandler(btnMenu_Click);

                            if (bg != null)
                            {
                                btn.BackgroundImageLayout = ImageLayout.Stretch;
                                btn.FlatAppearance.BorderSize = 0;
                                btn.BackgroundImage = bg;
                            }

                            // The first item in the sorted list gets PerformClick so its form
                            // opens with the menu; if that item was filtered out above, no form is
                            // opened.
                            if (i == 0)
                            {
                                btn.PerformClick();
                            }
                            this.tableLeftMenu.Controls.Add(btn);
                        }
                    }
                }
            }
        }

        private void FrmSys_Shown(object sender, EventArgs e)
        {
            // The borderless window is placed at the screen's top-left corner each time it is
            // first shown.
            this.Location = new Point(0, 0);//锁定窗体初始位置
        }

        private void pTop_MouseDown(object sender, MouseEventArgs e)
        {
            // Sending WM_NCLBUTTONDOWN with HT_CAPTION after releasing the mouse capture makes
            // Windows treat the press as a title-bar drag, so the borderless window can be moved
            // by its top panel.
            ReleaseCapture();
            SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
        }
    }
}
