namespace CyroNix {
	/// <summary>
	/// 言語
	/// </summary>
	public class clsLocalize {

		////////////////////////////////////////
		// 列挙

		/// <summary>
		/// 言語
		/// </summary>
		public enum enmLanguage {
			/// <summary>
			/// The numeric values are the contract: Japanese 0, Osaka dialect 1, English 2.
			/// g_s32Language and the k_Language_* constants carry plain ints, so inserting or
			/// reordering a member shifts every value after it.
			/// </summary>
			eJapanese = 0,  // 日本
			/// <summary>
			/// The constructor never picks this one. It is reached only when 1 is assigned to
			/// g_s32Language.
			/// </summary>
			eJapaneseOsakaDialect, // 日本 (大阪弁)
			/// <summary>
			/// This is the fallback the constructor uses for every installed UI culture other than
			/// Japanese (Japan).
			/// </summary>
			eEnglish,   // 英語
			/// <summary>
			/// This is not a language. It is the count of the members above (3), the exclusive
			/// upper bound the setter checks, and the initial backing value, so it must stay last.
			/// </summary>
			eMAX,       // 最大値
		}

		/// <summary>
		/// 言語 (switch の case 用。言語ComboBox の並び順)
		/// </summary>
		public const int k_Language_Ja = ((int)enmLanguage.eJapanese);
		/// <summary>
		/// Each constant is its enum member cast to int, so it follows the enum automatically.
		/// Being const int, it can serve as a case label when switching on the int g_s32Language
		/// without casting.
		/// </summary>
		public const int k_Language_JaOsaka = ((int)enmLanguage.eJapaneseOsakaDialect);
		/// <summary>
		/// English is 2 here, and the constructor assigns the same value when the installed culture
		/// is not Japanese (Japan).
		/// </summary>
		public const int k_Language_Eng = ((int)enmLanguage.eEnglish);

		////////////////////////////////////////
		// クラスメソッド

		/// <summary>
		/// コンストラクター
		/// </summary>
		public clsLocalize() {

			// 日本語だけ対応
			if ("Japanese (Japan)" == System.Globalization.CultureInfo.InstalledUICulture.EnglishName) {
				// The match is an exact compare of the culture's English name, so any culture
				// whose EnglishName differs falls through to English. InstalledUICulture is the OS
				// installation language, not CurrentUICulture. The language is static, so every
				// new clsLocalize instance overwrites whatever the user chose before.
				g_s32Language = ((int)enmLanguage.eJapanese);
			} else {
				// 未対応の言語では英語で
				g_s32Language = ((int)enmLanguage.eEnglish);
			}

		}

		////////////////////////////////////////
		// クラスプロパティ

		/// <summary>
		/// 言語
		/// </summary>
		public static int g_s32Language {
			// The property is static, so one language is shared by every window and every
			// instance, and there is no per-instance setting.
			get {
				// The backing field is returned as is. Until the constructor runs or a valid value
				// is set, this is eMAX (3), which matches none of the k_Language_* cases.
				return (t_s32Language);
			}
			// Out-of-range values are dropped silently, with no exception, and the previous
			// language stays. For example, assigning 3 or 5 leaves the value unchanged.
			set {
				// The strict < keeps eMAX itself out, so once a real language is set, this setter
				// cannot return the property to the unset value 3.
				if (value < ((int)enmLanguage.eMAX)) {
					// Apart from its initializer, this is the only write to t_s32Language.
					t_s32Language = value;
				}
			}
		}
		/// <summary>
		/// 言語
		/// </summary>
		private static int t_s32Language = ((int)enmLanguage.eMAX);

		/// <summary>
		/// 設定で表示している言語(メニュー)日本語
		/// </summary>
		public static readonly string g_oStr_Ja = "日本語(Japanese)";

		/// <summary>
		/// 設定で表示している言語(メニュー)大阪弁
		/// </summary>
		public static readonly string g_oStr_JaOsaka = "大阪弁(Osaka dialect)";

		/// <summary>
		/// 設定で表示している言語(メニュー)英語
		/// </summary>
		public static readonly string g_oStr_Eng = "英語(English)";

