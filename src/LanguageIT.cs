/*
 * Holds the Italian text for the game's screens as public string fields whose initializers are the
 * default values. The [Serializable] attribute lets a serializer write these fields out and read
 * them back, which can replace the defaults. The field names are grouped by prefix: home, preview,
 * game, pref, hinweis, wahnsinn and help. LanguageJP declares the same field names, so a caller
 * can pick either class and read the same field.
 */
using System;

[Serializable]
public class LanguageIT
{
	public string home_tryoutText = "Acquista qui la versione completa!";

	/// <summary>
	/// The preview names are numbered 1 to 20, with no 0, and match the twenty preview_name fields
	/// in LanguageJP.
	/// </summary>
	public string preview_name_1 = "Tempio";

	public string preview_name_2 = "Chiesa";

	public string preview_name_3 = "Le scale";

	public string preview_name_4 = "Vecchia casa";

	public string preview_name_5 = "Mura del castello";

	public string preview_name_6 = "Edificio per uffici";

	public string preview_name_7 = "Ponte";

	public string preview_name_8 = "Colosseo";

	public string preview_name_9 = "Mobile marziano";

	public string preview_name_10 = "Monumento";

	public string preview_name_11 = "Torre Eiffel";

	public string preview_name_12 = "Santuario";

	public string preview_name_13 = "Viadotto";

	public string preview_name_14 = "Titanic";

	public string preview_name_15 = "Torre di Rapunzel";

	public string preview_name_16 = "INDIE ARENA";

	public string preview_name_17 = "Montagne russe";

	public string preview_name_18 = "Macchina arcade";

	public string preview_name_19 = "Gamecity HH";

	public string preview_name_20 = "Competition Pro's";

	/// <summary>
	/// The text contains a &lt;br&gt; tag, so whatever displays it must interpret the tag, or the
	/// tag appears literally.
	/// </summary>
	public string preview_needMoreStars = "Hai bisogno di<br>più stelle ...";

	public string preview_not_available = "Giocabile solo nella versione completa.";

	/// <summary>
	/// These labels end in a colon and a space, so a value written directly after them stays
	/// separated: "Risultato : " followed by 120 reads "Risultato : 120".
	/// </summary>
	public string game_newRecord = "Nuovo record : ";

	public string game_result = "Risultato : ";

	public string game_gameOverText = "Game Over";

	public string game_taskText1 = "Raccogli il maggior numero<br>di pietre che puoi.";

	public string game_taskText2 = "Niente dovrebbe cadere sul pavimento!";

	public string game_lastRecord = "Record : ";

	public string pref_name = "Impostazioni";

	public string pref_grafik = "Miglioramento grafico";

	public string pref_sound = "Colonna sonora";

	public string pref_fx = "Suoni Fx";

	public string pref_kaufenText = "Acquista la versione completa su App Store. Nell'App Store ->";

	public string pref_dankeText = "Grazie per aver giocato alla versione completa! Sei una rock star!";

	public string hinweis_rotate = "ruotare";

	public string hinweis_zoom = "Ingrandisci";

	public string hinweis_tap = "rimuovere la pietra";

	/// <summary>
	/// These two values are fragments, "Hai" and "jolly!", and neither forms a sentence on its own.
	/// </summary>
	public string hinweis_du_hast = "Hai";

	public string hinweis_Joker = "jolly!";

	public string wahnsinn_text_1 = "Follia!<br>Mega rispetto!<br>Ce l'ho fatta!";

	public string wahnsinn_text_2 = "Sei davvero un buon giocatore!";

	public string kloetzchenHinweis = "Rimuovi un blocco<br>del genere!";

	public string jokerLegende = "Jolly";

	public string help_headline = "Come funziona il gioco?";

	public string help_text_1 = "Vi sarà data a caso che tipo di blocchi si può togliere.";

	public string help_text_2 = "Hai sempre un jolly per partita. Usa il jolly quando una pietra non può essere rimossa. Con ogni stella che guadagni, ottieni un altro jolly.";

	public string help_text_3 = "Se usi un jolly, il blocco viene posizionato alla fine della lista, quindi torna alla fine!";

	public string next_brick = "Il prossimo";
}
