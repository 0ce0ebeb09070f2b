/*
 * Drives the authority dialog on the main form through UiThread, from the test thread. The
 * constructor sets the language, raises the pos3 menu handler and snapshots CommonPassword.ini and
 * the account struct; Dispose writes both back and relocks the page at level 2. Each test opens
 * the dialog from the locked page, types into the dialog's private text boxes by field name, then
 * posts a button handler and reads the message box it raises. Xunit creates a new instance per
 * test, so every test starts from the state the snapshot holds.
 */
using Form_MAIN.Src.Controller;
using Form_MAIN.Src.Model;
using Form_MAIN.Src.View.Dedicated;
using Form_MAIN.Src.View.TCC_UI;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Form_MAIN.Src.Controller.SmartToolsrDefine;

namespace Form_MAIN.Tests
{
    /// <summary>
    /// The authority dialog (Auth_Manager_Form) from the TCC page's lock button: login, a password
    /// change that persists in CommonPassword.ini, sign-out, and the mistakes the dialog checks.
    /// </summary>
    public class AuthorityTests : IDisposable
    {
        /// <summary>
        /// Reflection flags wide enough to reach private members such as the dialog's fields and
        /// TCC_UI.ShowIdentity.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Compared with Contains against the message box text; the login handler shows this for an
        /// empty entry, a space and a wrong password alike.
        /// </summary>
        private const string LoginError = "Password format is wrong!";
        private const string SaveError = "The password is incorrect!";
        private static readonly IniSetup ini = new IniSetup();
        private static string Dir => Application.StartupPath;
        private static string PasswordFile => Path.Combine(Dir, "CommonPassword.ini");

        /// <summary>
        /// Taken before any test writes the file, so Dispose can undo a saved password and
        /// nickname.
        /// </summary>
        private readonly string savedFile;
        private readonly TCC_AuthorityManagement savedAuthority;

        public AuthorityTests()
        {
            // The asserted message texts are fixed strings, so the language combo is set to its
            // first entry before anything is shown.
            UiThread.Do(f => f.Setting_language_combox.SelectedIndex = 0);
            UiThread.Raise("RadialMenuItem_pos3_Click");
            savedFile = File.ReadAllText(PasswordFile);
            savedAuthority = ST_Define.tcc_ValueStruct.TCC_Aut_Stru;
        }

        /// <summary>Puts back the password file, the accounts and the locked page of the start.</summary>
        public void Dispose()
        {
            // Dismisses a message box a failing assertion may have left open, so the dialog can
            // close before the file is restored.
            UiThread.CloseMessageBox(DialogResult.OK, 100);
            UiThread.Do(f =>
            {
                if (Auth_Manager_Form.Instance().Visible) Auth_Manager_Form.Instance().Close();
                File.WriteAllText(PasswordFile, savedFile);
                ST_Define.tcc_ValueStruct.TCC_Aut_Stru = savedAuthority;
                // Level 2 and the locked page are what the first test asserts at its start;
                // ShowIdentity is private, so it is reached through Any.
                ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.AuthorityLevel = 2;
                f.TCC_UI.SetLockStatus(true);
                typeof(TCC_UI).GetMethod("ShowIdentity", Any).Invoke(f.TCC_UI, null);
            });
        }

        #region helpers
        private static Auth_Manager_Form Dialog => Auth_Manager_Form.Instance();

        private static T Field<T>(string name)
        {
            return UiThread.Field<T>(Dialog, name);
        }

        private static void Type(string field, string text)
        {
            UiThread.Do(f => Field<TextBox>(field).Text = text);
        }

        /// <summary>The page's lock button on the locked page opens the dialog.</summary>
        private static void OpenDialog()
        {
            Assert.True(ST_Define.tcc_ValueStruct.CommBarStru.LockStatus);
            // A dialog closed just before must have left its ShowDialog first.
            UiThread.Until(() => !Dialog.Visible && !Dialog.Modal, "the previous dialog to end");
            // Posted rather than called, so the test thread does not wait inside the handler while
            // the dialog is up; it polls for Visible instead.
            UiThread.Post(UiThread.Do(f => f.TCC_UI), "TCC_Lock_button_Click");
            UiThread.Until(() => Dialog.Visible, "the authority dialog");
        }

        /// <summary>A handler that must answer with a message box: returns its text.</summary>
        private static string Rejected(string handler)
        {
            // Posted because the handler blocks on its message box; CloseMessageBox then closes it
            // and returns its text for the caller to check.
            UiThread.Post(Dialog, handler);
            return UiThread.CloseMessageBox();
        }

        private static string SaveWith(string newPassword, string verifyPassword)
        {
            Type("New_Pwd_textBox", newPassword);
            Type("Ver_Pwd_textBox", verifyPassword);
            return Rejected("Password_Save_button_Click");
        }

        /// <summary>
        /// The stored value is encrypted; callers decrypt it with DesEncryption or compare it raw
        /// to see whether a save happened.
        /// </summary>
        private static string IniAdminPassword => ini.IniReadValue("AuthorityManagement", "AdminPassword", Dir, "CommonPassword.ini");
        #endregion

