using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Syncs the effects toggle with DonDestr.effectsOFF and saves it as a float every frame.
/// </summary>
public class RemoveEffects : MonoBehaviour
{
    public Toggle thstogle;

    // Start is called before the first frame update
    void Start()
    {
        if (DonDestr.effectsOFF == 1) { thstogle.isOn = true; }
        if (DonDestr.effectsOFF == 0) { thstogle.isOn = false; }
    }

    // Update is called once per frame
    void Update()
    {
        if (thstogle.isOn) { DonDestr.effectsOFF = 1; PlayerPrefs.SetFloat("effectsOFFPR", 1); }
        if (!thstogle.isOn) { DonDestr.effectsOFF = 0; PlayerPrefs.SetFloat("effectsOFFPR", 0); }
    }
}
