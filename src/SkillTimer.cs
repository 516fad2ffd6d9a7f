using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shared static base values used by timed skills.
/// </summary>
public class SkillTimer : MonoBehaviour
{
    public static float normatk;
    public static float normdef;
    public static float normspd;
    public static float normste;
    public static float normdam;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