        [Fact]
        public void SuperLogin_SavesAnAdminPasswordThatPersists_AndClosingSignsOut()
        {
            Assert.Equal(2, ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.AuthorityLevel);
            OpenDialog();
            UiThread.Login("<SUPER_ID>", "<SUPER_PWD>");
            Assert.Equal("SUPER", UiThread.Do(f => Field<TextBox>("Login_Identity_textBox").Text));
            Assert.False(ST_Define.tcc_ValueStruct.CommBarStru.LockStatus);
            Assert.Equal("admin", UiThread.Do(f => Field<ComboBox>("Auth_Account_comboBox").Text));

            // The new password and nickname go to the INI file, encrypted with DesEncryption's key.
            Type("Auth_NickName_textBox", "Chief");
            // The nickname typed above is saved in the same click as the password, so the INI file
            // and TCC_NickName_textBox both show "Chief".
            Assert.Contains("Success!", SaveWith("pw2468ab", "pw2468ab"));
            Assert.Equal("pw2468ab", new DesEncryption().DesDecrypt(IniAdminPassword));
            Assert.Equal("Chief", ini.IniReadValue("AuthorityManagement", "AdminNickName", Dir, "CommonPassword.ini"));
            Assert.Equal("ADMIN", ini.IniReadValue("AuthorityManagement", "Identity", Dir, "CommonPassword.ini"));
            Assert.Equal("Chief", UiThread.Do(f => f.TCC_UI.TCC_NickName_textBox.Text));

            // Closing the dialog signs out and locks the page; the ADMIN identity keeps saving open.
            UiThread.Do(f => Dialog.Close());
            Assert.True(ST_Define.tcc_ValueStruct.CommBarStru.LockStatus);
            Assert.Equal(0, ST_Define.tcc_ValueStruct.TCC_CtrlProc_Stru.AuthorityLevel);

            // As at the next start: the accounts are read back from the file.
            UiThread.Do(f =>
            {
                // Resetting to the snapshot first means the "Chief" checked next can only have
                // come from the file that ReadAuthorityConfig reads.
                ST_Define.tcc_ValueStruct.TCC_Aut_Stru = savedAuthority;
                MainController.Instance().ReadAuthorityConfig();
            });
            Assert.Equal("Chief", ST_Define.tcc_ValueStruct.TCC_Aut_Stru.AdminNickName);

            OpenDialog();
            Type("Main_Account_textBox", "admin");
            Type("Main_PassWord_textBox", "wrong99");
            // A known account with a wrong password gets the same message as a badly formed one,
            // and the page stays locked.
            Assert.Contains(LoginError, Rejected("Main_Login_button_Click"));
            Assert.True(ST_Define.tcc_ValueStruct.CommBarStru.LockStatus);
            UiThread.Login("admin", "pw2468ab");
            Assert.Equal("ADMIN", UiThread.Do(f => Field<TextBox>("Login_Identity_textBox").Text));
            Assert.False(ST_Define.tcc_ValueStruct.CommBarStru.LockStatus);

            UiThread.Call(Dialog, "Main_Signout_button_Click");
            Assert.True(ST_Define.tcc_ValueStruct.CommBarStru.LockStatus);
            // Signing out keeps the dialog open but goes back to the login view: the login button
            // is enabled and the status group hidden.
            Assert.True(UiThread.Do(f => Field<Button>("Main_Login_button").Enabled && !Field<GroupBox>("Status_groupBox").Visible));
            UiThread.Do(f => Dialog.Close());
        }

        [Fact]
        public void TheDialogRejectsEmptyEntries_AndPasswordsOfTheWrongFormOrThatDiffer()
        {
            OpenDialog();
            Type("Main_Account_textBox", "");
            Type("Main_PassWord_textBox", "whatever");
            Assert.Contains(LoginError, Rejected("Main_Login_button_Click"));
            Type("Main_Account_textBox", "admin");
            Type("Main_PassWord_textBox", "");
            Assert.Contains(LoginError, Rejected("Main_Login_button_Click"));
            Type("Main_PassWord_textBox", "pass word");
            Assert.Contains(LoginError, Rejected("Main_Login_button_Click"));
            Assert.True(ST_Define.tcc_ValueStruct.CommBarStru.LockStatus);

            // Logging in as super first, because the save checks below need an unlocked dialog.
            UiThread.Login("<SUPER_ID>", "<SUPER_PWD>");
            string before = IniAdminPassword;
            // Empty, differing, underscore, brace, five and nine characters are all refused, while
            // the eight characters of pw2468ab were accepted in the other test.
            Assert.Contains(SaveError, SaveWith("", ""));
            Assert.Contains(SaveError, SaveWith("abc12345", "abc12346"));
            Assert.Contains(SaveError, SaveWith("abc_1234", "abc_1234"));
            Assert.Contains(SaveError, SaveWith("abc{1234", "abc{1234"));
            Assert.Contains(SaveError, SaveWith("abc12", "abc12"));
            Assert.Contains(SaveError, SaveWith("abc123456", "abc123456"));
            // Every rejected save left the stored admin password as it was.
            Assert.Equal(before, IniAdminPassword);
            UiThread.Do(f => Dialog.Close());
            Assert.True(ST_Define.tcc_ValueStruct.CommBarStru.LockStatus);
        }
    }
}