		/// <summary>
		/// 隠しメッセージ
		/// </summary>
		public static readonly string[] g_ocStrs_SecretMessage = {
				"ねぇねぇ、今仕事中？",
				"今日呑みに行かない？",
				"何か作るの？",
				"頑張ってるね！",
				"おかえんなさい",
				"ごきげんよう",
				"さー行ってみよう",
				"はい、みんな、おはようさん！",
				"はい、どうも～",
				"どやさ？どやさ？",
				"いい感じ！",
				"なんかフガフガ臭い…",
				"風呂入った？",
				"ラン　ラーララ　ラン　ラン　ラン♪",
				"　ウ　シ　ロ　ヲ　ミ　ル　ナ　",
				"　コ　ブ　シ　ヲ　ニ　ギ　レ　",
				"　ミ　ン　ナ　ニ　ハ　ナ　イ　シ　ョ　ダ　ヨ　",
				"　フ　キ　ア　レ　ナ　サ　イ　",
				"つこてる豆が違う",
				"ダンスは上手く踊れません",
				"2進数使ってる？",
				"16進数で今何時？",
				"今日も朝から帰りたい",
				"テレワークでも帰りたい",
				"24時間働けますか？",
				"具材を引き立てるトマトのソース",
				"まぜるな危険",
				"生きたまま腸に届きます",
				"ワンダーーーーーーーーーーーーーーーーーーーーーー！",
				"思ってたんと違うぞー！って？",
				"もっと、こう、あるだろう？",
				"なっ？ よろしいやんか",
				"それはワンパクやなぁ",
				"ムーーーーーーー！　ウーーーーーー！",
				"カッ　カッ　カッ",
				"結果にコミットする",
				"爆破直前のビルから飛び出したい",
				"今日の天気予報：晴れ、ところにより曇、ところにより雨",
				"犬が西向きゃ尾は？",
				"連絡が遅くなりましたが、体調不良で遅刻します",
				"肩を噛んでやろうか？",
				"今日これが終わったら説教な",
				"早すぎる最適化は諸悪の根源である",
				"人の振り見て我が振り Now On Sale",
				"他にもおかん何か言うてなかったか？　んん？",
				"Follow me! ： https://social.example/sample_dev",
				"C# + .NET + WPF で作ってます",
				"C#はいいぞ//",
				"C#はヘッダー書かなくていいし、メモリー管理しなくていいし、控えめに言って最&高",
				"普段は C# + MonoGame でゲームを作ってるけど、ゲーム開発の主流はC++です",
				"MonoGame はいいが FNA もいいぞ",
				"重い処理は最適化を頑張るよりスレッドに",
				"あぁ夜明けがやって来ない夜は無い",
				"あぁ夜明けがそこまで来ている",
				"胸に大きな夢と少しの勇気を吸い込み立ち上がってね",
				"あぁそろそろやるときゃやるから",
				"温泉でも行こうなんていつも話してる",
				"時流れて振り向けば 世の中すべて幻想",
				"色即是空これ洗心か？ でも夜が明けてもまだ妄想か？",
				"水兵リーベー僕の船",
				"海が好きだー！",
				"とにかくやれ！",
				"何かしら行動を起こせばそれに対して 反応がある事に気づくことができるだろう",
				"ああどんな辛い試練もこの人生の彩",
				"勝つ者は決してやめない やめる者は決して勝たない",
				"一番だまし易い人間は すなわち 自分自身である",
				"最悪なのは何もしない事だ",
			"Quicker → QuickerQuicker → CyroNix",
			"プログラムで解らない時は、Copilot(BingChat) か Chat-GPT か Gemini で聞くと吉",
			"胸の乾いた汗が心の奥に染みてゆくツールです",
			"ここのメッセージは日本語のみです(Messages here are in Japanese only.)",
			"ここにメッセージが出てるの、いつ気付いた？",
			"Windows11は エクスプローラーがタブ化出来るのが👍",
			"Windows11のスタートメニューは Windows10仕様に早急に戻して下さい",
			"Copyright © SampleDevStudio",
			"今日の運勢：今週 一杯 休みます",
			"今日の運勢：隣の ジジイに 絡まれる",
			"今日の運勢：向かいの ババアに 舌打ちされる",
			"今日の運勢：鍵を 締めたか やり直す",
			"今日の運勢：近所の ガキに 無視される",
		};

		/// <summary>
		/// 老害生産工場:TaskTray:「 取説を開く」
		/// </summary>
		public static readonly clsText g_ocTexts_TaskTray__manual = new clsText(
			" 取説を開く",  // 日本語
			" 取説開くやで",    // 大阪弁
			" Open manual");    // 英語

		/// <summary>
		/// 老害生産工場:TaskTray:「 設定を開く」
		/// </summary>
		public static readonly clsText g_ocTexts_TaskTray__setting = new clsText(
			"設定を開く",   // 日本語
			"設定開くやで", // 大阪弁
			"Open setting window"); // 英語

