/*
 * Runs a skin shop that puts one of five textures on the shared RockMat material and locks four of
 * them behind coin purchases. The PlayerPrefs key color holds the current index, 0 to 4. left and
 * right step that index, apply its texture, and show either the select object or one lock panel,
 * score1 to score4, depending on the unlock flags stored under keys of the same names. The
 * purchase methods deduct from the score key and set those flags, and scorecall redraws the coin
 * total. Clicks act only while the Animator is in its idle state, and Update clears the left
 * parameter once the camera animation is playing.
 */
using UnityEngine;
using UnityEngine.UI;

public class clrchanger : MonoBehaviour
{
    /// <summary>
    /// a1 is the free skin for index 0; a2 to a5 match indices 1 to 4 and the lock panels score1 to
    /// score4.
    /// </summary>
    public Texture a1, a2, a3, a4, a5;
    /// <summary>
    /// Setting mainTexture changes the material itself, so every renderer sharing RockMat shows the
    /// chosen skin.
    /// </summary>
    public Material RockMat;
    Animator animator;
    public Button left1, right1;
    public GameObject select,score1, score2, score3, score4;
    public Text scor;
    public AudioSource cli;
    /// <summary>
    /// Static handle set in Start so other scripts, such as the ad reward code, can call scorecall;
    /// it is null before then.
    /// </summary>
    public static clrchanger cl;
    public void scorecall()
    {
        
        // Reads the stored total rather than a cached value, so it shows changes written by any
        // script; a missing key shows 0.
        scor.text = PlayerPrefs.GetInt("score").ToString();
    }
    public void ButtonPay()
    {
        // With the default includeInactive of false, labels on inactive objects are not returned
        // here and so are not replaced.
        Transform[] score1Children = this.score1.transform.GetComponentsInChildren<Transform>();
        for (int a = 0; a < score1Children.Length; a++)
        {
            Debug.Log("购买按钮" + score1Children[a].name + a);
            if (score1Children[a].GetComponent<Text>() != null)
            {
                Debug.Log("文本" + score1Children[a].GetComponent<Text>().text);
                // Only an exact match is replaced with the Chinese label, so running this again
                // after the text has changed does nothing.
                if (score1Children[a].GetComponent<Text>().text == "500 coins needed to unlock")
                {
                    score1Children[a].GetComponent<Text>().text = "500金币解锁";
                }
            }
        }
        Transform[] score2Children = this.score2.transform.GetComponentsInChildren<Transform>();
        for (int b = 0; b < score2Children.Length; b++)
        {
            Debug.Log("购买按钮1" + score2Children[b].name + b);
            if (score2Children[b].GetComponent<Text>() != null)
            {
                Debug.Log("文本" + score2Children[b].GetComponent<Text>().text);
                {
                    if (score2Children[b].GetComponent<Text>().text == "1000 coins needed to unlock")
                    {
                        score2Children[b].GetComponent<Text>().text = "1000金币解锁";
                    }
                }
            }
        }
        Transform[] score3Children = this.score3.transform.GetComponentsInChildren<Transform>();
        for (int c = 0; c < score3Children.Length; c++)
        {
            Debug.Log("购买按钮2" + score3Children[c].name + c);
            if (score3Children[c].GetComponent<Text>() != null)
            {
                Debug.Log("文本" + score3Children[c].GetComponent<Text>().text);
                if (score3Children[c].GetComponent<Text>().text == "1500 coins needed to unlock")
                {
                    score3Children[c].GetComponent<Text>().text = "1500金币解锁";
                }
            }
        }
        Transform[] score4Children= this.score4.transform.GetComponentsInChildren<Transform>();
        for (int d = 0; d < score4Children.Length; d++)
        {
            Debug.Log("购买按钮3" + score4Children[d].name + d);
            if (score4Children[d].GetComponent<Text>() != null)
            {
                Debug.Log("文本" + score4Children[d].GetComponent<Text>().text);
                if (score4Children[d].GetComponent<Text>().text == "2000 coins needed to unlock")
                {
                    // The four loops differ only in panel and price: 500, 1000, 1500 and 2000
                    // coins.
                    score4Children[d].GetComponent<Text>().text = "2000金币解锁";
                }
            }
        }
    }
    void Start()
    {
        // Labels are converted before cl is set, so other scripts cannot reach scorecall until
        // this has finished.
        ButtonPay();
        cl = this;
        scor.text = PlayerPrefs.GetInt("score").ToString();
        animator = GetComponent<Animator>();
        // The index is reset to 0 on every Start, so the shop always opens on the free skin and
        // only the first branch below applies; the unlock flags are left as stored.
        PlayerPrefs.SetInt("color", 0);
        if (PlayerPrefs.GetInt("color") == 0)
        {
            RockMat.mainTexture = a1;
        }
        if (PlayerPrefs.GetInt("color") == 1)
        {
            RockMat.mainTexture = a2;
        }
        if (PlayerPrefs.GetInt("color") == 2)
        {
            RockMat.mainTexture = a3;
        }
        if (PlayerPrefs.GetInt("color") == 3)
        {
            RockMat.mainTexture = a4;
        }
        if (PlayerPrefs.GetInt("color") == 4)
        {
            RockMat.mainTexture = a5;
        }
        // With index 0, btns disables the left button and leaves the right button as it was.
        btns();
    }
    public void left()
    {
        // Both directions set the same left parameter, which starts the camera animation; Update
        // clears it once that state is playing.
        animator.SetBool("left", true);
        // The state is still New State on the click that starts the animation, but later clicks
        // fail this check until the animator is back in New State, so rapid presses are ignored.
        if (gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("New State") && gameObject.GetComponent<Animator>().isActiveAndEnabled)
        {
            if (PlayerPrefs.GetInt("color") >= 0 && PlayerPrefs.GetInt("color") <= 4)
            {
                cli.Play();
                // The index stops at 0. Example: color 2 becomes 1, then a2 is applied and select
                // is shown if score1 is 1, otherwise the score1 lock panel is shown.
                if (PlayerPrefs.GetInt("color") > 0)
                {
                    PlayerPrefs.SetInt("color", PlayerPrefs.GetInt("color") - 1);
                }
                if (PlayerPrefs.GetInt("color") == 0)
                {
                    RockMat.mainTexture = a1;
                    select.SetActive(true);
                    score1.SetActive(false); score2.SetActive(false); score3.SetActive(false); score4.SetActive(false);
                }
                if (PlayerPrefs.GetInt("color") == 1)
                {
                    RockMat.mainTexture = a2;
                    // An unlock flag of 1 shows select and hides all lock panels; otherwise the
                    // matching lock panel is shown and the other three are hidden.
                    if (PlayerPrefs.GetInt("score1") == 1) { select.SetActive(true); score1.SetActive(false); score2.SetActive(false); score3.SetActive(false); score4.SetActive(false); }
                    else
                    {
                        score1.SetActive(true); score2.SetActive(false); score3.SetActive(false); score4.SetActive(false);
                    }
                    
                }
                if (PlayerPrefs.GetInt("color") == 2)
                {
                    RockMat.mainTexture = a3;
                    if (PlayerPrefs.GetInt("score2") == 1) { select.SetActive(true); score1.SetActive(false); score2.SetActive(false); score3.SetActive(false); score4.SetActive(false); }
                    else
                    {
                        score1.SetActive(false); score2.SetActive(true); score3.SetActive(false); score4.SetActive(false);
                    }
                }
                if (PlayerPrefs.GetInt("color") == 3)
                {
                    RockMat.mainTexture = a4;
                    if (PlayerPrefs.GetInt("score3") == 1) { select.SetActive(true); score1.SetActive(false); score2.SetActive(false); score3.SetActive(false); score4.SetActive(false); }
                    else
                    {
                        score1.SetActive(false); score2.SetActive(false); score3.SetActive(true); score4.SetActive(false);
                    }
                }
                if (PlayerPrefs.GetInt("color") == 4)
                {
                    RockMat.mainTexture = a5;
                    if (PlayerPrefs.GetInt("score4") == 1) { select.SetActive(true); score1.SetActive(false); score2.SetActive(false); score3.SetActive(false); score4.SetActive(false); }
                    else
                    {
                        score1.SetActive(false); score2.SetActive(false); score3.SetActive(false); score4.SetActive(true);
                    }
                }
            }
            // btns runs only for an accepted click, after the index has changed.
            btns();
        }
    }
    public void right()
    {
        animator.SetBool("left", true);
        if (gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("New State") && gameObject.GetComponent<Animator>().isActiveAndEnabled)
        {
            if ((PlayerPrefs.GetInt("color")) >= 0 && PlayerPrefs.GetInt("color") <= 4)
            {
                cli.Play();
                // The index stops at 4. Example: with color 4, pressing right keeps 4 and only
                // reapplies a5.
                if (PlayerPrefs.GetInt("color") < 4)
                {
                    PlayerPrefs.SetInt("color", (PlayerPrefs.GetInt("color") + 1));
                }
                if (PlayerPrefs.GetInt("color") == 0)
                {
                    RockMat.mainTexture = a1;
                    select.SetActive(true);
                    score1.SetActive(false); score2.SetActive(false); score3.SetActive(false); score4.SetActive(false);
                }
                if (PlayerPrefs.GetInt("color") == 1)
                {
                    RockMat.mainTexture = a2;
                    if (PlayerPrefs.GetInt("score1") == 1) { select.SetActive(true); score1.SetActive(false); score2.SetActive(false); score3.SetActive(false); score4.SetActive(false); }
                    else
                    {
                        score1.SetActive(true); score2.SetActive(false); score3.SetActive(false); score4.SetActive(false);
                    }
                   
                }
                if (PlayerPrefs.GetInt("color") == 2)
                {
                    RockMat.mainTexture = a3;
                    if (PlayerPrefs.GetInt("score2") == 1) { select.SetActive(true); score1.SetActive(false); score2.SetActive(false); score3.SetActive(false); score4.SetActive(false); }
                    else
                    {
                        score1.SetActive(false); score2.SetActive(true); score3.SetActive(false); score4.SetActive(false);
                    }
                }
                if (PlayerPrefs.GetInt("color") == 3)
                {
                    RockMat.mainTexture = a4;
                    if (PlayerPrefs.GetInt("score3") == 1) { select.SetActive(true); score1.SetActive(false); score2.SetActive(false); score3.SetActive(false); score4.SetActive(false); }
                    else
                    {
                        score1.SetActive(false); score2.SetActive(false); score3.SetActive(true); score4.SetActive(false);
                    }
                }
                if (PlayerPrefs.GetInt("color") == 4)
                {
                    RockMat.mainTexture = a5;
                    if (PlayerPrefs.GetInt("score4") == 1) { select.SetActive(true); score1.SetActive(false); score2.SetActive(false); score3.SetActive(false); score4.SetActive(false); }
                    else
                    {
                        score1.SetActive(false); score2.SetActive(false); score3.SetActive(false); score4.SetActive(true);
                    }
                }
            }
            btns();
        }
    }
    void btns()
    {
        // Only the button at a limit is changed: at 0 the right button keeps its previous state,
        // and at 4 the left one does. Both are re-enabled only at indices 1 to 3. Example: moving
        // from 1 to 0 disables left while right stays enabled from before.
        if ((PlayerPrefs.GetInt("color")) == 0)
        {
            left1.interactable = false;
        }
        else if (PlayerPrefs.GetInt("color") == 4)
        {
            right1.interactable = false;
        }
        else
        {
            left1.interactable = true;
            right1.interactable = true;
        }
    }
    public void purchase1()
    {
        // Compares the price with the stored total; with too few coins nothing changes and no
        // message is shown. Example: 700 coins leave 200, and score1 is set to 1.
        if (PlayerPrefs.GetInt("score") >= 500)
        {
            // This flag is what left and right read to choose between select and the lock panel.
            PlayerPrefs.SetInt("score1", 1);
            PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 500);
            score1.SetActive(false);
            select.SetActive(true);
            scorecall();
        }



    }
    public void purchase2()
    {
        if (PlayerPrefs.GetInt("score") >= 1000)
        {
            PlayerPrefs.SetInt("score2", 1);
            PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 1000);
            score2.SetActive(false);
            select.SetActive(true);
            scorecall();
        }
        

    }
    public void purchase3()
    {
        if (PlayerPrefs.GetInt("score") >= 1500)
        {
            PlayerPrefs.SetInt("score3", 1);
            PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 1500);
            score3.SetActive(false);
            select.SetActive(true);
            scorecall();
        }
        

    }
    public void purchase4()
    {
        if (PlayerPrefs.GetInt("score") >= 2000)
        {
            PlayerPrefs.SetInt("score4", 1);
            PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") - 2000);
            score4.SetActive(false);
            select.SetActive(true);
            scorecall();
        }
        
    }
    void Update()
    {
        // Looks up the Animator every frame; clearing left while maincameraani plays leaves the
        // parameter ready to be set by the next accepted click.
        if (gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("maincameraani") && gameObject.GetComponent<Animator>().isActiveAndEnabled)
        {
            animator.SetBool("left", false);
        }
    }
}
