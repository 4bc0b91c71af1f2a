/*
 * Writes a fixed set of default settings to the selected controller as soon as the form is
 * constructed. The constructor keeps the selected machine entry and its op flags, then calls
 * ComExec(1, true). Writing runs four groups in order: range, misc, event, analog. Each group
 * returns true on its first failed write, and Writing stops at that group. Op flag bit 31 chooses
 * between two sets of values, and the range group also stores the new display decimals and saves
 * them with IniTypeWrite.
 */
using System.Threading;
using System.Windows.Forms;

namespace priroza
{
    public class SD16A_Default : BaseSetForm
    {
		// >>>>20140721
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		// <<<<20140721

		private void InitializeComponent()
        {
			// >>>>20140721
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SRS10A_Default));
            this.SuspendLayout();
			// 
			// SRS10A_Default
			// 
			resources.ApplyResources(this, "$this");
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SRS10A_Default";
			this.ShowIcon = false;
			this.ResumeLayout(false);
            // <<<<20140721
        }

        /// <summary>
        /// The selected machine entry; w_range changes its m_disp_dp and puts it back into
        /// m_machine_type.
        /// </summary>
        private m_infomation w_infomation;
		private uint op;

		public SD16A_Default(Priroza fm):
            base(fm){
            w_infomation = parent_form.m_machine_type[parent_form.m_sel_index];

            op = w_infomation.m_op_flg;

            // The writes run while the form is being constructed, before it is shown.
            ComExec(1, true);
        }

        /// <summary>
        /// w_range and w_misc must both succeed before events are written; the result of w_ana, the
        /// last group, is ignored.
        /// </summary>
        public override void Writing() {

            //レンジ情報書き込み
            if(w_range()){
                return;
            }
            if(w_misc()){
                return;
            }

            //イベント設定 bit29
            if(w_ev()){
                return;
            }

            //アナログ出力設定 bit27 or 28
            w_ana();
        }

        private bool w_ev(){
            // Event defaults are written only when bit 29 is set.
            if((op & (1<<29))==0){
                return false;
            }

            if(Write_data(0x500, 1, true, false)!= 0){
                return true;
            }
            // Bit 31 clear writes 1200 to 0x501; bit 31 set writes 1000.
            if((op & (1u<<31))==0){
                if(Write_data(0x501, 1200, true, false)!= 0){
                    return true;
                }
            }else{
                if(Write_data(0x501, 1000, true, false)!= 0){
                    return true;
                }
            }
            if(Write_data(0x502, 20, true, false)!= 0){
                return true;
            }
            if(Write_data(0x503, 0, true, false)!= 0){
                return true;
            }

            if(Write_data(0x508, 2, true, false)!= 0){
                return true;
            }
            if(Write_data(0x509, 0, true, false)!= 0){
                return true;
            }
            if(Write_data(0x50A, 20, true, false)!= 0){
                return true;
            }
            if(Write_data(0x50B, 0, true, false)!= 0){
                return true;
            }

            return false;
        }

        private bool w_ana(){
            // 0xc << 25 is 0x18000000 (bits 27 and 28); either bit enables the analog writes. The
            // two branches differ only in 1200 versus 1000 at 0x5a2.
            if((op & (0xc<<25))==0){
                return false;
            }
            if((op & (1u<<31))==0){
                if(Write_data(0x5a1, 0, true, false)!= 0){
                    return true;
                }
                if(Write_data(0x5a2, 1200, true, false)!= 0){
                    return true;
                }
            }else{
                if(Write_data(0x5a1, 0, true, false)!= 0){
                    return true;
                }
                if(Write_data(0x5a2, 1000, true, false)!= 0){
                    return true;
                }
            }

            return false;
        }

        private bool w_range() {

            // Bit 31 clear writes 5 to 0x705 and 0 to 0x704, with m_disp_dp 0. Bit 31 set writes
            // 95 to 0x705, then 0, 1000 and 1 to 0x708, 0x709 and 0x707, with m_disp_dp 1. Both
            // branches pause 200 ms after the 0x705 write.
            if((op & (1u << 31))==0){
                if(Write_data(0x705, 5, true, false) != 0) {
                    return true;
                }
                Thread.Sleep(200);

                if(Write_data(0x704, 0, true, false)!=0) {
                    return true;
                }
                w_infomation.m_disp_dp = 0;                
            }else{
                if(Write_data(0x705, 95, true, false)!=0) {
                    return true;
                }
                Thread.Sleep(200);

                if(Write_data(0x708, 0, true, false)!=0) {
                    return true;
                }
                if(Write_data(0x709, 1000, true, false) != 0)
                {
                    return true;
                }
                if(Write_data(0x707, 1, true, false)!=0) {
                    return true;
                }
                w_infomation.m_disp_dp = 1;

            }

            // Reached only when every range write succeeded, so a failure leaves the stored
            // m_disp_dp and the saved file unchanged.
            parent_form.m_machine_type[parent_form.m_sel_index] = w_infomation;

            parent_form.IniTypeWrite();

            return false;
        }

        private bool w_misc(){
            //非対称出力
            if(Write_data(0x701, 0, true, false)!=0){
                return true;
            }
            //ストアドSV通常運転中SV切替
            if(Write_data(0x702, 0, true, false)!=0){
                return true;
            }
            // All three misc writes put 0; the first failure returns true and stops Writing.
            if(Write_data(0x611, 0, true, false)!=0){
                return true;
            }
            return false;
        }
    }
}