		/// <summary>
		/// 老害生産工場:TaskTray:「 インストールフォルダー開く」
		/// </summary>
		public static readonly clsText g_ocTexts_TaskTray__installFolder = new clsText(
			"インストールフォルダー開く",   // 日本語
			"インストールフォルダー開くやで",   // 大阪弁
			"Open install folder"); // 英語

		/// <summary>
		/// 老害生産工場:TaskTray:「 配布サイト (URL) を開く」
		/// </summary>
		public static readonly clsText g_ocTexts_TaskTray__updateUrl = new clsText(
			"配布サイト (URL) を開く",  // 日本語
			"配布サイト (URL) を開くやで",  // 大阪弁
			"Open distribution site (URL)");    // 英語

		/// <summary>
		/// 老害生産工場:TaskTray:「 不具合報告 𝕏 (Twitter URL) を開く」
		/// </summary>
		public static readonly clsText g_ocTexts_TaskTray__TwitterUrl = new clsText(
			"不具合報告 𝕏 (Twitter URL) を開く",    // 日本語
			"不具合報告 𝕏 (Twitter URL) を開くやで",    // 大阪弁
			"Open bug report 𝕏 (Twitter URL)");     // 英語

		/// <summary>
		/// 老害生産工場:TaskTray:「 を終了する」
		/// 【注意】前に "CyroNix" が入る
		/// </summary>
		public static readonly clsText g_ocTexts_TaskTray__exit = new clsText(
			" を終了する",  // 日本語
			" を終了するやで",  // 大阪弁
			" exit");   // 英語

		/// <summary>
		/// 老害生産工場:TaskTray:「 を終了しますか？」
		/// 【注意】前に "CyroNix" が入る
		/// </summary>
		public static readonly clsText g_ocTexts_TaskTray__exitQ = new clsText(
			" を終了しますか？",    // 日本語
			" を終了してええんか？",    // 大阪弁
			" exit?");  // 英語

		/// <summary>
		/// 老害生産工場:Main:「 キー で切り替えます」
		/// 【注意】前に「呼出しキーは」「alt + x 」「ウインドウ表示状態が切り替わります」が入る
		/// </summary>
		public static readonly clsText g_ocTexts_Main__switch = new clsText(
			" キー で切り替えます",  // 日本語
			" キー で切り替えやで", // 大阪弁
			" Key Switching");   // 英語

		/// <summary>
		/// 老害生産工場:Union:「 ：閉じるのね…」
		/// </summary>
		public static readonly clsText g_ocTexts_Union__closed = new clsText(
			"：閉じるのね…",    // 日本語
			"：閉じんのかい！", // 大阪弁
			"：Closing...");    // 英語

		/// <summary>
		/// 老害生産工場:Main:「 ：セーブデータから正常に取得出来なかったので一部初期値で起動しました」
		/// </summary>
		public static readonly clsText g_ocTexts_Main__saveError = new clsText(
			"：セーブデータから正常に取得出来なかったので一部初期値で起動しました",   // 日本語
			"：セーブデータから正常に取得出来なかったので一部初期値で起動したやで",    // 大阪弁
			"：Start with default values because of an error in the save data.");   // 英語

		/// <summary>
		/// 老害生産工場:Main:「           [Tab]キーで実行」
		/// </summary>
		public static readonly clsText g_ocTexts_Main__tab = new clsText(
			"          [Tab]キーで実行",  // 日本語
			"          [Tab]キーで実行やで",  // 大阪弁
			"          [Tab]key to confirm");  // 英語

		/// <summary>
		/// 老害生産工場:Main:「           [Tab]キーでフォルダーを開きます：「 {0} 」」
		/// </summary>
		public static readonly clsText g_ocTexts_Main__tabFolder = new clsText(
			"          [Tab]キーでフォルダーを開きます：「 {0} 」",  // 日本語
			"          [Tab]キーでフォルダーを開くやで：「 {0} 」",  // 大阪弁
			"          [Tab]key to open folder：「 {0} 」");    // 英語

		/// <summary>
		/// 老害生産工場:Main:「 ：コマンドが未登録です」
		/// </summary>
		public static readonly clsText g_ocTexts_Main__comNot = new clsText(
			"：コマンドが未登録です",   // 日本語
			"：コマンドが未登録やで",   // 大阪弁
			"：Command not registered."); // 英語

		/// <summary>
		/// 老害生産工場:Main:「 ：変更を保存しました！」
		/// </summary>
		public static readonly clsText g_ocTexts_Main__changeSaved = new clsText(
			"：変更を保存しました！",   // 日本語
			"：変更を保存したやで！",   // 大阪弁
			"：Changes saved!");    // 英語

