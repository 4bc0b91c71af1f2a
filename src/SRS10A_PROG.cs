/*
 * Loads, edits and stores a controller's program-pattern settings. Reading fetches run and DI
 * flags, SV limits, program mode, pattern count, start pattern, time unit and fixed SVs into the
 * public fields, and also fetches every pattern's header and steps unless bit 0 of register 260 is
 * set. Writing sends the same fields back. Load takes the option bits from the parent form, calls
 * ComExec(0), then ViewInit to fill the controls. OK copies the controls into the fields and calls
 * ComExec(1). The pattern and parameter sub-dialogs get this form as an argument, and
 * make_save_data/read_save_data copy the fields to and from an SRS10A_Pattern_Data snapshot.
 */
using System;
using System.Windows.Forms;

namespace priroza
{
    public partial class SRS10A_PROG : BaseSetForm
    {
        /// <summary>
        /// Parameterless constructor: it only builds the controls, so every array keeps its zero
        /// defaults and parent_form is not set by this class.
        /// </summary>
        public SRS10A_PROG()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Used when the file menu opens pattern editing. It gives 4 pattern headers and 32 step
        /// slots harmless defaults before any device data or saved snapshot replaces them.
        /// </summary>
        public SRS10A_PROG(Priroza fm)
            : base(fm)//ファイルメニューよりパターン編集実行
        {
            //初期値設定
            for (int i = 0; i < 4; i++)
            {
                end_step[i] = 1;
                exec_cnt[i] = 1;
                start_sv[i] = 0;
                // sv_l and sv_h still hold their initial 0 at this point, so the clamp leaves
                // start_sv at 0. It only matters if the limits are nonzero when this runs.
                if (start_sv[i] < sv_l) { start_sv[i] = sv_l; }
                if (start_sv[i] > sv_h) { start_sv[i] = sv_h; }
                gua_zone[i] = 0;
                pv_start[i] = 0;
                ptn_ev1[i] = 0;
                ptn_ev2[i] = 0;
                ptn_ev3[i] = 0;
            }
            // The 32 step slots are shared by all patterns and partitioned through get_step_index.
            for (int i = 0; i < 32; i++)
            {
                step_sv[i] = 0;
                if (step_sv[i] < sv_l) { step_sv[i] = sv_l; }
                if (step_sv[i] > sv_h) { step_sv[i] = sv_h; }
                // A step time of 1 rather than 0 is the default duration.
                step_tm[i] = 1;
                step_pid[i] = 0;
            }
            InitializeComponent();          
        }

        //--------------------------------
        //	通常表示の初期値セット
        //--------------------------------        
        private bool prun_flg=false;
        /// <summary>
        /// Set by Reading when a DI input is assigned to run-mode selection. It locks cmb_prog and
        /// stops Writing from sending prog_mode.
        /// </summary>
        private bool di_fix = false;
        /// <summary>
        /// Set when a DI is assigned code 11 or 12 (start pattern). It locks cmb_strptn and stops
        /// Writing from sending str_ptn.
        /// </summary>
        private bool di_sptn = false;
        /// <summary>
        /// Set when a DI is assigned code 5 (external SV selection). It locks cmb_svno and stops
        /// Writing from sending sv_no.
        /// </summary>
        private bool di_extsv = false;
        /// <summary>
        /// True when bit 0 of the extended status (register 260) is set. Reading then skips all
        /// pattern data, Writing does nothing, and ViewInit disables every editing control.
        /// </summary>
        private bool exe_flg = false;
        /// <summary>
        /// The short fields below are bound to combo SelectedValue, so they must match the value
        /// type the parent's make_*_cmb helpers put in the lists.
        /// </summary>
        public short prog_mode = 0;
        public short ptn_cnt = 0;
        public short str_ptn = 0;
        public short time_unit = 0;
        public short sc_l = 0;
        public short sc_h = 0;
        public short sv_l = 0;
        public short sv_h = 0;
        /// <summary>
        /// Option bits of the selected machine type, copied in Load. Writing tests them to decide
        /// whether the pattern event registers exist.
        /// </summary>
        private uint op = 0;
        public short[] fix_sv = new short[3];
        public short pid_no = (short)1;
        /// <summary>
        /// pid_no and sv_no are always assigned together in this class, so they hold the same
        /// number (1 to 3 from cmb_svno).
        /// </summary>
        public short sv_no = (short)1;

