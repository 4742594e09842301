/*
 * Picks a UI language and applies it to the scene's TextMeshPro labels. Nine string tables, one
 * per language, are created in Start, and one is chosen from the device's system language. Each
 * SetLanguageXX method first calls SetTextFieldFonts to set the font and the Japanese-or-standard
 * layout. It then refills preview_names, copies the table's strings into labels and into plain
 * string fields that other code reads, and finally builds the two record labels from translated
 * prefixes plus untranslated suffix fields. The composed labels only change when a setter runs, so
 * after changing newRecord or the suffix strings, call the active setter again.
 */
using System.Collections.Generic;
using UnityEngine;

public class LanguageManager : MonoBehaviour
{
    /// <summary>
    /// Start replaces each of the nine table fields with a fresh instance, so values entered in the
    /// Inspector do not carry into play. Each SetLanguageXX reads only its own table, so a new
    /// language needs a field here, a line in Start and a case in InitLanguageBySystem.
    /// </summary>
    [Header("Language")]
    public LanguageDE languageDE;
    public LanguageEN languageEN;
    public LanguageNL languageNL;
    public LanguageDK languageDK;
    public LanguageFR languageFR;
    public LanguageIT languageIT;
    public LanguagePT languagePT;
    public LanguageES languageES;
    public LanguageJP languageJP;

    /// <summary>
    /// A label added under any of these headers has to be handled in two places to follow a
    /// language change: a text assignment in every setter and a font assignment in
    /// SetTextFieldFonts.
    /// </summary>
    [Header("Home Elements - ID 1 - 19")]
    public TMPro.TextMeshProUGUI home_tryoutText;

    /// <summary>
    /// Every setter clears preview_names and adds 20 entries in table order, so index 0 holds
    /// preview_name_1 and index 19 holds preview_name_20. Any list contents set in the Inspector
    /// are lost at the first language change. The two strings below are stored for other code to
    /// read; this class shows them on no label.
    /// </summary>
    [Header("Preview Übersicht Elements - ID 2 - 30")]

    public List<string> preview_names;
    public string preview_needMoreStars;
    public string preview_not_available;

    /// <summary>
    /// game_newRecord and game_result are plain strings, not labels. The setters also use them as
    /// the prefix of rekord_result_text_game_over, so they must be assigned before that label is
    /// built. game_lastRecord is stored only as a string; the pause label reads the table's own
    /// copy instead.
    /// </summary>
    [Header("Game Elements - ID 31 - 49")]

    public string game_newRecord;
    public string game_result;
    public TMPro.TextMeshProUGUI game_gameOverText;
    public TMPro.TextMeshProUGUI game_taskText1;
    public TMPro.TextMeshProUGUI game_taskText2;
    public string game_lastRecord;

    /// <summary>
    /// Every setter fills the six preference labels from table fields of the same name, and
    /// SetTextFieldFonts gives each of them the current font.
    /// </summary>
    [Header("Preferences Elements - ID 50 - 59")]

    public TMPro.TextMeshProUGUI pref_name;
    public TMPro.TextMeshProUGUI pref_grafik;
    public TMPro.TextMeshProUGUI pref_sound;
    public TMPro.TextMeshProUGUI pref_fx;
    public TMPro.TextMeshProUGUI pref_dankeText;
    public TMPro.TextMeshProUGUI pref_kaufenText;

    /// <summary>
    /// The hint labels in this group, including the two wahnsinn texts, kloetzchenHinweis and
    /// jokerLegende, are filled and re-fonted like every other group.
    /// </summary>
    [Header("Hinweis Elements - ID 60 - 67")]

    public TMPro.TextMeshProUGUI hinweis_rotate;
    public TMPro.TextMeshProUGUI hinweis_zoom;
    public TMPro.TextMeshProUGUI hinweis_tap;
    public TMPro.TextMeshProUGUI hinweis_du_hast;
    public TMPro.TextMeshProUGUI hinweis_Joker;
    public TMPro.TextMeshProUGUI wahnsinn_text_1;
    public TMPro.TextMeshProUGUI wahnsinn_text_2;

    public TMPro.TextMeshProUGUI kloetzchenHinweis;
    public TMPro.TextMeshProUGUI jokerLegende;


    /// <summary>
    /// SetTextFieldFonts also resizes the three help body labels: 56 points with line spacing 0 for
    /// the Japanese font, and 46 points with line spacing -10 for any other font. The headline
    /// keeps its Inspector size.
    /// </summary>
    [Header("Help Elements - ID 68 - 72")]

    public TMPro.TextMeshProUGUI help_headline;
    public TMPro.TextMeshProUGUI help_text_1;
    public TMPro.TextMeshProUGUI help_text_2;
    public TMPro.TextMeshProUGUI help_text_3;

    /// <summary>
    /// These labels are not all treated alike. The four preview labels only get their font here and
    /// never get text. next_brick gets both font and text. The two rekord labels get composed text
    /// but are never passed a font, so they keep their Inspector font in every language.
    /// </summary>
    [Header("Game TextMesh")]

    public TMPro.TextMeshProUGUI next_brick;
    public TMPro.TextMeshProUGUI preview_1_name;
    public TMPro.TextMeshProUGUI preview_2_name;
    public TMPro.TextMeshProUGUI preview_1_need_more_stars;
    public TMPro.TextMeshProUGUI preview_2_need_more_stars;

    public TMPro.TextMeshProUGUI rekord_text_pause;
    public TMPro.TextMeshProUGUI rekord_result_text_game_over;

    /// <summary>
    /// These two strings are suffixes appended directly after a translated prefix, with no
    /// separator. If the pause suffix were "1200", the pause label would read the table's
    /// game_lastRecord immediately followed by "1200", so any spacing must be part of one of the
    /// strings.
    /// </summary>
    [Header("Letztes Record Text")]

    public string record_text_pause_string;
    public string record_result_text_gameover_string;