		/// <summary>
		/// 老害生産工場:Main:「 ：エクスプローラー起動しました」
		/// </summary>
		public static readonly clsText g_ocTexts_Main__runExploler = new clsText(
			"：エクスプローラー起動しました",   // 日本語
			"：エクスプローラー起動したで", // 大阪弁
			"：Explorer run.");     // 英語

		/// <summary>
		/// 老害生産工場:Main:「 ：エクスプローラー起動エラーでした」
		/// </summary>
		public static readonly clsText g_ocTexts_Main__runExplolerError = new clsText(
			"：エクスプローラー起動エラーでした",  // 日本語
			"：エクスプローラー起動エラーやったで",    // 大阪弁
			"：Explorer run error.");   // 英語

		/// <summary>
		/// 老害生産工場:Main:「 ：ブラウザー起動しました」
		/// </summary>
		public static readonly clsText g_ocTexts_Main__runBrowser = new clsText(
			"：ブラウザー起動しました",    // 日本語
			"：ブラウザー起動したで",   // 大阪弁
			"：Browser run.");      // 英語

		/// <summary>
		/// 老害生産工場:Main:「 ：起動しました」
		/// </summary>
		public static readonly clsText g_ocTexts_Main__run = new clsText(
			"：起動しました",   // 日本語
			"：起動したで", // 大阪弁
			"：Run.");      // 英語

		/// <summary>
		/// 老害生産工場:Main:「 ]コマンドが何かのエラーでした」
		/// 【注意】最初に "[" が入る
		/// </summary>
		public static readonly clsText g_ocTexts_Main__comError = new clsText(
			" ]コマンドが何かのエラーでした",  // 日本語
			" ]コマンド、なんかエラーやったで",    // 大阪弁
			" ]Command is some kind of error.");    // 英語

		/// <summary>
		/// 老害生産工場:Main:「 ：何かのエラーでした」
		/// </summary>
		public static readonly clsText g_ocTexts_Main__someError = new clsText(
			"：何かのエラーでした", // 日本語
			"：なんかエラーやったで",   // 大阪弁
			"：Some kind of error.");// 英語

		/// <summary>
		/// 老害生産工場:Main:「 ：ファイルが開けませんでした」
		/// </summary>
		public static readonly clsText g_ocTexts_Main__fileError = new clsText(
			"：ファイルが開けませんでした",    // 日本語
			"：なんかファイル開かれへんで",  // 大阪弁
			"：File open error.");      // 英語

		/// <summary>
		/// 老害生産工場:Main:「 フルパス　取得完了」の id=0 の "\nフルパス\n"
		/// </summary>
		public static readonly clsText g_ocTexts_Main__fullPath = new clsText(
			"\nフルパス\n",    // 日本語
			"\nフルパス\n",    // 大阪弁
			"\nFull path\n");     // 英語

		/// <summary>
		/// 老害生産工場:Main:「 ：クリップボードにもフルパスコピーしました」の「改行なしパス」
		/// </summary>
		public static readonly clsText g_ocTexts_Main__clipCopyNoEnter = new clsText(
			"：クリップボードにもフルパス(ファイル名で改行無し)をコピーしました", // 日本語
			"：クリップボードにもフルパス(ファイル名で改行無し)をコピーしたで", // 大阪弁
			"：Copied the full path (file name with no line breaks) to the clipboard.");  // 英語

		/// <summary>
		/// 老害生産工場:Main:「 ：クリップボードにもフルパスコピーしました」の「改行付きパス」
		/// </summary>
		public static readonly clsText g_ocTexts_Main__clipCopyEnter = new clsText(
			"：クリップボードにもフルパス(ファイル名で改行付き)をコピーしました", // 日本語
			"：クリップボードにもフルパス(ファイル名で改行付き)をコピーしたで", // 大阪弁
			"：Copied the full path (file name with line breaks) to the clipboard.");     // 英語

		/// <summary>
		/// 老害生産工場:Main:「 ：クリップボードにもフルパスコピーしました」
		/// 【注意】最後に、改行 or 改行無しが付く
		/// </summary>
		public static readonly clsText g_ocTexts_Main__clipCopy = new clsText(
			"：クリップボードにもフルパスをコピーしました",  // 日本語
			"：クリップボードにもフルパスをコピーしたで",    // 大阪弁
			"：Copied the full path to the clipboard."); // 英語

		/// <summary>
		/// 老害生産工場:Main:「 ：既にエクスプローラーで開いていたので、アクティブにました」
		/// </summary>
		public static readonly clsText g_ocTexts_Main__explolerActive = new clsText(
			"：既にエクスプローラーで開いていたので、アクティブにました",    // 日本語
			"：既にエクスプローラーで開いてたので、アクティブにしたで",   // 大阪弁
			"：Already open in Explorer, so it active.");   // 英語

