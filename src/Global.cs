/*
 * Declares the data shapes the program passes around. One is a serializable holder for a program
 * pattern set. Others are structs for communication bits, digital/analog selections, monitor
 * groups and per-controller monitor state. The last two are small value types for combo box items
 * and numeric ranges. The pattern class allocates every array at a fixed size when it is
 * constructed. In the structs, every array and string field starts null and must be assigned by
 * whoever fills them.
 */
using System;

namespace priroza
{
    /* パターンデータ */
    [Serializable]
    public class FP23_Pattern_Data
    {
        /// <summary>
        /// These limit values are plain fields and are not tied to the array lengths below, which
        /// are fixed at construction, so any loop bounded by them must still stay within those
        /// lengths.
        /// </summary>
        public short PTN_INI_MAX;
        public short STEP_INI_MAX;
        public short STEP_MAX;
        public bool di_fix;
        public bool di_sptn;
        public short version_info;
        public short prog_mode;
        public short ch1_ptn;
        public short ptn_cnt;
        public short str_ptn;
        public short time_unit;
        public short stop_mode;
        public short so_mode;
        public short prog_wait;
        public short adv_mode;
        public short adv_time;
        public short fix_sv;
        public short pid_no;
        public short fix_move;
        public short sc_l;
        public short sc_h;
        public short sv_l;
        public short sv_h;
        public bool[] prun_flg = new bool[2];
        /// <summary>
        /// Each array from here through rep_scnt has 20 slots, the same as the pattern count given
        /// in the step_sv comment.
        /// </summary>
        public short[] str_step= new short[20];  
        public short[] end_step= new short[20];     
        public short[] exec_cnt= new short[20];    
        public short[] start_sv= new short[20];    
        public short[] gua_zone= new short[20];    
        public short[] gua_time= new short[20];    
        public short[] pv_start= new short[20];    
        public short[] rep_sstp= new short[20];    
        public short[] rep_estp= new short[20];    
        public short[] rep_scnt= new short[20];     
                                     
        /// <summary>
        /// Eight numbered groups follow, each with an on pair and an off pair: a 20-slot *_st array
        /// and a 150-slot *_tm array, so the *_tm arrays do not follow the 20×20 layout of the step
        /// arrays.
        /// </summary>
        public short[] ts1on_st= new short[20];    
        public short[] ts1on_tm= new short[150];    
        public short[] ts1of_st= new short[20];    
        public short[] ts1of_tm= new short[150];     
        public short[] ts2on_st= new short[20];    
        public short[] ts2on_tm= new short[150];    
        public short[] ts2of_st= new short[20];    
        public short[] ts2of_tm= new short[150];     
        public short[] ts3on_st= new short[20];    
        public short[] ts3on_tm= new short[150];    
        public short[] ts3of_st= new short[20];    
        public short[] ts3of_tm= new short[150];     
        public short[] ts4on_st= new short[20];    
        public short[] ts4on_tm= new short[150];    
        public short[] ts4of_st= new short[20];    
        public short[] ts4of_tm= new short[150];     
        public short[] ts5on_st= new short[20];    
        public short[] ts5on_tm= new short[150];    
        public short[] ts5of_st= new short[20];    
        public short[] ts5of_tm= new short[150];     
        public short[] ts6on_st= new short[20];    
        public short[] ts6on_tm= new short[150];    
        public short[] ts6of_st= new short[20];    
        public short[] ts6of_tm= new short[150];     
        public short[] ts7on_st= new short[20];    
        public short[] ts7on_tm= new short[150];    
        public short[] ts7of_st= new short[20];    
        public short[] ts7of_tm= new short[150];     
        public short[] ts8on_st= new short[20];    
        public short[] ts8on_tm= new short[150];    
        public short[] ts8of_st= new short[20];    
        public short[] ts8of_tm= new short[150];     
                                     
        /// <summary>
        /// Three ptn_ev arrays and thirteen ptn_do arrays, 20 slots each; those counts match the
        /// lengths of ev_mode (3) and do_mode (13) at the end of the class.
        /// </summary>
        public short[] ptn_ev1 = new short[20];
        public short[] ptn_ev2 = new short[20];    
        public short[] ptn_ev3 = new short[20];      
        public short[] ptn_do1 = new short[20];    
        public short[] ptn_do2 = new short[20];    
        public short[] ptn_do3 = new short[20]; 
        public short[] ptn_do4 = new short[20];    
        public short[] ptn_do5 = new short[20];     
        public short[] ptn_do6 = new short[20];    
        public short[] ptn_do7 = new short[20];	        
        public short[] ptn_do8 = new short[20];    
        public short[] ptn_do9 = new short[20];     
        public short[] ptn_do10 = new short[20];    
        public short[] ptn_do11 = new short[20];   
        public short[] ptn_do12 = new short[20];    
        public short[] ptn_do13 = new short[20];    
       
        public short[] step_sv = new short[400];         // パターン20個 X ステップMAX20 = 400
        /// <summary>
        /// step_tm and step_pid are sized like step_sv, so an index valid for one is valid for all
        /// three.
        /// </summary>
        public short[] step_tm = new short[400];  
        public short[] step_pid = new short[400];  

