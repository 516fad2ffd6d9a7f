/*
 * A companion dog follows the player, takes nearby room enemies as targets, trades blows with them
 * and slowly heals. Its static max hp, damage and owner-link values are saved to PlayerPrefs on
 * quit and loaded in Start unless the "new" key is nonzero. Each Update runs the melee exchange,
 * teleports the dog back if it strays too far, switches it between active and inactive from its
 * hp, then steers the NavMeshAgent and flips the sprite toward whatever it is facing. The hurt
 * flag blocks further exchanges until stophurt clears it. When DogCOnnected is 1, damage and
 * healing to the dog also change the player's hp.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;

public class DogScr : MonoBehaviour {

public float hp;

public float def;




public float atk;
public static float DogDam;



public NavMeshAgent cc;
public GameObject player;
//distance from object
public float playerDistance;
public MyChar2 st2;
public float chancetohit;
public float chancen;
public bool hurt;

public Image hpimg;
//display hp

public static float DogMaxhp;
public enscr st3;
public GameObject target;
public bool agred;
public bool inactive;

float scaleX;
public static float DogCOnnected;

void OnApplicationQuit()  
{  
//save      
PlayerPrefs.SetFloat("DogMaxhpPr",DogMaxhp );
PlayerPrefs.SetFloat("DogDamPr",DogDam );
PlayerPrefs.SetFloat("DogCOnnectedPr",DogCOnnected );

}  



	// Use this for initialization
	void Start () {
//load
if(PlayerPrefs.GetInt("new")==0){

DogCOnnected=PlayerPrefs.GetFloat("DogCOnnectedPr");
DogDam=PlayerPrefs.GetFloat("DogDamPr" );
DogMaxhp=PlayerPrefs.GetFloat("DogMaxhpPr" );
}
scaleX=this.transform.localScale.x;
// A zero means nothing was loaded, so the stats fall back to 10 max hp and 1 damage.
if(DogMaxhp==0){

DogMaxhp=10;
}
if(DogDam==0){

DogDam=1;

}
// Current hp is not saved, so the dog starts each scene at full health.
hp=DogMaxhp;





	

	}

public void stophurt(){
hurt=false;

}



	// Update is called once per frame
	void Update () {

transform.localRotation = Quaternion.Euler(0,180, 0);




      if(hurt==false && agred==true && target!=null && inactive==false && Vector3.Distance(transform.position,target.transform.position)<0.6f){
//damage enemy   
st3=target.GetComponent<enscr>();
//hit again after  seconds
Invoke("stophurt",0.4f);
      // Each point of difference shifts the chance by 5 and nothing clamps it, so atk 5 against
      // def 3 gives 60, and a gap of 10 or more guarantees a hit or a miss.
      if(st3.def>atk){
chancetohit=50-((st3.def-atk)*5);
                   }
         if(st3.def<atk){
chancetohit=50+((atk-st3.def)*5);
                     }
         
         if(st3.def==atk){
chancetohit=50;
                   }

      // The integer roll runs from 0 to 99, so a chance of 50 hits on 51 of the 100 rolls.
      if (chancetohit>=Random.Range(0, 100)){
         GameObject particle=Instantiate(st2.enblood, new Vector3 (target.transform.position.x,-5.5f,target.transform.position.z+0.14f), Quaternion.Euler(270,0,0));
Destroy(particle, 2);

st3.hp-=DogDam*Random.Range(0.5f,1f);
hurt=true;
st3.hpimg.fillAmount = st3.hp/st3.maxhp;

         }

			// Otherwise the dog misses.
			else {


			 GameObject particle=Instantiate(st2.collparticle, new Vector3 (target.transform.position.x,-5.5f,target.transform.position.z+0.14f), Quaternion.Euler(270,0,0));

Destroy(particle, 2);
hurt=true;
         }
         
         
         
         
         
         // Same formula with the roles swapped; the enemy hits when the roll is at most chancen.
         if(def<st3.atk){
chancen=50+((st3.atk-def)*5);
                              }
         if(def>st3.atk){
chancen=50-((def-st3.atk)*5);
                              }
         if(def==st3.atk){
chancen=50;
                              }

//damage me
         if(chancen<Random.Range(0, 100)){
         GameObject particle=Instantiate(st2.collparticle, new Vector3 (transform.position.x,-5.5f,transform.position.z), Quaternion.Euler(270,0,0));

Destroy(particle, 2);
hurt=true;
         }

         else {

         GameObject particle=Instantiate(st2.bloodpart, new Vector3 (transform.position.x,-5.5f,transform.position.z), Quaternion.Euler(270,0,0));
Destroy(particle, 2);
hp-=st3.dam*Random.Range(0.5f,2f);
hpimg.fillAmount =hp/DogMaxhp ;
hurt=true;
   //owner connection

if(DogCOnnected==1 ){ 
// This uses a fresh roll, so the player's loss differs from the dog's.
st2.hp-=st3.dam*Random.Range(0.5f,2f); 
st2.hpimg.fillAmount =st2.hp/st2.maxhp ;
}


		}
      }
//near me   


if(Vector3.Distance(transform.position,player.transform.position)>15.1f){

transform.position=player.transform.position;
}





         // dead
         if(hp<=0 && inactive==false){
         // Pushing hp to -20 means restore needs 21 one-second ticks before hp is above zero and
         // the dog revives.
         hp=-20;
         inactive=true;
         }
         
         if(hp>0 && inactive==true){
         
         inactive=false;
         
         }
         
        


         
         if(agred==true && target!=null && inactive==false){
cc.destination=target.transform.position;
            if ( target.transform.position.x< transform.position.x){
// A negative x scale mirrors the sprite to face left.
this.transform.localScale = new Vector3(-scaleX, this.transform.localScale.y, 0.00001f);
}
           if ( target.transform.position.x>= transform.position.x){
this.transform.localScale = new Vector3(scaleX, this.transform.localScale.y, 0.000001f );

            }
         }
         
         // Also clears the target the player's script holds for the dog.
         if (target==null || inactive==true){
         
         
         agred=false;
         st2.dogsTRGT=null;
         
         }
         
         
      for (int v=0; v<TraelHelper.RoomEn.Count; v++) {
         
         // Only an idle dog picks a target, and only while the player's caninvis flag is false;
         // agred then blocks later matches, so the first enemy in range wins.
         if(TraelHelper.RoomEn[v]!=null && Vector3.Distance(transform.position,TraelHelper.RoomEn[v].transform.position)<2.1f && st2.caninvis==false && agred==false && inactive==false){
          target=TraelHelper.RoomEn[v];
          st2.dogsTRGT=target;
         agred=true;
         
         }
      
         
         }





         
if(agred==false){


            cc.destination=player.transform.position + new Vector3(playerDistance, playerDistance, playerDistance);
            
            if ( player.transform.position.x< transform.position.x ){
this.transform.localScale = new Vector3(-scaleX , this.transform.localScale.y, 0.00001f);
}
           if ( player.transform.position.x>= transform.position.x ){
this.transform.localScale = new Vector3(scaleX, this.transform.localScale.y, 0.000001f );

             }
             
             
             
// IsInvoking keeps only one pending restore, giving about one hp per second while the dog is not
// fighting.
if(!IsInvoking("restore") && hp <DogMaxhp){
Invoke("restore",1);



}

       
         }







	}
	void restore()
      {
       hp++;
       hpimg.fillAmount=hp/DogMaxhp;
       
         if(DogCOnnected==1){ 
         st2.hp++; 
         st2.hpimg.fillAmount =st2.hp/st2.maxhp ;
         }
         
      }
	
	

}