        /// <summary>
        /// Copies every editable field into Save_data so the form state can be stored. Arrays are
        /// copied element by element, so later edits to this form do not change the snapshot.
        /// </summary>
        public void make_save_data()
        {
            // Flags are copied too, so a reload restores the same enabled and disabled controls.
            Save_data.prun_flg = this.prun_flg;
            Save_data.di_fix = this.di_fix;
            Save_data.di_sptn = this.di_sptn;
            Save_data.di_extsv = this.di_extsv;
            Save_data.prog_mode = this.prog_mode;
            Save_data.ptn_cnt = this.ptn_cnt;
            Save_data.str_ptn = this.str_ptn;
            Save_data.time_unit = this.time_unit;      
            Save_data.fix_sv[0] = this.fix_sv[0];
            Save_data.fix_sv[1] = this.fix_sv[1];
            Save_data.fix_sv[2] = this.fix_sv[2];
            Save_data.pid_no = this.pid_no;
            Save_data.sv_no = this.sv_no;
            Save_data.ev_md[0] = this.ev_md[0];
            Save_data.ev_md[1] = this.ev_md[1];
            Save_data.ev_md[2] = this.ev_md[2];

            Save_data.sv_l = this.sc_l;
            Save_data.sv_h = this.sc_h;
            Save_data.sv_l = this.sv_l;
            Save_data.sv_h = this.sv_h;

            // 4 pattern headers and 32 steps, matching the array sizes on both sides.
            for (int i = 0; i < 4; i++)
            {
                Save_data.end_step[i] = this.end_step[i];
                Save_data.exec_cnt[i] = this.exec_cnt[i];
                Save_data.start_sv[i] = this.start_sv[i];
                Save_data.gua_zone[i] = this.gua_zone[i];
                Save_data.pv_start[i] = this.pv_start[i];
                Save_data.ptn_ev1[i] = this.ptn_ev1[i];
                Save_data.ptn_ev2[i] = this.ptn_ev2[i];
                Save_data.ptn_ev3[i] = this.ptn_ev3[i];                
            }
            for (int i = 0; i < 32; i++)
            {
                Save_data.step_sv[i] = this.step_sv[i];
                Save_data.step_tm[i] = this.step_tm[i];
                Save_data.step_pid[i] = this.step_pid[i];
            }
        }
        /// <summary>
        /// Inverse of make_save_data: it loads a snapshot into the fields, then calls ViewInit so
        /// the controls show the loaded values. The snapshot's arrays must have at least 3, 4 and
        /// 32 elements or indexing throws.
        /// </summary>
        public void read_save_data(SRS10A_Pattern_Data data)
        {
            this.prun_flg = data.prun_flg;
            this.di_fix = data.di_fix;
            this.di_sptn = data.di_sptn;
            this.di_extsv = data.di_extsv;
            this.prog_mode = data.prog_mode;
            this.ptn_cnt = data.ptn_cnt;
            this.str_ptn = data.str_ptn;
            this.time_unit = data.time_unit;
            this.fix_sv[0] = data.fix_sv[0];
            this.fix_sv[1] = data.fix_sv[1];
            this.fix_sv[2] = data.fix_sv[2];
            this.pid_no = data.pid_no;
            this.sv_no = data.sv_no;
            this.ev_md[0] = data.ev_md[0];
            this.ev_md[1] = data.ev_md[1];
            this.ev_md[2] = data.ev_md[2];

            // The snapshot's sv_l/sv_h fill both the scale range (sc_l/sc_h) and the pattern SV
            // limits.
            this.sc_l = data.sv_l;
            this.sc_h = data.sv_h;
            this.sv_l = data.sv_l;
            this.sv_h = data.sv_h;

            for (int i = 0; i < 4; i++)
            {
                this.end_step[i] = data.end_step[i];
                this.exec_cnt[i] = data.exec_cnt[i];
                this.start_sv[i] = data.start_sv[i];
                this.gua_zone[i] = data.gua_zone[i];
                this.pv_start[i] = data.pv_start[i];
                this.ptn_ev1[i] = data.ptn_ev1[i];
                this.ptn_ev2[i] = data.ptn_ev2[i];
                this.ptn_ev3[i] = data.ptn_ev3[i];
            }
            for (int i = 0; i < 32; i++)
            {
                this.step_sv[i] = data.step_sv[i];
                this.step_tm[i] = data.step_tm[i];
                this.step_pid[i] = data.step_pid[i];
            }
            // Must come last, after every field is set, because ViewInit rebuilds the
            // start-pattern list from ptn_cnt and selects values from the fields.
            ViewInit();
        }
        //--------------------------------
        //	パターン設定初期値
        //--------------------------------
        public short[] end_step = new short[4];          //終了ステップ
        /// <summary>
        /// Number of times each pattern repeats; it is 1 by default.
        /// </summary>
        public short[] exec_cnt = new short[4];          //実行パターン回数
        /// <summary>
        /// Clamped into sv_l..sv_h whenever it is read from the device.
        /// </summary>
        public short[] start_sv = new short[4];          //開始SV値
        public short[] gua_zone = new short[4];          //～℃以上になった時からの 
        public short[] pv_start = new short[4];          //PV挙動指令
        public short[] ptn_ev1 = new short[4];           //パターンイベント1     
        public short[] ptn_ev2 = new short[4];           //パターンイベント2     
        public short[] ptn_ev3 = new short[4];           //パターンイベント3 
        //--------------------------------
        //	ステップ初期値
        //--------------------------------
        public short[] step_sv = new short[32];          //SV値
        public short[] step_tm = new short[32];          //時間
        public short[] step_pid = new short[32];         //PID番号
        /// <summary>
        /// 4x4 table of register values indexed by pattern count and pattern.
        /// </summary>
        private short[,] s_top = new short[,]{{ 2208,0,0,0},
                                              { 2208, 2464, 0, 0 } ,
                                              { 0, 0, 0, 0 },
                                              { 2208, 2336, 2464, 2592}};
        //--------------------------------
        //	拡張表示の初期値セット
        //--------------------------------
        public short[] ev_md = new short[3];