        /// <summary>
        /// One slot per ptn_ev array and one per ptn_do array, going by count.
        /// </summary>
        public short[] ev_mode = new short[3];
        public short[] do_mode = new short[13];	    
    }

    /* 変換パターンデータ */
    public struct com_bit
    {
        /// <summary>
        /// In a default instance, such as a fresh array element, these strings are null rather than
        /// empty, so readers must allow for null.
        /// </summary>
        public string title_name;
        public string off_str;
        public string on_str;
        public short com_adr;
        public short write_adr;
        public short data_bit;
        public bool com_cntl;
        public short r_data;
    }

    /* デジアナ選択 */
    public struct dido_info
    {
        public int dido_kind;
        public string titile_name;
        /// <summary>
        /// Null until assigned; a dido_info made with new or as an array element has no label array
        /// to iterate.
        /// </summary>
        public lbl_info[] lbl;
    }

    public struct lbl_info
    {
        public string lbl_name;
        public short com_top_adr;
    }

    public struct m_groups
    {
        public string m_title_name;
        /// <summary>
        /// Null until assigned, like every array field in these structs.
        /// </summary>
        public short[] m_controller;
    }
    /* モニターデータ */
    public struct m_infomation
    {
        public short m_no;	                 // コントローラNo        
        public short m_sub;	                 // サブコントローラNo  
        public string m_type_name;           // 形名表示         
        public string m_disp_name;           // コントローラ名称表示                                           
        public uint m_op_flg;                // オプションフラグ（９～０）                         
        public short m_prog_flg;             // プログラム制御種類       
        public short m_disp_unit;	         // 表示単位  １：℃　２：Ｆ
        public short m_disp_dp;		         // 小数点位置（１～３）               
        public short m_disp_scl;	         // スレッシュホールド
        public short m_disp_sch;	         // スレッシュホールド
        public bool m_moni_flg;              // モニター画面                              
        public int m_graph_top;              // グラフ上限       
        public int m_graph_bottom;           // グラフ下限
        public int m_graph_rate;             // スパン

        /* グラフ用変数 */
        public short m_graph_cnt;		             // 記録ドット数     
        /// <summary>
        /// The m_graph_* arrays are separate references that start null; copying an m_infomation
        /// value copies only the references, so both copies then write into the same graph buffers.
        /// </summary>
        public string[] m_graph_time;
        public short[] m_graph_pv;
        public short[] m_graph_sv;
        public short[] m_graph_out1;
        public short[] m_graph_out2;
        public short[] m_graph_ptn;		    // パターン情報
        public short[] m_graph_step;		    // ステップ情報

        /// <summary>
        /// Same rule as the graph arrays: null until allocated, and shared between copies of the
        /// struct.
        /// </summary>
        public m_status[] m_status_com;                     // ステータスコマンド格納用 
        public m_monitor_data[] m_monitor_com;		        // モニターコマンド格納用 
       
        public short err_flg;		                        // 通信エラーフラグ
        public string m_alt_ms1;		//アラーム無信号警報
        public string m_alt_ms2;	
        public string m_alt_ms3;	
        public string m_alt_ms4;
        public int m_alt_cnt;
        public int m_alt_chk;
    }

    /* モニターコントローラ */
    public struct m_monitor_data
    {
        public string com_adress;                   // 通信アドレス
        public short graph_flg;                     // グラフON/OFF
        public short data;                          // 現在値  
        public short dp;                            // 小数点位置
        public short tim_md;                        // タイムアップ表示
    }

    /* ステイタスコマンド */
    public struct m_status
    {
        public string com_adress;                  // 通信アドレス
        public short mask;                         // ステータスビットマスクデータ
        public short data;                         // ステータス読み込みデータ
        public short alert_flg;                    // アラームメモリーフラグ
        public string alert_date;
        public string alert_time;
        public short alert;			                // アラームメモリー番号（ステータスのビット位置）
                                                    // 100～D1は0100～D100ステータス選択方法の場合は3で固定
    }

    /* レンジ設定 */
    public struct range_set_tbl
    {
        public struct_cmbbox[] cmb;
        /// <summary>
        /// Two-dimensional table that starts null; its dimensions are set by whatever code
        /// allocates it.
        /// </summary>
        public range_tbl[,] mnmx;
    }

    /* コンボボックス項目（値と表示文字） */
    public struct struct_cmbbox
    {
        private short m_value;
        private string m_name;

        /// <summary>
        /// The int argument is narrowed with an unchecked cast, so values outside the short range
        /// wrap: 40000 becomes -25536.
        /// </summary>
        public struct_cmbbox(int value, string name)
        {
            m_value = (short)value;
            m_name = name;
        }

        /// <summary>
        /// Read-only after construction; a default instance reports Value 0 and Name null.
        /// </summary>
        public short Value { get { return m_value; } }
        public string Name { get { return m_name; } }
    }

    /* レンジ最小・最大・小数点 */
    public struct range_tbl
    {
        public short min;
        public short max;
        public short dp;

        /// <summary>
        /// Values are stored as given; nothing checks that mn is not above mx or that d lies in any
        /// range.
        /// </summary>
        public range_tbl(short mn, short mx, short d)
        {
            min = mn;
            max = mx;
            dp = d;
        }
    }
}