    /// <summary>
    /// hinweis_japanisch is visible only while the Japanese font is active, and SetLanguageJP puts
    /// the task text here instead of into game_taskText1. SetTextFieldFonts never changes its font.
    /// </summary>
    [Header("Japanisch spezifische text elemente")]

    public TMPro.TextMeshProUGUI hinweis_japanisch;

    // Zeichentabellen

    public TMPro.TMP_FontAsset romanFont;
    /// <summary>
    /// SetTextFieldFonts picks the Japanese layout by comparing its argument with japanFont. Any
    /// other asset, romanFont included, gets the standard sizes and visibility.
    /// </summary>
    public TMPro.TMP_FontAsset japanFont;


    /// <summary>
    /// Setters read this flag only when they run, to choose between game_newRecord and game_result
    /// as the game-over prefix. Setting it alone leaves the label unchanged until a setter is
    /// called again.
    /// </summary>
    public bool newRecord;


    /// <summary>
    /// Unity calls Start once before the component's first frame update. The tables must exist
    /// before InitLanguageBySystem runs, because the setter it picks reads from one of them.
    /// </summary>
    private void Start()
    {
        languageDE = new LanguageDE();
        languageEN = new LanguageEN();
        languageFR = new LanguageFR();
        languageDK = new LanguageDK();
        languageNL = new LanguageNL();
        languageIT = new LanguageIT();
        languagePT = new LanguagePT();
        languageES = new LanguageES();
        languageJP = new LanguageJP();

        InitLanguageBySystem();
    }

    /// <summary>
    /// Converts Application.systemLanguage into one setter call. Because it is public, other code
    /// can call it later to return to the device language after a manual choice.
    /// </summary>
    public void InitLanguageBySystem()
    {
        // The nine cases map one-to-one onto the nine setters. Each case calls exactly one setter
        // and breaks, so exactly one language is applied per call.
        switch (Application.systemLanguage)
        {
            case SystemLanguage.German:

                SetLanguageDE();
                break;

            case SystemLanguage.English:

                SetLanguageEN();
                break;
            
            case SystemLanguage.Dutch:

                SetLanguageNL();
                break;

            case SystemLanguage.French:

                SetLanguageFR();
                break;

            case SystemLanguage.Italian:

                SetLanguageIT();
                break;

            case SystemLanguage.Portuguese:

                SetLanguagePT();
                break;

            case SystemLanguage.Spanish:

                SetLanguageES();
                break;

            case SystemLanguage.Danish:

                SetLanguageDK();
                break;

            case SystemLanguage.Japanese:

                SetLanguageJP();
                break;

            // Any system language without its own case, such as Swedish or Chinese, gets English.
            // English is therefore the one table used both by choice and as the fallback.
            default:

                SetLanguageEN();
                break;


        }
    }

    /// <summary>
    /// Gives one font asset to every label that carries translated text except hinweis_japanisch
    /// and the two rekord labels. It then sets the Japanese-only layout on or off. Every setter
    /// calls it before writing any text, so the layout and visibility for the new language are in
    /// place before the strings arrive.
    /// </summary>
    public void SetTextFieldFonts (TMPro.TMP_FontAsset newFont)
    {
        // Preview

        preview_1_name.font = newFont;
        // The preview name and star labels get only a font here; their text is set by other code
        // from preview_names and preview_needMoreStars.
        preview_2_name.font = newFont;

        preview_1_need_more_stars.font = newFont;
        preview_2_need_more_stars.font = newFont;

        // Home

        home_tryoutText.font = newFont;

        // Game

        game_gameOverText.font = newFont;

        // game_taskText1 gets the new font even when the branch below is about to hide it, so it
        // is ready if a later non-Japanese setter shows it again.
        game_taskText1.font = newFont;
        game_taskText2.font = newFont;

        // Pref

        pref_name.font = newFont;
        pref_grafik.font = newFont;
        pref_sound.font = newFont;
        pref_fx.font = newFont;
        pref_dankeText.font = newFont;
        pref_kaufenText.font = newFont;

        // Hinweis

        hinweis_rotate.font = newFont;
        hinweis_zoom.font = newFont;
        hinweis_tap.font = newFont;
        hinweis_du_hast.font = newFont;
        hinweis_Joker.font = newFont;

        wahnsinn_text_1.font = newFont;
        wahnsinn_text_2.font = newFont;

        kloetzchenHinweis.font = newFont;
        jokerLegende.font = newFont;

        // Help

        help_headline.font = newFont;
        help_text_1.font = newFont;
        help_text_2.font = newFont;
        help_text_3.font = newFont;


        // Japanische spezifische Einstellungen

        if (newFont == japanFont)
        {
            // Größe Anpassen, damit Japanische Zeichen auch schön groß sind

            help_text_1.fontSize = 56;
            // Japanese layout: the three help bodies get a larger size and line spacing 0. The
            // standard branch uses -10, which would likely pull the larger Japanese glyphs too
            // close together.
            help_text_1.lineSpacing = 0;

            help_text_2.fontSize = 56;
            help_text_2.lineSpacing = 0;

            help_text_3.fontSize = 56;
            help_text_3.lineSpacing = 0;

            // The Japanese task text is shown through hinweis_japanisch, so the normal task label
            // is hidden to keep the two from appearing together.
            hinweis_japanisch.gameObject.SetActive(true);
            game_taskText1.gameObject.SetActive(false);


        }
        else
        {
            // Standard-Größe bei allen anderen Sprachen

            help_text_1.fontSize = 46;
            // Both branches set the same properties on the same labels, so whichever language is
            // applied last fully replaces the previous layout. For example, going from Japanese to
            // German brings the sizes back from 56 to 46 and the spacing from 0 to -10. A property
            // changed in only one branch would stay behind after switching.
            help_text_1.lineSpacing = -10;

            help_text_2.fontSize = 46;
            help_text_2.lineSpacing = -10;

            help_text_3.fontSize = 46;
            help_text_3.lineSpacing = -10;

            // This reverses the Japanese visibility swap. If this line were missing, a switch back
            // from Japanese would leave the task text hidden.
            hinweis_japanisch.gameObject.SetActive(false);
            game_taskText1.gameObject.SetActive(true);

        }

        // Next_Brick

        next_brick.font = newFont;

    }



