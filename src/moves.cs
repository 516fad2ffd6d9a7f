using UnityEngine;
using UnityEngine.UI;

public class moves : MonoBehaviour
{
    public Rigidbody cc;
    float hm;
    float vm;
    public Animator thsAnim;
    public AudioSource steps;
    public Transform target;
    public greatscr st2;
    public Animator textAnim;
    public Text messtext;
    public MeshRenderer thsmesh;
    public Material vorS;
    public Material boxerS;
    public Material fighterS;
    public GameObject[] greats;
    bool near;
    // Start is called before the first frame update
    void Start()
    {
        // Strelok and any unknown class keep the mesh's material from the scene.
        if ( PlayerPrefs.GetString("class") == "Vor" )
        {
            thsmesh.material=vorS;
        }
        if ( PlayerPrefs.GetString("class") == "Ko4ka" )
        {
            thsmesh.material=boxerS;
        }
        if ( PlayerPrefs.GetString("class") == "Fighter" )
        {
            thsmesh.material=fighterS;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Coming within 3 units of target shows its next message once and freezes the player. near
        // stops the input, the movement is zeroed and the body is made kinematic. Each visit
        // advances number, so message needs an entry at that index.
        if ( Vector3.Distance(transform.position,target.transform.position) < 3 && !near )
        {
            st2 = target.GetComponent<greatscr>();
            messtext.text = st2.message[st2.number];
            st2.number++;
            thsAnim.enabled=false;
            cc.isKinematic=true;
            hm=0;
            vm=0;
            near=true;
        }
        if ( hm != 0 || vm != 0 )
        {
            thsAnim.SetBool("walk",true);
            if ( !steps.isPlaying )
            {
                steps.Play();
            }
        }
        else
        {
            thsAnim.SetBool("walk",false);
            steps.Stop();
        }
        if ( !near )
        {
            // The speed per axis is at most 12 * 0.12 = 1.44.
            hm = Input.GetAxis("Horizontal") * 12 * 0.12f;
            vm = Input.GetAxis("Vertical") * 12 * 0.12f;
        }

        // The height is held at -5.74. Velocity is set only at that height; at any other height
        // the position is moved back to it.
        if ( transform.position.y == -5.74f )
        {
            cc.velocity = new Vector3 (hm,0,vm);
        }
        if ( transform.position.y != -5.74f )
        {
            transform.position = new Vector3(transform.position.x,-5.74f,transform.position.z);
        }
    }
}
