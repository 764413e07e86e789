/*
 * Holds one piece of UI text in up to three languages and returns the one chosen by
 * clsLocalize.g_s32Language, optionally filled in through String.Format.
 */
using System;

using System.Windows;
using kLib;

namespace CyroNix
{
	//クラスはもとからリファレンス扱い
	public class clsText
	{

		private string[] m_acStr;

		//初期化
		public clsText(params string[] acStr)
		{
			clskMs.SUPER_ASSERT(acStr.Length <= 3, 915951632, "データが言語数オーバー");
			m_acStr = acStr;
		}

		public string cStrArgs(params string[] args)
		{
			string ocStr = cStr;
			return String.Format(ocStr, args);
		}


		public string cStr { get { return m_acStr[clsLocalize.g_s32Language]; } }



	}
}