    /// <summary>
    /// Reached from SystemLanguage.Japanese. It is the only setter that passes japanFont and the
    /// only one that puts the task text somewhere other than game_taskText1.
    /// </summary>
    public void SetLanguageJP()
    {
        // The font call comes first so that hinweis_japanisch is already visible and
        // game_taskText1 already hidden when the texts below are written.
        SetTextFieldFonts(japanFont);

        // Clearing before adding keeps the list at exactly 20 entries. Without it, each language
        // change would append another 20, and index 0 would keep the name from the first language
        // applied.
        preview_names.Clear();

        // 1-19

        home_tryoutText.text = languageJP.home_tryoutText;

        // 20 - 30

        preview_names.Add(languageJP.preview_name_1);
        // Order matters: other code reading preview_names by index expects preview_name_N at index
        // N-1, and this must hold in every setter.
        preview_names.Add(languageJP.preview_name_2);
        preview_names.Add(languageJP.preview_name_3);
        preview_names.Add(languageJP.preview_name_4);
        preview_names.Add(languageJP.preview_name_5);
        preview_names.Add(languageJP.preview_name_6);
        preview_names.Add(languageJP.preview_name_7);
        preview_names.Add(languageJP.preview_name_8);
        preview_names.Add(languageJP.preview_name_9);
        preview_names.Add(languageJP.preview_name_10);
        preview_names.Add(languageJP.preview_name_11);
        preview_names.Add(languageJP.preview_name_12);
        preview_names.Add(languageJP.preview_name_13);
        preview_names.Add(languageJP.preview_name_14);
        preview_names.Add(languageJP.preview_name_15);
        preview_names.Add(languageJP.preview_name_16);
        preview_names.Add(languageJP.preview_name_17);
        preview_names.Add(languageJP.preview_name_18);
        preview_names.Add(languageJP.preview_name_19);
        preview_names.Add(languageJP.preview_name_20);

        preview_needMoreStars = languageJP.preview_needMoreStars;
        preview_not_available = languageJP.preview_not_available;

        // 31-49

        game_newRecord = languageJP.game_newRecord;
        // game_newRecord and game_result are set here, before the record-label step at the end,
        // because the game-over text is built from these fields and not from the table.
        game_result = languageJP.game_result;

        game_gameOverText.text = languageJP.game_gameOverText;

        // In Japanese the first task text goes to hinweis_japanisch, and game_taskText1.text keeps
        // its old string while hidden. Switching back to a roman language overwrites
        // game_taskText1.text before it is shown, so no stale text appears.
        hinweis_japanisch.text = languageJP.game_taskText1;
        game_taskText2.text = languageJP.game_taskText2;

        // Stored for other code only; the pause label two steps below reads
        // languageJP.game_lastRecord directly, which holds the same string.
        game_lastRecord = languageJP.game_lastRecord;

        // 50 - 59

        pref_name.text = languageJP.pref_name;
        pref_grafik.text = languageJP.pref_grafik;
        pref_sound.text = languageJP.pref_sound;
        pref_fx.text = languageJP.pref_fx;
        pref_dankeText.text = languageJP.pref_dankeText;
        pref_kaufenText.text = languageJP.pref_kaufenText;

        // 60 - 67

        hinweis_rotate.text = languageJP.hinweis_rotate;
        hinweis_zoom.text = languageJP.hinweis_zoom;
        hinweis_tap.text = languageJP.hinweis_tap;
        hinweis_du_hast.text = languageJP.hinweis_du_hast;
        hinweis_Joker.text = languageJP.hinweis_Joker;
        wahnsinn_text_1.text = languageJP.wahnsinn_text_1;
        wahnsinn_text_2.text = languageJP.wahnsinn_text_2;

        kloetzchenHinweis.text = languageJP.kloetzchenHinweis;
        jokerLegende.text = languageJP.jokerLegende;

        // 68 - 72

        help_headline.text = languageJP.help_headline;
        help_text_1.text = languageJP.help_text_1;
        help_text_2.text = languageJP.help_text_2;
        help_text_3.text = languageJP.help_text_3;

        // next_brick is the one "Game TextMesh" label that gets translated text from the table.
        // The preview labels beside it do not.
        next_brick.text = languageJP.next_brick;

        // The pause label is the translated prefix plus the untranslated suffix. The suffix is
        // kept in a field so it survives language changes and can be added again here.
        rekord_text_pause.text = languageJP.game_lastRecord + record_text_pause_string;

        // The game-over prefix depends on the stored flag. With newRecord true the label is
        // game_newRecord followed by the suffix; with it false it is game_result followed by the
        // suffix. Both prefixes come from the fields set at the top of this method.
        if(newRecord)
            rekord_result_text_game_over.text = game_newRecord + record_result_text_gameover_string;
        else
            rekord_result_text_game_over.text = game_result + record_result_text_gameover_string;
    }

    /////// GERMAN

