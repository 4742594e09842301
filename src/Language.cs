/*
 * Holds the game's on-screen text for five languages, with one serializable class per language
 * whose field initializers are the text. All five classes declare the same fields with the same
 * names in the same order, so a single field name can be read from whichever class matches the
 * chosen language. No shared base type or interface enforces this, so a new text field has to be
 * added to every class by hand. Because the classes are marked [System.Serializable], an instance
 * kept in a serialized Unity field stores its own copies. Values saved that way override later
 * edits to the initializers.
 */
using UnityEngine;



/// <summary>
/// German text. The other four classes repeat this field list exactly.
/// </summary>
[System.Serializable]

public class LanguageDE
{
    /// <summary>
    /// Prompt to buy the full version; preview_not_available, pref_kaufenText and pref_dankeText
    /// also refer to that version.
    /// </summary>
    public string home_tryoutText = "Kaufe hier die Vollversion!";

    /// <summary>
    /// Names for twenty preview entries, numbered 1 to 20 with the same numbering in every class.
    /// Renumbering or adding an entry has to be repeated in all five classes.
    /// </summary>
    public string preview_name_1 = "Tempel";
    public string preview_name_2 = "Kirche";
    public string preview_name_3 = "Treppen";
    public string preview_name_4 = "Altes Haus";
    public string preview_name_5 = "Burg Mauer";
    public string preview_name_6 = "Bürohaus";
    public string preview_name_7 = "Brücke";
    public string preview_name_8 = "Kolosseum";
    public string preview_name_9 = "Marsmobil";
    public string preview_name_10 = "Monument";
    public string preview_name_11 = "Eiffelturm";
    public string preview_name_12 = "Schrein";
    public string preview_name_13 = "Viadukt";
    public string preview_name_14 = "Titanic";
    public string preview_name_15 = "Rapunzels Turm";
    /// <summary>
    /// Entries 16, 19 and 20 read the same in all five languages, and 10 and 14 in four of them.
    /// </summary>
    public string preview_name_16 = "INDIE ARENA";
    public string preview_name_17 = "Achterbahn";
    public string preview_name_18 = "Arcade Automat";
    public string preview_name_19 = "Gamecity HH";
    public string preview_name_20 = "Competition Pro's";


    /// <summary>
    /// A &lt;br&gt; inside a string marks a line break. The split point differs between languages,
    /// so each translation places its own breaks.
    /// </summary>
    public string preview_needMoreStars = "Du brauchst<br>mehr Sterne...";
    public string preview_not_available = "Nur in der Vollversion spielbar.";



    /// <summary>
    /// These labels end in " : " with a trailing space, so any value appended after them stays
    /// separated from the colon.
    /// </summary>
    public string game_newRecord = "Neuer Rekord : ";
    public string game_result = "Ergebnis : ";

    /// <summary>
    /// Kept as "Game Over" in every language.
    /// </summary>
    public string game_gameOverText = "Game Over";
    /// <summary>
    /// Two task lines. The first carries a &lt;br&gt; in most languages.
    /// </summary>
    public string game_taskText1 = "Sammle so viele Steine<br>wie möglich.";
    public string game_taskText2 = "Es darf nichts auf den Boden fallen!";
    /// <summary>
    /// Same " : " ending as the other record labels.
    /// </summary>
    public string game_lastRecord = "Rekord : ";

    /// <summary>
    /// Labels for the settings screen: its title, the graphics option and the two sound options.
    /// </summary>
    public string pref_name = "Einstellungen";
    public string pref_grafik = "Grafik Verbesserung";
    public string pref_sound = "Soundtrack";
    public string pref_fx = "Fx-Sounds";

    /// <summary>
    /// The purchase text ends in an arrow, and the thank-you text is its counterpart for the full
    /// version.
    /// </summary>
    public string pref_kaufenText = "Vollversion im App Store kaufen. Zum App Store ->";
    public string pref_dankeText = "Danke dass du die Vollversion spielst! Du bist ein Rockstar!";