        /// <summary>
        /// Snapshot filled by make_save_data; it is public so the caller can store it.
        /// </summary>
        public SRS10A_Pattern_Data Save_data = new SRS10A_Pattern_Data();

        //========================================
        //  読み出し/書き込み処理
        //========================================
        public override void Reading()
        {
            // Ten-word scratch buffer. The largest read below takes 7 words (data[0]..data[6]).
            short[] data = new short[10];
            uint md;
            short i, j;
            uint dp;

            // Each Read_data returns 0 on success. Throughout Reading, a nonzero result from a
            // call with the last argument true aborts the whole read.
            md = Read_data(288, ref data[0], 0, true);
            if (md != 0) { return; }
            // Bit 0 of register 288 marks a running program, which later locks pattern count,
            // start pattern and time unit.
            if ((data[0] & 1) == 1) { prun_flg = true; }

            //SVスケール範囲
            md = Read_data(276, ref data[0], 1, false);
            // If the scale range at 276 can't be read, register 1800 is tried instead. Only a
            // failure there too aborts.
            if (md != 0)
            {
                md = Read_data(1800, ref data[0], 1, true);
                if (md != 0) { return; }
            }        
            sc_l = data[0];
            sc_h = data[1];

            //パターンSV範囲
            md = Read_data(778, ref data[0], 1, true); //SV制限値
            // These limits are used to clamp every start SV and step SV read below, and they are
            // shown on the SV entry hints.
            if (md != 0) { return; }
            sv_l = data[0];
            sv_h = data[1];

            //拡張表示
            data[0] = 0;
            // These reads are optional. data[0] is zeroed before each one, so a failed read leaves
            // ev_md at 0 instead of the previous register's value.
            Read_data(1280, ref data[0], 0, false);//補助出力
            ev_md[0] = data[0];
            data[0] = 0;
            Read_data(1288, ref data[0], 0, false);//補助出力
            ev_md[1] = data[0];
            data[0] = 0;
            Read_data(1296, ref data[0], 0, false);//補助出力
            ev_md[2] = data[0];
            // Clears the four DI-assignment slots so that a failed optional read below counts as
            // no assignment.
            data[0] = data[1] = data[2] = data[3] = (short)(dp = 0);

            // Three words land in data[0..2] and a fourth comes from 1411 into data[3], giving
            // four DI assignments to scan.
            md = Read_data(1408, ref data[0], 2, false);
            md = Read_data(1411, ref data[3], 0, false);
            // Any DI slot with a matching code sets the flag. Flags are only set here and never
            // cleared, so they stay true for the life of the form once seen.
            for (i = 0; i < 4; i++)
            {
                if(data[i]==5){di_extsv = true;}//外部SV選択
                if (data[i] == 8) { di_fix = true; }//運転モード
                if (data[i] == 11) { di_sptn = true; }//開始パターン
                if (data[i] == 12) { di_sptn = true; }//開始パターン
            }

            
            // prog_mode, str_ptn, fix_sv and sv_no are read straight into the fields by reference.
            md = Read_data(2048, ref prog_mode, 0, true);
            if (md != 0) { return; }
            md = Read_data(2072, ref data[0], 1, true);
            if (md != 0) { return; }
            // Register 2072 holds the pattern count and 2073 holds the time unit; the read returns
            // both together.
            ptn_cnt = data[0];
            time_unit = data[1];
            md = Read_data(2050, ref str_ptn, 0, true);
            if (md != 0) { return; }
             
            md = Read_data(768, ref fix_sv[0], 2, true);
            if (md != 0) { return; }
            //PID番号
            md = Read_data(262, ref sv_no, 0, true);
            if (md != 0) { return; }
            // The PID number shown in the dialog follows the SV number read here.
            pid_no = sv_no;
            //拡張ステータス読出し
            md = Read_data(260, ref data[0], 0, true);
            if (md != 0) { return; }
            if ((data[0] & 1) != 0) { exe_flg = true; }
            if (!exe_flg) {
                // For each pattern, writing the 1-based number to 2304 selects it; the reads from
                // 2307 onward then return that pattern's header.
                for (i = 0; i < ptn_cnt; i++)
                {
                    md = Write_data(2304, (short)(i + 1), true);
                    if (md != 0) { return; }
                    md = Read_data(2307, ref data[0], 6, true);
                    if (md != 0) { return; }
                    // From the seven words read, data[1] and data[5] are not used.
                    end_step[i] = data[0];//終了ステップ
                    exec_cnt[i] = data[2];
                    start_sv[i] = data[3];
                    if (start_sv[i] < sv_l) { start_sv[i] = sv_l; }
                    if (start_sv[i] > sv_h) { start_sv[i] = sv_h; }
                    gua_zone[i] = data[4];
                    pv_start[i] = data[6];
                    // Pattern events are optional. On failure they default to 0 instead of
                    // aborting, because the last argument is false.
                    md = Read_data(2322, ref data[0], 1, false);
                    if (md != 0) { ptn_ev1[i] = 0; ptn_ev2[i] = 0;}
                    else
                    {
                        ptn_ev1[i] = data[0];
                        ptn_ev2[i] = data[1];
                    }
                    md = Read_data(2324, ref data[0], 0, false);
                    if (md != 0) { ptn_ev3[i] = 0; }
                    else
                    {
                        ptn_ev3[i] = data[0];
                    }
                    
                    // Offset into the shared 32-slot step arrays. With 4 patterns, pattern 2 (i=1)
                    // starts at 8, so its step 3 is step_sv[10].
                    j = (short)get_step_index(i);//開始ステップ
                    // Writing the 1-based step number to 2305 selects the step, then 2384..2386
                    // return its SV, time and PID. If end_step is larger than the pattern's slot
                    // share, the steps spill into the next pattern's slots; past 32 they throw.
                    for (dp = 0; dp < end_step[i]; dp++)
                    {
                        md = Write_data(2305, (short)(dp + 1), true);
                        if (md != 0) { return; }
                        md = Read_data(2384, ref data[0], 2, true);
                        if (md != 0) { return; }
                        step_sv[j + dp] = data[0];
                        if (step_sv[j + dp] < sv_l) { step_sv[j + dp] = sv_l; }
                        if (step_sv[j + dp] > sv_h) { step_sv[j + dp] = sv_h; }
                        step_tm[j + dp] = data[1];
                        step_pid[j + dp] = data[2];
                    }
                }
            }
        }