    public void SetLanguageDE ()
    {

        // Reached from SystemLanguage.German. Passing romanFont turns the Japanese layout off, so
        // game_taskText1 is visible and the help bodies use the standard size.
        SetTextFieldFonts(romanFont);

        // Same reset-then-fill step as every setter: afterwards the list holds exactly 20 German
        // names in table order.
        preview_names.Clear();

        // 1-19

        home_tryoutText.text = languageDE.home_tryoutText;
        

        // 20 - 30

        preview_names.Add(languageDE.preview_name_1);
        preview_names.Add(languageDE.preview_name_2);
        preview_names.Add(languageDE.preview_name_3);
        preview_names.Add(languageDE.preview_name_4);
        preview_names.Add(languageDE.preview_name_5);
        preview_names.Add(languageDE.preview_name_6);
        preview_names.Add(languageDE.preview_name_7);
        preview_names.Add(languageDE.preview_name_8);
        preview_names.Add(languageDE.preview_name_9);
        preview_names.Add(languageDE.preview_name_10);
        preview_names.Add(languageDE.preview_name_11);
        preview_names.Add(languageDE.preview_name_12);
        preview_names.Add(languageDE.preview_name_13);
        preview_names.Add(languageDE.preview_name_14);
        preview_names.Add(languageDE.preview_name_15);
        preview_names.Add(languageDE.preview_name_16);
        preview_names.Add(languageDE.preview_name_17);
        preview_names.Add(languageDE.preview_name_18);
        preview_names.Add(languageDE.preview_name_19);
        preview_names.Add(languageDE.preview_name_20);
        
        preview_needMoreStars = languageDE.preview_needMoreStars;
        preview_not_available = languageDE.preview_not_available;

        // 31-49

        game_newRecord = languageDE.game_newRecord;
        game_result = languageDE.game_result;

        game_gameOverText.text = languageDE.game_gameOverText;

        // Unlike the Japanese setter, the first task text goes straight into game_taskText1, which
        // the font call has just made visible again.
        game_taskText1.text = languageDE.game_taskText1;
        game_taskText2.text = languageDE.game_taskText2;

        game_lastRecord = languageDE.game_lastRecord;

        // 50 - 59

        pref_name.text = languageDE.pref_name;
        pref_grafik.text = languageDE.pref_grafik;
        pref_sound.text = languageDE.pref_sound;
        pref_fx.text = languageDE.pref_fx;
        pref_dankeText.text = languageDE.pref_dankeText;
        pref_kaufenText.text = languageDE.pref_kaufenText;

        // 60 - 67

        hinweis_rotate.text = languageDE.hinweis_rotate;
        hinweis_zoom.text = languageDE.hinweis_zoom;
        hinweis_tap.text = languageDE.hinweis_tap;
        hinweis_du_hast.text = languageDE.hinweis_du_hast;
        hinweis_Joker.text = languageDE.hinweis_Joker;
        wahnsinn_text_1.text = languageDE.wahnsinn_text_1;
        wahnsinn_text_2.text = languageDE.wahnsinn_text_2;

        kloetzchenHinweis.text = languageDE.kloetzchenHinweis;
        jokerLegende.text = languageDE.jokerLegende;

        // 68 - 72

        help_headline.text = languageDE.help_headline;
        help_text_1.text = languageDE.help_text_1;
        help_text_2.text = languageDE.help_text_2;
        help_text_3.text = languageDE.help_text_3;

        next_brick.text = languageDE.next_brick;

        // Built from the German table's own game_lastRecord. The game_lastRecord field set above
        // holds the same string, so either source gives the same result.
        rekord_text_pause.text = languageDE.game_lastRecord + record_text_pause_string;

        // The prefix choice uses the game_newRecord and game_result fields, which were updated to
        // German earlier in this method, so the label never mixes the old language's prefix with
        // the new one.
        if (newRecord)
            rekord_result_text_game_over.text = game_newRecord + record_result_text_gameover_string;
        else
            rekord_result_text_game_over.text = game_result + record_result_text_gameover_string;

    }

    /////// ENGLISCH

    public void SetLanguageEN()
    {
        // Reached both from SystemLanguage.English and from the default case for every unlisted
        // language, so it runs on more devices than any other setter.
        SetTextFieldFonts(romanFont);

        // The list is rebuilt even when English replaces English, so calling this repeatedly still
        // leaves 20 entries.
        preview_names.Clear();

        // 1-19

        home_tryoutText.text = languageEN.home_tryoutText;


        // 20 - 30

        preview_names.Add(languageEN.preview_name_1);
        preview_names.Add(languageEN.preview_name_2);
        preview_names.Add(languageEN.preview_name_3);
        preview_names.Add(languageEN.preview_name_4);
        preview_names.Add(languageEN.preview_name_5);
        preview_names.Add(languageEN.preview_name_6);
        preview_names.Add(languageEN.preview_name_7);
        preview_names.Add(languageEN.preview_name_8);
        preview_names.Add(languageEN.preview_name_9);
        preview_names.Add(languageEN.preview_name_10);
        preview_names.Add(languageEN.preview_name_11);
        preview_names.Add(languageEN.preview_name_12);
        preview_names.Add(languageEN.preview_name_13);
        preview_names.Add(languageEN.preview_name_14);
        preview_names.Add(languageEN.preview_name_15);
        preview_names.Add(languageEN.preview_name_16);
        preview_names.Add(languageEN.preview_name_17);
        preview_names.Add(languageEN.preview_name_18);
        preview_names.Add(languageEN.preview_name_19);
        preview_names.Add(languageEN.preview_name_20);

        preview_needMoreStars = languageEN.preview_needMoreStars;
        preview_not_available = languageEN.preview_not_available;

        // 31-49

        game_newRecord = languageEN.game_newRecord;
        game_result = languageEN.game_result;

        game_gameOverText.text = languageEN.game_gameOverText;

        // game_taskText1 receives the English task text; the hidden Japanese label keeps whatever
        // it last showed.
        game_taskText1.text = languageEN.game_taskText1;
        game_taskText2.text = languageEN.game_taskText2;

        game_lastRecord = languageEN.game_lastRecord;

        // 50 - 59

        pref_name.text = languageEN.pref_name;
        pref_grafik.text = languageEN.pref_grafik;
        pref_sound.text = languageEN.pref_sound;
        pref_fx.text = languageEN.pref_fx;
        pref_dankeText.text = languageEN.pref_dankeText;
        pref_kaufenText.text = languageEN.pref_kaufenText;

        // 60 - 67

        hinweis_rotate.text = languageEN.hinweis_rotate;
        hinweis_zoom.text = languageEN.hinweis_zoom;
        hinweis_tap.text = languageEN.hinweis_tap;
        hinweis_du_hast.text = languageEN.hinweis_du_hast;
        hinweis_Joker.text = languageEN.hinweis_Joker;
        wahnsinn_text_1.text = languageEN.wahnsinn_text_1;
        wahnsinn_text_2.text = languageEN.wahnsinn_text_2;

        kloetzchenHinweis.text = languageEN.kloetzchenHinweis;
        jokerLegende.text = languageEN.jokerLegende;

        // 68 - 72

        help_headline.text = languageEN.help_headline;
        help_text_1.text = languageEN.help_text_1;
        help_text_2.text = languageEN.help_text_2;
        help_text_3.text = languageEN.help_text_3;

        next_brick.text = languageEN.next_brick;

        // Rebuilding this label here is the only way its prefix follows a language change; the
        // suffix field itself is never translated.
        rekord_text_pause.text = languageEN.game_lastRecord + record_text_pause_string;

        // If newRecord is changed after this call, the game-over label keeps the old prefix until
        // a setter runs again.
        if (newRecord)
            rekord_result_text_game_over.text = game_newRecord + record_result_text_gameover_string;
        else
            rekord_result_text_game_over.text = game_result + record_result_text_gameover_string;

    }


