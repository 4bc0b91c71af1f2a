/*
 * Dialog that replaces one of three passwords held on the parent form, chosen by the number passed
 * in. The OK button copies the confirmed text into the matching parent field and writes settings
 * through the parent. That happens only when both boxes match and the text differs from the other
 * two stored passwords. The closing handler repeats those checks, shows the matching error and
 * keeps the dialog open, so a rejected entry never closes with OK.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class NewPassword : Form
    {
        /// <summary>
        /// pass_no is compared against these; any value other than 0 or 1 falls into the program
        /// operation branch.
        /// </summary>
        const int PASS_CNTRL = 0x00;            // コントローラパスワード
        const int PASS_PRGSET = 0x01;           // プログラム設定
        const int PASS_PRGCLS = 0x02;           // プログラム動作
        /// <summary>
        /// Set only by the two-argument constructor; both handlers read the parent's password
        /// fields through it, so the parameterless constructor fits only where OK is never pressed.
        /// </summary>
        Priroza parent_form;               // 親フォーム
        /// <summary>
        /// True only from an OK click until the next FormClosing, which clears it so that a later
        /// Cancel or window close after a rejected entry skips the checks.
        /// </summary>
        bool ok_flg;                            // 設定フラグ
        short pass_no;                          // パスワード選択No
       
        /// <summary>
        /// ニューパスワードフォームイベント
        /// </summary>
        public NewPassword()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ニューパスワードフォームイベント
        ///     <param name="parent">親フォームの変数を指定</param>
        ///     <param name="no">パスワード選択Noを指定</param>
        /// </summary>
        public NewPassword(Priroza parent,short no)
        {
            this.parent_form = parent;
            this.pass_no = no;
            InitializeComponent();
        }


        /// <summary>
        /// ニューパスワードフォームロード
        /// </summary>
        private void NewPassword_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// OK sets DialogResult.OK once ok_flg is set, so FormClosing runs its own checks whether
        /// the close starts at once (Mono) or right after this handler returns (Windows). The
        /// password is stored and written here.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Set before DialogResult: if closing started at that assignment while the flag was
            // still false, the checks would be skipped.
            ok_flg = true;
            this.DialogResult = DialogResult.OK;
            // Compares the two boxes, then compares that result to true; two empty boxes count as
            // a match and can store an empty password.
            if (txt_np.Text == txt_cnp.Text == true)
            {
                /* コントローラパスワード変更 */
                if (pass_no == PASS_CNTRL)                          // セレクトNoと一致したら
                {
                    /* 登録パスワード確認 */
                    if (parent_form.m_pass_prgset == txt_cnp.Text  )  return;      // 重複したパスワード
                    // Returning here leaves all three passwords and the stored settings unchanged;
                    // FormClosing then reports the same duplicate.
                    if (parent_form.m_pass_prgcls == txt_cnp.Text  )  return;      // 重複したパスワード
                    
                    parent_form.m_pass_cntrl = txt_cnp.Text;        // パスワード更新
                }
                else if (pass_no == PASS_PRGSET)                    // セレクトNoと一致したら                                              
                {
                    if (parent_form.m_pass_cntrl == txt_cnp.Text  )  return;     // 重複したパスワード
					if (parent_form.m_pass_prgcls == txt_cnp.Text  ) return;     // 重複したパスワード

					parent_form.m_pass_prgset = txt_cnp.Text;		// パスワード更新
				}
                else                                                // プログラム動作パスワード
                {
                    if (parent_form.m_pass_prgset == txt_cnp.Text  )  return;      // 重複したパスワード
                    if (parent_form.m_pass_cntrl == txt_cnp.Text  )  return;      // 重複したパスワード

					parent_form.m_pass_prgcls = txt_cnp.Text;		// パスワード更新
				}
                // Reached only after one field was updated, so mismatched or duplicate input
                // writes nothing.
                parent_form.IniFailWrite(2);		        // ini
            }

        }

        private void NewPassword_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ok_flg == true)
            {
                ok_flg = false;
                // A mismatch is reported here because the click handler skipped it without any
                // message.
                if (txt_np.Text != txt_cnp.Text)
                {
                    MessageBox.Show(priroza.Properties.Resources.MSG_PASS_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;                                        // 閉じる動作のキャンセル
                    return;
                }
                // The click may already have stored the new text, but each branch compares only
                // the other two passwords, so a password just saved for pass_no does not reject
                // itself.
                if (pass_no == PASS_CNTRL)
                {
                    if (parent_form.m_pass_prgset == txt_cnp.Text || parent_form.m_pass_prgcls == txt_cnp.Text)
                    {
                        MessageBox.Show(priroza.Properties.Resources.MSG_REPASS_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }
                }
                else if (pass_no == PASS_PRGSET)
                {
                    if (parent_form.m_pass_cntrl == txt_cnp.Text || parent_form.m_pass_prgcls == txt_cnp.Text)
                    {
                        MessageBox.Show(priroza.Properties.Resources.MSG_REPASS_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    if (parent_form.m_pass_prgset == txt_cnp.Text || parent_form.m_pass_cntrl == txt_cnp.Text)
                    {
                        MessageBox.Show(priroza.Properties.Resources.MSG_REPASS_ERR, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }
    }
}
