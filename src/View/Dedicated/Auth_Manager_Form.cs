/*
 * Runs a singleton login and account-editing dialog for one product page at a time, whose type is
 * PTM, TCC or PTT. A Read_IdentityValue call hands in the page, a language index and an authority
 * struct; the matching Init decrypts the stored admin password and five user passwords into memory
 * and sets Curr_Type, which every later switch keys on. Login checks typed credentials against
 * those decrypted values, unlocks the page through SetLockStatus and shows an editing panel.
 * Saving there validates the new password, writes it encrypted into the shared ST_Define struct
 * along with identity and nickname, and asks the page to refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View.PTM_UI;
using Form_MAIN.Src.View.TCC_UI;
using Form_MAIN.Src.View.PTT_UI;

namespace Form_MAIN.Src.View.Dedicated
{
    /// <summary>
    /// Every product-specific branch below picks its struct by Curr_Type and its page class by
    /// Curr_Type plus My_Language, so adding a product or language means adding a case to each of
    /// those switches.
    /// </summary>
    public class Auth_Manager_Form : Form
    {
        /// <summary>
        /// Holds the one instance handed out by Instance(); the constructor is private, so no other
        /// code in the program can make a second form.
        /// </summary>
        static Auth_Manager_Form _singleton;
        uint _maxByteLength;
        /// <summary>
        /// Shared by all three Init methods for decryption and by SetPassWord for encryption, so
        /// stored passwords and the in-memory copies stay in the same scheme.
        /// </summary>
        readonly DesEncryption des = new DesEncryption();
        /// <summary>
        /// This and the two fields below keep the struct passed in by the matching
        /// Read_IdentityValue call; Init reads passwords from it and Set_Auth_AccountItem reads
        /// account names from it, while nickname and identity reads and writes go to ST_Define
        /// instead.
        /// </summary>
        PTM_ValueStruct PTM_Read_ValueStruct;
        TCC_ValueStruct TCC_Read_ValueStruct;
        PTT_ValueStruct PTT_Read_ValueStruct;
        protected Dictionary<string, string> accountList;

        /// <summary>
        /// Empty until one of the Init methods runs; while it is empty, every switch on it matches
        /// no case, so lookups return "" and lock, save and refresh calls do nothing.
        /// </summary>
        protected string Curr_Type = string.Empty;
        /// <summary>
        /// Plaintext admin password, filled by Init and replaced by SetPassWord, so a changed
        /// password works for the next login without reopening the form.
        /// </summary>
        string Curr_DecAdminPwd;
        /// <summary>
        /// Keyed 1 to 5 for user1 to user5. The keys exist only after an Init method has run;
        /// reading a slot before that throws KeyNotFoundException.
        /// </summary>
        readonly Dictionary<int, string> Curr_DecUserPwd;
        /// <summary>
        /// Taken from the struct at Init, logged, and used to preselect the current-authority box.
        /// </summary>
        string Curr_Identity;

        /// <summary>
        /// 0 selects English text, 1 Traditional Chinese and 2 Simplified Chinese; SetLockStatus
        /// and WriteSetConfig also use it to choose which page class to cast Product_UI to.
        /// </summary>
        public int My_Language;
        /// <summary>
        /// The starting empty control only fills the field until a Read_IdentityValue call replaces
        /// it with the real product page; the lock and refresh casts expect that page.
        /// </summary>
        public UserControl Product_UI = new UserControl();

        //单例模式

        public static Auth_Manager_Form Instance()
        {
            // Lazy creation on first call; later calls return the same form, so the fields set by
            // the last Read_IdentityValue carry over between openings.
            if (_singleton == null)
            {
                _singleton = new Auth_Manager_Form();
            }
            return _singleton;
        }

        /// <summary>
        /// Plain get and set over _maxByteLength with no range check.
        /// </summary>
        public uint MaxByteLength
        {
            get
            {
                return this._maxByteLength;
            }
            set
            {
                this._maxByteLength = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        Auth_Manager_Form()
        {
            // Builds the controls before anything else touches them; the lines below rely on them
            // existing.
            InitializeComponent();
            // With KeyPreview on, the form's KeyPress handler sees keys typed in any child control
            // first, which lets Esc close the dialog from any field.
            KeyPreview = true;
            // Collections are made here, so they start empty for the single instance and are
            // filled only by Init.
            accountList = new Dictionary<string, string>();
            Curr_DecUserPwd = new Dictionary<int, string>();
        }

        /// <summary>
        /// Switches every visible caption to the chosen language; a value outside 0 to 2 matches no
        /// case and leaves the designer's English captions in place.
        /// </summary>
        private void SetLanugageDisplay(int lanuage)
        {
            switch (lanuage)
            {
                case 0:
                    //UI界面显示
                    this.Text = "Authority management";
                    Main_Identity_label.Text = "Login Identity";
                    Main_Account_label.Text = "Login Account";
                    Main_Password_label.Text = "Login Password";
                    Main_Login_button.Text = "Login";
                    Main_Signout_button.Text = "Sign out";
                    Auth_Account_label.Text = "Account";
                    Auth_NickName_label.Text = "NickName";
                    New_Pwd_label.Text = "New Password";
                    Ver_Pwd_label.Text = "Verify Password";
                    Password_Save_button.Text = "Save";
                    // The tips describe the save rules checked in Password_Save_button_Click: 6 to
                    // 8 characters and none of _ , { } ~.
                    Ver_Tip_label1.Text = "*You can only enter 6-8 characters in English or numbers.";
                    Ver_Tip_label2.Text = "*Cannot contain special symbols _ , { } ~.";
                    Curr_Authority_label.Text = "Current Authority";
                    Ver_Authority_label.Text = "Veritfy Authority";
                    break;
                case 1:
                    //UI界面显示
                    this.Text = "權限管理";
                    Main_Identity_label.Text = "登入權限";
                    Main_Account_label.Text = "登入帳號";
                    Main_Password_label.Text = "登入密碼";
                    Main_Login_button.Text = "登入";
                    Main_Signout_button.Text = "登出";
                    Auth_Account_label.Text = "帳號";
                    Auth_NickName_label.Text = "暱稱";
                    New_Pwd_label.Text = "新密碼";
                    Ver_Pwd_label.Text = "確認密碼";
                    Password_Save_button.Text = "儲存";
                    Ver_Tip_label1.Text = "*只能输入英文或數字共6-8個字元";
                    Ver_Tip_label2.Text = "*不能包含特殊符号 _ , { } ~";
                    Curr_Authority_label.Text = "當前權限";
                    Ver_Authority_label.Text = "變更權限";
                    break;
                case 2:
                    //UI界面显示
                    this.Text = "权限管理";
                    Main_Identity_label.Text = "登入权限";
                    Main_Account_label.Text = "登入帐号";
                    Main_Password_label.Text = "登入密码";
                    Main_Login_button.Text = "登入";
                    Main_Signout_button.Text = "登出";
                    Auth_Account_label.Text = "帐号";
                    Auth_NickName_label.Text = "昵称";
                    New_Pwd_label.Text = "新密码";
                    Ver_Pwd_label.Text = "确认密码";
                    Password_Save_button.Text = "储存";
                    Ver_Tip_label1.Text = "*只能输入英文或数字共6-8个字元";
                    Ver_Tip_label2.Text = "*不能包含特殊符号 _ , { } ~";
                    Curr_Authority_label.Text = "当前权限";
                    Ver_Authority_label.Text = "变更权限";
                    break;
            }
            // Forces a repaint so the new captions show at once instead of on the next paint pass.
            Refresh();
        }

        /// <summary>
        /// Entry point for a PTM page. Init runs before the language is stored; it does not read
        /// My_Language, so the order does not affect its result.
        /// </summary>
        public void PTM_Read_IdentityValue(UserControl product_ui, int language, PTM_ValueStruct ptm_ValueStruct)
        {
            PTM_Read_ValueStruct = ptm_ValueStruct;
            // Stored so SetLockStatus and WriteSetConfig can later cast it to the PTM page class
            // matching My_Language.
            Product_UI = product_ui;
            PTM_Init();

            My_Language = language;
            SetLanugageDisplay(My_Language);
        }

        /// <summary>
        /// Same sequence as the PTM entry point for a TCC page; the struct kept here is the source
        /// for the TCC branch of Init and of the account list.
        /// </summary>
        public void TCC_Read_IdentityValue(UserControl product_ui, int language, TCC_ValueStruct tcc_ValueStruct)
        {
            TCC_Read_ValueStruct = tcc_ValueStruct;
            Product_UI = product_ui;
            TCC_Init();

            My_Language = language;
            SetLanugageDisplay(My_Language);
        }

        /// <summary>
        /// Same sequence for a PTT page; the PTT branches later accept either PTT_UI_MAIN or one of
        /// the per-language PTT page classes.
        /// </summary>
        public void PTT_Read_IdentityValue(UserControl product_ui, int language, PTT_ValueStruct ptt_ValueStruct)
        {
            PTT_Read_ValueStruct = ptt_ValueStruct;
            Product_UI = product_ui;
            PTT_Init();

            My_Language = language;
            SetLanugageDisplay(My_Language);
        }

        /// <summary>
        /// Reloads all authority state for PTM from the struct captured by PTM_Read_IdentityValue,
        /// then resets the dialog to its logged-out look.
        /// </summary>
        private void PTM_Init()
        {
            Curr_Type = "PTM";
            // Decrypts each stored password once here so later login and edit steps compare and
            // display plain strings without calling the cipher again.
            Curr_DecAdminPwd = des.DesDecrypt(PTM_Read_ValueStruct.PTM_Aut_Stru.AdminPassword);
            Curr_DecUserPwd[1] = des.DesDecrypt(PTM_Read_ValueStruct.PTM_Aut_Stru.User1Password);
            Curr_DecUserPwd[2] = des.DesDecrypt(PTM_Read_ValueStruct.PTM_Aut_Stru.User2Password);
            Curr_DecUserPwd[3] = des.DesDecrypt(PTM_Read_ValueStruct.PTM_Aut_Stru.User3Password);
            Curr_DecUserPwd[4] = des.DesDecrypt(PTM_Read_ValueStruct.PTM_Aut_Stru.User4Password);
            Curr_DecUserPwd[5] = des.DesDecrypt(PTM_Read_ValueStruct.PTM_Aut_Stru.User5Password);
            Curr_Identity = PTM_Read_ValueStruct.PTM_Aut_Stru.Identity;

            // Writes the loaded identity to the console as a trace; it has no effect on the form.
            Console.WriteLine("CurrIdentity:{0}", Curr_Identity);

            // GetIdentityNum maps the stored identity to the box's index; the Text assignment
            // after it then sets the displayed value by name.
            Curr_Authority_comboBox.SelectedIndex = GetIdentityNum(Curr_Identity);
            Curr_Authority_comboBox.Text = Curr_Identity;
            Auth_NickName_textBox.Text = PTM_Read_ValueStruct.PTM_Aut_Stru.AdminNickName;
            // Leaves the form logged out: Login enabled, Sign out disabled and the editing panel
            // hidden until a successful login.
            Main_Login_button.Enabled = true;
            Main_Signout_button.Enabled = false;
            Status_groupBox.Visible = false;
        }

        /// <summary>
        /// TCC copy of PTM_Init; only the source struct differs, so a change to one Init normally
        /// needs the same change in the other two.
        /// </summary>
        private void TCC_Init()
        {
            Curr_Type = "TCC";
            Curr_DecAdminPwd = des.DesDecrypt(TCC_Read_ValueStruct.TCC_Aut_Stru.AdminPassword);
            Curr_DecUserPwd[1] = des.DesDecrypt(TCC_Read_ValueStruct.TCC_Aut_Stru.User1Password);
            Curr_DecUserPwd[2] = des.DesDecrypt(TCC_Read_ValueStruct.TCC_Aut_Stru.User2Password);
            Curr_DecUserPwd[3] = des.DesDecrypt(TCC_Read_ValueStruct.TCC_Aut_Stru.User3Password);
            Curr_DecUserPwd[4] = des.DesDecrypt(TCC_Read_ValueStruct.TCC_Aut_Stru.User4Password);
            Curr_DecUserPwd[5] = des.DesDecrypt(TCC_Read_ValueStruct.TCC_Aut_Stru.User5Password);
            Curr_Identity = TCC_Read_ValueStruct.TCC_Aut_Stru.Identity;

            Console.WriteLine("CurrIdentity:{0}", Curr_Identity);

            Curr_Authority_comboBox.SelectedIndex = GetIdentityNum(Curr_Identity);
            Curr_Authority_comboBox.Text = Curr_Identity;
            Auth_NickName_textBox.Text = TCC_Read_ValueStruct.TCC_Aut_Stru.AdminNickName;
            Main_Login_button.Enabled = true;
            Main_Signout_button.Enabled = false;
            Status_groupBox.Visible = false;
        }

        /// <summary>
        /// PTT copy of PTM_Init, reading from the struct kept by PTT_Read_IdentityValue.
        /// </summary>
        private void PTT_Init()
        {
            Curr_Type = "PTT";
            Curr_DecAdminPwd = des.DesDecrypt(PTT_Read_ValueStruct.PTT_Aut_Stru.AdminPassword);
            Curr_DecUserPwd[1] = des.DesDecrypt(PTT_Read_ValueStruct.PTT_Aut_Stru.User1Password);
            Curr_DecUserPwd[2] = des.DesDecrypt(PTT_Read_ValueStruct.PTT_Aut_Stru.User2Password);
            Curr_DecUserPwd[3] = des.DesDecrypt(PTT_Read_ValueStruct.PTT_Aut_Stru.User3Password);
            Curr_DecUserPwd[4] = des.DesDecrypt(PTT_Read_ValueStruct.PTT_Aut_Stru.User4Password);
            Curr_DecUserPwd[5] = des.DesDecrypt(PTT_Read_ValueStruct.PTT_Aut_Stru.User5Password);
            Curr_Identity = PTT_Read_ValueStruct.PTT_Aut_Stru.Identity;

            Console.WriteLine("CurrIdentity:{0}", Curr_Identity);

            Curr_Authority_comboBox.SelectedIndex = GetIdentityNum(Curr_Identity);
            Curr_Authority_comboBox.Text = Curr_Identity;
            Auth_NickName_textBox.Text = PTT_Read_ValueStruct.PTT_Aut_Stru.AdminNickName;
            Main_Login_button.Enabled = true;
            Main_Signout_button.Enabled = false;
            Status_groupBox.Visible = false;
        }

        /// <summary>
        /// Maps an identity name to its index in Curr_Authority_comboBox, whose designer items are
        /// ADMIN, GENERAL, OPERATOR in that order. Anything other than ADMIN or GENERAL, including
        /// null or "OPERATOR", gives 2; for example "GENERAL" gives 1.
        /// </summary>
        private int GetIdentityNum(string str)
        {
            int num;
            switch (str)
            {
                case "ADMIN":
                    num = 0;
                    break;
                case "GENERAL":
                    num = 1;
                    break;
                default:
                    num = 2;
                    break;
            }
            return num;
        }

        /// <summary>
        /// True only when the typed account is exactly one of user1 to user5, case-sensitive, and
        /// the typed password equals that slot's decrypted value; "admin", "User1" or any other
        /// name gives false.
        /// </summary>
        private bool CheckUserSignIn()
        {
            bool flag = false;
            switch (Main_Account_textBox.Text)
            {
                case "user1":
                    flag = Main_PassWord_textBox.Text == Curr_DecUserPwd[1];
                    break;
                case "user2":
                    flag = Main_PassWord_textBox.Text == Curr_DecUserPwd[2];
                    break;
                case "user3":
                    flag = Main_PassWord_textBox.Text == Curr_DecUserPwd[3];
                    break;
                case "user4":
                    flag = Main_PassWord_textBox.Text == Curr_DecUserPwd[4];
                    break;
                case "user5":
                    flag = Main_PassWord_textBox.Text == Curr_DecUserPwd[5];
                    break;
            }
            return flag;
        }

        /// <summary>
        /// Locks (true) or unlocks (false) the product page and then has it recompute what it
        /// allows. The cast is chosen by Curr_Type and My_Language; if Product_UI is not that class
        /// the cast throws InvalidCastException, and an unknown type or language does nothing.
        /// </summary>
        private void SetLockStatus(bool lockStatus)
        {
            switch (Curr_Type)
            {
                case "PTM":
                    switch (My_Language)
                    {
                        case 0:
                            PTM_UI.PTM_UI product_ptm_ui = (PTM_UI.PTM_UI)Product_UI;
                            product_ptm_ui.SetLockStatus(lockStatus);
                            product_ptm_ui.AuthorityUpdate();
                            break;
                        case 1:
                            PTM_UI_TW product_tw_ui = (PTM_UI_TW)Product_UI;
                            product_tw_ui.SetLockStatus(lockStatus);
                            product_tw_ui.AuthorityUpdate();
                            break;
                        case 2:
                            PTM_UI_CN product_cn_ui = (PTM_UI_CN)Product_UI;
                            product_cn_ui.SetLockStatus(lockStatus);
                            product_cn_ui.AuthorityUpdate();
                            break;
                    }
                    break;
                case "TCC":
                    switch (My_Language)
                    {
                        case 0:
                            TCC_UI.TCC_UI product_ptc_ui = (TCC_UI.TCC_UI)Product_UI;
                            product_ptc_ui.SetLockStatus(lockStatus);
                            product_ptc_ui.AuthorityUpdate();
                            break;
                        case 1:
                            TCC_UI_TW product_ptc_ui_tw = (TCC_UI_TW)Product_UI;
                            product_ptc_ui_tw.SetLockStatus(lockStatus);
                            product_ptc_ui_tw.AuthorityUpdate();
                            break;
                        case 2:
                            TCC_UI_CN product_ptc_ui_cn = (TCC_UI_CN)Product_UI;
                            product_ptc_ui_cn.SetLockStatus(lockStatus);
                            product_ptc_ui_cn.AuthorityUpdate();
                            break;
                    }
                    break;
                case "PTT":
                    // The program's PTT pages are PTT_UI_MAIN, one per tool.
                    if (Product_UI is PTT_UI_MAIN product_main_ui)
                    {
                        // A PTT_UI_MAIN page is handled here whatever the language, and break
                        // leaves the outer switch, so the language casts below run only for other
                        // PTT page classes.
                        product_main_ui.SetLockStatus(lockStatus);
                        product_main_ui.AuthorityUpdate();
                        break;
                    }
                    switch (My_Language)
                    {
                        case 0:
                            PTT_UI.PTT_UI product_ptt_ui = (PTT_UI.PTT_UI)Product_UI;
                            product_ptt_ui.SetLockStatus(lockStatus);
                            product_ptt_ui.AuthorityUpdate();
                            break;
                        case 1:
                            PTT_UI_TW product_tw_ui = (PTT_UI_TW)Product_UI;
                            product_tw_ui.SetLockStatus(lockStatus);
                            product_tw_ui.AuthorityUpdate();
                            break;
                        case 2:
                            PTT_UI_CN product_cn_ui = (PTT_UI_CN)Product_UI;
                            product_cn_ui.SetLockStatus(lockStatus);
                            product_cn_ui.AuthorityUpdate();
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Asks the product page to redraw its identity display after a save; dispatch matches
        /// SetLockStatus, including the PTT_UI_MAIN check before the language switch.
        /// </summary>
        private void WriteSetConfig()
        {
            switch (Curr_Type)
            {
                case "PTM":
                    switch (My_Language)
                    {
                        case 0:
                            PTM_UI.PTM_UI product_ptm_ui = (PTM_UI.PTM_UI)Product_UI;
                            product_ptm_ui.SetIdentityDisplay();
                            break;
                        case 1:
                            PTM_UI_TW product_tw_ui = (PTM_UI_TW)Product_UI;
                            product_tw_ui.SetIdentityDisplay();
                            break;
                        case 2:
                            PTM_UI_CN product_cn_ui = (PTM_UI_CN)Product_UI;
                            product_cn_ui.SetIdentityDisplay();
                            break;
                    }
                    break;
                case "TCC":
                    switch (My_Language)
                    {
                        case 0:
                            TCC_UI.TCC_UI product_ptc_ui = (TCC_UI.TCC_UI)Product_UI;
                            product_ptc_ui.SetIdentityDisplay();
                            break;
                        case 1:
                            TCC_UI_TW product_ptc_ui_tw = (TCC_UI_TW)Product_UI;
                            product_ptc_ui_tw.SetIdentityDisplay();
                            break;
                        case 2:
                            TCC_UI_CN product_ptc_ui_cn = (TCC_UI_CN)Product_UI;
                            product_ptc_ui_cn.SetIdentityDisplay();
                            break;
                    }
                    break;
                case "PTT":
                    if (Product_UI is PTT_UI_MAIN product_main_ui)
                    {
                        product_main_ui.SetIdentityDisplay();
                        break;
                    }
                    switch (My_Language)
                    {
                        case 0:
                            PTT_UI.PTT_UI product_ptt_ui = (PTT_UI.PTT_UI)Product_UI;
                            product_ptt_ui.SetIdentityDisplay();
                            break;
                        case 1:
                            PTT_UI_TW product_tw_ui = (PTT_UI_TW)Product_UI;
                            product_tw_ui.SetIdentityDisplay();
                            break;
                        case 2:
                            PTT_UI_CN product_cn_ui = (PTT_UI_CN)Product_UI;
                            product_cn_ui.SetIdentityDisplay();
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Reads the nickname for "admin" or "user1" to "user5" from the shared ST_Define struct of
        /// the current product. Other names or an empty Curr_Type give "". Example: Curr_Type "TCC"
        /// and account "user3" gives User3NickName of tcc_ValueStruct.
        /// </summary>
        private string GetNickName(string account)
        {
            string nickname = "";
            switch (Curr_Type)
            {
                case "PTM":
                    switch (account)
                    {
                        case "admin":
                            nickname = ST_Define.ptm_ValueStruct.PTM_Aut_Stru.AdminNickName;
                            break;
                        case "user1":
                            nickname = ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User1NickName;
                            break;
                        case "user2":
                            nickname = ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User2NickName;
                            break;
                        case "user3":
                            nickname = ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User3NickName;
                            break;
                        case "user4":
                            nickname = ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User4NickName;
                            break;
                        case "user5":
                            nickname = ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User5NickName;
                            break;
                    }
                    break;
                case "TCC":
                    switch (account)
                    {
                        case "admin":
                            nickname = ST_Define.tcc_ValueStruct.TCC_Aut_Stru.AdminNickName;
                            break;
                        case "user1":
                            nickname = ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User1NickName;
                            break;
                        case "user2":
                            nickname = ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User2NickName;
                            break;
                        case "user3":
                            nickname = ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User3NickName;
                            break;
                        case "user4":
                            nickname = ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User4NickName;
                            break;
                        case "user5":
                            nickname = ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User5NickName;
                            break;
                    }
                    break;
                case "PTT":
                    switch (account)
                    {
                        case "admin":
                            nickname = ST_Define.ptt_ValueStruct.PTT_Aut_Stru.AdminNickName;
                            break;
                        case "user1":
                            nickname = ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User1NickName;
                            break;
                        case "user2":
                            nickname = ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User2NickName;
                            break;
                        case "user3":
                            nickname = ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User3NickName;
                            break;
                        case "user4":
                            nickname = ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User4NickName;
                            break;
                        case "user5":
                            nickname = ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User5NickName;
                            break;
                    }
                    break;
            }

            return nickname;
        }

        /// <summary>
        /// Returns the cached plaintext password, not the encrypted stored value; the three product
        /// branches are identical because the cache is filled by whichever Init ran. Unknown
        /// accounts give "".
        /// </summary>
        private string GetPassword(string account)
        {
            string password = "";
            switch (Curr_Type)
            {
                case "PTM":
                    switch (account)
                    {
                        case "admin":
                            password = Curr_DecAdminPwd;
                            break;
                        case "user1":
                            password = Curr_DecUserPwd[1];
                            break;
                        case "user2":
                            password = Curr_DecUserPwd[2];
                            break;
                        case "user3":
                            password = Curr_DecUserPwd[3];
                            break;
                        case "user4":
                            password = Curr_DecUserPwd[4];
                            break;
                        case "user5":
                            password = Curr_DecUserPwd[5];
                            break;
                    }
                    break;
                case "TCC":
                    switch (account)
                    {
                        case "admin":
                            password = Curr_DecAdminPwd;
                            break;
                        case "user1":
                            password = Curr_DecUserPwd[1];
                            break;
                        case "user2":
                            password = Curr_DecUserPwd[2];
                            break;
                        case "user3":
                            password = Curr_DecUserPwd[3];
                            break;
                        case "user4":
                            password = Curr_DecUserPwd[4];
                            break;
                        case "user5":
                            password = Curr_DecUserPwd[5];
                            break;
                    }
                    break;
                case "PTT":
                    switch (account)
                    {
                        case "admin":
                            password = Curr_DecAdminPwd;
                            break;
                        case "user1":
                            password = Curr_DecUserPwd[1];
                            break;
                        case "user2":
                            password = Curr_DecUserPwd[2];
                            break;
                        case "user3":
                            password = Curr_DecUserPwd[3];
                            break;
                        case "user4":
                            password = Curr_DecUserPwd[4];
                            break;
                        case "user5":
                            password = Curr_DecUserPwd[5];
                            break;
                    }
                    break;
            }
            return password;
        }

        /// <summary>
        /// Appends the admin and five user account names from the struct captured at Init. It does
        /// not clear the box; the login handler clears it first so repeated logins do not pile up
        /// duplicates.
        /// </summary>
        private void Set_Auth_AccountItem()
        {
            switch (Curr_Type)
            {
                case "PTM":
                    Auth_Account_comboBox.Items.Add(PTM_Read_ValueStruct.PTM_Aut_Stru.AdminAccount);
                    Auth_Account_comboBox.Items.Add(PTM_Read_ValueStruct.PTM_Aut_Stru.User1Account);
                    Auth_Account_comboBox.Items.Add(PTM_Read_ValueStruct.PTM_Aut_Stru.User2Account);
                    Auth_Account_comboBox.Items.Add(PTM_Read_ValueStruct.PTM_Aut_Stru.User3Account);
                    Auth_Account_comboBox.Items.Add(PTM_Read_ValueStruct.PTM_Aut_Stru.User4Account);
                    Auth_Account_comboBox.Items.Add(PTM_Read_ValueStruct.PTM_Aut_Stru.User5Account);
                    break;
                case "TCC":
                    Auth_Account_comboBox.Items.Add(TCC_Read_ValueStruct.TCC_Aut_Stru.AdminAccount);
                    Auth_Account_comboBox.Items.Add(TCC_Read_ValueStruct.TCC_Aut_Stru.User1Account);
                    Auth_Account_comboBox.Items.Add(TCC_Read_ValueStruct.TCC_Aut_Stru.User2Account);
                    Auth_Account_comboBox.Items.Add(TCC_Read_ValueStruct.TCC_Aut_Stru.User3Account);
                    Auth_Account_comboBox.Items.Add(TCC_Read_ValueStruct.TCC_Aut_Stru.User4Account);
                    Auth_Account_comboBox.Items.Add(TCC_Read_ValueStruct.TCC_Aut_Stru.User5Account);
                    break;
                case "PTT":
                    Auth_Account_comboBox.Items.Add(PTT_Read_ValueStruct.PTT_Aut_Stru.AdminAccount);
                    Auth_Account_comboBox.Items.Add(PTT_Read_ValueStruct.PTT_Aut_Stru.User1Account);
                    Auth_Account_comboBox.Items.Add(PTT_Read_ValueStruct.PTT_Aut_Stru.User2Account);
                    Auth_Account_comboBox.Items.Add(PTT_Read_ValueStruct.PTT_Aut_Stru.User3Account);
                    Auth_Account_comboBox.Items.Add(PTT_Read_ValueStruct.PTT_Aut_Stru.User4Account);
                    Auth_Account_comboBox.Items.Add(PTT_Read_ValueStruct.PTT_Aut_Stru.User5Account);
                    break;
            }
        }

        /// <summary>
        /// Looks up the stored identity of one account in the shared ST_Define struct, for example
        /// "user2" under PTT gives User2Identity; unmatched accounts or product type give "".
        /// </summary>
        private string Get_Identity(string account)
        {
            string identity = "";
            switch (Curr_Type)
            {
                case "PTM":
                    switch (account)
                    {
                        case "admin":
                            identity = ST_Define.ptm_ValueStruct.PTM_Aut_Stru.AdminIdentity;
                            break;
                        case "user1":
                            identity = ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User1Identity;
                            break;
                        case "user2":
                            identity = ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User2Identity;
                            break;
                        case "user3":
                            identity = ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User3Identity;
                            break;
                        case "user4":
                            identity = ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User4Identity;
                            break;
                        case "user5":
                            identity = ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User5Identity;
                            break;
                    }
                    break;
                case "TCC":
                    switch (account)
                    {
                        case "admin":
                            identity = ST_Define.tcc_ValueStruct.TCC_Aut_Stru.AdminIdentity;
                            break;
                        case "user1":
                            identity = ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User1Identity;
                            break;
                        case "user2":
                            identity = ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User2Identity;
                            break;
                        case "user3":
                            identity = ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User3Identity;
                            break;
                        case "user4":
                            identity = ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User4Identity;
                            break;
                        case "user5":
                            identity = ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User5Identity;
                            break;
                    }
                    break;
                case "PTT":
                    switch (account)
                    {
                        case "admin":
                            identity = ST_Define.ptt_ValueStruct.PTT_Aut_Stru.AdminIdentity;
                            break;
                        case "user1":
                            identity = ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User1Identity;
                            break;
                        case "user2":
                            identity = ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User2Identity;
                            break;
                        case "user3":
                            identity = ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User3Identity;
                            break;
                        case "user4":
                            identity = ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User4Identity;
                            break;
                        case "user5":
                            identity = ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User5Identity;
                            break;
                    }
                    break;
            }
            return identity;
        }

        /// <summary>
        /// Saves the chosen authority from Ver_Authority_comboBox. Besides the per-account
        /// identity, it overwrites the product-wide Identity, NickName and CurrAdminAccount with
        /// the edited account's values, so the edited account becomes the one the next admin login
        /// preselects.
        /// </summary>
        private void SetIdentity(string account)
        {
            // Shows the new authority in the read-only current-authority box at once, before the
            // shared struct is written.
            Curr_Authority_comboBox.Text = Ver_Authority_comboBox.Text;

            switch (Curr_Type)
            {
                case "PTM":
                    ST_Define.ptm_ValueStruct.PTM_Aut_Stru.Identity = Ver_Authority_comboBox.Text;
                    ST_Define.ptm_ValueStruct.PTM_Aut_Stru.NickName = Auth_NickName_textBox.Text;
                    ST_Define.ptm_ValueStruct.PTM_Aut_Stru.CurrAdminAccount = Auth_Account_comboBox.Text;
                    switch (account)
                    {
                        case "admin":
                            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.AdminIdentity = Ver_Authority_comboBox.Text;
                            break;
                        case "user1":
                            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User1Identity = Ver_Authority_comboBox.Text;
                            break;
                        case "user2":
                            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User2Identity = Ver_Authority_comboBox.Text;
                            break;
                        case "user3":
                            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User3Identity = Ver_Authority_comboBox.Text;
                            break;
                        case "user4":
                            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User4Identity = Ver_Authority_comboBox.Text;
                            break;
                        case "user5":
                            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User5Identity = Ver_Authority_comboBox.Text;
                            break;
                    }
                    break;
                case "TCC":
                    ST_Define.tcc_ValueStruct.TCC_Aut_Stru.Identity = Ver_Authority_comboBox.Text;
                    ST_Define.tcc_ValueStruct.TCC_Aut_Stru.NickName = Auth_NickName_textBox.Text;
                    ST_Define.tcc_ValueStruct.TCC_Aut_Stru.CurrAdminAccount = Auth_Account_comboBox.Text;
                    switch (account)
                    {
                        case "admin":
                            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.AdminIdentity = Ver_Authority_comboBox.Text;
                            break;
                        case "user1":
                            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User1Identity = Ver_Authority_comboBox.Text;
                            break;
                        case "user2":
                            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User2Identity = Ver_Authority_comboBox.Text;
                            break;
                        case "user3":
                            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User3Identity = Ver_Authority_comboBox.Text;
                            break;
                        case "user4":
                            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User4Identity = Ver_Authority_comboBox.Text;
                            break;
                        case "user5":
                            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User5Identity = Ver_Authority_comboBox.Text;
                            break;
                    }
                    break;
                case "PTT":
                    ST_Define.ptt_ValueStruct.PTT_Aut_Stru.Identity = Ver_Authority_comboBox.Text;
                    ST_Define.ptt_ValueStruct.PTT_Aut_Stru.NickName = Auth_NickName_textBox.Text;
                    ST_Define.ptt_ValueStruct.PTT_Aut_Stru.CurrAdminAccount = Auth_Account_comboBox.Text;
                    switch (account)
                    {
                        case "admin":
                            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.AdminIdentity = Ver_Authority_comboBox.Text;
                            break;
                        case "user1":
                            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User1Identity = Ver_Authority_comboBox.Text;
                            break;
                        case "user2":
                            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User2Identity = Ver_Authority_comboBox.Text;
                            break;
                        case "user3":
                            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User3Identity = Ver_Authority_comboBox.Text;
                            break;
                        case "user4":
                            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User4Identity = Ver_Authority_comboBox.Text;
                            break;
                        case "user5":
                            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User5Identity = Ver_Authority_comboBox.Text;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes the nickname box into the selected account's nickname field of the current
        /// product's shared struct; unknown accounts change nothing.
        /// </summary>
        private void SetNickName(string account)
        {
            switch (Curr_Type)
            {
                case "PTM":
                    switch (account)
                    {
                        case "admin":
                            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.AdminNickName = Auth_NickName_textBox.Text;
                            break;
                        case "user1":
                            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User1NickName = Auth_NickName_textBox.Text;
                            break;
                        case "user2":
                            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User2NickName = Auth_NickName_textBox.Text;
                            break;
                        case "user3":
                            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User3NickName = Auth_NickName_textBox.Text;
                            break;
                        case "user4":
                            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User4NickName = Auth_NickName_textBox.Text;
                            break;
                        case "user5":
                            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User5NickName = Auth_NickName_textBox.Text;
                            break;
                    }
                    break;
                case "TCC":
                    switch (account)
                    {
                        case "admin":
                            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.AdminNickName = Auth_NickName_textBox.Text;
                            break;
                        case "user1":
                            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User1NickName = Auth_NickName_textBox.Text;
                            break;
                        case "user2":
                            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User2NickName = Auth_NickName_textBox.Text;
                            break;
                        case "user3":
                            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User3NickName = Auth_NickName_textBox.Text;
                            break;
                        case "user4":
                            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User4NickName = Auth_NickName_textBox.Text;
                            break;
                        case "user5":
                            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User5NickName = Auth_NickName_textBox.Text;
                            break;
                    }
                    break;
                case "PTT":
                    switch (account)
                    {
                        case "admin":
                            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.AdminNickName = Auth_NickName_textBox.Text;
                            break;
                        case "user1":
                            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User1NickName = Auth_NickName_textBox.Text;
                            break;
                        case "user2":
                            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User2NickName = Auth_NickName_textBox.Text;
                            break;
                        case "user3":
                            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User3NickName = Auth_NickName_textBox.Text;
                            break;
                        case "user4":
                            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User4NickName = Auth_NickName_textBox.Text;
                            break;
                        case "user5":
                            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User5NickName = Auth_NickName_textBox.Text;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Stores the new password encrypted in the shared struct and plaintext in the in-memory
        /// cache, keeping the two in step so that CheckUserSignIn and the admin check accept the
        /// new password at once.
        /// </summary>
        private void SetPassWord(string account)
        {
            switch (Curr_Type)
            {
                case "PTM":
                    switch (account)
                    {
                        case "admin":
                            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.AdminPassword = des.DesEncrypt(New_Pwd_textBox.Text);
                            Curr_DecAdminPwd = New_Pwd_textBox.Text;
                            break;
                        case "user1":
                            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User1Password = des.DesEncrypt(New_Pwd_textBox.Text);
                            Curr_DecUserPwd[1] = New_Pwd_textBox.Text;
                            break;
                        case "user2":
                            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User2Password = des.DesEncrypt(New_Pwd_textBox.Text);
                            Curr_DecUserPwd[2] = New_Pwd_textBox.Text;
                            break;
                        case "user3":
                            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User3Password = des.DesEncrypt(New_Pwd_textBox.Text);
                            Curr_DecUserPwd[3] = New_Pwd_textBox.Text;
                            break;
                        case "user4":
                            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User4Password = des.DesEncrypt(New_Pwd_textBox.Text);
                            Curr_DecUserPwd[4] = New_Pwd_textBox.Text;
                            break;
                        case "user5":
                            ST_Define.ptm_ValueStruct.PTM_Aut_Stru.User5Password = des.DesEncrypt(New_Pwd_textBox.Text);
                            Curr_DecUserPwd[5] = New_Pwd_textBox.Text;
                            break;
                    }
                    break;
                case "TCC":
                    switch (account)
                    {
                        case "admin":
                            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.AdminPassword = des.DesEncrypt(New_Pwd_textBox.Text);
                            Curr_DecAdminPwd = New_Pwd_textBox.Text;
                            break;
                        case "user1":
                            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User1Password = des.DesEncrypt(New_Pwd_textBox.Text);
                            Curr_DecUserPwd[1] = New_Pwd_textBox.Text;
                            break;
                        case "user2":
                            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User2Password = des.DesEncrypt(New_Pwd_textBox.Text);
                            Curr_DecUserPwd[2] = New_Pwd_textBox.Text;
                            break;
                        case "user3":
                            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User3Password = des.DesEncrypt(New_Pwd_textBox.Text);
                            Curr_DecUserPwd[3] = New_Pwd_textBox.Text;
                            break;
                        case "user4":
                            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User4Password = des.DesEncrypt(New_Pwd_textBox.Text);
                            Curr_DecUserPwd[4] = New_Pwd_textBox.Text;
                            break;
                        case "user5":
                            ST_Define.tcc_ValueStruct.TCC_Aut_Stru.User5Password = des.DesEncrypt(New_Pwd_textBox.Text);
                            Curr_DecUserPwd[5] = New_Pwd_textBox.Text;
                            break;
                    }
                    break;
                case "PTT":
                    switch (account)
                    {
                        case "admin":
                            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.AdminPassword = des.DesEncrypt(New_Pwd_textBox.Text);
                            Curr_DecAdminPwd = New_Pwd_textBox.Text;
                            break;
                        case "user1":
                            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User1Password = des.DesEncrypt(New_Pwd_textBox.Text);
                            Curr_DecUserPwd[1] = New_Pwd_textBox.Text;
                            break;
                        case "user2":
                            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User2Password = des.DesEncrypt(New_Pwd_textBox.Text);
                            Curr_DecUserPwd[2] = New_Pwd_textBox.Text;
                            break;
                        case "user3":
                            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User3Password = des.DesEncrypt(New_Pwd_textBox.Text);
                            Curr_DecUserPwd[3] = New_Pwd_textBox.Text;
                            break;
                        case "user4":
                            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User4Password = des.DesEncrypt(New_Pwd_textBox.Text);
                            Curr_DecUserPwd[4] = New_Pwd_textBox.Text;
                            break;
                        case "user5":
                            ST_Define.ptt_ValueStruct.PTT_Aut_Stru.User5Password = des.DesEncrypt(New_Pwd_textBox.Text);
                            Curr_DecUserPwd[5] = New_Pwd_textBox.Text;
                            break;
                    }
                    break;
            }
        }

        //登入按鈕
        void Main_Login_button_Click(object sender, EventArgs e)
        {
            // Message and title depend on language; for a language outside 0 to 2 both stay empty
            // and the message box shows blank text.
            string format_str = string.Empty;
            string warning_str = string.Empty;
            switch (My_Language)
            {
                case 0:
                    format_str = "Password format is wrong!";
                    warning_str = "Input error";
                    break;
                case 1:
                    format_str = "密碼格式錯誤!";
                    warning_str = "輸入錯誤";
                    break;
                case 2:
                    format_str = "密码格式错误!";
                    warning_str = "输入错误";
                    break;
            }

            //調閱按鈕狀態
            bool login_flag = false;
            // An empty account or password fails here, shows the message and also hides the
            // editing panel.
            if ((Main_Account_textBox.Text != "") && (Main_PassWord_textBox.Text != ""))
            {
                // Accepts 4 to 12 characters, each a printable ASCII character from 0x21 to 0x7E;
                // spaces and non-ASCII text fail. Example: "abc1" passes, "ab c1" fails on the
                // space, "ab1" fails as too short.
                Regex _passwdreg = new Regex(@"^(?!.*[^\x21-\x7e]).{4,12}$");

                if (_passwdreg.IsMatch(Main_PassWord_textBox.Text))
                {
                    // This flag matches only a fixed account and password written in the code,
                    // independent of the stored passwords, and leads to the SUPER identity.
                    bool CheckAdminSignIn_flag = (Main_Account_textBox.Text == "<SUPER_ID>") && (Main_PassWord_textBox.Text == "<SUPER_PWD>");
                    // This flag matches account "admin" with the decrypted stored admin password
                    // and leads to the ADMIN identity; either this or the fixed pair grants the
                    // full account list.
                    bool CheckSuperSignIn_flag = (Main_Account_textBox.Text == "admin") && (Main_PassWord_textBox.Text == Curr_DecAdminPwd);
                    // Evaluated before the branches so its result can also decide, further down,
                    // which account the editing panel starts on.
                    bool user_flag = CheckUserSignIn();
                    // Admin-level matches are tested first, so a user check only matters when
                    // neither admin-level flag is set.
                    if (CheckAdminSignIn_flag || CheckSuperSignIn_flag)
                    {
                        Login_Identity_textBox.Text = CheckAdminSignIn_flag ? "SUPER" : "ADMIN";
                        login_flag = true;
                    }
                    else if (user_flag)
                    {
                        Login_Identity_textBox.Text = "GENERAL";
                        login_flag = true;
                    }
                    else
                    {
                        // A wrong account or password shows the same format message as a malformed
                        // password.
                        MessageBox.Show(format_str, warning_str);
                        Login_Identity_textBox.Text = "";
                    }
                    // On success the page is unlocked and the panel shown; on failure neither the
                    // buttons nor the lock change.
                    if (login_flag)
                    {
                        Main_Login_button.Enabled = false;
                        Main_Signout_button.Enabled = true;
                        SetLockStatus(false);
                        Status_groupBox.Visible = true;
                    }

                    // Rebuilds the account choices after every format-valid attempt, matched or
                    // not: admin-level logins get all six accounts, anyone else gets only the name
                    // they typed.
                    Auth_Account_comboBox.Items.Clear();
                    if (CheckAdminSignIn_flag || CheckSuperSignIn_flag)
                    {
                        Set_Auth_AccountItem();
                    }
                    else
                    {
                        Auth_Account_comboBox.Items.Add(Main_Account_textBox.Text);
                    }
                    switch (Curr_Type)
                    {
                        case "PTM":
                            // A user login opens on that user's own account; otherwise the panel
                            // opens on the CurrAdminAccount last written by SetIdentity. The
                            // nickname, password and identity lines then read values for whichever
                            // account that is.
                            Auth_Account_comboBox.Text = user_flag ? Main_Account_textBox.Text : ST_Define.ptm_ValueStruct.PTM_Aut_Stru.CurrAdminAccount;
                            Auth_NickName_textBox.Text = GetNickName(Auth_Account_comboBox.Text);
                            New_Pwd_textBox.Text = GetPassword(Auth_Account_comboBox.Text);
                            // Both password boxes are filled with the current password so Save can
                            // be pressed without retyping it.
                            Ver_Pwd_textBox.Text = New_Pwd_textBox.Text;
                            Curr_Authority_comboBox.Text = Get_Identity(Auth_Account_comboBox.Text);
                            // The admin account can only stay ADMIN; other accounts may be set to
                            // GENERAL or OPERATOR, preselected to their current identity.
                            Ver_Authority_comboBox.Items.Clear();
                            if (Auth_Account_comboBox.Text == "admin")
                            {
                                Ver_Authority_comboBox.Items.Add("ADMIN");
                                Ver_Authority_comboBox.Text = "ADMIN";
                            }
                            else
                            {
                                Ver_Authority_comboBox.Items.Add("GENERAL");
                                Ver_Authority_comboBox.Items.Add("OPERATOR");
                                Ver_Authority_comboBox.Text = Curr_Authority_comboBox.Text;
                            }
                            break;
                        case "TCC":
                            // TCC copy of the PTM block above, reading CurrAdminAccount from the
                            // TCC shared struct.
                            Auth_Account_comboBox.Text = user_flag ? Main_Account_textBox.Text : ST_Define.tcc_ValueStruct.TCC_Aut_Stru.CurrAdminAccount;
                            Auth_NickName_textBox.Text = GetNickName(Auth_Account_comboBox.Text);
                            New_Pwd_textBox.Text = GetPassword(Auth_Account_comboBox.Text);
                            Ver_Pwd_textBox.Text = New_Pwd_textBox.Text;
                            Curr_Authority_comboBox.Text = Get_Identity(Auth_Account_comboBox.Text);
                            Ver_Authority_comboBox.Items.Clear();
                            if (Auth_Account_comboBox.Text == "admin")
                            {
                                Ver_Authority_comboBox.Items.Add("ADMIN");
                                Ver_Authority_comboBox.Text = "ADMIN";
                            }
                            else
                            {
                                Ver_Authority_comboBox.Items.Add("GENERAL");
                                Ver_Authority_comboBox.Items.Add("OPERATOR");
                                Ver_Authority_comboBox.Text = Curr_Authority_comboBox.Text;
                            }
                            break;
                        case "PTT":
                            // PTT copy of the PTM block above, reading CurrAdminAccount from the
                            // PTT shared struct.
                            Auth_Account_comboBox.Text = user_flag ? Main_Account_textBox.Text : ST_Define.ptt_ValueStruct.PTT_Aut_Stru.CurrAdminAccount;
                            Auth_NickName_textBox.Text = GetNickName(Auth_Account_comboBox.Text);
                            New_Pwd_textBox.Text = GetPassword(Auth_Account_comboBox.Text);
                            Ver_Pwd_textBox.Text = New_Pwd_textBox.Text;
                            Curr_Authority_comboBox.Text = Get_Identity(Auth_Account_comboBox.Text);
                            Ver_Authority_comboBox.Items.Clear();
                            if (Auth_Account_comboBox.Text == "admin")
                            {
                                Ver_Authority_comboBox.Items.Add("ADMIN");
                                Ver_Authority_comboBox.Text = "ADMIN";
                            }
                            else
                            {
                                Ver_Authority_comboBox.Items.Add("GENERAL");
                                Ver_Authority_comboBox.Items.Add("OPERATOR");
                                Ver_Authority_comboBox.Text = Curr_Authority_comboBox.Text;
                            }
                            break;
                    }
                }
                else
                {
                    // The password failed the pattern; the identity text is cleared but the panel
                    // visibility and lock state stay as they were.
                    MessageBox.Show(format_str, warning_str);
                    Login_Identity_textBox.Text = "";
                }
            }
            else
            {
                MessageBox.Show(format_str, warning_str);
                Login_Identity_textBox.Text = "";
                Status_groupBox.Visible = false;
            }

        }

        //登出按鈕
        void Main_Signout_button_Click(object sender, EventArgs e)
        {
            // Clears the login fields and identity so the next person starts from blank inputs.
            Login_Identity_textBox.Text = "";
            Main_Account_textBox.Text = "";
            Main_PassWord_textBox.Text = "";

            //調閱按鈕狀態
            Main_Login_button.Enabled = true;  //登入
            Main_Signout_button.Enabled = false; //登出

            // Hiding the panel and clearing both password boxes keeps the cached plaintext
            // password off screen after sign-out.
            Status_groupBox.Visible = false;

            New_Pwd_textBox.Text = "";
            Ver_Pwd_textBox.Text = "";
            //權限
            SetLockStatus(true);
        }

        /// <summary>
        /// Runs when another account is picked in the panel: it refreshes nickname, identity
        /// choices and both password boxes for that account.
        /// </summary>
        void Auth_Account_comboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // The boxes are cleared first and refilled from GetPassword at the end, so they end up
            // holding the picked account's password, or "" for an unknown name.
            New_Pwd_textBox.Text = "";
            Ver_Pwd_textBox.Text = "";
            Auth_NickName_textBox.Text = GetNickName(Auth_Account_comboBox.Text);
            Curr_Authority_comboBox.Text = Get_Identity(Auth_Account_comboBox.Text);
            Ver_Authority_comboBox.Items.Clear();
            // Same rule as at login: "admin" offers only ADMIN, every other account offers GENERAL
            // and OPERATOR.
            if (Auth_Account_comboBox.Text == "admin")
            {
                Ver_Authority_comboBox.Items.Add("ADMIN");
                Ver_Authority_comboBox.Text = "ADMIN";
            }
            else
            {
                Ver_Authority_comboBox.Items.Add("GENERAL");
                Ver_Authority_comboBox.Items.Add("OPERATOR");
                Ver_Authority_comboBox.Text = Curr_Authority_comboBox.Text;
            }
            New_Pwd_textBox.Text = GetPassword(Auth_Account_comboBox.Text);
            Ver_Pwd_textBox.Text = New_Pwd_textBox.Text;
        }

        /// <summary>
        /// Validates the new password and, only if every check passes, saves password, identity and
        /// nickname for the account selected in the panel, then refreshes the page. Every failure
        /// shows the same message and returns without changing anything.
        /// </summary>
        void Password_Save_button_Click(object sender, EventArgs e)
        {
            string format_str = string.Empty;
            string warning_str = string.Empty;
            switch (My_Language)
            {
                case 0:
                    format_str = "The password is incorrect! Cannot contain _ , { } ~ special symbols and must be 6-8 characters.";
                    warning_str = "Input error";
                    break;
                case 1:
                    format_str = "密碼輸入不正確! 不可包含 _ , { } ~ 特殊符號且需為6~8個字元";
                    warning_str = "輸入錯誤";
                    break;
                case 2:
                    format_str = "密码输入不正确! 不可包含 _ , { } ~ 特殊符号且需为6~8个字元";
                    warning_str = "输入错误";
                    break;
            }

            // Rejects an empty box before comparing, so two empty boxes are not taken as a match.
            if (New_Pwd_textBox.Text == "" || Ver_Pwd_textBox.Text == "")
            {
                MessageBox.Show(format_str, warning_str);
                return;
            }
            // The two boxes must be equal exactly; only Ver_Pwd_textBox is checked after this,
            // which is enough because they are now the same string.
            if (New_Pwd_textBox.Text != Ver_Pwd_textBox.Text)
            {
                MessageBox.Show(format_str, warning_str);
                return;
            }
            // Example: "abc_1234" is rejected for the underscore. Typing filters out _ and ,
            // already, but pasted text can still contain any of these.
            if (Ver_Pwd_textBox.Text.Contains("_") ||
                Ver_Pwd_textBox.Text.Contains(",") ||
                Ver_Pwd_textBox.Text.Contains("{") ||
                Ver_Pwd_textBox.Text.Contains("}") ||
                Ver_Pwd_textBox.Text.Contains("~"))
            {
                MessageBox.Show(format_str, warning_str);
                return;
            }
            // Together with the next check this keeps the length in 6 to 8, although the boxes
            // accept up to 12 characters. Example: "abc12" (5) and "abcd12345" (9) are both
            // rejected.
            if (Ver_Pwd_textBox.Text.Length > 8)
            {
                MessageBox.Show(format_str, warning_str);
                return;
            }
            if (Ver_Pwd_textBox.Text.Length < 6)
            {
                MessageBox.Show(format_str, warning_str);
                return;
            }

            // The password is saved first and the page refresh comes last, so SetIdentityDisplay
            // sees the new values; all three setters use the same selected account.
            SetPassWord(Auth_Account_comboBox.Text);
            SetIdentity(Auth_Account_comboBox.Text);
            SetNickName(Auth_Account_comboBox.Text);
            WriteSetConfig();
        }

        /// <summary>
        /// Hands cleanup to the sign-out button's click handler so closing goes through the same
        /// clearing and relocking code as pressing Sign out.
        /// </summary>
        void Auth_Manager_Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            Main_Signout_button.PerformClick();
            Close();
        }

        /// <summary>
        /// Limits the nickname to a width budget of 12: characters from U+3000 to U+9FFF, which
        /// take in CJK, count 2 and all others count 1. Example: six CJK characters total 12, so
        /// further keys are blocked while backspace still works.
        /// </summary>
        void Auth_NickName_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Calling the form's OnKeyPress raises the form's own KeyPress event, so
            // Auth_Manager_Form_KeyPress also sees this key.
            base.OnKeyPress(e);

            // Only the text already in the box is counted, not the pending key, so one more
            // character can push the total past 12; for example 11 units plus one CJK character
            // reaches 13.
            int unicode = 0;
            for (int i = 0; i < Auth_NickName_textBox.Text.Length; i++)
            {
                if ((int)Auth_NickName_textBox.Text[i] >= 0x3000 && (int)Auth_NickName_textBox.Text[i] <= 0x9FFF)
                {
                    unicode += 0x0002;
                    continue;
                }
                unicode += 0x0001;
            }
            if (unicode >= 12)
            {
                if (e.KeyChar == '\b')
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Filters typing in both new-password boxes: backspace, '|', and characters from space to
        /// 'z' pass, except '_' and ','. Characters above 'z', such as '{', '}' and '~', are
        /// blocked, and so is anything non-ASCII.
        /// </summary>
        void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\b' || e.KeyChar == '|' || e.KeyChar >= ' ' && e.KeyChar <= 'z' && e.KeyChar != '_' && e.KeyChar != ',')
            {
                e.Handled = false;
            }
            else
                e.Handled = true;
        }

        /// <summary>
        /// Shows the new password only while the mouse button is held on the eye button; MouseUp
        /// masks it again.
        /// </summary>
        void New_Pwd_buttonX_MouseDown(object sender, MouseEventArgs e)
        {
            New_Pwd_textBox.UseSystemPasswordChar = false;
        }

        void New_Pwd_buttonX_MouseUp(object sender, MouseEventArgs e)
        {
            New_Pwd_textBox.UseSystemPasswordChar = true;
        }

        /// <summary>
        /// Same press-to-reveal behaviour for the verify box.
        /// </summary>
        void Ver_Pwd_buttonX_MouseDown(object sender, MouseEventArgs e)
        {
            Ver_Pwd_textBox.UseSystemPasswordChar = false;
        }

        void Ver_Pwd_buttonX_MouseUp(object sender, MouseEventArgs e)
        {
            Ver_Pwd_textBox.UseSystemPasswordChar = true;
        }

        /// <summary>
        /// Char 27 is Esc; because KeyPreview is on, pressing it in any field closes the dialog.
        /// </summary>
        void Auth_Manager_Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)27)
            {
                this.Close();
            }
        }

        #region 必需的设计器变量

        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        IContainer components;
        #endregion

        #region 项目使用的私有方法
        /// <summary>
        /// 清除所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Standard WinForms pattern: managed components are disposed only on an explicit
            // Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Main_groupBox = new System.Windows.Forms.GroupBox();
            this.Main_Identity_label = new System.Windows.Forms.Label();
            this.Login_Identity_textBox = new System.Windows.Forms.TextBox();
            this.Main_Signout_button = new System.Windows.Forms.Button();
            this.Main_Login_button = new System.Windows.Forms.Button();
            this.Main_PassWord_textBox = new System.Windows.Forms.TextBox();
            this.Main_Password_label = new System.Windows.Forms.Label();
            this.Main_Account_label = new System.Windows.Forms.Label();
            this.Main_Account_textBox = new System.Windows.Forms.TextBox();
            this.Auth_NickName_textBox = new System.Windows.Forms.TextBox();
            this.Auth_NickName_label = new System.Windows.Forms.Label();
            this.Ver_Tip_label2 = new System.Windows.Forms.Label();
            this.Ver_Tip_label1 = new System.Windows.Forms.Label();
            this.Ver_Pwd_textBox = new System.Windows.Forms.TextBox();
            this.New_Pwd_textBox = new System.Windows.Forms.TextBox();
            this.Ver_Pwd_label = new System.Windows.Forms.Label();
            this.New_Pwd_label = new System.Windows.Forms.Label();
            this.Password_Save_button = new System.Windows.Forms.Button();
            this.Auth_Account_comboBox = new System.Windows.Forms.ComboBox();
            this.Auth_Account_label = new System.Windows.Forms.Label();
            this.Status_groupBox = new System.Windows.Forms.GroupBox();
            this.Ver_Pwd_buttonX = new DevComponents.DotNetBar.ButtonX();
            this.New_Pwd_buttonX = new DevComponents.DotNetBar.ButtonX();
            this.Curr_Authority_comboBox = new System.Windows.Forms.ComboBox();
            this.Curr_Authority_label = new System.Windows.Forms.Label();
            this.Ver_Authority_comboBox = new System.Windows.Forms.ComboBox();
            this.Ver_Authority_label = new System.Windows.Forms.Label();
            this.Main_groupBox.SuspendLayout();
            this.Status_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // Main_groupBox
            // 
            this.Main_groupBox.Controls.Add(this.Main_Identity_label);
            this.Main_groupBox.Controls.Add(this.Login_Identity_textBox);
            this.Main_groupBox.Controls.Add(this.Main_Signout_button);
            this.Main_groupBox.Controls.Add(this.Main_Login_button);
            this.Main_groupBox.Controls.Add(this.Main_PassWord_textBox);
            this.Main_groupBox.Controls.Add(this.Main_Password_label);
            this.Main_groupBox.Controls.Add(this.Main_Account_label);
            this.Main_groupBox.Controls.Add(this.Main_Account_textBox);
            this.Main_groupBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.Main_groupBox.Location = new System.Drawing.Point(0, 0);
            this.Main_groupBox.Name = "Main_groupBox";
            this.Main_groupBox.Size = new System.Drawing.Size(274, 244);
            this.Main_groupBox.TabIndex = 0;
            this.Main_groupBox.TabStop = false;
            // 
            // Main_Identity_label
            // 
            this.Main_Identity_label.AutoSize = true;
            this.Main_Identity_label.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Main_Identity_label.Location = new System.Drawing.Point(3, 14);
            this.Main_Identity_label.Name = "Main_Identity_label";
            this.Main_Identity_label.Size = new System.Drawing.Size(92, 19);
            this.Main_Identity_label.TabIndex = 15;
            this.Main_Identity_label.Text = "Login Identity";
            // 
            // Login_Identity_textBox
            // 
            this.Login_Identity_textBox.BackColor = System.Drawing.Color.Aquamarine;
            this.Login_Identity_textBox.Enabled = false;
            this.Login_Identity_textBox.Font = new System.Drawing.Font("Courier New", 9F);
            this.Login_Identity_textBox.Location = new System.Drawing.Point(115, 11);
            this.Login_Identity_textBox.Name = "Login_Identity_textBox";
            this.Login_Identity_textBox.Size = new System.Drawing.Size(116, 21);
            this.Login_Identity_textBox.TabIndex = 14;
            // 
            // Main_Signout_button
            // 
            this.Main_Signout_button.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Main_Signout_button.Location = new System.Drawing.Point(199, 86);
            this.Main_Signout_button.Name = "Main_Signout_button";
            this.Main_Signout_button.Size = new System.Drawing.Size(72, 26);
            this.Main_Signout_button.TabIndex = 3;
            this.Main_Signout_button.Text = "Sign out";
            this.Main_Signout_button.UseVisualStyleBackColor = true;
            this.Main_Signout_button.Click += new System.EventHandler(this.Main_Signout_button_Click);
            // 
            // Main_Login_button
            // 
            this.Main_Login_button.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Main_Login_button.Location = new System.Drawing.Point(113, 86);
            this.Main_Login_button.Name = "Main_Login_button";
            this.Main_Login_button.Size = new System.Drawing.Size(73, 26);
            this.Main_Login_button.TabIndex = 2;
            this.Main_Login_button.Text = "Login";
            this.Main_Login_button.UseVisualStyleBackColor = true;
            this.Main_Login_button.Click += new System.EventHandler(this.Main_Login_button_Click);
            // 
            // Main_PassWord_textBox
            // 
            this.Main_PassWord_textBox.Font = new System.Drawing.Font("Courier New", 9F);
            this.Main_PassWord_textBox.Location = new System.Drawing.Point(115, 60);
            this.Main_PassWord_textBox.MaxLength = 12;
            this.Main_PassWord_textBox.Name = "Main_PassWord_textBox";
            this.Main_PassWord_textBox.Size = new System.Drawing.Size(156, 21);
            this.Main_PassWord_textBox.TabIndex = 1;
            this.Main_PassWord_textBox.UseSystemPasswordChar = true;
            // 
            // Main_Password_label
            // 
            this.Main_Password_label.AutoSize = true;
            this.Main_Password_label.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Main_Password_label.Location = new System.Drawing.Point(3, 63);
            this.Main_Password_label.Name = "Main_Password_label";
            this.Main_Password_label.Size = new System.Drawing.Size(107, 19);
            this.Main_Password_label.TabIndex = 2;
            this.Main_Password_label.Text = "Login Password";
            // 
            // Main_Account_label
            // 
            this.Main_Account_label.AutoSize = true;
            this.Main_Account_label.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Main_Account_label.Location = new System.Drawing.Point(3, 39);
            this.Main_Account_label.Name = "Main_Account_label";
            this.Main_Account_label.Size = new System.Drawing.Size(97, 19);
            this.Main_Account_label.TabIndex = 1;
            this.Main_Account_label.Text = "Login Account";
            // 
            // Main_Account_textBox
            // 
            this.Main_Account_textBox.Font = new System.Drawing.Font("Courier New", 9F);
            this.Main_Account_textBox.Location = new System.Drawing.Point(115, 36);
            this.Main_Account_textBox.MaxLength = 12;
            this.Main_Account_textBox.Name = "Main_Account_textBox";
            this.Main_Account_textBox.Size = new System.Drawing.Size(156, 21);
            this.Main_Account_textBox.TabIndex = 0;
            // 
            // Auth_NickName_textBox
            // 
            this.Auth_NickName_textBox.BackColor = System.Drawing.Color.Aquamarine;
            this.Auth_NickName_textBox.Font = new System.Drawing.Font("Courier New", 9F);
            this.Auth_NickName_textBox.Location = new System.Drawing.Point(120, 36);
            this.Auth_NickName_textBox.MaxLength = 12;
            this.Auth_NickName_textBox.Name = "Auth_NickName_textBox";
            this.Auth_NickName_textBox.Size = new System.Drawing.Size(119, 21);
            this.Auth_NickName_textBox.TabIndex = 69;
            this.Auth_NickName_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Auth_NickName_textBox_KeyPress);
            // 
            // Auth_NickName_label
            // 
            this.Auth_NickName_label.AutoSize = true;
            this.Auth_NickName_label.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Auth_NickName_label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Auth_NickName_label.Location = new System.Drawing.Point(3, 36);
            this.Auth_NickName_label.Name = "Auth_NickName_label";
            this.Auth_NickName_label.Size = new System.Drawing.Size(76, 19);
            this.Auth_NickName_label.TabIndex = 68;
            this.Auth_NickName_label.Text = "NickName";
            // 
            // Ver_Tip_label2
            // 
            this.Ver_Tip_label2.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.Ver_Tip_label2.Location = new System.Drawing.Point(3, 129);
            this.Ver_Tip_label2.Name = "Ver_Tip_label2";
            this.Ver_Tip_label2.Size = new System.Drawing.Size(248, 17);
            this.Ver_Tip_label2.TabIndex = 14;
            this.Ver_Tip_label2.Text = "*Special symbols cannot contain _ , { } ~.";
            // 
            // Ver_Tip_label1
            // 
            this.Ver_Tip_label1.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Bold);
            this.Ver_Tip_label1.Location = new System.Drawing.Point(3, 108);
            this.Ver_Tip_label1.Name = "Ver_Tip_label1";
            this.Ver_Tip_label1.Size = new System.Drawing.Size(292, 21);
            this.Ver_Tip_label1.TabIndex = 13;
            this.Ver_Tip_label1.Text = "*Only English or numbers 6-8 characters can be input.";
            // 
            // Ver_Pwd_textBox
            // 
            this.Ver_Pwd_textBox.Font = new System.Drawing.Font("Courier New", 9F);
            this.Ver_Pwd_textBox.Location = new System.Drawing.Point(120, 84);
            this.Ver_Pwd_textBox.MaxLength = 12;
            this.Ver_Pwd_textBox.Name = "Ver_Pwd_textBox";
            this.Ver_Pwd_textBox.Size = new System.Drawing.Size(140, 21);
            this.Ver_Pwd_textBox.TabIndex = 10;
            this.Ver_Pwd_textBox.UseSystemPasswordChar = true;
            this.Ver_Pwd_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // New_Pwd_textBox
            // 
            this.New_Pwd_textBox.Font = new System.Drawing.Font("Courier New", 9F);
            this.New_Pwd_textBox.Location = new System.Drawing.Point(120, 62);
            this.New_Pwd_textBox.MaxLength = 12;
            this.New_Pwd_textBox.Name = "New_Pwd_textBox";
            this.New_Pwd_textBox.Size = new System.Drawing.Size(140, 21);
            this.New_Pwd_textBox.TabIndex = 9;
            this.New_Pwd_textBox.UseSystemPasswordChar = true;
            this.New_Pwd_textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // Ver_Pwd_label
            // 
            this.Ver_Pwd_label.AutoSize = true;
            this.Ver_Pwd_label.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Ver_Pwd_label.Location = new System.Drawing.Point(3, 85);
            this.Ver_Pwd_label.Name = "Ver_Pwd_label";
            this.Ver_Pwd_label.Size = new System.Drawing.Size(108, 19);
            this.Ver_Pwd_label.TabIndex = 8;
            this.Ver_Pwd_label.Text = "Verify Password";
            // 
            // New_Pwd_label
            // 
            this.New_Pwd_label.AutoSize = true;
            this.New_Pwd_label.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.New_Pwd_label.Location = new System.Drawing.Point(3, 64);
            this.New_Pwd_label.Name = "New_Pwd_label";
            this.New_Pwd_label.Size = new System.Drawing.Size(103, 19);
            this.New_Pwd_label.TabIndex = 7;
            this.New_Pwd_label.Text = "New Password";
            // 
            // Password_Save_button
            // 
            this.Password_Save_button.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Password_Save_button.Location = new System.Drawing.Point(199, 205);
            this.Password_Save_button.Name = "Password_Save_button";
            this.Password_Save_button.Size = new System.Drawing.Size(78, 28);
            this.Password_Save_button.TabIndex = 11;
            this.Password_Save_button.Text = "Save";
            this.Password_Save_button.UseVisualStyleBackColor = true;
            this.Password_Save_button.Click += new System.EventHandler(this.Password_Save_button_Click);
            // 
            // Auth_Account_comboBox
            // 
            this.Auth_Account_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Auth_Account_comboBox.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.Auth_Account_comboBox.FormattingEnabled = true;
            this.Auth_Account_comboBox.Location = new System.Drawing.Point(120, 11);
            this.Auth_Account_comboBox.MaxDropDownItems = 10;
            this.Auth_Account_comboBox.Name = "Auth_Account_comboBox";
            this.Auth_Account_comboBox.Size = new System.Drawing.Size(85, 23);
            this.Auth_Account_comboBox.TabIndex = 8;
            this.Auth_Account_comboBox.SelectedValueChanged += new System.EventHandler(this.Auth_Account_comboBox_SelectedValueChanged);
            // 
            // Auth_Account_label
            // 
            this.Auth_Account_label.AutoSize = true;
            this.Auth_Account_label.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Auth_Account_label.Location = new System.Drawing.Point(3, 14);
            this.Auth_Account_label.Name = "Auth_Account_label";
            this.Auth_Account_label.Size = new System.Drawing.Size(60, 19);
            this.Auth_Account_label.TabIndex = 14;
            this.Auth_Account_label.Text = "Account";
            // 
            // Status_groupBox
            // 
            this.Status_groupBox.Controls.Add(this.Ver_Pwd_buttonX);
            this.Status_groupBox.Controls.Add(this.New_Pwd_buttonX);
            this.Status_groupBox.Controls.Add(this.Ver_Tip_label2);
            this.Status_groupBox.Controls.Add(this.Curr_Authority_comboBox);
            this.Status_groupBox.Controls.Add(this.Ver_Tip_label1);
            this.Status_groupBox.Controls.Add(this.Ver_Pwd_textBox);
            this.Status_groupBox.Controls.Add(this.Curr_Authority_label);
            this.Status_groupBox.Controls.Add(this.New_Pwd_textBox);
            this.Status_groupBox.Controls.Add(this.Ver_Authority_comboBox);
            this.Status_groupBox.Controls.Add(this.Ver_Pwd_label);
            this.Status_groupBox.Controls.Add(this.New_Pwd_label);
            this.Status_groupBox.Controls.Add(this.Ver_Authority_label);
            this.Status_groupBox.Controls.Add(this.Password_Save_button);
            this.Status_groupBox.Controls.Add(this.Auth_NickName_textBox);
            this.Status_groupBox.Controls.Add(this.Auth_Account_label);
            this.Status_groupBox.Controls.Add(this.Auth_Account_comboBox);
            this.Status_groupBox.Controls.Add(this.Auth_NickName_label);
            this.Status_groupBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.Status_groupBox.Location = new System.Drawing.Point(274, 0);
            this.Status_groupBox.Name = "Status_groupBox";
            this.Status_groupBox.Size = new System.Drawing.Size(295, 244);
            this.Status_groupBox.TabIndex = 1;
            this.Status_groupBox.TabStop = false;
            // 
            // Ver_Pwd_buttonX
            // 
            this.Ver_Pwd_buttonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.Ver_Pwd_buttonX.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.Ver_Pwd_buttonX.Location = new System.Drawing.Point(263, 85);
            this.Ver_Pwd_buttonX.Name = "Ver_Pwd_buttonX";
            this.Ver_Pwd_buttonX.Size = new System.Drawing.Size(29, 20);
            this.Ver_Pwd_buttonX.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.Ver_Pwd_buttonX.Symbol = "58391";
            this.Ver_Pwd_buttonX.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.Ver_Pwd_buttonX.TabIndex = 71;
            this.Ver_Pwd_buttonX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Ver_Pwd_buttonX_MouseDown);
            this.Ver_Pwd_buttonX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Ver_Pwd_buttonX_MouseUp);
            // 
            // New_Pwd_buttonX
            // 
            this.New_Pwd_buttonX.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.New_Pwd_buttonX.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.New_Pwd_buttonX.Location = new System.Drawing.Point(263, 62);
            this.New_Pwd_buttonX.Name = "New_Pwd_buttonX";
            this.New_Pwd_buttonX.Size = new System.Drawing.Size(29, 20);
            this.New_Pwd_buttonX.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.New_Pwd_buttonX.Symbol = "58391";
            this.New_Pwd_buttonX.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.New_Pwd_buttonX.TabIndex = 70;
            this.New_Pwd_buttonX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.New_Pwd_buttonX_MouseDown);
            this.New_Pwd_buttonX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.New_Pwd_buttonX_MouseUp);
            // 
            // Curr_Authority_comboBox
            // 
            this.Curr_Authority_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Curr_Authority_comboBox.Enabled = false;
            this.Curr_Authority_comboBox.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.Curr_Authority_comboBox.FormattingEnabled = true;
            this.Curr_Authority_comboBox.Items.AddRange(new object[] {
            "ADMIN",
            "GENERAL",
            "OPERATOR"});
            this.Curr_Authority_comboBox.Location = new System.Drawing.Point(120, 150);
            this.Curr_Authority_comboBox.Name = "Curr_Authority_comboBox";
            this.Curr_Authority_comboBox.Size = new System.Drawing.Size(157, 23);
            this.Curr_Authority_comboBox.TabIndex = 10;
            // 
            // Curr_Authority_label
            // 
            this.Curr_Authority_label.AutoSize = true;
            this.Curr_Authority_label.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Curr_Authority_label.Location = new System.Drawing.Point(3, 152);
            this.Curr_Authority_label.Name = "Curr_Authority_label";
            this.Curr_Authority_label.Size = new System.Drawing.Size(114, 19);
            this.Curr_Authority_label.TabIndex = 8;
            this.Curr_Authority_label.Text = "Current Authority";
            // 
            // Ver_Authority_comboBox
            // 
            this.Ver_Authority_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Ver_Authority_comboBox.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.Ver_Authority_comboBox.FormattingEnabled = true;
            this.Ver_Authority_comboBox.Location = new System.Drawing.Point(120, 176);
            this.Ver_Authority_comboBox.Name = "Ver_Authority_comboBox";
            this.Ver_Authority_comboBox.Size = new System.Drawing.Size(157, 23);
            this.Ver_Authority_comboBox.TabIndex = 7;
            // 
            // Ver_Authority_label
            // 
            this.Ver_Authority_label.AutoSize = true;
            this.Ver_Authority_label.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.Ver_Authority_label.Location = new System.Drawing.Point(3, 178);
            this.Ver_Authority_label.Name = "Ver_Authority_label";
            this.Ver_Authority_label.Size = new System.Drawing.Size(107, 19);
            this.Ver_Authority_label.TabIndex = 1;
            this.Ver_Authority_label.Text = "Veritfy Authority";
            // 
            // Auth_Manager_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 244);
            this.Controls.Add(this.Status_groupBox);
            this.Controls.Add(this.Main_groupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Auth_Manager_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Authority management";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Auth_Manager_Form_FormClosed);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Auth_Manager_Form_KeyPress);
            this.Main_groupBox.ResumeLayout(false);
            this.Main_groupBox.PerformLayout();
            this.Status_groupBox.ResumeLayout(false);
            this.Status_groupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        GroupBox Main_groupBox;
        TextBox Main_Account_textBox;
        Label Main_Account_label;
        Label Main_Password_label;
        /// <summary>
        /// Its MaxLength of 12 lets users type beyond the 8-character limit that Save enforces; the
        /// longer text is rejected only when Save is pressed.
        /// </summary>
        TextBox Ver_Pwd_textBox;
        TextBox New_Pwd_textBox;
        Button Password_Save_button;
        Label Ver_Pwd_label;
        Label New_Pwd_label;
        /// <summary>
        /// MaxLength 12 matches the upper bound of the login pattern, so typing cannot exceed the
        /// length the regex accepts.
        /// </summary>
        TextBox Main_PassWord_textBox;
        Button Main_Login_button;
        Button Main_Signout_button;
        /// <summary>
        /// Disabled display box that shows SUPER, ADMIN or GENERAL after a successful login and is
        /// cleared on failure or sign-out.
        /// </summary>
        TextBox Login_Identity_textBox;
        Label Main_Identity_label;
        /// <summary>
        /// Designer MaxLength is 12, the same number as the width budget in its KeyPress handler,
        /// so CJK text is limited first by that handler.
        /// </summary>
        internal TextBox Auth_NickName_textBox;
        internal Label Auth_NickName_label;
        /// <summary>
        /// A DropDownList, so only account names added at login can be chosen; changing the choice
        /// runs Auth_Account_comboBox_SelectedValueChanged.
        /// </summary>
        ComboBox Auth_Account_comboBox;
        Label Auth_Account_label;
        /// <summary>
        /// Hidden by Init, by sign-out and by an empty-field login; shown only after a successful
        /// login.
        /// </summary>
        GroupBox Status_groupBox;
        /// <summary>
        /// Disabled and fixed to ADMIN, GENERAL, OPERATOR in that order, the order GetIdentityNum
        /// depends on.
        /// </summary>
        ComboBox Curr_Authority_comboBox;
        Label Curr_Authority_label;
        /// <summary>
        /// Starts empty; its items are rebuilt on each login and account change, and its text
        /// becomes the identity written by SetIdentity.
        /// </summary>
        ComboBox Ver_Authority_comboBox;
        Label Ver_Authority_label;
        Label Ver_Tip_label1;
        Label Ver_Tip_label2;
        /// <summary>
        /// The two eye buttons reveal their boxes only between MouseDown and MouseUp; a click alone
        /// leaves the text masked.
        /// </summary>
        DevComponents.DotNetBar.ButtonX New_Pwd_buttonX;
        DevComponents.DotNetBar.ButtonX Ver_Pwd_buttonX;
        #endregion

        #endregion
    }
}
