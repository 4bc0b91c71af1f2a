/*
 * Serves as the base dialog for forms that read or write registers on a device through the parent
 * Priroza form. ComExec pauses the parent's communication, hands this form and the read/write flag
 * to a modal Progress dialog, then sets the parent's monitor index and resumes communication.
 * Reading_data and Writing_data wrap a subclass's Reading or Writing override between
 * ComModeCntl(1) and ComModeCntl(0). Read_data and Write_data send one register access through the
 * parent's Com_Read or Com_Write for the selected machine entry. On failure they can show an error
 * box, and they record the failure in com_return, which ComExec checks afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace priroza
{
    public class BaseSetForm : System.Windows.Forms.Form
    {
        public Priroza parent_form;
        public Progress progress_form;

        /// <summary>
        /// Holds the word read from register 0x0104 by ComModeCntl(1). ComModeCntl(0) reuses it, so
        /// its 0x100 bit decides both halves of the bracket.
        /// </summary>
        public short com_mode;
        /// <summary>
        /// 0 means no failure; Read_data and Write_data set it to 1 on any nonzero code. Each call
        /// resets it to 0 unless com_flg is true, so a failure is kept across a run only when later
        /// calls pass com_flg.
        /// </summary>
        public int com_return = 0;
        /// <summary>
        /// Set by each ComExec call. When false, ComModeCntl does nothing, so Reading or Writing
        /// runs without the 0x018C bracket.
        /// </summary>
        public bool com_cntl = true;

        /// <summary>
        /// The flg of ComExec: read from or write to the controller.
        /// </summary>
        protected enum Rom_exec { read = 0, write = 1 }

        /// <summary>
        /// The success code that Com_Read and Com_Write return; Read_data and Write_data treat any
        /// other value as a failure.
        /// </summary>
        protected const uint SUB_CALL_OK = 0;     // 通信正常終了

        public BaseSetForm()
        {
            this.parent_form = null;
        }

        public BaseSetForm(Priroza fm)
        {
            this.parent_form = fm;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        public void ComExec(int flg, bool com = true)
        {
            this.com_cntl = com;
            // Pauses the parent's own communication while the Progress dialog runs; the matching
            // stop_communication(false) at the end resumes it.
            this.parent_form.stop_communication(true);

            using (Progress defrm = new Progress(this.parent_form))
            {
                defrm.BaseForm(this);
                defrm.Progress_rw(flg);
                // ShowDialog blocks until Progress closes, so com_return is final by the time the
                // check below runs.
                defrm.ShowDialog();
            }

            if (this.com_return != 0)
            {
                this.DestroyHandle();
            }

            // Points the monitor index at the entry before the selected one, wrapping to the last
            // entry. With 4 machine types, m_sel_index 2 gives 1, and m_sel_index 0 gives 3.
            if (this.parent_form.m_sel_index > 0)
            {
                this.parent_form.m_moni_index = this.parent_form.m_sel_index - 1;
            }
            else
            {
                this.parent_form.m_moni_index = this.parent_form.m_machine_type.Count - 1;
            }

            this.parent_form.stop_communication(false);
        }

        public void ComModeCntl(int flg)
        {
            if (this.com_cntl == false)
            {
                return;
            }

            if (flg == 1)
            {
                // Reads with com_flg true, so a failure already recorded in com_return is not
                // cleared by this read.
                if (Read_data(0x0104, ref this.com_mode, 0, true, true, false, 1) != 0)
                    return;
                // Writes 1 to 0x018C only when bit 0x100 of the read word is clear. For example,
                // 0x0005 leads to the write and 0x0105 skips it.
                if ((this.com_mode & 0x100) != 0x100)
                {
                    if (Write_data(0x018C, 1, true, true) != 0)
                        return;
                }
            }
            else
            {
                // Uses the com_mode kept from flg 1, so 0 is written back only when the opening
                // call wrote 1. For 0x0105, neither write happens.
                if ((this.com_mode & 0x100) != 0x100)
                {
                    Write_data(0x018C, 0, true, true);
                }
            }
            return;
        }


        public void Reading_data()
        {
            ComModeCntl(1);
            Reading();
            ComModeCntl(0);
        }

        public void Writing_data()
        {
            ComModeCntl(1);
            Writing();
            ComModeCntl(0);
        }

        public virtual void Reading() { }

        public virtual void Writing() { }

        unsafe protected uint Read_data(
            short adr,
            ref short r_data,
            byte r_len = 0,
            bool msg = true,
            bool com_flg = false,
            bool sub_flg = false,
            short sub_adr = 1)
        {
            uint code = 0;

            if (com_flg == false)
            {
                this.com_return = 0;
            }

            if (sub_flg == false)
            {
                // Unless the caller forces a sub address with sub_flg, the selected machine's
                // m_sub, cut to a byte, replaces sub_adr.
                sub_adr = (byte)this.parent_form.m_machine_type[this.parent_form.m_sel_index].m_sub;
            }

            // Pins r_data so the pointer handed to Com_Read stays valid during the call.
            // SR80_Default.r_sc passes the first element of a two-element array with r_len 1 and
            // then uses both elements.
            fixed (short* pBuf = &r_data)
            {
                code = this.parent_form.Com_Read(
                    this.parent_form.m_com_str,
                    this.parent_form.m_machine_type[this.parent_form.m_sel_index].m_no,
                    adr,
                    this.parent_form.m_com_bcc,
                    pBuf,
                    r_len,
                    sub_adr);

                if (code != 0)
                {
                    if (msg == true)
                    {
                        // The address is shown as four hex digits and the error number as code
                        // shifted right by 16. For example, code 0x00030000 at 0x0104 shows "0104"
                        // and "03".
                        System.Windows.Forms.MessageBox.Show(
                            Properties.Resources.MSG_COM_ERR + "\n"
                            + Properties.Resources.MSG_ADRESS + adr.ToString("X4") + "\n"
                            + Properties.Resources.MSG_ERR_NO + (code >> 16).ToString("X2"),
                            Properties.Resources.MSG_VIRIFY,
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Error);
                    }
                    this.com_return = 1;
                }

            }

            return code;
        }

        protected uint Write_data(
            short adr,
            short w_data,
            bool msg = true,
            bool com_flg = false)
        {
            uint code = 0;

            if (com_flg == false)
            {
                this.com_return = 0;
            }

            // Unlike Read_data, the sub address here is always the selected machine's m_sub. It
            // cannot be overridden.
            code = this.parent_form.Com_Write(
                this.parent_form.m_com_str,
                this.parent_form.m_machine_type[this.parent_form.m_sel_index].m_no,
                adr,
                this.parent_form.m_com_bcc,
                w_data,
                (byte)this.parent_form.m_machine_type[this.parent_form.m_sel_index].m_sub);

            if (code != 0)
            {
                if (msg == true)
                {
                    System.Windows.Forms.MessageBox.Show(
                        Properties.Resources.MSG_COM_ERR + "\n"
                        + Properties.Resources.MSG_ADRESS + adr.ToString("X4") + "\n"
                        + Properties.Resources.MSG_ERR_NO + (code >> 16).ToString("X2"),
                        Properties.Resources.MSG_VIRIFY,
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Error);
                }
                this.com_return = 1;
            }

            return code;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseSetForm));
            this.SuspendLayout();
            // 
            // BaseSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Font = new System.Drawing.Font("SimSun", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseSetForm";
            this.Load += new System.EventHandler(this.BaseSetForm_Load);
            this.ResumeLayout(false);
        }

        private void BaseSetForm_Load(object sender, EventArgs e)
        {

        }
    }
}