    ////// NEDERLANDS

    public void SetLanguageNL()
    {
        // Reached from SystemLanguage.Dutch. Follows the same order as the other roman-font
        // setters: font and layout, list reset, texts, composed record labels.
        SetTextFieldFonts(romanFont);

        // Clears the previous language's names so that the Dutch list starts at index 0.
        preview_names.Clear();

        // 1-19

        home_tryoutText.text = languageNL.home_tryoutText;


        // 20 - 30

        preview_names.Add(languageNL.preview_name_1);
        preview_names.Add(languageNL.preview_name_2);
        preview_names.Add(languageNL.preview_name_3);
        preview_names.Add(languageNL.preview_name_4);
        preview_names.Add(languageNL.preview_name_5);
        preview_names.Add(languageNL.preview_name_6);
        preview_names.Add(languageNL.preview_name_7);
        preview_names.Add(languageNL.preview_name_8);
        preview_names.Add(languageNL.preview_name_9);
        preview_names.Add(languageNL.preview_name_10);
        preview_names.Add(languageNL.preview_name_11);
        preview_names.Add(languageNL.preview_name_12);
        preview_names.Add(languageNL.preview_name_13);
        preview_names.Add(languageNL.preview_name_14);
        preview_names.Add(languageNL.preview_name_15);
        preview_names.Add(languageNL.preview_name_16);
        preview_names.Add(languageNL.preview_name_17);
        preview_names.Add(languageNL.preview_name_18);
        preview_names.Add(languageNL.preview_name_19);
        preview_names.Add(languageNL.preview_name_20);

        preview_needMoreStars = languageNL.preview_needMoreStars;
        preview_not_available = languageNL.preview_not_available;

        // 31-49

        game_newRecord = languageNL.game_newRecord;
        game_result = languageNL.game_result;

        game_gameOverText.text = languageNL.game_gameOverText;

        // Goes to the visible task label; SetTextFieldFonts has already hidden hinweis_japanisch
        // in this branch.
        game_taskText1.text = languageNL.game_taskText1;
        game_taskText2.text = languageNL.game_taskText2;

        game_lastRecord = languageNL.game_lastRecord;

        // 50 - 59

        pref_name.text = languageNL.pref_name;
        pref_grafik.text = languageNL.pref_grafik;
        pref_sound.text = languageNL.pref_sound;
        pref_fx.text = languageNL.pref_fx;
        pref_dankeText.text = languageNL.pref_dankeText;
        pref_kaufenText.text = languageNL.pref_kaufenText;

        // 60 - 67

        hinweis_rotate.text = languageNL.hinweis_rotate;
        hinweis_zoom.text = languageNL.hinweis_zoom;
        hinweis_tap.text = languageNL.hinweis_tap;
        hinweis_du_hast.text = languageNL.hinweis_du_hast;
        hinweis_Joker.text = languageNL.hinweis_Joker;
        wahnsinn_text_1.text = languageNL.wahnsinn_text_1;
        wahnsinn_text_2.text = languageNL.wahnsinn_text_2;

        kloetzchenHinweis.text = languageNL.kloetzchenHinweis;
        jokerLegende.text = languageNL.jokerLegende;

        // 68 - 72

        help_headline.text = languageNL.help_headline;
        help_text_1.text = languageNL.help_text_1;
        help_text_2.text = languageNL.help_text_2;
        help_text_3.text = languageNL.help_text_3;

        next_brick.text = languageNL.next_brick;

        // The prefix comes from the Dutch table, the suffix from the language-independent field.
        rekord_text_pause.text = languageNL.game_lastRecord + record_text_pause_string;

        // Reads the prefix fields set earlier in this method, so their assignment has to stay
        // above this step.
        if (newRecord)
            rekord_result_text_game_over.text = game_newRecord + record_result_text_gameover_string;
        else
            rekord_result_text_game_over.text = game_result + record_result_text_gameover_string;

    }

    ////// DÄNISCH