    /// <summary>
    /// Short hint words, each a single word or phrase without &lt;br&gt;.
    /// </summary>
    public string hinweis_rotate = "rotieren";
    public string hinweis_zoom = "zoomen";
    public string hinweis_tap = "Stein entfernen";
    /// <summary>
    /// hinweis_du_hast and hinweis_Joker read as the two halves of one phrase. Whatever goes
    /// between them is not part of this class.
    /// </summary>
    public string hinweis_du_hast = "Du hast";
    public string hinweis_Joker = "Joker!";

    /// <summary>
    /// Three short lines joined by &lt;br&gt;, plus a second sentence in its own field.
    /// </summary>
    public string wahnsinn_text_1 = "Wahnsinn!<br>Mega-Respekt!<br>Geschafft!";
    public string wahnsinn_text_2 = "Du bist ein wahrlich guter Spieler!";

    /// <summary>
    /// Hint with a &lt;br&gt; that splits it over two lines.
    /// </summary>
    public string kloetzchenHinweis = "Entferne so<br>ein Klötzchen!";

    /// <summary>
    /// The legend word is singular in German, English and Spanish, and plural in Danish and French.
    /// </summary>
    public string jokerLegende = "Joker";

    /// <summary>
    /// A headline followed by three help paragraphs, none of which contains a &lt;br&gt;. They wrap
    /// only where the text box breaks them.
    /// </summary>
    public string help_headline = "Wie geht dieses Spiel?";
    public string help_text_1 = "Es wird dir zufällig vorgegeben, welche Art von Klötzchen du weg nehmen darfst.";
    public string help_text_2 = "Du hast immer einen Joker pro Spiel. Setze den Joker ein, wenn ein Stein nicht zu entfernen ist. Mit jedem erspieltem Stern erhältst du einen Joker mehr.";
    public string help_text_3 = "Setzt du einen Joker ein, wird das Klötzchen ganz ans Ende der Liste gesetzt, es kommt also am Schluss wieder!";

    /// <summary>
    /// One word per language for the next-block label.
    /// </summary>
    public string next_brick = "Nächstes";
}



/// <summary>
/// Danish text, with the same fields as the German class.
/// </summary>
[System.Serializable]

public class LanguageDK
{
    public string home_tryoutText = "Køb den fulde version her!";

    public string preview_name_1 = "Tempel";
    public string preview_name_2 = "Kirke";
    public string preview_name_3 = "Trappe";
    public string preview_name_4 = "Gammelt hus";
    public string preview_name_5 = "Slot mur";
    public string preview_name_6 = "Kontorbygning";
    public string preview_name_7 = "Bro";
    public string preview_name_8 = "Colosseum";
    public string preview_name_9 = "Mars mobil";
    public string preview_name_10 = "Monument";
    public string preview_name_11 = "Eiffeltårnet";
    public string preview_name_12 = "Helligdom";
    public string preview_name_13 = "Viadukt";
    public string preview_name_14 = "Titanic";
    public string preview_name_15 = "Rapunzels tårn";
    public string preview_name_16 = "INDIE ARENA";
    public string preview_name_17 = "Rutsjebane";
    public string preview_name_18 = "Arkade maskine";
    public string preview_name_19 = "Gamecity HH";
    public string preview_name_20 = "Competition Pro's";


    /// <summary>
    /// Same &lt;br&gt; split as the German text, placed after the Danish verb phrase.
    /// </summary>
    public string preview_needMoreStars = "Du har brug for<br>flere stjerner ...";
    public string preview_not_available = "Kan kun afspilles i den fulde version.";



    public string game_newRecord = "Ny rekord : ";
    public string game_result = "Resultat : ";

    public string game_gameOverText = "Game Over";
    public string game_taskText1 = "Saml så mange sten<br>som du kan.";
    public string game_taskText2 = "Intet skal falde på gulvet!";

    /// <summary>
    /// The Danish class leaves a blank line before game_lastRecord; the field order still matches
    /// the others.
    /// </summary>
    public string game_lastRecord = "Rekord : ";

