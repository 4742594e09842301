/*
 * Holds the Portuguese interface texts, with the same field names as the Dutch class and a default
 * value for each field. The texts cover the store prompt, twenty level names, in-game captions,
 * settings labels, control hints, the perfect-run message and the help page. The class is
 * serializable, so Unity can store it inside another object, where saved values replace these
 * defaults.
 */
using UnityEngine;

[System.Serializable]
public class LanguagePT : System.Object
{
  public string home_tryoutText = "Compre a versão completa aqui!";
  /// <summary>
  /// preview_name_1 to preview_name_20 give one name per level. The last entries keep the same
  /// wording as in the Dutch class.
  /// </summary>
  public string preview_name_1 = "Têmpora";
  public string preview_name_2 = "Igreja";
  public string preview_name_3 = "Escadas";
  public string preview_name_4 = "Casa velha";
  public string preview_name_5 = "Parede do castelo";
  public string preview_name_6 = "Prédio comercial";
  public string preview_name_7 = "Ponte";
  public string preview_name_8 = "Coliseu";
  public string preview_name_9 = "Marte móvel";
  public string preview_name_10 = "Monumento";
  public string preview_name_11 = "Torre Eiffel";
  public string preview_name_12 = "Santuário";
  public string preview_name_13 = "Viaduto";
  public string preview_name_14 = "Titânico";
  public string preview_name_15 = "Torre de Rapunzel";
  public string preview_name_16 = "INDIE ARENA";
  public string preview_name_17 = "Montanha russa";
  public string preview_name_18 = "Maquina de arcade";
  public string preview_name_19 = "Gamecity HH";
  public string preview_name_20 = "Competition Pro's";
  /// <summary>
  /// A TextMeshPro &lt;br&gt; tag splits this message into two lines.
  /// </summary>
  public string preview_needMoreStars = "Você precisa de<br>mais estrelas ...";
  public string preview_not_available = "Apenas jogável na versão completa.";

  /// <summary>
  /// As in the Dutch class, these captions end with a colon and a space so a value can follow
  /// directly.
  /// </summary>
  public string game_newRecord = "Novo recorde : ";
  public string game_result = "Resultado : ";
  public string game_gameOverText = "Game Over";
  public string game_taskText1 = "Recolha o máximo de pedras<br>que puder.";
  public string game_taskText2 = "Nada deve cair no chão!";
  public string game_lastRecord = "Registro : ";

  public string pref_name = "Definições";
  public string pref_grafik = "Melhoria gráfica";
  public string pref_sound = "Trilha sonora";
  public string pref_fx = "Fx-Sounds";
  public string pref_kaufenText = "Compre a versão completa na App Store. Para a App Store ->";
  public string pref_dankeText = "Obrigado por jogar a versão completa! Você é uma estrela do rock!";

  public string hinweis_rotate = "girar";
  public string hinweis_zoom = "ampliação";
  public string hinweis_tap = "remover pedra";
  /// <summary>
  /// The hint and legend labels use the word jokers, while help_text_2 uses coringa and curinga.
  /// </summary>
  public string hinweis_du_hast = "Você tem";
  public string hinweis_Joker = "jokers!";

  /// <summary>
  /// &lt;br&gt; breaks this message onto three lines when TextMeshPro renders it.
  /// </summary>
  public string wahnsinn_text_1 = "Loucura!<br>Mega Respeito!<br> consegui!";
  public string wahnsinn_text_2 = "Você é realmente um bom jogador!";

  public string kloetzchenHinweis = "Remova esse<br>bloco!";
  public string jokerLegende = "Jokers";

  public string help_headline = "Como vai esse jogo?";
  public string help_text_1 = "Você será dado aleatoriamente que tipo de blocos que você pode tirar.";
  public string help_text_2 = "Você sempre tem um coringa por jogo. Use o coringa quando uma pedra não puder ser removida. Com cada estrela que você ganha, você ganha mais um curinga.";
  public string help_text_3 = "Se você usar um joker, o bloco é colocado no final da lista, então ele volta no final!";
  /// <summary>
  /// Like every field here, this one shares its name with the matching Dutch field.
  /// </summary>
  public string next_brick = "Próximo";
}