    public void SetLanguageDK()
    {
        // Reached from SystemLanguage.Danish. Gets the standard layout and the roman font, like
        // every setter except the Japanese one.
        SetTextFieldFonts(romanFont);

        // Reset the list before the 20 Danish names are added, so the count stays at 20.
        preview_names.Clear();

        // 1-19

        home_tryoutText.text = languageDK.home_tryoutText;


        // 20 - 30

        preview_names.Add(languageDK.preview_name_1);
        preview_names.Add(languageDK.preview_name_2);
        preview_names.Add(languageDK.preview_name_3);
        preview_names.Add(languageDK.preview_name_4);
        preview_names.Add(languageDK.preview_name_5);
        preview_names.Add(languageDK.preview_name_6);
        preview_names.Add(languageDK.preview_name_7);
        preview_names.Add(languageDK.preview_name_8);
        preview_names.Add(languageDK.preview_name_9);
        preview_names.Add(languageDK.preview_name_10);
        preview_names.Add(languageDK.preview_name_11);
        preview_names.Add(languageDK.preview_name_12);
        preview_names.Add(languageDK.preview_name_13);
        preview_names.Add(languageDK.preview_name_14);
        preview_names.Add(languageDK.preview_name_15);
        preview_names.Add(languageDK.preview_name_16);
        preview_names.Add(languageDK.preview_name_17);
        preview_names.Add(languageDK.preview_name_18);
        preview_names.Add(languageDK.preview_name_19);
        preview_names.Add(languageDK.preview_name_20);

        preview_needMoreStars = languageDK.preview_needMoreStars;
        preview_not_available = languageDK.preview_not_available;

        // 31-49

        game_newRecord = languageDK.game_newRecord;
        game_result = languageDK.game_result;

        game_gameOverText.text = languageDK.game_gameOverText;

        // Plain task label again; this is where the Danish task text appears.
        game_taskText1.text = languageDK.game_taskText1;
        game_taskText2.text = languageDK.game_taskText2;

        game_lastRecord = languageDK.game_lastRecord;

        // 50 - 59

        pref_name.text = languageDK.pref_name;
        pref_grafik.text = languageDK.pref_grafik;
        pref_sound.text = languageDK.pref_sound;
        pref_fx.text = languageDK.pref_fx;
        pref_dankeText.text = languageDK.pref_dankeText;
        pref_kaufenText.text = languageDK.pref_kaufenText;

        // 60 - 67

        hinweis_rotate.text = languageDK.hinweis_rotate;
        hinweis_zoom.text = languageDK.hinweis_zoom;
        hinweis_tap.text = languageDK.hinweis_tap;
        hinweis_du_hast.text = languageDK.hinweis_du_hast;
        hinweis_Joker.text = languageDK.hinweis_Joker;
        wahnsinn_text_1.text = languageDK.wahnsinn_text_1;
        wahnsinn_text_2.text = languageDK.wahnsinn_text_2;

        kloetzchenHinweis.text = languageDK.kloetzchenHinweis;
        jokerLegende.text = languageDK.jokerLegende;

        // 68 - 72

        help_headline.text = languageDK.help_headline;
        help_text_1.text = languageDK.help_text_1;
        help_text_2.text = languageDK.help_text_2;
        help_text_3.text = languageDK.help_text_3;

        next_brick.text = languageDK.next_brick;

        // Pause record label for Danish, built as translated prefix plus stored suffix.
        rekord_text_pause.text = languageDK.game_lastRecord + record_text_pause_string;

        // Game-over label uses whichever Danish prefix newRecord selects at the moment of this
        // call.
        if (newRecord)
            rekord_result_text_game_over.text = game_newRecord + record_result_text_gameover_string;
        else
            rekord_result_text_game_over.text = game_result + record_result_text_gameover_string;

    }

    ////// SPANISCH

    public void SetLanguageES()
    {
        // Reached from SystemLanguage.Spanish; shares the roman font and standard help sizes.
        SetTextFieldFonts(romanFont);

        // Starting from an empty list keeps the Spanish names at indices 0 to 19.
        preview_names.Clear();

        // 1-19

        home_tryoutText.text = languageES.home_tryoutText;


        // 20 - 30

        preview_names.Add(languageES.preview_name_1);
        preview_names.Add(languageES.preview_name_2);
        preview_names.Add(languageES.preview_name_3);
        preview_names.Add(languageES.preview_name_4);
        preview_names.Add(languageES.preview_name_5);
        preview_names.Add(languageES.preview_name_6);
        preview_names.Add(languageES.preview_name_7);
        preview_names.Add(languageES.preview_name_8);
        preview_names.Add(languageES.preview_name_9);
        preview_names.Add(languageES.preview_name_10);
        preview_names.Add(languageES.preview_name_11);
        preview_names.Add(languageES.preview_name_12);
        preview_names.Add(languageES.preview_name_13);
        preview_names.Add(languageES.preview_name_14);
        preview_names.Add(languageES.preview_name_15);
        preview_names.Add(languageES.preview_name_16);
        preview_names.Add(languageES.preview_name_17);
        preview_names.Add(languageES.preview_name_18);
        preview_names.Add(languageES.preview_name_19);
        preview_names.Add(languageES.preview_name_20);

        preview_needMoreStars = languageES.preview_needMoreStars;
        preview_not_available = languageES.preview_not_available;

        // 31-49

        game_newRecord = languageES.game_newRecord;
        game_result = languageES.game_result;

        game_gameOverText.text = languageES.game_gameOverText;

        // The Spanish first task text goes to game_taskText1, which is visible under the roman
        // font.
        game_taskText1.text = languageES.game_taskText1;
        game_taskText2.text = languageES.game_taskText2;

        game_lastRecord = languageES.game_lastRecord;

        // 50 - 59

        pref_name.text = languageES.pref_name;
        pref_grafik.text = languageES.pref_grafik;
        pref_sound.text = languageES.pref_sound;
        pref_fx.text = languageES.pref_fx;
        pref_dankeText.text = languageES.pref_dankeText;
        pref_kaufenText.text = languageES.pref_kaufenText;

        // 60 - 67

        hinweis_rotate.text = languageES.hinweis_rotate;
        hinweis_zoom.text = languageES.hinweis_zoom;
        hinweis_tap.text = languageES.hinweis_tap;
        hinweis_du_hast.text = languageES.hinweis_du_hast;
        hinweis_Joker.text = languageES.hinweis_Joker;
        wahnsinn_text_1.text = languageES.wahnsinn_text_1;
        wahnsinn_text_2.text = languageES.wahnsinn_text_2;

        kloetzchenHinweis.text = languageES.kloetzchenHinweis;
        jokerLegende.text = languageES.jokerLegende;

        // 68 - 72

        help_headline.text = languageES.help_headline;
        help_text_1.text = languageES.help_text_1;
        help_text_2.text = languageES.help_text_2;
        help_text_3.text = languageES.help_text_3;

        next_brick.text = languageES.next_brick;

        // Rebuilt on every language change, so it always pairs the current language's prefix with
        // the same suffix.
        rekord_text_pause.text = languageES.game_lastRecord + record_text_pause_string;

        // The same two-way choice as in the other setters: game_newRecord if a record was flagged,
        // otherwise game_result.
        if (newRecord)
            rekord_result_text_game_over.text = game_newRecord + record_result_text_gameover_string;
        else
            rekord_result_text_game_over.text = game_result + record_result_text_gameover_string;
    }

