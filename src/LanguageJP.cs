/*
 * Holds the Japanese text as public string fields whose initializers are the defaults, under the
 * same field names as LanguageIT. It is marked [Serializable] so a serializer can save and restore
 * it. Some values stay in English, such as the record, result and Next labels, and several values
 * are empty strings.
 */
using System;

[Serializable]
public class LanguageJP
{
	public string home_tryoutText = "フルバージョンをダウンロードしよう！";

	public string preview_name_1 = "寺院";

	public string preview_name_2 = "教会";

	public string preview_name_3 = "階段";

	public string preview_name_4 = "古民家";

	public string preview_name_5 = "城壁";

	public string preview_name_6 = "オフィスビル";

	public string preview_name_7 = "橋";

	public string preview_name_8 = "コロシアム";

	public string preview_name_9 = "火星着陸船";

	public string preview_name_10 = "記念碑";

	public string preview_name_11 = "エッフェル塔";

	public string preview_name_12 = "神社";

	public string preview_name_13 = "高架橋";

	public string preview_name_14 = "タイタニック";

	public string preview_name_15 = "ラプンツェルの塔";

	public string preview_name_16 = "インディーアリーナ";

	public string preview_name_17 = "ジェットコースター";

	public string preview_name_18 = "アーケードマシン";

	public string preview_name_19 = "ゲームシティHH";

	public string preview_name_20 = "コンペティションプロ";

	public string preview_needMoreStars = "ブロックが<br>もっと必要ですね。";

	public string preview_not_available = "フルバージョンでのみ再生可能。";

	/// <summary>
	/// Like the Italian labels, this ends in a colon and a space, so a value appended after it
	/// stays separate.
	/// </summary>
	public string game_newRecord = "New record : ";

	public string game_result = "Result : ";

	public string game_gameOverText = "Game Over";

	/// <summary>
	/// Ends with "あなたのJokerは", a phrase left open. Because game_taskText2 is empty here, the whole
	/// task message sits in this one value.
	/// </summary>
	public string game_taskText1 = "ブロックを<br>地面に落とさずに<br>どんどん集めよう！<br><br>あなたのJokerは";

	public string game_taskText2 = "";

	public string game_lastRecord = "Record : ";

	public string pref_name = "環境設定";

	public string pref_grafik = "グラフィックの向上";

	public string pref_sound = "サウンドトラック";

	public string pref_fx = "Fx-サウンド";

	public string pref_kaufenText = "App Store からフルバージョンをダウンロードします。AppStoreへ->";

	public string pref_dankeText = "フルバージョンをプレイしていただき<br>ありがとうございます<br>あなたはロックスターです！";

	public string hinweis_rotate = "回転させる";

	public string hinweis_zoom = "ズーム";

	public string hinweis_tap = "削除石";

	/// <summary>
	/// Both values are empty strings, unlike the Italian fragments, so anything that joins them
	/// adds no text from these fields.
	/// </summary>
	public string hinweis_du_hast = "";

	public string hinweis_Joker = "";

	public string wahnsinn_text_1 = "素晴らしい！<br>最高！<br>完璧です！";

	public string wahnsinn_text_2 = "あなたは素晴らしい<br>プレイヤーです！";

	public string kloetzchenHinweis = "このブロックを<br>外そう！";

	public string jokerLegende = "Joker";

	public string help_headline = "どうやって遊ぶの？";

	public string help_text_1 = "ランダムに選ばれたブロックをひとつずつ外していきます。";

	public string help_text_2 = "どうしても外せないブロックがあればJokerを使いましょう。<br>勝ち取った星の数だけ新たなJokerをもらえます。";

	public string help_text_3 = "Jokerを使うとそのブロックは<br>後回しにされてゲームの最後に外すことになります。";

	public string next_brick = "Next";
}
