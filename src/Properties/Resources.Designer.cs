namespace priroza.Properties {
    /// <summary>
    ///   文字列を検索するなどのために、型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("priroza.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   このリソース クラスを使用して、すべての resouece 参照に対する現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string BTN_COM_MODE {
            get {
                return ResourceManager.GetString("BTN_COM_MODE", resourceCulture);
            }
        }
        
        internal static string BTN_DEFAULT_SET {
            get {
                return ResourceManager.GetString("BTN_DEFAULT_SET", resourceCulture);
            }
        }
        
        internal static string BTN_DISPLAY_DETAILS {
            get {
                return ResourceManager.GetString("BTN_DISPLAY_DETAILS", resourceCulture);
            }
        }
        
        internal static string BTN_FONT_SIZE {
            get {
                return ResourceManager.GetString("BTN_FONT_SIZE", resourceCulture);
            }
        }
        
        internal static string BTN_GROUP_SIZE {
            get {
                return ResourceManager.GetString("BTN_GROUP_SIZE", resourceCulture);
            }
        }
        
        internal static string GROUP {
            get {
                return ResourceManager.GetString("GROUP", resourceCulture);
            }
        }
        
        internal static string GROUP_GRAPH {
            get {
                return ResourceManager.GetString("GROUP_GRAPH", resourceCulture);
            }
        }
        
        internal static string HOME_ACCESS {
            get {
                return ResourceManager.GetString("HOME_ACCESS", resourceCulture);
            }
        }
        
        internal static string HOME_ALERTS {
            get {
                return ResourceManager.GetString("HOME_ALERTS", resourceCulture);
            }
        }
        
        internal static string HOME_CANCEL {
            get {
                return ResourceManager.GetString("HOME_CANCEL", resourceCulture);
            }
        }
        
        internal static string HOME_CODE {
            get {
                return ResourceManager.GetString("HOME_CODE", resourceCulture);
            }
        }
        
        internal static string HOME_COMMAND {
            get {
                return ResourceManager.GetString("HOME_COMMAND", resourceCulture);
            }
        }
        
        internal static string HOME_FIND {
            get {
                return ResourceManager.GetString("HOME_FIND", resourceCulture);
            }
        }
        
        internal static string ITEM_23_SQPM {
            get {
                return ResourceManager.GetString("ITEM_23_SQPM", resourceCulture);
            }
        }
        
        internal static string ITEM_ALM {
            get {
                return ResourceManager.GetString("ITEM_ALM", resourceCulture);
            }
        }
        
        internal static string ITEM_ANA {
            get {
                return ResourceManager.GetString("ITEM_ANA", resourceCulture);
            }
        }
        
        internal static string ITEM_ANA1 {
            get {
                return ResourceManager.GetString("ITEM_ANA1", resourceCulture);
            }
        }
        
        internal static string ITEM_ANA2SENS {
            get {
                return ResourceManager.GetString("ITEM_ANA2SENS", resourceCulture);
            }
        }
        
        internal static string ITEM_ANACOM {
            get {
                return ResourceManager.GetString("ITEM_ANACOM", resourceCulture);
            }
        }
        
        internal static string ITEM_ANASENS {
            get {
                return ResourceManager.GetString("ITEM_ANASENS", resourceCulture);
            }
        }
        
        internal static string ITEM_BASE {
            get {
                return ResourceManager.GetString("ITEM_BASE", resourceCulture);
            }
        }
        
        internal static string ITEM_BASE_MODE {
            get {
                return ResourceManager.GetString("ITEM_BASE_MODE", resourceCulture);
            }
        }
        
        internal static string ITEM_COM {
            get {
                return ResourceManager.GetString("ITEM_COM", resourceCulture);
            }
        }
        
        internal static string ITEM_CONT {
            get {
                return ResourceManager.GetString("ITEM_CONT", resourceCulture);
            }
        }
        
        internal static string ITEM_CONT1 {
            get {
                return ResourceManager.GetString("ITEM_CONT1", resourceCulture);
            }
        }
        
        internal static string ITEM_CONT2 {
            get {
                return ResourceManager.GetString("ITEM_CONT2", resourceCulture);
            }
        }
        
        internal static string ITEM_CT {
            get {
                return ResourceManager.GetString("ITEM_CT", resourceCulture);
            }
        }
        
        internal static string ITEM_DI {
            get {
                return ResourceManager.GetString("ITEM_DI", resourceCulture);
            }
        }
        
        internal static string ITEM_DIDO {
            get {
                return ResourceManager.GetString("ITEM_DIDO", resourceCulture);
            }
        }
        
        internal static string ITEM_DO {
            get {
                return ResourceManager.GetString("ITEM_DO", resourceCulture);
            }
        }
        
        internal static string ITEM_EV {
            get {
                return ResourceManager.GetString("ITEM_EV", resourceCulture);
            }
        }
        
        internal static string ITEM_FP30_DOCTREM {
            get {
                return ResourceManager.GetString("ITEM_FP30_DOCTREM", resourceCulture);
            }
        }
        
        internal static string ITEM_FP33_SQPM {
            get {
                return ResourceManager.GetString("ITEM_FP33_SQPM", resourceCulture);
            }
        }
        
        internal static string ITEM_IN {
            get {
                return ResourceManager.GetString("ITEM_IN", resourceCulture);
            }
        }
        
        internal static string ITEM_MR13_REMDI {
            get {
                return ResourceManager.GetString("ITEM_MR13_REMDI", resourceCulture);
            }
        }
        
        internal static string ITEM_MRM57_DIANA {
            get {
                return ResourceManager.GetString("ITEM_MRM57_DIANA", resourceCulture);
            }
        }
        
        internal static string ITEM_NOTEWORTHY {
            get {
                return ResourceManager.GetString("ITEM_NOTEWORTHY", resourceCulture);
            }
        }
        
        internal static string ITEM_PRO {
            get {
                return ResourceManager.GetString("ITEM_PRO", resourceCulture);
            }
        }
        
        internal static string ITEM_PW {
            get {
                return ResourceManager.GetString("ITEM_PW", resourceCulture);
            }
        }
        
        internal static string ITEM_REM {
            get {
                return ResourceManager.GetString("ITEM_REM", resourceCulture);
            }
        }
        
        internal static string ITEM_SENSPW {
            get {
                return ResourceManager.GetString("ITEM_SENSPW", resourceCulture);
            }
        }
        
        internal static string ITEM_SERIES {
            get {
                return ResourceManager.GetString("ITEM_SERIES", resourceCulture);
            }
        }
        
        internal static string ITEM_SR23_REMCT {
            get {
                return ResourceManager.GetString("ITEM_SR23_REMCT", resourceCulture);
            }
        }
        
        internal static string ITEM_SR80_CONT1 {
            get {
                return ResourceManager.GetString("ITEM_SR80_CONT1", resourceCulture);
            }
        }
        
        internal static string ITEM_SR80_CONT2 {
            get {
                return ResourceManager.GetString("ITEM_SR80_CONT2", resourceCulture);
            }
        }
        
        internal static string ITEM_SR80_DI {
            get {
                return ResourceManager.GetString("ITEM_SR80_DI", resourceCulture);
            }
        }
        
        internal static string ITEM_SR80SR90_EV {
            get {
                return ResourceManager.GetString("ITEM_SR80SR90_EV", resourceCulture);
            }
        }
        
        internal static string ITEM_SRS10A_CONT2 {
            get {
                return ResourceManager.GetString("ITEM_SRS10A_CONT2", resourceCulture);
            }
        }
        
        internal static string ITEM_SRS11A_DICT {
            get {
                return ResourceManager.GetString("ITEM_SRS11A_DICT", resourceCulture);
            }
        }
        
        internal static string ITEM_SRS12A_CT {
            get {
                return ResourceManager.GetString("ITEM_SRS12A_CT", resourceCulture);
            }
        }
        
        internal static string LBL_GRAPH_RATE1 {
            get {
                return ResourceManager.GetString("LBL_GRAPH_RATE1", resourceCulture);
            }
        }
        
        internal static string LBL_GRAPH_RATE2 {
            get {
                return ResourceManager.GetString("LBL_GRAPH_RATE2", resourceCulture);
            }
        }
        
        internal static string LBL_GRAPH_RATE3 {
            get {
                return ResourceManager.GetString("LBL_GRAPH_RATE3", resourceCulture);
            }
        }
        
        internal static string MANUAL_NAME {
            get {
                return ResourceManager.GetString("MANUAL_NAME", resourceCulture);
            }
        }
        
        internal static string MSG__RST {
            get {
                return ResourceManager.GetString("MSG__RST", resourceCulture);
            }
        }
        
        internal static string MSG__RUN {
            get {
                return ResourceManager.GetString("MSG__RUN", resourceCulture);
            }
        }
        
        internal static string MSG_ACC_ERR {
            get {
                return ResourceManager.GetString("MSG_ACC_ERR", resourceCulture);
            }
        }
        
        internal static string MSG_ACT_SET {
            get {
                return ResourceManager.GetString("MSG_ACT_SET", resourceCulture);
            }
        }
        
        internal static string MSG_ADRESS {
            get {
                return ResourceManager.GetString("MSG_ADRESS", resourceCulture);
            }
        }
        
        internal static string MSG_ADV_MD {
            get {
                return ResourceManager.GetString("MSG_ADV_MD", resourceCulture);
            }
        }
        
        internal static string MSG_ADV_MODE {
            get {
                return ResourceManager.GetString("MSG_ADV_MODE", resourceCulture);
            }
        }
        
        internal static string MSG_ADV_TIME {
            get {
                return ResourceManager.GetString("MSG_ADV_TIME", resourceCulture);
            }
        }
        
        internal static string MSG_ADV_TM {
            get {
                return ResourceManager.GetString("MSG_ADV_TM", resourceCulture);
            }
        }
        
        internal static string MSG_AL1_SET {
            get {
                return ResourceManager.GetString("MSG_AL1_SET", resourceCulture);
            }
        }
        
        internal static string MSG_AL2_SET {
            get {
                return ResourceManager.GetString("MSG_AL2_SET", resourceCulture);
            }
        }
        
        internal static string MSG_AL3_SET {
            get {
                return ResourceManager.GetString("MSG_AL3_SET", resourceCulture);
            }
        }
        
        internal static string MSG_AL4_SET {
            get {
                return ResourceManager.GetString("MSG_AL4_SET", resourceCulture);
            }
        }
        
        internal static string MSG_ALARM {
            get {
                return ResourceManager.GetString("MSG_ALARM", resourceCulture);
            }
        }
        
        internal static string MSG_ANA_SET {
            get {
                return ResourceManager.GetString("MSG_ANA_SET", resourceCulture);
            }
        }
        
        internal static string MSG_ANA1 {
            get {
                return ResourceManager.GetString("MSG_ANA1", resourceCulture);
            }
        }
        
        internal static string MSG_ANA2 {
            get {
                return ResourceManager.GetString("MSG_ANA2", resourceCulture);
            }
        }
        
        internal static string MSG_ANA3 {
            get {
                return ResourceManager.GetString("MSG_ANA3", resourceCulture);
            }
        }
        
        internal static string MSG_APP_END {
            get {
                return ResourceManager.GetString("MSG_APP_END", resourceCulture);
            }
        }
        
        internal static string MSG_AT {
            get {
                return ResourceManager.GetString("MSG_AT", resourceCulture);
            }
        }
        
        internal static string MSG_AT_SET {
            get {
                return ResourceManager.GetString("MSG_AT_SET", resourceCulture);
            }
        }
        
        internal static string MSG_BAR {
            get {
                return ResourceManager.GetString("MSG_BAR", resourceCulture);
            }
        }
        
        internal static string MSG_BASE_0 {
            get {
                return ResourceManager.GetString("MSG_BASE_0", resourceCulture);
            }
        }
        
        internal static string MSG_BASE_1 {
            get {
                return ResourceManager.GetString("MSG_BASE_1", resourceCulture);
            }
        }
        
        internal static string MSG_BASE_2 {
            get {
                return ResourceManager.GetString("MSG_BASE_2", resourceCulture);
            }
        }
        
        internal static string MSG_BASE_3 {
            get {
                return ResourceManager.GetString("MSG_BASE_3", resourceCulture);
            }
        }
        
        internal static string MSG_BASE_DC {
            get {
                return ResourceManager.GetString("MSG_BASE_DC", resourceCulture);
            }
        }
        
        internal static string MSG_BASE_DD {
            get {
                return ResourceManager.GetString("MSG_BASE_DD", resourceCulture);
            }
        }
        
        internal static string MSG_BASE_DL {
            get {
                return ResourceManager.GetString("MSG_BASE_DL", resourceCulture);
            }
        }
        
        internal static string MSG_BASE_DS {
            get {
                return ResourceManager.GetString("MSG_BASE_DS", resourceCulture);
            }
        }
        
        internal static string MSG_BASE_MS {
            get {
                return ResourceManager.GetString("MSG_BASE_MS", resourceCulture);
            }
        }
        
        internal static string MSG_BASE_SD {
            get {
                return ResourceManager.GetString("MSG_BASE_SD", resourceCulture);
            }
        }
        
        internal static string MSG_BASE_SS {
            get {
                return ResourceManager.GetString("MSG_BASE_SS", resourceCulture);
            }
        }
        
        internal static string MSG_C {
            get {
                return ResourceManager.GetString("MSG_C", resourceCulture);
            }
        }
        
        internal static string MSG_CASCADE_SET {
            get {
                return ResourceManager.GetString("MSG_CASCADE_SET", resourceCulture);
            }
        }
        
        internal static string MSG_CC_LINK {
            get {
                return ResourceManager.GetString("MSG_CC_LINK", resourceCulture);
            }
        }
        
        internal static string MSG_COM {
            get {
                return ResourceManager.GetString("MSG_COM", resourceCulture);
            }
        }
        
        internal static string MSG_COM_5 {
            get {
                return ResourceManager.GetString("MSG_COM_5", resourceCulture);
            }
        }
        
        internal static string MSG_COM_7 {
            get {
                return ResourceManager.GetString("MSG_COM_7", resourceCulture);
            }
        }
        
        internal static string MSG_COM_ERR {
            get {
                return ResourceManager.GetString("MSG_COM_ERR", resourceCulture);
            }
        }
        
        internal static string MSG_COM_MODE {
            get {
                return ResourceManager.GetString("MSG_COM_MODE", resourceCulture);
            }
        }
        
        internal static string MSG_CONTROLLER {
            get {
                return ResourceManager.GetString("MSG_CONTROLLER", resourceCulture);
            }
        }
        
        internal static string MSG_CONTROLLER_MODE {
            get {
                return ResourceManager.GetString("MSG_CONTROLLER_MODE", resourceCulture);
            }
        }
        
        internal static string MSG_CT_31 {
            get {
                return ResourceManager.GetString("MSG_CT_31", resourceCulture);
            }
        }
        
        internal static string MSG_CT_32 {
            get {
                return ResourceManager.GetString("MSG_CT_32", resourceCulture);
            }
        }
        
        internal static string MSG_CT_SET {
            get {
                return ResourceManager.GetString("MSG_CT_SET", resourceCulture);
            }
        }
        
        internal static string MSG_DATA {
            get {
                return ResourceManager.GetString("MSG_DATA", resourceCulture);
            }
        }
        
        internal static string MSG_DEFAULT_SET {
            get {
                return ResourceManager.GetString("MSG_DEFAULT_SET", resourceCulture);
            }
        }
        
        internal static string MSG_DEFAULT_STP {
            get {
                return ResourceManager.GetString("MSG_DEFAULT_STP", resourceCulture);
            }
        }
        
        internal static string MSG_DI {
            get {
                return ResourceManager.GetString("MSG_DI", resourceCulture);
            }
        }
        
        internal static string MSG_DI_SET {
            get {
                return ResourceManager.GetString("MSG_DI_SET", resourceCulture);
            }
        }
        
        internal static string MSG_DIDO_0 {
            get {
                return ResourceManager.GetString("MSG_DIDO_0", resourceCulture);
            }
        }
        
        internal static string MSG_DIDO_1 {
            get {
                return ResourceManager.GetString("MSG_DIDO_1", resourceCulture);
            }
        }
        
        internal static string MSG_DIDO_2 {
            get {
                return ResourceManager.GetString("MSG_DIDO_2", resourceCulture);
            }
        }
        
        internal static string MSG_DO {
            get {
                return ResourceManager.GetString("MSG_DO", resourceCulture);
            }
        }
        
        internal static string MSG_DO_SET {
            get {
                return ResourceManager.GetString("MSG_DO_SET", resourceCulture);
            }
        }
        
        internal static string MSG_DO1 {
            get {
                return ResourceManager.GetString("MSG_DO1", resourceCulture);
            }
        }
        
        internal static string MSG_DO10 {
            get {
                return ResourceManager.GetString("MSG_DO10", resourceCulture);
            }
        }
        
        internal static string MSG_DO11 {
            get {
                return ResourceManager.GetString("MSG_DO11", resourceCulture);
            }
        }
        
        internal static string MSG_DO12 {
            get {
                return ResourceManager.GetString("MSG_DO12", resourceCulture);
            }
        }
        
        internal static string MSG_DO13 {
            get {
                return ResourceManager.GetString("MSG_DO13", resourceCulture);
            }
        }
        
        internal static string MSG_DO2 {
            get {
                return ResourceManager.GetString("MSG_DO2", resourceCulture);
            }
        }
        
        internal static string MSG_DO3 {
            get {
                return ResourceManager.GetString("MSG_DO3", resourceCulture);
            }
        }
        
        internal static string MSG_DO4 {
            get {
                return ResourceManager.GetString("MSG_DO4", resourceCulture);
            }
        }
        
        internal static string MSG_DO5 {
            get {
                return ResourceManager.GetString("MSG_DO5", resourceCulture);
            }
        }
        
        internal static string MSG_DO6 {
            get {
                return ResourceManager.GetString("MSG_DO6", resourceCulture);
            }
        }
        
        internal static string MSG_DO7 {
            get {
                return ResourceManager.GetString("MSG_DO7", resourceCulture);
            }
        }
        
        internal static string MSG_DO8 {
            get {
                return ResourceManager.GetString("MSG_DO8", resourceCulture);
            }
        }
        
        internal static string MSG_DO9 {
            get {
                return ResourceManager.GetString("MSG_DO9", resourceCulture);
            }
        }
        
        internal static string MSG_END_STEP {
            get {
                return ResourceManager.GetString("MSG_END_STEP", resourceCulture);
            }
        }
        
        internal static string MSG_ERR {
            get {
                return ResourceManager.GetString("MSG_ERR", resourceCulture);
            }
        }
        
        internal static string MSG_ERR_NO {
            get {
                return ResourceManager.GetString("MSG_ERR_NO", resourceCulture);
            }
        }
        
        internal static string MSG_EV {
            get {
                return ResourceManager.GetString("MSG_EV", resourceCulture);
            }
        }
        
        internal static string MSG_EV1 {
            get {
                return ResourceManager.GetString("MSG_EV1", resourceCulture);
            }
        }
        
        internal static string MSG_EV1_SET {
            get {
                return ResourceManager.GetString("MSG_EV1_SET", resourceCulture);
            }
        }
        
        internal static string MSG_EV2 {
            get {
                return ResourceManager.GetString("MSG_EV2", resourceCulture);
            }
        }
        
        internal static string MSG_EV2_SET {
            get {
                return ResourceManager.GetString("MSG_EV2_SET", resourceCulture);
            }
        }
        
        internal static string MSG_EV3 {
            get {
                return ResourceManager.GetString("MSG_EV3", resourceCulture);
            }
        }
        
        internal static string MSG_EV3_SET {
            get {
                return ResourceManager.GetString("MSG_EV3_SET", resourceCulture);
            }
        }
        
        internal static string MSG_EV4 {
            get {
                return ResourceManager.GetString("MSG_EV4", resourceCulture);
            }
        }
        
        internal static string MSG_EVENT {
            get {
                return ResourceManager.GetString("MSG_EVENT", resourceCulture);
            }
        }
        
        internal static string MSG_EVENT_SET {
            get {
                return ResourceManager.GetString("MSG_EVENT_SET", resourceCulture);
            }
        }
        
        internal static string MSG_EXE {
            get {
                return ResourceManager.GetString("MSG_EXE", resourceCulture);
            }
        }
        
        internal static string MSG_EXE_SVNO {
            get {
                return ResourceManager.GetString("MSG_EXE_SVNO", resourceCulture);
            }
        }
        
        internal static string MSG_EXEC_SET {
            get {
                return ResourceManager.GetString("MSG_EXEC_SET", resourceCulture);
            }
        }
        
        internal static string MSG_FIX {
            get {
                return ResourceManager.GetString("MSG_FIX", resourceCulture);
            }
        }
        
        internal static string MSG_FIX_MOVE {
            get {
                return ResourceManager.GetString("MSG_FIX_MOVE", resourceCulture);
            }
        }
        
        internal static string MSG_FIX_MV {
            get {
                return ResourceManager.GetString("MSG_FIX_MV", resourceCulture);
            }
        }
        
        internal static string MSG_FIX_PID_NO {
            get {
                return ResourceManager.GetString("MSG_FIX_PID_NO", resourceCulture);
            }
        }
        
        internal static string MSG_FIX_SET {
            get {
                return ResourceManager.GetString("MSG_FIX_SET", resourceCulture);
            }
        }
        
        internal static string MSG_FIX_SV {
            get {
                return ResourceManager.GetString("MSG_FIX_SV", resourceCulture);
            }
        }
        
        internal static string MSG_FIXPID {
            get {
                return ResourceManager.GetString("MSG_FIXPID", resourceCulture);
            }
        }
        
        internal static string MSG_FP23 {
            get {
                return ResourceManager.GetString("MSG_FP23", resourceCulture);
            }
        }
        
        internal static string MSG_FP30 {
            get {
                return ResourceManager.GetString("MSG_FP30", resourceCulture);
            }
        }
        
        internal static string MSG_FP30_CT_2 {
            get {
                return ResourceManager.GetString("MSG_FP30_CT_2", resourceCulture);
            }
        }
        
        internal static string MSG_FP30_DI_1 {
            get {
                return ResourceManager.GetString("MSG_FP30_DI_1", resourceCulture);
            }
        }
        
        internal static string MSG_FP30_DO_1 {
            get {
                return ResourceManager.GetString("MSG_FP30_DO_1", resourceCulture);
            }
        }
        
        internal static string MSG_FP30_DO4_1 {
            get {
                return ResourceManager.GetString("MSG_FP30_DO4_1", resourceCulture);
            }
        }
        
        internal static string MSG_FP30_EV_E {
            get {
                return ResourceManager.GetString("MSG_FP30_EV_E", resourceCulture);
            }
        }
        
        internal static string MSG_FP93 {
            get {
                return ResourceManager.GetString("MSG_FP93", resourceCulture);
            }
        }
        
        internal static string MSG_GROUP_ADD {
            get {
                return ResourceManager.GetString("MSG_GROUP_ADD", resourceCulture);
            }
        }
        
        internal static string MSG_GROUP_EDIT {
            get {
                return ResourceManager.GetString("MSG_GROUP_EDIT", resourceCulture);
            }
        }
        
        internal static string MSG_GUA_T {
            get {
                return ResourceManager.GetString("MSG_GUA_T", resourceCulture);
            }
        }
        
        internal static string MSG_GUA_TIME {
            get {
                return ResourceManager.GetString("MSG_GUA_TIME", resourceCulture);
            }
        }
        
        internal static string MSG_GUA_Z {
            get {
                return ResourceManager.GetString("MSG_GUA_Z", resourceCulture);
            }
        }
        
        internal static string MSG_GUA_ZONE {
            get {
                return ResourceManager.GetString("MSG_GUA_ZONE", resourceCulture);
            }
        }
        
        internal static string MSG_HHHH {
            get {
                return ResourceManager.GetString("MSG_HHHH", resourceCulture);
            }
        }
        
        internal static string MSG_HLD {
            get {
                return ResourceManager.GetString("MSG_HLD", resourceCulture);
            }
        }
        
        internal static string MSG_I {
            get {
                return ResourceManager.GetString("MSG_I", resourceCulture);
            }
        }
        
        internal static string MSG_IN_1 {
            get {
                return ResourceManager.GetString("MSG_IN_1", resourceCulture);
            }
        }
        
        internal static string MSG_IN_2 {
            get {
                return ResourceManager.GetString("MSG_IN_2", resourceCulture);
            }
        }
        
        internal static string MSG_IN_3 {
            get {
                return ResourceManager.GetString("MSG_IN_3", resourceCulture);
            }
        }
        
        internal static string MSG_IN_4 {
            get {
                return ResourceManager.GetString("MSG_IN_4", resourceCulture);
            }
        }
        
        internal static string MSG_IN_6 {
            get {
                return ResourceManager.GetString("MSG_IN_6", resourceCulture);
            }
        }
        
        internal static string MSG_IN_8 {
            get {
                return ResourceManager.GetString("MSG_IN_8", resourceCulture);
            }
        }
        
        internal static string MSG_ITEM {
            get {
                return ResourceManager.GetString("MSG_ITEM", resourceCulture);
            }
        }
        
        internal static string MSG_LCH_SET {
            get {
                return ResourceManager.GetString("MSG_LCH_SET", resourceCulture);
            }
        }
        
        internal static string MSG_LEVEL {
            get {
                return ResourceManager.GetString("MSG_LEVEL", resourceCulture);
            }
        }
        
        internal static string MSG_LLLL {
            get {
                return ResourceManager.GetString("MSG_LLLL", resourceCulture);
            }
        }
        
        internal static string MSG_LOCAL {
            get {
                return ResourceManager.GetString("MSG_LOCAL", resourceCulture);
            }
        }
        
        internal static string MSG_MISC_SET {
            get {
                return ResourceManager.GetString("MSG_MISC_SET", resourceCulture);
            }
        }
        
        internal static string MSG_MISC2_SET {
            get {
                return ResourceManager.GetString("MSG_MISC2_SET", resourceCulture);
            }
        }
        
        internal static string MSG_MISC3_SET {
            get {
                return ResourceManager.GetString("MSG_MISC3_SET", resourceCulture);
            }
        }
        
        internal static string MSG_MR13 {
            get {
                return ResourceManager.GetString("MSG_MR13", resourceCulture);
            }
        }
        
        internal static string MSG_MR13_COM_15 {
            get {
                return ResourceManager.GetString("MSG_MR13_COM_15", resourceCulture);
            }
        }
        
        internal static string MSG_MR13_COM_17 {
            get {
                return ResourceManager.GetString("MSG_MR13_COM_17", resourceCulture);
            }
        }
        
        internal static string MSG_MR13_DI_51 {
            get {
                return ResourceManager.GetString("MSG_MR13_DI_51", resourceCulture);
            }
        }
        
        internal static string MSG_MRM57 {
            get {
                return ResourceManager.GetString("MSG_MRM57", resourceCulture);
            }
        }
        
        internal static string MSG_MRM57_ANA_03 {
            get {
                return ResourceManager.GetString("MSG_MRM57_ANA_03", resourceCulture);
            }
        }
        
        internal static string MSG_MRM57_ANA_04 {
            get {
                return ResourceManager.GetString("MSG_MRM57_ANA_04", resourceCulture);
            }
        }
        
        internal static string MSG_MRM57_ANA_06 {
            get {
                return ResourceManager.GetString("MSG_MRM57_ANA_06", resourceCulture);
            }
        }
        
        internal static string MSG_MRM57_ANA_13 {
            get {
                return ResourceManager.GetString("MSG_MRM57_ANA_13", resourceCulture);
            }
        }
        
        internal static string MSG_MRM57_ANA_14 {
            get {
                return ResourceManager.GetString("MSG_MRM57_ANA_14", resourceCulture);
            }
        }
        
        internal static string MSG_MRM57_ANA_16 {
            get {
                return ResourceManager.GetString("MSG_MRM57_ANA_16", resourceCulture);
            }
        }
        
        internal static string MSG_MRM57_CT_10 {
            get {
                return ResourceManager.GetString("MSG_MRM57_CT_10", resourceCulture);
            }
        }
        
        internal static string MSG_MRM57_DI_00 {
            get {
                return ResourceManager.GetString("MSG_MRM57_DI_00", resourceCulture);
            }
        }
        
        internal static string MSG_N {
            get {
                return ResourceManager.GetString("MSG_N", resourceCulture);
            }
        }
        
        internal static string MSG_N0 {
            get {
                return ResourceManager.GetString("MSG_N0", resourceCulture);
            }
        }
        
        internal static string MSG_NAME_ERR {
            get {
                return ResourceManager.GetString("MSG_NAME_ERR", resourceCulture);
            }
        }
        
        internal static string MSG_NOTEWORTHY_1 {
            get {
                return ResourceManager.GetString("MSG_NOTEWORTHY_1", resourceCulture);
            }
        }
        
        internal static string MSG_NOTEWORTHY_9 {
            get {
                return ResourceManager.GetString("MSG_NOTEWORTHY_9", resourceCulture);
            }
        }
        
        internal static string MSG_OFF {
            get {
                return ResourceManager.GetString("MSG_OFF", resourceCulture);
            }
        }
        
        internal static string MSG_OFF_TIME {
            get {
                return ResourceManager.GetString("MSG_OFF_TIME", resourceCulture);
            }
        }
        
        internal static string MSG_OK {
            get {
                return ResourceManager.GetString("MSG_OK", resourceCulture);
            }
        }
        
        internal static string MSG_ON {
            get {
                return ResourceManager.GetString("MSG_ON", resourceCulture);
            }
        }
        
        internal static string MSG_ON_TIME {
            get {
                return ResourceManager.GetString("MSG_ON_TIME", resourceCulture);
            }
        }
        
        internal static string MSG_OUT_SET {
            get {
                return ResourceManager.GetString("MSG_OUT_SET", resourceCulture);
            }
        }
        
        internal static string MSG_P {
            get {
                return ResourceManager.GetString("MSG_P", resourceCulture);
            }
        }
        
        internal static string MSG_PARA_ERR {
            get {
                return ResourceManager.GetString("MSG_PARA_ERR", resourceCulture);
            }
        }
        
        internal static string MSG_PASS_ERR {
            get {
                return ResourceManager.GetString("MSG_PASS_ERR", resourceCulture);
            }
        }
        
        internal static string MSG_PATTERN {
            get {
                return ResourceManager.GetString("MSG_PATTERN", resourceCulture);
            }
        }
        
        internal static string MSG_PATTERN_NO {
            get {
                return ResourceManager.GetString("MSG_PATTERN_NO", resourceCulture);
            }
        }
        
        internal static string MSG_PE {
            get {
                return ResourceManager.GetString("MSG_PE", resourceCulture);
            }
        }
        
        internal static string MSG_PID {
            get {
                return ResourceManager.GetString("MSG_PID", resourceCulture);
            }
        }
        
        internal static string MSG_PID_NO {
            get {
                return ResourceManager.GetString("MSG_PID_NO", resourceCulture);
            }
        }
        
        internal static string MSG_PID_SET {
            get {
                return ResourceManager.GetString("MSG_PID_SET", resourceCulture);
            }
        }
        
        internal static string MSG_PORT_ERR {
            get {
                return ResourceManager.GetString("MSG_PORT_ERR", resourceCulture);
            }
        }
        
        internal static string MSG_PRG {
            get {
                return ResourceManager.GetString("MSG_PRG", resourceCulture);
            }
        }
        
        internal static string MSG_PRG_MD {
            get {
                return ResourceManager.GetString("MSG_PRG_MD", resourceCulture);
            }
        }
        
        internal static string MSG_PRG_PID1_SET {
            get {
                return ResourceManager.GetString("MSG_PRG_PID1_SET", resourceCulture);
            }
        }
        
        internal static string MSG_PRG_PID2_SET {
            get {
                return ResourceManager.GetString("MSG_PRG_PID2_SET", resourceCulture);
            }
        }
        
        internal static string MSG_PRG_PID3_SET {
            get {
                return ResourceManager.GetString("MSG_PRG_PID3_SET", resourceCulture);
            }
        }
        
        internal static string MSG_PRG_WAIT {
            get {
                return ResourceManager.GetString("MSG_PRG_WAIT", resourceCulture);
            }
        }
        
        internal static string MSG_PRO_P {
            get {
                return ResourceManager.GetString("MSG_PRO_P", resourceCulture);
            }
        }
        
        internal static string MSG_PROG {
            get {
                return ResourceManager.GetString("MSG_PROG", resourceCulture);
            }
        }
        
        internal static string MSG_PROG_MODE {
            get {
                return ResourceManager.GetString("MSG_PROG_MODE", resourceCulture);
            }
        }
        
        internal static string MSG_PROG_SET {
            get {
                return ResourceManager.GetString("MSG_PROG_SET", resourceCulture);
            }
        }
        
        internal static string MSG_PROG_WAIT {
            get {
                return ResourceManager.GetString("MSG_PROG_WAIT", resourceCulture);
            }
        }
        
        internal static string MSG_PT_SET {
            get {
                return ResourceManager.GetString("MSG_PT_SET", resourceCulture);
            }
        }
        
        internal static string MSG_PTN_COUNT {
            get {
                return ResourceManager.GetString("MSG_PTN_COUNT", resourceCulture);
            }
        }
        
        internal static string MSG_PTN_EXEC_CNT {
            get {
                return ResourceManager.GetString("MSG_PTN_EXEC_CNT", resourceCulture);
            }
        }
        
        internal static string MSG_PTN_MOD {
            get {
                return ResourceManager.GetString("MSG_PTN_MOD", resourceCulture);
            }
        }
        
        internal static string MSG_PV {
            get {
                return ResourceManager.GetString("MSG_PV", resourceCulture);
            }
        }
        
        internal static string MSG_PV_ST {
            get {
                return ResourceManager.GetString("MSG_PV_ST", resourceCulture);
            }
        }
        
        internal static string MSG_PV_START {
            get {
                return ResourceManager.GetString("MSG_PV_START", resourceCulture);
            }
        }
        
        internal static string MSG_PW_10 {
            get {
                return ResourceManager.GetString("MSG_PW_10", resourceCulture);
            }
        }
        
        internal static string MSG_PW_2 {
            get {
                return ResourceManager.GetString("MSG_PW_2", resourceCulture);
            }
        }
        
        internal static string MSG_PW_8 {
            get {
                return ResourceManager.GetString("MSG_PW_8", resourceCulture);
            }
        }
        
        internal static string MSG_PW_90 {
            get {
                return ResourceManager.GetString("MSG_PW_90", resourceCulture);
            }
        }
        
        internal static string MSG_PW_SET {
            get {
                return ResourceManager.GetString("MSG_PW_SET", resourceCulture);
            }
        }
        
        internal static string MSG_R {
            get {
                return ResourceManager.GetString("MSG_R", resourceCulture);
            }
        }
        
        internal static string MSG_RANGE_SET {
            get {
                return ResourceManager.GetString("MSG_RANGE_SET", resourceCulture);
            }
        }
        
        internal static string MSG_REM {
            get {
                return ResourceManager.GetString("MSG_REM", resourceCulture);
            }
        }
        
        internal static string MSG_REM_04 {
            get {
                return ResourceManager.GetString("MSG_REM_04", resourceCulture);
            }
        }
        
        internal static string MSG_REM_05 {
            get {
                return ResourceManager.GetString("MSG_REM_05", resourceCulture);
            }
        }
        
        internal static string MSG_REM_06 {
            get {
                return ResourceManager.GetString("MSG_REM_06", resourceCulture);
            }
        }
        
        internal static string MSG_REM_14 {
            get {
                return ResourceManager.GetString("MSG_REM_14", resourceCulture);
            }
        }
        
        internal static string MSG_REM_15 {
            get {
                return ResourceManager.GetString("MSG_REM_15", resourceCulture);
            }
        }
        
        internal static string MSG_REM_16 {
            get {
                return ResourceManager.GetString("MSG_REM_16", resourceCulture);
            }
        }
        
        internal static string MSG_REM_SET {
            get {
                return ResourceManager.GetString("MSG_REM_SET", resourceCulture);
            }
        }
        
        internal static string MSG_REMSV_SET {
            get {
                return ResourceManager.GetString("MSG_REMSV_SET", resourceCulture);
            }
        }
        
        internal static string MSG_REPASS_ERR {
            get {
                return ResourceManager.GetString("MSG_REPASS_ERR", resourceCulture);
            }
        }
        
        internal static string MSG_RPT {
            get {
                return ResourceManager.GetString("MSG_RPT", resourceCulture);
            }
        }
        
        internal static string MSG_RPT_ED {
            get {
                return ResourceManager.GetString("MSG_RPT_ED", resourceCulture);
            }
        }
        
        internal static string MSG_RPT_ESTEP {
            get {
                return ResourceManager.GetString("MSG_RPT_ESTEP", resourceCulture);
            }
        }
        
        internal static string MSG_RPT_SSTEP {
            get {
                return ResourceManager.GetString("MSG_RPT_SSTEP", resourceCulture);
            }
        }
        
        internal static string MSG_RPT_ST {
            get {
                return ResourceManager.GetString("MSG_RPT_ST", resourceCulture);
            }
        }
        
        internal static string MSG_RST {
            get {
                return ResourceManager.GetString("MSG_RST", resourceCulture);
            }
        }
        
        internal static string MSG_RUN {
            get {
                return ResourceManager.GetString("MSG_RUN", resourceCulture);
            }
        }
        
        internal static string MSG_S {
            get {
                return ResourceManager.GetString("MSG_S", resourceCulture);
            }
        }
        
        internal static string MSG_SAVE_FOLDER {
            get {
                return ResourceManager.GetString("MSG_SAVE_FOLDER", resourceCulture);
            }
        }
        
        internal static string MSG_SCO_MOD {
            get {
                return ResourceManager.GetString("MSG_SCO_MOD", resourceCulture);
            }
        }
        
        internal static string MSG_SCOVER_MODE {
            get {
                return ResourceManager.GetString("MSG_SCOVER_MODE", resourceCulture);
            }
        }
        
        internal static string MSG_SD16_AL_1 {
            get {
                return ResourceManager.GetString("MSG_SD16_AL_1", resourceCulture);
            }
        }
        
        internal static string MSG_SD16A {
            get {
                return ResourceManager.GetString("MSG_SD16A", resourceCulture);
            }
        }
        
        internal static string MSG_SD24 {
            get {
                return ResourceManager.GetString("MSG_SD24", resourceCulture);
            }
        }
        
        internal static string MSG_SD24_AL_1 {
            get {
                return ResourceManager.GetString("MSG_SD24_AL_1", resourceCulture);
            }
        }
        
        internal static string MSG_SD24_AL_2 {
            get {
                return ResourceManager.GetString("MSG_SD24_AL_2", resourceCulture);
            }
        }
        
        internal static string MSG_SENSPW_1 {
            get {
                return ResourceManager.GetString("MSG_SENSPW_1", resourceCulture);
            }
        }
        
        internal static string MSG_SENSPW_8 {
            get {
                return ResourceManager.GetString("MSG_SENSPW_8", resourceCulture);
            }
        }
        
        internal static string MSG_SERVO_SET {
            get {
                return ResourceManager.GetString("MSG_SERVO_SET", resourceCulture);
            }
        }
        
        internal static string MSG_SET {
            get {
                return ResourceManager.GetString("MSG_SET", resourceCulture);
            }
        }
        
        internal static string MSG_SHT_MOD {
            get {
                return ResourceManager.GetString("MSG_SHT_MOD", resourceCulture);
            }
        }
        
        internal static string MSG_SHTMODE {
            get {
                return ResourceManager.GetString("MSG_SHTMODE", resourceCulture);
            }
        }
        
        internal static string MSG_SQPM_SET {
            get {
                return ResourceManager.GetString("MSG_SQPM_SET", resourceCulture);
            }
        }
        
        internal static string MSG_SR23 {
            get {
                return ResourceManager.GetString("MSG_SR23", resourceCulture);
            }
        }
        
        internal static string MSG_SR80 {
            get {
                return ResourceManager.GetString("MSG_SR80", resourceCulture);
            }
        }
        
        internal static string MSG_SR80SR90_EV_1 {
            get {
                return ResourceManager.GetString("MSG_SR80SR90_EV_1", resourceCulture);
            }
        }
        
        internal static string MSG_SR80SR90_EV_2 {
            get {
                return ResourceManager.GetString("MSG_SR80SR90_EV_2", resourceCulture);
            }
        }
        
        internal static string MSG_SR80SR90_EV_3 {
            get {
                return ResourceManager.GetString("MSG_SR80SR90_EV_3", resourceCulture);
            }
        }
        
        internal static string MSG_SR90 {
            get {
                return ResourceManager.GetString("MSG_SR90", resourceCulture);
            }
        }
        
        internal static string MSG_SRP30 {
            get {
                return ResourceManager.GetString("MSG_SRP30", resourceCulture);
            }
        }
        
        internal static string MSG_SRS10A {
            get {
                return ResourceManager.GetString("MSG_SRS10A", resourceCulture);
            }
        }
        
        internal static string MSG_SRS10A_CT_1 {
            get {
                return ResourceManager.GetString("MSG_SRS10A_CT_1", resourceCulture);
            }
        }
        
        internal static string MSG_SRS10A_DI_2 {
            get {
                return ResourceManager.GetString("MSG_SRS10A_DI_2", resourceCulture);
            }
        }
        
        internal static string MSG_SRS10A_DI_D {
            get {
                return ResourceManager.GetString("MSG_SRS10A_DI_D", resourceCulture);
            }
        }
        
        internal static string MSG_SRS10A_EV_1 {
            get {
                return ResourceManager.GetString("MSG_SRS10A_EV_1", resourceCulture);
            }
        }
        
        internal static string MSG_SRS10A_EV_E {
            get {
                return ResourceManager.GetString("MSG_SRS10A_EV_E", resourceCulture);
            }
        }
        
        internal static string MSG_SRS10A_PRO {
            get {
                return ResourceManager.GetString("MSG_SRS10A_PRO", resourceCulture);
            }
        }
        
        internal static string MSG_ST_PTN {
            get {
                return ResourceManager.GetString("MSG_ST_PTN", resourceCulture);
            }
        }
        
        internal static string MSG_ST_STP {
            get {
                return ResourceManager.GetString("MSG_ST_STP", resourceCulture);
            }
        }
        
        internal static string MSG_ST_SV {
            get {
                return ResourceManager.GetString("MSG_ST_SV", resourceCulture);
            }
        }
        
        internal static string MSG_START_PTN {
            get {
                return ResourceManager.GetString("MSG_START_PTN", resourceCulture);
            }
        }
        
        internal static string MSG_START_STP {
            get {
                return ResourceManager.GetString("MSG_START_STP", resourceCulture);
            }
        }
        
        internal static string MSG_START_SV {
            get {
                return ResourceManager.GetString("MSG_START_SV", resourceCulture);
            }
        }
        
        internal static string MSG_STBY {
            get {
                return ResourceManager.GetString("MSG_STBY", resourceCulture);
            }
        }
        
        internal static string MSG_STBY_EV {
            get {
                return ResourceManager.GetString("MSG_STBY_EV", resourceCulture);
            }
        }
        
        internal static string MSG_STBY_EV_SET {
            get {
                return ResourceManager.GetString("MSG_STBY_EV_SET", resourceCulture);
            }
        }
        
        internal static string MSG_STBY_SET {
            get {
                return ResourceManager.GetString("MSG_STBY_SET", resourceCulture);
            }
        }
        
        internal static string MSG_STEP_NO {
            get {
                return ResourceManager.GetString("MSG_STEP_NO", resourceCulture);
            }
        }
        
        internal static string MSG_STEP_RPT {
            get {
                return ResourceManager.GetString("MSG_STEP_RPT", resourceCulture);
            }
        }
        
        internal static string MSG_STP {
            get {
                return ResourceManager.GetString("MSG_STP", resourceCulture);
            }
        }
        
        internal static string MSG_STP_RPT {
            get {
                return ResourceManager.GetString("MSG_STP_RPT", resourceCulture);
            }
        }
        
        internal static string MSG_STP_TIME {
            get {
                return ResourceManager.GetString("MSG_STP_TIME", resourceCulture);
            }
        }
        
        internal static string MSG_STPNO {
            get {
                return ResourceManager.GetString("MSG_STPNO", resourceCulture);
            }
        }
        
        internal static string MSG_SV {
            get {
                return ResourceManager.GetString("MSG_SV", resourceCulture);
            }
        }
        
        internal static string MSG_SV_NO {
            get {
                return ResourceManager.GetString("MSG_SV_NO", resourceCulture);
            }
        }
        
        internal static string MSG_SV_SET {
            get {
                return ResourceManager.GetString("MSG_SV_SET", resourceCulture);
            }
        }
        
        internal static string MSG_SV_VOL {
            get {
                return ResourceManager.GetString("MSG_SV_VOL", resourceCulture);
            }
        }
        
        internal static string MSG_SV1 {
            get {
                return ResourceManager.GetString("MSG_SV1", resourceCulture);
            }
        }
        
        internal static string MSG_SVN_SET {
            get {
                return ResourceManager.GetString("MSG_SVN_SET", resourceCulture);
            }
        }
        
        internal static string MSG_SWOVER_SET {
            get {
                return ResourceManager.GetString("MSG_SWOVER_SET", resourceCulture);
            }
        }
        
        internal static string MSG_TIME_HM {
            get {
                return ResourceManager.GetString("MSG_TIME_HM", resourceCulture);
            }
        }
        
        internal static string MSG_TIME_MOD {
            get {
                return ResourceManager.GetString("MSG_TIME_MOD", resourceCulture);
            }
        }
        
        internal static string MSG_TIME_MS {
            get {
                return ResourceManager.GetString("MSG_TIME_MS", resourceCulture);
            }
        }
        
        internal static string MSG_TIME_SIG1 {
            get {
                return ResourceManager.GetString("MSG_TIME_SIG1", resourceCulture);
            }
        }
        
        internal static string MSG_TIME_SIG2 {
            get {
                return ResourceManager.GetString("MSG_TIME_SIG2", resourceCulture);
            }
        }
        
        internal static string MSG_TIME_SIG3 {
            get {
                return ResourceManager.GetString("MSG_TIME_SIG3", resourceCulture);
            }
        }
        
        internal static string MSG_TIME_SIG4 {
            get {
                return ResourceManager.GetString("MSG_TIME_SIG4", resourceCulture);
            }
        }
        
        internal static string MSG_TIME_SIG5 {
            get {
                return ResourceManager.GetString("MSG_TIME_SIG5", resourceCulture);
            }
        }
        
        internal static string MSG_TIME_SIG6 {
            get {
                return ResourceManager.GetString("MSG_TIME_SIG6", resourceCulture);
            }
        }
        
        internal static string MSG_TIME_SIG7 {
            get {
                return ResourceManager.GetString("MSG_TIME_SIG7", resourceCulture);
            }
        }
        
        internal static string MSG_TIME_SIG8 {
            get {
                return ResourceManager.GetString("MSG_TIME_SIG8", resourceCulture);
            }
        }
        
        internal static string MSG_TIMEMODE {
            get {
                return ResourceManager.GetString("MSG_TIMEMODE", resourceCulture);
            }
        }
        
        internal static string MSG_TM {
            get {
                return ResourceManager.GetString("MSG_TM", resourceCulture);
            }
        }
        
        internal static string MSG_TS_SET {
            get {
                return ResourceManager.GetString("MSG_TS_SET", resourceCulture);
            }
        }
        
        internal static string MSG_TS1_OFF {
            get {
                return ResourceManager.GetString("MSG_TS1_OFF", resourceCulture);
            }
        }
        
        internal static string MSG_TS1_ON {
            get {
                return ResourceManager.GetString("MSG_TS1_ON", resourceCulture);
            }
        }
        
        internal static string MSG_TS1STP {
            get {
                return ResourceManager.GetString("MSG_TS1STP", resourceCulture);
            }
        }
        
        internal static string MSG_TS2_OFF {
            get {
                return ResourceManager.GetString("MSG_TS2_OFF", resourceCulture);
            }
        }
        
        internal static string MSG_TS2_ON {
            get {
                return ResourceManager.GetString("MSG_TS2_ON", resourceCulture);
            }
        }
        
        internal static string MSG_TS2STP {
            get {
                return ResourceManager.GetString("MSG_TS2STP", resourceCulture);
            }
        }
        
        internal static string MSG_TS3_OFF {
            get {
                return ResourceManager.GetString("MSG_TS3_OFF", resourceCulture);
            }
        }
        
        internal static string MSG_TS3_ON {
            get {
                return ResourceManager.GetString("MSG_TS3_ON", resourceCulture);
            }
        }
        
        internal static string MSG_TS3STP {
            get {
                return ResourceManager.GetString("MSG_TS3STP", resourceCulture);
            }
        }
        
        internal static string MSG_TS4_OFF {
            get {
                return ResourceManager.GetString("MSG_TS4_OFF", resourceCulture);
            }
        }
        
        internal static string MSG_TS4_ON {
            get {
                return ResourceManager.GetString("MSG_TS4_ON", resourceCulture);
            }
        }
        
        internal static string MSG_TS4STP {
            get {
                return ResourceManager.GetString("MSG_TS4STP", resourceCulture);
            }
        }
        
        internal static string MSG_TS5_OFF {
            get {
                return ResourceManager.GetString("MSG_TS5_OFF", resourceCulture);
            }
        }
        
        internal static string MSG_TS5_ON {
            get {
                return ResourceManager.GetString("MSG_TS5_ON", resourceCulture);
            }
        }
        
        internal static string MSG_TS5STP {
            get {
                return ResourceManager.GetString("MSG_TS5STP", resourceCulture);
            }
        }
        
        internal static string MSG_TS6_OFF {
            get {
                return ResourceManager.GetString("MSG_TS6_OFF", resourceCulture);
            }
        }
        
        internal static string MSG_TS6_ON {
            get {
                return ResourceManager.GetString("MSG_TS6_ON", resourceCulture);
            }
        }
        
        internal static string MSG_TS6STP {
            get {
                return ResourceManager.GetString("MSG_TS6STP", resourceCulture);
            }
        }
        
        internal static string MSG_TS7_OFF {
            get {
                return ResourceManager.GetString("MSG_TS7_OFF", resourceCulture);
            }
        }
        
        internal static string MSG_TS7_ON {
            get {
                return ResourceManager.GetString("MSG_TS7_ON", resourceCulture);
            }
        }
        
        internal static string MSG_TS7STP {
            get {
                return ResourceManager.GetString("MSG_TS7STP", resourceCulture);
            }
        }
        
        internal static string MSG_TS8_OFF {
            get {
                return ResourceManager.GetString("MSG_TS8_OFF", resourceCulture);
            }
        }
        
        internal static string MSG_TS8_ON {
            get {
                return ResourceManager.GetString("MSG_TS8_ON", resourceCulture);
            }
        }
        
        internal static string MSG_TS8STP {
            get {
                return ResourceManager.GetString("MSG_TS8STP", resourceCulture);
            }
        }
        
        internal static string MSG_V {
            get {
                return ResourceManager.GetString("MSG_V", resourceCulture);
            }
        }
        
        internal static string MSG_VIRIFY {
            get {
                return ResourceManager.GetString("MSG_VIRIFY", resourceCulture);
            }
        }
        
        internal static string MSG_WAY {
            get {
                return ResourceManager.GetString("MSG_WAY", resourceCulture);
            }
        }
        
        internal static string MSG_Y {
            get {
                return ResourceManager.GetString("MSG_Y", resourceCulture);
            }
        }
        
        internal static string MSG_ZONE_SET {
            get {
                return ResourceManager.GetString("MSG_ZONE_SET", resourceCulture);
            }
        }
        
        internal static string NODE_GROUPS {
            get {
                return ResourceManager.GetString("NODE_GROUPS", resourceCulture);
            }
        }
        
        internal static string NODE_DRATELIO {
            get {
                return ResourceManager.GetString("NODE_DRATELIO", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap StatusAnnotations_Help_and_inconclusive_32xLG {
            get {
                object obj = ResourceManager.GetObject("StatusAnnotations_Help_and_inconclusive_32xLG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string TITLE_APP_END {
            get {
                return ResourceManager.GetString("TITLE_APP_END", resourceCulture);
            }
        }
        
        internal static string TITLE_PORT {
            get {
                return ResourceManager.GetString("TITLE_PORT", resourceCulture);
            }
        }
    }
}