    ////// PORTUGIESCH

    public void SetLanguagePT()
    {
        // Reached from SystemLanguage.Portuguese. Same sequence as the other roman-font setters.
        SetTextFieldFonts(romanFont);

        // Removes the previous language's names before the 20 Portuguese ones are added.
        preview_names.Clear();

        // 1-19

        home_tryoutText.text = languagePT.home_tryoutText;


        // 20 - 30

        preview_names.Add(languagePT.preview_name_1);
        preview_names.Add(languagePT.preview_name_2);
        preview_names.Add(languagePT.preview_name_3);
        preview_names.Add(languagePT.preview_name_4);
        preview_names.Add(languagePT.preview_name_5);
        preview_names.Add(languagePT.preview_name_6);
        preview_names.Add(languagePT.preview_name_7);
        preview_names.Add(languagePT.preview_name_8);
        preview_names.Add(languagePT.preview_name_9);
        preview_names.Add(languagePT.preview_name_10);
        preview_names.Add(languagePT.preview_name_11);
        preview_names.Add(languagePT.preview_name_12);
        preview_names.Add(languagePT.preview_name_13);
        preview_names.Add(languagePT.preview_name_14);
        preview_names.Add(languagePT.preview_name_15);
        preview_names.Add(languagePT.preview_name_16);
        preview_names.Add(languagePT.preview_name_17);
        preview_names.Add(languagePT.preview_name_18);
        preview_names.Add(languagePT.preview_name_19);
        preview_names.Add(languagePT.preview_name_20);

        preview_needMoreStars = languagePT.preview_needMoreStars;
        preview_not_available = languagePT.preview_not_available;

        // 31-49

        game_newRecord = languagePT.game_newRecord;
        game_result = languagePT.game_result;

        game_gameOverText.text = languagePT.game_gameOverText;

        // Visible task label for Portuguese; the Japanese-only label is hidden at this point.
        game_taskText1.text = languagePT.game_taskText1;
        game_taskText2.text = languagePT.game_taskText2;

        game_lastRecord = languagePT.game_lastRecord;

        // 50 - 59

        pref_name.text = languagePT.pref_name;
        pref_grafik.text = languagePT.pref_grafik;
        pref_sound.text = languagePT.pref_sound;
        pref_fx.text = languagePT.pref_fx;
        pref_dankeText.text = languagePT.pref_dankeText;
        pref_kaufenText.text = languagePT.pref_kaufenText;

        // 60 - 67

        hinweis_rotate.text = languagePT.hinweis_rotate;
        hinweis_zoom.text = languagePT.hinweis_zoom;
        hinweis_tap.text = languagePT.hinweis_tap;
        hinweis_du_hast.text = languagePT.hinweis_du_hast;
        hinweis_Joker.text = languagePT.hinweis_Joker;
        wahnsinn_text_1.text = languagePT.wahnsinn_text_1;
        wahnsinn_text_2.text = languagePT.wahnsinn_text_2;

        kloetzchenHinweis.text = languagePT.kloetzchenHinweis;
        jokerLegende.text = languagePT.jokerLegende;

        // 68 - 72

        help_headline.text = languagePT.help_headline;
        help_text_1.text = languagePT.help_text_1;
        help_text_2.text = languagePT.help_text_2;
        help_text_3.text = languagePT.help_text_3;

        next_brick.text = languagePT.next_brick;

        // Pause record label for Portuguese, combining the table prefix with the stored suffix.
        rekord_text_pause.text = languagePT.game_lastRecord + record_text_pause_string;

        // Game-over prefix chosen by newRecord from the Portuguese strings stored just above.
        if (newRecord)
            rekord_result_text_game_over.text = game_newRecord + record_result_text_gameover_string;
        else
            rekord_result_text_game_over.text = game_result + record_result_text_gameover_string;

    }

    ////// FRANZÖZISCH

