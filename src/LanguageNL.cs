/*
 * Holds the Dutch interface texts as public string fields with default values: the store prompt,
 * twenty level names, in-game captions, settings labels, control hints, the perfect-run message
 * and the help page. The class has no logic. It is marked serializable so Unity can store it
 * inside another object, where saved values replace these defaults. Its field names match the
 * Portuguese class one for one.
 */
using UnityEngine;

[System.Serializable]
public class LanguageNL : System.Object
{
  public string home_tryoutText = "Koop hier de volledige versie!";

  /// <summary>
  /// There are twenty level names, numbered from 1. Entries 16, 19 and 20 have exactly the same
  /// wording in the Portuguese class.
  /// </summary>
  public string preview_name_1 = "Tempel";
  public string preview_name_2 = "Kerk";
  public string preview_name_3 = "Trap";
  public string preview_name_4 = "Oud huis";
  public string preview_name_5 = "Kasteelmuur";
  public string preview_name_6 = "Kantoorgebouw";
  public string preview_name_7 = "Brug";
  public string preview_name_8 = "Coliseum";
  public string preview_name_9 = "Mars mobiel";
  public string preview_name_10 = "Monument";
  public string preview_name_11 = "Eiffeltoren";
  public string preview_name_12 = "Altaar";
  public string preview_name_13 = "Viaduct";
  public string preview_name_14 = "Titanic";
  public string preview_name_15 = "Raponsje's toren";
  public string preview_name_16 = "INDIE ARENA";
  public string preview_name_17 = "Achtbaan";
  public string preview_name_18 = "Arcade-machine";
  public string preview_name_19 = "Gamecity HH";
  public string preview_name_20 = "Competition Pro's";
  /// <summary>
  /// &lt;br&gt; is a TextMeshPro rich-text line break, so this message is shown on two lines.
  /// </summary>
  public string preview_needMoreStars = "Je hebt meer<br>sterren nodig ...";
  public string preview_not_available = "Alleen speelbaar in de volledige versie.";

  /// <summary>
  /// The record and result captions end in a colon and a space, so a number can be appended
  /// directly after them.
  /// </summary>
  public string game_newRecord = "Nieuw Record : ";
  public string game_result = "Resultaat : ";
  public string game_gameOverText = "Game Over";
  public string game_taskText1 = "Verzamel zoveel mogelijk<br>stenen als je kunt.";
  public string game_taskText2 = "Er mag niets op de grond vallen!";
  public string game_lastRecord = "Record : ";


  public string pref_name = "Instellingen";
  public string pref_grafik = "Grafische verbetering";
  public string pref_sound = "Soundtrack";
  public string pref_fx = "FX-geluiden";
  public string pref_kaufenText = "Koop de volledige versie in de App Store. Naar de App Store ->";
  public string pref_dankeText = "Bedankt voor het spelen van de volledige versie! Je bent een rockster!";

  public string hinweis_rotate = "draaien";
  public string hinweis_zoom = "zoom";
  public string hinweis_tap = "steen verwijderen";
  /// <summary>
  /// These two fragments contain no number themselves, so any count shown between them comes from
  /// elsewhere.
  /// </summary>
  public string hinweis_du_hast = "Je hebt";
  public string hinweis_Joker = "jokers!";

  public string wahnsinn_text_1 = "Waanzin!<br>Mega Respect!<br>Het is gehaald!";
  public string wahnsinn_text_2 = "Je bent echt een goede speler!";

  public string kloetzchenHinweis = "Verwijder<br>zo'n blok!";
  public string jokerLegende = "Jokers";

  public string help_headline = "Hoe gaat het met dit spel?";
  public string help_text_1 = "Je krijgt willekeurig wat voor soort blokken je kunt wegnemen.";
  /// <summary>
  /// This text is plain data only; the joker rules it describes are not enforced by anything in
  /// this class.
  /// </summary>
  public string help_text_2 = "Je hebt altijd één joker per spel. Gebruik de joker als een steen niet kan worden verwijderd. Met elke ster die je verdient, krijg je nog een joker.";
  public string help_text_3 = "Als je een joker gebruikt, wordt het blok helemaal aan het einde van de lijst geplaatst, dus het komt aan het einde terug!";
  public string next_brick = "De volgende";




}