        /// <summary>
        /// Maps a 0-based pattern index to its first slot in the step arrays, using a table row
        /// chosen by ptn_cnt. For ptn_cnt 1 the start is 0. For 2 it is 0 or 16. For 4 it is 0, 8,
        /// 16 or 24. ptn_cnt must be 1 to 4 and ptn_inx 0 to 3, or the lookup throws
        /// IndexOutOfRangeException.
        /// </summary>
        public int get_step_index(int ptn_inx)
        {
            int step_index = 0;
            short[,] index = new short[4,4] { { 0, 0, 0, 0 }, { 0, 16, 0, 0 }, { 0, 16, 0, 0 }, { 0, 8, 16, 24 } };
            step_index = index[ptn_cnt - 1, ptn_inx];
            return (step_index);
        }

        /// <summary>
        /// Sends the fields to the device in a fixed order. The first nonzero Write_data result
        /// stops everything after it, so earlier registers may already be changed when it stops.
        /// </summary>
        public override void Writing()
        {
            // A running status (exe_flg) blocks all writes, matching the disabled controls in
            // ViewInit.
            if (exe_flg){return;}
            if (!prun_flg)
            {
                // The pattern count goes first because the per-pattern loop below and
                // get_step_index both depend on it.
                if (Write_data(2072, ptn_cnt, true) != 0) { return; }
            }
            //開始パターン
            if (!prun_flg && !di_sptn)
            {
                if (Write_data(2050, str_ptn, true) != 0) { return; }
            }
            if (!prun_flg)
            {
                if (Write_data(2073, time_unit, true) != 0) { return; }
            }
  
            if (!di_fix)
            {
                if (Write_data(2048, prog_mode, true) != 0) { return; }
            }
            if (Write_data(768, fix_sv[0], true) != 0) { return; }
            if (Write_data(769, fix_sv[1], true) != 0) { return; }
            if (Write_data(770, fix_sv[2], true) != 0) { return; }
            if (!di_extsv) 
            { 
                // SV number register 384, sent only when no DI picks the external SV.
                if (Write_data(384, sv_no, true) != 0) { return; }
            }
            for (int i = 0; i < ptn_cnt; i++)
            {
                // Same select-then-access order as Reading: pattern number to 2304 first, then the
                // header registers of that pattern.
                if (Write_data(2304, (short)(i + 1), true) != 0) { return; }
                if (Write_data(2307, end_step[i], true) != 0) { return; }
                if (Write_data(2309, exec_cnt[i], true) != 0) { return; }
                if (Write_data(2310, start_sv[i], true) != 0) { return; }
                if (Write_data(2311, gua_zone[i], true) != 0) { return; }
                if (Write_data(2313, pv_start[i], true) != 0) { return; }
                //パターンイベント
                if ((op & 2097152u) != 0)
                {
                    if (Write_data(2322, ptn_ev1[i], true) != 0) { return; }
                    if (Write_data(2323, ptn_ev2[i], true) != 0) { return; }
                }
                //パターンイベント3設定
                if ((op & 33554432u) != 0)
                {
                    if (Write_data(2324, ptn_ev3[i], true) != 0) { return; }
                }

                int j = get_step_index(i);//開始ステップ

                // Step k+1 is selected through 2305 before its SV, time and PID are written. The
                // slots read are j+k, the same layout Reading filled.
                for (int k = 0; k < end_step[i]; k++)
                {
                    if (Write_data(2305, (short)(k + 1), true) != 0) { return; }
                    if (Write_data(2384, step_sv[j + k], true) != 0) { return; }
                    if (Write_data(2385, step_tm[j + k], true) != 0) { return; }
                    if (Write_data(2386, step_pid[j + k], true) != 0) { return; }
                }
            }
        }

