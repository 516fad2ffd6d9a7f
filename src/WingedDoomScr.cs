/*
 * Keeps this object at a fixed offset from TraelHelper.roompos each frame. When the player is
 * within 0.9 units and MyChar2.nearboss is false, it sets nearbird and changes room buttons: with
 * doom false it disables entries of earlier rooms and of other rows in the current room past room
 * 1, always sparing nomer 19. With doom true it reactivates the current room's entries.
 */
using UnityEngine;

public class WingedDoomScr : MonoBehaviour
{
	public static bool nearbird;

	public float offset;

	public bool doom;

	public TravelParent2 st3;
	public TraelHelper st1;

	void Start()
    {
		MyChar2.nearboss = false;
	}

    void Update()
    {
        if (Vector3.Distance(transform.position, MyChar2.plr.transform.position) < 0.9f && !MyChar2.nearboss)
		{
			nearbird = true;
			if (!doom) {
				for (int i = 0; i < (st3.st2.Length); i++)
				{
					if (st1.roomnum > st3.st2[i].nomer && st3.st2[i].nomer != 19)
					{
						st3.st2[i].disbtn();
					}
				
					if (st1.roomnum == st3.st2[i].nomer && st3.st2[i].row != st1.nowrow && st1.roomnum > 1 && st3.st2[i].nomer != 19)
					{
						st3.st2[i].disbtn();
					}
				}
			}
			if (doom)
			{
				for (int i = 0; i < (st3.st2.Length); i++)
				{
					if (st1.roomnum == st3.st2[i].nomer)
					{
						st3.st2[i].activatebtn();
					}
				}
			}
		}
		transform.position = new Vector3(TraelHelper.roompos.x - 3.1f + offset, TraelHelper.roompos.y + 0.5f, TraelHelper.roompos.z + 9.5f);
    }
}