    public string pref_name = "Indstillinger";
    public string pref_grafik = "Grafisk forbedring";
    public string pref_sound = "Soundtrack";
    public string pref_fx = "Fx-lyde";

    public string pref_kaufenText = "Køb den fulde version i App Store. Til App Store ->";
    public string pref_dankeText = "Tak fordi du spillede den fulde version! Du er en rockstjerne!";

    public string hinweis_rotate = "rotere";
    public string hinweis_zoom = "zoom";
    public string hinweis_tap = "Fjern sten";
    public string hinweis_du_hast = "Du har";
    /// <summary>
    /// Lowercase and plural here, paired with hinweis_du_hast as in the German class.
    /// </summary>
    public string hinweis_Joker = "jokere!";

    public string wahnsinn_text_1 = "Galskab!<br>Mega Respekt!<br>Gjorde det!";
    public string wahnsinn_text_2 = "Du er virkelig en god spiller!";

    public string kloetzchenHinweis = "Fjern en<br>sådan blok!";

    /// <summary>
    /// Plural form, unlike the German and English legend.
    /// </summary>
    public string jokerLegende = "Jokere";


    public string help_headline = "Hvordan går dette spil?";
    public string help_text_1 = "Du får tilfældigt, hvilken slags blokke du kan fjerne.";
    public string help_text_2 = "Du har altid en joker pr. Spil. Brug jokeren, når en sten ikke kan fjernes. For hver stjerne du tjener, får du en joker mere.";
    public string help_text_3 = "Hvis du bruger en joker, er blokken placeres i slutningen af listen, så den kommer tilbage i slutningen!";

    public string next_brick = "Næste";
}


/// <summary>
/// English text, with the same fields as the German class.
/// </summary>
[System.Serializable]

public class LanguageEN
{
    public string home_tryoutText = "Purchase full version here!";

    public string preview_name_1 = "Temple";
    public string preview_name_2 = "Church";
    public string preview_name_3 = "Stairs";
    public string preview_name_4 = "Old House";
    public string preview_name_5 = "Castle Wall";
    public string preview_name_6 = "Office Building";
    public string preview_name_7 = "Bridge";
    public string preview_name_8 = "Coliseum";
    public string preview_name_9 = "Mars Mobile";
    public string preview_name_10 = "Monument";
    public string preview_name_11 = "Eiffel Tower";
    public string preview_name_12 = "Shrine";
    public string preview_name_13 = "Viaduct";
    public string preview_name_14 = "Titanic";
    public string preview_name_15 = "Rapunzel's tower";
    public string preview_name_16 = "INDIE ARENA";
    public string preview_name_17 = "Roller coaster";
    public string preview_name_18 = "Arcade machine";
    public string preview_name_19 = "Gamecity HH";
    public string preview_name_20 = "Competition Pro's";

    /// <summary>
    /// &lt;br&gt; splits this text after "You need".
    /// </summary>
    public string preview_needMoreStars = "You need<br>more stars ...";
    public string preview_not_available = "Only playable in the full version.";


    public string game_newRecord = "New record : ";
    public string game_result = "Result : ";

    public string game_gameOverText = "Game Over";
    /// <summary>
    /// The line break comes after "stones", as in the German version.
    /// </summary>
    public string game_taskText1 = "Collect as many stones<br>as you can.";
    public string game_taskText2 = "Nothing should fall on the floor!";

    public string game_lastRecord = "Record : ";

    public string pref_name = "Settings";
    public string pref_grafik = "Graphic improvement";
    public string pref_sound = "Soundtrack";
    public string pref_fx = "Fx-Sounds";

    public string pref_kaufenText = "Buy the full version in the App Store. To the App Store ->";
    public string pref_dankeText = "Thanks for playing the full version! You are a rock star!";

    public string hinweis_rotate = "rotate";
    public string hinweis_zoom = "zoom";
    public string hinweis_tap = "remove stone";
    public string hinweis_du_hast = "You have";
    /// <summary>
    /// Plural, following "You have" in hinweis_du_hast.
    /// </summary>
    public string hinweis_Joker = "jokers!";