		/// <summary>
		/// 老害生産工場:Main:「 ：そのコマンドやフォルダーは無いです」
		/// 【注意】{0}にフォルダーの名前が入る
		/// </summary>
		public static readonly clsText g_ocTexts_Main__noCommandFolder = new clsText(
			"：そのコマンドやフォルダーは無いです：「 {0} 」",   // 日本語
			"：そんなコマンドやフォルダー無いで？：「 {0} 」",    // 大阪弁
			"：No such command & folder：「 {0} 」");    // 英語

		/// <summary>
		/// 老害生産工場:Main:「 ：そのフォルダーは無いです」
		/// 【注意】{0}にフォルダーの名前が入る
		/// </summary>
		public static readonly clsText g_ocTexts_Main__noFolder = new clsText(
			"：そのフォルダーは無いです：「 {0} 」",    // 日本語
			"：そんなフォルダー無いで？：「 {0} 」",  // 大阪弁
			"：No such folder：「 {0} 」");      // 英語

		/// <summary>
		/// 老害生産工場:Main:「 ：メモ欄を表示しました」
		/// </summary>
		public static readonly clsText g_ocTexts_Main__openedMemo = new clsText(
			"：メモ欄を表示しました", // 日本語
			"：メモ欄を表示したやで",   // 大阪弁
			"：Opened Memo");   // 英語

		/// <summary>
		/// 老害生産工場:Setting:「 (設定画面)」
		/// 【注意】前に "CyroNix" が入る
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__title = new clsText(
			" (設定画面)",  // 日本語
			" (設定画面な)",    // 大阪弁
			" (Setting window)");   // 英語

		/// <summary>
		/// 老害生産工場:Setting:「↑色」
		/// 【注意】ボタンの文字数削減の為、色の後に「背景」は付かない
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__buttonColUp = new clsText(
			"↑色",  // 日本語
			"↑色",  // 大阪弁
			"↑Col");    // 英語