        /// <summary>
        /// op must be set before ComExec, because Writing reads it. ViewInit runs after ComExec(0),
        /// so the controls show whatever the fields hold once it returns.
        /// </summary>
        private void SRS10A_PROG_Load(object sender, EventArgs e)
        {
            op = parent_form.m_machine_type[parent_form.m_sel_index].m_op_flg;
            ComExec(0);
            ViewInit();
        }

        //------------------------
        //  画面情報初期化
        //------------------------
        void ViewInit()
        {
            // Each combo's list is rebuilt before SelectedValue is set. Setting a value the list
            // lacks leaves no selection, and the casts in btn_ok then throw.
            parent_form.make_progmode_cmb(ref cmb_prog);
            cmb_prog.SelectedValue = prog_mode;
            if (di_fix) { cmb_prog.Enabled = false; }
            else { cmb_prog.Enabled = true; }
            parent_form.make_pcnt_cmb(ref cmb_ptncnt);
            cmb_ptncnt.SelectedValue = ptn_cnt;
            if (prun_flg) { cmb_ptncnt.Enabled = false; }
            else { cmb_ptncnt.Enabled = true; }
            // The start-pattern list depends on ptn_cnt, so it must follow the pattern-count
            // setup.
            parent_form.make_strptn_cmb(ref cmb_strptn, ptn_cnt);
            cmb_strptn.SelectedValue = str_ptn;
            if (!prun_flg && !di_sptn) { cmb_strptn.Enabled = true; }
            else { cmb_strptn.Enabled = false; }
            parent_form.make_tunit_cmb(ref cmb_timeunit);
            cmb_timeunit.SelectedValue = time_unit;
            if (prun_flg) { cmb_timeunit.Enabled = false; }
            else { cmb_timeunit.Enabled = true; }
            // The fixed SVs are converted to display text by the parent form. Format argument 99
            // is used the same way in btn_ok and the Leave handlers.
            txt_sv1.Text = parent_form.text_change(fix_sv[0], 99);
            txt_sv2.Text = parent_form.text_change(fix_sv[1], 99);
            txt_sv3.Text = parent_form.text_change(fix_sv[2], 99);

            make_SRS10Asvno_cmb(ref cmb_svno);
            cmb_svno.SelectedValue = sv_no;
            if (di_extsv) { cmb_svno.Enabled = false; }

            // Pattern buttons follow ptn_cnt: with 2 patterns, p2 is enabled and p3 and p4 are
            // disabled. btn_p1 is left enabled unless exe_flg is set.
            if (ptn_cnt != 4) { btn_p4.Enabled = false; }
            else { btn_p4.Enabled = true; }
            if (ptn_cnt > 2) { btn_p3.Enabled = true; }
            else { btn_p3.Enabled = false; }
            if (ptn_cnt > 1) { btn_p2.Enabled = true; }
            else { btn_p2.Enabled = false; }
            // Runs last so it overrides every enable decision above while a program is executing.
            if (exe_flg)
            {
                cmb_prog.Enabled = false;
                cmb_ptncnt.Enabled = false;
                cmb_strptn.Enabled = false;
                groupBox1.Enabled = false;
                groupBox2.Enabled = false;
                btn_p1.Enabled = false;
                btn_p2.Enabled = false;
                btn_p3.Enabled = false;
                btn_p4.Enabled = false;
                btn_setdisp.Enabled = false;
            }
        }