    public string wahnsinn_text_1 = "Madness!<br>Mega Respect!<br>Made it!";
    public string wahnsinn_text_2 = "You are truly a good player!";

    public string kloetzchenHinweis = "Remove such<br>a block!";

    /// <summary>
    /// Singular, although hinweis_Joker above is plural.
    /// </summary>
    public string jokerLegende = "Joker";

    public string help_headline = "How is this game going?";
    public string help_text_1 = "You will be given randomly what kind of blocks you can take away.";
    public string help_text_2 = "You always have one joker per game. Use the joker when a stone cannot be removed. With every star you earn, you get one more joker.";
    public string help_text_3 = "If you use a joker, the block is placed at the very end of the list, so it comes back at the end!";

    public string next_brick = "Next";
}



/// <summary>
/// Spanish text, with the same fields as the German class.
/// </summary>
[System.Serializable]

public class LanguageES
{
    public string home_tryoutText = "¡Compre la versión completa aquí!";

    public string preview_name_1 = "Templo";
    public string preview_name_2 = "Iglesia";
    public string preview_name_3 = "Escalera";
    public string preview_name_4 = "Casa vieja";
    public string preview_name_5 = "La pared del castillo";
    public string preview_name_6 = "Edificio de oficinas";
    public string preview_name_7 = "Puente";
    public string preview_name_8 = "Coliseo";
    public string preview_name_9 = "Mars móvil";
    public string preview_name_10 = "Monumento";
    public string preview_name_11 = "Torre Eiffel";
    public string preview_name_12 = "Santuario";
    public string preview_name_13 = "Viaducto";
    public string preview_name_14 = "Titánico";
    public string preview_name_15 = "Torre de Rapunzel";
    public string preview_name_16 = "INDIE ARENA";
    public string preview_name_17 = "Montaña rusa";
    public string preview_name_18 = "Máquina de arcade";
    public string preview_name_19 = "Gamecity HH";
    public string preview_name_20 = "Competition Pro's";

    /// <summary>
    /// Here a space comes before &lt;br&gt;, so the first line ends in a space.
    /// </summary>
    public string preview_needMoreStars = "Necesitas <br>más estrellas ...";
    public string preview_not_available = "Solo se puede reproducir en la versión completa.";



    public string game_newRecord = "Nuevo record : ";
    public string game_result = "Resultado : ";

    public string game_gameOverText = "Game Over";
    /// <summary>
    /// Spaces surround this &lt;br&gt;, so the second line starts with a space.
    /// </summary>
    public string game_taskText1 = "Recoge tantas piedras <br> como puedas.";
    public string game_taskText2 = "¡Nada debería caer al suelo!";

    public string game_lastRecord = "Registro : ";

    public string pref_name = "Ajustes";
    public string pref_grafik = "Mejora gráfica";
    public string pref_sound = "Banda sonora";
    public string pref_fx = "Sonidos Fx";

    public string pref_kaufenText = "Compre la versión completa en la App Store de. A la App Store ->";
    public string pref_dankeText = "¡Gracias por jugar la versión completa! Eres una estrella del rock!";

    public string hinweis_rotate = "girar";
    public string hinweis_zoom = "zoom";
    public string hinweis_tap = "quitar piedra";
    /// <summary>
    /// Opens with "¡" while hinweis_Joker closes with "!", so the two only read correctly as a
    /// pair.
    /// </summary>
    public string hinweis_du_hast = "¡Tienes";
    public string hinweis_Joker = "comodines!";

    public string wahnsinn_text_1 = "¡Locura!<br>¡Mega respeto!<br>¡Lo logré!";
    public string wahnsinn_text_2 = "¡Eres realmente un buen jugador!";

    public string kloetzchenHinweis = "¡Quite ese<br>bloque!";

    /// <summary>
    /// Singular, while hinweis_Joker uses the plural.
    /// </summary>
    public string jokerLegende = "Comodín";