		/// <summary>
		/// 老害生産工場:Setting:「↓色」
		/// 【注意】ボタンの文字数削減の為、色の後に「背景」は付かない
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__buttonColDown = new clsText(
			"↓色",  // 日本語
			"↓色",  // 大阪弁
			"↓Col");    // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：呼び出しキー」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__textKey = new clsText(
			"：呼び出しキー",    // 日本語
			"：呼び出しキー",    // 大阪弁
			"：Access key");    // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：サウンド」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__textSound = new clsText(
			"：サウンド", // 日本語
			"：サウンド", // 大阪弁
			"：Sound");     // 英語

		/// <summary>
		/// 老害生産工場:Setting:「ログ全削除」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__textLog = new clsText(
			"ログ全削除", // 日本語
			"ログ全削除", // 大阪弁
			"Log removal");     // 英語

		/// <summary>
		/// 老害生産工場:Setting:「言語：」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__textLang = new clsText(
			"言語：", // 日本語
			"言語：", // 大阪弁
			"Language：");  // 英語

		/// <summary>
		/// 老害生産工場:Setting:「」を割り当てました
		/// 【注意】前に {使えるキー} が入る
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__newKey = new clsText(
			"」を割り当てました",    // 日本語
			"」を割り当てたったで",  // 大阪弁
			"」Assigned.");     // 英語

		/// <summary>
		/// 老害生産工場:Setting:「そのキーは使えません」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__noKey0 = new clsText(
			"そのキーは使えません",   // 日本語
			"そのキーはあかん。あかんもんはあかん",    // 大阪弁
			"Not that key."); // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：一般的な「 {0} キー」には割り当てられないので、「 {1} 」のまま未変更です」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__noKey1 = new clsText(
			"：一般的な「 {0} キー」には割り当てられないので、「 {1} 」のまま未変更です",   // 日本語
			"：一般的な「 {0} キー」には割り当てらへんで。「 {1} 」のまま未変更やで", // 大阪弁
			"：General keys 「 {0} 」cannot be assigned. It remains the 「 {1} 」key.");   // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：ここは全ての設定画面です。変更して閉じたら自動で保存します」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__explanation = new clsText(
			"：ここは全ての設定画面です。変更して閉じたら自動で保存します",  // 日本語
			"：ここは全ての設定画面なんや。変更して閉じたら自動で保存するやで",    // 大阪弁
			"：This is all the settings window. It will automatically save when you make changes and close it.");   // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：[{0}]番の「 {1} 」を更新しました」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__update = new clsText(
			"：[{0}]番の「 {1} 」を更新しました", // 日本語
			"：[{0}]番の「 {1} 」を更新したやで", // 大阪弁
			"：Updated number[{0}] 「 {1} 」");      // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：最後尾に「 {0} 」を追加しました」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__addLast = new clsText(
			"：最後尾に「 {0} 」を追加しました", // 日本語
			"：最後尾に「 {0} 」を追加したやで", // 大阪弁
			"：「 {0} 」added at the end of the line.");      // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：先に、↑のListを選んでからこのボタン押して下さい」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__upList = new clsText(
			"：先に、↑のListを選んでからこのボタン押して下さい",  // 日本語
			"：ちゃうねん、↑のListを選んでからこのボタン押すんや",   // 大阪弁
			"：No. Please select the list ↑ and then press this button.");   // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：「{0}」を1つ上に移動しました」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__move_up = new clsText(
			"：「{0}」を1つ上に移動しました",   // 日本語
			"：「{0}」を1つ上に移動したで", // 大阪弁
			"：「{0}」Moved up one.");      // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：「{0}」を1つ下に移動しました」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__move_down = new clsText(
			"：「{0}」を1つ下に移動しました",   // 日本語
			"：「{0}」を1つ下に移動したで", // 大阪弁
			"：「{0}」Moved down one.");    // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：追加したいフォルダを選択して下さい」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__addFolder = new clsText(
			"：追加したいフォルダを選択して下さい",  // 日本語
			"：追加したいフォルダを選択してや～",    // 大阪弁
			"：Select the folder you wish to add.");    // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：更新したいフォルダを選択して下さい」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__updateFolder = new clsText(
			"：更新したいフォルダを選択して下さい",  // 日本語
			"：更新したいフォルダを選択してや～",    // 大阪弁
			"：Select the folder you wish to update.");     // 英語

		/// <summary>
		/// 老害生産工場:Setting:「 」は既に登録されています」
		/// 【注意】文字列が前に伸びるので、注意
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__already = new clsText(
			" 」は既に登録されています", // 日本語
			" 」は既に登録されてるやで", // 大阪弁
			" 」is already registered.");       // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：[{0}]番に「 {1} 」を追加しました」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__add = new clsText(
			"：[{0}]番に「 {1} 」を追加しました",  // 日本語
			"：[{0}]番に「 {1} 」を追加したやで",  // 大阪弁
			"：「 {1} 」added to number[{0}].");    // 英語

		/// <summary>
		/// 老害生産工場:Setting:「 」を削除しますか？」
		/// 【注意】文字列が前に伸びるので、注意
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__deleteQ = new clsText(
			" 」を削除しますか？",   // 日本語
			" 」を削除してええんか？",   // 大阪弁
			"」Delete?");   // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：[{0}]番を削除しました」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__delete = new clsText(
			"：[{0}]番を削除しました", // 日本語
			"：[{0}]番を削除したやで",   // 大阪弁
			"：Number [{0}] deleted.");    // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：[{0}]番の背景色を (A:{1}, R:{2}, G:{3}, B:{4}) に変更しました」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__color = new clsText(
			"：[{0}]番の背景色を (A:{1}, R:{2}, G:{3}, B:{4}) に変更しました",   // 日本語
			"：[{0}]番の背景色を (A:{1}, R:{2}, G:{3}, B:{4}) に変更したやで",   // 大阪弁
			"：Changed background colour of number [{0}] to (A:{1}, R:{2}, G:{3}, B:{4})");  // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：一番上なので、これより上は無いです」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__upLimit = new clsText(
			"：一番上なので、これより上は無いです",  // 日本語
			"：一番上なので、これより上は無いで",  // 大阪弁
			"：It's the top of the list and there is no higher.");  // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：[{0}]番の背景色を 1つ上と同じ色にしました」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__upColor = new clsText(
			"：[{0}]番の背景色を 1つ上と同じ色にしました",  // 日本語
			"：[{0}]番の背景色を 1つ上と同じ色にしたやで",  // 大阪弁
			"：The background colour of the number [{0}] is the same as the one above.");   // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：一番下なので、これより下は無いです」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__downLimit = new clsText(
			"：一番下なので、これより下は無いです",  // 日本語
			"：一番下なので、これより下は無いで",  // 大阪弁
			"：It's the bottom of the list, so don't go any lower.");   // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：[{0}]番の背景色を 1つ下と同じ色にしました」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__downColor = new clsText(
			"：[{0}]番の背景色を 1つ下と同じ色にしました",   // 日本語
			"：[{0}]番の背景色を 1つ下と同じ色にしたやで",   // 大阪弁
			"：The background colour of the number [{0}] is the same as the one below.");   // 英語

		/// <summary>
		/// 老害生産工場:Setting:「使用順に戻す」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__sortUse = new clsText(
			"使用順に戻す", // 日本語
			"使用順に戻すで", // 大阪弁
			"Order of use");  // 英語

		/// <summary>
		/// 老害生産工場:Setting:「一時Sort」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__sort = new clsText(
			"一時Sort",     // 日本語
			"一時Sort",     // 大阪弁
			"Temporary sort");  // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：先に、↓のListを選んでからこのボタン押して下さい」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__downList = new clsText(
			"：先に、↓のListを選んでからこのボタン押して下さい",  // 日本語
			"：ちゃうねん、↓のListを選んでからこのボタン押すんや",    // 大阪弁
			"：No. Please select the list ↓ and then press this button.");  // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：[{0}]番の「 {1} 」を削除しました」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__delete2 = new clsText(
			"：[{0}]番の「 {1} 」を削除しました",    // 日本語
			"：[{0}]番の「 {1} 」を削除したやで",    // 大阪弁
			"：Deleted [{1}] at number [{0}]");     // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：サウンドを on にしました」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__soundOn = new clsText(
			"：サウンドを on にしました",    // 日本語
			"：サウンドを on にしたやで",    // 大阪弁
			"：Sound on.");     // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：サウンドを off にしました」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__soundOff = new clsText(
			"：サウンドを off にしました",   // 日本語
			"：サウンドを off にしたやで",   // 大阪弁
			"：Sound off.");    // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：ログを全て削除しました」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__deleteLog = new clsText(
			"：ログを全て削除しました",   // 日本語
			"：ログを全て削除したやで",   // 大阪弁
			"：All logs deleted.");  // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：削除するログがありません」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__noLog = new clsText(
			"：削除するログがありません",   // 日本語
			"：削除するログがあらへんで",   // 大阪弁
			"：No logs to delete.");    // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：ダイアログが開いたままです。閉じて下さい」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__dialogOpend = new clsText(
			"：ダイアログが開いたままです。閉じて下さい", // 日本語
			"：ダイアログが開いてるやん。閉じてや", // 大阪弁
			"：Dialog is activated. Please close.");  // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：編集画面が開いたままです。閉じて下さい」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__openedWindow2 = new clsText(
			"：編集画面が開いたままです。閉じて下さい", // 日本語
			"：編集画面が開いてるやん。閉じてや",   // 大阪弁
			"：Edit window is activated. Please close.");    // 英語

		/// <summary>
		/// 老害生産工場:Setting:「：Folderリストにドラッグ・アンド・ドロップ出来るのはフォルダーのみです」
		/// </summary>
		public static readonly clsText g_ocTexts_Setting__onlyFolderDaD = new clsText(
			"：Folderリストにドラッグ・アンド・ドロップ出来るのはフォルダーのみです",  // 日本語
			"：Folderリストにドラッグ・アンド・ドロップ出来るのはフォルダーのみやで",  // 大阪弁
			"：Only folders can be drag and drop folder list.");    // 英語

		/// <summary>
		/// 老害生産工場:LauncherEdit:「 (編集画面)」
		/// 【注意】前に "CyroNix" _ 文字 _ "Edit" が入る
		/// </summary>
		public static readonly clsText g_ocTexts_LauncherEdit__title = new clsText(
			" (編集画面)",  // 日本語
			" (編集画面な)",    // 大阪弁
			" (Edit window)");  // 英語

		/// <summary>
		/// 老害生産工場:LauncherEdit:「コマンド：」
		/// </summary>
		public static readonly clsText g_ocTexts_LauncherEdit__textCom = new clsText(
			"コマンド：",   // 日本語
			"コマンド：",   // 大阪弁
			"Command：");   // 英語

		/// <summary>
		/// 老害生産工場:LauncherEdit:「"フルパス：」
		/// </summary>
		public static readonly clsText g_ocTexts_LauncherEdit__textPath = new clsText(
			"フルパス：",   // 日本語
			"フルパス：",   // 大阪弁
			"Full path："); // 英語

		/// <summary>
		/// 老害生産工場:LauncherEdit:「"[option]作業フォルダー：」
		/// </summary>
		public static readonly clsText g_ocTexts_LauncherEdit__textWorking = new clsText(
			"[option]作業フォルダー：",  // 日本語
			"[option]作業フォルダー：",  // 大阪弁
			"[option]Working Folder：");    // 英語

		/// <summary>
		/// 老害生産工場:LauncherEdit:「"[option]exe引数：」
		/// </summary>
		public static readonly clsText g_ocTexts_LauncherEdit__textArg = new clsText(
			"[option]exe引数：",    // 日本語
			"[option]exe引数：",    // 大阪弁
			"[option]exe argument："); // 英語

		/// <summary>
		/// 老害生産工場:LauncherEdit:「コマンドの「 {0} 」は既に登録されています」
		/// </summary>
		public static readonly clsText g_ocTexts_LauncherEdit__already = new clsText(
			"コマンドの「 {0} 」は既に登録されています",  // 日本語
			"コマンドの「 {0} 」は既に登録されてるやで",  // 大阪弁
			"The command「 {0} 」is already registered.");   // 英語

		/// <summary>
		/// 老害生産工場:LauncherEdit:「：Launcherの新規作成画面です。作業フォルダーとexe引数はオプション」
		/// </summary>
		public static readonly clsText g_ocTexts_LauncherEdit__new = new clsText(
			"：Launcherの新規作成画面です。作業フォルダーとexe引数はオプションなので無くてもいいです",    // 日本語
			"：Launcherの新規作成画面やで。作業フォルダーとexe引数はオプションやから無くてもええやで",    // 大阪弁
			"：New Launcher creation window. The working folder and exe argument are optional and can be omitted.");    // 英語

		/// <summary>
		/// 老害生産工場:LauncherEdit:「既に登録しているLauncherの編集画面です。作業フォルダーとexe引数はオプション」
		/// </summary>
		public static readonly clsText g_ocTexts_LauncherEdit__update = new clsText(
			"：既に登録しているLauncherの編集画面です。作業フォルダーとexe引数はオプションなので無くてもいいです",    // 日本語
			"：既に登録しているLauncherの編集画面やで。作業フォルダーとexe引数はオプションやから無くてもええやで",    // 大阪弁
			"：edit window of the Launcher already registered. The working folder and exe argument are optional and do not need to be there."); // 英語

		/// <summary>
		/// 老害生産工場:LauncherEdit:「：選択して下さい」
		/// </summary>
		public static readonly clsText g_ocTexts_LauncherEdit__select = new clsText(
			"：選択して下さい",  // 日本語
			"：はよ選択してや",  // 大阪弁
			"：plz Select.");   // 英語

		/// <summary>
		/// 老害生産工場:LauncherEdit:「：フルパスに反映しました」
		/// </summary>
		public static readonly clsText g_ocTexts_LauncherEdit__fullPath = new clsText(
			"：フルパスに反映しました",    // 日本語
			"：フルパスに反映したやで",    // 大阪弁
			"：Reflected in the full path.");   // 英語

		/// <summary>
		/// 老害生産工場:LauncherEdit:「：フォルダーを選択して下さい」
		/// </summary>
		public static readonly clsText g_ocTexts_LauncherEdit__selectFolder = new clsText(
			"：フォルダーを選択して下さい",    // 日本語
			"：フォルダーを選択してや", // 大阪弁
			"：plz Select folder.");    // 英語

		/// <summary>
		/// 老害生産工場:LauncherEdit:「：作業フォルダーに反映しました」
		/// </summary>
		public static readonly clsText g_ocTexts_LauncherEdit__folder = new clsText(
			"：作業フォルダーに反映しました",  // 日本語
			"：作業フォルダーに反映したやで",  // 大阪弁
			"：Reflected in the working folder.");  // 英語

		/// <summary>
		/// 老害生産工場:LauncherEdit:「コマンドとフルパスは必須です」
		/// </summary>
		public static readonly clsText g_ocTexts_LauncherEdit__required = new clsText(
			"コマンドとフルパスは必須です",  // 日本語
			"コマンドとフルパスは必須やで",  // 大阪弁
			"Command and full path are required.");   // 英語

		/// <summary>
		/// 老害生産工場:LauncherEdit:「：そのフルパスは存在しません」
		/// </summary>
		public static readonly clsText g_ocTexts_LauncherEdit__noPath = new clsText(
			"：そのフルパスは存在しません：「 {0} 」",   // 日本語
			"：そのフルパスは存在せんで：「 {0} 」", // 大阪弁
			"：Its full path does not exist：「 {0} 」");   // 英語

		/// <summary>
		/// 老害生産工場:LauncherEdit:「：その作業フォルダーは存在しません」
		/// </summary>
		public static readonly clsText g_ocTexts_LauncherEdit__noWork = new clsText(
			"：その作業フォルダーは存在しません：「 {0} 」",  // 日本語
			"：その作業フォルダーは存在せんで：「 {0} 」",    // 大阪弁
			"：Its working folder does not exist：「 {0} 」");  // 英語

	}
}