        //------------------------
        //  OKクリック
        //------------------------
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Copies every control back into the fields before ComExec(1). Each cast from
            // SelectedValue throws if its combo has no selection. The button's DialogResult.OK
            // closes the dialog after this handler.
            prog_mode = (short)cmb_prog.SelectedValue;
            ptn_cnt = (short)cmb_ptncnt.SelectedValue;
            str_ptn = (short)cmb_strptn.SelectedValue;
            time_unit = (short)cmb_timeunit.SelectedValue;
            fix_sv[0] = (short)parent_form.vol_change(txt_sv1.Text, 99);
            fix_sv[1] = (short)parent_form.vol_change(txt_sv2.Text, 99);
            fix_sv[2] = (short)parent_form.vol_change(txt_sv3.Text, 99);

            pid_no = (short)cmb_svno.SelectedValue;
            sv_no = (short)cmb_svno.SelectedValue;
            ComExec(1);
        }

        //------------------------
        //  コンボボックス 
        //------------------------
        private void cmb_prog_SelectionChangeCommitted(object sender, EventArgs e)
        {
            prog_mode = (short)cmb_prog.SelectedValue;
        }

        /// <summary>
        /// Leaving the combo also stores the count, so ptn_cnt stays current even without a
        /// committed change.
        /// </summary>
        private void cmb_ptncnt_Leave(object sender, EventArgs e)
        {
            ptn_cnt = (short)cmb_ptncnt.SelectedValue;
        }
        /// <summary>
        /// Changing the pattern count resets the layout. The start pattern goes back to 1 and each
        /// pattern gets an equal share of the 32 steps: 32/ptn_cnt gives 32, 16, 10 or 8 for counts
        /// 1 to 4. Repeat count, PV start and the value reset alongside it also return to defaults.
        /// </summary>
        private void cmb_ptncnt_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Rebuilt from the new selection, not from ptn_cnt, because ptn_cnt is only updated
            // two lines later.
            parent_form.make_strptn_cmb(ref cmb_strptn, (short)cmb_ptncnt.SelectedValue);
            cmb_strptn.SelectedValue = (short)1;
            ptn_cnt = (short)cmb_ptncnt.SelectedValue;
            str_ptn = 1;
            for (int i = 0; i < 4; i++)
            {
                // Integer division; the 3-pattern case gives 10 steps each, using 30 of the 32
                // slots.
                end_step[i] = (short)(32 / ptn_cnt);
                exec_cnt[i] = 1;
                pv_start[i] = 0;
                gua_zone[i] = 0;
            }