    public void SetLanguageFR()
    {
        // Reached from SystemLanguage.French; roman font and standard layout.
        SetTextFieldFonts(romanFont);

        // Keeps the list at exactly 20 French entries after this call.
        preview_names.Clear();

        // 1-19

        home_tryoutText.text = languageFR.home_tryoutText;


        // 20 - 30

        preview_names.Add(languageFR.preview_name_1);
        preview_names.Add(languageFR.preview_name_2);
        preview_names.Add(languageFR.preview_name_3);
        preview_names.Add(languageFR.preview_name_4);
        preview_names.Add(languageFR.preview_name_5);
        preview_names.Add(languageFR.preview_name_6);
        preview_names.Add(languageFR.preview_name_7);
        preview_names.Add(languageFR.preview_name_8);
        preview_names.Add(languageFR.preview_name_9);
        preview_names.Add(languageFR.preview_name_10);
        preview_names.Add(languageFR.preview_name_11);
        preview_names.Add(languageFR.preview_name_12);
        preview_names.Add(languageFR.preview_name_13);
        preview_names.Add(languageFR.preview_name_14);
        preview_names.Add(languageFR.preview_name_15);
        preview_names.Add(languageFR.preview_name_16);
        preview_names.Add(languageFR.preview_name_17);
        preview_names.Add(languageFR.preview_name_18);
        preview_names.Add(languageFR.preview_name_19);
        preview_names.Add(languageFR.preview_name_20);

        preview_needMoreStars = languageFR.preview_needMoreStars;
        preview_not_available = languageFR.preview_not_available;

        // 31-49

        game_newRecord = languageFR.game_newRecord;
        game_result = languageFR.game_result;

        game_gameOverText.text = languageFR.game_gameOverText;

        // French task text goes to the normal task label, visible again if the previous language
        // was Japanese.
        game_taskText1.text = languageFR.game_taskText1;
        game_taskText2.text = languageFR.game_taskText2;

        game_lastRecord = languageFR.game_lastRecord;

        // 50 - 59

        pref_name.text = languageFR.pref_name;
        pref_grafik.text = languageFR.pref_grafik;
        pref_sound.text = languageFR.pref_sound;
        pref_fx.text = languageFR.pref_fx;
        pref_dankeText.text = languageFR.pref_dankeText;
        pref_kaufenText.text = languageFR.pref_kaufenText;

        // 60 - 67

        hinweis_rotate.text = languageFR.hinweis_rotate;
        hinweis_zoom.text = languageFR.hinweis_zoom;
        hinweis_tap.text = languageFR.hinweis_tap;
        hinweis_du_hast.text = languageFR.hinweis_du_hast;
        hinweis_Joker.text = languageFR.hinweis_Joker;
        wahnsinn_text_1.text = languageFR.wahnsinn_text_1;
        wahnsinn_text_2.text = languageFR.wahnsinn_text_2;

        kloetzchenHinweis.text = languageFR.kloetzchenHinweis;
        jokerLegende.text = languageFR.jokerLegende;

        // 68 - 72

        help_headline.text = languageFR.help_headline;
        help_text_1.text = languageFR.help_text_1;
        help_text_2.text = languageFR.help_text_2;
        help_text_3.text = languageFR.help_text_3;

        next_brick.text = languageFR.next_brick;

        // Pause label for French; the suffix carries over unchanged from before the switch.
        rekord_text_pause.text = languageFR.game_lastRecord + record_text_pause_string;

        // Uses the French game_newRecord or game_result, depending on the flag at call time.
        if (newRecord)
            rekord_result_text_game_over.text = game_newRecord + record_result_text_gameover_string;
        else
            rekord_result_text_game_over.text = game_result + record_result_text_gameover_string;

    }


    ////// ITALIENISCH

    public void SetLanguageIT()
    {
        // Reached from SystemLanguage.Italian; it is the last of the nine setters and follows the
        // same sequence as the other roman-font ones.
        SetTextFieldFonts(romanFont);

        // Clear first so that Italian names replace, rather than follow, the earlier entries.
        preview_names.Clear();

        // 1-19

        home_tryoutText.text = languageIT.home_tryoutText;


        // 20 - 30

        preview_names.Add(languageIT.preview_name_1);
        preview_names.Add(languageIT.preview_name_2);
        preview_names.Add(languageIT.preview_name_3);
        preview_names.Add(languageIT.preview_name_4);
        preview_names.Add(languageIT.preview_name_5);
        preview_names.Add(languageIT.preview_name_6);
        preview_names.Add(languageIT.preview_name_7);
        preview_names.Add(languageIT.preview_name_8);
        preview_names.Add(languageIT.preview_name_9);
        preview_names.Add(languageIT.preview_name_10);
        preview_names.Add(languageIT.preview_name_11);
        preview_names.Add(languageIT.preview_name_12);
        preview_names.Add(languageIT.preview_name_13);
        preview_names.Add(languageIT.preview_name_14);
        preview_names.Add(languageIT.preview_name_15);
        preview_names.Add(languageIT.preview_name_16);
        preview_names.Add(languageIT.preview_name_17);
        preview_names.Add(languageIT.preview_name_18);
        preview_names.Add(languageIT.preview_name_19);
        preview_names.Add(languageIT.preview_name_20);

        preview_needMoreStars = languageIT.preview_needMoreStars;
        preview_not_available = languageIT.preview_not_available;

        // 31-49

        game_newRecord = languageIT.game_newRecord;
        game_result = languageIT.game_result;

        game_gameOverText.text = languageIT.game_gameOverText;

        // Italian task text goes to game_taskText1, shown by the roman-font branch of
        // SetTextFieldFonts.
        game_taskText1.text = languageIT.game_taskText1;
        game_taskText2.text = languageIT.game_taskText2;

        game_lastRecord = languageIT.game_lastRecord;

        // 50 - 59

        pref_name.text = languageIT.pref_name;
        pref_grafik.text = languageIT.pref_grafik;
        pref_sound.text = languageIT.pref_sound;
        pref_fx.text = languageIT.pref_fx;
        pref_dankeText.text = languageIT.pref_dankeText;
        pref_kaufenText.text = languageIT.pref_kaufenText;

        // 60 - 67

        hinweis_rotate.text = languageIT.hinweis_rotate;
        hinweis_zoom.text = languageIT.hinweis_zoom;
        hinweis_tap.text = languageIT.hinweis_tap;
        hinweis_du_hast.text = languageIT.hinweis_du_hast;
        hinweis_Joker.text = languageIT.hinweis_Joker;
        wahnsinn_text_1.text = languageIT.wahnsinn_text_1;
        wahnsinn_text_2.text = languageIT.wahnsinn_text_2;

        kloetzchenHinweis.text = languageIT.kloetzchenHinweis;
        jokerLegende.text = languageIT.jokerLegende;

        // 68 - 72

        help_headline.text = languageIT.help_headline;
        help_text_1.text = languageIT.help_text_1;
        help_text_2.text = languageIT.help_text_2;
        help_text_3.text = languageIT.help_text_3;

        next_brick.text = languageIT.next_brick;

        // Pause record label for Italian, table prefix plus the stored suffix with no separator
        // added.
        rekord_text_pause.text = languageIT.game_lastRecord + record_text_pause_string;

        // Last step of the setter: the game-over label takes the Italian prefix that newRecord
        // selects, followed by the stored suffix.
        if (newRecord)
            rekord_result_text_game_over.text = game_newRecord + record_result_text_gameover_string;
        else
            rekord_result_text_game_over.text = game_result + record_result_text_gameover_string;
    }
}
