/*
 * Runs the dolphin dress-up sequence. While the dolphin and wave frames alternate on
 * self-rescheduling Invoke loops, iTween slides the dolphin in, then brings in the cap, mustache
 * and trail boards one after another, each started by the previous tween's oncomplete callback. A
 * board's four buttons are enabled only once its tween ends. A pick shows the item on the dolphin,
 * stores it in a GeneralClass static for the later scenes, disables the buttons and sends the
 * board back, and that return brings in the next board. The trail pick ends the chain by revealing
 * the next button, which leads to SelectionScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;



public class Level1 : MonoBehaviour
{



    // Use this for initialization
    void Start()
    {
        // Both frame loops start here and never end by themselves, because each half schedules the
        // other through Invoke; they run for as long as this object exists.
        Dolphine1();
        // Moves the dolphin to (0.4, -0.034) over 3 s at constant speed, leaving z unchanged since
        // only x and y are given. iTween then calls CapBoard on this GameObject by its string
        // name, so CapBoard must keep that exact name.
        iTween.MoveTo(GameObject.Find("dolphine1"), iTween.Hash("x", 0.4f, "y", -0.034f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "CapBoard", "oncompletetarget", gameObject));
        Wave1();
    }



    /// <summary>
    /// Hides wave1 and shows wave2 through alpha alone, then schedules Wave2 1.5 s later. Wave2
    /// does the reverse, so each frame shows for 1.5 s in a 3 s cycle.
    /// </summary>
    void Wave1()
    {
        GameObject.Find("wave1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
        GameObject.Find("wave2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        Invoke("Wave2", 1.5f);
    }

    void Wave2()
    {
        GameObject.Find("wave1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        GameObject.Find("wave2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
        Invoke("Wave1", 1.5f);
    }

    /// <summary>
    /// The cap board comes to x -1.097805, the same resting spot the mustache and trail boards use.
    /// Its buttons turn on only after the 3 s move, when CapEffect runs.
    /// </summary>
    void CapBoard()
    {
        iTween.MoveTo(GameObject.Find("capboard"), iTween.Hash("x", -1.097805f, "y", -0.01417294f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "CapEffect", "oncompletetarget", gameObject));
    }

    /// <summary>
    /// Enables the four cap buttons once the board has arrived; CapEffectRemove turns them off
    /// again after a pick.
    /// </summary>
    void CapEffect()
    {
        GameObject.Find("cap1").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("cap2").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("cap3").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("cap4").GetComponent<tk2dButton>().enabled = true;
    }
    /// <summary>
    /// Sends the cap board out to x -2.5 over 3 s. The mustache board starts only when this tween
    /// completes, so the two boards never travel at the same time.
    /// </summary>
    void MoveBackCap()
    {
        iTween.MoveTo(GameObject.Find("capboard"), iTween.Hash("x", -2.5f, "y", -0.01417294f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleMustacheBoard", "oncompletetarget", gameObject));
    }






    /// <summary>
    /// Second stage, on the same path as CapBoard, ending in MustacheEffect.
    /// </summary>
    void HandleMustacheBoard()
    {
        iTween.MoveTo(GameObject.Find("mustacheboard"), iTween.Hash("x", -1.097805f, "y", -0.01417294f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "MustacheEffect", "oncompletetarget", gameObject));
    }

    void MustacheEffect()
    {
        GameObject.Find("mustache1").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("mustache2").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("mustache3").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("mustache4").GetComponent<tk2dButton>().enabled = true;
    }
    /// <summary>
    /// Clears the mustache board to x -2.5, then hands over to the trail stage.
    /// </summary>
    void MoveBackMustache()
    {
        iTween.MoveTo(GameObject.Find("mustacheboard"), iTween.Hash("x", -2.5f, "y", -0.01417294f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "HandleTrail", "oncompletetarget", gameObject));
    }


    /// <summary>
    /// Last board of the chain. Nothing moves it back after a pick, because SelectTrail ends with
    /// the next button instead.
    /// </summary>
    void HandleTrail()
    {
        iTween.MoveTo(GameObject.Find("trailboard"), iTween.Hash("x", -1.097805f, "y", -0.01417294f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "TrailEffect", "oncompletetarget", gameObject));
    }

    void TrailEffect()
    {
        GameObject.Find("trail1").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("trail2").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("trail3").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("trail4").GetComponent<tk2dButton>().enabled = true;
    }



    /// <summary>
    /// Same two-frame swap as Wave1 but on a 1 s half-period, giving a 2 s cycle for the dolphin
    /// frames.
    /// </summary>
    void Dolphine1()
    {
        GameObject.Find("dolphine1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
        GameObject.Find("dolphine2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        Invoke("Dolphine2", 1.0f);
    }

    void Dolphine2()
    {
        GameObject.Find("dolphine1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        GameObject.Find("dolphine2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
        Invoke("Dolphine1", 1.0f);
    }


    /// <summary>
    /// Makes dolcapN opaque and writes "capN" into GeneralClass.dolcapN, which Level2 to Level4
    /// test in order 1 to 4. Picking 3, for example, sets only dolcap3 and leaves the other three
    /// fields untouched. A number outside 1 to 4 matches no branch, so nothing is shown or stored,
    /// but the buttons are still disabled and the board still leaves.
    /// </summary>
    void SelectCap(int number)
    {
        if (number == 1)
        {
            GameObject.Find("dolcap1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            GeneralClass.dolcap1 = "cap1";

        }
        else if (number == 2)
        {
            GameObject.Find("dolcap2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            GeneralClass.dolcap2 = "cap2";
        }
        else if (number == 3)
        {
            GameObject.Find("dolcap3").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            GeneralClass.dolcap3 = "cap3";
        }
		else if (number == 4)
        {
            GameObject.Find("dolcap4").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            GeneralClass.dolcap4 = "cap4";
        }



        // Buttons go off before the board starts moving, so no second cap can be picked during the
        // 3 s slide out.
        CapEffectRemove();
        MoveBackCap();

    }
    void SelectMustache(int number)
    {
        if (number == 1)
        {
            GameObject.Find("dolmustache1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            // The stored strings are spelled mustach1 to mustach4, and Level2 to Level4 compare
            // against exactly that spelling.
            GeneralClass.dolmustache1 = "mustach1";

        }
        else if (number == 2)
        {
            GameObject.Find("dolmustache2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            GeneralClass.dolmustache2 = "mustach2";

        }
        else if (number == 3)
        {
            GameObject.Find("dolmustache3").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            GeneralClass.dolmustache3 = "mustach3";
        }
		else if (number == 4)
        {
            GameObject.Find("dolmustache4").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            GeneralClass.dolmustache4 = "mustach4";
        }
        MustacheEffectRemove();
        MoveBackMustache();


    }
    /// <summary>
    /// Follows the same pattern as SelectCap, but closes the selection by showing the next button
    /// instead of moving a board away.
    /// </summary>
    void SelectTrail(int number)
    {

        if (number == 1)
        {
            GameObject.Find("doltrail1").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            GeneralClass.doltrail1 = "trail1";
        }
        else if (number == 2)
        {
            GameObject.Find("doltrail2").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            GeneralClass.doltrail2 = "trail2";
        }
        else if (number == 3)
        {
            GameObject.Find("doltrail3").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            GeneralClass.doltrail3 = "trail3";
        }
		else if (number == 4)
        {
            GameObject.Find("doltrail4").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            GeneralClass.doltrail4 = "trail4";
        }




        RetrailEffectRemove();
        ShowNextBtn();
    }

    #region cap & mustache & retrails effects removing

    /// <summary>
    /// Mirrors CapEffect. Each of the three removers is called only from its Select method, right
    /// before the board leaves or the next button appears.
    /// </summary>
    void CapEffectRemove()
    {
        GameObject.Find("cap1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("cap2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("cap3").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("cap4").GetComponent<tk2dButton>().enabled = false;
    }

    void MustacheEffectRemove()
    {
        GameObject.Find("mustache1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("mustache2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("mustache3").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("mustache4").GetComponent<tk2dButton>().enabled = false;
    }

    void RetrailEffectRemove()
    {
        GameObject.Find("trail1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("trail2").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("trail3").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("trail4").GetComponent<tk2dButton>().enabled = false;
    }
    #endregion

    /// <summary>
    /// Reveals the next button by alpha, enables its tk2dButton and attaches a niddle component.
    /// Every call adds another niddle instance; here it runs once per trail pick.
    /// </summary>
    void ShowNextBtn()
    {
        GameObject.Find("nextbtn").GetComponent<tk2dSprite>().color = new Color(1.0f, 1.0f, 1.0f, 1.0f);

        GameObject.Find("nextbtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("nextbtn").AddComponent<niddle>();


    }
    /// <summary>
    /// Requests an interstitial ad and logs the 2_LevelSelection event, then loads SelectionScene.
    /// Loading replaces this scene and its objects, which ends the Invoke loops and any running
    /// tweens.
    /// </summary>
    void NextBtn()
    {
        AdsManager.Instance.Show_Applovin_Interstitial();
        AdsManager.Instance.Update_Firebase_Analytics("2_LevelSelection");
        SceneManager.LoadScene("SelectionScene");
    }
}
