/*
 * Drives a level-select screen from saved progress and hands off to the chosen level's scene.
 * Start runs once when the scene opens: it reads one PlayerPrefs integer for each level from 2 to
 * 10. Depending on that value, it either shows an opaque overlay image and disables the level's
 * button, or hides the overlay and enables the button and its animator. Level 1 is never gated.
 * The button handler step1 stores the picked number in GameManager.Instance.lv, disables every
 * level button, plays a click sound and loads a scene chosen from that number. Update runs every
 * frame to pin the orientation, clear twenty shared GameManager flags and return to the main menu
 * on Escape.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
/// <summary>
/// Every lookup in this component is by name through GameObject.Find, so objects named "h1" to
/// "h10", "l2" to "l10" and "click" must exist in the open scene. A missing one gives a null
/// result, and calling GetComponent on it throws a NullReferenceException.
/// </summary>
public class scene2 : MonoBehaviour
{
    int count;
    /// <summary>
    /// Guard for step1: false until the first call, then set to true and never reset in this class,
    /// so only the first selection after this component is created takes effect.
    /// </summary>
    bool temp1;
    /// <summary>
    /// Runs once before the first frame. The nine level blocks below all follow the same two-branch
    /// rule, so adding a level means a new key constant, two new named scene objects and a matching
    /// block here and in step1.
    /// </summary>
    private void Start()
    {
        // Called first, before any UI lookup, so it runs even if one of the later GameObject.Find
        // lookups fails.
        TsAdsManager.InitializeAdmobInterstitial();
        // Only the animator of "h1" is switched on unconditionally; its Button component is left
        // as the scene set it, and no save key is read for level 1.
        GameObject.Find("h1").GetComponent<Animator>().enabled = true;
        // PlayerPrefs.GetInt returns 0 for a key that has never been written, so on a fresh
        // install every level from 2 to 10 takes this locked branch.
        if (PlayerPrefs.GetInt(level2_saves) == 0)
        {
            // Alpha 1 makes the "l2" image fully opaque; alpha 0 in the unlocked branch makes it
            // invisible while leaving the object active.
            GameObject.Find("l2").GetComponent<Image>().color = new Color(1, 1, 1, 1f);
            // With the Button component disabled, clicks on this level no longer reach step1,
            // while the object stays visible.
            GameObject.Find("h2").GetComponent<Button>().enabled = false;
        }
        else if (PlayerPrefs.GetInt(level2_saves) == 1)
        {
            // Reached only for a stored value of exactly 1. Any other value, such as 2 or -1,
            // matches neither branch, so the image colour, button and animator keep whatever state
            // the scene was saved with.
            GameObject.Find("l2").GetComponent<Image>().color = new Color(1, 1, 1, 0f);
            GameObject.Find("h2").GetComponent<Button>().enabled = true;
            // The animator is enabled only in the unlocked branch; the locked branch leaves it at
            // its scene default.
            GameObject.Find("h2").GetComponent<Animator>().enabled = true;
        }
        // Same rule as level 2, keyed by level3_saves and applied to "l3" and "h3".
        if (PlayerPrefs.GetInt(level3_saves) == 0)
        {
            GameObject.Find("l3").GetComponent<Image>().color = new Color(1, 1, 1, 1f);
            GameObject.Find("h3").GetComponent<Button>().enabled = false;
        }
        else if (PlayerPrefs.GetInt(level3_saves) == 1)
        {
            GameObject.Find("l3").GetComponent<Image>().color = new Color(1, 1, 1, 0f);
            GameObject.Find("h3").GetComponent<Button>().enabled = true;
            GameObject.Find("h3").GetComponent<Animator>().enabled = true;
        }
        if (PlayerPrefs.GetInt(level4_saves) == 0)
        {
            GameObject.Find("l4").GetComponent<Image>().color = new Color(1, 1, 1, 1f);
            GameObject.Find("h4").GetComponent<Button>().enabled = false;
        }
        else if (PlayerPrefs.GetInt(level4_saves) == 1)
        {
            GameObject.Find("l4").GetComponent<Image>().color = new Color(1, 1, 1, 0f);
            GameObject.Find("h4").GetComponent<Button>().enabled = true;
            GameObject.Find("h4").GetComponent<Animator>().enabled = true;
        }
        if (PlayerPrefs.GetInt(level5_saves) == 0)
        {
            GameObject.Find("l5").GetComponent<Image>().color = new Color(1, 1, 1, 1f);
            GameObject.Find("h5").GetComponent<Button>().enabled = false;
        }
        else if (PlayerPrefs.GetInt(level5_saves) == 1)
        {
            GameObject.Find("l5").GetComponent<Image>().color = new Color(1, 1, 1, 0f);
            GameObject.Find("h5").GetComponent<Button>().enabled = true;
            GameObject.Find("h5").GetComponent<Animator>().enabled = true;
        }
        if (PlayerPrefs.GetInt(level6_saves) == 0)
        {
            GameObject.Find("l6").GetComponent<Image>().color = new Color(1, 1, 1, 1f);
            GameObject.Find("h6").GetComponent<Button>().enabled = false;
        }
        else if (PlayerPrefs.GetInt(level6_saves) == 1)
        {
            GameObject.Find("l6").GetComponent<Image>().color = new Color(1, 1, 1, 0f);
            GameObject.Find("h6").GetComponent<Button>().enabled = true;
            GameObject.Find("h6").GetComponent<Animator>().enabled = true;
        }
        if (PlayerPrefs.GetInt(level7_saves) == 0)
        {
            GameObject.Find("l7").GetComponent<Image>().color = new Color(1, 1, 1, 1f);
            GameObject.Find("h7").GetComponent<Button>().enabled = false;
        }
        else if (PlayerPrefs.GetInt(level7_saves) == 1)
        {
            GameObject.Find("l7").GetComponent<Image>().color = new Color(1, 1, 1, 0f);
            GameObject.Find("h7").GetComponent<Button>().enabled = true;
            GameObject.Find("h7").GetComponent<Animator>().enabled = true;
        }
        if (PlayerPrefs.GetInt(level8_saves) == 0)
        {
            GameObject.Find("l8").GetComponent<Image>().color = new Color(1, 1, 1, 1f);
            GameObject.Find("h8").GetComponent<Button>().enabled = false;
        }
        else if (PlayerPrefs.GetInt(level8_saves) == 1)
        {
            GameObject.Find("l8").GetComponent<Image>().color = new Color(1, 1, 1, 0f);
            GameObject.Find("h8").GetComponent<Button>().enabled = true;
            GameObject.Find("h8").GetComponent<Animator>().enabled = true;
        }
        if (PlayerPrefs.GetInt(level9_saves) == 0)
        {
            GameObject.Find("l9").GetComponent<Image>().color = new Color(1, 1, 1, 1f);
            GameObject.Find("h9").GetComponent<Button>().enabled = false;
        }
        else if (PlayerPrefs.GetInt(level9_saves) == 1)
        {
            GameObject.Find("l9").GetComponent<Image>().color = new Color(1, 1, 1, 0f);
            GameObject.Find("h9").GetComponent<Button>().enabled = true;
            GameObject.Find("h9").GetComponent<Animator>().enabled = true;
        }
        // Last gated level; nothing in this method reads a key or touches objects for a level
        // above 10.
        if (PlayerPrefs.GetInt(level10_saves) == 0)
        {
            GameObject.Find("l10").GetComponent<Image>().color = new Color(1, 1, 1, 1f);
            GameObject.Find("h10").GetComponent<Button>().enabled = false;
        }
        else if (PlayerPrefs.GetInt(level10_saves) == 1)
        {
            GameObject.Find("l10").GetComponent<Image>().color = new Color(1, 1, 1, 0f);
            GameObject.Find("h10").GetComponent<Button>().enabled = true;
            GameObject.Find("h10").GetComponent<Animator>().enabled = true;
        }
    }



    /// <summary>
    /// PlayerPrefs keys for levels 2 through 10, each string spelled the same as its constant name.
    /// Start reads only these exact strings, so a value saved under any other spelling leaves that
    /// level locked. Being public const, other classes can refer to scene2.level2_saves instead of
    /// repeating the literal.
    /// </summary>
    public const string level2_saves = "level2_saves";
    public const string level3_saves = "level3_saves";
    public const string level4_saves = "level4_saves";
    public const string level5_saves = "level5_saves";
    public const string level6_saves = "level6_saves";
    public const string level7_saves = "level7_saves";
    public const string level8_saves = "level8_saves";
    public const string level9_saves = "level9_saves";
    public const string level10_saves = "level10_saves";





    /// <summary>
    /// Handler for a level button, taking the level number from 1 to 10. The scene is picked by the
    /// branches below: 1→scene3, 2→scene4, 3→scene6, 4→scene8, 5→scene10, 6→scene9, 7→scene14,
    /// 8→scene15, 9→scene16, 10→scene11. Scene numbers therefore do not follow level numbers, and
    /// changing a level's scene means editing its branch here.
    /// </summary>
    public void step1(int temp)
    {
        // temp1 is set before any other work, so a second press, even in the same frame, falls
        // through without effect.
        if (temp1 == false)
        {
            temp1 = true;
            // lv is written for any temp, including values outside 1 to 10. For such a value no
            // branch below matches, no scene loads and no button is disabled, yet temp1 is already
            // true, so later calls on this component do nothing.
            GameManager.Instance.lv = temp;
            Debug.Log("lv" + GameManager.Instance.lv);
            // These are separate if statements rather than else-if. Only one can match, because
            // each branch assigns lv the same value it just tested, so lv never moves into a later
            // branch's range.
            if (GameManager.Instance.lv == 1)
            {
                GameManager.Instance.lv = 1;
                Debug.Log("test1");
                // All ten level buttons are disabled, including "h1", which Start never touches,
                // so no other level can be picked once a choice is made. The same ten-line block
                // repeats in every branch.
                GameObject.Find("h10").GetComponent<Button>().enabled = false;
                GameObject.Find("h9").GetComponent<Button>().enabled = false;
                GameObject.Find("h8").GetComponent<Button>().enabled = false;
                GameObject.Find("h7").GetComponent<Button>().enabled = false;
                GameObject.Find("h6").GetComponent<Button>().enabled = false;
                GameObject.Find("h5").GetComponent<Button>().enabled = false;
                GameObject.Find("h4").GetComponent<Button>().enabled = false;
                GameObject.Find("h3").GetComponent<Button>().enabled = false;
                GameObject.Find("h2").GetComponent<Button>().enabled = false;
                GameObject.Find("h1").GetComponent<Button>().enabled = false;
                // For levels 1 and 2 the click sound starts after the buttons are disabled; from
                // level 3 on, it starts before them.
                GameObject.Find("click").GetComponent<AudioSource>().Play();
                // Application.LoadLevel takes a scene name, and that scene must be included in the
                // build's scene list.
                Application.LoadLevel("scene3");
            }
            if (GameManager.Instance.lv == 2)
            {
                GameManager.Instance.lv = 2;
                Debug.Log("test2");
                GameObject.Find("h10").GetComponent<Button>().enabled = false;
                GameObject.Find("h9").GetComponent<Button>().enabled = false;
                GameObject.Find("h8").GetComponent<Button>().enabled = false;
                GameObject.Find("h7").GetComponent<Button>().enabled = false;
                GameObject.Find("h6").GetComponent<Button>().enabled = false;
                GameObject.Find("h5").GetComponent<Button>().enabled = false;
                GameObject.Find("h4").GetComponent<Button>().enabled = false;
                GameObject.Find("h3").GetComponent<Button>().enabled = false;
                GameObject.Find("h2").GetComponent<Button>().enabled = false;
                GameObject.Find("h1").GetComponent<Button>().enabled = false;
                GameObject.Find("click").GetComponent<AudioSource>().Play();
                Application.LoadLevel("scene4");
            }
            // Level 3 loads scene6, not scene5; no branch here loads scene5, scene7, scene12 or
            // scene13.
            if (GameManager.Instance.lv == 3)
            {
                GameManager.Instance.lv = 3;
                GameObject.Find("click").GetComponent<AudioSource>().Play();
                Debug.Log("test3");
                Debug.Log(GameManager.Instance.lv);
                GameObject.Find("h10").GetComponent<Button>().enabled = false;
                GameObject.Find("h9").GetComponent<Button>().enabled = false;
                GameObject.Find("h8").GetComponent<Button>().enabled = false;
                GameObject.Find("h7").GetComponent<Button>().enabled = false;
                GameObject.Find("h6").GetComponent<Button>().enabled = false;
                GameObject.Find("h5").GetComponent<Button>().enabled = false;
                GameObject.Find("h4").GetComponent<Button>().enabled = false;
                GameObject.Find("h3").GetComponent<Button>().enabled = false;
                GameObject.Find("h2").GetComponent<Button>().enabled = false;
                GameObject.Find("h1").GetComponent<Button>().enabled = false;
                Application.LoadLevel("scene6");
            }
            if (GameManager.Instance.lv == 4)
            {
                GameManager.Instance.lv = 4;
                GameObject.Find("click").GetComponent<AudioSource>().Play();
                Debug.Log("test4");
                Debug.Log(GameManager.Instance.lv);
                GameObject.Find("h10").GetComponent<Button>().enabled = false;
                GameObject.Find("h9").GetComponent<Button>().enabled = false;
                GameObject.Find("h8").GetComponent<Button>().enabled = false;
                GameObject.Find("h7").GetComponent<Button>().enabled = false;
                GameObject.Find("h6").GetComponent<Button>().enabled = false;
                GameObject.Find("h5").GetComponent<Button>().enabled = false;
                GameObject.Find("h4").GetComponent<Button>().enabled = false;
                GameObject.Find("h3").GetComponent<Button>().enabled = false;
                GameObject.Find("h2").GetComponent<Button>().enabled = false;
                GameObject.Find("h1").GetComponent<Button>().enabled = false;
                Application.LoadLevel("scene8");
            }
            if (GameManager.Instance.lv == 5)
            {
                GameManager.Instance.lv = 5;
                GameObject.Find("click").GetComponent<AudioSource>().Play();
                Debug.Log("test5");
                Debug.Log(GameManager.Instance.lv);
                GameObject.Find("h10").GetComponent<Button>().enabled = false;
                GameObject.Find("h9").GetComponent<Button>().enabled = false;
                GameObject.Find("h8").GetComponent<Button>().enabled = false;
                GameObject.Find("h7").GetComponent<Button>().enabled = false;
                GameObject.Find("h6").GetComponent<Button>().enabled = false;
                GameObject.Find("h5").GetComponent<Button>().enabled = false;
                GameObject.Find("h4").GetComponent<Button>().enabled = false;
                GameObject.Find("h3").GetComponent<Button>().enabled = false;
                GameObject.Find("h2").GetComponent<Button>().enabled = false;
                GameObject.Find("h1").GetComponent<Button>().enabled = false;
                Application.LoadLevel("scene10");
            }
            if (GameManager.Instance.lv == 6)
            {
                GameManager.Instance.lv = 6;
                GameObject.Find("click").GetComponent<AudioSource>().Play();
                Debug.Log("test6");
                Debug.Log(GameManager.Instance.lv);
                GameObject.Find("h10").GetComponent<Button>().enabled = false;
                GameObject.Find("h9").GetComponent<Button>().enabled = false;
                GameObject.Find("h8").GetComponent<Button>().enabled = false;
                GameObject.Find("h7").GetComponent<Button>().enabled = false;
                GameObject.Find("h6").GetComponent<Button>().enabled = false;
                GameObject.Find("h5").GetComponent<Button>().enabled = false;
                GameObject.Find("h4").GetComponent<Button>().enabled = false;
                GameObject.Find("h3").GetComponent<Button>().enabled = false;
                GameObject.Find("h2").GetComponent<Button>().enabled = false;
                GameObject.Find("h1").GetComponent<Button>().enabled = false;
                // Level 6 loads scene9 while level 5 loads scene10, so the scene order across
                // branches is not ascending.
                Application.LoadLevel("scene9");
            }
            if (GameManager.Instance.lv == 7)
            {
                GameManager.Instance.lv = 7;
                GameObject.Find("click").GetComponent<AudioSource>().Play();
                Debug.Log("test7");
                Debug.Log(GameManager.Instance.lv);
                GameObject.Find("h10").GetComponent<Button>().enabled = false;
                GameObject.Find("h9").GetComponent<Button>().enabled = false;
                GameObject.Find("h8").GetComponent<Button>().enabled = false;
                GameObject.Find("h7").GetComponent<Button>().enabled = false;
                GameObject.Find("h6").GetComponent<Button>().enabled = false;
                GameObject.Find("h5").GetComponent<Button>().enabled = false;
                GameObject.Find("h4").GetComponent<Button>().enabled = false;
                GameObject.Find("h3").GetComponent<Button>().enabled = false;
                GameObject.Find("h2").GetComponent<Button>().enabled = false;
                GameObject.Find("h1").GetComponent<Button>().enabled = false;
                Application.LoadLevel("scene14");
            }
            if (GameManager.Instance.lv == 8)
            {
                GameManager.Instance.lv = 8;
                GameObject.Find("click").GetComponent<AudioSource>().Play();
                // Levels 7 to 10 all log the same "test7" text, so only the following log of lv
                // tells them apart in the console.
                Debug.Log("test7");
                Debug.Log(GameManager.Instance.lv);
                GameObject.Find("h10").GetComponent<Button>().enabled = false;
                GameObject.Find("h9").GetComponent<Button>().enabled = false;
                GameObject.Find("h8").GetComponent<Button>().enabled = false;
                GameObject.Find("h7").GetComponent<Button>().enabled = false;
                GameObject.Find("h6").GetComponent<Button>().enabled = false;
                GameObject.Find("h5").GetComponent<Button>().enabled = false;
                GameObject.Find("h4").GetComponent<Button>().enabled = false;
                GameObject.Find("h3").GetComponent<Button>().enabled = false;
                GameObject.Find("h2").GetComponent<Button>().enabled = false;
                GameObject.Find("h1").GetComponent<Button>().enabled = false;
                Application.LoadLevel("scene15");
            }
            if (GameManager.Instance.lv == 9)
            {
                GameManager.Instance.lv = 9;
                GameObject.Find("click").GetComponent<AudioSource>().Play();
                Debug.Log("test7");
                Debug.Log(GameManager.Instance.lv);
                GameObject.Find("h10").GetComponent<Button>().enabled = false;
                GameObject.Find("h9").GetComponent<Button>().enabled = false;
                GameObject.Find("h8").GetComponent<Button>().enabled = false;
                GameObject.Find("h7").GetComponent<Button>().enabled = false;
                GameObject.Find("h6").GetComponent<Button>().enabled = false;
                GameObject.Find("h5").GetComponent<Button>().enabled = false;
                GameObject.Find("h4").GetComponent<Button>().enabled = false;
                GameObject.Find("h3").GetComponent<Button>().enabled = false;
                GameObject.Find("h2").GetComponent<Button>().enabled = false;
                GameObject.Find("h1").GetComponent<Button>().enabled = false;
                Application.LoadLevel("scene16");
            }
            if (GameManager.Instance.lv == 10)
            {
                GameManager.Instance.lv = 10;
                GameObject.Find("click").GetComponent<AudioSource>().Play();
                Debug.Log("test7");
                Debug.Log(GameManager.Instance.lv);
                GameObject.Find("h10").GetComponent<Button>().enabled = false;
                GameObject.Find("h9").GetComponent<Button>().enabled = false;
                GameObject.Find("h8").GetComponent<Button>().enabled = false;
                GameObject.Find("h7").GetComponent<Button>().enabled = false;
                GameObject.Find("h6").GetComponent<Button>().enabled = false;
                GameObject.Find("h5").GetComponent<Button>().enabled = false;
                GameObject.Find("h4").GetComponent<Button>().enabled = false;
                GameObject.Find("h3").GetComponent<Button>().enabled = false;
                GameObject.Find("h2").GetComponent<Button>().enabled = false;
                GameObject.Find("h1").GetComponent<Button>().enabled = false;
                // Last branch; lv above 10 matches nothing in this method.
                Application.LoadLevel("scene11");
            }
        }

    }
    /// <summary>
    /// Unity calls this every frame while the component is enabled, so each statement below is
    /// reapplied continuously rather than once.
    /// </summary>
    private void Update()
    {
        // Because this is set every frame, any change to Screen.orientation made elsewhere while
        // this screen is open lasts at most until the next Update.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        // p1 to p20 on the shared GameManager instance are forced to false every frame while this
        // screen is active. A true written to any of them during this scene is cleared by the next
        // Update of this component.
        GameManager.Instance.p1 = false;
        GameManager.Instance.p2 = false;
        GameManager.Instance.p3 = false;
        GameManager.Instance.p4 = false;
        GameManager.Instance.p5 = false;
        GameManager.Instance.p6 = false;
        GameManager.Instance.p7 = false;
        GameManager.Instance.p8 = false;
        GameManager.Instance.p9 = false;
        GameManager.Instance.p10 = false;
        GameManager.Instance.p11 = false;
        GameManager.Instance.p12 = false;
        GameManager.Instance.p13 = false;
        GameManager.Instance.p14 = false;
        GameManager.Instance.p15 = false;
        GameManager.Instance.p16 = false;
        GameManager.Instance.p17 = false;
        GameManager.Instance.p18 = false;
        GameManager.Instance.p19 = false;
        GameManager.Instance.p20 = false;
        // GetKeyUp is true only in the frame the key is released, so holding Escape triggers one
        // load, not one per frame. On Android the back button reports as Escape.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            Application.LoadLevel("mainmenu");

            // The log still runs after LoadLevel, because that call does not end this method.
            Debug.Log("mainmenu");
        }
    }

}
