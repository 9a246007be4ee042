using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Builds a share message from the score and passes it to SocialConnector.Share. OnClick reads the
/// score from the surf_score on the score_board object. It then maps the loaded scene name to a
/// stage label and a mode, picks a phrase depending on whether a Killzone object exists, and calls
/// one of three message builders. The on flag blocks repeated clicks until kettei clears it half a
/// second later.
/// </summary>
public class click_SNS : MonoBehaviour
{
    public bool on;
    public string stage;
    public string time;
    public string serihu;
    public int score;
    public bool VS;

    public bool end;
    public bool tim;
    private float s;
    private int i;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnClick()
    {
        // Clicks made while on is set are ignored, and kettei clears on after 0.5 s, so repeat
        // clicks within that window do nothing.
        if (on == false)
        {
            on = true;
            GameObject go = GameObject.Find("score_board");
            surf_score scoreBoard = go.GetComponent<surf_score>();
            // SNS returns an integer. s becomes that value divided by ten and rounded to one
            // decimal (1234 gives 123.4) for the metre messages, while i keeps the raw value for
            // the points message.
            s = scoreBoard.SNS(score);
            s = s * 0.1f;
            s = Mathf.Round(s * 10f) / 10f;
            i = scoreBoard.SNS(score);
           string sceneName = Application.loadedLevelName;
            Debug.Log("SNS is " + scoreBoard.SNS(score) + sceneName);
            // Scene names ending in T set the time-attack text and tim, and Stage_SE sets the
            // endless text and end. A scene name with no matching case leaves stage, time and both
            // flags as they already were, because none of these fields is cleared here.
            switch (sceneName)
            {
                case "Stage_1":
                    stage = "Stage 1";
                    break;

                case "Stage_1T":
                    stage = "Stage 1";
                    time = "on the TimeAttack ";
                    tim = true;
                    break;
                case "Stage_2":
                    stage = "Stage 2";
                    break;

                case "Stage_2T":
                    stage = "Stage 2";
                    time = "on the TimeAttack ";
                    tim = true;
                    break;
                    case "Stage_3":
                    stage = "Stage 3";
                    break;

                case "Stage_3T":
                    stage = "Stage 3";
                    time = "on the TimeAttack ";
                    tim = true;
                    break;


                    case "Stage_T":
                    stage = "Stage 4";
                    break;

                case "Stage_TT":
                    stage = "Stage 4";
                    time = "on the TimeAttack ";
                    tim = true;
                    break;

                    case "Stage_M":
                    stage = "Stage 5";
                    break;

                case "Stage_MT":
                    stage = "Stage 5";
                    time = "on the TimeAttack ";
                    tim = true;
                    break;

                    case "Stage_G":
                    stage = "Stage 6";
                    break;

                case "Stage_GT":
                    stage = "Stage 6";
                    time = "on the TimeAttack ";
                    tim = true;
                    break;

                    case "Stage_K":
                    stage = "Stage 7";
                    break;

                case "Stage_KT":
                    stage = "Stage 7";
                    time = "on the TimeAttack ";
                    tim = true;
                    break;

                    case "Stage_N":
                    stage = "Stage 8";
                    break;

                case "Stage_NT":
                    stage = "Stage 8";
                    time = "on the TimeAttack ";
                    tim = true;
                    break;

                    case "Stage_S":
                    stage = "Stage 9";
                    break;

                case "Stage_ST":
                    stage = "Stage 9";
                    time = "on the TimeAttack ";
                    tim = true;
                    break;

                    case "Stage_SE":
                    stage = "Stage 10";
                    time = "on the Endless ";
                    end = true;
                    break;

            }
            // If a Killzone object is still present in the scene, the second phrase is chosen; if
            // it is absent, the first phrase is chosen.
            if (GameObject.Find("Killzone") == null)
            {
                serihu = "ヲ、ミゴト！ノリコナシタ！";

            }
            else
            {
                serihu = "デ、オボレチャッタ！";
            }

            // end is checked before tim, so once end is set the message always reports points,
            // even if tim is set too.
            if (end)
            {
                mojiB();

            }
            else if (tim)
            {

                mojiT();
            }
            else
            {
                moji();
            }
            StartCoroutine("kettei");
        }
    }
    /// <summary>
    /// Metre message made of the stage, the mode text, s followed by m, and serihu.
    /// </summary>
    void moji()
    {
        Debug.Log(stage + " " + time + " " + s + "m " + serihu + " #Surfer_King");
        SocialConnector.Share(stage + " " + time + " " + s + "m " + serihu + " #Surfer_King", "https://play.google.com/store/apps/details?id=com.example.surfgame", "imagePath");

    }
    /// <summary>
    /// Points message for the endless stage, using the unscaled integer i.
    /// </summary>
    void mojiB()
    {
        Debug.Log(stage + " " + time + " " + i + "point " + serihu + " #Surfer_King");
        SocialConnector.Share(stage + " " + time + " " + i + "point " + serihu + " #Surfer_King", "https://play.google.com/store/apps/details?id=com.example.surfgame", "imagePath");

    }
    /// <summary>
    /// Time-attack message; it ignores serihu and uses its own fixed phrase.
    /// </summary>
    void mojiT()
    {
        Debug.Log(stage + " " + time + " " + s + "m ヲ、ノリコナシタ！ #Surfer_King");
        SocialConnector.Share(stage + " " + time + " " + s + "m ヲ、ノリコナシタ！ #Surfer_King", "https://play.google.com/store/apps/details?id=com.example.surfgame", "imagePath");
    }

    IEnumerator kettei()
    {
        yield return new WaitForSeconds(0.5f);
        on = false;

    }

}
