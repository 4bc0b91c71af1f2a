using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;  // 正規表現
using System.IO;

namespace priroza
{
	/// <summary>
	/// INIファイル操作クラス
	/// </summary>
	class IniFile {
		/// <summary>
		/// バッファ長
		/// </summary>
		private const int	BUFF_LEN = 256;

		/// <summary>
		/// INIファイルのパス
		/// </summary>
		private string m_strIniFilNam;

		/// <summary>
		/// 指定したSectionの指定したEntryの値を取得
		/// </summary>
		/// <param name="strSection">Section名</param>
		/// <param name="strEntry">Entry名</param>
		/// <param name="strDefault">デフォルト値</param>
		/// <param name="sbfBuff">バッファ</param>
		/// <param name="uitSize">バッファサイズ</param>
		/// <param name="strFilNam">INIファイルのパス</param>
		/// <returns>指定したEntryの値の長さ</returns>
		[DllImport("KERNEL32.DLL", ExactSpelling = false)]
		public static extern uint GetPrivateProfileString(
			[MarshalAs(UnmanagedType.LPStr)]
			string strSection,	// セクション名
			[MarshalAs(UnmanagedType.LPStr)]
			string strEntry,	// エントリ名
			[MarshalAs(UnmanagedType.LPStr)]
			string strDefault,	// 既定文字列
			StringBuilder sbfBuff,	// 返値文字列
			uint uitSize,			// 返値文字列のサイズ
			[MarshalAs(UnmanagedType.LPStr)]
			string strFilNam	// iniファイル名
			);

		/// <summary>
		/// 指定したSectionの指定したEntryの値を設定
		/// </summary>
		/// <param name="strSection">Section名</param>
		/// <param name="strEntry">Entry名</param>
		/// <param name="strVal">設定する値</param>
		/// <param name="strFilNam">INIファイルのパス</param>
		/// <returns>成功：true、失敗：false</returns>
		[DllImport("KERNEL32.DLL", ExactSpelling = false)]
		public static extern uint WritePrivateProfileString(
			[MarshalAs(UnmanagedType.LPStr)]
			string strSection,	// セクション名
			[MarshalAs(UnmanagedType.LPStr)]
			string strEntry,	// エントリ名
			[MarshalAs(UnmanagedType.LPStr)]
			string strVal,		// 設定文字列
			[MarshalAs(UnmanagedType.LPStr)]
			string strFilNam	// iniファイル名
			);

		/// <summary>
		/// INIファイルのパスを設定
		/// </summary>
		/// <param name="strFilNam">INIファイルのパス</param>
		public void SetFileName(string strFilNam = "") {
			// "Machine_info.ini" goes to a "Priroza" folder relative to the working directory.
			// Every other name goes under CommonApplicationData\Priroza.
			string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			if (strFilNam == "Machine_info.ini")
				path = "Priroza";
			else 
				path = path + "\\Priroza";
			// Does nothing if the folder already exists.
			System.IO.Directory.CreateDirectory(path);
			// An empty name selects Priroza.ini.
			if (strFilNam == "") m_strIniFilNam = path + "\\Priroza.ini";
			else {
				m_strIniFilNam = path + "\\" + strFilNam;
			}
		}

		/// <summary>
		/// 指定したSectionの指定したEntryの値を取得
		/// </summary>
		/// <param name="strSection">Section名</param>
		/// <param name="strEntry">Entry名</param>
		/// <param name="strDefault">デフォルト値</param>
		/// <returns>取得した値</returns>
		public string GetIniString(string strSection, string strEntry, string strDefault="") {
			// Values longer than 255 characters are cut off by GetPrivateProfileString. A missing
			// entry returns strDefault.
			StringBuilder sbfBuff = new StringBuilder( BUFF_LEN );
			GetPrivateProfileString( strSection, strEntry, strDefault, sbfBuff, System.Convert.ToUInt32( sbfBuff.Capacity ), m_strIniFilNam );
			return sbfBuff.ToString();
		}

		/// <summary>
		/// 指定したSectionの指定したEntryの値を設定
		/// </summary>
		/// <param name="strSection">Section名</param>
		/// <param name="strEntry">Entry名</param>
		/// <param name="strVal">設定値</param>
		public void SetIniString(string strSection, string strEntry, string strVal) {
			WritePrivateProfileString( strSection, strEntry, strVal, m_strIniFilNam );
			return;
		}

		/// <summary>
		/// Does nothing when the file does not exist.
		/// </summary>
		public void DeleteFile() {
			var iniFileInfo = new FileInfo(m_strIniFilNam);	// iniファイルの情報を得る
			if (iniFileInfo.Exists) {						//iniファイルが存在するか
				// 読み取り専用を解除
				if((iniFileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly )
					iniFileInfo.Attributes = FileAttributes.Normal;

				// FileInfo.Delete throws on a read-only file, so the attribute is cleared first.
				iniFileInfo.Delete();
			}
		}
	}
}
