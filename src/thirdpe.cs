using UnityEngine;

/// <summary>
/// Third-person crocodile on the Player object. crocanicontrol reads th.swim; manage.instremove and
/// GamePoint.EndCanWin set win1.
/// </summary>
public class thirdpe : MonoBehaviour
{
    public static thirdpe th;
    public bool swim;
    public static bool win1;

    void Awake()
    {
        // Assigned in Awake, as crocanicontrol.cro is, so other scripts can use th from Update.
        th = this;
    }
}
