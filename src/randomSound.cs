/*
 * On start, plays one clip picked at random from audis through thssurc.
 */
using UnityEngine;

public class randomSound : MonoBehaviour
{
    public AudioClip[] audis;
    public AudioSource thssurc;
    void Start()
    {
        thssurc.clip = audis[Random.Range(0,audis.Length)];
        thssurc.Play();
    }

    
    void Update()
    {
    }
}