            // With 1 pattern only p1 stays usable, and with 2 patterns p2 is added.
            if ((short)cmb_ptncnt.SelectedValue == 1) {
                btn_p2.Enabled = false;
                btn_p3.Enabled = false;
                btn_p4.Enabled = false;
            }
            else if ((short)cmb_ptncnt.SelectedValue == 2)
            {
                btn_p2.Enabled = true;
                btn_p3.Enabled = false;
                btn_p4.Enabled = false;
            }
            else
            {
                btn_p2.Enabled = true;
                btn_p3.Enabled = true;
                btn_p4.Enabled = true;
            }
        }
        //------------------------
        //	パターン設定ボタン
        //------------------------
        public void pattern_set()
        {
            using (SRS10A_Pattern Disp = new SRS10A_Pattern(parent_form, this))
            {
                try
                {
                    Disp.ShowDialog();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 0-based pattern chosen by the p1..p4 buttons; it is read while the pattern dialog is
        /// open.
        /// </summary>
        public int ptn_index = 0;//パターン番号

        private void btn_p1_Click(object sender, EventArgs e)
        {
            ptn_index = 0;
            pattern_set();
        }
        private void btn_p2_Click(object sender, EventArgs e)
        {
            ptn_index = 1;
            pattern_set();
        }
        private void btn_p3_Click(object sender, EventArgs e)
        {
            ptn_index = 2;
            pattern_set();
        }
        private void btn_p4_Click(object sender, EventArgs e)
        {
            ptn_index = 3;
            pattern_set();
        }
        /// <summary>
        /// Validates a time typed as H:M, H:MM, HH:M or HH:MM ('.' is accepted as separator) and
        /// rewrites str in place to HH:MM with ':'. Examples: "1:5" becomes "01:05", "1:30" becomes
        /// "01:30", "12.5" becomes "12:05". On false, str is left unchanged. A null str throws. flg
        /// is not read.
        /// </summary>
        public bool TimeChk(ref string str,int flg=1)
        {
            if (str.Length == 3)
            {
                if ((str[1] == ':') || (str[1] == '.'))
                {
                    if (str[0] < '0' || str[0] > '9') { return (false); }
                    if (str[2] < '0' || str[2] > '9') { return (false); }
                    // Pads the hours first ("1:5" becomes "01:5"); then inserting at index 3 pads
                    // the minutes to give "01:05".
                    str = "0" + str;
                    str = str.Insert(3, "0");
                }
                else { return (false); }
            }
            else if (str.Length == 4)
            {
                if ((str[1] == ':') || (str[1] == '.'))
                {//頭01:00
                    if (str[0] < '0' || str[0] > '9') { return (false); }
                    // A two-digit minute value has its tens digit limited to 0..5, so "1:75" is
                    // rejected. The one-digit minute forms only need 0..9.
                    if (str[2] < '0' || str[2] > '5') { return (false); }
                    if (str[3] < '0' || str[3] > '9') { return (false); }
                    str = "0" + str;
                }
                else if ((str[2] == ':') || (str[2] == '.'))
                {//分01:00
                    if (str[0] < '0' || str[0] > '9') { return (false); }
                    if (str[1] < '0' || str[1] > '9') { return (false); }
                    if (str[3] < '0' || str[3] > '9') { return (false); }
                    // "12:5" gets a 0 inserted after the colon, giving "12:05".
                    str = str.Insert(3, "0");
                }
                else { return (false); }
            }
            else if (str.Length == 5)
            {
                if ((str[2] == ':') || (str[2] == '.'))
                {
                    if (str[0] < '0' || str[0] > '9') { return (false); }
                    if (str[1] < '0' || str[1] > '9') { return (false); }
                    if (str[3] < '0' || str[3] > '5') { return (false); }
                    if (str[4] < '0' || str[4] > '9') { return (false); }
                }
                else { return (false); }
            }
            else
            {
                return (false);
            }
            // Only runs for accepted input, so every true result uses ':' as separator.
            str = str.Replace('.', ':');
            return (true);
        }
        //------------------------
        //  SV値  
        //------------------------
        private void txt_sv_Leave(object sender, EventArgs e)
        {
            // Round-trips the entry: the text is converted to a value, the value is passed to
            // vol_check with the sv_l..sv_h limits, and the result is written back as text. Then
            // the range hint is cleared. It is wired to txt_sv1's Leave event.
            int sv_val;

            sv_val = parent_form.vol_change(txt_sv1.Text, 99);
            parent_form.vol_check(ref sv_val, sv_l, sv_h);
            txt_sv1.Text = parent_form.text_change((short)sv_val, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_sv1_Enter(object sender, EventArgs e)
        {
            // Shows the allowed SV range from Reading's limits while the field has focus; the
            // Leave handler clears it.
            parent_form.Para_Rang_Label("SV (" + sv_l.ToString() +
                " - " + sv_h.ToString() + " Unit)");
        }
        /// <summary>
        /// Same round-trip as txt_sv_Leave, applied to txt_sv2.
        /// </summary>
        private void txt_sv2_Leave(object sender, EventArgs e)
        {
            int sv_val;

            sv_val = parent_form.vol_change(txt_sv2.Text, 99);
            parent_form.vol_check(ref sv_val, sv_l, sv_h);
            txt_sv2.Text = parent_form.text_change((short)sv_val, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_sv2_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV (" + sv_l.ToString() +
                " - " + sv_h.ToString() + " Unit)");
        }
        /// <summary>
        /// Same round-trip as txt_sv_Leave, applied to txt_sv3.
        /// </summary>
        private void txt_sv3_Leave(object sender, EventArgs e)
        {
            int sv_val;

            sv_val = parent_form.vol_change(txt_sv3.Text, 99);
            parent_form.vol_check(ref sv_val, sv_l, sv_h);
            txt_sv3.Text = parent_form.text_change((short)sv_val, 99);
            parent_form.Para_Rang_Label("");
        }
        private void txt_sv3_Enter(object sender, EventArgs e)
        {
            parent_form.Para_Rang_Label("SV (" + sv_l.ToString() +
                " - " + sv_h.ToString() + " Unit)");
        }    
        //
        //  詳細設定
        //
        private void btn_setdisp_Click(object sender, EventArgs e)
        {
            // Opens the pattern-parameter dialog with this form. ViewInit runs afterwards so that
            // changes to the fields made while it was open appear in the controls. An exception
            // skips the refresh and is discarded.
            using (SRS10A_PatternParameters Disp = new SRS10A_PatternParameters(parent_form, this))
            {
                try
                {
                    Disp.ShowDialog();
                    ViewInit();//パターンの表示反映
                }
                catch
                {
                }
            }
        }

        private void cmb_strptn_SelectionChangeCommitted(object sender, EventArgs e)
        {
            str_ptn = (short)cmb_strptn.SelectedValue;
        }

        private void cmb_timeunit_SelectionChangeCommitted(object sender, EventArgs e)
        {
            time_unit = (short)cmb_timeunit.SelectedValue;
        }
        //------------------------
        //  PIDプログラム設定
        //------------------------

        public void make_SRS10Asvno_cmb(ref ComboBox cmb)
        {
            struct_cmbbox[] d ={new struct_cmbbox(1, "1"),
                                new struct_cmbbox(2, "2"),
                                new struct_cmbbox(3, "3")};
            parent_form.make_cmb(ref cmb, d);
        }

        private void cmb_svno_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Keeps pid_no and sv_no identical, as Reading and btn_ok also do.
            pid_no = sv_no = (short)cmb_svno.SelectedValue;
        }

    }    
}