    public string help_headline = "¿Cómo va este juego?";
    public string help_text_1 = "Se le dará al azar qué tipo de bloques puede quitar.";
    public string help_text_2 = "Siempre tienes un comodín por juego. Utilice el comodín cuando no se pueda quitar una piedra. Con cada estrella que ganes, obtienes un comodín más.";
    public string help_text_3 = "Si utiliza un comodín, el bloque se coloca al final de la lista, por lo que regresa al final!";

    public string next_brick = "Próximo";
}




/// <summary>
/// French text, with the same fields as the German class.
/// </summary>
[System.Serializable]

public class LanguageFR
{
    public string home_tryoutText = "Achetez la version complète ici!";

    public string preview_name_1 = "Temple";
    public string preview_name_2 = "Église";
    public string preview_name_3 = "Escaliers";
    public string preview_name_4 = "Maison ancienne";
    public string preview_name_5 = "Mur du château";
    public string preview_name_6 = "Immeuble de bureaux";
    public string preview_name_7 = "Pont";
    public string preview_name_8 = "Colisée";
    public string preview_name_9 = "Mars mobile";
    public string preview_name_10 = "Monument";
    public string preview_name_11 = "Tour Eiffel";
    public string preview_name_12 = "Sanctuaire";
    public string preview_name_13 = "Viaduc";
    public string preview_name_14 = "Titanic";
    public string preview_name_15 = "Tour de Raiponce";
    public string preview_name_16 = "INDIE ARENA";
    public string preview_name_17 = "Montagnes russes";
    public string preview_name_18 = "Machine d'arcade";
    public string preview_name_19 = "Gamecity HH";
    public string preview_name_20 = "Competition Pro's";

    /// <summary>
    /// &lt;br&gt; splits this text after "besoin".
    /// </summary>
    public string preview_needMoreStars = "Vous avez besoin<br>de plus d'étoiles ...";
    public string preview_not_available = "Jouable uniquement dans la version complète.";



    public string game_newRecord = "Nouvel Record : ";
    public string game_result = "Résultat : ";

    public string game_gameOverText = "Game Over";
    /// <summary>
    /// Unlike the other four, the French task text has no &lt;br&gt;, so it breaks only where the
    /// text box wraps it.
    /// </summary>
    public string game_taskText1 = "Collectez autant de pierres que vous le pouvez.";
    public string game_taskText2 = "Rien ne doit tomber par terre!";

    public string game_lastRecord = "Record : ";

    public string pref_name = "Paramètres";
    public string pref_grafik = "Amélioration graphique";
    public string pref_sound = "Bande sonore";
    public string pref_fx = "Sons FX";

    public string pref_kaufenText = "Achetez la version complète dans l'App Store de. Vers l'App Store ->";
    public string pref_dankeText = "Merci d'avoir joué à la version complète! Vous êtes une rock star!";

    public string hinweis_rotate = "tourner";
    public string hinweis_zoom = "zoom";
    public string hinweis_tap = "enlever la pierre";
    public string hinweis_du_hast = "Vous avez";
    /// <summary>
    /// Plural, matching jokerLegende below.
    /// </summary>
    public string hinweis_Joker = "jokers!";

    public string wahnsinn_text_1 = "Folie!<br>Mega Respect!<br>l'a fait!";
    public string wahnsinn_text_2 = "Vous êtes vraiment un bon joueur!";

    public string kloetzchenHinweis = "Supprimez un<br>tel bloc!";

    /// <summary>
    /// Plural, as in the Danish class.
    /// </summary>
    public string jokerLegende = "Jokers";

    public string help_headline = "Comment se déroule ce jeu?";
    public string help_text_1 = "Vous recevrez au hasard le type de blocs que vous pouvez emporter.";
    public string help_text_2 = "Vous avez toujours un joker par partie. Utilisez le joker lorsqu'une pierre ne peut pas être retirée. Avec chaque étoile que vous gagnez, vous obtenez un autre joker.";
    public string help_text_3 = "Si vous utilisez un joker, le bloc est placé à la fin de la liste, il revient à la fin!";

    /// <summary>
    /// Last field, present in all five classes.
    /// </summary>
    public string next_brick = "Suivant";
}
